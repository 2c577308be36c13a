/*
 * Builds and maintains the main form's menu and status indicators. The menu is built from a menu
 * XML document. SetMainFormInstance must run first: it stores the MainForm in _mainForm, wires its
 * tool-bar and resize events, loads the XML into the shared xml field, and starts the
 * popup-message thread. loadMenu then rebuilds mainMenu from xml, filtering each top-level
 * Menuitem by its attributes against PREFERED_EXCHANGE, PREFERED_LOGIN_STATUS and
 * DOWNLOAD_COMPLETE, and fills the web-link menu through AddWebLinkMenu. Status and
 * FeedNameWithProtocol colour and label the TS and feed buttons on the UI thread. ShowOpenWindow
 * and ShowHideOpenWindow keep the open-window drop-down in step with the MDI children by matching
 * window titles.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using EltaDor.Utility;
using EltaDor.UI.Utility;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Controllers;
using System.Collections.Specialized;
using EltaDor.Framework;
using EltaDor.DAL;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Controllers
{
    partial class MainFormController : IMainController
    {
        /// <summary>
        /// Checks the Menu xml and returns whether the net position menu item has a shortcut other than Alt F5.
        /// </summary>
        public bool GetNPShortcut()
        {
            // Walks three levels of the XML (top menu, then mnuNetposition, then mnuMyNetposition)
            // and reads the id attribute of every second-level Menuitem; this method has no catch,
            // so a missing id attribute throws out of it.
            foreach (XmlNode objXMLNode in xml.SelectNodes("Menus/Menuitem"))
            {
                foreach (XmlNode node in objXMLNode.SelectNodes("Menuitem"))
                {
                    if (node.Attributes[MENUITEM_ATTRIBUTE_ID].Value.ToString().Equals("mnuNetposition"))
                    {
                        foreach (XmlNode menuNode in node.SelectNodes("Menuitem"))
                        {
                            if (menuNode.Attributes[MENUITEM_ATTRIBUTE_ID].Value.ToString().Equals("mnuMyNetposition"))
                            {
                                string shortKeys = menuNode.Attributes[MENUITEM_ATTRIBUTE_SHORTCUTKEYSNSE].Value;
                                // Only the exact, case-sensitive string "Alt F5" yields false; any
                                // other value, including an empty attribute, yields true.
                                if (shortKeys.Equals("Alt F5"))
                                {
                                    //Hot key exist
                                    return false;
                                }
                                else
                                {
                                    //no hotkey exist
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // Reached when mnuNetposition or mnuMyNetposition is absent, so a missing item is
            // reported the same way as an Alt F5 shortcut.
            return false;
        }

        /// <summary>
        /// sets the status of the button to red/green depending upon the connection status.
        /// </summary>
        /// <param name="Server"></param>
        /// <param name="status"></param>
        public void Status(string Server, bool status)
        {
            // BeginInvoke queues the call and returns at once, so a caller on a worker thread does
            // not wait for the colour change.
            if (_mainForm.InvokeRequired)
            {
                _mainForm.BeginInvoke((MethodInvoker)delegate { Status(Server, status); });
                return;
            }
            // Only the exact string "TS" selects the trading-server button; every other server
            // name, whatever its case, is treated as the feed server.
            if (Server.Equals("TS"))
            {
                if (status)
                {
                    // Like FeedNameWithProtocol, this method re-posts itself to the UI thread
                    // when called from a worker thread, so the BackColor writes run on the UI
                    // thread.
                    _mainForm.btnTS.BackColor = System.Drawing.Color.Lime;
                }
                else
                {
                    // The colour is set before CloseLiveChatOff, so the button already shows red
                    // even if that call fails.
                    _mainForm.btnTS.BackColor = System.Drawing.Color.Red;
                    // The method runs on the UI thread (it re-posts itself above), so
                    // CloseLiveChatOff is called directly.
                    CloseLiveChatOff();
                }
            }
            else
            {
                if (status)
                {

                    // The colour must be set before FeedNameWithProtocol, because that method
                    // picks the label by reading this BackColor.
                    _mainForm.btnFS.BackColor = System.Drawing.Color.Lime;
                    FeedNameWithProtocol();
                }
                else
                {
                    _mainForm.btnFS.BackColor = System.Drawing.Color.Red;
                    FeedNameWithProtocol();

                }
            }
        }
        //set Feed button text with protocol
        private void FeedNameWithProtocol()
        {
            try
            {
                // When called off the UI thread, the method re-posts itself to btnFS and returns
                // without touching the button; the queued call then runs the else branch.
                if (_mainForm.btnFS.InvokeRequired)
                {
                    _mainForm.btnFS.BeginInvoke(new setMsgStatusBar(FeedNameWithProtocol));
                }
                else
                {
                    // The label depends only on whether the button is red. For example, a non-red
                    // button with DfcServiceProtocol "udp" gets the text "Feed(UDP)", while
                    // "multicast" in any case gets the shortened "Feed(MCast)".
                    if (_mainForm.btnFS.BackColor.Equals(System.Drawing.Color.Red))
                    {
                        _mainForm.btnFS.Text = "Feed";
                    }
                    else
                    {
                        if (ConfigurationService.DfcServiceProtocol.ToUpper().Equals("MULTICAST"))
                        {
                            _mainForm.btnFS.Text = "Feed(MCast)";
                        }
                        else
                        {
                            _mainForm.btnFS.Text = "Feed" + "(" + ConfigurationService.DfcServiceProtocol.ToUpper() + ")";
                        }
                    }
                }
            }
            catch
            { 
            }
        }
        //Set Opposite color for client and dealer

        public void GetDealerClientOppositeColor()
        {
            try
            {
                int intValue;

                using (PreferencesDAL preferencesDAL = new PreferencesDAL())
                {
                    // If this query or the DAL throws, the empty catch leaves
                    // PreferencesController.ApplyClientDealerOppositeColor at whatever value it
                    // held before.
                    intValue = preferencesDAL.FetchValue("select applyTheam from OtherPreferences");
                }
                
                // Value 2 turns the opposite colours on for everyone. Value 3 turns them on only
                // for member id DORDERIO with trading source "7". For example, value 3 for any
                // other member sets false.
                if (intValue.Equals(2))
                {
                    PreferencesController.ApplyClientDealerOppositeColor = true;
                }
                else if (ConfigurationService.GetMemberId().Equals("DORDERIO") && ConfigurationService.getTradingSource().Equals("7") && intValue.Equals(3))
                {
                    PreferencesController.ApplyClientDealerOppositeColor = true;
                }
                else
                {
                    PreferencesController.ApplyClientDealerOppositeColor = false;
                }
            }
            catch
            {
                
            }
        }
       
        public void SetMainFormInstance(Form mainForm)
        {
            try
            {
                // The preference is read before _mainForm is assigned; this is possible because
                // the method does not touch the form.
                GetDealerClientOppositeColor();
                // If mainForm is not a MainForm, the cast throws and the catch skips every step
                // below it. The display thread and DelPopUpMsg are still set up.
                _mainForm = (MainForm)mainForm;
                // Each call adds these handlers again, so calling this method twice for the same
                // form runs each handler twice per event.
                _mainForm.securityToolbar1.FetchValues += new EltaDor.UI.CustomControls.SecurityToolBarDelegate(securityToolbar1_FetchValues);
                _mainForm.Resize += new EventHandler(_mainForm_Resize);
                _mainForm.securityToolbar1.OpenNetPosition += new EltaDor.UI.CustomControls.OpenNetPositionReport(securityToolbar1_OpenNetPosition);
                _mainForm.securityToolbar1.OpenAssetsReport += new EltaDor.UI.CustomControls.OpenNetPositionReport(securityToolbar1_OpenAssetsReport);

                // The cache is refreshed before the menu XML is loaded; HandleShortCutKeySchemes
                // then runs after xml is filled.
                EltaDor.Framework.EltaDorApplication.RefreshXMLInCache();
                loadMenuXML();
                HandleShortCutKeySchemes(true);

                // setting popup message properties.
                niPopUpMessage.Visible = true;
                niPopUpMessage.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                // A missing or unreadable icon file throws here, which leaves the notify-icon text
                // unset.
                niPopUpMessage.Icon = new System.Drawing.Icon(ConfigurationService.FTIconPath);

                // set trading source
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    niPopUpMessage.Text = "MarketPulse";
                }
                else
                {
                    niPopUpMessage.Text = "EltaDor";
                }
            }
            catch
            {

            }
            // The thread is created and started outside the try, so it runs whether or not the
            // form setup above succeeded.
            Thread t = null;
            t = new Thread(new ThreadStart(startProcessingDisplayMessage));
            t.Start();

            // DelPopUpMsg is assigned only after the thread has been started.
            DelPopUpMsg = new DisplayPopUpMsg(DisplayPopUpBox);
        }
        public void loadMenuXML()
        {
            // A fresh XmlDocument replaces the old one, so GetNPShortcut and loadMenu always read
            // the most recently loaded file. A missing or malformed file makes Load throw to the
            // caller.
            xml = new XmlDocument();
            xml.Load(ConfigurationService.getMenuItemsInfo());
        }

        //check Form opening status 
        private void ShowOpenWindow(object sender, EventArgs e)
        {
            try
            {
                bool IsWindowOpen;
                // For each open MDI child, the method searches the drop-down for an item with the
                // same title. It checks the item if that child is the active one and unchecks it
                // otherwise, and adds a new item when no title matches. Items for closed windows
                // are left in place.
                foreach (Form frm1 in _mainForm.MdiChildren)
                {
                    IsWindowOpen = false;
                    foreach (ToolStripMenuItem tsdbItem in _mainForm.tsddBtnOpenWindow.DropDownItems)
                    {
                        // Matching is by title text, so two children with the same title share one
                        // item, and the last child processed decides its check mark.
                        if (tsdbItem.Text == frm1.Text)
                        {
                            if (frm1.Equals((Form)_mainForm.ActiveMdiChild))
                            {
                                tsdbItem.Checked = true;
                            }
                            else
                            {
                                tsdbItem.Checked = false;
                            }
                            IsWindowOpen = true;
                        }
                    }
                    if (!IsWindowOpen)
                    {
                        ToolStripMenuItem tsItem = new ToolStripMenuItem(frm1.Text);

                        if (frm1.Equals((Form)_mainForm.ActiveMdiChild))
                        {
                            tsItem.Checked = true;
                        }
                        else
                        {
                            tsItem.Checked = false;
                        }

                        _mainForm.tsddBtnOpenWindow.DropDownItems.Add(tsItem);
                    }
                }
            }
            catch { }
        }
        //Find a match in open form list and button list, if it doesn't find a match then add it
        //parameter:- none
        private void ShowHideOpenWindow()
        {
            try
            {
                // Here true means that no drop-down item with the child's title has been found
                // yet, so the title must be added.
                bool IsWindowOpen = true;
                // MdiChildren returns an empty array rather than null, so this clear runs
                // when no children are open.
                if (_mainForm.MdiChildren.Length == 0)
                {
                    // The list is cleared only when no child is open. While at least one child
                    // remains, titles of closed windows stay in the drop-down.
                    _mainForm.tsddBtnOpenWindow.DropDownItems.Clear();
                }
                foreach (Form frm1 in _mainForm.MdiChildren)
                {
                    IsWindowOpen = true;
                    foreach (ToolStripItem tsItem in _mainForm.tsddBtnOpenWindow.DropDownItems)
                    {
                        if (tsItem.Text == frm1.Text)
                        {
                            IsWindowOpen = false;
                            break;
                        }
                    }
                    if (IsWindowOpen)
                    {
                        _mainForm.tsddBtnOpenWindow.DropDownItems.Add(frm1.Text);
                    }
                }
            }
            catch { }
        }

        public void loadMenu()
        {
            // clear the files, buttons and Dropdowns.
            try
            {
                // Menu For Ribbon Control
                if (PreferencesController.MPIsEnableIconAndText)
                {
                    // Removing the handler before adding it keeps exactly one subscription,
                    // however many times loadMenu runs.
                    _mainForm.tsddBtnOpenWindow.Click -= new EventHandler(ShowOpenWindow);
                    _mainForm.tsddBtnOpenWindow.Click += new EventHandler(ShowOpenWindow);

                    RibbonControlEnableDisable();
                }

                //clear the hastable of the menus loaded previously.
                ConfigurationService.htMenus.Clear();
                // The menu tables, the menu strip and the shortcut table are emptied before the
                // rebuild, so reloading does not duplicate entries.
                menuItemDetails.Clear();
                _mainForm.mainMenu.Items.Clear();
                // and clear the keyboard shortcuts
                ConfigurationService.htShortcutKeys.Clear();

                // Changes For Ribbon Control
                if (PreferencesController.MPIsEnableIconAndText)
                {
                    // In ribbon mode the login and trading items show only while logged in, and
                    // change-password shows only while logged out.
                    if (PREFERED_LOGIN_STATUS.ToUpper().Equals("LOGOUT"))
                    {
                        _mainForm.loginToolStripMenuItem.Visible = false;
                        _mainForm.tradingToolStripMenuItem.Visible = false;
                        _mainForm.tsMenuChangePwd.Visible = true;
                    }
                    else
                    {
                        _mainForm.loginToolStripMenuItem.Visible = true;
                        _mainForm.tradingToolStripMenuItem.Visible = true;
                        _mainForm.tsMenuChangePwd.Visible = false;
                    }
                }

                // A top-level Menuitem is built only when all of these hold: it has no type
                // attribute, it is not marked visible="false", it has display text, its enablefor
                // list contains the current exchange, and the login-status test below passes.
                foreach (XmlNode menuItem in xml.SelectNodes("Menus/Menuitem"))
                {
                    // Get its top-level menu and check if it's visible.

                    // perform checks for visibility, exchange.
                    if (menuItem.Attributes[MENUITEM_ATTRIBUTE_TYPE] == null)
                    {
                        if (menuItem.Attributes[MENUITEM_ATTRIBUTE_VISIBLE] == null ||
                            !(menuItem.Attributes[MENUITEM_ATTRIBUTE_VISIBLE].Value.ToUpper() == "FALSE"))
                        {
                            if (menuItem.Attributes[MENUITEM_ATTRIBUTE_DISPLAYTEXT] != null)
                            {
                                // The attribute value is upper-cased but PREFERED_EXCHANGE is not,
                                // so the exchange must already be upper case to match. This is a
                                // substring test: an enablefor value of "NSE,BSE" admits exchange
                                // "NSE".
                                if (menuItem.Attributes[MENUITEM_ATTRIBUTE_ENABLEFOR] == null ||
                                    menuItem.Attributes[MENUITEM_ATTRIBUTE_ENABLEFOR].Value.ToUpper().Contains(PREFERED_EXCHANGE))
                                {
                                    // check if the menu item is sensitive to loginstatus.
                                    // first check if it doesn't have any value specified (meaning it is always enabled).
                                    if (menuItem.Attributes[MENUITEM_ATTRIBUTE_ENABLEWHILE] == null ||
                                        menuItem.Attributes[MENUITEM_ATTRIBUTE_ENABLEWHILE].Value.ToUpper().Contains(PREFERED_LOGIN_STATUS.ToUpper())
                                        || (menuItem.Attributes[MENUITEM_ATTRIBUTE_DISABLEWHILE] != null && (menuItem.Attributes[MENUITEM_ATTRIBUTE_DISABLEWHILE].Value.ToUpper()).Contains(PREFERED_LOGIN_STATUS.ToUpper())))
                                    {

                                        // The web-link menu takes its own path: it gets no Name,
                                        // no DropDownOpening handler and no child items from the
                                        // XML, because its entries come from GetWebLinkURL
                                        // instead.
                                        if (menuItem.Attributes[MENUITEM_ATTRIBUTE_ID].Value.ToString() == "mnuWebLink")
                                        {
                                            ToolStripMenuItem topMenuItem = new ToolStripMenuItem(menuItem.Attributes[MENUITEM_ATTRIBUTE_DISPLAYTEXT].Value);

                                            // For the company matching Company_CALVITIX, the XML
                                            // display text is replaced by "My &Services".
                                            if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                            {
                                                topMenuItem.Text = "My &Services";
                                            }
                                            AddWebLinkMenu(topMenuItem);
                                            _mainForm.mainMenu.Items.Add(topMenuItem);

                                        }
                                        else
                                        {
                                            ToolStripMenuItem topMenuItem = new ToolStripMenuItem(menuItem.Attributes[MENUITEM_ATTRIBUTE_DISPLAYTEXT].Value);

                                            // The item marked as the window list becomes the
                                            // MdiWindowListItem, so WinForms appends the open MDI
                                            // children to it.
                                            if (menuItem.Attributes[MENUITEM_ATTRIBUTE_ISWINDOWLIST] != null && menuItem.Attributes[MENUITEM_ATTRIBUTE_ISWINDOWLIST].Value.ToUpper().Contains("TRUE"))
                                                _mainForm.mainMenu.MdiWindowListItem = topMenuItem;

                                            // An item reaches this point either because
                                            // enablewhile matches or because disablewhile matches.
                                            // For example, with disablewhile="LOGOUT" and status
                                            // "Logout", the item passes the filter above but is
                                            // disabled here, so it stays visible but greyed.
                                            topMenuItem.Enabled = true;
                                            if (menuItem.Attributes[MENUITEM_ATTRIBUTE_DISABLEWHILE] != null && (menuItem.Attributes[MENUITEM_ATTRIBUTE_DISABLEWHILE].Value.ToUpper()).Contains(PREFERED_LOGIN_STATUS.ToUpper()))
                                            {
                                                topMenuItem.Enabled = false;
                                            }
                                            // DOWNLOAD_COMPLETE is a string, so only the text
                                            // "false" (in any case) counts as an unfinished
                                            // download.
                                            if (menuItem.Attributes[MENUITEM_ATTRIBUTE_ISDOWNLOAD] != null && (menuItem.Attributes[MENUITEM_ATTRIBUTE_ISDOWNLOAD].Value.ToUpper()).Contains("TRUE") && DOWNLOAD_COMPLETE.ToUpper() == "FALSE")
                                            {
                                                topMenuItem.Enabled = false;
                                            }

                                            // add child menu items (if any).
                                            if (menuItem.ChildNodes.Count > 0)
                                                addChildMenu(topMenuItem, menuItem);

                                            // The Name is set after the item is added; items
                                            // looked up by name, as in MenuPerformClick, rely on
                                            // it being set here.
                                            _mainForm.mainMenu.Items.Add(topMenuItem);
                                            topMenuItem.Name = menuItem.Attributes[MENUITEM_ATTRIBUTE_ID].Value;
                                            topMenuItem.DropDownOpening += new EventHandler(menuItem_DropDownOpening);

                                            // for Order Menu item
                                            if (topMenuItem.Name == "mnuorder")
                                            {
                                                // for Ribbon Control
                                                if (PreferencesController.MPIsEnableIconAndText)
                                                    RibbonMenuClickEvent(topMenuItem.Name);

                                                //to close Quick order window , if it's opened
                                                topMenuItem.DropDownClosed += new EventHandler(menuItem_DropDownClosed);
                                            }
                                            // For trading source "7", the mutual-fund menu is
                                            // built and then hidden rather than skipped, so it can
                                            // still be found by name.
                                            if (ConfigurationService.getTradingSource().Equals("7") && topMenuItem.Name.Equals("mnuMutualFund"))
                                            {
                                                //do not show mnuMutualFund
                                                topMenuItem.Visible = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // set up other tools.
                if (PREFERED_LOGIN_STATUS.ToString().ToUpper().Equals("LOGOUT"))
                {
                    // While logged out, every tool-strip item except tsbtnlogin is disabled. The
                    // strip must contain an item named tsbtnlogin, or the lookup throws and the
                    // catch below runs.
                    foreach (ToolStripItem toolitem in _mainForm.toolStripEx1.Items)
                    {
                        // ignore for login tool item as it should be enabled all the time.
                        if (toolitem.Name != _mainForm.toolStripEx1.Items["tsbtnlogin"].Name)
                            toolitem.Enabled = false;
                    }
                }
                // The quick-access menu is built last, with the upper-cased login status.
                AddQuickAccessMenu(PREFERED_LOGIN_STATUS.ToString().ToUpper());
            }
            catch
            {
                // Any exception leaves the menu partly built and sets _loadMenu to false; nothing
                // in this method sets it back to true.
                _loadMenu = false;
            }
        }
        //creates Weblink

        private void AddWebLinkMenu(ToolStripMenuItem menuItem)
        {
            try
            {
                // NameValueCollection keeps its keys in insertion order. GetKey walks the distinct
                // keys, and for a key that was added twice, Get returns its values joined by
                // commas.
                NameValueCollection WebLinkURL = ConfigurationService.GetWebLinkURL();
                string key_name = string.Empty;
                string key_URL = string.Empty;
                if (WebLinkURL != null)
                {
                    // In ribbon mode, the links go into the ribbon's tscboWeblink drop-down;
                    // otherwise they go under the menuItem passed in. Apart from the target, the
                    // two loops are the same.
                    if (PreferencesController.MPIsEnableIconAndText)
                    {
                        for (int count = 0; count < WebLinkURL.Count; count++)
                        {

                            // The item is created before the filters, so a link that the filters
                            // reject is simply discarded.
                            ToolStripMenuItem tsb = new ToolStripMenuItem();
                            key_name = WebLinkURL.GetKey(count);

                            // Each of the four special links is kept only when its Show flag is
                            // true; every other key always passes all four tests.
                            if (ConfigurationService.FundTransferShow() || !(key_name.Equals("Fund Transfer")))
                            {
                                if (ConfigurationService.FundWithdrawalShow() || !(key_name.Equals("Fund Withdrawal")))
                                {
                                    if (ConfigurationService.BackOfficeShow() || !(key_name.Equals("Back Office")))
                                    {
                                        if (ConfigurationService.ThirdPartyLinkShow() || !(key_name.Equals("ThirdParty Link")))
                                        {
                                            tsb.Name = key_name;
                                            tsb.Text = key_name;

                                            // The value is looked up by key rather than by index,
                                            // so duplicate keys return the joined values described
                                            // above.
                                            key_URL = WebLinkURL.Get(key_name);

                                            //To check whether the URL is with default query string like ClientCode,SessionNo and Source and append those params in case of FundTransfer,FundWithdrawal,BackOffice and ThirdPartyLink

                                            if (key_name.Equals("Fund Transfer") || key_name.Equals("Fund Withdrawal") || key_name.Equals("Back Office") || key_name.Equals("ThirdParty Link"))
                                            {
                                                if (!key_URL.ToLower().Contains("?clientcode=$clientcode$&"))
                                                {
                                                    key_URL = key_URL + "?ClientCode=$ClientCode$&SessionNo=$SessionNo$&LoginName=$LoginName$&Source=7";
                                                }
                                            }

                                            // The final URL is kept in Tag, where
                                            // WebLink_ClickEvent can read it from the clicked
                                            // item.
                                            tsb.Tag = key_URL;
                                            _mainForm.tscboWeblink.DropDownItems.Add(tsb);

                                            tsb.Click += new EventHandler(WebLink_ClickEvent);
                                            // The Company Synopsis URL is also stored on
                                            // ConfigurationService, after any query-string change.
                                            if (key_name.ToUpper().Equals("COMPANY SYNOPSIS"))
                                            {
                                                ConfigurationService._companySynopsis = key_URL;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-ribbon path: the same filtering and URL building as above, adding
                        // items under the passed menu item.
                        for (int count = 0; count < WebLinkURL.Count; count++)
                        {
                            ToolStripMenuItem tsb = new ToolStripMenuItem();
                            key_name = WebLinkURL.GetKey(count);

                            if (ConfigurationService.FundTransferShow() || !(key_name.Equals("Fund Transfer")))
                            {
                                if (ConfigurationService.FundWithdrawalShow() || !(key_name.Equals("Fund Withdrawal")))
                                {
                                    if (ConfigurationService.BackOfficeShow() || !(key_name.Equals("Back Office")))
                                    {
                                        if (ConfigurationService.ThirdPartyLinkShow() || !(key_name.Equals("ThirdParty Link")))
                                        {
                                            tsb.Name = key_name;
                                            tsb.Text = key_name;

                                            key_URL = WebLinkURL.Get(key_name);

                                            //To check whether the URL is with default query string like ClientCode,SessionNo and Source and append those params in case of FundTransfer,FundWithdrawal,BackOffice and ThirdPartyLink

                                            if (key_name.Equals("Fund Transfer") || key_name.Equals("Fund Withdrawal") || key_name.Equals("Back Office") || key_name.Equals("ThirdParty Link"))
                                            {
                                                if (!key_URL.ToLower().Contains("?clientcode=$clientcode$&"))
                                                {
                                                    key_URL = key_URL + "?ClientCode=$ClientCode$&SessionNo=$SessionNo$&LoginName=$LoginName$&Source=7";
                                                }
                                            }

                                            tsb.Tag = key_URL;
                                            // The items are added to the menu passed in by
                                            // loadMenu, which adds that menu to the main strip
                                            // only after this returns.
                                            menuItem.DropDownItems.Add(tsb);

                                            tsb.Click += new EventHandler(WebLink_ClickEvent);
                                            if (key_name.ToUpper().Equals("COMPANY SYNOPSIS"))
                                            {
                                                ConfigurationService._companySynopsis = key_URL;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch
            { }
        }

        //To Open Order Entry window,Change Password 
        private void MenuPerformClick(string Menuid)
        {
            #region Perform Click
            System.Windows.Forms.ToolStripItem[] ToolStripNormalMenu = null;
            // Find with true searches nested drop-downs as well, matching on the Name property; a
            // null or empty Menuid makes Find throw.
            ToolStripNormalMenu = _mainForm.mainMenu.Items.Find(Menuid, true);
            if (ToolStripNormalMenu != null && ToolStripNormalMenu.Length > 0)
            {
                // Only the first match is clicked. Disabled items ignore PerformClick, so a menu
                // item disabled by the login-status rules does nothing here.
                ToolStripNormalMenu[0].PerformClick();
            }
            #endregion Perform Click
        }
    }
}
