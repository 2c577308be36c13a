using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The program's start (AppStart.Main) as a user runs it: EltaDor.UI.Forms.exe under Mono from its own folder, here
    /// a temporary one of links to the built files with its own copy of the config. What Main did is read from the
    /// error log it writes (Log/ErrorLog_*.Log). A dialog it shows blocks the program, not the test: the program is
    /// stopped once its log tells how the start ended.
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

            string dir;
            Start(port, " 01 - 01 :: Not able to connect Local data ", out dir);
            // LatestPatch is the first thing made after the database check.
            Assert.False(Directory.Exists(Path.Combine(dir, "LatestPatch")));
        }

        [Fact]
        public void DatabaseUpLoadsTheSettingsAndCreatesTheServicesUpToTheMainWindow()
        {
            string dir;
            string log = Start(3306, "Exception on App Start : ", out dir);
            // Any failure in the settings, InitialiseServices, the mappers or MainFormController ends up in the same
            // log line; under Mono the first one is MainForm's WPF field.
            Assert.Contains("Exception on App Start :  Could not load type of field 'EltaDor.UI.Forms.MainForm", log);
        }

        /// <summary>
        /// Starts the program with MySQLPort at mySqlPort, waits until its error log holds the line until and returns the log.
        /// </summary>
        static string Start(int mySqlPort, string until, out string dir)
        {
            dir = Path.Combine(Path.GetTempPath(), "AppStartTests-" + mySqlPort + "-" + Process.GetCurrentProcess().Id);
            Process.Start("cp", "-rs \"" + System.AppDomain.CurrentDomain.BaseDirectory + ".\" \"" + dir + "\"").WaitForExit();
            foreach (string name in new[] { "EltaDor.UI.Forms.exe.config", "EltaDor.UI.Forms.exe.Config" })
            {
                string config = File.ReadAllText(Path.Combine(dir, name)).Replace("key=\"MySQLPort\" value=\"3306\"", "key=\"MySQLPort\" value=\"" + mySqlPort + "\"");
                File.Delete(Path.Combine(dir, name));
                File.WriteAllText(Path.Combine(dir, name), config);
            }
            ProcessStartInfo info = new ProcessStartInfo("mono", "EltaDor.UI.Forms.exe") { WorkingDirectory = dir, UseShellExecute = false };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            string log = string.Empty;
            using (Process program = Process.Start(info))
            {
                for (int i = 0; i < 600 && !(log = ReadLog(dir)).Contains(until) && !program.HasExited; i++)
                    Thread.Sleep(100);
                if (!program.HasExited)
                    program.Kill();
            }
            log = ReadLog(dir);
            Assert.Contains(until, log);
            return log;
        }

        static string ReadLog(string dir)
        {
            return Directory.Exists(Path.Combine(dir, "Log")) ? string.Concat(Directory.GetFiles(Path.Combine(dir, "Log")).Select(File.ReadAllText)) : string.Empty;
        }
    }
}
