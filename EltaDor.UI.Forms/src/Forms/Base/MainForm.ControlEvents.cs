/*
 * Handles the main window's IVR socket input, dealer client activation and deactivation, hover
 * tooltips, the theme menu, Escape-key focus handling, the ribbon toggle and voice commands.
 * StartIVR starts ListenForClients on its own thread, and each accepted connection gets a thread
 * running HandleClientComm. That method strips the packet framing bytes and hands the text to
 * RecivedData; once a client that sent text disconnects, IVR_Disconnect moves to the UI thread and
 * drives btnActiveClient_Click into DeactivateClient. The text of btnActiveClient ("Active",
 * "Inactive" or "Disconnect") and EltaDorApplication.DealerInfo.ActiveClient together hold the
 * activation state that the combo box handlers read and write. For voice, LoadVoiceTrading runs
 * the recogniser continuously, and sbSpeechRecognizer_Click only attaches or detaches the result
 * handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Speech.AudioFormat;
using System.Speech.Recognition;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using static Syncfusion.Windows.Forms.Tools.ToolStripEx;

using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
namespace EltaDor.UI.Forms.Base
{
    public partial class MainForm : BaseForm, ICustomize
    {
        #region tcp listener for IVR
        /// <summary>
        /// Creates the IVR listener only once, guarded by isIVRListenerStarted. The flag is set
        /// only after the thread has started, so if the port conversion throws, the exception is
        /// logged, the flag stays false and a later call tries again. Binding the port happens
        /// later, inside ListenForClients on the new thread, so a bind failure there is only logged
        /// and the flag stays true.
        /// </summary>
        public void StartIVR()
        {
            try
            {
                if (!isIVRListenerStarted)
                {
                    // Convert.ToInt32 throws FormatException on non-numeric text; the catch below
                    // logs it.
                    int portno = Convert.ToInt32(ConfigurationService.IVRPort);
                    // IPAddress.Any accepts connections on every local interface at the configured
                    // port.
                    this.tcpListener = new TcpListener(IPAddress.Any, portno);
                    // The accept loop blocks, so it runs on its own thread to keep the UI thread
                    // free.
                    this.listenThread = new Thread(new ThreadStart(this.ListenForClients));
                    this.listenThread.Start();
                    isIVRListenerStarted = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(DateTime.Now.ToString() + " Exception on StartIVR method, Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Resizes the "MessageBar" status area using the panel width and height stored in pnlWidth
        /// and pnlheight; any exception is swallowed.
        /// </summary>
        public void SetStatusBarSizeOnLogout()
        {
            try
            {
                SetStatusBarSizeLogOut("MessageBar", this.pnlWidth, this.pnlheight);

            }
            catch
            { }
        }

        /// <summary>
        /// Runs for the life of the listener thread. The outer catch only covers the failure of
        /// tcpListener.Start. Errors from a single accept are logged by the inner catch and the
        /// loop continues, so one bad connection does not stop the listener.
        /// </summary>
        private void ListenForClients()
        {
            try
            {
                // Start binds the port. If another process holds it, the exception goes to the
                // outer catch and this thread ends.
                this.tcpListener.Start();

                while (true)
                {
                    try
                    {
                        //blocks until a client has connected to the server
                        TcpClient client = this.tcpListener.AcceptTcpClient();
                        //create a thread to handle communication with connected client                         
                        Thread clientThread = new Thread(new ParameterizedThreadStart(HandleClientComm));
                        // The TcpClient is passed as the thread's object argument, so each
                        // connection is read on its own thread and one slow caller does not block
                        // the accepts.
                        clientThread.Start(client);
                        ErrorLogger.Errorlog(DateTime.Now.ToString() + " TCP Listener for IVR Accepted");
                        // Sleeps for 1 ms before going back to the blocking accept.
                        Thread.Sleep(1);
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog(DateTime.Now.ToString() + " Exception on TCP Listener, Exception: " + ex.Message);

                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(DateTime.Now.ToString() + " Exception on ListenForClients method, Exception: " + ex.Message);

            }
        }

        /// <summary>
        /// Treats each Read as one complete message of at most 1024 bytes and removes every
        /// STARTOFPACKET and ENDOFPACKET byte wherever it appears. The rest is decoded as ASCII and
        /// trimmed. The loop ends when the peer closes the stream or Read throws; after that the
        /// socket is closed and the dealer client may be deactivated.
        /// </summary>
        private void HandleClientComm(object client)
        {
            try
            {
                TcpClient tcpClient = (TcpClient)client;
                NetworkStream clientStream = tcpClient.GetStream();
                // Fixed 1024-byte receive buffer; a longer message is split across reads and each
                // part is handled as a separate message.
                Byte[] Message = new byte[1024];
                int i;
                string message = string.Empty;
                while (true)
                {
                    // Reset before each Read so a read that throws never reuses the previous
                    // count.
                    i = 0;

                    //blocks until a client sends a message                  
                    try
                    {
                        // Read blocks until data arrives. It returns 0 when the peer closes the
                        // connection normally and throws if the connection is reset; both cases
                        // end the loop.
                        i = clientStream.Read(Message, 0, 1024);
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog(DateTime.Now.ToString() + " Dynamic Dealer Active Client " + EltaDorApplication.DealerInfo.ActiveClient + " disconnected from IVR with Exception: " + ex.Message);
                        break;
                    }
                    if (i == 0)
                    {
                        ErrorLogger.Errorlog(DateTime.Now.ToString() + " Dynamic Dealer Active Client " + EltaDorApplication.DealerInfo.ActiveClient + " disconnected from IVR.");
                        break;
                    }

                    // Read with a count of 1024 never returns more than 1024, so this clamp only
                    // keeps j inside Message.
                    if (i > 1024)
                    {
                        i = 1024;
                    }
                    // Sized to the bytes read; copiedCount counts only the bytes kept. For
                    // example, five bytes framed by STARTOFPACKET and ENDOFPACKET with three text
                    // bytes between them leave copiedCount at 3, and only those 3 bytes are
                    // decoded.
                    byte[] tempBytes = new byte[i];
                    int copiedCount = 0;
                    for (int j = 0; j < i; j++)
                    {
                        if (Message[j] != STARTOFPACKET && Message[j] != ENDOFPACKET)
                        {
                            tempBytes[copiedCount] = Message[j];
                            copiedCount++;
                        }

                    }
                    ASCIIEncoding encoder = new ASCIIEncoding();
                    // Decodes only the first copiedCount bytes. Trim removes surrounding
                    // whitespace, including a trailing carriage return or line feed.
                    message = encoder.GetString(tempBytes, 0, copiedCount).Trim();
                    // A non-empty RptExtenedProp marks a report download in progress. The request
                    // is rejected with a warning and not handed on, but message still holds the
                    // text, which affects the disconnect check after the loop.
                    if (EltaDorApplication.TradeController.RptExtenedProp.Count > 0)
                    {
                        MessageBoxEx.Show("Not able to active Client: " + message + ", due to Report download is under process...", "EltaDor",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, 5000);
                        ErrorLogger.Errorlog(DateTime.Now.ToString() + " Not able to active Client due to Report download is under process, Requested Active ClientCode : " + message);
                    }
                    else
                    {
                        // This is the only place in this method that passes received IVR text on;
                        // what follows is decided by the RecivedData property.
                        this.RecivedData = message;
                        FileLogger.logMessage(DateTime.Now.ToString() + " Dynamic Dealer - Received data from IVR : " + message);


                    }
                    // Sleeps for 1 ms between reads.
                    Thread.Sleep(1);
                }

                // Reached only after the loop breaks on a disconnect or a read error.
                tcpClient.Close();
                // message holds the text of the last completed read. If that read held only
                // framing bytes or whitespace, it is empty and no deactivation happens.
                if (!string.IsNullOrEmpty(message))
                {
                    //message received then disconnected
                    IVR_Disconnect();
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(DateTime.Now.ToString() + " Error while recieving IVR data : " + ex.Message);
            }
        }

        /// <summary>
        /// Called from a client thread; it re-invokes itself on the UI thread through Invoke, which
        /// waits until the UI work finishes. Acts only when a client is active: it sets the button
        /// text to "Disconnect" so btnActiveClient_Click deactivates without the confirmation
        /// prompt, then closes the "ThirdParty" web link forms.
        /// </summary>
        private void IVR_Disconnect()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    crossThreadActiveClientDelegate _crossThreadDelegate = new crossThreadActiveClientDelegate(IVR_Disconnect);
                    this.Invoke(_crossThreadDelegate);
                }
                else
                {
                    // ActiveClient is compared with an empty string, so this branch runs only
                    // while a client is active.
                    if (!(EltaDorApplication.DealerInfo.ActiveClient.Equals(string.Empty)))
                    {
                        btnIVR.BackColor = Color.Tomato;
                        // Any text other than "Active" or "Inactive" makes btnActiveClient_Click
                        // treat the answer as Yes, so setting "Disconnect" here skips the prompt.
                        btnActiveClient.Text = "Disconnect";
                        // Passes a null sender and null arguments, which the click handler does
                        // not read on the deactivate path.
                        this.btnActiveClient_Click(null, null);
                        _mainWindowController.WebLinksFormClose("ThirdParty");
                        // With IVR enabled but not exclusive, the dealer can pick a client by hand
                        // again after the IVR session ends.
                        if (EltaDorApplication.DealerInfo.EnableIVR && !EltaDorApplication.DealerInfo.OnlyIVR)
                        {
                            cboActiveClient.Enabled = true;
                            btnActiveClient.Enabled = true;
                        }
                    }

                }

            }
            catch
            {
            }
        }
        #endregion

        #region Code for for Dealer

        /// <summary>
        /// The button text decides the action. "Active" replays an Enter key press on the combo box
        /// to activate the typed client. Any other text deactivates, but only when no report
        /// download is running, ClientType is "A" and a client is active. "Inactive" asks for
        /// confirmation; other text such as "Disconnect" counts as confirmed.
        /// </summary>
        private void btnActiveClient_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnActiveClient.Text == "Active")
                {
                    KeyEventArgs KeyEvents = new KeyEventArgs(Keys.Enter);
                    // The original sender is passed on; the KeyEventArgs carries Keys.Enter so the
                    // combo box handler follows its Enter path.
                    this.cboActiveClient_KeyDown(sender, KeyEvents);
                }
                else
                {
                    if (EltaDorApplication.TradeController.RptExtenedProp.Count > 0)
                    {
                        MessageBox.Show("Not able to deactivate Client: " + this.cboActiveClient.Text + ", due to Report download is under process...", "EltaDor",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Returns before any state changes, so the active client stays unchanged
                        // while reports download.
                        return;
                    }
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !(EltaDorApplication.DealerInfo.ActiveClient.Equals("")))
                    {
                        DialogResult DlgInactive=DialogResult.No;
                       if (btnActiveClient.Text == "Inactive")
                        {
                       DlgInactive = CommonUtility.ShowMessage("Do you want to Inactive Client: " + EltaDorApplication.DealerInfo.ActiveClient + " ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            DlgInactive=DialogResult.Yes;
                        }
                        // Deactivation also needs real combo text, not the "Select..." placeholder
                        // and not empty.
                        if (DlgInactive == DialogResult.Yes && cboActiveClient.Text != "Select..." && !(string.IsNullOrEmpty(cboActiveClient.Text)))
                            DeactivateClient(false);
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// With true, only removes scrips from the market watch, using the touchline or the normal
        /// method depending on configuration. With false, closes the dealer's working windows,
        /// requests a full trade report for the client being deactivated and resets the client
        /// controls. The only call in this file passes false.
        /// </summary>
        private void DeactivateClient(bool isIVRDeActivation)
        {
            try
            {
                if (isIVRDeActivation)
                {
                    //Remove Touchline - when IVR deactivated
                    if (ConfigurationService.getTouchLineFeedIntegrated())
                    {
                        EltaDorApplication.WatchController.RemoveTouchLineNPViewScrip();
                    }
                    else
                    {
                        EltaDorApplication.WatchController.RemoveNPViewScrip();
                    }
                }
                else
                {
                    // Closes MDI children other than market watch windows and charts, so those
                    // views survive a client change.
                    foreach (Form childForm in this.MdiChildren)
                    {
                        if ((!(childForm is MarketWatchForm)) && (!(childForm is GraphIt)) && !(childForm is MarketWatchContainer))
                        {
                            childForm.Close();
                        }
                    }

                    //Close Child Form screens
                    for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                    {
                        if (!(Application.OpenForms[i] is MainForm) && !(Application.OpenForms[i] is IndexViewForm)
                            && !(Application.OpenForms[i] is MarketWatchForm) && !(Application.OpenForms[i] is MarketWatchContainer)
                            && !(Application.OpenForms[i] is GraphIt)
                             && !(Application.OpenForms[i] is ReloginMessagePopper)
                             && !(Application.OpenForms[i] is ProfilePicture))
                        {
                            Application.OpenForms[i].Close();
                        }
                    }
                    // The flags below pick a full report download, and IsFromDownloadReportForm is
                    // set before GetTradeReport runs.
                    btnActiveClient.Text = "Active";
                    ConfigurationService.IsFullDownload = true;
                    ConfigurationService.IsNoDownload = false;
                    ConfigurationService.IsIncrementalDownload = false;
                    EltaDorApplication.TradeController.IsFromDownloadReportForm = true;
                    // The trimmed, upper-cased combo text gets the suffix "Delete" before the
                    // report request; for example, "ab12 " becomes "AB12Delete". ActiveClient
                    // keeps that value until other code changes it.
                    EltaDorApplication.DealerInfo.ActiveClient = (cboActiveClient.Text.ToUpper().Trim()) + "Delete";
                    EltaDorApplication.ApplicationController.GetTradeReport("ActiveClient", ReportDownloadType.ALLREPORTS, "");
                    //just to reset the combobox color   
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                    {
                        // ClientType "A" gets a grey combo box, all other types a light yellow
                        // one.
                        this.cboActiveClient.BackColor = Color.FromArgb(224, 223, 227);
                    } 
                     
                        else
                        {
                            cboActiveClient.BackColor = Color.LightGoldenrodYellow;
                        }
                    // Clears the stored client, label and client name. The combo text briefly
                    // shows "Select..." and ends empty, and focus moves to the security toolbar.
                    ActiveClient = "";
                    cboActiveClient.Text = "Select...";
                    lblActiveClientmane.Text = "";
                    EltaDorApplication.DealerInfo.ActiveClientName = "";
                    securityToolbar1.Focus();
                    cboActiveClient.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Normalises the combo text and keeps the button text in step with it. An empty selection
        /// shows a placeholder that depends on ClientType, and a "CODE-name" entry is cut to the
        /// part before the first hyphen, so "AB12-XYZ" becomes "AB12". For ClientType "A" this
        /// handler does not change ActiveClient; for other types it looks up and shows the client's
        /// name and sets ActiveClient.
        /// </summary>
        private void cboActiveClient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboActiveClient.Text.Trim().Length <= 0)
            {
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    this.cboActiveClient.Text = "Select...";
                }
                else
                {
                    this.cboActiveClient.Text = "Client Filter[Ctrl+Q]";
                }
            }
            if (!(string.IsNullOrEmpty(cboActiveClient.Text)) && cboActiveClient.Text.Contains("-"))
            {
                cboActiveClient.Text = cboActiveClient.Text.Split('-')[0].ToString();
            }
            // The comparison ignores case and surrounding spaces, so "ab12" matches an active
            // client "AB12" and the button offers "Inactive".
            if (cboActiveClient.Text.Trim().ToUpper() == EltaDorApplication.DealerInfo.ActiveClient.Trim().ToUpper())
            {
                btnActiveClient.Text = "Inactive";
            }
            else
            {
                btnActiveClient.Text = "Active";
            }

            // Client types other than "A" activate on selection alone, with no Active button step.
            if (!((EltaDorApplication.DealerInfo.ClientType.Equals("A")) ))
                if (cboActiveClient.Text.Equals("Select...") || cboActiveClient.Text.ToUpper().Equals("CLIENT FILTER[CTRL+Q]"))
                {
                    lblActiveClientmane.Text = string.Empty;
                    EltaDorApplication.DealerInfo.ActiveClient = string.Empty;
                    EltaDorApplication.MainFormController.HideM2MBPLInSecuritytoolBar();
                }
                else
                {
                    using (MapClientDAL _mapclientdal = new MapClientDAL())
                    {
                        string name = _mapclientdal.GetMapClientNameDetails1(cboActiveClient.Text);
                        if (!string.IsNullOrEmpty(name))
                        {
                            string PAN = string.Empty;
                            // Splits the looked-up name on "(PAN:" to mask the middle of the
                            // number. For "NAME (PAN: AB1234567Z)", the trimmed second part is
                            // "AB1234567Z)", which keeps "AB", adds six X characters and keeps the
                            // last three, "7Z)". The result is "NAME (PAN: ABXXXXXX7Z)". If the
                            // trimmed part is shorter than three characters, Substring throws, and
                            // this handler has no try block.
                            string[] arrPan = name.Split(new string[] { "(PAN:" }, StringSplitOptions.None);
                            if (arrPan.Length > 1)
                            {
                                PAN = arrPan[0] + "(PAN: " + arrPan[1].Trim().ToString().Substring(0, 2) + "XXXXXX" + arrPan[1].Trim().Substring(arrPan[1].Trim().Length - 3, 3).ToString();
                            }
                            else
                            {
                                PAN = name;
                            }
                            lblActiveClientmane.Text = cboActiveClient.Text.Trim().ToUpper() + " ( " + PAN.Trim().ToUpper() + " )";
                            btnActiveClient.Text = "Inactive";
                        }
                    }
                    // Set from the combo text even when the name lookup returns nothing; in that
                    // case the label and button text stay as they were.
                    EltaDorApplication.DealerInfo.ActiveClient = cboActiveClient.Text.ToUpper().Trim();
                    if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                    {
                        EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
                        EltaDorApplication.MainFormController.LoadMarginTicker("");
                    }
                }



            // _WebClientId gets the combo text for every client type, including placeholder text.
            _WebClientId = cboActiveClient.Text;
        }




        #endregion

        #region Mesaage in popup window
        /// <summary>
        /// Shows the text in a WordWarp dialog and waits until it closes.
        /// </summary>
        private void ShowMessageInPopup(String message)
        {
            WordWarp warp = new WordWarp(message);
            warp.ShowDialog();
        }
        #endregion

        #region  Open order Window
        /// <summary>
        /// Hands the menu name to the window controller, which opens the matching order window.
        /// </summary>
        public void OpenOrderForm(string MenuName)
        {
            _mainWindowController.OrderFormInvoke(MenuName);
        }
        #endregion

        /// <summary>
        /// Moving the splitter changes the available area, so the stored height and width are
        /// worked out again.
        /// </summary>
        private void SplitterBar_Move(object sender, EventArgs e)
        {
            GetHeightWidth();
        }

        #region tool tips for all kind of controls
        /// <summary>
        /// Sets the balloon tooltip options again on every hover and shows the Ctrl + Q shortcut.
        /// This tooltip is used only for the combo box, so it is not cleared first.
        /// </summary>
        private void cboActiveClient_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.ToolTipOnActiveComboBox.UseFading = true;
                this.ToolTipOnActiveComboBox.UseAnimation = true;
                this.ToolTipOnActiveComboBox.IsBalloon = true;
                this.ToolTipOnActiveComboBox.ShowAlways = true;
                this.ToolTipOnActiveComboBox.AutoPopDelay = 5000;
                this.ToolTipOnActiveComboBox.InitialDelay = 100;
                this.ToolTipOnActiveComboBox.ReshowDelay = 0;
                this.ToolTipOnActiveComboBox.SetToolTip(cboActiveClient, "Ctrl + Q");
            }
            catch { }
        }

        /// <summary>
        /// ToolTipOnTickerInt is shared by several tickers and the margin box. RemoveAll clears the
        /// text left by the previous control before this ticker's text is set.
        /// </summary>
        private void tickerEq_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.ToolTipOnTickerInt.RemoveAll();
                this.ToolTipOnTickerInt.UseFading = true;
                this.ToolTipOnTickerInt.UseAnimation = true;
                this.ToolTipOnTickerInt.IsBalloon = true;
                this.ToolTipOnTickerInt.ShowAlways = true;
                this.ToolTipOnTickerInt.AutoPopDelay = 5000;
                this.ToolTipOnTickerInt.InitialDelay = 100;
                this.ToolTipOnTickerInt.ReshowDelay = 0;
                // An empty Tickerequity means no portfolio is chosen yet, so the tooltip tells the
                // user how to choose one.
                if (string.IsNullOrEmpty(this.Tickerequity))
                {
                    this.ToolTipOnTickerInt.SetToolTip(this.tickerEq, "Right click to select portfolio");
                }
                else
                {
                    this.ToolTipOnTickerInt.SetToolTip(this.tickerEq, "Selected portfolio is " + this.Tickerequity);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same tooltip pattern, for the integrated ticker; the text names the Tickerint portfolio
        /// when one is set.
        /// </summary>
        private void tickerIntegrated_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.ToolTipOnTickerInt.RemoveAll();
                this.ToolTipOnTickerInt.UseFading = true;
                this.ToolTipOnTickerInt.UseAnimation = true;
                this.ToolTipOnTickerInt.IsBalloon = true;
                this.ToolTipOnTickerInt.ShowAlways = true;
                this.ToolTipOnTickerInt.AutoPopDelay = 5000;
                this.ToolTipOnTickerInt.InitialDelay = 100;
                this.ToolTipOnTickerInt.ReshowDelay = 0;
                if (string.IsNullOrEmpty(this.Tickerint))
                {
                    this.ToolTipOnTickerInt.SetToolTip(this.tickerIntegrated, "Right click to select portfolio");

                }
                else
                {
                    this.ToolTipOnTickerInt.SetToolTip(this.tickerIntegrated, this.Tickerint + " portfolio ticker");
                }
            }

            catch { }
        }

        /// <summary>
        /// Same tooltip pattern, for the derivatives ticker, using Tickerderivative.
        /// </summary>
        private void tickerDer_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.ToolTipOnTickerInt.RemoveAll();
                this.ToolTipOnTickerInt.UseFading = true;
                this.ToolTipOnTickerInt.UseAnimation = true;
                this.ToolTipOnTickerInt.IsBalloon = true;
                this.ToolTipOnTickerInt.ShowAlways = true;
                this.ToolTipOnTickerInt.AutoPopDelay = 5000;
                this.ToolTipOnTickerInt.InitialDelay = 100;
                this.ToolTipOnTickerInt.ReshowDelay = 0;
                if (string.IsNullOrEmpty(this.Tickerderivative))
                {
                    this.ToolTipOnTickerInt.SetToolTip(this.tickerDer, "Right click to select portfolio");

                }
                else
                {
                    this.ToolTipOnTickerInt.SetToolTip(this.tickerDer, "Selected portfolio is " + this.Tickerderivative);
                }

            }
            catch { }
        }

        /// <summary>
        /// Same tooltip pattern, for the trades ticker; here the selection is a market segment held
        /// in TickerTrade.
        /// </summary>
        private void tickerTrades_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.ToolTipOnTickerInt.RemoveAll();
                this.ToolTipOnTickerInt.UseFading = true;
                this.ToolTipOnTickerInt.UseAnimation = true;
                this.ToolTipOnTickerInt.IsBalloon = true;
                this.ToolTipOnTickerInt.ShowAlways = true;
                this.ToolTipOnTickerInt.AutoPopDelay = 5000;
                this.ToolTipOnTickerInt.InitialDelay = 100;
                this.ToolTipOnTickerInt.ReshowDelay = 0;
                if (string.IsNullOrEmpty(this.TickerTrade))
                {
                    this.ToolTipOnTickerInt.SetToolTip(this.tickerTrades, "Right click to select market segment");
                }
                else
                {
                    this.ToolTipOnTickerInt.SetToolTip(this.tickerTrades, "Selected market segment is [ " + this.TickerTrade + " ]");

                }

            }
            catch { }
        }

        /// <summary>
        /// Shows margin details only while logged in, and only when the trading source is "7" or a
        /// ClientType "A" dealer has an active client. Otherwise the tooltip text is empty. Rows
        /// from GetM2MBPLCashAvailable are joined with " , ". A database failure is swallowed and
        /// leaves an empty tooltip.
        /// </summary>
        private void rchAvailableMargin_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (!ConfigurationService.IsLogOut)
                {
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                    {
                        string message = string.Empty;
                        string marginSummary = " ";
                        this.ToolTipOnTickerInt.RemoveAll();
                        this.ToolTipOnTickerInt.UseFading = true;
                        this.ToolTipOnTickerInt.UseAnimation = true;
                        this.ToolTipOnTickerInt.IsBalloon = true;
                        this.ToolTipOnTickerInt.ShowAlways = true;
                        // Uses a 10-second display time, longer than the other tooltips, because
                        // the summary can span several segments.
                        this.ToolTipOnTickerInt.AutoPopDelay = 10000;
                        this.ToolTipOnTickerInt.InitialDelay = 100;
                        this.ToolTipOnTickerInt.ReshowDelay = 0;
                        try
                        {
                            using (MapClientDAL _mapclientdal = new MapClientDAL())
                            {
                                DataTable dt;
                                string clientCode = string.Empty;
                                // A ClientType "A" dealer sees the active client's margin; every
                                // other type sees its own ClientCode.
                                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                {
                                    clientCode = EltaDorApplication.DealerInfo.ActiveClient;
                                }
                                else
                                {
                                    clientCode = EltaDorApplication.DealerInfo.ClientCode;
                                }
                                dt = _mapclientdal.GetM2MBPLCashAvailable(clientCode);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    // rwcnt is 1-based, so the last row is the one where rwcnt
                                    // equals Rows.Count. With two rows, the first (rwcnt 1, not
                                    // last) replaces the initial " " and the second (last, summary
                                    // already has ':') is appended after " , ". With one row, that
                                    // row is also the last and the summary still lacks ':', so the
                                    // text keeps the initial leading space.
                                    int rwcnt = 1;
                                    foreach (DataRow dr in dt.Rows)
                                    {
                                        if (rwcnt.Equals(dt.Rows.Count))
                                        {
                                            if (!(marginSummary.Contains(":")))
                                            {
                                                marginSummary = marginSummary + dr["SegmentAccount"].ToString() + " [ Margin Deposited : " + dr["MarginDeposited"].ToString() + " & Margin Used : " + dr["MarginUsed"].ToString() + " ]";
                                            }
                                            else
                                            {
                                                marginSummary = marginSummary + " , " + dr["SegmentAccount"].ToString() + " [ Margin Deposited : " + dr["MarginDeposited"].ToString() + " & Margin Used : " + dr["MarginUsed"].ToString() + " ]";
                                            }
                                        }
                                        else
                                        {
                                            if (rwcnt > 1)
                                                marginSummary = marginSummary + " , " + dr["SegmentAccount"].ToString() + " [ Margin Deposited : " + dr["MarginDeposited"].ToString() + " & Margin Used : " + dr["MarginUsed"].ToString() + " ]";
                                            else
                                                marginSummary = dr["SegmentAccount"].ToString() + " [ Margin Deposited : " + dr["MarginDeposited"].ToString() + " & Margin Used : " + dr["MarginUsed"].ToString() + " ]";
                                        }
                                        rwcnt++;
                                    }
                                    message = marginSummary;
                                }
                            }

                        }
                        catch { }

                        ToolTipOnTickerInt.SetToolTip(rchAvailableMargin, message);
                    }
                    else
                        ToolTipOnTickerInt.SetToolTip(rchAvailableMargin, "");
                }
                else
                    ToolTipOnTickerInt.SetToolTip(rchAvailableMargin, "");
            }
            catch { }
        }

        /// <summary>
        /// Clears the text selection left by the double-click, then opens the margin report.
        /// </summary>
        private void rchAvailableMargin_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                this.rchAvailableMargin.SelectionLength = 0;
                _mainWindowController.OpenMarginReport();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// KeyValue 27 is Escape. When the security toolbar has focus (matched by its full type
        /// name) and an MDI child exists, focus goes back to that child. A market watch grid with
        /// rows but no current cell (RowIndex -1) gets row 1 selected first, so the keyboard has a
        /// row to work on. If a form's layout differs from the expected control nesting, the casts
        /// throw and the catch ignores it.
        /// </summary>
        private void ScripTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((((KeyEventArgs)(e)).KeyValue.Equals(27))
                          && (this.ActiveControl != null
                          && this.ActiveControl.GetType().ToString() == "EltaDor.UI.CustomControls.SecurityToolBar" && this.ActiveMdiChild != null))
                {
                    this.ActivateMdiChild(this.ActiveMdiChild);

                    //If Marketwatch/Container focus on Grid
                    if (this.ActiveMdiChild is MarketWatchForm && ((MarketWatchForm)this.ActiveMdiChild).Controls[0] is VirtualGrid)
                    {

                        // For a MarketWatchForm the grid is its first control.
                        if ((((GridControl)(VirtualGrid)((MarketWatchForm)ActiveMdiChild).Controls[0]).RowCount > 0) && ((GridControlBase)(VirtualGrid)((MarketWatchForm)ActiveMdiChild).Controls[0]).CurrentCell.RowIndex == -1)
                        {
                            ((VirtualGrid)((MarketWatchForm)ActiveMdiChild).Controls[0]).SelectRow(1);
                        }
                        ((MarketWatchForm)this.ActiveMdiChild).Controls[0].Focus();
                    }
                    else if (this.ActiveMdiChild is MarketWatchContainer)
                    {
                        // For a container, the grid is the first child of the first control on the
                        // selected tab page.
                        TabControl objTabCtrl = ((TabControl)((MarketWatchContainer)this.ActiveMdiChild).Controls[0]);
                        if ((((GridControl)(VirtualGrid)objTabCtrl.SelectedTab.Controls[0].Controls[0]).RowCount > 0) && ((GridControlBase)(VirtualGrid)objTabCtrl.SelectedTab.Controls[0].Controls[0]).CurrentCell.RowIndex == -1)
                        {
                            ((VirtualGrid)objTabCtrl.SelectedTab.Controls[0].Controls[0]).SelectRow(1);
                        }
                        ((VirtualGrid)objTabCtrl.SelectedTab.Controls[0].Controls[0]).Focus();

                    }
                    else
                    {
                        // Any other child form gets focus on its first control.
                        this.ActiveMdiChild.Controls[0].Focus();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Toggles the ribbon between minimised and expanded. Exactly one of btnShow and btnHide is
        /// visible afterwards, so the visible button always offers the opposite action.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (this.ribbonControlAdv1.MinimizePanel)
            {
                this.ribbonControlAdv1.MinimizePanel = false;
                this.btnHide.Visible = true;
                this.btnShow.Visible = false;

            }
            else
            {
                this.ribbonControlAdv1.MinimizePanel = true;
                this.btnHide.Visible = false;
                this.btnShow.Visible = true;
            }

        }

        #region Custom Theme customization on Menu
        /// <summary>
        /// The name of the clicked menu item picks the ribbon colour scheme, the stored theme value
        /// and the colour name passed to Customize. The blue item uses ColorScheme.Black, and the
        /// black and none items both use Managed. The theme is saved through PreferencesDAL only
        /// when the trading source is "7" and MPIsEnableIconAndText is set; otherwise it lasts only
        /// in ConfigurationService.
        /// </summary>
        private void ThemeColorChange_Click(object sender, EventArgs e)
        {
            string _name = ((ToolStripMenuItem)sender).Name;
            string _ColorName = string.Empty;
            if (_name.Equals("blackThemeToolStripMenuItem"))
            {
                ribbonControlAdv1.OfficeColorScheme = ColorScheme.Managed;
                ConfigurationService.ThemeColorValue = (int)ThemeColor.Black;
                _ColorName = "Grey";
            }
            else if (_name.Equals("silverThemeToolStripMenuItem"))
            {
                ribbonControlAdv1.OfficeColorScheme = ColorScheme.Silver;
                ConfigurationService.ThemeColorValue = (int)ThemeColor.Silver;
                _ColorName = "Burnt Sienna";
            }
            else if (_name.Equals("blueThemeToolStripMenuItem"))
            {
                ribbonControlAdv1.OfficeColorScheme = ColorScheme.Black;
                ConfigurationService.ThemeColorValue = (int)ThemeColor.blue;
                _ColorName = "Turquoise";
            }
            else if (_name.Equals("noneToolStripMenuItem"))
            {
                ribbonControlAdv1.OfficeColorScheme = ColorScheme.Managed;
                ConfigurationService.ThemeColorValue = (int)ThemeColor.Metallic;
                _ColorName = "None";
            }
            // ApplyThemesForAll runs for every click, so the colour name chosen above reaches all
            // themed forms.
            Customize _CustomColor = new Customize(null, null);
            _CustomColor.ApplyThemesForAll(_ColorName);
            if (ConfigurationService.getTradingSource().Equals("7") && PreferencesController.MPIsEnableIconAndText)
            {
                using (PreferencesDAL _preferencesDal = new PreferencesDAL())
                {
                    _preferencesDal.UpdateThemeColorValue(ConfigurationService.ThemeColorValue);
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows the market depth label's own text as its tooltip.
        /// </summary>
        private void lblMDepthName_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.ToolTipOnMarketDepth.UseFading = true;
                this.ToolTipOnMarketDepth.UseAnimation = true;
                this.ToolTipOnMarketDepth.IsBalloon = true;
                this.ToolTipOnMarketDepth.ShowAlways = true;
                this.ToolTipOnMarketDepth.AutoPopDelay = 5000;
                this.ToolTipOnMarketDepth.InitialDelay = 100;
                this.ToolTipOnMarketDepth.ReshowDelay = 0;
                this.ToolTipOnMarketDepth.SetToolTip(this.lblMDepthName, this.lblMDepthName.Text);
            }
            catch { }
        }

        /// <summary>
        /// When the name label is hidden, the grid's tooltip shows the depth name instead, with the
        /// "&gt;&gt;" and "&lt;&lt;" markers removed. While the label is visible the tooltip is
        /// empty.
        /// </summary>
        private void grdBuySellInfo_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (!(this.lblMDepthName.Visible))
                {
                    this.ToolTipOnMarketDepth.UseFading = true;
                    this.ToolTipOnMarketDepth.UseAnimation = true;
                    this.ToolTipOnMarketDepth.IsBalloon = true;
                    this.ToolTipOnMarketDepth.ShowAlways = true;
                    this.ToolTipOnMarketDepth.AutoPopDelay = 5000;
                    this.ToolTipOnMarketDepth.InitialDelay = 100;
                    this.ToolTipOnMarketDepth.ReshowDelay = 0;
                    this.ToolTipOnMarketDepth.SetToolTip(this.grdBuySellInfo, this.lblMDepthName.Text.Replace(">>", "").Replace("<<", ""));
                }
                else
                {
                    this.ToolTipOnMarketDepth.SetToolTip(this.grdBuySellInfo, "");
                }
            }
            catch { }
        }

        #region Voice To Text
        /// <summary>
        /// _voicetrading is true while voice trading is off, so a click with it true attaches the
        /// recognition handler and turns the button yellow-green. A click with it false detaches
        /// the handler. This works only after a successful login with a session number. The engine
        /// keeps listening either way; only the handler is attached or detached.
        /// </summary>
        private void sbSpeechRecognizer_Click(object sender, EventArgs e)
        {
            try
            {
                if ((EltaDorApplication.DealerInfo.IsLoginSuccess && !String.IsNullOrEmpty(EltaDorApplication.DealerInfo.SessionNo)))
                {
                    if (_voicetrading)
                    {
                        sRecognize.SpeechRecognized += new EventHandler<SpeechRecognizedEventArgs>(sRecognize_SpeechRecognized);
                        sbSpeechRecognizer.BackColor = Color.YellowGreen;
                        _voicetrading = false;
                    }
                    else
                    {
                        sRecognize.SpeechRecognized -= sRecognize_SpeechRecognized;
                        sbSpeechRecognizer.BackColor = Color.White;
                        _voicetrading = true;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Turns voice trading off only if it is on. This keeps every subscription of
        /// sRecognize_SpeechRecognized matched by one removal and sets the button back to white.
        /// </summary>
        public void unLoadVoiceTrading()
        {
            try
            {
                if (!_voicetrading)
                {
                    sRecognize.SpeechRecognized -= sRecognize_SpeechRecognized;
                    sbSpeechRecognizer.BackColor = Color.White;
                    _voicetrading = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Must run before sbSpeechRecognizer_Click or unLoadVoiceTrading, since both use
        /// sRecognize. The en-IN recogniser is tried first and en-GB is used if its creation
        /// throws. Recognition then runs continuously on the default audio device in Multiple mode,
        /// so it keeps listening after each result.
        /// </summary>
        private void LoadVoiceTrading()
        {
            try
            {
                // Create a new SpeechRecognitionEngine instance.
                try
                {
                    sRecognize = new System.Speech.Recognition.SpeechRecognitionEngine(new System.Globalization.CultureInfo("en-IN"));
                }
                catch
                {
                    sRecognize = new System.Speech.Recognition.SpeechRecognitionEngine(new System.Globalization.CultureInfo("en-GB"));

                }

                // The grammar has to be loaded before recognition starts; the recogniser needs at
                // least one loaded grammar.
                Grammar _grammar = MyGrammar();

                // Create and load a grammar.
                sRecognize.LoadGrammar(_grammar);

                // Configure the input to the recognizer.
                sRecognize.SetInputToDefaultAudioDevice();

                // Start asynchronous, continuous speech recognition.
                sRecognize.RecognizeAsync(RecognizeMode.Multiple);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(DateTime.Now.ToString() + " Exception on LoadVoiceTrading method, Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Accepts either one action word ("open", "close" or "Exit") followed by a name from
        /// programs, or a name from programs alone. _program starts with the action choice, and the
        /// programs choice is appended to it.
        /// </summary>
        private Grammar MyGrammar()
        {
            string[] _action = new string[] { "open","close","Exit" };
            GrammarBuilder _program = new GrammarBuilder(new Choices(_action));
            GrammarBuilder _actions = new GrammarBuilder(new Choices(programs));
            _program.Append(new Choices(programs));


            return new Grammar(new Choices(_program, _actions));
        }
        #endregion
    }
}
