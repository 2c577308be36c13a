namespace EltaDor.CustomInstallation
{
    using System.Windows.Forms;
    using System.Drawing;
    using System;
    using System.Configuration.Install;
    using System.IO;
    using System.IO.Compression;
    using System.Diagnostics;
    using System.Text;
    using ICSharpCode.SharpZipLib.Zip;

    public class frmInstallMySql : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        #region Custom Code on Loading MySql Form
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblProgressMsg = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(466, 63);
            this.panel1.TabIndex = 4;
            this.panel1.UseWaitCursor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 27);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(183, 26);
            this.label1.TabIndex = 2;
            this.label1.Text = "Plugin Installation";
            this.label1.UseWaitCursor = true;
            // 
            // lblProgressMsg
            // 
            this.lblProgressMsg.AutoSize = true;
            this.lblProgressMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressMsg.Location = new System.Drawing.Point(11, 121);
            this.lblProgressMsg.Name = "lblProgressMsg";
            this.lblProgressMsg.Size = new System.Drawing.Size(0, 17);
            this.lblProgressMsg.TabIndex = 3;
            this.lblProgressMsg.UseWaitCursor = true;
            // 
            // frmInstallMySql
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 188);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblProgressMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInstallMySql";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FT Plugin Installation Wizard";
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler(this.frmInstallMySql_Load_1);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmInstallMySql_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel panel1;
        private Label label1;
        private Label lblProgressMsg;
        #endregion

        private bool isFTLite;
        private bool isSecondInstanceExe;
        private string _ApplicationFolderPath;
        public string ApplicationFolderPath
        {
            get
            {
                return _ApplicationFolderPath;
            }
            set
            {
                _ApplicationFolderPath = value;
            }
        }

        public frmInstallMySql(bool isFTLite)
        {
            this.isFTLite = isFTLite;
            InitializeComponent();
        }

        public frmInstallMySql(bool isFTLite, bool isSecondInstanceExe)
        {
            this.isSecondInstanceExe = isSecondInstanceExe;
            this.isFTLite = isFTLite;
            InitializeComponent();
        }   
        
        private bool IsAlreadyCalledOneTime;

        /// <summary>
        /// Custom Code on Paint
        /// Start Process after form painting finishes and close the form after Process completion
        /// </summary>
        private void frmInstallMySql_Paint(object sender, PaintEventArgs e)
        {
            if (!IsAlreadyCalledOneTime)
            {
                IsAlreadyCalledOneTime = true;

                StartProcess();

                this.Close();
            }
        }
        #endregion

        private void StartProcess()
        {
            if (isSecondInstanceExe)
            {
                if (!isFTLite)
                {
                    this.lblProgressMsg.Text = "Second Instance of FT Plugin installation started, Please Wait...";
                }
                else
                {
                    this.lblProgressMsg.Text = "Second Instance of MarketPulse Plugin installation started, Please Wait...";
                }
            }
            else
            {
                if (!isFTLite)
                {
                    this.lblProgressMsg.Text = "FT Plugin installation started, Please Wait...";
                }
                else
                {
                    this.lblProgressMsg.Text = "MarketPulse Plugin installation started, Please Wait...";
                }
            }
            Application.DoEvents();
            if (ApplicationFolderPath != "")
            {
                //folder = Program file path
                string FolderPath = ApplicationFolderPath;
                string DestinationPathFTDBSERVER = ApplicationFolderPath + "FTDBSERVER\\";
                if (!isSecondInstanceExe)
                {
                    //here we are unzipping the FT DBServer Files
                    UnzipFile(FolderPath, DestinationPathFTDBSERVER);
                }
                else
                {
                    //here we are uninstalling existing FT dB Server instance through batch file
                    UninstallMysqlServiceIfExist(DestinationPathFTDBSERVER);
                }
                //here we are installing mysql and starting service
                MysqlinstallAndSatrt(DestinationPathFTDBSERVER);
                if (isSecondInstanceExe)
                {
                    if (!isFTLite)
                    {
                        this.lblProgressMsg.Text = "Second Instance of FT Plugin Installation completed Successfully.";
                    }
                    else
                    {
                        this.lblProgressMsg.Text = "Second Instance of MarketPulse Plugin installation completed Successfully.";
                    }
                }
                else
                {
                    if (!isFTLite)
                    {
                        this.lblProgressMsg.Text = "FT Plugin Installation completed Successfully.";
                    }
                    else
                    {
                        this.lblProgressMsg.Text = "MarketPulse Plugin installation completed Successfully.";
                    }
                }
                Application.DoEvents();
            }
        }

        private void frmInstallMySql_Load(object sender, EventArgs e)
        {

        }

        private void UninstallMysqlServiceIfExist(string DestinationPathFTDBSERVER)
        {
            if (isFTLite)
            {
                //For MarketPulse Installation.bat
                string BatchFilePath = DestinationPathFTDBSERVER + "MPUnInstall.bat";
                if (System.IO.File.Exists(BatchFilePath))
                {
                    if (isSecondInstanceExe)
                    {
                        this.lblProgressMsg.Text = "Uninstalling existing Second Instance of MarketPulse Plugin service...";
                    }
                    else
                    {
                        this.lblProgressMsg.Text = "Uninstalling existing MarketPulse Plugin service...";
                    }
                    Application.DoEvents();
                    ExecuteBatchFile(BatchFilePath);
                    if (isSecondInstanceExe)
                    {
                        this.lblProgressMsg.Text = "Uninstallation of Second Instance of MarketPulse Plugin service completed.";
                    }
                    else
                    {
                        this.lblProgressMsg.Text = "Uninstallation of MarketPulse Plugin service completed.";
                    }
                    Application.DoEvents();
                }
            }
            else
            {
                //For FT Installation.bat
                string BatchFilePath = DestinationPathFTDBSERVER + "UnInstall.bat";
                if (System.IO.File.Exists(BatchFilePath))
                {
                    if (isSecondInstanceExe)
                    {
                        this.lblProgressMsg.Text = "Uninstalling existing Second Instance of FT Plugin service...";
                    }
                    else
                    {
                        this.lblProgressMsg.Text = "Uninstalling existing FT Plugin service...";
                    }
                    Application.DoEvents();
                    ExecuteBatchFile(BatchFilePath);
                    if (isSecondInstanceExe)
                    {
                        this.lblProgressMsg.Text = "Uninstallation of Second Instance of FT Plugin service completed.";
                    }
                    else
                    {
                        this.lblProgressMsg.Text = "Uninstallation of FT Plugin service completed.";
                    }
                    Application.DoEvents();
                }
            }
        }

        private void UnzipFile(string folderPath, string DestinationPathFTDBSERVER)
        {
            string pathFTDBSERVER = folderPath + "FTDBSERVER.zip";
            string targetDirForFTDBSERVER = DestinationPathFTDBSERVER;
            if (Directory.Exists(targetDirForFTDBSERVER))
            {
                try
                {
                    Directory.Delete(targetDirForFTDBSERVER, true);
                }
                catch (Exception)
                {
                }
            }
            Directory.CreateDirectory(targetDirForFTDBSERVER);
            string strSourceFileFTDBSERVER = pathFTDBSERVER;

            using (ZipInputStream zis = new ZipInputStream(File.OpenRead(strSourceFileFTDBSERVER)))
            {
            ZipEntry zipEntry;
            while ((zipEntry = zis.GetNextEntry()) != null)
            {
                if (!zipEntry.Name.Contains(".svn"))
                {
                    string dirToCreateFTDBSERVER = Path.GetDirectoryName(zipEntry.Name);
                    string fileName = Path.GetFileName(zipEntry.Name);
                    string targetDirFTDBSERVER = targetDirForFTDBSERVER;
                    Directory.CreateDirectory(targetDirFTDBSERVER + dirToCreateFTDBSERVER);
                    if (!fileName.Equals(string.Empty))
                    {
                        if ((fileName.ToUpper().Equals("FTMYSQL.EXE") || fileName.ToUpper().Equals("MYSQL.EXE") || fileName.ToUpper().Equals("DND-B1B95BS.ERR") || fileName.ToUpper().Equals("FTDB.EXE")) && File.Exists(targetDirFTDBSERVER + zipEntry.Name))
                        {
                            //we are skipping this file because this file is  being used by some other process so we can't overwrite this file
                            continue;
                        }
                        else
                        {
                            using (FileStream fs = File.Create(targetDirFTDBSERVER + zipEntry.Name))
                            {
                            int nReadSize = 2048;
                            byte[] dataFTDBSERVER = new byte[2048];
                            while ((nReadSize = zis.Read(dataFTDBSERVER, 0, dataFTDBSERVER.Length)) > 0)
                            {
                                fs.Write(dataFTDBSERVER, 0, nReadSize);
                            }
                            }
                        }
                    }
                }
            }
            }
            try
            {
                if (File.Exists(pathFTDBSERVER))
                {
                    File.Delete(pathFTDBSERVER);
                }
            }
            catch
            {
            }
        }

        private void MysqlinstallAndSatrt(string DestinationPathFTDBSERVER)
        {
            string dBServerPath = DestinationPathFTDBSERVER;
            dBServerPath = dBServerPath.Replace("\\", "/");
            string port = "";
            if (isSecondInstanceExe)
            {
                port = "3314";//second instance of FT DB server.
                if (isFTLite)
                {
                    port = "3315";//second instance of MarketPulse DB server.
                }
            }
            else
            {
                port = "3312";//FT DB server first instance .
                if (isFTLite)
                {
                    port = "3313";
                }
            }
            string testFile = dBServerPath + "my.cnf";
            if (File.Exists(testFile))
            {
                StringBuilder builder = new StringBuilder();
                using (StreamReader sr = new StreamReader(testFile))
                {
                    String line;
                    // Read lines from the file until the end of 
                    // the file is reached.
                    while ((line = sr.ReadLine()) != null)
                    {
                        string srch = line;
                        if (srch.StartsWith("port"))
                        {
                            srch = "port=" + port;
                        }
                        if (srch.StartsWith("basedir"))
                        {
                            srch = "basedir = " + "\"" + dBServerPath + "\"";
                        }
                        if (srch.StartsWith("datadir"))
                        {
                            srch = "datadir = " + "\"" + dBServerPath + "data/\"";
                        }
                        if (srch.StartsWith("tmpdir"))
                        {
                            srch = "tmpdir = " + "\"" + dBServerPath + "tmp/\"";
                        }
                        builder.Append(srch + System.Environment.NewLine);
                    }
                }
                FileStream fs = new FileStream(testFile, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(builder.ToString()); sw.Flush();
                sw.Close();
                fs.Close();

                //batch file to be executed
                string BatchFilePath = "";
                if (isSecondInstanceExe)
                {
                    if (isFTLite)
                    {
                        //For second instance of MarketPulse DB server
                        BatchFilePath = dBServerPath + "MPInstall.bat";
                        this.lblProgressMsg.Text = "Starting Second Instance of MarketPulse Plugin Service...";
                    }
                    else
                    {
                        //For FT second instance DB server
                        BatchFilePath = dBServerPath + "Install.bat";
                        this.lblProgressMsg.Text = "Starting Second Instance of FT Plugin Service...";
                    }
                }
                else
                {
                    if (isFTLite)
                    {
                        //For MarketPulse Installation.bat
                        BatchFilePath = dBServerPath + "MPInstall.bat";
                        this.lblProgressMsg.Text = "Starting MarketPulse Plugin Service...";
                    }
                    else
                    {
                        //For FT Installation.bat
                        BatchFilePath = dBServerPath + "Install.bat";
                        this.lblProgressMsg.Text = "Starting FT Plugin Service...";
                    }
                }
                Application.DoEvents();
                ExecuteBatchFile(BatchFilePath);
                if (isSecondInstanceExe)
                {
                    if (!isFTLite)
                    {
                        this.lblProgressMsg.Text = "Second Instance of FT Plugin Service installation completed.";
                    }
                    else
                    {
                        this.lblProgressMsg.Text = "Second Instance of MarketPulse Plugin Service installation completed.";
                    }
                }
                else
                {
                    if (!isFTLite)
                    {
                        this.lblProgressMsg.Text = "FT Plugin Service installation completed.";
                    }
                    else
                    {
                        this.lblProgressMsg.Text = "MarketPulse Plugin Service installation completed.";
                    }
                }
                Application.DoEvents();
            }
        }

        private void ExecuteBatchFile(string BatchFilePath)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(BatchFilePath);
            startInfo.RedirectStandardOutput = true;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            using (Process process = new Process())
            {
                process.StartInfo = startInfo;
                process.Start();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        private void frmInstallMySql_Load_1(object sender, EventArgs e)
        {
            if (isSecondInstanceExe)
            {
                if (isFTLite)
                {
                    this.Text = "Second Instance of MarketPulse Plugin Installation Wizard";
                }
                else
                {
                    this.Text = "Second Instance of FT Plugin Installation Wizard";
                }
            }
            else
            {
                if (isFTLite)
                {
                    this.Text = "MarketPulse Plugin Installation Wizard";
                }
            }
        }
    }
}
