/*
 * Runs the desktop client's start-up checks and then its main window. Main exits early in these
 * cases: a debugger is attached or a debugger-named process is running, the clock year is past
 * 2037, the local database is not open, or another instance holds the named mutex. After that it
 * warns about unsupported date formats and regions, and records the OS version on
 * ConfigurationService. It reads the executable's config file to decide whether to show the
 * patch-update splash, and applies load-balancer settings from a web call. Only when
 * ConfigurationService.bStartEltaDor is then true does it clear old patch files, initialise
 * services and run MainForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EltaDor.Framework;
using EltaDor.DAL;
using EltaDor.Framework.Services;
using EltaDor.UI.Controllers;
using EltaDor.Utility.Logging;
using EltaDor.Utility;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace EltaDor.UI.Forms.Base
{
    /// <summary>
    /// Holds only static members; Main is the process entry point and every other method is called
    /// from it or from nowhere in this class.
    /// </summary>
    internal class AppStart
    {
        /// <summary>
        /// Returns true when at least one running process is named exactly FTMySql, by process name
        /// without extension, and false when none is.
        /// </summary>
        private static bool IsMySqlAvailable()
        {
            Process[] processes = Process.GetProcessesByName("FTMySql");
            if (processes.Length == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private static bool IsDebuggerAttached()
        {
            return Debugger.IsAttached;
        }

        /// <summary>
        /// Scans every running process and returns true as soon as one name contains any listed
        /// entry as a case-insensitive substring, so "mywindbgtool" matches "windbg".
        /// </summary>
        private static bool HasDebuggerProcess()
        {
            string[] debuggerNames = { "dbgview", "windbg", "ollydbg" };

            var foundSuspicios = false;
            foreach (var process in Process.GetProcesses())
            {
                foreach (var debuggerName in debuggerNames)
                {
                    // Both sides are lower-cased so the match ignores case; the inner break stops
                    // at the first hit for this process.
                    if (process.ProcessName.ToLower().Contains(debuggerName.ToLower()))
                    {
                        foundSuspicios = true;
                        break;
                    }
                }

                // Stops the outer scan once a match is found, since the result can no longer
                // change.
                if (foundSuspicios)
                {
                    break;
                }
            }

            return foundSuspicios;
        }

        /// <summary>
        /// Writes the executable file name of the default HTTP handler to
        /// ConfigurationService.DefaultBrowser and returns nothing; any failure is swallowed and
        /// leaves that setting as it was.
        /// </summary>
        private static void GetDefaultBrowserName()
        {
            string path = string.Empty;
            try
            {
                // The per-user choice is read first, because it names a ProgId whose open command
                // under HKEY_CLASSES_ROOT holds the executable path.
                using (Microsoft.Win32.RegistryKey userChoiceKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\Shell\\Associations\\UrlAssociations\\http\\UserChoice", false))
                {
                    if (userChoiceKey != null)
                    {
                        var progIdValue = userChoiceKey.GetValue("ProgId");
                        if (progIdValue != null)
                        {
                            string progId = progIdValue.ToString();
                            using (Microsoft.Win32.RegistryKey pathKey = Registry.ClassesRoot.OpenSubKey(progId + "\\shell\\open\\command"))
                            {
                                if (pathKey != null)
                                {
                                    // GetValue(null) reads the key's default value. If that value
                                    // is absent, path stays empty and the machine-wide handler
                                    // below is tried.
                                    path = Convert.ToString(pathKey.GetValue(null));
                                }
                            }
                        }
                    }
                }

                // Falls back to the machine-wide HTTP open command when the per-user lookup found
                // nothing.
                if (string.IsNullOrEmpty(path))
                {
                    using (Microsoft.Win32.RegistryKey pathKey = Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command"))
                    {
                        if (pathKey != null)
                        {
                            // If this key has no default value, ToString on null throws and the
                            // outer catch leaves DefaultBrowser unchanged.
                            path = pathKey.GetValue(null).ToString();
                        }
                    }
                }

                if (!string.IsNullOrEmpty(path))
                {
                    // A quoted command such as "\"C:\\Apps\\browser.exe\" -- \"%1\"" splits on
                    // quotes, and index 1 is C:\Apps\browser.exe. An unquoted one keeps the text
                    // before the first space.
                    if (path.StartsWith("\""))
                    {
                        path = path.Split('\"')[1];
                    }
                    else
                    {
                        path = path.Split(' ')[0];
                    }

                    // Only the file name is kept, e.g. browser.exe.
                    ConfigurationService.DefaultBrowser = Path.GetFileName(path);
                }
            }
            catch
            {
            }
        }

        private static ThreadStart hz;

        /// <summary>
        /// Kept out of Main: Mono, which has no WPF, cannot compile a method that creates MainForm, so there only
        /// this call fails (TypeLoadException, logged by Main's catch) and the start-up before it still runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void RunMainForm()
        {
            Application.Run(new MainForm());
        }

        [STAThread()]
        private static void Main()
        {
            // Start-up stops here before any configuration or database work when either debugger
            // check is true.
            if (IsDebuggerAttached()||HasDebuggerProcess())
            {
                // The last argument is the auto-close timeout passed to AutoClosingMessageBox.
                AutoClosingMessageBox.Show("Debugger detected! Exiting the Application...", "EltaDor", 50000);
                Application.Exit();
                return;
            }

            // Any year after 2037 ends start-up; only the message caption depends on the trading
            // source.
            if (DateTime.Today.Year > 2037)
            {
                try
                {
                    // A trading source of "7" selects the MarketPulse caption. If reading the
                    // source throws, the catch still shows a plain MessageBox.
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        AutoClosingMessageBox.Show("Please check your system clock. System Year should not be greater than 2037..", "MarketPulse", 10000);
                    }
                    else
                    {
                        AutoClosingMessageBox.Show("Please check your system clock. System Year should not be greater than 2037..", "EltaDor", 10000);
                    }
                }
                catch
                {
                    MessageBox.Show("Please check your system clock. System Year should not be greater than 2037..");
                }

                Application.Exit();
                return;
            }

            // Must run before DatabaseHelper is created; the provider flags it sets are also read
            // by the catch below to choose the message.
            ConfigurationService.SetDataBaseProviderAndConnectionString();

            // Check whether EltaDor Server is running on system or not !!!
            try
            {
                DatabaseHelper databaseHelper = new DatabaseHelper();
                // A state other than Open is logged and shown, and Main returns without calling
                // Application.Exit, because no message loop is running yet.
                System.Data.ConnectionState connectionState = databaseHelper.IsConnectionOpen();
                if (connectionState != System.Data.ConnectionState.Open)
                {
                    string errorMessage = "During App start :: Local DB ConnectionState is not Open, " +
                                          "Current status is " + connectionState + ". " +
                                          "Please wait and try to relogin EltaDor again...";
                    ErrorLogger errLoger = new ErrorLogger();
                    ErrorLogger.Errorlog(errorMessage);
                    errLoger.Dispose();
                    MessageBox.Show(errorMessage);
                    return;
                }
            }
            catch (Exception)
            {
                // Reaching this catch means the connection check threw; the user message names the
                // service only for the SQL Express or MySQL providers, and is skipped for any
                // other provider.
                ErrorLogger errLoger = new ErrorLogger();
                ErrorLogger.Errorlog(" 01 - 01 :: Not able to connect Local data ");
                errLoger.Dispose();
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    MessageBox.Show("SQL Express service is not running on local system, Please wait and try again...");
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    MessageBox.Show("MYSQL service is not running on local system, Please wait and try again...");
                }

                Application.Exit();
                return;
            }

            bool isMutexCreated;

            // The executable's folder anchors both the LatestPatch folder and the config file
            // loaded below.
            var appPath = Path.GetDirectoryName(Application.ExecutablePath);

            try
            {
                // For changing date format as per system format only for US and INDIA.

                CultureInfo ci = CultureInfo.CurrentCulture;

                string sDate = ci.DateTimeFormat.ShortDatePattern;

                // These checks only warn; start-up goes on. For example "dd/MM/yy" ends with "/yy"
                // and warns, while "MM/dd/yyyy" matches none of the tests and passes silently.
                if (sDate.StartsWith("dM") || sDate.StartsWith("Md") || sDate.StartsWith("yy/") || sDate.EndsWith("/yy") || sDate.StartsWith("yy-") || sDate.EndsWith("-yy"))
                {
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        AutoClosingMessageBox.Show("Your System Date format is not as per MarketPulse supported format [MarketPulse don’t supports 2 digit year format, format without separator, 1 digit month and day format... \nPlease change system date format before login to MarketPulse.", "MarketPulse", 10000);
                    }
                    else
                    {
                        AutoClosingMessageBox.Show("Your System Date format is not as per EltaDor supported format [EltaDor don’t supports 2 digit year format, format without separator, 1 digit month and day format... \nPlease change system date format before login to EltaDor.", "EltaDor", 10000);
                    }
                }

                try
                {
                    // The key is opened writable although it is only read. If it cannot be opened,
                    // sKey is null and the empty catch skips every region warning.
                    RegistryKey sKey = Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true);

                    // When sCountry is absent, the region's display name is compared instead.
                    // Either way only "United States" and "India" pass without a warning.
                    if (sKey.GetValue("sCountry") == null) //For windows 10 registry
                    {
                        string regionName = RegionInfo.CurrentRegion.DisplayName;

                        if (regionName != "United States" && regionName != "India")
                        {
                            if (ConfigurationService.getTradingSource().Equals("7"))
                            {
                                AutoClosingMessageBox.Show("Your System Date format of Regional selection is not English (United States), \nPlease change 'Regional options' to 'English (United States)'.", "MarketPulse", 5000);
                            }
                            else
                            {
                                AutoClosingMessageBox.Show("Your System Date format of Regional selection is not English (United States), \nPlease change 'Regional options' to 'English (United States)'.", "EltaDor", 5000);
                            }
                        }
                    }
                    else if (sKey.GetValue("sCountry").ToString() != "United States" && sKey.GetValue("sCountry").ToString() != "India")
                    {
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            AutoClosingMessageBox.Show("Your System Date format of Regional selection is not English (United States), \nPlease change 'Regional options' to 'English (United States)'.", "MarketPulse", 5000);
                        }
                        else
                        {
                            AutoClosingMessageBox.Show("Your System Date format of Regional selection is not English (United States), \nPlease change 'Regional options' to 'English (United States)'.", "EltaDor", 5000);
                        }
                    }
                }
                catch
                {
                }

                // For windows 10 and windows Xp compatibility.
                if (Environment.OSVersion.Version.Major == 5)
                {
                    // Only version 5.1 sets IsWindowXP; any other 5.x leaves both OS flags
                    // unchanged.
                    if (Environment.OSVersion.Version.Minor == 1)
                    {
                        ConfigurationService.IsWindowXP = true;
                    }
                }
                else if (Environment.OSVersion.Version.Major > 5)
                {
                    // Major and minor are joined and parsed invariantly, so 6.1 gives false, while
                    // 6.2 or 10.0 gives true for IsWindow10.
                    double osverion = Convert.ToDouble(Environment.OSVersion.Version.Major + "." + Environment.OSVersion.Version.Minor, CultureInfo.InvariantCulture);
                    if (osverion > 6.1)
                    {
                        ConfigurationService.IsWindow10 = true;
                    }
                    else
                    {
                        ConfigurationService.IsWindow10 = false;
                    }
                }
            }
            catch
            {
            }

            // Mutex created to restrict muliple instance of EltaDor
            System.Threading.Mutex oMutex = null;
            // The mutex name follows the trading source, so the two captions' instances do not
            // block each other.
            if (ConfigurationService.getTradingSource().Equals("7"))
            {
                // Opens the mutex with initial ownership requested; isMutexCreated is false when a
                // mutex of that name already exists.
                oMutex = new Mutex(true, "Market Pulse", out isMutexCreated);
            }
            else
            {
                oMutex = new Mutex(true, "EltaDor", out isMutexCreated);
            }

            // A second instance releases its handle and exits silently, with no message.
            if (!isMutexCreated)
            {
                oMutex.Dispose();
                return;
            }

            // This must run before the first Windows Forms window is created, so it comes ahead of
            // the splash and main forms.
            Application.SetCompatibleTextRenderingDefault(false);

            // AutoPatchUpdate Implementation
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the config file is parsed without fetching any external DTD or
            // entity.
            xmlDoc.XmlResolver = null;
            try
            {
                bool autoPatchUpdate = false;
                bool updatePatchFromFTP = false;
                string hTTPURL = string.Empty,
                       fTPURL = string.Empty;
                string newAppPath = string.Empty,
                serverMode = string.Empty;
                string latestPatch = appPath + "/LatestPatch";

                if (!System.IO.Directory.Exists(latestPatch))
                {
                    System.IO.Directory.CreateDirectory(latestPatch);
                }
               
                // Created with the patch folder ahead of the static Errorlog calls that record
                // this update pass.
                ErrorLoggerForAutoUpdate errorLoggerForAutoUpdate = new ErrorLoggerForAutoUpdate(latestPatch);
                ErrorLoggerForAutoUpdate.Errorlog("============================================================================================================");
                // If the file is missing or malformed, the catch below shows an admin message and
                // still allows start-up. xmlDoc then stays empty, so the load-balancer lookup
                // finds nothing.
                xmlDoc.Load(appPath + "/EltaDor.UI.Forms.exe.Config");
                XmlNode autoPatchUpdateNode = xmlDoc.SelectSingleNode("configuration/appSettings/add[@key = 'AutoPatchUpdate']");
                if (autoPatchUpdateNode != null)
                {
                    // Convert.ToBoolean accepts "true" or "false" in any case; any other text
                    // throws and is handled by the catch below.
                    autoPatchUpdate = Convert.ToBoolean(autoPatchUpdateNode.Attributes.GetNamedItem("value").Value);
                }
                ErrorLoggerForAutoUpdate.Errorlog("AutoPatchUpdate : " + autoPatchUpdate);
                
                
                if (autoPatchUpdate)
                {
                    XmlNode updatePatchFromFTPNode = xmlDoc.SelectSingleNode("configuration/appSettings/add[@key = 'AutoPatchFromFTP']");

                    if (updatePatchFromFTPNode != null)
                    {
                        updatePatchFromFTP = Convert.ToBoolean(updatePatchFromFTPNode.Attributes.GetNamedItem("value").Value);
                    }

                    // Only one source is read: the HTTP URL when AutoPatchFromFTP is false or
                    // absent, otherwise the FTP URL and credentials.
                    if (!updatePatchFromFTP)
                    {
                        XmlNode hTTPURLNode = xmlDoc.SelectSingleNode("configuration/appSettings/add[@key = 'DownloadPatchFromServerURL']");
                        if (hTTPURLNode != null)
                        {
                            hTTPURL = hTTPURLNode.Attributes.GetNamedItem("value").Value.Trim();                            
                        }
                    }
                    else
                    {
                        XmlNode fTPURLNode = xmlDoc.SelectSingleNode("configuration/appSettings/add[@key = 'DownloadPatchFromServerFTP']");
                        if (fTPURLNode != null)
                        {
                            fTPURL = fTPURLNode.Attributes.GetNamedItem("value").Value.Trim();                            
                        }

                        XmlNode ftpUserNameNode = xmlDoc.SelectSingleNode("configuration/appSettings/add[@key = 'FTPUserId']");
                        if (ftpUserNameNode != null)
                        {
                            var ftpUserName = ftpUserNameNode.Attributes.GetNamedItem("value").Value.Trim();
                        }

                        XmlNode ftpPasswordNode = xmlDoc.SelectSingleNode("configuration/appSettings/add[@key = 'FTPPassword']");
                        if (ftpPasswordNode != null)
                        {
                            var ftpPassword = ftpPasswordNode.Attributes.GetNamedItem("value").Value.Trim();
                        }
                    }

                    if (!updatePatchFromFTP)
                    {
                        // A missing or blank URL skips the update and starts normally.
                        // bStartEltaDor is set in this block only when no splash dialog is
                        // shown.
                        if (string.IsNullOrEmpty(hTTPURL.Trim()))
                        {
                            ErrorLoggerForAutoUpdate.Errorlog("HTTP url is not mention in config file.");
                            ConfigurationService.bStartEltaDor = true;
                        }
                        else
                        {
                            // The splash is shown modally, so Main waits here. This block does not
                            // set bStartEltaDor, so the main form starts only if it is true once
                            // the dialog closes.
                            using (FTSplashForm fTSplashForm = new FTSplashForm())
                            {
                                fTSplashForm.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(fTPURL.Trim()))
                        {
                            ErrorLoggerForAutoUpdate.Errorlog("FTP url is not mention in config file.");
                            ConfigurationService.bStartEltaDor = true;
                        }
                        else
                        {
                            using (FTSplashForm fTSplashForm = new FTSplashForm())
                            {
                                fTSplashForm.ShowDialog();
                            }
                        }
                    }                    
                }
                else
                {
                    // With auto update off, start-up always continues to the main form.
                    ConfigurationService.bStartEltaDor = true;
                    ErrorLoggerForAutoUpdate.Errorlog("bAutoPatchUpdate : " + autoPatchUpdate.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the config or showing the splash is logged and shown.
                // Start-up then continues without an update.
                ErrorLoggerForAutoUpdate.Errorlog("There is some problem in auto patch updation : " + ex.Message);

                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    System.Windows.Forms.MessageBox.Show("There is some problem in auto patch updation. Please contact Admin for latest patch.", "Market Pulse");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("There is some problem in auto patch updation. Please contact Admin for latest patch.", "EltaDor");
                }

                ConfigurationService.bStartEltaDor = true;
            }

            //Load Balancing :: Update Configuration section with Load Balacner Details
            XmlNode loadBalancerURLNode = xmlDoc.SelectSingleNode("configuration/appSettings/add[@key = 'LoadBalancerURL']");

            // The load-balancer step runs only when the key exists with a non-empty value;
            // otherwise the existing settings stay.
            if (loadBalancerURLNode != null && !string.IsNullOrEmpty(Convert.ToString(loadBalancerURLNode.Attributes.GetNamedItem("value").Value)))
            {
                try
                {
                    string instance = "1";
                    // The secondary configuration asks for instance 2, and every other case asks
                    // for instance 1.
                    if (ConfigurationService.IsSecondryConfiguration())
                    {
                        instance = "2";
                    }
                    else
                    {
                        instance = "1";
                    }


                    // A value B becomes
                    // B/ContainerAPI/Services.GetServerInfo?Instance=1&ApplicationType=2 for the
                    // primary configuration.
                    string url = Convert.ToString(loadBalancerURLNode.Attributes.GetNamedItem("value").Value + "/ContainerAPI/Services.GetServerInfo?Instance=" + instance + "&ApplicationType=2");
                    WebRequestProcessor webRequestProcessor = new WebRequestProcessor(url);
                    string receivedResponse = webRequestProcessor.GetResponse();
                    Dictionary<string, string> deserializedResponse = JsonConvert.DeserializeObject<Dictionary<string, string>>(receivedResponse);
                    // Settings are applied only when ErrorCode is "0". A missing key, a bad
                    // response or a network failure falls to the empty catch, and the existing
                    // settings stay.
                    if (deserializedResponse["ErrorCode"].Equals("0"))
                    {
                        ConfigurationService.SetLoadBalancingSettings(deserializedResponse);
                    }

                }
                catch
                {
                }
            }

            // When this flag is false, Main ends without showing the main form, and the mutex is
            // released as the process exits.
            if (ConfigurationService.bStartEltaDor)
            {
                if (Directory.Exists(appPath + "/LatestPatch"))
                {
                    try
                    {
                        // Leftover zip files in LatestPatch are removed first. Any failure stops
                        // the cleanup silently, and start-up continues.
                        string[] filePaths = Directory.GetFiles(appPath + "/LatestPatch", "*.zip");
                        foreach (string fileName in filePaths)
                        {
                            string filename = Convert.ToString(fileName);
                            System.IO.File.Delete(filename);
                        }

                        DirectoryInfo dir = new DirectoryInfo(appPath + "/LatestPatch");
                        DirectoryInfo[] subDirectory = dir.GetDirectories();

                        foreach (DirectoryInfo di in subDirectory)
                        {
                            // Subfolders whose names end with "Log" are kept; every other
                            // subfolder is deleted recursively.
                            if (!di.Name.EndsWith("Log"))
                            {
                                di.Delete(true);
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // Runs in order: default browser, Windows authentication setting, then service
                    // initialisation, all before any form is built.
                    GetDefaultBrowserName();
                    ConfigurationService.SetIsWinNTAuthen();

                    EltaDor.Framework.EltaDorApplication.InitialiseServices();

                    // The portfolio read runs on a background thread, so it does not keep the
                    // process alive after the main form closes.
                    ThreadStart starter = () => CommonServiceUtility.ReadPortFolioInFile();
                    Thread t = new Thread(starter)
                    {
                        IsBackground = true,
                        Name = "PortFolio"
                    };
                    t.Start();
                    // The column mapper, context-menu mapper and main form controller are assigned
                    // before MainForm is constructed.
                    EltaDor.Framework.EltaDorApplication.ColumnMapper = new EltaDor.UI.Controllers.ColumnMapper();
                    EltaDor.Framework.EltaDorApplication.ContextMenuMapper = new EltaDor.UI.Controllers.ContextMenuMapper();
                    EltaDor.Framework.EltaDorApplication.MainFormController = new EltaDor.UI.Controllers.MainFormController();

                    // Blocks until the main form closes. Any exception from this call or the
                    // set-up above is logged by the catch below.
                    RunMainForm();
                    // Keeps the mutex reachable until the message loop ends, so the
                    // single-instance lock is held for the whole session.
                    GC.KeepAlive(oMutex);
                }
                catch (Exception ex)
                {
                    // Start-up exceptions are logged, and Main then returns without showing a
                    // message here.
                    ErrorLogger.HandleError("Exception on App Start : ", ex, "");
                }
            }
        }
    }
}
