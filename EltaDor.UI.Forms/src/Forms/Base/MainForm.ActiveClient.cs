/*
 * Handles the main window's active-client combo box and related chrome. On Return, a login whose
 * ClientType is "A" closes most child and open forms, deactivates any current client, switches to
 * full contract download and requests an ActiveClient trade report. Any other login looks up the
 * mapped client details, masks the PAN portion into a label and shows the M2M toolbar values. The
 * Leave and Delete/Backspace handlers keep the combo text, btnActiveClient text,
 * lblActiveClientmane and DealerInfo.ActiveClient in step with each other. WndProc's WM_TIMER
 * branch drives auto-lock, the title-bar clock and a once-a-day Excel macro. The fill and rebind
 * methods reset the combo on the UI thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.DAL;
using System.Data.SqlClient;
using System.ServiceModel;


namespace EltaDor.UI.Forms.Base
{
    public partial class MainForm : BaseForm, ICustomize
    {
        #region Events

        #region Client Deactive a button
        /// <summary>
        /// Entry point for activating a client from the keyboard. Return does the activation work,
        /// Delete/Backspace clears a cash client, and Down opens the list. Any exception is logged
        /// rather than thrown, so the form keeps running.
        /// </summary>
        private void cboActiveClient_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Return is ignored while the box is empty or shows either placeholder. The
                // comparison is on upper-cased text, so the "Client Filter[Ctrl+Q]" text set on
                // leave is matched here too.
                if ((e.KeyCode == Keys.Return) && ((!String.IsNullOrEmpty(cboActiveClient.Text)) && (cboActiveClient.Text != "Select...") && (cboActiveClient.Text.ToUpper() != "CLIENT FILTER[CTRL+Q]")))
                {
                    //Split client id from client name.
                    if (cboActiveClient.Text.Contains('-'))
                    {
                        // Only the part before the first '-' is kept, so a list entry such as
                        // "C101-NAME" becomes "C101" before any lookup or activation.
                        cboActiveClient.Text = cboActiveClient.Text.Split('-')[0].ToString();
                    }
                    
                    /***
                     * 1.check the client is pro or not
                     * 2.if No then 
                     * 2.1 Close all chld form other than margin ticker and trade tab graph
                     * 2.2 Deactive Client is already active
                     * 2.3 Get current client and store somewhere
                     * 2.4 Active Selected Client
                     * 
                     * */
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))   //F&O/Commodity Login
                    {

                        //Block client activation while a report download is under process
                        if (EltaDorApplication.TradeController.RptExtenedProp.Count > 0)
                        {
                            // The activation path below adds an "ActiveClient" entry to this same
                            // collection, so another Return is refused while any entry is still
                            // present. Returning here leaves every form and flag untouched.
                            System.Windows.Forms.MessageBox.Show("Not able to active Client: " + cboActiveClient.Text + ", due to Report download is under process...", "EltaDor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            return;
                        }
                        // Only the market watch views and GraphIt charts stay open among the MDI
                        // children; every other child is closed before the client changes.
                        foreach (System.Windows.Forms.Form winForm in this.MdiChildren)
                        {
                            if (!(winForm is MarketWatchForm) && !(winForm is MarketWatchContainer) && !(winForm is GraphIt))
                            {
                                winForm.Close();
                            }
                        }
                        // Walks backwards because closing a form removes it from OpenForms and
                        // shifts later indices. A forward loop would skip the form after each one
                        // it closes.
                        for (int i = System.Windows.Forms.Application.OpenForms.Count - 1; i >= 0; i--)
                        {
                            // The main form, index view, market watch views, GraphIt and the
                            // relogin popup survive; every other top-level form is closed.
                            if (!(System.Windows.Forms.Application.OpenForms[i] is MainForm) && !(System.Windows.Forms.Application.OpenForms[i] is EltaDor.UI.Forms.View.IndexViewForm) && !(System.Windows.Forms.Application.OpenForms[i] is MarketWatchForm) && !(System.Windows.Forms.Application.OpenForms[i] is MarketWatchContainer) && !(System.Windows.Forms.Application.OpenForms[i] is GraphIt) && !(System.Windows.Forms.Application.OpenForms[i] is Tools.ReloginMessagePopper))
                            {
                                System.Windows.Forms.Application.OpenForms[i].Close();
                            }
                        }

                        // A client is treated as already active when the button reads "Active" or
                        // the name label holds text. In either case DeactivateClient(true) runs
                        // before the new client is set.
                        if ((btnActiveClient.Text.Equals("Active")) || ((!String.IsNullOrEmpty(lblActiveClientmane.Text)))) //If client is already active then deactive client
                        {
                            DeactivateClient(true);
                        }

                        #region To selected client contract download
                        // All three download-mode flags are set together so that only full
                        // download is on for the newly selected client.
                        ConfigurationService.IsFullDownload = true;
                        ConfigurationService.IsIncrementalDownload = false;
                        ConfigurationService.IsNoDownload = false;
                        #endregion

                        #region Get current client
                        EltaDorApplication.TradeController.IsFromDownloadReportForm = true;
                        // DealerInfo keeps the trimmed, upper-cased ID, while the form-level
                        // ActiveClient keeps the text exactly as typed. That raw text is written
                        // back into the combo after the colour change.
                        EltaDorApplication.DealerInfo.ActiveClient = cboActiveClient.Text.ToUpper().Trim();
                        ActiveClient = cboActiveClient.Text;
                        #endregion

                        btnIVR.BackColor = System.Drawing.Color.Tomato;
                        // The key is added only when missing, so repeated activations reuse one
                        // entry. The five default values seed the entry that the report request
                        // works with.
                        if (!EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("ActiveClient"))
                        {
                            EltaDorApplication.TradeController.RptExtenedProp.Add("ActiveClient", new object[] { false,false,"",0,"" });
                        }

                        //IVR client activation for mobile trading
                        if(!String.IsNullOrEmpty(_recivedData))
                        {
                            EltaDorApplication.ApplicationController.GetTradeReport("IVRActiveClient", ReportDownloadType.ActiveClient, "");
                        }
                        else
                        {
                            EltaDorApplication.ApplicationController.GetTradeReport("ActiveClient", ReportDownloadType.ActiveClient, "");
                        }
                        
                        #region Change color of combobox
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                        {
                            cboActiveClient.BackColor = System.Drawing.Color.FromArgb(224, 223, 227);
                        }
                        else
                        {
                            cboActiveClient.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                        }
                        // Restores the raw client text after the colour change so the box shows
                        // what the user activated.
                        cboActiveClient.Text = ActiveClient;
                        #endregion 
                        // Moves focus off the combo, so the box is no longer the active control
                        // after activation.
                        securityToolbar1.Focus();
                    }
                    else //Cash Login
                    {
                        if ((cboActiveClient.Text.ToUpper() == "CLIENT FILTER[CTRL+Q]"))
                        {
                            lblActiveClientmane.Text = string.Empty;
                            EltaDorApplication.DealerInfo.ActiveClient = string.Empty;
                            EltaDorApplication.MainFormController.HideM2MBPLInSecuritytoolBar();
                        }
                        else
                        {
                            // Cash login path. The DAL object is disposed by the using block
                            // whether or not the lookup finds anything.
                            using (MapClientDAL objMapClientExec = new MapClientDAL())
                            {
                                string strMapClientDetails = objMapClientExec.GetMapClientNameDetails1(cboActiveClient.Text);
                                if (!String.IsNullOrEmpty(strMapClientDetails))
                                {
                                    //Mask PAN number.
                                    string strMaskPANDetails = string.Empty;
                                    // Splits once around the "(PAN:" marker. Details without the
                                    // marker give a one-element array and are shown unmasked.
                                    string[] splitedStrMapDetails = strMapClientDetails.Split(new string[] { "(PAN:" }, StringSplitOptions.None);
                                    if (splitedStrMapDetails.Length > 1)
                                    {
                                        // Keeps the first two characters of the tax ID after
                                        // "(PAN:", replaces the middle with "XXXXXX" and appends
                                        // the last three characters of the trimmed tail. Example:
                                        // tail " AB12345CD)" trims to "AB12345CD)", so the result
                                        // is "AB" + "XXXXXX" + "CD)", with or without the space.
                                        // A tail shorter than three characters throws here and
                                        // the handler only logs it.
                                        strMaskPANDetails = splitedStrMapDetails[0] + "(PAN: " + splitedStrMapDetails[1].Trim().ToString().Substring(0, 2) + "XXXXXX" + (splitedStrMapDetails[1].Trim().Substring(splitedStrMapDetails[1].Trim().Length - 3, 3)).ToString();
                                    }
                                    else
                                    {
                                        strMaskPANDetails = strMapClientDetails;
                                    }
                                    // The label reads as the upper-cased ID followed by the
                                    // upper-cased details in spaced parentheses, for example "C101
                                    // ( NAME (PAN: ABXXXXXXCD) )".
                                    lblActiveClientmane.Text = cboActiveClient.Text.Trim().ToUpper() + " ( " + strMaskPANDetails.Trim().ToUpper() + " )";
                                    // The button switches to "Inactive" only when details were
                                    // found. An unknown ID leaves the button text as it was.
                                    btnActiveClient.Text = "Inactive";
                                }
                            }
                            // Unlike the leave path, the active client is stored even when the
                            // lookup returned nothing. The M2M values and margin ticker load for
                            // any non-empty text.
                            EltaDorApplication.DealerInfo.ActiveClient = cboActiveClient.Text.ToUpper().Trim();
                            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
                                EltaDorApplication.MainFormController.LoadMarginTicker("");

                            }
                        }
                    }
                }
                //Clear the client name on 'Delete' or 'Backspace' key
                if (!(EltaDorApplication.DealerInfo.ClientType.Equals("A")) )
                 {
                    // For non-"A" logins, the first Delete or Backspace clears the active client,
                    // its label and the M2M display at once, even if only one character is being
                    // edited.
                    if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                        {
                            EltaDorApplication.DealerInfo.ActiveClient = string.Empty; 
                            lblActiveClientmane.Text = string.Empty; 
                            EltaDorApplication.MainFormController.HideM2MBPLInSecuritytoolBar(); 
                        }
                }
                // Opens the list on Down only when it is closed, so a second Down moves through
                // the items instead of reopening the list.
                if ((e.KeyCode == Keys.Down) && ((sender as System.Windows.Forms.ComboBox).DroppedDown == false))
                {
                    (sender as System.Windows.Forms.ComboBox).DroppedDown = true;
                }
            }
            catch (Exception exception)
            {
                // Logs the message and inner exception and swallows the error. A failure partway
                // through can leave some forms closed and some flags already set.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("cboActiveClient_KeyDown " + exception.Message + " -> " + exception.InnerException);
            }
        }

        /// <summary>
        /// Highlights the box while it is being edited: white for "A" logins and light goldenrod
        /// for the others. Leave later restores the grey shade for "A" logins.
        /// </summary>
        private void cboActiveClient_Click(object sender, EventArgs e)
        {
            try
            {
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    cboActiveClient.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    cboActiveClient.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                }
            }
            catch (Exception) { ;}
        }

        /// <summary>
        /// Reconciles the combo, button and label when focus leaves the box. Empty text falls back
        /// to the placeholder for the login type and returns early.
        /// </summary>
        private void cboActiveClient_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cboActiveClient.Text.Trim().Length <= 0)
                {
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                    {
                        cboActiveClient.Text = "Select...";
                    }
                    else
                    {
                        cboActiveClient.Text = "Client Filter[Ctrl+Q]";
                    }
                    cboActiveClient.SelectedIndex = -1;
                    #region Change color of combobox
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                    {
                        cboActiveClient.BackColor = System.Drawing.Color.FromArgb(224, 223, 227);
                    }
                    else
                    {
                        cboActiveClient.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                    }
                    #endregion
                    return;
                }

                //Split client id from client name.
                if (!string.IsNullOrEmpty(cboActiveClient.Text) && cboActiveClient.Text.Contains('-'))
                {
                    // Same ID extraction as on Return, so a picked list entry is reduced to its ID
                    // before it is compared.
                    cboActiveClient.Text = cboActiveClient.Text.Split('-')[0].ToString();
                }

                // The button reads "Inactive" only when the box holds the client already stored in
                // DealerInfo, compared case-insensitively and trimmed. Any other text offers
                // "Active".
                if (cboActiveClient.Text.Trim().ToUpper() == EltaDorApplication.DealerInfo.ActiveClient.Trim().ToUpper())
                {
                    btnActiveClient.Text = "Inactive";
                }
                else
                {
                    btnActiveClient.Text = "Active";
                }
                #region Change color of combobox
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    cboActiveClient.BackColor = System.Drawing.Color.FromArgb(224, 223, 227);
                }
                else
                {
                    cboActiveClient.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                }
                #endregion
                if (!EltaDorApplication.DealerInfo.ClientType.Equals("A")) //Cash Login
                {
                    // Either placeholder means no client, so the cash client state is cleared and
                    // the M2M display is hidden.
                    if ((cboActiveClient.Text == "Select...") || (cboActiveClient.Text.ToUpper() == "CLIENT FILTER[CTRL+Q]"))
                    {
                        lblActiveClientmane.Text = string.Empty;
                        EltaDorApplication.DealerInfo.ActiveClient = string.Empty;
                        EltaDorApplication.MainFormController.HideM2MBPLInSecuritytoolBar();
                    }
                    else
                    {
                        // The lookup runs only when the label is empty. After a successful Return
                        // activation, leaving the box therefore does not query the database again.
                        if (string.IsNullOrEmpty(lblActiveClientmane.Text))
                        {
                            string strMapClientDetailsLeave = string.Empty;
                            using (MapClientDAL objMapClientExec = new MapClientDAL())
                            {
                                strMapClientDetailsLeave = objMapClientExec.GetMapClientNameDetails1(cboActiveClient.Text);
                                if (!String.IsNullOrEmpty(strMapClientDetailsLeave))
                                {
                                    //Mask PAN number.
                                    string strMaskPANDetails = string.Empty;
                                    string[] splitedStrMapDetails = strMapClientDetailsLeave.Split(new string[] { "(PAN:" }, StringSplitOptions.None);
                                    if (splitedStrMapDetails.Length > 1)
                                    {
                                        // Same masking as the Return-key path: the first two
                                        // characters, "XXXXXX", then the last three characters of
                                        // the trimmed tail. A short tail throws and the catch only
                                        // logs it, leaving the label blank.
                                        strMaskPANDetails = splitedStrMapDetails[0] + "(PAN: " + splitedStrMapDetails[1].Trim().ToString().Substring(0, 2) + "XXXXXX" + (splitedStrMapDetails[1].Trim().Substring(splitedStrMapDetails[1].Trim().Length - 3, 3)).ToString();
                                    }
                                    else
                                    {
                                        strMaskPANDetails = strMapClientDetailsLeave;
                                    }
                                    lblActiveClientmane.Text = cboActiveClient.Text.Trim().ToUpper() + " ( " + strMaskPANDetails.Trim().ToUpper() + " )";
                                    btnActiveClient.Text = "Inactive";
                                }
                            }
                            // On this path the client is stored only when details were found. An
                            // unknown ID typed and then tabbed away from does not become the
                            // active client.
                            if (!string.IsNullOrEmpty(strMapClientDetailsLeave))
                            {
                                EltaDorApplication.DealerInfo.ActiveClient = cboActiveClient.Text.ToUpper().Trim();
                                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                {
                                    EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
                                    EltaDorApplication.MainFormController.LoadMarginTicker("");
                                }
                            }
                        }
                    }
                }

                if (string.IsNullOrEmpty(cboActiveClient.Text))
                {
                    return;
                }
                if (cboActiveClient.SelectedValue == null)
                {
                    return;
                }
                return;
            }
            catch (Exception exception)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("cboActiveClient_Leave " + exception.Message + " -> " + exception.InnerException);
            }
        }

        private void cboActiveClient_Enter(object sender, EventArgs e)
        {

        }

        #endregion


        #region ucBroadcastMessage Events

        /// <summary>
        /// Attaches the same double-click, Enter-key and right-click handlers to the message list
        /// of each of the six status-message controls. Each call adds another set of subscriptions,
        /// so it must run only once or every popup would open repeatedly.
        /// </summary>
        private void UCStatusMsgLoadEventHandler()
        {
            ucBroadcastMessage.lstStatusMsg.MouseDoubleClick += new MouseButtonEventHandler(lstShowMessageInPopup_DoubleClick);
            ucBroadcastMessage.lstStatusMsg.KeyDown += new System.Windows.Input.KeyEventHandler(lstShowMessageInPopup_KeyDown);
            ucBroadcastMessage.lstStatusMsg.PreviewMouseRightButtonDown += new MouseButtonEventHandler(lstBroadcastMessage_PreviewMouseRightButtonDown);

            ucSystemMessage.lstStatusMsg.MouseDoubleClick += new MouseButtonEventHandler(lstShowMessageInPopup_DoubleClick);
            ucSystemMessage.lstStatusMsg.KeyDown += new System.Windows.Input.KeyEventHandler(lstShowMessageInPopup_KeyDown);
            ucSystemMessage.lstStatusMsg.PreviewMouseRightButtonDown += new MouseButtonEventHandler(lstBroadcastMessage_PreviewMouseRightButtonDown);

            ucAlertMessage.lstStatusMsg.MouseDoubleClick += new MouseButtonEventHandler(lstShowMessageInPopup_DoubleClick);
            ucAlertMessage.lstStatusMsg.KeyDown += new System.Windows.Input.KeyEventHandler(lstShowMessageInPopup_KeyDown);
            ucAlertMessage.lstStatusMsg.PreviewMouseRightButtonDown += new MouseButtonEventHandler(lstBroadcastMessage_PreviewMouseRightButtonDown);

            ucAdminMessage.lstStatusMsg.MouseDoubleClick += new MouseButtonEventHandler(lstShowMessageInPopup_DoubleClick);
            ucAdminMessage.lstStatusMsg.KeyDown += new System.Windows.Input.KeyEventHandler(lstShowMessageInPopup_KeyDown);
            ucAdminMessage.lstStatusMsg.PreviewMouseRightButtonDown += new MouseButtonEventHandler(lstBroadcastMessage_PreviewMouseRightButtonDown);

            ucExchangeMessage.lstStatusMsg.MouseDoubleClick += new MouseButtonEventHandler(lstShowMessageInPopup_DoubleClick);
            ucExchangeMessage.lstStatusMsg.KeyDown += new System.Windows.Input.KeyEventHandler(lstShowMessageInPopup_KeyDown);
            ucExchangeMessage.lstStatusMsg.PreviewMouseRightButtonDown += new MouseButtonEventHandler(lstBroadcastMessage_PreviewMouseRightButtonDown);

            ucOrderTradeMessage.lstStatusMsg.MouseDoubleClick += new MouseButtonEventHandler(lstShowMessageInPopup_DoubleClick);
            ucOrderTradeMessage.lstStatusMsg.KeyDown += new System.Windows.Input.KeyEventHandler(lstShowMessageInPopup_KeyDown);
            ucOrderTradeMessage.lstStatusMsg.PreviewMouseRightButtonDown += new MouseButtonEventHandler(lstBroadcastMessage_PreviewMouseRightButtonDown);
        }

        /// <summary>
        /// A right-click on any message list opens the Customize dialog for the shared
        /// "MessageBarAll" preferences, modal to the main form. Errors are swallowed.
        /// </summary>
        private void lstBroadcastMessage_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                string currentControl = GetTopLevelControl(((System.Windows.Controls.ListView)sender).Parent);
                string prefrnceKey = "MessageBarAll";

                // The dialog is offered only after a successful login.
                if (EltaDorApplication.DealerInfo.IsLoginSuccess == false)
                {
                    return;
                }
                Customize customize = new Customize(prefrnceKey);
                customize.ShowDialog(this);
            }
            catch { }
        }

        /// <summary>
        /// Enter shows the focused item's text in a popup. The event source must be a ListViewItem;
        /// otherwise the cast throws and the empty catch ignores the key.
        /// </summary>
        private void lstShowMessageInPopup_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    System.Windows.Controls.ListViewItem lstViewItem = (System.Windows.Controls.ListViewItem)e.Source;
                    if (lstViewItem != null)
                    {
                        ShowMessageInPopup(lstViewItem.Content.ToString());
                    }
                }
            }
            catch { }
        }

        private void lstShowMessageInPopup_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The selected item is cast to ListViewItem, so this relies on items being added
                // as ListViewItem objects whose Content is the message text.
                System.Windows.Controls.ListView lstView = (System.Windows.Controls.ListView)e.Source;
                if (lstView != null)
                {
                    if (lstView.SelectedItem != null)
                    {
                        ShowMessageInPopup(((System.Windows.Controls.ListViewItem)lstView.SelectedItem).Content.ToString());
                    }
                }
            }
            catch { }
        }

        #endregion

        #endregion

        #region Procedure to use in form


        #region Get font style procedure

        /// <summary>
        /// To set the font style for the bottom panel
        /// </summary>
        /// <param name="fntstyle">string fontsyle</param>
        /// <returns>FontWeight</returns>
        public FontWeight GetFontStyle(string fntstyle)
        {
            // Matching is exact and case-sensitive: only "Bold" gives bold, and "bold", null
            // handling aside, or any other value gives Regular. The result is also kept in the
            // fontStyle field.
            switch (fntstyle)
            {
                case "Regular": fontStyle = FontWeights.Regular; break;
                case "Bold": fontStyle = FontWeights.Bold; break;
                default: fontStyle = FontWeights.Regular; break;
            }
            return fontStyle;
        }
        /// <summary>
        /// To set the back ground color of the status message
        /// </summary>
        /// <param name="col">System.Drawing.Color</param>
        /// <returns>SolidColorBrush</returns>
        public SolidColorBrush GetColorBrush(System.Drawing.Color col)
        {
            // Copies alpha, red, green and blue one to one from the GDI+ colour into a WPF colour.
            // A new brush is created on each call.
            System.Windows.Media.Color selColor = System.Windows.Media.Color.FromArgb(col.A, col.R, col.G, col.B);
            return new SolidColorBrush(selColor);
        }
   
        #endregion
        #region GetTopLevelControl
        /// <summary>
        /// Returns the Control Name Onering i.e. BroadCast Msg,System Msg,Exchange Msg etc.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private string GetTopLevelControl(DependencyObject control)
        {
            // Starts from the control's parent and climbs the visual tree. It returns the Name of
            // the first ancestor whose type derives directly from UserControl, matched by
            // base-type name, and returns an empty string when there is none.
            DependencyObject parent = control;
            while ((parent = VisualTreeHelper.GetParent(parent)) != null)
            {
                if (parent.DependencyObjectType.BaseType.Name == "UserControl")
                {
                    return ((System.Windows.Controls.UserControl)parent).Name;
                }
            }
            return string.Empty;
        }
        #endregion
        #endregion

        #region Non event Methods

        #region windows Procedures

        /// <summary>
        /// Remembers when the Excel macro last ran so that it runs once per day. MinValue lets the
        /// first matching minute run it.
        /// </summary>
        private DateTime lastExcelMacroRunDate = DateTime.MinValue;

        /// <summary>
        /// Runs on every window message. The MDI client's scroll bars are hidden before the default
        /// processing, and the periodic work is then done on WM_TIMER.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                if (mdiClient != null) //Sometimes it gives error when try to close the window so handle with try catch
                {
                    ShowScrollBar(mdiClient.Handle, SB_BOTH, 0);
                }
                base.WndProc(ref m);

                switch (m.Msg)
                {
                    case WM_TIMER:
                        
                        if (PreferencesController.IsAutoLockStart)
                        {
                            // IsSetAutoLock acts as a one-shot: the hook starts and the lock
                            // deadline becomes now plus the configured minutes (for example 10:00
                            // with 5 gives 10:05). Later ticks then only call AutoLockWS.
                            if (PreferencesController.IsSetAutoLock)
                            {
                                actHook.Start();
                                PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);
                                PreferencesController.IsSetAutoLock = false;
                            }
                            AutoLockWS();
                        }
                       if (PreferencesController.IsShowDateTime)
                        {
                            if (!lblDateTime.Visible)
                            {
                                lblDateTime.Visible = true;
                            }
                            ShowDateTime();

                        }
                        else
                        {
                            // When the clock is turned off, the label is blanked and parked at
                            // (-2,-2). Resetting prevFormWidth to 0 forces ShowDateTime to
                            // reposition it once the clock is turned back on.
                            if (!string.IsNullOrEmpty(lblDateTime.Text))
                            {
                                prevFormWidth = 0;
                                lblDateTime.Location = new System.Drawing.Point(-2, -2);
                                lblDateTime.Text = "";
                            }
                        }
                        DateTime currentTime = DateTime.Now;
                        // Compares the short-time string, such as "10:30 AM", with the configured
                        // time. This matches on every tick during that minute, so the macro runs
                        // only on the first match of the day; the configured value must use the
                        // same culture format.
                        if (currentTime.ToLocalTime().ToShortTimeString().Equals(ConfigurationService.GetExcelMacroExecutionTime()) && lastExcelMacroRunDate.Date != currentTime.Date)
                        {
                            // Stores the full timestamp, but only its Date is compared, which
                            // blocks the remaining ticks of the same minute and day.
                            lastExcelMacroRunDate = currentTime;
                            ExcelFile.RunMacro();
                        }
                        break;

                }
            }
            catch { }
        }

        #endregion

        #region Show Datetime on mainform title bar right coner
        /// <summary>
        /// Updates the title-bar clock on each timer tick. The label is moved only when the form
        /// width changes, and its x is the width minus loc_X; with a width of 1280 and a loc_X of
        /// 200, x would be 1080.
        /// </summary>
        private void ShowDateTime()
        {
            try
            {
                int formWidth = this.Width;
                if (prevFormWidth != formWidth)
                {
                    prevFormWidth = formWidth;
                    lblDateTime.Location = new System.Drawing.Point(formWidth - loc_X, loc_Y);
                }

                string dateSynLabel;
                if (PreferencesController.IsShowDateTimeWithSeconds)
                {
                    DateTime currentTime = DateTime.Now;
                  // The pattern gives day, abbreviated month, four-digit year and 12-hour time
                  // with seconds. The month name and AM/PM designator follow the current culture.
                  dateSynLabel = currentTime.ToString("dd MMM yyyy hh:mm:ss tt");
                }
                else
                {
                    dateSynLabel = DateTime.Now.ToString("dd MMM yyyy hh:mm tt");
                }
                lblDateTime.Text = dateSynLabel;
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// Rebuilds the client list from the database and resets the activation controls. When
        /// called off the UI thread, it re-enters itself through a blocking Invoke.
        /// </summary>
        internal void FillComboBox()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    crossThreadDataChangeDelegate d = FillComboBox;
                    this.Invoke(d);
                }
                else
                {
                    // A trading source of "7" greys out the IVR button and blanks its text; any
                    // other source shows it in tomato.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        btnIVR.BackColor = System.Drawing.Color.LightGray;
                        btnIVR.Text = "";
                    }
                    else
                    {
                        btnIVR.BackColor = System.Drawing.Color.Tomato;
                    }
                    btnActiveClient.Text = "Active";
                    cboActiveClient.Text = "";
                    lblActiveClientmane.Text = "";

                    using (MapClientDAL objClient = new MapClientDAL())
                    {
                        DataSet clients = objClient.GetMapClientDetails(true);
                        if ((clients != null) && (clients.Tables[0] != null))
                        {
                            // Binds the first table and displays its ClientID column, so the list
                            // entries are the IDs that activation and lookup expect.
                            cboActiveClient.DataSource = clients.Tables[0];
                            cboActiveClient.DisplayMember = "ClientID";

                        }
                    }
                    // The selection is cleared before the placeholder text is set, so "Select..."
                    // is what remains visible.
                    cboActiveClient.SelectedIndex = -1;
                    cboActiveClient.Text = "Select...";

                }
            }
            catch { }
        }

        /// <summary>
        /// Performs the same reset as FillComboBox but keeps the existing data source, so no
        /// database query is made.
        /// </summary>
        internal void ReBindComboBox()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    crossThreadDataChangeDelegate d = ReBindComboBox;
                    this.Invoke(d);
                }
                else
                {
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        btnIVR.BackColor = System.Drawing.Color.LightGray;
                        btnIVR.Text = "";
                    }
                    else
                    {
                        btnIVR.BackColor = System.Drawing.Color.Tomato;
                    }
                    btnActiveClient.Text = "Active";
                    cboActiveClient.Text = "";
                    lblActiveClientmane.Text = "";

                    cboActiveClient.SelectedIndex = -1;
                    cboActiveClient.Text = "Select...";

                }
            }
            catch { }
        }

        /// <summary>
        /// To Update the combo items
        /// </summary>
        internal void UpdateActiveClientComboBox()
        {
            // Re-queries the client list but, unlike FillComboBox, leaves the button and label
            // alone. It then puts the stored active client back in the box, or "Select..." when
            // none is stored.
            try
            {
                if (this.InvokeRequired)
                {
                    crossThreadDataChangeDelegate d = UpdateActiveClientComboBox;
                    this.Invoke(d);
                }
                else
                {
                    using (MapClientDAL objClient = new MapClientDAL())
                    {
                        DataSet clients = objClient.GetMapClientDetails(true);
                        if ((clients != null) && (clients.Tables[0] != null))
                        {
                            cboActiveClient.DataSource = clients.Tables[0];
                            cboActiveClient.DisplayMember = "ClientID";

                        }
                    }
                    if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient.ToString()))
                    {


                        cboActiveClient.Text = EltaDorApplication.DealerInfo.ActiveClient;
                    }
                    else
                    {
                        cboActiveClient.Text = "Select...";
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Clears only the name label; DealerInfo.ActiveClient is unchanged. It does not marshal
        /// through Invoke, so callers must already be on the UI thread.
        /// </summary>
        internal void ClearClientName()
        {
            try
            {
                lblActiveClientmane.Text = "";
            
            }
            catch { }
        }
        #endregion

       
    }
}
