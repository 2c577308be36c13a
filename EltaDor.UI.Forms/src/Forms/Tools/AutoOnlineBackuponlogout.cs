/*
 * Runs a one-time online backup, shown as a small progress form when the user logs out. On its
 * first activation the form walks the dealer's exchange list and, for each exchange, asks the
 * application controller for trade, order and spread backup reports as the exchange allows. Before
 * each request, FileName builds a dated file name in a shared field. The matching
 * Set…DirectoryPath method then creates that empty text file and stores its full path back into
 * ConfigurationService. After each request the form blocks until
 * ConfigurationService.IsOnlineBackUpCompleted turns true, resets it, and closes itself once all
 * exchanges are done or an error occurs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Drawing;

using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Tools;
using EltaDor.Utility.Logging;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Tools
{
    public class AutoOnlineBackuponlogout : BaseForm
    {
        #region Declaration

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblMessage;
        /// <summary>
        /// Guards the Activated handler: that event fires each time the form regains focus, and
        /// without this flag the whole backup would run again.
        /// </summary>
        bool IsActivatedCalled = false;
        #endregion
        #region Dispose & InitializeComponent Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.SpringGreen;
            this.progressBar1.Location = new System.Drawing.Point(23, 38);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(370, 26);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 3;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage.Location = new System.Drawing.Point(23, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(41, 15);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "label1";
            // 
            // AutoOnlineBackuponlogout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.ClientSize = new System.Drawing.Size(416, 96);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.progressBar1);
            this.Name = "AutoOnlineBackuponlogout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auto Online BackUp on Logout";
            this.Activated += new System.EventHandler(this.AutoOnlineBackuponlogout_Activated);
            this.Load += new System.EventHandler(this.LogoffOnlineBackup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        /// <summary>
        /// Prefix passed to ErrorLogger, to which the handler appends "1" to identify where the
        /// error came from.
        /// </summary>
        string strMessageString = "Forms.Forms.Tools.LogoffOnlineBackup.";
        /// <summary>
        /// Each holds the name of the most recent file without extension, set by FileName and read
        /// by the matching Set…DirectoryPath method, so FileName must run first. If it hasn't run,
        /// the field is still empty and the file is created as just ".txt".
        /// </summary>
        string OrderBackupFile = string.Empty, TradeBackupFile = string.Empty, SpreadBackupFile = string.Empty;
        #region Constructor
        public AutoOnlineBackuponlogout()
        {
            InitializeComponent();
        }

        #endregion
        #region Events
        /// <summary>
        /// Does nothing; all work happens in the Activated handler.
        /// </summary>
        private void LogoffOnlineBackup_Load(object sender, EventArgs e)
        {
            return;
        }

        /// <summary>
        /// Reads the order backup folder after the settings call, creates that folder if it is
        /// missing, and creates or truncates an empty file named from OrderBackupFile. It then
        /// replaces OnlineBackUpOrder, which held the folder, with the file's full path. On any
        /// exception the message is shown and the property keeps whatever value it had.
        /// </summary>
        private void SetOrderDirectoryPath()
        {
            try
            {
                ConfigurationService.OrderOnlineBackUpSettings();
                string OrderOnlineBackupPath = ConfigurationService.OnlineBackUpOrder;
                DirectoryInfo dirInfo = new DirectoryInfo(OrderOnlineBackupPath);
                if (!Directory.Exists(dirInfo.FullName))
                {
                    Directory.CreateDirectory(dirInfo.FullName);
                }

                FileInfo myFile = new FileInfo(dirInfo.FullName + @"\" + OrderBackupFile + ".txt");
                // CreateText makes an empty file or truncates an existing one, and the writer is
                // closed at once so that no handle stays open on the file.
                StreamWriter tw = myFile.CreateText();
                tw.Close();
                ConfigurationService.OnlineBackUpOrder = myFile.FullName;
            }
            catch (Exception e)
            {
                CommonUtility.ShowMessage(e.Message);
            }

            return;
        }

        /// <summary>
        /// Does the same as the order version, using the trade settings, TradeBackupFile and the
        /// OnlineBackUpTrade property.
        /// </summary>
        private void SetTradeDirectoryPath()
        {
            try
            {
                ConfigurationService.TradeOnlineBackUpSettings();
                string TradeOnlineBackupPath = ConfigurationService.OnlineBackUpTrade;
                DirectoryInfo dirInfo = new DirectoryInfo(TradeOnlineBackupPath);
                if (!Directory.Exists(dirInfo.FullName))
                {
                    Directory.CreateDirectory(dirInfo.FullName);
                }

                FileInfo myFile = new FileInfo(dirInfo.FullName + @"\" + TradeBackupFile + ".txt");
                StreamWriter tw = myFile.CreateText();
                tw.Close();
                ConfigurationService.OnlineBackUpTrade = myFile.FullName;
            }
            catch (Exception e)
            {
                CommonUtility.ShowMessage(e.Message);
            }

            return;
        }


        /// <summary>
        /// Does the same as the order version, using the spread settings, SpreadBackupFile and the
        /// OnlineBackUpSpread property.
        /// </summary>
        private void SetSpreadDirectoryPath()
        {
            try
            {
                ConfigurationService.SpreadOnlineBackUpSettings();
                string SpreadOnlineBackupPath = ConfigurationService.OnlineBackUpSpread;
                DirectoryInfo dirInfo = new DirectoryInfo(SpreadOnlineBackupPath);
                if (!Directory.Exists(dirInfo.FullName))
                {
                    Directory.CreateDirectory(dirInfo.FullName);
                }

                FileInfo myFile = new FileInfo(dirInfo.FullName + @"\" + SpreadBackupFile + ".txt");
                StreamWriter tw = myFile.CreateText();
                tw.Close();
                ConfigurationService.OnlineBackUpSpread = myFile.FullName;
            }
            catch (Exception e)
            {
                CommonUtility.ShowMessage(e.Message);
            }

            return;
        }

        /// <summary>
        /// Does not return the name: it always returns an empty string, and the result is left in
        /// the field that matches type. A type matching none of the three short names changes
        /// nothing. Example: on 7 March with exchange "NSE" and type TRDBKP, TradeBackupFile
        /// becomes "0307NSETRDBKP".
        /// </summary>
        private string FileName(string exchange, string type)
        {
            try
            {
                if (type.Equals(Enums.OnlineBackUpFileShortCutName.TRDBKP.ToString()))
                {
                    TradeBackupFile = GenerateFileName() + exchange + Enums.OnlineBackUpFileShortCutName.TRDBKP.ToString();
                }

                else if (type.Equals(Enums.OnlineBackUpFileShortCutName.ORDCBBKP.ToString()))
                {
                    OrderBackupFile = GenerateFileName() + exchange + Enums.OnlineBackUpFileShortCutName.ORDCBBKP.ToString();
                }
                else if (type.Equals(Enums.OnlineBackUpFileShortCutName.SRDBKP.ToString()))
                {
                    SpreadBackupFile = GenerateFileName() + exchange + Enums.OnlineBackUpFileShortCutName.SRDBKP.ToString();
                }
            }
            catch (Exception e)
            {
                CommonUtility.ShowMessage(e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the month and day as four digits, MMDD. Single-digit parts get a leading zero
        /// through int-plus-string concatenation, so 0 + "3" gives "03". March 7 therefore gives
        /// "0307", and December 25 gives "1225".
        /// </summary>
        private string GenerateFileName()
        {
            try
            {
                string Month, Day;
                Month = DateTime.Today.Month.ToString();
                Day = DateTime.Today.Day.ToString();
                if (Month.Length == 1)
                {
                    Month = 0 + Month;
                }
                if (Day.Length == 1)
                {
                    Day = 0 + Day;
                }

                return Month + Day;
            }
            catch (Exception e)
            {
                CommonUtility.ShowMessage(e.Message);
            }
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Runs the backup only once, then closes the form on both success and failure.
        /// </summary>
        private void AutoOnlineBackuponlogout_Activated(object sender, EventArgs e)
        {
            if (!IsActivatedCalled)
            {
                IsActivatedCalled = true;
                try
                {
                    List<String> exchangeList = EltaDorApplication.DealerInfo.ExchangeList;
                    progressBar1.Visible = true;
                    progressBar1.Minimum = 0;
                    progressBar1.Value = 0;
                    // Sized at two steps per exchange, but a non-NSE, non-BSE, non-OFSNSE exchange
                    // makes three requests. Each increment is therefore guarded so that Value
                    // never exceeds Maximum; with NSE plus one other exchange, five increments
                    // meet a maximum of four, and the last is skipped.
                    progressBar1.Maximum = exchangeList.Count + exchangeList.Count;
                    // An online backup made earlier in the session leaves the flag set: cleared, so that the
                    // first wait below waits for this backup's own report.
                    ConfigurationService.IsOnlineBackUpCompleted = false;
                    foreach (string exchange in exchangeList)
                    {
                        // One ReportParams object is reused for all three requests of an exchange,
                        // which is why every field is assigned again before each call.
                        ReportParams rp = new ReportParams();

                        //Generate OnlineBackup as TradeBackup 
                        if (!exchange.Equals("OFSNSE"))
                        {
                            lblMessage.Text = "Trade Online Backup generating for " + exchange + " exchange ...";
                            // Lets the label repaint before the thread blocks in the request and
                            // the wait below.
                            Application.DoEvents();
                            FileName(exchange, Enums.OnlineBackUpFileShortCutName.TRDBKP.ToString());
                            SetTradeDirectoryPath();
                            EltaDorApplication.TradeController._isSingleDownload = true;


                            rp.ReportName = "OnlineBackupTrade";
                            rp.Exchange = exchange;
                            rp.UserRemarks = 0;
                            rp.UCC = 0;
                            rp.ClientCode = "";
                            rp.Scrip = "";
                            rp.ProClient = 0;
                            rp.DealerCode = 1;
                            EltaDorApplication.ApplicationController.GetTradeReport(rp.ReportName, rp);
                            
                            if (progressBar1.Value < progressBar1.Maximum)
                            {
                                progressBar1.Value = progressBar1.Value + 1;
                            }
                            // Blocks until IsOnlineBackUpCompleted turns true. Nothing in this
                            // method sets it, so the loop ends only when other code reports the
                            // report done.
                            while (!ConfigurationService.IsOnlineBackUpCompleted)
                            {
                                System.Threading.Thread.Sleep(1);
                            }
                        }
                        // Cleared even when the trade step was skipped, so the order wait below
                        // always starts from false.
                        ConfigurationService.IsOnlineBackUpCompleted = false;
                        //Generate OnlineBackup as OrderBackup 
                        lblMessage.Text = "Order Online Backup generating for " + exchange + " exchange ...";
                        Application.DoEvents();
                        FileName(exchange, Enums.OnlineBackUpFileShortCutName.ORDCBBKP.ToString());
                        SetOrderDirectoryPath();
                        rp.ReportName = "OnlineBackupOrder";
                        rp.Exchange = exchange;
                        rp.UserRemarks = 0;
                        rp.UCC = 0;
                        rp.ClientCode = "";
                        rp.Scrip = "";
                        rp.ProClient = 0;
                        rp.DealerCode = 1;
                        EltaDorApplication.ApplicationController.GetTradeReport(rp.ReportName, rp);
                        if (progressBar1.Value < progressBar1.Maximum)
                        {
                            progressBar1.Value = progressBar1.Value + 1;
                        }
                        while (!ConfigurationService.IsOnlineBackUpCompleted)
                        {
                            System.Threading.Thread.Sleep(1);
                        }
                        ConfigurationService.IsOnlineBackUpCompleted = false;

                        //Generate OnlineBackup as SpreadBackup
                        if (!exchange.Equals("NSE") && !exchange.Equals("BSE") && !exchange.Equals("OFSNSE"))
                        {
                            lblMessage.Text = "Spread Online Backup generating for " + exchange + " exchange ...";
                            Application.DoEvents();
                            FileName(exchange, Enums.OnlineBackUpFileShortCutName.SRDBKP.ToString());
                            SetSpreadDirectoryPath();
                            EltaDorApplication.TradeController._isSingleDownload = true;
                            rp.ReportName = "OnlineBackupSpread";
                            rp.Exchange = exchange;
                            rp.UserRemarks = 0;
                            rp.UCC = 0;
                            rp.ClientCode = "";
                            rp.Scrip = "";
                            rp.ProClient = 0;
                            rp.DealerCode = 1;
                            EltaDorApplication.ApplicationController.GetTradeReport(rp.ReportName, rp);
                            if (progressBar1.Value < progressBar1.Maximum)
                            {
                                progressBar1.Value = progressBar1.Value + 1;
                            }
                            while (!ConfigurationService.IsOnlineBackUpCompleted)
                            {
                                System.Threading.Thread.Sleep(1);
                            }
                        }
                        // Leaves the flag false for the next exchange's first wait.
                        ConfigurationService.IsOnlineBackUpCompleted = false;
                    }
                    lblMessage.Text = string.Empty;

                }
                catch (Exception ex)
                {
                    // Cleared here too, so a failed run leaves no stale true for a later backup;
                    // the error is logged under the Load handler's name before the form closes.
                    ConfigurationService.IsOnlineBackUpCompleted = false;
                    ErrorLogger.HandleError("LogoffOnlineBackup_Load", ex, strMessageString + "1");
                    Close();
                }
                finally
                {
                    Close();
                }
            }

        }
    }
}
