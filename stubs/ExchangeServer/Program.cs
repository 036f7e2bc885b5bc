// Stand-in for an Exchange 2007 SP1 server's EWS endpoint, for runs and tests; not a real Exchange server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Dordetra.ExchangeWebServices;

namespace ExchangeServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8080;
            var accounts = new List<string>();
            for (int i = 0; i < args.Length; i += 2)
            {
                if (i + 1 < args.Length && args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (i + 1 < args.Length && args[i] == "--account") accounts.Add(args[i + 1]);
                else { accounts.Clear(); break; }
            }
            if (accounts.Count == 0)
            {
                Console.Error.WriteLine("usage: mono ExchangeServer.exe --port 8080 --account user:password:smtp@addr:Display Name [--account ...]");
                return 2;
            }
            new EwsStandIn().Start(port, accounts.ToArray());
            Console.WriteLine("Exchange 2007 SP1 EWS stand-in on http://127.0.0.1:{0}/EWS/Exchange.asmx ({1} accounts); Ctrl-C stops it", port, accounts.Count);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    /// <summary>
    /// HTTP side of the stand-in: Basic authentication, the SOAP envelope, the
    /// ServerVersionInfo header and the ExchangeImpersonation header. The operations are in Store.
    /// </summary>
    public class EwsStandIn
    {
        internal const string M = "http://schemas.microsoft.com/exchange/services/2006/messages";
        internal const string T = "http://schemas.microsoft.com/exchange/services/2006/types";
        const string S = "http://schemas.xmlsoap.org/soap/envelope/";

        static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        HttpListener listener;
        internal readonly Store Store = new Store();

        /// <summary>Listens on http://127.0.0.1:port/ (any path); each account is "user:password:smtp:Display Name".</summary>
        public void Start(int port, params string[] accounts)
        {
            foreach (string a in accounts)
            {
                string[] p = a.Split(new[] { ':' }, 4);
                if (p.Length < 4) throw new ArgumentException("account must be user:password:smtp@addr:Display Name, not " + a);
                Store.Accounts.Add(new Account { User = p[0], Password = p[1], Smtp = p[2], Name = p[3], Box = new Mailbox(p[2]) });
            }
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (listener != null) listener.Close();
            listener = null;
        }

        void Loop()
        {
            HttpListener l = listener;
            while (l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); } catch (Exception) { return; }
                new Thread(() => Serve(ctx)) { IsBackground = true }.Start();
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            try
            {
                Account acct = Authenticate(ctx.Request.Headers["Authorization"]);
                if (acct == null)
                {
                    ctx.Response.StatusCode = 401;
                    ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"127.0.0.1\"");
                    ctx.Response.Close();
                    return;
                }
                string request;
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) request = r.ReadToEnd();
                string answer;
                int status = 200;
                try { answer = Handle(acct, request); }
                catch (Exception ex) { status = 500; answer = Fault("Server", "ErrorInternalServerError: " + ex); }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("EWS stand-in: " + ex.Message);
                try { ctx.Response.Abort(); } catch (Exception) { }
            }
        }

        /// <summary>The Basic user may come as "user", "DOMAIN\user" or the SMTP address.</summary>
        Account Authenticate(string header)
        {
            // This stub accepts only Basic credentials. Any other scheme gets a 401 that offers
            // only a Basic challenge.
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return null;
            string cred;
            try { cred = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())); }
            catch (FormatException) { return null; }
            int colon = cred.IndexOf(':');
            if (colon < 0) return null;
            string user = cred.Substring(0, colon), password = cred.Substring(colon + 1);
            user = user.Substring(user.LastIndexOf('\\') + 1);
            lock (Store)
            {
                foreach (Account a in Store.Accounts)
                    if ((Eq(a.User, user) || Eq(a.Smtp, user)) && a.Password == password) return a;
            }
            return null;
        }

        internal static bool Eq(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        string Handle(Account acct, string soap)
        {
            var doc = new XmlDocument();
            doc.LoadXml(soap);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s", S);
            ns.AddNamespace("t", T);
            var body = (XmlElement)doc.SelectSingleNode("/s:Envelope/s:Body/*", ns);
            string op = body.LocalName;
            Type respType = Store.ProxyType(op + "ResponseType");
            object req = Serializer(Store.ProxyType(op + "Type"), op).Deserialize(new XmlNodeReader(body));

            var sid = doc.SelectSingleNode("/s:Envelope/s:Header/t:ExchangeImpersonation/t:ConnectingSID/t:PrimarySmtpAddress", ns);
            object resp;
            lock (Store)
            {
                Mailbox box = acct.Box;
                if (sid != null)
                {
                    // This stub reads only PrimarySmtpAddress from ConnectingSID and ignores
                    // PrincipalName and SID, which Exchange also accepts. It does not check
                    // whether the signed-in account holds the impersonation right, which Exchange
                    // requires. An unknown address passes a null mailbox to Store.Run.
                    Account other = Store.FindAccount(sid.InnerText.Trim());
                    box = other == null ? null : other.Box;
                }
                resp = Store.Run(op, req, box, respType);
            }
            var xns = new XmlSerializerNamespaces();
            xns.Add("m", M);
            xns.Add("t", T);
            return Envelope(w => Serializer(respType, op + "Response").Serialize(w, resp, xns));
        }

        /// <summary>A SOAP envelope with the ServerVersionInfo header of Exchange 2007 SP1 around a body.</summary>
        static string Envelope(Action<XmlWriter> body)
        {
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            using (var w = XmlWriter.Create(new StringWriter(sb), new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", S);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Header", S);
                w.WriteStartElement("t", "ServerVersionInfo", T);
                w.WriteAttributeString("MajorVersion", "8");
                w.WriteAttributeString("MinorVersion", "1");
                w.WriteAttributeString("MajorBuildNumber", "240");
                w.WriteAttributeString("MinorBuildNumber", "6");
                w.WriteAttributeString("Version", "Exchange2007_SP1");
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteStartElement("soap", "Body", S);
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        static string Fault(string code, string text)
        {
            return Envelope(w =>
            {
                w.WriteStartElement("soap", "Fault", S);
                w.WriteElementString("faultcode", "soap:" + code);
                w.WriteElementString("faultstring", text);
                w.WriteEndElement();
            });
        }

        /// <summary>One serializer per type and root element, kept: XmlSerializer with a root override is costly to build.</summary>
        internal static XmlSerializer Serializer(Type t, string root)
        {
            string key = t.FullName + "|" + root;
            lock (serializers)
            {
                XmlSerializer s;
                if (!serializers.TryGetValue(key, out s))
                {
                    s = root == null ? new XmlSerializer(t) : new XmlSerializer(t, new XmlRootAttribute(root) { Namespace = M });
                    serializers[key] = s;
                }
                return s;
            }
        }
    }
}
