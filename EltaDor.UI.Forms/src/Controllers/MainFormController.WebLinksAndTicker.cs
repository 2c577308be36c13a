/*
 * Handles the main window's menu and toolbar actions: opening web-link forms chosen by the menu
 * item's text, re-showing floating views on resize, toggling tickers and bars, selecting message
 * tabs, and opening arbitrage and external order forms. It also routes market-order commands to
 * the trade adaptor by exchange. Web links keep one WebLinksForm per category in controller fields
 * and share the client code through the static MapClients.WebClientCode. IsWebLink and WebLinkTag
 * are set before a MapClients dialog opens. While RptExtenedProp holds the "DealerClientMap" key,
 * web links, external order forms and order invocation are refused with a message. Ticker writes
 * each item's final checked state into the in-memory menu XML after applying it, and the external
 * order entry points re-post themselves to the UI thread through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Utility;
using EltaDor.UI.Controllers;
using System.Xml;
using EltaDor.UI.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.WebLinks;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.CustomControls;
using static EltaDor.Utility.Enums;
using DevStudio=EltaDor.UI;
using EltaDor.DataFeed;
using System.Drawing;
using System.Data.SqlClient;
using EltaDor.UI.Forms.Tools;
using EltaDor.DAL;



namespace EltaDor.UI.Controllers
{
    partial class MainFormController:IMainController
    {
        #region Variables

        #endregion


        /// <summary>
        /// The sender must be a ToolStripMenuItem. Its Tag holds the link template, and the text
        /// from sender.ToString() (a ToolStripItem's Text) picks the category. Every exception,
        /// including a cast failure or a null Tag, is swallowed by the empty catch, so a bad item
        /// just does nothing.
        /// </summary>
        void WebLink_ClickEvent(object sender, EventArgs e)
        {
            try
            {
                // While the client map report is downloading, no web link opens. The user gets the
                // message and the click ends here before any form state changes.
                if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("DealerClientMap") == true)
                {
                    MessageBoxEx.Show("Report download in progress, wait for client map report download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                    return;
                }



                // The menu text is passed to MapClients so that the dialog knows which link was
                // asked for.
                string menuItemName = sender.ToString();
                string weblinkTag = null;
                weblinkTag = (((ToolStripMenuItem)sender)).Tag.ToString();

                // A template containing "$ClientCode$" needs a client code. This branch records
                // IsWebLink and WebLinkTag on the controller before any form or dialog opens, then
                // decides where the client code comes from.
                if (weblinkTag.Contains("$ClientCode$"))
                {
                    IsWebLink = true;
                    WebLinkTag = (((ToolStripMenuItem)sender)).Tag.ToString();

                    // The checks compare against the literal "7" returned by getTradingSource().
                    // Any other value takes the else branch, which looks at the dealer's active
                    // client.
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        // For a single-level client, the dealer's own ClientCode goes into the
                        // static MapClients.WebClientCode and the form opens directly. Multi-level
                        // setups go through the MapClients dialog instead.
                        if (ConfigurationService.MultiLevelClient == false)
                        {
                            MapClients.WebClientCode = EltaDorApplication.DealerInfo.ClientCode;
                            // The text checks are substring tests on the upper-cased text, and the
                            // first match wins. For example, "Mutual Fund IPO" opens in the mutual
                            // fund slot because the IPO test comes later. Reordering these tests
                            // changes which slot a menu item uses.
                            if (sender.ToString().ToUpper().Contains("FUND WITHDRAWAL"))
                            {
                                // Each named category keeps at most one open form. Any earlier
                                // form is closed and its field cleared before the new one is
                                // created with the same template and title.
                                if (objFundWithdrawalWebLink != null)
                                {
                                    objFundWithdrawalWebLink.Close(); objFundWithdrawalWebLink = null;
                                }
                                objFundWithdrawalWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                                objFundWithdrawalWebLink.ShowMe();
                            }
                            else if (sender.ToString().ToUpper().Contains("FUND TRANSFER"))
                            {
                                if (objFundTransferWebLink != null)
                                {
                                    objFundTransferWebLink.Close(); objFundTransferWebLink = null;
                                }
                                objFundTransferWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                                objFundTransferWebLink.ShowMe();
                            }
                            else if (sender.ToString().ToUpper().Contains("BACK OFFICE"))
                            {
                                if (objBackOfficeWebLink != null)
                                {
                                    objBackOfficeWebLink.Close(); objBackOfficeWebLink = null;
                                }
                                objBackOfficeWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                                objBackOfficeWebLink.ShowMe();
                            }
                            else if (sender.ToString().ToUpper().Contains("THIRDPARTY LINK"))
                            {
                                if (objThirdPartyWebLink != null)
                                {
                                    objThirdPartyWebLink.Close(); objThirdPartyWebLink = null;
                                }
                                objThirdPartyWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                                objThirdPartyWebLink.ShowMe();
                            }
                            else if (sender.ToString().ToUpper().Contains("MUTUAL FUND"))
                            {
                                if (ObjMutualFundWebLink != null)
                                {
                                    ObjMutualFundWebLink.Close(); ObjMutualFundWebLink = null;
                                }
                                ObjMutualFundWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                                ObjMutualFundWebLink.ShowMe();
                            }
                            else if (sender.ToString().ToUpper().Contains("IPO"))
                            {
                                if (ObjIPOWebLink != null)
                                {
                                    ObjIPOWebLink.Close(); ObjIPOWebLink = null;
                                }
                                ObjIPOWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                                ObjIPOWebLink.ShowMe();
                            }
                            else
                            {
                                // Uncategorised links go into objWebLink without closing the form
                                // it held before, so only the newest one stays reachable through
                                // the field.
                                objWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                                objWebLink.ShowMe();
                            }
                        }
                        else
                        {
                            // Multi-level clients pick a client in the modal MapClients dialog, so
                            // this click returns only after the dialog closes.
                            MapClients mapClient = new MapClients(menuItemName);
                            mapClient.ShowDialog();
                        }
                    }
                    else
                    {
                        // With no active client, the six named categories cannot open yet. The
                        // template is stored again and the MapClients dialog is shown, then the
                        // method returns so none of the code below runs.
                        if (string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            if (sender.ToString().ToUpper().Contains("BACK OFFICE") || sender.ToString().ToUpper().Contains("FUND TRANSFER") || sender.ToString().ToUpper().Contains("FUND WITHDRAWAL") || sender.ToString().ToUpper().Contains("MUTUAL FUND") || sender.ToString().ToUpper().Contains("IPO") || sender.ToString().ToUpper().Contains("THIRDPARTY LINK"))
                            {
                                IsWebLink = true;
                                WebLinkTag = (((ToolStripMenuItem)sender)).Tag.ToString();
                                MapClients mapClient = new MapClients(menuItemName);
                                mapClient.ShowDialog();
                                return;
                            }
                        }

                        // With an active client, only third-party, mutual fund and IPO links open
                        // directly; every other link text falls to the MapClients dialog at the
                        // end. Third-party links first clear WebClientCode to an empty string. The
                        // inner ifs repeat the outer tests and are always true when reached.
                        if (sender.ToString().ToUpper().Contains("THIRDPARTY LINK"))
                        {
                            MapClients.WebClientCode = string.Empty;
                            if (sender.ToString().ToUpper().Contains("THIRDPARTY LINK"))
                            {
                                if (objThirdPartyWebLink != null)
                                {
                                    objThirdPartyWebLink.Close(); objThirdPartyWebLink = null;
                                }
                                objThirdPartyWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                                objThirdPartyWebLink.ShowMe();
                            }
                        }
                        else if (sender.ToString().ToUpper().Contains("MUTUAL FUND"))
                        {
                            if (sender.ToString().ToUpper().Contains("MUTUAL FUND"))
                            {
                                if (ObjMutualFundWebLink != null)
                                {
                                    ObjMutualFundWebLink.Close(); ObjMutualFundWebLink = null;
                                }
                                ObjMutualFundWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                                ObjMutualFundWebLink.ShowMe();
                            }
                        }
                        else if (sender.ToString().ToUpper().Contains("IPO"))
                        {
                            if (sender.ToString().ToUpper().Contains("IPO"))
                            {
                                if (ObjIPOWebLink != null)
                                {
                                    ObjIPOWebLink.Close(); ObjIPOWebLink = null;
                                }
                                ObjIPOWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                                ObjIPOWebLink.ShowMe();
                            }
                        }
                        else
                        {
                            // This also covers back office, fund transfer and withdrawal when a
                            // client is active, so those links always pass through the dialog in
                            // this branch.
                            MapClients mapClient = new MapClients(menuItemName);
                            mapClient.ShowDialog();
                        }
                    }
                }
                else
                {
                    // Templates without the placeholder need no client code. Under source "7" they
                    // open straight into their category slot, with no client checks.
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        if (sender.ToString().ToUpper().Contains("FUND WITHDRAWAL"))
                        {
                            if (objFundWithdrawalWebLink != null)
                            {
                                objFundWithdrawalWebLink.Close(); objFundWithdrawalWebLink = null;
                            }
                            objFundWithdrawalWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            objFundWithdrawalWebLink.ShowMe();
                        }
                        else if (sender.ToString().ToUpper().Contains("FUND TRANSFER"))
                        {
                            if (objFundTransferWebLink != null)
                            {
                                objFundTransferWebLink.Close(); objFundTransferWebLink = null;
                            }
                            objFundTransferWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            objFundTransferWebLink.ShowMe();
                        }
                        else if (sender.ToString().ToUpper().Contains("BACK OFFICE"))
                        {
                            if (objBackOfficeWebLink != null)
                            {
                                objBackOfficeWebLink.Close(); objBackOfficeWebLink = null;
                            }
                            objBackOfficeWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            objBackOfficeWebLink.ShowMe();
                        }
                        else if (sender.ToString().ToUpper().Contains("THIRDPARTY LINK"))
                        {
                            if (objThirdPartyWebLink != null)
                            {
                                objThirdPartyWebLink.Close(); objThirdPartyWebLink = null;
                            }
                            objThirdPartyWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            objThirdPartyWebLink.ShowMe();
                        }
                        else if (sender.ToString().ToUpper().Contains("MUTUAL FUND"))
                        {
                            if (ObjMutualFundWebLink != null)
                            {
                                ObjMutualFundWebLink.Close(); ObjMutualFundWebLink = null;
                            }
                            ObjMutualFundWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            ObjMutualFundWebLink.ShowMe();
                        }
                        else if (sender.ToString().ToUpper().Contains("IPO"))
                        {
                            if (ObjIPOWebLink != null)
                            {
                                ObjIPOWebLink.Close(); ObjIPOWebLink = null;
                            }
                            ObjIPOWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            ObjIPOWebLink.ShowMe();
                        }
                        else
                        {
                            // The fallback form is held only in a local variable, so
                            // WebLinksFormClose cannot reach it.
                            WebLinksForm webLink = new WebLinksForm(weblinkTag, sender.ToString());
                            webLink.ShowMe();
                        }
                    }
                    else
                    {
                        // Outside source "7", a missing active client still sends the six named
                        // categories to MapClients. Otherwise every link opens directly, using the
                        // same slot order as above.
                        if (string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            if (sender.ToString().ToUpper().Contains("BACK OFFICE") || sender.ToString().ToUpper().Contains("FUND TRANSFER") || sender.ToString().ToUpper().Contains("FUND WITHDRAWAL") || sender.ToString().ToUpper().Contains("MUTUAL FUND") || sender.ToString().ToUpper().Contains("IPO") || sender.ToString().ToUpper().Contains("THIRDPARTY LINK"))
                            {
                                IsWebLink = true;
                                WebLinkTag = (((ToolStripMenuItem)sender)).Tag.ToString();
                                MapClients mapClient = new MapClients(menuItemName);
                                mapClient.ShowDialog();
                                return;
                            }
                        }

                        if (sender.ToString().ToUpper().Contains("FUND WITHDRAWAL"))
                        {
                            if (objFundWithdrawalWebLink != null)
                            {
                                objFundWithdrawalWebLink.Close(); objFundWithdrawalWebLink = null;
                            }
                            objFundWithdrawalWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            objFundWithdrawalWebLink.ShowMe();
                        }
                        else if (sender.ToString().ToUpper().Contains("FUND TRANSFER"))
                        {
                            if (objFundTransferWebLink != null)
                            {
                                objFundTransferWebLink.Close(); objFundTransferWebLink = null;
                            }
                            objFundTransferWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            objFundTransferWebLink.ShowMe();
                        }
                        else if (sender.ToString().ToUpper().Contains("BACK OFFICE"))
                        {
                            if (objBackOfficeWebLink != null)
                            {
                                objBackOfficeWebLink.Close(); objBackOfficeWebLink = null;
                            }
                            objBackOfficeWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            objBackOfficeWebLink.ShowMe();
                        }
                        else if (sender.ToString().ToUpper().Contains("THIRDPARTY LINK"))
                        {
                            if (objThirdPartyWebLink != null)
                            {
                                objThirdPartyWebLink.Close(); objThirdPartyWebLink = null;
                            }
                            objThirdPartyWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            objThirdPartyWebLink.ShowMe();
                        }
                        else if (sender.ToString().ToUpper().Contains("MUTUAL FUND"))
                        {
                            if (ObjMutualFundWebLink != null)
                            {
                                ObjMutualFundWebLink.Close(); ObjMutualFundWebLink = null;
                            }
                            ObjMutualFundWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            ObjMutualFundWebLink.ShowMe();
                        }
                        else if (sender.ToString().ToUpper().Contains("IPO"))
                        {
                            if (ObjIPOWebLink != null)
                            {
                                ObjIPOWebLink.Close(); ObjIPOWebLink = null;
                            }
                            ObjIPOWebLink = new WebLinksForm(weblinkTag, sender.ToString());
                            ObjIPOWebLink.ShowMe();
                        }
                        else
                        {
                            WebLinksForm webLink = new WebLinksForm(weblinkTag, sender.ToString());
                            webLink.ShowMe();
                        }

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The argument is not used; only the form in objWebLink is closed. The field is not
        /// cleared, so a later call calls Close on the same instance again.
        /// </summary>
        public void WebLinksFormClose(string welink)
        {
            if (objWebLink != null)
            {
                objWebLink.Close();


            }
        }

        /// <summary>
        /// Restores the index view and advanced market depth windows when they have been hidden but
        /// not disposed and the main form is not minimized. Show(_mainForm) makes the main form
        /// their owner, and any exception is swallowed.
        /// </summary>
        private void _mainForm_Resize(object sender, EventArgs e)
        {
            try
            {
                if (_indexView != null && !_indexView.IsDisposed && _mainForm.WindowState != FormWindowState.Minimized && _indexView.Visible == false)
                {
                    _indexView.Show(_mainForm);
                }
                if (_AdvanceMarketDepth != null && (_AdvanceMarketDepth.IsDisposed == false) && (_mainForm.WindowState != FormWindowState.Minimized) && (_AdvanceMarketDepth.Visible == false))
                {
                    _AdvanceMarketDepth.Show(_mainForm);
                }
            }
            catch
            {
            }
        }

        #region Ticker Events
        /// <summary>
        /// Applies the item's current Checked value as the requested state, then stores the
        /// resulting state in the menu XML. The menu-bar name and the toolbar-button name share
        /// each case. The cast has no try, so a non-ToolStripMenuItem argument throws to the
        /// caller.
        /// </summary>
        private void Ticker(object stoolStripMenuItem)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)stoolStripMenuItem;
            // ShowCommonPanel runs for every item, including the bar and menu toggles, and before
            // any of them take effect.
            ShowCommonPanel();
            switch (toolStripMenuItem.Name)
            {
                case "mnuTickerEquity":
                case "tsddbEquityTicker":

                    {
                        // AddAndShowTicker returning false unchecks the item, so the menu never
                        // shows a ticker as on when it was not added. The unchecked state is also
                        // what gets saved to the XML below.
                        if (!_mainForm.AddAndShowTicker(_mainForm.tickerEq, toolStripMenuItem.Checked))
                        {
                            toolStripMenuItem.Checked = false;
                        }
                        break;
                    }
                case "mnuTickerDerivatives":
                case "tsddbDerivativeTicker": if (!_mainForm.AddAndShowTicker(_mainForm.tickerDer, toolStripMenuItem.Checked))
                    {
                        toolStripMenuItem.Checked = false;
                    } break;
                case "mnuTickerIntegrated":
                case "tsddbIntegratedTicker": if (!_mainForm.AddAndShowTicker(_mainForm.tickerIntegrated, toolStripMenuItem.Checked))
                    {
                        toolStripMenuItem.Checked = false;
                    } break;


                case "mnuTickerSpot":
                case "tsddbSpotTicker":
                    {
                        if (!_mainForm.AddAndShowTicker(_mainForm.tickerSpot, toolStripMenuItem.Checked))
                        {
                            toolStripMenuItem.Checked = false;
                        }
                        break;
                    }
                case "mnuTickerTrades":
                case "tsddbTradeTicker": if (!_mainForm.AddAndShowTicker(_mainForm.tickerTrades, toolStripMenuItem.Checked))
                    {
                        toolStripMenuItem.Checked = false;
                    } break;

                case "mnuToolbar":
                case "toolBarToolStripMenuItem":
                    // The first call after start-up (LoginCompleted false) only syncs the
                    // checkmark to the toolbar's actual visibility and sets LoginCompleted. For
                    // example, Checked true with a hidden toolbar becomes Checked false and the
                    // toolbar stays hidden. Only later calls change Visible.
                    if (toolStripMenuItem.Checked == true)
                    {
                        if (LoginCompleted == false)
                        {
                            if ((_mainForm.toolStripEx1 as Control).Visible == true)
                            {
                                toolStripMenuItem.Checked = true;
                            }
                            else
                            {
                                toolStripMenuItem.Checked = false;
                            }
                            LoginCompleted = true;
                        }
                        else
                        {
                            (_mainForm.toolStripEx1 as Control).Visible = true;
                        }
                    }
                    else
                    {
                        // In the unchecked first pass, the checkmark is restored if the toolbar is
                        // already visible; it is never turned off here.
                        if (!LoginCompleted)
                        {
                            if ((_mainForm.toolStripEx1 as Control).Visible == true)
                            {
                                toolStripMenuItem.Checked = true;
                            }
                            LoginCompleted = true;
                        }
                        else
                        {
                            (_mainForm.toolStripEx1 as Control).Visible = false;
                        }
                    }
                    break;
                // Checked shows the depth label and menu text box, and draws the message tabs as
                // normal buttons 76×19 with their captions. Unchecked hides both, makes the tab
                // headers a fixed 2-pixel height and blanks every caption, so the tab strip nearly
                // disappears. Only the "mnuTitlebar" name has a case.
                case "mnuTitlebar":
                    if (toolStripMenuItem.Checked == true)
                    {
                        _mainForm.lblMDepthName.Visible = true;
                        _mainForm.txtMenu.Visible = true;
                        _mainForm.tabMessages.Appearance = TabAppearance.Buttons;
                        _mainForm.tabMessages.ItemSize = new System.Drawing.Size(76, 19);
                        _mainForm.tabMessages.SizeMode = TabSizeMode.Normal;
                        // Captions are restored by tab Name; a tab whose Name is not listed keeps
                        // its current text, which may be the empty string left by the unchecked
                        // branch.
                        foreach (TabPage TP in _mainForm.tabMessages.TabPages)
                        {

                            if (TP.Name == "tabPageAll")
                            {
                                TP.Text = "All Messages";
                            }
                            else if (TP.Name == "tabPageOrderTrade")
                            {
                                TP.Text = "Order & Trade Msg";
                            }
                            else if (TP.Name == "tbExchangeMessage")
                            {
                                TP.Text = "Exchange Msg";
                            }
                            else if (TP.Name == "tbAdminMessage")
                            {
                                TP.Text = "Admin Msg";
                            }
                            else if (TP.Name == "tbAlertMessage")
                            {
                                TP.Text = "Alert Msg";
                            }
                            else if (TP.Name == "tabPageSystem")
                            {
                                TP.Text = "System Msg";
                            }
                        }
                    }
                    else
                    {
                        _mainForm.lblMDepthName.Visible = false;
                        _mainForm.txtMenu.Visible = false;
                        _mainForm.tabMessages.Appearance = TabAppearance.FlatButtons;
                        _mainForm.tabMessages.ItemSize = new Size(0, 2);
                        _mainForm.tabMessages.SizeMode = TabSizeMode.Fixed;
                        foreach (TabPage TP in _mainForm.tabMessages.TabPages)
                        {
                            TP.Text = "";
                        }
                    }
                    break;
                case "mnuStatusbar":
                case "statusBarToolStripMenuItem":
                    if (toolStripMenuItem.Checked == true)
                    {
                        (_mainForm.statusBarAdv1 as Control).Visible = true;
                    }
                    else
                    {
                        // Unchecking also clears the main form's status-bar item, so both menus
                        // agree when the toggle comes from "mnuStatusbar". Checking sets only the
                        // clicked item.
                        _mainForm.statusBarToolStripMenuItem.Checked = false;
                        (_mainForm.statusBarAdv1 as Control).Visible = false;
                    }
                    break;
                case "mnuMessagebar":
                case "messageBarToolStripMenuItem":
                    if (toolStripMenuItem.Checked == true)
                    {
                        // The splitter and the message panel are shown and hidden together so that
                        // no splitter is left without a panel.
                        _mainForm.SplitterBar.Visible = true;
                        _mainForm.pnlMessageBar.Visible = true;
                    }
                    else
                    {
                        _mainForm.messageBarToolStripMenuItem.Checked = false;
                        _mainForm.pnlMessageBar.Visible = false;
                        _mainForm.SplitterBar.Visible = false;
                    }
                    break;
                case "mnuFilterBar":
                case "securityToolBarToolStripMenuItem":
                    if (toolStripMenuItem.Checked == true)
                    {
                        (_mainForm.securityToolbar1 as Control).Visible = true;
                    }
                    else
                    {
                        _mainForm.securityToolBarToolStripMenuItem.Checked = false;
                        (_mainForm.securityToolbar1 as Control).Visible = false;
                    }
                    break;
                case "mnuAutoHideMenu":
                case "mainMenuToolStripMenuItem":
                    if (toolStripMenuItem.Checked == true)
                    {
                        // Auto-hide turns AutoSize off and shrinks the menu strip to 1024×5.
                        // Unchecking turns AutoSize back on so the strip regains its natural
                        // height; the _autohidemenu flag follows the checkmark in both cases.
                        _mainForm.mainMenu.AutoSize = false;
                        _mainForm.mainMenu.Size = new Size(1024, 5);
                        _mainForm._autohidemenu = true;
                    }
                    else
                    {
                        _mainForm.mainMenu.AutoSize = true;
                        _mainForm._autohidemenu = false;
                    }
                    break;
                case "mnuProfilePicture":
                case "toolStripProfilePicture":
                    {
                        try
                        {
                            using (PreferencesDAL dal = new PreferencesDAL())
                            {
                                // The bool is concatenated into the SQL text as "True" or "False".
                                // If the update throws, the catch skips the next line, so
                                // PreferencesController.ShowProfilePicture keeps its old value,
                                // while the form below still follows the checkmark.
                                dal.UpdateMktOpenWithTab("update PreferencesSetting set preferenceValue = " + toolStripMenuItem.Checked + " where preferenceKey = 'ShowProfilePicture'  and preferenceType='otherpreferences';");
                            }
                            PreferencesController.ShowProfilePicture = toolStripMenuItem.Checked;
                        }
                        catch
                        {
                        }

                        if (toolStripMenuItem.Checked)
                        {
                            // The first check creates the ProfilePicture form and hands it to
                            // showProfilePictureForm. Later checks reuse the instance, making its
                            // image visible again and reloading it.
                            if (_profilepicture == null)
                            {
                                _profilepicture = new EltaDor.UI.Forms.View.ProfilePicture();
                                showProfilePictureForm(_profilepicture, false);
                            }
                            else
                            {
                                _profilepicture.pbProfileImage.Visible = true;
                                _profilepicture.LoadProfileImage();
                                
                            }
                        }
                        else
                        {
                            // Hiding keeps the ProfilePicture instance but hides the image, clears
                            // the user text and releases its graphics objects, so a later check
                            // reloads the image from scratch.
                            _mainForm.toolStripProfilePicture.Checked = false;
                            if (_profilepicture != null)
                            {
                                _profilepicture.pbProfileImage.Visible = false;
                                _profilepicture.txtuser.Text = string.Empty;
                                _profilepicture.DisposeGraphicsObject();
                            }

                        }
                        break;
                    }
            }
            //Saving the Menuitem checked status in MenuItems.xml 
            string menuItemSelectedName;
            // The XPath selects Menuitem nodes in the controller's xml document whose ID equals
            // the item's Name. This runs after the switch, so it stores the corrected state, such
            // as a ticker unchecked because it failed to show.
            XmlNodeList xmlWindowMenuItemsList = null;
            menuItemSelectedName = toolStripMenuItem.Name;
            // An item with an empty Name is skipped, and no XPath query is built for it.
            if (menuItemSelectedName != "")
            {
                xmlWindowMenuItemsList = xml.SelectNodes("//Menuitem[@ID ='" + menuItemSelectedName + "']");

                foreach (XmlNode xmlMenuItemSelected in xmlWindowMenuItemsList)
                {
                    // Only nodes that already carry the checked-status attribute are updated; none
                    // is added. The value becomes "True" or "False" in the XmlDocument in memory,
                    // and nothing here writes it to disk.
                    if (xmlMenuItemSelected.Attributes.GetNamedItem(MENUITEM_ATTRIBUTE_CURRENTCHECKEDSTATUS) != null)
                    {
                        xmlMenuItemSelected.Attributes.GetNamedItem(MENUITEM_ATTRIBUTE_CURRENTCHECKEDSTATUS).Value = toolStripMenuItem.Checked.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Sizes the message panel, then picks a tab by substring of TabName. The indexes assume
        /// the tab order All, Order &amp; Trade, Admin, Alert, Exchange, then the rest. Any
        /// unmatched name selects index 5; for example, "System Msg" gives 5. A null TabName throws
        /// after the size is already applied, and the catch hides it.
        /// </summary>
        public void SetStatusBarSize(int height, int width, string TabName)
        {
            try
            {
                _mainForm.pnlMessageBar.Height = height;
                _mainForm.pnlMessageBar.Width = width;

                // "All Message" also matches "All Messages", the caption set by Ticker.
                if (TabName.Contains("All Message"))
                {
                    _mainForm.tabMessages.SelectedIndex = 0;
                }
                else if (TabName.Contains("Order & Trade Msg"))
                {
                    _mainForm.tabMessages.SelectedIndex = 1;
                }
                else if (TabName.Contains("Admin Msg"))
                {
                    _mainForm.tabMessages.SelectedIndex = 2;
                }
                else if (TabName.Contains("Alert Msg"))
                {
                    _mainForm.tabMessages.SelectedIndex = 3;
                }
                else if (TabName.Contains("Exchange Msg"))
                {
                    _mainForm.tabMessages.SelectedIndex = 4;
                }
                else
                {
                    _mainForm.tabMessages.SelectedIndex = 5;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Open Arbitrage Order Entry Form
        /// </summary>
        private void OpenArbitrageOrderEntryForm()
        {
            try
            {
                // The active MDI child must be a SpreadArbitrageWatchForm. Otherwise the 'as' cast
                // yields null, the call throws, and the catch leaves everything unchanged,
                // including any open arbitrage form.
                Dictionary<QuotePacket, string> LstQuotePacketNumber = (_mainForm.ActiveMdiChild as SpreadArbitrageWatchForm).GetArbitragePacket();

                // The old form is closed before the packets are checked. An empty or null packet
                // list therefore closes an existing arbitrage form without opening a new one.
                if (_ArbitrageOrderEntryForm != null && _ArbitrageOrderEntryForm.IsDisposed == false)
                {
                    _ArbitrageOrderEntryForm.Close();
                    _ArbitrageOrderEntryForm.Dispose();
                    _ArbitrageOrderEntryForm = null;
                }
                if (LstQuotePacketNumber != null && LstQuotePacketNumber.Count > 0)
                {
                    // The new form becomes an MDI child of the main form, titled with the source
                    // view name.
                    _ArbitrageOrderEntryForm = new ArbitrageOrderEntryForm(LstQuotePacketNumber, "SpreadArbitrage Watch");
                    _ArbitrageOrderEntryForm.MdiParent = _mainForm;
                    _ArbitrageOrderEntryForm.Show();
                    _ArbitrageOrderEntryForm.BringToFront();
                }
            }
            catch 
            {
 
            }
        }

        /// <summary>
        /// Opens the OrderConfirmation form with popup
        /// </summary>
        public void OpenExternalOrderFormConfirmationBox(System.Data.DataRow data)
        {


            // BeginInvoke queues the call with the same row and returns at once, so a background
            // caller never waits for the box to appear.
            if (_mainForm.InvokeRequired == true)
            {
                //To Marshal the call to the main form, control is in a separate thread we need to call
                _mainForm.BeginInvoke(new delOpenExternalOrderFormConfirmationBox(OpenExternalOrderFormConfirmationBox), data);
                return;
            }

            // The confirmation box is not an MDI child. Each call creates a new box and overwrites
            // the field, without closing any earlier box.
            _ExternalOrdersConfirmationBox = new ExternalOrdersConfirmationBox(data);
            _ExternalOrdersConfirmationBox.Show();
            _ExternalOrdersConfirmationBox.BringToFront();
        }

        /// <summary>
        /// Opens the OrderConfirmation form
        /// </summary>
        public void OpenExternalOrderForm(System.Data.DataRow data)
        {
            // This is re-posted to the UI thread the same way, so the download guard and form
            // access below always run on the main form's thread.
            if (_mainForm.InvokeRequired == true)
            {
                //To Marshal the call to the main form, control is in a separate thread we need to call
                _mainForm.BeginInvoke(new delOpenExternalOrderForm(OpenExternalOrderForm), data);
                return;
            }

            // The guard's box shows on the main form's thread, so an external request refused during the
            // client map download is answered at once rather than held until the box closes.
            if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("DealerClientMap") == true)
            {
                MessageBoxEx.Show("Report download in progress, wait for client map report download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                return;
            }

            // A null row means "open the window": a new ExternalOrders form is created only when
            // none exists or the old one was disposed, and a live one is left untouched. A
            // non-null row is appended to the live form and is dropped when no live form exists.
            if (data == null)
            {
                if ((_ExternalOrders == null) || (_ExternalOrders.IsDisposed == true))
                {
                    _ExternalOrders = new ExternalOrders();
                    _ExternalOrders.MdiParent = _mainForm;
                    _ExternalOrders.Show();
                    _ExternalOrders.BringToFront();
                }
            }
            else
            {
                if (_ExternalOrders != null)
                {
                    if (_ExternalOrders.IsDisposed == false)
                    {
                        _ExternalOrders.AddData(data);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Sends a market order command chosen by exchange group: NSECM or BSECM use the Cms
        /// command; NSEFO, BSEFO, NCDEX, MCX and NMCE use Fnd; CDSL and CDSBFO use Cds. Exchange
        /// and BuySell must equal the enum names exactly, as the comparison is case-sensitive. Any
        /// other value does nothing, and a null Exchange throws to the caller because there is no
        /// catch.
        /// </summary>
        public void OrderFormInvoke(string Exchange, string BuySell, CommandContextSender CommandContextSender, object data)
        {
            if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("DealerClientMap") == true)
            {

                MessageBoxEx.Show("Report download in progress, wait for client map report download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                return;
            }

            // For example, Exchange "NSECM" with BuySell "Buy" sends CmsProcessNnfMarketOrder with
            // BuyOrSellType.Buy. The same exchange with "buy" in lower case sends nothing.
            if (Exchange.Equals(EltaDor.Utility.Enums.ExchangeList.NSECM.ToString()) || Exchange.Equals(EltaDor.Utility.Enums.ExchangeList.BSECM.ToString()))
            {
                if (BuySell.Equals(BuyOrSellType.Buy.ToString()))
                {
                    // The caller's CommandContextSender and data pass through unchanged; only the
                    // command and side are chosen here.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender, Commands.CmsProcessNnfMarketOrder, BuyOrSellType.Buy, data));
                }
                else if (BuySell.Equals(BuyOrSellType.Sell.ToString()))
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender, Commands.CmsProcessNnfMarketOrder, BuyOrSellType.Sell, data));
                }
            }
            else if (Exchange.Equals(EltaDor.Utility.Enums.ExchangeList.NSEFO.ToString()) || Exchange.Equals(EltaDor.Utility.Enums.ExchangeList.BSEFO.ToString()) || Exchange.Equals(EltaDor.Utility.Enums.ExchangeList.NCDEX.ToString()) || Exchange.Equals(EltaDor.Utility.Enums.ExchangeList.MCX.ToString()) || Exchange.Equals(EltaDor.Utility.Enums.ExchangeList.NMCE.ToString()))
            {
                if (BuySell.Equals(BuyOrSellType.Buy.ToString()))
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender, Commands.FndProcessNnfMarketOrder, BuyOrSellType.Buy, data));
                }
                else if (BuySell.Equals(BuyOrSellType.Sell.ToString()))
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender, Commands.FndProcessNnfMarketOrder, BuyOrSellType.Sell, data));
                }
            }
            else if (Exchange.Equals(EltaDor.Utility.Enums.ExchangeList.CDSL.ToString()) || Exchange.Equals(EltaDor.Utility.Enums.ExchangeList.CDSBFO.ToString()))
            {
                if (BuySell.Equals(BuyOrSellType.Buy.ToString()))
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender, Commands.CdsProcessNnfMarketOrder, BuyOrSellType.Buy, data));
                }
                else if (BuySell.Equals(BuyOrSellType.Sell.ToString()))
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender, Commands.CdsProcessNnfMarketOrder, BuyOrSellType.Sell, data));
                }
            }
        }
    }
}
