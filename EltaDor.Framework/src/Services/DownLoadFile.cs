/*
 * Checks for and fetches data updates, using HTTP or FTP. The HTTP path first confirms the server
 * answers, then downloads a small XML descriptor into the local data folder. It reads that
 * descriptor into a DataSet to decide whether to fetch and extract a zip archive, and to pick up a
 * new update URL, which it writes into the application's config file. The FTP paths stream one
 * named file, or a comma-separated list of security master archives, into a download folder. Both
 * FTP paths decrypt a configured password first when they need it. Every path reports its outcome
 * through the shared IsFileDownLoaded flag rather than by throwing, and the user sees message
 * boxes or broadcast messages.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.Data;
using System.Security.Cryptography;
using System.Reflection;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Services
{
    public class DownLoadFile
    {
        /// <summary>
        /// Set true only once a download finishes, and reset to false on any caught failure, so
        /// callers read it after a download method returns.
        /// </summary>
        private bool _isFileDownLoaded = false;
        public bool IsFileDownLoaded
        {
            get { return _isFileDownLoaded; }
            set { _isFileDownLoaded = value; }
        }
        /// <summary>
        /// Holds the comma-separated list of FTP archives that failed during the most recent
        /// multi-file download; it is reset at the start of each such run.
        /// </summary>
        private string fileNotFound;

        #region Http File Download
        /// <summary>
        /// This function will check for the connection is available or not.
        /// </summary>
        /// <param name="strServer"></param>
        /// <returns></returns>
        public bool ConnectionAvailable(string strServer)
        {
            try
            {
                HttpWebRequest ObjWebRequest = (HttpWebRequest)WebRequest.Create(strServer);
                HttpWebResponse ObjtWebResponse = (HttpWebResponse)ObjWebRequest.GetResponse();
                // GetResponse throws for error statuses such as 404, so those end in the catch
                // below; this comparison only separates 200 from the other non-error statuses.
                if (HttpStatusCode.OK == ObjtWebResponse.StatusCode)
                {
                    //it is OK
                    ObjtWebResponse.Close();
                    return true;
                }
                else
                {
                    //there is some problem
                    ObjtWebResponse.Close();
                    return false;
                }
            }
            catch
            {
                //Connction gone
                return false;
            }
        }
        /// <summary>
        /// This function will unzip the downloaded file and placed the masters in downloaded data path.
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public bool UnZipFile(string sourceFile, string destination)
        {
            try
            {
                // Entries are read one after another from a single forward-only stream, so each
                // entry's bytes must be fully read before GetNextEntry moves on.
                ICSharpCode.SharpZipLib.Zip.ZipInputStream zipfile = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(sourceFile));
                ICSharpCode.SharpZipLib.Zip.ZipEntry fileEntry;
                while ((fileEntry = zipfile.GetNextEntry()) != null)
                {
                    // This is the parent of destination, not destination itself; creating it makes
                    // sure the folder above the extraction root exists.
                    string directoryName = Path.GetDirectoryName(destination);
                    string fileName = Path.GetFileName(fileEntry.Name);
                    //Create Directory
                    if (!Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    // Directory-only entries have an empty file name and are skipped; their
                    // folders are created on demand when a file inside them arrives.
                    if (fileName != string.Empty)
                    {
                        directoryName = Path.GetDirectoryName(fileEntry.Name);
                        // The trailing separator keeps a sibling such as a folder named EltaDorX
                        // from passing the prefix test below.
                        string extractRoot = Path.GetFullPath(Path.Combine(destination, "EltaDor") + Path.DirectorySeparatorChar);
                        string targetPath = Path.GetFullPath(Path.Combine(destination, "EltaDor", directoryName, fileName));
                        // An entry whose resolved path leaves the extraction root stops the whole
                        // extraction with false; files already written stay on disk. Example:
                        // destination C:\Data with entry ../x.txt resolves to C:\Data\x.txt, which
                        // lacks the prefix C:\Data\EltaDor\, so extraction stops.
                        if (!targetPath.StartsWith(extractRoot, StringComparison.OrdinalIgnoreCase))
                        {
                            zipfile.Close();
                            return false;
                        }
                        if (!Directory.Exists(Path.Combine(destination, "EltaDor", directoryName)))
                        {
                            Directory.CreateDirectory(Path.Combine(destination, "EltaDor", directoryName));
                        }
                        // File.Create overwrites any existing file, so re-extracting replaces
                        // older copies rather than merging with them.
                        FileStream streamWriter = File.Create(targetPath);
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // Read returns 0 only at the end of the current entry, which ends the
                            // copy loop for that file.
                            size = zipfile.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                    }
                }
                zipfile.Close();
                return true;
            }
            catch (Exception)
            {
                //Handled in calling method
                return false;
            }
        }
        /// <summary>
        /// Shared between UpdateConfigURL and saveKeyValue: UpdateConfigURL must load it before
        /// saveKeyValue edits it, and save it afterwards.
        /// </summary>
        private XmlDocument xmlConfiguration;

        private void saveKeyValue(string keyName, string keyValue)
        {
            // Selects the appSettings add element whose key attribute matches keyName and
            // overwrites its value attribute in memory only; nothing reaches disk until the
            // document is saved.
            XmlNode settingNode = xmlConfiguration.SelectSingleNode("configuration/appSettings/add[@key = '" + keyName + "']");
            settingNode.Attributes.GetNamedItem("value").Value = keyValue;
        }
        /// <summary>
        /// This function will change into the updated URL from config file.
        /// </summary>
        /// <param name="path"></param>
        private void UpdateConfigURL(string path)
        {
            try
            {
                xmlConfiguration = new XmlDocument();
                //Get the Assemblies path 
                String strPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                // CodeBase is a file URI, so the directory name still carries a file: prefix;
                // removing it leaves a plain local folder path.
                strPath = strPath.Replace("file:\\", "");
                //For MarketPulse 
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    strPath = strPath + "\\MarketPulse.exe.config";
                }
                else
                {
                    strPath = strPath + "\\EltaDor.UI.Forms.exe.config";
                }

                xmlConfiguration.Load(strPath);

                saveKeyValue("UpdatedDataURL", path);

                // The whole config file is rewritten; any load, lookup or save failure shows one
                // generic message and leaves the file as it was before the save.
                xmlConfiguration.Save(strPath);
            }
            catch
            {
                MessageBox.Show("Error in updating URL.", "EltaDor");
            }
        }

        /// <summary>
        /// This function will Download the file from HTTP Server. and Assigned Updated URl to config.
        /// </summary>
        public void DownLoadHttpFile()
        {
            try
            {
                // The local data folder doubles as the download and extraction target, and it is
                // deleted wholesale if extraction fails.
                string strOpenFile = ConfigurationService.getUpdatedDataPath();
                string strWebServer = ConfigurationService.getUpdatedDataURL() + "ServerConfig.xml";
                //To check the connection
                if (ConnectionAvailable(strWebServer))
                {
                    //If the directory not exist we need to make it.
                    if (!Directory.Exists(strOpenFile))
                    {
                        Directory.CreateDirectory(strOpenFile);
                    }

                    DataSet dataSet = new DataSet();
                    WebClient webClient = new WebClient();
                    //We wil first download the Update Configuration file.
                    webClient.DownloadFile(strWebServer, Path.Combine(strOpenFile, "ServerConfig.xml"));

                    //Read the File to the Dataset for availibilty and URL
                    dataSet.ReadXml(Path.Combine(strOpenFile, "ServerConfig.xml"));

                    if (dataSet != null)
                    {
                        //Table[1] will give as the availibilty to know.
                        if (dataSet.Tables[1] != null)
                        {
                            // The descriptor's second table holds the availability flag in the
                            // first column of its first row; only the exact string "1" triggers a
                            // download.
                            string _isFileUpdateAvailabel = dataSet.Tables[1].Rows[0].ItemArray[0].ToString();

                            // If the update is available then we need to download the file.
                            if (_isFileUpdateAvailabel == "1")
                            {
                                // The archive name is fixed and sits beside the descriptor under
                                // the same base URL.
                                strWebServer = ConfigurationService.getUpdatedDataURL() + "EltaDor.zip";

                                // Proxy credentials are applied only here, so they take effect for
                                // the archive download.
                                webClient.Credentials = EltaDorApplication.ProxyCredientials.GetProxyUserCredentials();

                                webClient.DownloadFile(strWebServer, Path.Combine(strOpenFile, "EltaDor.zip"));
                                _isFileDownLoaded = true;

                                //To unzip the downloadd file.
                                try
                                {
                                    if (File.Exists(Path.Combine(strOpenFile, "EltaDor.zip")))
                                    {
                                        // Extraction goes under an EltaDor subfolder of the data
                                        // path, as UnZipFile builds its target paths.
                                        bool unZipResult = UnZipFile(Path.Combine(strOpenFile, "EltaDor.zip"), strOpenFile);
                                        if (!unZipResult)
                                        {
                                            MessageBox.Show("There is some problem in downloaded file. Please download again.", "EltaDor");
                                            // A failed extraction removes the entire data folder,
                                            // including the descriptor and the archive, so the
                                            // next attempt starts clean; the config URL is not
                                            // updated in that case.
                                            Directory.Delete(strOpenFile, true);
                                            return;
                                        }
                                    }
                                }
                                catch
                                { }

                                //After that change the Updated URL address in updated config file.
                                if (dataSet.Tables[2] != null)
                                {
                                    // The third table's first value is the next update URL; an
                                    // empty value leaves the config untouched.
                                    string strUpdatURL = dataSet.Tables[2].Rows[0].ItemArray[0].ToString();
                                    if (!string.IsNullOrEmpty(strUpdatURL))
                                    {
                                        UpdateConfigURL(strUpdatURL);

                                    }
                                }
                                MessageBox.Show("Updates download successfully.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("No updates available.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No updates available.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                    else
                    {
                        MessageBox.Show("Config file not available.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else
                {
                    MessageBox.Show("Please check your internet connection.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                // Any failure in this flow is swallowed here without a message, so callers must
                // rely on the flag.
                _isFileDownLoaded = false;
            }
        }
        #endregion

        #region FTP File Download

        /// <summary>
        /// This function will download the file in FTP Server. and will download it into desired location.
        /// </summary>
        /// <param name="downloadData"></param>
        public void DownLoadFtpFile(DownloadData downloadData)
        {
            try
            {
                string strUid = downloadData.downloadUid;
                string strPwd = downloadData.downloadPassword;
                string strDownLoadLocation = downloadData.downloadFolder;
                string strRequestString = downloadData.downloadFTP.TrimEnd() + downloadData.downloadFile;
                strRequestString = strRequestString.Trim();
                Uri downloadUri = new Uri(strRequestString.Trim());
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(downloadUri);
                // Binary mode keeps archive bytes unchanged, and KeepAlive false closes the
                // control connection once this single transfer ends.
                request.KeepAlive = false;
                request.UseBinary = true;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(strUid, strPwd);


                DirectoryInfo dirInfo = new DirectoryInfo(strDownLoadLocation);
                if (!dirInfo.Exists)
                {
                    dirInfo.Create();
                }
                // The local file keeps the remote file name, and FileMode.Create below replaces
                // any earlier copy.
                string filePathToDownload = dirInfo.ToString() + "\\" + downloadData.downloadFile;

                // The bar is not tied to the file size: it moves one step per chunk read and is
                // forced to 100 when the stream ends.
                downloadData.downloadProgressBar.Minimum = 0;
                downloadData.downloadProgressBar.Value = 0;
                downloadData.downloadProgressBar.Maximum = 100;
                using (FtpWebResponse ftpResponse = (FtpWebResponse)request.GetResponse())
                using (Stream sourceStream = ftpResponse.GetResponseStream())
                using (FileStream targetStream = new FileStream(filePathToDownload, FileMode.Create))
                {
                    byte[] buffer = new byte[2047];
                    int size = 0;
                    do
                    {
                        downloadData.downloadProgressBar.Increment(1);
                        // The final read returns 0, and the zero-length write that follows does
                        // nothing, so the loop can test size afterwards.
                        size = sourceStream.Read(buffer, 0, buffer.Length);
                        targetStream.Write(buffer, 0, size);
                        if (size == 0)
                        {
                            downloadData.downloadProgressBar.Value = 100;
                        }
                    }
                    while (size != 0);
                    sourceStream.Close();
                    targetStream.Flush();
                    targetStream.Close();
                    ftpResponse.Close();
                }
                // Reached only after the whole stream is copied; any exception along the way
                // leaves the flag false.
                _isFileDownLoaded = true;
            }
            catch
            {
                _isFileDownLoaded = false;
                return;
            }
        }

        /// <summary>
        /// This function will download the file in FTP Server. and will download it into desired location.
        /// </summary>
        /// <param name="exchangeList"></param>

        public void DownLoadFtpFile(string exchangeList)
        {
            try
            {
                string strUid = ConfigurationService.getUserId();
                // Decrypt returns its input unchanged when it cannot decrypt, so a password stored
                // in plain form is passed through as is.
                string strPwd = Decrypt(ConfigurationService.getPassword());
                string strDownLoadLocation = ConfigurationService.getDownLoadFolder();
                // Entries are used exactly as split, without trimming. "ALL" maps to Security.zip
                // and any other entry X to SecurityX.zip, so "NSE,BSE" fetches SecurityNSE.zip and
                // SecurityBSE.zip.
                string[] exchg = exchangeList.Split(',');
                string strRequestString = string.Empty;
                fileNotFound = string.Empty;
                DirectoryInfo dirInfo = new DirectoryInfo(strDownLoadLocation);

                if (!dirInfo.Exists)
                {
                    dirInfo.Create();
                }

                //Delete the existing files
                foreach (FileInfo file in dirInfo.GetFiles())
                {
                    file.Delete();
                }

                string filePathToDownload = dirInfo.ToString();
                // The flag starts true and any single failed archive turns it false, while the
                // loop still goes on to the remaining archives.
                _isFileDownLoaded = true;
                foreach (String partialRequest in exchg)
                {
                    strRequestString = ConfigurationService.getFtpServer();
                    switch (partialRequest)
                    {
                        case "ALL":
                            {
                                strRequestString = strRequestString + "Security" + ".zip";
                                break;
                            }

                        default:
                            {
                                strRequestString = strRequestString + "Security" + partialRequest + ".zip";
                                break;
                            }
                    }

                    Uri downloadUri = new Uri(strRequestString);
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(downloadUri);
                    request.KeepAlive = false;

                    request.UseBinary = true;
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.Credentials = new NetworkCredential(strUid, strPwd);
                    // The local file name is built with the same rule as the remote name, so each
                    // archive lands under its own remote name.
                    filePathToDownload = dirInfo.ToString() + "\\" + ((partialRequest == "ALL") ? "Security" + ".zip" : "Security" + partialRequest + ".zip");

                    string _bc_msg = "Downloading " + ((partialRequest == "ALL") ? "Security Master" : partialRequest + " Security Master... ");
                    EltaDorApplication.MainFormController.SetBroadcastMessage(_bc_msg);
                    try
                    {
                        using (FtpWebResponse ftpResponse = (FtpWebResponse)request.GetResponse())
                        using (Stream sourceStream = ftpResponse.GetResponseStream())
                        using (FileStream targetStream = new FileStream(filePathToDownload, FileMode.Create))
                        {
                            byte[] buffer = new byte[2047];
                            int size = 0;

                            do
                            {
                                size = sourceStream.Read(buffer, 0, buffer.Length);
                                targetStream.Write(buffer, 0, size);
                            }
                            while (size != 0);
                            sourceStream.Close();
                            targetStream.Flush();
                            targetStream.Close();
                            ftpResponse.Close();

                        }

                        string _bc_value = "Download " + ((partialRequest == "ALL") ? "Security Master" : partialRequest + " Security Master") + " complete.";
                        EltaDorApplication.MainFormController.SetBroadcastMessage(_bc_value);
                    }
                    catch (WebException webExc)
                    {
                        if (String.IsNullOrEmpty(fileNotFound))
                        {
                            fileNotFound = strRequestString;
                        }
                        else
                        {
                            fileNotFound = fileNotFound + ",Security" + partialRequest + ".zip";
                        }
                        string _bc_msg1 = strRequestString + " file not found.";
                        EltaDorApplication.MainFormController.SetBroadcastMessage(_bc_msg1);
                        ErrorLogger.Errorlog(webExc.Message);
                        // The exception message text is searched for the FTP reply codes 550 and
                        // 502 to choose a more specific broadcast line; any other code gets only
                        // the generic not-found line.
                        if (webExc.Message.Contains("550"))
                        {
                            string _msg = partialRequest + " Security Master not found";
                            EltaDorApplication.MainFormController.SetBroadcastMessage(_msg);
                        }
                        else if (webExc.Message.Contains("502"))
                        {
                            string _msg = ConfigurationService.getFtpServer() + " not found";
                            EltaDorApplication.MainFormController.SetBroadcastMessage(_msg);
                        }
                        _isFileDownLoaded = false;
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog(ex.Message);
                        _isFileDownLoaded = false;
                    }
                }
                // One message box sums up all failed archives after the loop, instead of one per
                // failure.
                if (!string.IsNullOrEmpty(fileNotFound))
                {
                    MessageBox.Show(fileNotFound + " file(s) is/are neither found nor updated." +
                    "Application to be restarted to load updated masters.", "EltaDor");
                    _isFileDownLoaded = false;
                }
            }
            catch (Exception downloadException)
            {
                ErrorLogger.Errorlog(downloadException.Message);
                _isFileDownLoaded = false;
            }
        }

        #region Decryption(Rijndael)
        /// <summary>
        /// This function will decrypt the encrypted passworf for FTP.
        /// </summary>
        /// <param name="TextToBeDecrypted"></param>
        /// <returns></returns>
        public static string Decrypt(string TextToBeDecrypted)
        {
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            string Password = "<DECRYPTION_PASSWORD>";

            try
            {
                // Now get the key/IV and do the decrypting function
                byte[] EncryptedData = Convert.FromBase64String(TextToBeDecrypted);
                // The salt is the ASCII text of the password's character count, so a
                // twelve-character password would give the two bytes of "12".
                byte[] Salt = Encoding.ASCII.GetBytes(Password.Length.ToString());

                // The same derivation object supplies the 32-byte key and then the next 16 bytes
                // as the IV, so the two GetBytes calls must stay in this order.
                PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Password, Salt);
                // Create a decryptor   
                ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
                // Create the streams used for decryption.                
                MemoryStream memoryStream = new MemoryStream(EncryptedData);
                // Create crypto stream
                CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);
                // Read length data  
                byte[] bytesCurrent = new byte[EncryptedData.Length];
                // The plaintext is never longer than the ciphertext, so a buffer of the ciphertext
                // length is large enough.
                int lengthCurrent = cryptoStream.Read(bytesCurrent, 0, bytesCurrent.Length);

                memoryStream.Close();
                cryptoStream.Close();

                // The decrypted bytes are read as UTF-16 text, so the encrypting side must have
                // encoded the password with Encoding.Unicode.
                return Encoding.Unicode.GetString(bytesCurrent, 0, lengthCurrent);
            }
            catch (Exception)
            {
                // Bad Base64, a wrong key or bad padding all fall back to returning the input text
                // unchanged.
                return TextToBeDecrypted;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// This function will check for the exitence of the file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool checkFileExist(string filePath)
        {
            // A missing file, or a path that names a directory, both give false.
            bool fileExists = false;
            FileInfo newFile = new FileInfo(filePath);
            if (newFile.Exists)
            {
                fileExists = true;
            }
            return fileExists;
        }
    }
}
