/*
 * Sends one plain-text email over SMTP through either MailKit or System.Net.Mail, and keeps a
 * small file logger. SendMail is the only entry point, and EmailMode chooses which of the two
 * private senders runs. Both senders work the same way: they split a semicolon-separated recipient
 * list, use port 25 when the port is zero or negative, trim the host, and return true on the first
 * successful send. No exception leaves them; each one's full text is appended to the out failure
 * reason, one per line, and the caller decides how to show it. Log is separate static state and
 * writes nothing until LogPath is set and Enabled is true.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;

namespace ElroVia
{
    public static class ElroVia
    {
        /// <summary>
        /// The numbers matter because the command line and the XML file cast an integer straight to
        /// this enum: 0 selects MailKit and 1 selects System.Net.Mail.
        /// </summary>
        public enum EmailMode
        {
            MailKit = 0,
            SmtpClient,
        }

        /// <summary>
        /// When mode matches neither member, for example 5 cast from input, this returns false with
        /// an empty failure reason. Otherwise the chosen sender's result and reason are passed
        /// through unchanged.
        /// </summary>
        public static bool SendMail(string sHost, int iPort, string sPassword, string sTo, string sFrom, string sSubject, string sBody, out string sFailureReason, EmailMode mode)
        {
            bool bSuccess = false;

            sFailureReason = "";

            if (mode == EmailMode.MailKit)
            {
                bSuccess = SendMailMailKit(sHost, iPort, sPassword, sTo, sFrom, sSubject, sBody, out sFailureReason);
            }
            else if (mode == EmailMode.SmtpClient)
            {
                bSuccess = SendMailSmtpClient(sHost, iPort, sPassword, sTo, sFrom, sSubject, sBody, out sFailureReason);
            }

            return bSuccess;
        }

        /// <summary>
        /// On success the failure reason stays null; on failure it holds every exception caught.
        /// Errors while building the message, such as a malformed address, reach the outer catch.
        /// Errors from connecting, authenticating or sending reach the inner one.
        /// </summary>
        private static bool SendMailMailKit(string sHost, int iPort, string sPassword, string sTo, string sFrom, string sSubject, string sBody, out string sFailureReason)
        {
            bool bSuccess = false;

            MailKit.Net.Smtp.SmtpClient client = null;
            MimeKit.MimeMessage message = null;
            string[] arsTo = null;
            int iAttempt = 0;

            sFailureReason = null;

            try
            {
                if (sTo != null)
                    arsTo = sTo.Split(';');

                message = new MimeKit.MimeMessage();

                // The same string is used as both display name and address, here and for each
                // recipient below.
                message.From.Add(new MimeKit.MailboxAddress(sFrom, sFrom));

                foreach (String s in arsTo)
                {
                    if (!String.IsNullOrWhiteSpace(s))
                        message.To.Add(new MimeKit.MailboxAddress(s, s));
                }

                message.Subject = sSubject;

                MimeKit.TextPart body = new MimeKit.TextPart(MimeKit.Text.TextFormat.Plain);
                body.SetText(Encoding.UTF8, sBody);
                message.Body = body;

                if (iPort <= 0)
                    iPort = 25;

                if (sHost != null)
                    sHost = sHost.Trim();

                // The third Connect argument is a bool: true starts TLS on the first byte, as port
                // 465 expects. Port 587 and every other port connect with false.
                bool bUseSecureSocket = false;

                if (iPort == 587)
                    bUseSecureSocket = false;
                else if (iPort == 465)
                    bUseSecureSocket = true;

                // A successful send breaks out of the loop. A failure appends its exception text,
                // so the reason holds one entry per failed attempt.
                for (iAttempt = 1; iAttempt <= 1; iAttempt++)
                {
                    try
                    {
                        // Switch socket functionality for every attempt
                        if (iAttempt == 2)
                            bUseSecureSocket = !bUseSecureSocket;

                        // The using block disposes the client after the attempt, whether Send
                        // succeeds or throws.
                        using (client = new MailKit.Net.Smtp.SmtpClient())
                        {
                            // Timeout is in milliseconds, so each blocking operation waits at most
                            // five seconds.
                            client.Timeout = 5000;
                            client.Connect(sHost, iPort, bUseSecureSocket);

                            // Authentication uses the sender address as the user name and runs
                            // only for a non-blank password. Without one, the server must accept
                            // mail without logging in.
                            if (!String.IsNullOrWhiteSpace(sPassword))
                                client.Authenticate(sFrom, sPassword);
                            client.Send(message);
                            bSuccess = true;
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        // The first failure turns null into an empty string, and later failures
                        // are separated by CRLF. The caller therefore gets each exception's full
                        // text in order.
                        if (sFailureReason == null)
                            sFailureReason = "";
                        if (sFailureReason.Length > 0)
                            sFailureReason += "\r\n";
                        sFailureReason += e.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                if (sFailureReason == null)
                    sFailureReason = "";
                if (sFailureReason.Length > 0)
                    sFailureReason += "\r\n";
                sFailureReason += e.ToString();
            }

            return bSuccess;
        }

        /// <summary>
        /// Follows the same contract as the MailKit sender through System.Net.Mail, with up to two
        /// attempts. The client is rebuilt for each attempt.
        /// </summary>
        private static bool SendMailSmtpClient(string sHost, int iPort, string sPassword, string sTo, string sFrom, string sSubject, string sBody, out string sFailureReason)
        {
            bool bSuccess = false;

            System.Net.Mail.SmtpClient client = null;
            System.Net.Mail.MailMessage message = null;
            string[] arsTo = null;
            int iNbToAddresses;
            int iAttempt = 0;
            int iToCount;

            sFailureReason = null;

            try
            {
                if (sTo != null)
                    arsTo = sTo.Split(';');

                message = new System.Net.Mail.MailMessage();
                
                iNbToAddresses = arsTo.Length;
                for (iToCount = 0; iToCount < iNbToAddresses; iToCount++)
                {
                    if (!String.IsNullOrWhiteSpace(arsTo[iToCount]))
                        message.To.Add(arsTo[iToCount].Trim());
                }

                // MailAddress parses sFrom and throws on a malformed address. The outer catch
                // records that before any connection is opened.
                message.From = new System.Net.Mail.MailAddress(sFrom);
                message.Subject = sSubject;
                message.Body = sBody;

                if (iPort <= 0)
                    iPort = 25;

                if (sHost != null)
                    sHost = sHost.Trim();

                // Send twice just to help increase reliability
                for (iAttempt = 1; iAttempt <= 2; iAttempt++)
                {
                    try
                    {
                        // Encrypt on the 2nd attempt, just in case
                        client = new System.Net.Mail.SmtpClient(sHost, iPort);
                        client.Timeout = 5000;

                        // TLS is on for the second attempt, or from the first when the host starts
                        // with smtp.gmail.com. An ordinary host is therefore tried once in plain
                        // and once with EnableSsl, which in System.Net.Mail upgrades the same port
                        // with STARTTLS.
                        if (iAttempt == 2 || sHost.StartsWith("smtp.gmail.com", StringComparison.InvariantCultureIgnoreCase))
                        {
                            client.UseDefaultCredentials = false;
                            client.EnableSsl = true;
                        }

                        // Only null skips credentials here; an empty password still sends the
                        // sender address with an empty secret.
                        if (sPassword != null)
                            client.Credentials = new System.Net.NetworkCredential(sFrom, sPassword);

                        client.Send(message);
                        bSuccess = true;
                        break;
                    }
                    catch (Exception e)
                    {
                        if (sFailureReason == null)
                            sFailureReason = "";
                        if (sFailureReason.Length > 0)
                            sFailureReason += "\r\n";
                        sFailureReason += e.ToString();
                    }
                    finally
                    {
                        // Runs after every attempt, successful or not, so each client is disposed
                        // before the next pass builds a new one.
                        if (client != null)
                            client.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                if (sFailureReason == null)
                    sFailureReason = "";
                if (sFailureReason.Length > 0)
                    sFailureReason += "\r\n";
                sFailureReason += e.ToString();
            }

            return bSuccess;
        }
    }

    /// <summary>
    /// Appends numbered, timestamped lines to the file at LogPath. Every overload funnels into
    /// WriteToLog: the d and e names and the extra arguments change only the text, never where or
    /// whether it is written.
    /// </summary>
    static class Log
    {
        private const string DATETIME_FORMAT_CL = "yyyy-MM-dd HH:mm:ss";
        private const string DATETIME_FORMAT_CL_MILLISECONDS = "yyyy-MM-dd HH:mm:ss.fff";
        private const string DATE_FORMAT_CL = "yyyy-MM-dd";

        public static string LogPath = null;
        public static bool Enabled = false;
        /// <summary>
        /// Shared line counter. It advances on every call, even when nothing is written, so the
        /// numbers can skip.
        /// </summary>
        static int Line = 1;

        public static void d(string sTag, string sLine)
        {
            d(sTag, sLine, false);
        }

        public static void d(string sTag, string sLine, bool bAssert)
        {
            WriteToLog(sTag, sLine);
        }

        public static void d(string sTag, string sLine, Exception e)
        {
            WriteToLog(sTag, sLine + ", " + e.ToString());
        }

        public static void e(string sTag, string sLine, Exception e)
        {
            WriteToLog(sTag, sLine + ", " + e.ToString());
        }

        public static void e(string sTag, string sLine)
        {
            WriteToLog(sTag, sLine);
        }

        static void WriteToLog(string sTag, string sLine)
        {
            string sText;

            // A written line looks like "[ElroVia] <3> (timestamp) [Program] Email successfully
            // sent" followed by CRLF.
            sText = "[ElroVia] <" + Line++ + "> (" + DateTime.Now.ToString(DATETIME_FORMAT_CL) + ") [" + sTag + "] " + sLine + "\r\n";

            // A line is written only when Enabled is true, LogPath is non-blank and the message is
            // non-blank.
            if (!Enabled)
                return;
            if (String.IsNullOrWhiteSpace(LogPath))
                return;
            if (String.IsNullOrWhiteSpace(sLine))
                return;
            // Any I/O failure, such as a missing directory or a locked file, is swallowed, so
            // logging can never stop a send.
            try
            {
                File.AppendAllText(LogPath, sText, System.Text.Encoding.UTF8);
            }
            catch (Exception)
            {
            }
        }
    }
}
