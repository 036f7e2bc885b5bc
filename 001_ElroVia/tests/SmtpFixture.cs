/*
 * Runs two Python SMTP servers as child processes for a test class: a plain one on Port, and one
 * on AuthPort that is started with the User:Password pair. Each server stores the messages it
 * receives in its own Dir/<port> folder. Messages reads that folder and Clear empties it between
 * tests. Dispose kills both processes and deletes Dir.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace ElroVia.Tests
{
    // Starts stubs/smtp_server.py twice: a plain server on 2525 and one on 2526 that requires AUTH.
    public class SmtpFixture : IDisposable
    {
        public const int Port = 2525, AuthPort = 2526;
        public const string User = "from@x.test", Password = "s3cret";
        /// <summary>
        /// A new folder per fixture keeps separate runs from seeing each other's messages.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "elrovia-smtp-" + Guid.NewGuid().ToString("N"));
        readonly List<Process> servers = new List<Process>();

        public SmtpFixture()
        {
            string script = Path.Combine(FindRoot(), "stubs", "smtp_server.py");
            try
            {
                Start(script, Port, "");
                Start(script, AuthPort, User + ":" + Password);
            }
            catch
            {
                // A throwing constructor leaves no instance to dispose, so any started server is
                // stopped and Dir removed here before rethrowing.
                Dispose();
                throw;
            }
        }

        // From the test assembly's folder, else from this source file's (when built into another output folder).
        static string FindRoot([CallerFilePath] string source = "")
        {
            // The assembly folder is searched first, and the compiler fills source with this
            // file's path. Each walk climbs parent folders until GetDirectoryName returns null at
            // the root.
            foreach (string start in new[] { Path.GetDirectoryName(typeof(SmtpFixture).Assembly.Location), Path.GetDirectoryName(source) })
                for (string dir = start; dir != null; dir = Path.GetDirectoryName(dir))
                    if (File.Exists(Path.Combine(dir, "Backend.slnx")))
                        return dir;
            throw new InvalidOperationException("Backend.slnx not found above the test assembly or its source");
        }

        void Start(string script, int port, string user)
        {
            // An empty user leaves only a trailing space, so the plain server gets no credential
            // argument.
            var info = new ProcessStartInfo("/usr/bin/python3", $"\"{script}\" {port} \"{Path.Combine(Dir, port.ToString())}\" {user}")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            Process p = Process.Start(info);
            // The process is recorded before the wait, so Dispose still kills a server that never
            // reports ready.
            servers.Add(p);
            var ready = new ManualResetEventSlim();
            // The handler is attached before reading starts so the ready line can't be missed.
            // Stderr is drained too, so a full pipe can't stall the child.
            p.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("SMTP stand-in listening")) ready.Set(); };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            if (!ready.Wait(15000))
                throw new InvalidOperationException("SMTP stand-in did not start on port " + port + " (port in use?)");
        }

        // Messages the server on this port received, oldest first.
        public string[] Messages(int port)
        {
            string dir = Path.Combine(Dir, port.ToString());
            // GetFiles throws if the server never created this folder; files are ordered by path
            // string.
            return Directory.GetFiles(dir).OrderBy(f => f).Select(File.ReadAllText).ToArray();
        }

        public void Clear()
        {
            foreach (int port in new[] { Port, AuthPort })
                foreach (string f in Directory.GetFiles(Path.Combine(Dir, port.ToString())))
                    File.Delete(f);
        }

        public void Dispose()
        {
            foreach (Process p in servers)
            {
                if (!p.HasExited)
                    p.Kill();
                p.WaitForExit();
            }
            if (Directory.Exists(Dir))
                Directory.Delete(Dir, true);
        }
    }
}
