/*
 * Runs a local FTP server (FubarDev.FtpServer) on the loopback address, on the port of the
 * configured FTP server URI, serving a fresh temp folder and accepting only the configured user
 * and password. The tests then drive the download windows or DownLoadFile against it. xUnit makes
 * a new instance for each test, so each test gets its own folder and server. The constructor
 * creates the folder before starting the host. Dispose stops the host, then disposes the
 * container, then deletes the folder.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EltaDor.UI.Forms.Tools;
using EltaDor.Utility;
using FubarDev.FtpServer;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// File downloads from the FTP server the settings name, against an FTP server on this machine (FubarDev.FtpServer) serving a
    /// folder of its own, on the settings' port, with their user and password
    /// </summary>
    public class FtpDownloadJobTests : IDisposable
    {
        /// <summary>
        /// Read once and shared by OneUser and the login the RPF test types, so the typed
        /// credentials are the ones the server accepts.
        /// </summary>
        static readonly string User = ConfigurationService.getUserId(), Password = ConfigurationService.getPassword();
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no dashes) makes each instance's served folder
        /// distinct.
        /// </summary>
        readonly string _served = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j5ftp" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Only the port is taken from the configured URI; with no explicit port, Uri gives the ftp
        /// scheme's default, 21.
        /// </summary>
        readonly int _port = new Uri(ConfigurationService.getFtpServer()).Port;
        /// <summary>
        /// Its transparent proxy becomes the application's main controller in the constructor.
        /// </summary>
        readonly FeedServerTests.MainFormRecorder MainForm = new FeedServerTests.MainFormRecorder();
        readonly Microsoft.Extensions.DependencyInjection.ServiceProvider _services;
        readonly FubarDev.FtpServer.IFtpServerHost _host;

        /// <summary>Takes only the one user and password</summary>
        class OneUser : FubarDev.FtpServer.AccountManagement.IMembershipProvider
        {
            /// <summary>
            /// Both strings must match exactly (case-sensitive). A match yields an authenticated
            /// principal with a Name claim; anything else yields InvalidLogin. No I/O happens, so
            /// the result is returned already completed.
            /// </summary>
            public System.Threading.Tasks.Task<FubarDev.FtpServer.AccountManagement.MemberValidationResult> ValidateUserAsync(string username, string password)
            {
                return System.Threading.Tasks.Task.FromResult(username == User && password == Password
                    ? new FubarDev.FtpServer.AccountManagement.MemberValidationResult(FubarDev.FtpServer.AccountManagement.MemberValidationStatus.AuthenticatedUser,
                        new System.Security.Claims.ClaimsPrincipal(new System.Security.Claims.ClaimsIdentity(new[] { new System.Security.Claims.Claim(System.Security.Claims.ClaimTypes.Name, username) }, "ftp")))
                    : new FubarDev.FtpServer.AccountManagement.MemberValidationResult(FubarDev.FtpServer.AccountManagement.MemberValidationStatus.InvalidLogin));
            }
        }

        public FtpDownloadJobTests()
        {
            // The folder must exist before the file system options root the server in it.
            System.IO.Directory.CreateDirectory(_served);
            EltaDor.Framework.EltaDorApplication.MainFormController = (EltaDor.Framework.Interfaces.IMainController)MainForm.GetTransparentProxy();
            Microsoft.Extensions.DependencyInjection.ServiceCollection services = new Microsoft.Extensions.DependencyInjection.ServiceCollection();
            // Rooting the .NET file system here means the server lists exactly the files each test
            // writes.
            Microsoft.Extensions.DependencyInjection.OptionsServiceCollectionExtensions.Configure<FubarDev.FtpServer.FileSystem.DotNet.DotNetFileSystemOptions>(services, o => o.RootPath = _served);
            Microsoft.Extensions.DependencyInjection.OptionsServiceCollectionExtensions.Configure<FubarDev.FtpServer.FtpServerOptions>(services, o => { o.ServerAddress = "127.0.0.1"; o.Port = _port; });
            services.AddFtpServer(builder => builder.UseDotNetFileSystem());
            // Registered after AddFtpServer: GetRequiredService returns the last registration of a
            // service type, so OneUser is the provider used.
            Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddSingleton<FubarDev.FtpServer.AccountManagement.IMembershipProvider, OneUser>(services);
            _services = Microsoft.Extensions.DependencyInjection.ServiceCollectionContainerBuilderExtensions.BuildServiceProvider(services);
            // The host comes from the container, which owns it, so it is disposed with the
            // container.
            _host = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<FubarDev.FtpServer.IFtpServerHost>(_services);
            // started and stopped off the tests' UI thread: the server's awaits would wait for that thread, which waits for them
            System.Threading.Tasks.Task.Run(() => _host.StartAsync(CancellationToken.None)).Wait();
        }

        public void Dispose()
        {
            // Stopped off the UI thread for the same reason as the start; the host must stop
            // before the container that owns it is disposed.
            System.Threading.Tasks.Task.Run(() => _host.StopAsync(CancellationToken.None)).Wait();
            _services.Dispose();
            // The recursive delete also removes the files each test wrote.
            System.IO.Directory.Delete(_served, true);
        }

        /// <summary>The RPF download window lists the server's files once connected, and fetches the chosen .spn file into its download folder</summary>
        [Fact]
        public void RpfFileIsDownloadedIntoItsFolder()
        {
            // The .spn file is the one to download.
            System.IO.File.WriteAllText(System.IO.Path.Combine(_served, "J5RISK.spn"), "J5 risk parameters");
            // The .txt file must still be listed, as the list assertion checks.
            System.IO.File.WriteAllText(System.IO.Path.Combine(_served, "J5NOTES.txt"), "not a risk file");
            // the download folder the settings name (FTPDownloadFolder), as InitialiseServices reads it
            System.Reflection.FieldInfo folderSetting = typeof(ConfigurationService).GetField("_ftpDownloadFolder", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // The old value is kept so the finally block can restore it.
            object setting = folderSetting.GetValue(null);
            string folder = System.IO.Path.Combine(Environment.CurrentDirectory, "local", "RPF");
            System.IO.Directory.CreateDirectory(folder);
            // Clears an earlier run's copy so the content check reads this run's download;
            // File.Delete ignores a missing file.
            System.IO.File.Delete(System.IO.Path.Combine(folder, "J5RISK.spn"));
            // Set before the window is created.
            folderSetting.SetValue(null, folder);
            RPFDownloadForm form = new RPFDownloadForm();
            try
            {
                form.Show();
                // Connect, signing in to this machine's server in the FTP login the window opens
                ReportDownloadJobTests.OnDialog<FTPloginForm>(login =>
                {
                    login.Controls.Find("txtServer", true).Single().Text = "ftp://127.0.0.1:" + _port + "/";
                    login.Controls.Find("txtUserID", true).Single().Text = User;
                    login.Controls.Find("txtPassword", true).Single().Text = Password;
                    ((Button)login.Controls.Find("btnOK", true).Single()).PerformClick();
                }, ((Button)form.Controls.Find("btnConnect", true).Single()).PerformClick);
                ListBox remote = (ListBox)form.Controls.Find("lstRemoteFiles", true).Single();
                // The list must hold exactly these two names, in this order.
                Assert.Equal(new[] { "J5NOTES.txt", "J5RISK.spn" }, remote.Items.Cast<object>().Select(i => i.ToString()));
                remote.SelectedItem = "J5RISK.spn";
                ((Button)form.Controls.Find("btnDownload", true).Single()).PerformClick();
                // Matching the served content proves the bytes came over FTP.
                Assert.Equal("J5 risk parameters", System.IO.File.ReadAllText(System.IO.Path.Combine(folder, "J5RISK.spn")));
                Assert.Contains("J5RISK.spn", ((ListBox)form.Controls.Find("lstLocalFiles", true).Single()).Items.Cast<object>().Select(i => i.ToString()));
            }
            finally
            {
                form.Close();
                // Restores the setting even when an assertion fails, so later tests see the
                // original folder.
                folderSetting.SetValue(null, setting);
                System.IO.File.Delete(System.IO.Path.Combine(folder, "J5RISK.spn"));
            }
        }

        /// <summary>A security master the download folder cannot take (a folder holds its name) is not reported downloaded</summary>
        [Fact]
        public void SecurityMasterNotWrittenIsNotReportedDownloaded()
        {
            // The served file the "ALL" download fetches.
            System.IO.File.WriteAllText(System.IO.Path.Combine(_served, "Security.zip"), "J5 masters");
            // A directory with the file's name makes writing Security.zip into the download folder
            // fail.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(ConfigurationService.getDownLoadFolder(), "Security.zip"));
            try
            {
                EltaDor.Framework.Services.DownLoadFile download = new EltaDor.Framework.Services.DownLoadFile();
                download.DownLoadFtpFile("ALL");
                // The download must report false when the write fails.
                Assert.False(download.IsFileDownLoaded);
            }
            finally
            {
                // Deletes the whole download folder, including the blocking directory.
                System.IO.Directory.Delete(ConfigurationService.getDownLoadFolder(), true);
            }
        }

        /// <summary>Download Masters from FTP fetches the combined security master file (ALL) into the download folder and unpacks it there</summary>
        [Fact]
        public void SecurityMastersAreDownloadedAndUnpacked()
        {
            // Builds a real zip with one entry; disposing the stream before the download completes
            // the archive.
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(System.IO.File.Create(System.IO.Path.Combine(_served, "Security.zip"))))
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("J5Master.txt"));
                // ASCII bytes, read back as text after unpacking.
                byte[] master = System.Text.Encoding.ASCII.GetBytes("500325|RELIANCE");
                zip.Write(master, 0, master.Length);
            }
            // mnuManuallyDownloadMaster's window
            ManuallyDownloadMaster form = new ManuallyDownloadMaster();
            try
            {
                form.Show();
                CheckedListBox exchanges = (CheckedListBox)form.Controls.Find("chkLstExchanges", true).Single();
                // If "ALL" were missing, IndexOf would return -1 and SetItemChecked would throw.
                exchanges.SetItemChecked(exchanges.Items.IndexOf("ALL"), true);
                ((Button)form.Controls.Find("btnDownload", true).Single()).PerformClick();
                Control status = form.Controls.Find("lblStatus", true).Single();
                // Pumps messages until the status label reports one file or 15 s pass; the last
                // status text becomes the failure message.
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return status.Text.StartsWith("1 master file(s) downloaded"); }, TimeSpan.FromSeconds(15)), status.Text);
                // The path is joined by concatenation, so the download folder setting must end
                // with a separator.
                Assert.Equal("500325|RELIANCE", System.IO.File.ReadAllText(ConfigurationService.getDownLoadFolder() + "EltaDor/J5Master.txt"));
            }
            finally
            {
                form.Close();
                System.IO.Directory.Delete(ConfigurationService.getDownLoadFolder(), true);
            }
        }
    }
}
