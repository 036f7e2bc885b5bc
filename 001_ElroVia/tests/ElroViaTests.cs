/*
 * Runs the ElroVia program end to end and checks its results. Each test calls the program's entry
 * point with command-line arguments, then checks the exit code, the captured console text, any log
 * files, and the messages the shared SmtpFixture servers stored. The fixture is built once for the
 * class, but the constructor empties the message folders before every test, so each assertion
 * counts only that test's mail.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace ElroVia.Tests
{
    public class ElroViaTests : IClassFixture<SmtpFixture>
    {
        readonly SmtpFixture smtp;
        /// <summary>
        /// Console text of the last Run call, set even when Main throws.
        /// </summary>
        string output;

        public ElroViaTests(SmtpFixture smtp)
        {
            this.smtp = smtp;
            smtp.Clear();
        }

        // Runs the program's Main as the command line would, capturing what it prints.
        int Run(params string[] args)
        {
            TextWriter console = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                // Main receives the args array as its single parameter and its boxed return value
                // becomes the exit code, so Main must return int; anything it throws arrives
                // wrapped in TargetInvocationException.
                return (int)typeof(ElroVia).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                // Restoring the previous writer in finally keeps later output from going into this
                // StringWriter.
                Console.SetOut(console);
                output = writer.ToString();
            }
        }

        static string[] Send(int port, params string[] more)
        {
            // Both recipients share one -t value split by ';'; tests append -m, -p or -log options
            // after these.
            var args = new[] { "-h=127.0.0.1", "-i=" + port, "-f=from@x.test", "-t=a@x.test;b@y.test", "-s=Hello there", "-b=Body text" };
            return args.Concat(more).ToArray();
        }

        [Theory]
        [InlineData("-m=0")]
        [InlineData("-m=1")]
        public void SendsOneMessageToBothRecipients(string mode)
        {
            Assert.Equal(0, Run(Send(SmtpFixture.Port, mode)));

            Assert.Contains("Email successfully", output);
            string message = Assert.Single(smtp.Messages(SmtpFixture.Port));
            // One stored message naming both addresses shows that a single transaction carried
            // both recipients in either mode.
            Assert.Contains("X-Rcpt-To: a@x.test b@y.test", message);
            Assert.Contains("Subject: Hello there", message);
            Assert.Contains("Body text", message);
        }

        [Fact]
        public void SendsFromEmailFileWithPassword()
        {
            // The password element holds what the private SellazaEncrypt returns for the fixture's
            // password, so the authenticated send only succeeds if the program turns that value
            // back into the password the server expects.
            string hex = (string)typeof(ElroVia).Assembly.GetType("ElroVia.Program")
                .GetMethod("SellazaEncrypt", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { SmtpFixture.Password, false });
            string file = Path.Combine(smtp.Dir, "email.xml"), log = Path.Combine(smtp.Dir, "file.log");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<email><to>a@x.test</to><to>b@y.test</to><from>" + SmtpFixture.User + "</from>"
                + "<subject>From file</subject><host>127.0.0.1</host><port>" + SmtpFixture.AuthPort + "</port>"
                + "<password>" + hex + "</password><mode>1</mode><logfile>" + log + "</logfile>"
                + "<body>Line one\nLine two</body></email>");

            Assert.Equal(0, Run("-file=" + file));

            string message = Assert.Single(smtp.Messages(SmtpFixture.AuthPort));
            Assert.Contains("X-Rcpt-To: a@x.test b@y.test", message);
            Assert.Contains("X-Auth-User: " + SmtpFixture.User, message);
            Assert.Contains("Subject: From file", message);
            Assert.Contains("Line two", message);
            Assert.Contains("Email successfully sent", File.ReadAllText(log));
        }

        [Fact]
        public void MissingArgumentPrintsUsageAndSendsNothing()
        {
            // Every option but -s is given, so the missing subject alone must cause the usage text
            // and exit code 1.
            Assert.Equal(1, Run("-h=127.0.0.1", "-i=" + SmtpFixture.Port, "-f=from@x.test", "-t=a@x.test", "-b=Body"));

            Assert.StartsWith("Usage:", output);
            Assert.Contains("-file=<filename>", output);
            Assert.Empty(smtp.Messages(SmtpFixture.Port));
        }

        [Theory]
        [InlineData(2535, "-m=0")]                    // nothing listens there
        [InlineData(SmtpFixture.AuthPort, "-p=wrong")] // the server refuses the password
        public void FailurePrintsReason(int port, string arg)
        {
            // Both cases take the failure path: no listener on 2535, or the auth server rejecting
            // the password, each returning 1.
            Assert.Equal(1, Run(Send(port, arg)));

            Assert.Contains("Email failed to send", output);
            Assert.Contains("Exception", output);
            Assert.Empty(smtp.Messages(SmtpFixture.AuthPort));
        }

        [Fact]
        public void LogOptionWritesLogLines()
        {
            string log = Path.Combine(smtp.Dir, "log.txt");

            // The exit code is ignored; the unreachable port just forces the failure line into the
            // log.
            Run(Send(2535, "-log=" + log));

            string text = File.ReadAllText(log);
            Assert.Contains("[Program] Enabling logging", text);
            Assert.Contains("[Program] Email failed to send", text);
        }
    }
}
