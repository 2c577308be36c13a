/*
 * Drives an RPF download form that lists files in a configured local folder, logs in to an FTP
 * server through a login dialog, lists the server's directory and downloads one selected remote
 * file into the local folder. The constructor wires the button handlers and fills the local list;
 * the remote list and the download only work after HandleConnect has stored the server address and
 * credentials from the dialog. Progress messages build up in a shared status history that the
 * Display Status button copies into the form, unless Clear Status was pressed since the last
 * download.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;
using EltaDor.UI.Forms.Tools;
using EltaDor.Utility;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// This Class interacts with RPFDownloadForm
    /// </summary>
    class RPFDownloadView
    {
        #region Private Members

        private RPFDownloadForm _rpfDownloadForm;
        private string _ftpDownloadFolder;
        private StringBuilder _statusHistory;
        /// <summary>
        /// Holds the most recent list or download request so that the Exit handler can abort it.
        /// </summary>
        private FtpWebRequest _ftpRequest;
        /// <summary>
        /// Set to true only by PopulateRemoteFiles when the server returned a listing, and back to
        /// false when listing or login fails.
        /// </summary>
        private bool _isConnected;
        /// <summary>
        /// Server address, user and password are filled only by a successful login dialog and
        /// reused by every later listing and download request.
        /// </summary>
        private string _ftpServerIP;
        private string _ftpUserID;
        private string _ftpPassword;
        /// <summary>
        /// When true, Display Status does nothing; Clear Status sets it and each Download click
        /// resets it.
        /// </summary>
        private bool _clearClick;
        #endregion

        #region "Public Members"

        /// <summary>
        /// Parameterized constructor of RPFDownloadView
        /// </summary>
        /// <param name="rPFDownloadForm"></param>
        public RPFDownloadView(RPFDownloadForm rPFDownloadForm)
        {
            _rpfDownloadForm = rPFDownloadForm;
            _ftpDownloadFolder = ConfigurationService.FTPDownloadFolder;
            _statusHistory = new StringBuilder();
            // The local folder label is set before GetFileList runs, so the path is shown even
            // when the folder does not exist and the list stays empty.
            _rpfDownloadForm.lblLocalFolder.Text = _ftpDownloadFolder;
            AddEvents();
            // Only the local list is filled here; the remote list waits for a connection because
            // no server or credentials are known yet.
            GetFileList();
        }
        #endregion

        #region Events

        /// <summary>
        /// Adding events to btnConnect,btnDownload,btnExit,btnDisplayStatus,btnClearStatus
        /// </summary>
        private void AddEvents()
        {
            try
            {   
                _rpfDownloadForm.btnConnect.Click += new EventHandler(btnConnect_Click);
                _rpfDownloadForm.btnDownload.Click += new EventHandler(btnDownload_Click);
                _rpfDownloadForm.btnExit.Click += new EventHandler(btnExit_Click);
                _rpfDownloadForm.btnDisplayStatus.Click +=new EventHandler(btnDisplayStatus_Click);
                _rpfDownloadForm.btnClearStatus.Click +=new EventHandler(btnClearStatus_Click);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("AddEvents " + ex.Message + " : " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Connect form FTP
        /// </summary>
        public void HandleConnect()
        {
            try
            {
                FTPloginForm FTPlogon = new FTPloginForm();
                _statusHistory.Append("Connection with FTP server issued");
                _statusHistory.AppendLine();
                // ShowDialog blocks until the login dialog closes, so its DialogResult and entered
                // values are ready on the next line.
                FTPlogon.ShowDialog();
                if (FTPlogon.DialogResult == DialogResult.OK)
                {
                    _ftpServerIP = FTPlogon.FTPServerIP;
                    _ftpUserID = FTPlogon.FTPUserID;
                    _ftpPassword = FTPlogon.FTPPassword;
                    // PopulateRemoteFiles decides _isConnected, so the check below has to come
                    // after it.
                    PopulateRemoteFiles();
                    if (_isConnected.Equals(true))
                    {
                        // Disabling Connect after success prevents a second listing from being
                        // added to the remote list.
                        _rpfDownloadForm.btnConnect.Enabled = false;
                        _rpfDownloadForm.lblRemoteFolder.Text = _ftpServerIP;                        
                        _statusHistory.Append("Connection successful");
                        _statusHistory.AppendLine();
                    }
                    else
                    {                        
                        _statusHistory.Append("Connection failed");
                        _statusHistory.AppendLine();
                    }
                }
                else if (FTPlogon.DialogResult == DialogResult.No)
                {
                    CommonUtility.ShowMessage("Error in FTP Operation", "EltaDor FTP",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    _statusHistory.Append("Connection failed");
                    _statusHistory.AppendLine();
                    _isConnected = false;
                }
            }
            catch
            {
                CommonUtility.ShowMessage("Error in FTP Operation", "EltaDor FTP",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                _statusHistory.Append("Connection failed");
                _statusHistory.AppendLine();
            }
        }
        /// <summary>
        /// Get the list of files
        /// </summary>
        private void GetFileList()
        {
            try
            {
                // A missing download folder returns silently and leaves whatever the list already
                // shows.
                if (!Directory.Exists(_ftpDownloadFolder))
                {
                    return;
                }
                string[] fileList = Directory.GetFiles(_ftpDownloadFolder, "*.*");
                FileInfo fi;
                if (_rpfDownloadForm.lstLocalFiles.Items.Count > 0)
                {
                    // The list is emptied before refilling so that a refresh after a download does
                    // not duplicate names.
                    _rpfDownloadForm.lstLocalFiles.Items.Clear();
                }
                if (fileList.Length > 0)
                {
                    foreach (string file in fileList)
                    {
                        fi = new FileInfo(file);
                        _rpfDownloadForm.lstLocalFiles.Items.Add(fi.Name);
                        // Setting Sorted makes the ListBox keep the file names in alphabetical
                        // order.
                        _rpfDownloadForm.lstLocalFiles.Sorted = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("GetFileList " + ex.Message + " : " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Populate the remote folder files
        /// </summary>
        private void PopulateRemoteFiles()
        {
            try
            {
                FileInfo fi;
                // A null array means the listing request failed and was logged; in that case
                // nothing is added and _isConnected is not set to true.
                string[] remoteList = GetFileListFromFTP();
                if (remoteList != null && remoteList.Length > 0)
                {
                    foreach (string file in remoteList)
                    {
                        // Entries shorter than five characters are skipped, which also skips the
                        // single empty entry an empty listing produces.
                        if (file.Length >= 5)
                        {
                            fi = new FileInfo(file);
                            // Keeps only names whose fourth character from the end is a dot, that
                            // is names with a three-letter extension; for "a.spn" (length 5)
                            // Substring(1, 1) gives "." and the name is added, while "readme" is
                            // dropped.
                            string ext = file.Substring(file.Length - 4, 1);
                            if (ext.Equals("."))
                            {
                                _rpfDownloadForm.lstRemoteFiles.Items.Add(fi.Name);
                                _rpfDownloadForm.lstRemoteFiles.Sorted = true;
                            }
                        }
                    }
                    // Any non-empty array counts as connected, even when no entry passed the
                    // filter; an empty server listing comes back as [""] and still sets this.
                    _isConnected = true;
                }
            }
            catch
            {
                CommonUtility.ShowMessage("Error in FTP Operation", "EltaDor FTP",
                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The login dialog's values stay stored, so a later Connect click asks again but a
                // Download would reuse them.
                _isConnected = false;
            }
        }
        /// <summary>
        /// Get file list from FTP server
        /// </summary>
        /// <returns></returns>
        public string[] GetFileListFromFTP()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                _ftpRequest = (FtpWebRequest)WebRequest.Create(new Uri(_ftpServerIP));
                _ftpRequest.UseBinary = true;
                _ftpRequest.Credentials = new NetworkCredential(_ftpUserID, _ftpPassword);
                _ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;

                using (WebResponse response = _ftpRequest.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string line = reader.ReadLine();
                    while (line != null)
                    {
                        result.Append(line);
                        result.Append("\n");
                        line = reader.ReadLine();
                    }
                    // to remove the trailing '\n'
                    if (result.Length > 0)
                    {
                        // Dropping the last '\n' keeps Split from producing an extra empty entry;
                        // "a.spn\nb.spn\n" becomes ["a.spn", "b.spn"].
                        result.Remove(result.ToString().LastIndexOf('\n'), 1);
                    }
                    return result.ToString().Split('\n');
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("GetFileListFromFTP " + ex.Message + " : " + ex.StackTrace);
                // Callers treat null as a failed listing.
                return null;
            }
        }

        /// <summary>
        /// Download Ftp File
        /// </summary>
        private void DownLoadFtpFile()
        {
            try
            {
                // Both this check and the extension check run before any request is created, so a
                // bad selection makes no network call.
                if (_rpfDownloadForm.lstRemoteFiles.SelectedItem == null || string.IsNullOrEmpty(_rpfDownloadForm.lstRemoteFiles.SelectedItem.ToString()))
                {
                    CommonUtility.ShowMessage("You must select a Remote file First", "FTP Download", MessageBoxButtons.OK);
                    return;
                }

                if (!IsRPFFile())
                {
                    CommonUtility.ShowMessage("Please select a rpf file.", "FTP Download", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The file URI is the server address followed by the list entry's text with
                // nothing in between, so the address has to end with a '/' for the name to fall
                // inside that directory.
                string fileName = _ftpServerIP + _rpfDownloadForm.lstRemoteFiles.SelectedItem.ToString();
                _ftpRequest = (FtpWebRequest)WebRequest.Create(new Uri(fileName));
                _ftpRequest.UseBinary = true;
                _ftpRequest.Credentials = new NetworkCredential(_ftpUserID, _ftpPassword);
                _ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                if (_rpfDownloadForm.lstRemoteFiles.SelectedItem == null || _rpfDownloadForm.lstRemoteFiles.SelectedItem.ToString().Equals(string.Empty))
                {
                    return;
                }
                // The local file takes the remote list entry's name inside the configured download
                // folder.
                string downloadFileName = Path.Combine(_ftpDownloadFolder, _rpfDownloadForm.lstRemoteFiles.SelectedItem.ToString());
                if (File.Exists(downloadFileName))
                {
                    // Answering No returns before GetResponse, so the request that was built is
                    // never sent and the existing file stays as it is.
                    DialogResult result = CommonUtility.ShowMessage("File already exists.Do you want to overwrite?", "FTP Download", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                using (FtpWebResponse response = (FtpWebResponse)_ftpRequest.GetResponse())
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        // FileMode.Create truncates an existing file, which the overwrite prompt
                        // above has already allowed.
                        using (FileStream writeStream = new FileStream(downloadFileName, FileMode.Create))
                        {
                            int Length = 2047;
                            Byte[] buffer = new Byte[Length];
                            // The first block is read before the loop so that each pass writes
                            // what was read and then reads the next block; the loop ends when Read
                            // returns 0 at the end of the stream.
                            int bytesRead = responseStream.Read(buffer, 0, Length);
                            do
                            {
                                writeStream.Write(buffer, 0, bytesRead);
                                bytesRead = responseStream.Read(buffer, 0, Length);
                            }
                            while (bytesRead != 0);
                            responseStream.Close();
                            writeStream.Flush();
                            writeStream.Close();
                        }
                        responseStream.Close();                        
                        _statusHistory.Append(_rpfDownloadForm.lstRemoteFiles.SelectedItem.ToString() + " downloaded");
                        _statusHistory.AppendLine();                        
                    }
                    response.Close();
                    // The local list is reloaded only after a completed download so the new file
                    // appears in it.
                    GetFileList();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including network, file access or selection errors, is only logged
                // here, so the user sees no message.
                FileLogger.logMessage("DownLoadFtpFile " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Is RPF File
        /// </summary>
        /// <returns></returns>
        private bool IsRPFFile()
        {
            try
            {
                if (_rpfDownloadForm.lstRemoteFiles.SelectedItem != null && !string.IsNullOrEmpty(_rpfDownloadForm.lstRemoteFiles.SelectedItem.ToString()))
                {
                    string fileName = _rpfDownloadForm.lstRemoteFiles.SelectedItem.ToString();
                    // The last three characters of the selected name are compared with "spn"; for
                    // "map01.spn" this gives "spn" and the method returns true.
                    string ext = fileName.Substring(fileName.Length - 3, 3);
                    if (ext == "spn")
                    {
                        return true;
                    }
                }
            }
            catch (WebException ex)
            {
                FileLogger.logMessage("IsRPTFile " + ex.Message + " : " + ex.StackTrace);
                return false;
            }
            return false;
        }
        /// <summary>
        /// This method handles the click event of exit button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Abort is called on the latest request even when it has already finished, and the
            // form closes afterwards in every case.
            if (_ftpRequest != null)
                _ftpRequest.Abort();
            _rpfDownloadForm.Close();
        }
        /// <summary>
        /// This method handles the click event of download button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            DownLoadFtpFile();
            // Any Download click, successful or not, allows Display Status to show the history
            // again.
            _clearClick = false;
        }
        /// <summary>
        /// This method handles the click event of Connect button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            HandleConnect();
        }

        /// <summary>
        /// This method handles the click event of btnClearStatus button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnClearStatus_Click(object sender, EventArgs e)
        {
            _rpfDownloadForm.txtStatus.Text = string.Empty;
            // Only the text box is cleared; _statusHistory keeps every earlier message, so the
            // next allowed display shows them all again.
            _clearClick = true;
        }
        /// <summary>
        /// This method handles the click event of btnDisplayStatus button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDisplayStatus_Click(object sender, EventArgs e)
        {
            // While the flag is set the text box stays empty even though messages keep being added
            // to the history.
            if (_clearClick.Equals(false))
            {
                _rpfDownloadForm.txtStatus.Text = _statusHistory.ToString();
            }
        }
        #endregion
    }
}
