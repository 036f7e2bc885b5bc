/*
 * Command-line entry point that gathers SMTP settings from prefix switches or from an XML file,
 * checks that the required values are present, sends one email and returns 0 on success or 1
 * otherwise. When -file= is given, ParseEmailFile replaces every value taken from the switches,
 * including port, mode and log file, with the file's contents or its defaults. The file stores the
 * password as hex text. The keyed cipher at the end of the class turns that text back into the
 * password, and the same keystream serves both directions. Logging is switched on only after all
 * input has been read.
 */
using System;
using System.Linq;
using System.IO;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace ElroVia
{
    class Program
    {
        const string TAG = "Program";

        /// <summary>
        /// The exit code stays 1 unless a send succeeds. Usage is printed when the file fails to
        /// parse or a required value is missing.
        /// </summary>
        static int Main(string[] args)
        {
            bool bSuccess = true;
            string sHost = null;
            int iPort = 25;
            string sTo = null;
            string sFrom = null;
            string sSubject = null;
            string sBody = null;
            string sFailureReason = null;
            string sFile = null;
            string sPassword = null;
            string sLogFile = null;
            int exitCode = 1;
            // MailKit is the default unless -m= or the file's Mode element says otherwise.
            ElroVia.EmailMode mode = ElroVia.EmailMode.MailKit;

            if (args != null)
            {
                // Each switch is matched by prefix and its value is trimmed. Unknown arguments are
                // ignored, and a repeated switch keeps its last value. A non-numeric -i= or -m=
                // makes Convert.ToInt32 throw FormatException, which Main does not catch.
                foreach (string arg in args)
                {
                    if (arg.StartsWith("-h="))
                        sHost = arg.Substring(3).Trim();
                    else if (arg.StartsWith("-f="))
                        sFrom = arg.Substring(3).Trim();
                    else if (arg.StartsWith("-t="))
                        sTo = arg.Substring(3).Trim();
                    else if (arg.StartsWith("-s="))
                        sSubject = arg.Substring(3).Trim();
                    else if (arg.StartsWith("-b="))
                        sBody = arg.Substring(3).Trim();
                    else if (arg.StartsWith("-file="))
                        sFile = arg.Substring(6).Trim();
                    else if (arg.StartsWith("-p="))
                        sPassword = arg.Substring(3).Trim();
                    else if (arg.StartsWith("-i="))
                        iPort = Convert.ToInt32(arg.Substring(3).Trim());
                    else if (arg.StartsWith("-log="))
                        sLogFile = arg.Substring(5).Trim();
                    else if (arg.StartsWith("-m="))
                        mode = (ElroVia.EmailMode)Convert.ToInt32(arg.Substring(3).Trim());
                }

                // The file replaces every switch value, even ones it lacks: a missing element
                // becomes an empty string, or port 25. Empty strings are not null, so a file
                // without <host> still passes the null check below and fails only when sending.
                if (sFile != null)
                    bSuccess = ParseEmailFile(sFile, out sHost, out iPort, out sPassword, out sTo, out sFrom, out sSubject, out sBody, out sLogFile, out mode);
            }

            if (!String.IsNullOrWhiteSpace(sLogFile))
            {
                Log.LogPath = sLogFile;
                Log.Enabled = true;
                Log.d(TAG, "Enabling logging in SellazaMail");
            }

            // Password and port are optional. Any missing required value prints usage and leaves
            // the exit code at 1.
            if (!bSuccess || args == null || sHost == null || sFrom == null || sTo == null || sSubject == null || sBody == null)
            {
                Console.WriteLine("Usage:");
                Console.WriteLine("------");
                Console.WriteLine("Pass in all these parameters:");
                Console.WriteLine("  -h=<host server>      [required]");
                Console.WriteLine("  -f=<from>             [required]");
                Console.WriteLine("  -t=<to>               [required]");
                Console.WriteLine("  -s=<subject>          [required]");
                Console.WriteLine("  -b=<body>             [required]");
                Console.WriteLine("  -p=<password>         [optional, sometimes required for authentication]");
                Console.WriteLine("  -i=<smtp port>        [optional]");
                Console.WriteLine("");
                Console.WriteLine("OR this parameter:");
                Console.WriteLine("");
                Console.WriteLine("  -file=<filename>      [required] (see file format below)");
                Console.WriteLine("");
                Console.WriteLine("");
                Console.WriteLine("File Format:");
                Console.WriteLine("  <email>");
                Console.WriteLine("    <to>to@person.com</to>   [may contain multiple <to> parameters for multiple recipients]");
                Console.WriteLine("    <from>from@persom.com</from>");
                Console.WriteLine("    <subject>The Subject</subject>");
                Console.WriteLine("    <host>host.com</host>");
                Console.WriteLine("    <password>Password</password>");
                Console.WriteLine("    <port>25</port>");
                Console.WriteLine("    <body>Multi line body can be here</body>");
                Console.WriteLine("  </email>");

                bSuccess = false;
            }

            if (bSuccess)
            {
                if (ElroVia.SendMail(sHost, iPort, sPassword, sTo, sFrom, sSubject, sBody, out sFailureReason, mode))
                {
                    Console.WriteLine("Email successfully");
                    Log.d(TAG, "Email successfully sent");
                    exitCode = 0;
                }
                else
                {
                    Console.WriteLine("Email failed to send");
                    // The failure reason holds the full exception text of every failed attempt,
                    // separated by CRLF.
                    Console.WriteLine(sFailureReason);
                    Log.d(TAG, "Email failed to send:\r\n" + sFailureReason);
                    exitCode = 1;
                }
            }

            return exitCode;
        }

        /// <summary>
        /// Reads the file as XML whose root is named Email, in any case, and copies the known child
        /// elements into the out values. Every out value is first set to a default, so a failure
        /// returns those defaults. Returns true once the XML loads, even if the root has another
        /// name and nothing is copied. Returns false, after logging, when opening, reading or
        /// parsing throws, including on a non-numeric Port or Mode.
        /// </summary>
        static bool ParseEmailFile(string sFileName, out string sHost, out int iPort, out string sPassword, out string sTo, out string sFrom, out string sSubject, out string sBody, out string sLogFile, out ElroVia.EmailMode mode)
        {
            bool bSuccess = false;
            FileStream fs = null;
            StreamReader sr = null;
            string sData = null;
            int iNbNodes;
            int iNodeCount;
            XmlDocument xmlDocument = new XmlDocument();
            XmlNode emailNode = null;
            XmlNode xmlNode = null;

            // With no resolver, external entities and DTD references are not fetched while the XML
            // loads.
            xmlDocument.XmlResolver = null;

            sHost = "";
            iPort = 25;
            sPassword = "";
            sTo = "";
            sFrom = "";
            sSubject = "";
            sBody = "";
            sLogFile = "";
            mode = ElroVia.EmailMode.MailKit;

            try
            {
                fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs);
                if (fs != null)
                {
                    sData = sr.ReadToEnd();
                    fs.Close();
                    xmlDocument.LoadXml(sData);
                    emailNode = xmlDocument.DocumentElement;
                    if (emailNode.Name.Equals("Email", StringComparison.CurrentCultureIgnoreCase))
                    {
                        iNbNodes = emailNode.ChildNodes.Count;
                        for (iNodeCount = 0; iNodeCount < iNbNodes; iNodeCount++)
                        {
                            xmlNode = emailNode.ChildNodes[iNodeCount];

                            // Repeated To elements are joined with the ';' the senders split on,
                            // so <to>a</to><to>b</to> gives "a;b". For every other element, the
                            // last occurrence wins.
                            if (xmlNode.Name.Equals("To", StringComparison.CurrentCultureIgnoreCase))
                            {
                                if (sTo != "")
                                    sTo += ";";
                                sTo += xmlNode.InnerText;
                            }
                            else if (xmlNode.Name.Equals("From", StringComparison.CurrentCultureIgnoreCase))
                                sFrom = xmlNode.InnerText;
                            else if (xmlNode.Name.Equals("Subject", StringComparison.CurrentCultureIgnoreCase))
                                sSubject = xmlNode.InnerText;
                            else if (xmlNode.Name.Equals("Password", StringComparison.CurrentCultureIgnoreCase))
                                sPassword = SellazaEncrypt(xmlNode.InnerText, true);
                            else if (xmlNode.Name.Equals("Port", StringComparison.CurrentCultureIgnoreCase))
                                iPort = Convert.ToInt32(xmlNode.InnerText);
                            else if (xmlNode.Name.Equals("Body", StringComparison.CurrentCultureIgnoreCase))
                                sBody = xmlNode.InnerText;
                            else if (xmlNode.Name.Equals("Host", StringComparison.CurrentCultureIgnoreCase))
                                sHost = xmlNode.InnerText;
                            else if (xmlNode.Name.Equals("LogFile", StringComparison.CurrentCultureIgnoreCase))
                                sLogFile = xmlNode.InnerText;
                            else if (xmlNode.Name.Equals("Mode", StringComparison.CurrentCultureIgnoreCase))
                                mode = (ElroVia.EmailMode)Convert.ToInt32(xmlNode.InnerText);
                        }
                    }

                    bSuccess = true;
                }
            }
            catch (Exception e)
            {
                Log.e(TAG, "ParseEmailFile()", e);
            }
            return bSuccess;
        }

        /// <summary>
        /// Keyed stream cipher over chars with an RC4-style key schedule. Encryption and decryption
        /// XOR the input with the same keystream, so decrypting an encrypted string with the same
        /// key returns it. Encrypt output is two hex digits per char, and decrypt expects input in
        /// that form.
        /// </summary>
        static string SellazaEncrypt(string sStr, bool bDecrypt)
        {
            int i, j, t, u;
            string key = "ENCRYPTION_KEY_PLACEHOLDER";
            char[] kk = new char[256];
            char[] sBox = new char[256];
            char temp, k;
            string sEncrypted = "";
            int iDecrypt = 0;

            if (bDecrypt)
            {
                string temp3 = "";
                char[] chars = new char[10];
                // Each pair of hex digits becomes one char: "4a" parses to 0x4A, which is 74. The
                // loop advances i twice per pass, so the input must have an even length. With an
                // odd length, sStr[++i] throws and the caller reports a parse failure.
                for (i = 0; i < sStr.Length; i++)
                {
                    chars[0] = sStr[i];
                    chars[1] = sStr[++i];
                    iDecrypt = int.Parse(new string(chars), System.Globalization.NumberStyles.HexNumber);
                    temp3 += ((char)iDecrypt).ToString();
                }
                sStr = temp3;
            }

            // First key-schedule step: kk repeats the key to fill 256 slots, and sBox starts as
            // the identity 0 to 255.
            for (i = 0; i < 256; i++)
            {
                kk[i] = key[i % key.Length];
                sBox[i] = (char)i;
            }

            j = 0;
            // Second key-schedule step: each slot swaps with the slot at j, a running sum of the
            // key char and the slot value mod 256. This gives a permutation that depends on the
            // key.
            for (i = 0; i < 256; i++)
            {
                j = (j + kk[i] + sBox[i]) % 256;
                temp = sBox[i];
                sBox[i] = sBox[j];
                sBox[j] = temp;
            }

            t = 0;
            u = 0;
            // For each input char, u and t advance and their slots swap. The value at
            // (sBox[u]+sBox[t]) mod 256 is then XORed into the char. State carries from char to
            // char, so equal input chars at different positions encrypt differently.
            for (i = 0; i < sStr.Length; i++)
            {
                u = (u + 1) % 256;
                t = (t + sBox[u]) % 256;
                temp = sBox[u];
                sBox[u] = sBox[t];
                sBox[t] = temp;
                k = sBox[(sBox[u] + sBox[t]) % 256];
                sEncrypted += ((char)(sStr[i] ^ k)).ToString();
            }

            // PadLeft keeps each char at two hex digits, so char 10 becomes "0a". Decrypt can then
            // read the text back in pairs.
            if (!bDecrypt)
            {
                string temp2 = "";
                for (i = 0; i < sEncrypted.Length; i++)
                {
                    {
                        temp2 += Convert.ToString((int)sEncrypted[i], 16).PadLeft(2, '0');
                    }
                }
                sEncrypted = temp2;
            }

            return sEncrypted;
        }
    }
}
