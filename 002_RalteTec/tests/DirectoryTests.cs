// Tests of Dordetra's LDAP look-ups (GetUsers) against the slapd stand-in of stubs/ldap.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

namespace RalteTec.Tests
{
    /// <summary>
    /// Runs stubs/ldap/start.sh on the first free port of 3390-3399 and stops slapd after the tests.
    /// </summary>
    public class SlapdFixture : IDisposable
    {
        /// <summary>
        /// The port slapd was started on. After the constructor it lies in 3390-3399, and
        /// DirectoryTests builds its LDAP path from it.
        /// </summary>
        public int Port;
        /// <summary>
        /// The trimmed output of start.sh. Dispose treats it as the directory that holds slapd.pid
        /// and deletes it afterwards.
        /// </summary>
        string mDataDir;

        public SlapdFixture()
        {
            string script = FindScript();
            // Ports are tried in order. Run returns non-null only when start.sh exits with code 0,
            // so the first port that works stays in Port and the constructor returns.
            for (Port = 3390; Port <= 3399; Port++)
            {
                mDataDir = Run("/bin/bash", "\"" + script + "\" " + Port);
                if (mDataDir != null) return;
            }
            // This is reached only when start.sh failed on every port, which leaves Port at 3400.
            throw new Exception("slapd did not start on any port 3390-3399");
        }

        // Above the test assembly, else above this source file (when built into another output folder).
        static string FindScript([CallerFilePath] string source = "")
        {
            // Each start directory is walked up to the root. Path.GetDirectoryName returns null at
            // the root, and that ends the inner loop.
            foreach (string start in new[] { Path.GetDirectoryName(typeof(SlapdFixture).Assembly.Location), Path.GetDirectoryName(source) })
                for (string dir = start; dir != null; dir = Path.GetDirectoryName(dir))
                    if (File.Exists(Path.Combine(dir, "stubs/ldap/start.sh")))
                        return Path.Combine(dir, "stubs/ldap/start.sh");
            throw new InvalidOperationException("stubs/ldap/start.sh not found");
        }

        public void Dispose()
        {
            // The shell waits until slapd.pid is gone before rm -rf, so the data directory is
            // removed only after slapd has dropped its pid file.
            Run("/bin/sh", "-c \"kill $(cat " + mDataDir + "/slapd.pid); while [ -e " + mDataDir + "/slapd.pid ]; do sleep 0.1; done; rm -rf " + mDataDir + "\"");
        }

        static string Run(string file, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                // Standard output is read to the end before WaitForExit, so a child that fills the
                // pipe cannot block. A non-zero exit code gives null, whatever was printed.
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                return p.ExitCode == 0 ? output : null;
            }
        }
    }

    public class DirectoryTests : IClassFixture<SlapdFixture>
    {
        const string Admin = "cn=admin,dc=example,dc=test";
        string mPath;

        public DirectoryTests(SlapdFixture slapd)
        {
            mPath = "LDAP://127.0.0.1:" + slapd.Port + "/dc=example,dc=test";
        }

        [Fact]
        public void GetUsers_GivesOneRowPerUserWithMail()
        {
            Dordetra dordetra = new Dordetra();
            // Each user becomes one line ending in \n, with three tab-separated columns.
            Assert.Equal("Alice A.\talice@example.test\tAlice Archer\nBob B.\tbob@example.test\tBob Baker\n",
                dordetra.GetUsers(mPath, Admin, "secret"));
            Assert.Equal(0, dordetra.GetUsers_LastErrCode());
        }

        [Fact]
        public void GetUsers_ErrorGivesMessageAndCodeUntilNextGoodCall()
        {
            Dordetra dordetra = new Dordetra();
            Assert.Equal("Invalid Credentials", dordetra.GetUsers(mPath, Admin, "wrong"));
            Assert.NotEqual(0, dordetra.GetUsers_LastErrCode());
            // Only the base DN contains "example", so the search goes to dc=nowhere,dc=test on the
            // same server.
            Assert.Equal("No Such Object", dordetra.GetUsers(mPath.Replace("example", "nowhere"), Admin, "secret"));
            Assert.NotEqual(0, dordetra.GetUsers_LastErrCode());
            // A successful call resets the error code to 0.
            dordetra.GetUsers(mPath, Admin, "secret");
            Assert.Equal(0, dordetra.GetUsers_LastErrCode());
        }
    }
}
