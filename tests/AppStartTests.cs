using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The program's start (AppStart.Main) as a user runs it: EltaDor.UI.Forms.exe under Mono from its own folder, here
    /// a temporary one of links to the built files with its own copy of the config. What Main did is read from the
    /// files it writes there. A dialog it shows blocks the program, not the test: the program is stopped once those
    /// files tell how far the start went.
    /// </summary>
    public class AppStartTests
    {
        [Fact]
        public void DatabaseDownStopsTheStartWithItsMessage()
        {
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            string dir = Start(port, d => Read(d, "Log").Contains(" 01 - 01 :: Not able to connect Local data "));
            Assert.Contains(" 01 - 01 :: Not able to connect Local data ", Read(dir, "Log"));
            // LatestPatch is the first thing made after the database check.
            Assert.False(Directory.Exists(Path.Combine(dir, "LatestPatch")));
        }

        [Fact]
        public void DatabaseUpLoadsTheSettingsAndCreatesTheServices()
        {
            string dir = Start(3312, d => Directory.GetFiles(d, "MessagesLog*.Log").Any());
            // AutoPatchUpdate is read from the config beside the exe; the messages log is opened by the last but one
            // service InitialiseServices creates.
            Assert.Contains("AutoPatchUpdate : False", Read(dir, "LatestPatch/Log"));
            Assert.NotEmpty(Directory.GetFiles(dir, "MessagesLog*.Log"));
        }

        [Fact]
        public void AnUpdateLogThatCannotBeOpenedLetsTheStartGoOn()
        {
            // A file named Log in LatestPatch leaves no room for the update log's folder.
            string dir = Start(3312, d => Directory.GetFiles(d, "MessagesLog*.Log").Any(), "LatestPatch/Log");
            Assert.NotEmpty(Directory.GetFiles(dir, "MessagesLog*.Log"));
        }

        /// <summary>
        /// Starts the program with MySQLPort at mySqlPort (and an empty file at path, if given) and stops it once started
        /// holds for its folder, which it returns.
        /// </summary>
        static string Start(int mySqlPort, Func<string, bool> started, string path = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "AppStartTests-" + mySqlPort + (path == null ? "" : "-" + Path.GetFileName(path)) + "-" + Process.GetCurrentProcess().Id);
            Process.Start("cp", "-rs \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".") + "\" \"" + dir + "\"").WaitForExit();
            if (path != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, path)));
                File.WriteAllText(Path.Combine(dir, path), "");
            }
            // Real files, not links: Mono looks for the config beside the exe's real path.
            foreach (string name in new[] { "EltaDor.UI.Forms.exe", "EltaDor.UI.Forms.exe.config", "EltaDor.UI.Forms.exe.Config" })
            {
                byte[] file = File.ReadAllBytes(Path.Combine(dir, name));
                File.Delete(Path.Combine(dir, name));
                File.WriteAllBytes(Path.Combine(dir, name), name.EndsWith(".exe") ? file
                    : Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(file).Replace("key=\"MySQLPort\" value=\"3312\"", "key=\"MySQLPort\" value=\"" + mySqlPort + "\"")));
            }
            ProcessStartInfo info = new ProcessStartInfo("mono", "EltaDor.UI.Forms.exe") { WorkingDirectory = dir, UseShellExecute = false };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // A start that ends by itself is tried again: under Mono, a process that ends while Main's debugger check
            // reads the process names ends the start with InvalidOperationException.
            for (int attempt = 0; attempt < 3 && !started(dir); attempt++)
                using (Process program = Process.Start(info))
                {
                    for (int i = 0; i < 600 && !started(dir) && !program.HasExited; i++)
                        Thread.Sleep(100);
                    if (!program.HasExited)
                    {
                        program.Kill();
                        break;
                    }
                }
            return dir;
        }

        /// <summary>
        /// The text of the log files in the program folder's subfolder folder.
        /// </summary>
        static string Read(string dir, string folder)
        {
            string path = Path.Combine(dir, folder);
            return Directory.Exists(path) ? string.Concat(Directory.GetFiles(path).Select(File.ReadAllText)) : string.Empty;
        }
    }
}
