/*
 * Builds the main window's drop-down menus from an XML menu definition, turning each Menuitem
 * element under a node into a separator or a ToolStripMenuItem and recursing into nested Menuitem
 * elements. Items are first filtered by exchange, login status, trading source, member ID and a
 * set of fixed IDs. Items that pass get text, check state, shortcut keys and enabled state, then
 * are attached to their parent's drop-down. Command items are also wired to shared click handlers,
 * mirrored onto a matching toolStripEx1 button and ribbon entries when MPIsEnableIconAndText is
 * set, and recorded in menuItemDetails, htMenus and htShortcutKeys. The menuID field is shared
 * state rewritten for each child and by every recursive call, and several steps also change the
 * main form's toolbar, tab strip and labels.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Syncfusion.Windows.Forms.Tools;

using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;
using EltaDor.Framework;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController : IMainController
    {
        #region Private Methods

        /// <summary>
        /// Fills menuItem's drop-down from the Menuitem children of node, calling itself for any
        /// child that has nested nodes. The parent item must already exist. Children are added in
        /// document order, so the XML order is the on-screen order.
        /// </summary>
        private void addChildMenu(ToolStripMenuItem menuItem, XmlNode node)
        {            
            // The relative XPath "Menuitem" selects only direct child elements with that name;
            // deeper levels are reached through the recursive call further down, not here.
            foreach (XmlNode childnode in node.SelectNodes("Menuitem"))
            {
                // EnableFor is a case-sensitive substring test against the preferred exchange. For
                // example, EnableFor "NSE,BSE" with PREFERED_EXCHANGE "NSE" keeps the item, and a
                // missing attribute keeps it for every exchange.
                if (childnode.Attributes[MENUITEM_ATTRIBUTE_ENABLEFOR] == null || childnode.Attributes[MENUITEM_ATTRIBUTE_ENABLEFOR].Value.Contains(PREFERED_EXCHANGE))
                {
                    // An item is kept when it has no EnableWhile, when EnableWhile contains the
                    // login status, or when DisableWhile contains it. Items kept by the
                    // DisableWhile clause are built but greyed out later. All comparisons are
                    // case-insensitive.
                    if (childnode.Attributes[MENUITEM_ATTRIBUTE_ENABLEWHILE] == null || childnode.Attributes[MENUITEM_ATTRIBUTE_ENABLEWHILE].Value.ToUpper().Contains(PREFERED_LOGIN_STATUS.ToUpper()) || (childnode.Attributes[MENUITEM_ATTRIBUTE_DISABLEWHILE] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_DISABLEWHILE].Value.ToUpper().Contains(PREFERED_LOGIN_STATUS.ToUpper())))
                    {                                                  
                        // menuID is a field, not a local, so when the ID attribute is absent it
                        // keeps the previous child's value. Every menuID test below reads this
                        // shared value.
                        if (childnode.Attributes["ID"].Value != null)
                        {
                            menuID = childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value.ToString();                            
                        }

                        // Any Type value other than the four listed falls through the switch
                        // without a default, so that child produces nothing at all.
                        switch (childnode.Attributes[MENUITEM_ATTRIBUTE_TYPE].Value)
                        {
                            // The label must match the XML Type text exactly; a separator only
                            // appends a line and skips all registration below.
                            case "Seperator":
                                {
                                    ToolStripSeparator tsitem = new ToolStripSeparator();
                                    menuItem.DropDownItems.Add(tsitem);
                                    break;
                                }
                            // The three command types share one build path. The Type is tested
                            // again near the end to decide which click handler, if any, to attach.
                            case "NoCommand":
                            case "FormCommand":
                            case "UserCommand":
                                {
                                    // A continue inside this switch moves the foreach on to the
                                    // next child. A skipped item is never added, has no shortcut
                                    // and is not recorded in any lookup table.
                                    if (menuID == "mnuTopGainersLosersWithFilter" || menuID == "mnuMostActiveSecuritiesWithfilter" || menuID == "mnuTipofday" || menuID == "mnuSearch") continue;

                                    // Outside trading source "7", the change-trade-password item
                                    // is dropped. When MPIsEnableIconAndText is set, the form's
                                    // separate tradingToolStripMenuItem is hidden too, so both
                                    // places stay consistent.
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7") && (menuID.Equals("mnuChangeTradePasswordAfterLogin")))
                                    {
                                        if (PreferencesController.MPIsEnableIconAndText)
                                        {
                                            _mainForm.tradingToolStripMenuItem.Visible = false;
                                        }
                                        continue;
                                    }

                                    // This swap item only exists for trading source "7".
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        if (menuID.Equals("mnuSwapMarketPulse")) continue;
                                    }

                                    // For one specific member ID constant, both after-login
                                    // password items are removed. Each also hides its counterpart
                                    // item on the form when icons and text are enabled.
                                    if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_MELVATOR))
                                    {
                                        if (menuID.Equals("mnuChangeTradePasswordAfterLogin")) 
                                        {
                                            if (PreferencesController.MPIsEnableIconAndText)
                                            {
                                                _mainForm.tradingToolStripMenuItem.Visible = false;
                                            }
                                            continue;
                                        }
                                        if (menuID.Equals("mnuChangePasswordAfterLogin")) 
                                        {
                                            if (PreferencesController.MPIsEnableIconAndText)
                                            {
                                                _mainForm.loginToolStripMenuItem.Visible = false;
                                            }
                                            continue;
                                        }
                                    }

                                    // The calculator entry is always left out of the menu
                                    // regardless of configuration.
                                    if (menuID.Equals("mnuCalculator"))
                                    {
                                        continue;
                                    }

                                    // Under trading source "7", the net-position item is dropped,
                                    // and its form-level counterpart is hidden when icons and text
                                    // are enabled.
                                    if (menuID.Equals("mnuMyNetposition") && ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        if (PreferencesController.MPIsEnableIconAndText)
                                        {
                                            _mainForm.myNetPositionToolStripMenuItem.Visible = false;
                                        }
                                        continue;
                                    }

                                    // Client group mapping is left out under trading source "7".
                                    if (menuID.Equals("mnuClientGroupMapping") && ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        continue;
                                    }

                                    // The online backup item appears only when the configuration
                                    // reports online backup as available.
                                    if (menuID == "mnuOnlineBackup" && !(ConfigurationService.IsOnlineBackup()))
                                    {
                                        continue;
                                    }

                                    // This tests the parent's name, not the child's. The handler
                                    // is removed before it is added, so it stays attached once no
                                    // matter how many children qualify under these parents.
                                    if (menuItem.Name == "mnuBulkOrdersView" || menuItem.Name == "mnuOrdersView")
                                    {
                                        menuItem.DropDownOpening -= new EventHandler(menuItem_DropDownOpening);
                                        menuItem.DropDownOpening += new EventHandler(menuItem_DropDownOpening);
                                    }

                                    // Visible is read from childnode. DisplayText is read from the
                                    // parent node, so every child shares the parent's result there.
                                    // The text used below, however, always comes from childnode's
                                    // DisplayText.
                                    if (childnode.Attributes[MENUITEM_ATTRIBUTE_VISIBLE] == null || childnode.Attributes["Visible"].Value.ToUpper() != ("FALSE"))
                                    {
                                        if (node.Attributes[MENUITEM_ATTRIBUTE_DISPLAYTEXT] != null)
                                        {
                                            // The two About checks are mutually exclusive on
                                            // trading source "7". They overwrite the DisplayText
                                            // attribute in the XML node itself, so the change
                                            // persists in the loaded document for any later
                                            // reader.
                                            if (menuID.Equals("mnuAboutEltaDor") && (!ConfigurationService.getTradingSource().Trim().Equals("7")))
                                            {
                                                childnode.Attributes["DisplayText"].Value = "&About EltaDor...";
                                            }

                                            if (menuID.Equals("mnuAboutEltaDor") && (ConfigurationService.getTradingSource().Trim().Equals("7")))
                                            {
                                                childnode.Attributes["DisplayText"].Value = "&About Market Pulse...";
                                            }
                                            // The new item's caption comes from the child's
                                            // DisplayText, so a & in it marks the access key, as
                                            // in "&About...".
                                            ToolStripMenuItem tsitem1 = new ToolStripMenuItem(childnode.Attributes["DisplayText"].Value);

                                            // CheckOnClick is only ever switched on here, when the
                                            // attribute reads "true" in any case. Otherwise it
                                            // keeps the ToolStripMenuItem default.
                                            if (childnode.Attributes[MENUITEM_ATTRIBUTE_CHECKONCLICK] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_CHECKONCLICK].Value != null)
                                            {
                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_CHECKONCLICK].Value.ToUpper() == "TRUE")
                                                {
                                                    tsitem1.CheckOnClick = true;
                                                }
                                            }

                                            // The presence of the Checked attribute decides
                                            // whether check state is applied at all.
                                            // PreferencesChanges then chooses the source:
                                            // CurrentCheckedStatus for saved preferences, or
                                            // Checked for the XML default.
                                            if (childnode.Attributes[MENUITEM_ATTRIBUTE_CHECKED] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_CHECKED].Value != null)
                                            {
                                                if (PreferencesChanges)
                                                {
                                                    // The CurrentCheckedStatus attribute must exist
                                                    // whenever Checked does and preferences have
                                                    // changed, because its Value is read without a null
                                                    // test.
                                                    if (childnode.Attributes[MENUITEM_ATTRIBUTE_CURRENTCHECKEDSTATUS].Value.ToUpper() == "TRUE")
                                                    {
                                                        tsitem1.Checked = true;
                                                        if (childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value == "mnuTickerSpot")
                                                        {
                                                            // The two ticker items start their ticker when
                                                            // restored as checked. If AddAndShowTicker returns
                                                            // false, the item is unchecked so the menu matches
                                                            // what is actually shown.
                                                            if (!_mainForm.AddAndShowTicker(_mainForm.tickerSpot, tsitem1.Checked))
                                                            {
                                                                tsitem1.Checked = false;
                                                            }

                                                        }
                                                        else if (childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value == "mnuTickerTrades")
                                                        {
                                                            if (!_mainForm.AddAndShowTicker(_mainForm.tickerTrades, tsitem1.Checked))
                                                            {
                                                                tsitem1.Checked = false;
                                                            }

                                                        }
                                                    }
                                                    else
                                                    {
                                                        tsitem1.Checked = false;
                                                    }
                                                }
                                                else
                                                {
                                                    if (childnode.Attributes[MENUITEM_ATTRIBUTE_CHECKED].Value.ToUpper() == "TRUE")
                                                    {
                                                        tsitem1.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        tsitem1.Checked = false;
                                                    }
                                                }
                                            }

                                            #region ShortcutKey

                                            // Stays null when no usable shortcut attribute exists.
                                            // Later steps test for null to decide whether to build
                                            // a tooltip and wire the toolbar button.
                                            string shortCutKeys = null;

                                            // Only "NSE" (any case) uses the NSE shortcut
                                            // attribute; every other exchange falls back to the
                                            // BSE attribute. An empty attribute value counts as no
                                            // shortcut.
                                            if (PREFERED_EXCHANGE.ToUpper() == "NSE")
                                            {
                                                if ((childnode.Attributes[MENUITEM_ATTRIBUTE_SHORTCUTKEYSNSE] != null) && childnode.Attributes[MENUITEM_ATTRIBUTE_SHORTCUTKEYSNSE].Value != null && !childnode.Attributes[MENUITEM_ATTRIBUTE_SHORTCUTKEYSNSE].Value.Equals(String.Empty))
                                                {
                                                    shortCutKeys = childnode.Attributes[MENUITEM_ATTRIBUTE_SHORTCUTKEYSNSE].Value;
                                                }
                                            }
                                            else
                                            {
                                                if ((childnode.Attributes[MENUITEM_ATTRIBUTE_SHORTCUTKEYSBSE] != null) && childnode.Attributes[MENUITEM_ATTRIBUTE_SHORTCUTKEYSBSE].Value != null && !childnode.Attributes[MENUITEM_ATTRIBUTE_SHORTCUTKEYSBSE].Value.Equals(String.Empty))
                                                {
                                                    shortCutKeys = childnode.Attributes[MENUITEM_ATTRIBUTE_SHORTCUTKEYSBSE].Value;
                                                }
                                            }

                                            // After a successful login, the configuration item
                                            // loses its shortcut even when the XML defines one.
                                            if (menuID == "mnuConfiguration" && EltaDorApplication.DealerInfo.IsLoginSuccess) shortCutKeys = null;

                                            if (!string.IsNullOrEmpty(shortCutKeys))
                                            {
                                                // Tokens are space-separated Keys names parsed
                                                // without regard to case and OR-ed into one value.
                                                // For example, "Control S" becomes Keys.Control |
                                                // Keys.S, and doubled spaces yield empty tokens that
                                                // are skipped. Enum.Parse throws on a name that is
                                                // not a Keys member.
                                                Keys keyValue = Keys.None;
                                                string[] ShorCutSplit = shortCutKeys.Split(" ".ToCharArray());

                                                foreach (string ShorCutSplitValue in ShorCutSplit)
                                                {
                                                    if (!ShorCutSplitValue.Equals(String.Empty))
                                                    {
                                                        keyValue = keyValue | (Keys)Enum.Parse(typeof(Keys), ShorCutSplitValue, true);
                                                    }
                                                }

                                                // PageUp shortcuts get a custom display string built
                                                // from the split tokens. The CONTROL test runs
                                                // first, so a leading "Control" shows as "Ctrl". A
                                                // leading "S" shows as "Shift", but keyValue is
                                                // reset to None, so that combination is displayed
                                                // without being bound.
                                                if (shortCutKeys.Contains("PageUp"))
                                                {
                                                    if (ShorCutSplit[0].ToString().ToUpper() == "CONTROL")
                                                    {
                                                        ShorCutSplit[0] = "Ctrl";
                                                    }
                                                    if (ShorCutSplit[0].ToString().ToUpper() == "S")
                                                    {
                                                        ShorCutSplit[0] = "Shift";

                                                        keyValue = Keys.None;
                                                    }
                                                    // The pivot calculator shows two modifiers: "Control
                                                    // Shift PageUp" displays as "Ctrl + Shift + PageUp".
                                                    // Every other PageUp item shows one, such as "Ctrl +
                                                    // PageUp". A one-token string here would leave no
                                                    // second element to read.
                                                    if (menuID.Equals("mnuPivotCalculator"))
                                                    {
                                                        tsitem1.ShortcutKeyDisplayString = ShorCutSplit[0] + " + " + ShorCutSplit[1] + " + PageUp";
                                                    }
                                                    else
                                                    {
                                                        tsitem1.ShortcutKeyDisplayString = ShorCutSplit[0] + " + PageUp";
                                                    }
                                                }

                                                // Assigned even when the PageUp case reset keyValue
                                                // to None, so htShortcutKeys can record None for
                                                // such an item. menuID still names the current child
                                                // at this point because the recursive call happens
                                                // later.
                                                tsitem1.ShortcutKeys = keyValue;
                                                ConfigurationService.htShortcutKeys.Add(menuID, keyValue);
                                            }
                                            #endregion

                                            #region Toolbar

                                            // With no default workspace, the toolbar item starts
                                            // unchecked under trading source "6", or under "7"
                                            // when icons and text are off. A CurrentCheckedStatus
                                            // value in the next step overrides this.
                                            if (String.IsNullOrEmpty(PreferencesController.DefaultWorkSpace) && (menuID.Equals("mnuToolbar")))
                                            {
                                                if ((ConfigurationService.getTradingSource().Equals("6")) || ((ConfigurationService.getTradingSource().Equals("7")) && !(PreferencesController.MPIsEnableIconAndText)))
                                                    tsitem1.Checked = false;
                                            }

                                            // The saved toolbar state sets both the check mark and
                                            // the actual visibility of toolStripEx1, so the menu
                                            // and the toolbar cannot disagree after loading.
                                            if (menuID.Equals("mnuToolbar") && (childnode.Attributes[MENUITEM_ATTRIBUTE_CURRENTCHECKEDSTATUS].Value != null))
                                            {
                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_CURRENTCHECKEDSTATUS].Value.ToUpper().Equals("TRUE"))
                                                {
                                                    tsitem1.Checked = true;
                                                    _mainForm.toolStripEx1.Visible = true;
                                                }
                                                else
                                                {
                                                    tsitem1.Checked = false;
                                                    _mainForm.toolStripEx1.Visible = false;
                                                }
                                            }

                                            // Hiding the title bar collapses the message tabs:
                                            // flat buttons at a fixed 2-pixel height with blank
                                            // captions leave the tab pages without visible
                                            // headers. It also hides the depth label and the menu
                                            // text box and clears IsMessagebarHeader.
                                            if (menuID.Equals("mnuTitlebar") && (childnode.Attributes[MENUITEM_ATTRIBUTE_CURRENTCHECKEDSTATUS].Value != null) && (childnode.Attributes[MENUITEM_ATTRIBUTE_CURRENTCHECKEDSTATUS].Value.ToUpper().Equals("FALSE")))
                                            {
                                                IsMessagebarHeader = false;
                                                tsitem1.Checked = false;
                                                _mainForm.lblMDepthName.Visible = false;
                                                _mainForm.txtMenu.Visible = false;
                                                _mainForm.tabMessages.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
                                                _mainForm.tabMessages.ItemSize = new System.Drawing.Size(0, 2);
                                                _mainForm.tabMessages.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
                                                foreach (TabPage page in _mainForm.tabMessages.TabPages)
                                                {
                                                    page.Text = "";
                                                }
                                            }

                                            #endregion

                                            // Every item is set enabled or disabled here first.
                                            // The checks that follow can only disable, so this
                                            // reset must stay ahead of them or it would undo their
                                            // result.
                                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && menuID.Equals("mnuAutoHideMenu"))
                                            {
                                                tsitem1.Enabled = false;
                                            }
                                            else
                                            {
                                                tsitem1.Enabled = true;
                                            }

                                            // Combined net position stays enabled only when the
                                            // dealer's AccRefCodeList contains PREFERREDEXCHANGE,
                                            // compared case-insensitively.
                                            if (menuID.Equals("mnuCombinedNetPositionForm"))
                                            {
                                                if (!EltaDorApplication.DealerInfo.AccRefCodeList.ToUpper().Contains("PREFERREDEXCHANGE"))
                                                {
                                                    tsitem1.Enabled = false;
                                                }
                                            }

                                            // Under trading source "7", a dealer whose
                                            // ClientUserType is "D" sees change-trade-password
                                            // greyed out rather than removed.
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && menuID.Equals("mnuChangeTradePasswordAfterLogin") && EltaDorApplication.DealerInfo.ClientUserType.Equals("D"))
                                            {
                                                tsitem1.Enabled = false;
                                            }

                                            // The OFS NSE buy-order item is usable only when the
                                            // dealer's exchange list includes OFSNSE.
                                            if (menuID.Equals("mnuPlaceOFSNSEBuyOrders"))
                                            {
                                                if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                                                {
                                                    tsitem1.Enabled = false;
                                                }
                                            }

                                            // For this member under trading source "7", two items
                                            // are disabled. Every item built in this configuration
                                            // is also passed to RibbonMenuEnableDisable when icons
                                            // and text are on, not only the two disabled ones.
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                            {
                                                if (menuID == "mnuSystematicInvestmentPlanEquities")
                                                {
                                                    tsitem1.Enabled = false;
                                                }

                                                if (menuID == "mnuLiveChat")
                                                {
                                                    tsitem1.Enabled = false;
                                                }

                                                if (PreferencesController.MPIsEnableIconAndText)
                                                {
                                                    RibbonMenuEnableDisable(childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value);
                                                }
                                            }

                                            // Voice control help is disabled under trading source
                                            // "6".
                                            if (ConfigurationService.getTradingSource().Equals("6") && menuID.Equals("mnuVoiceControlHelp"))
                                            {
                                                tsitem1.Enabled = false;
                                            }

                                            // This is where items kept only by the DisableWhile
                                            // clause of the filter become visible but disabled,
                                            // with the ribbon entry updated to match.
                                            if (childnode.Attributes[MENUITEM_ATTRIBUTE_DISABLEWHILE] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_DISABLEWHILE].Value.ToUpper().Contains(PREFERED_LOGIN_STATUS.ToUpper()))
                                            {
                                                tsitem1.Enabled = false;
                                                if (PreferencesController.MPIsEnableIconAndText)
                                                {
                                                    RibbonMenuEnableDisable(childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value);
                                                }
                                            }

                                            // Download-dependent items stay disabled while
                                            // DOWNLOAD_COMPLETE reads "FALSE" in any case.
                                            if (childnode.Attributes[MENUITEM_ATTRIBUTE_ISDOWNLOAD] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_ISDOWNLOAD].Value.ToUpper().Contains("TRUE") && DOWNLOAD_COMPLETE.ToUpper() == "FALSE")
                                            {
                                                tsitem1.Enabled = false;
                                                if (PreferencesController.MPIsEnableIconAndText)
                                                {
                                                    RibbonMenuEnableDisable(childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value);
                                                }
                                            }                                            

                                            // The Name must be set before the recursive call and
                                            // before registration, because htMenus and the
                                            // QuickMenuRemoved test below use tsitem1.Name.
                                            tsitem1.Name = childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value;
                                            // ChildNodes counts any child node, so the recursive
                                            // call may find no Menuitem elements and add nothing.
                                            // That call rewrites menuID, which is why the code
                                            // after it reads IDs from childnode or tsitem1.Name
                                            // instead.
                                            if (childnode.ChildNodes.Count > 0)
                                            {
                                                addChildMenu(tsitem1, childnode);
                                            }
                                            if (menuItem != null)
                                            {
                                                menuItem.DropDownItems.Add(tsitem1);
                                            }

                                            // Holds toolbar buttons on toolStripEx1 whose name
                                            // matches the Toolbar attribute, searched through
                                            // nested items. Only the first match is used below.
                                            ToolStripItem[] payload = null;
                                            if (childnode.Attributes[MENUITEM_ATTRIBUTE_TOOLBAR] != null)
                                            {
                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_TOOLBAR].Value != null)
                                                { payload = _mainForm.toolStripEx1.Items.Find(childnode.Attributes[MENUITEM_ATTRIBUTE_TOOLBAR].Value, true); }
                                            }
                                           

                                            if (childnode.Attributes[MENUITEM_ATTRIBUTE_TYPE] != null)
                                            {

                                                // Repeats the switch label test; only command types
                                                // reach the handler wiring and table registration
                                                // below.
                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_TYPE].Value.ToString() == "FormCommand" || childnode.Attributes[MENUITEM_ATTRIBUTE_TYPE].Value.ToString() == "UserCommand" || childnode.Attributes[MENUITEM_ATTRIBUTE_TYPE].Value.ToString() == "NoCommand")
                                                {

                                                    if (childnode.Attributes[MENUITEM_ATTRIBUTE_TYPE].Value.ToString() == "FormCommand")
                                                    {
                                                        // Each item gets exactly one shared handler, which
                                                        // tells items apart by their sender. The ribbon
                                                        // entry with the same ID is wired as well when icons
                                                        // and text are on.
                                                        tsitem1.Click += new EventHandler(FormCommands_ClikEvent);
                                                        if (PreferencesController.MPIsEnableIconAndText)
                                                        {
                                                            RibbonMenuClickEvent(childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value);
                                                        }
                                                    }

                                                    if (childnode.Attributes[MENUITEM_ATTRIBUTE_TYPE].Value.ToString() == "UserCommand")
                                                    {
                                                        tsitem1.Click += new EventHandler(UserCommands_ClickEvent);
                                                        if (PreferencesController.MPIsEnableIconAndText)
                                                        {
                                                            RibbonMenuClickEvent(childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value);
                                                        }
                                                    }

                                                    // NoCommand items are left out of htMenus, as are
                                                    // disabled items and those listed in
                                                    // QuickMenuRemoved. Keys are the caption with &
                                                    // removed and trimmed, so "&Order Book..." is stored
                                                    // as "Order Book...".
                                                    if (childnode.Attributes[MENUITEM_ATTRIBUTE_TYPE].Value.ToString() != "NoCommand")
                                                    {
                                                        if (!(QuickMenuRemoved.Contains(tsitem1.Name)) && tsitem1.Enabled)
                                                        {
                                                            if (tsitem1.Name.Equals("mnuAdminMessages"))
                                                            {
                                                                // The admin messages item is also registered under a
                                                                // fixed caption alias, in addition to its own
                                                                // caption registered next.
                                                                ConfigurationService.htMenus.Add("Research / Intraday Call", "mnuAdminMessages");
                                                            }
                                                            // The ContainsKey test means that when two items
                                                            // share a caption, only the first one built keeps
                                                            // it.
                                                            if (!ConfigurationService.htMenus.ContainsKey(tsitem1.Text.Replace("&", "").Trim()))
                                                            {
                                                                ConfigurationService.htMenus.Add(tsitem1.Text.Replace("&", "").Trim(), tsitem1.Name);
                                                            }
                                                        }
                                                    }

                                                    if (payload != null && (payload).Length > 0)
                                                    {
                                                        // The modify and cancel order buttons always start
                                                        // disabled whatever the menu item's state. Every
                                                        // other matched button copies the menu item's
                                                        // enabled state.
                                                        if (payload[0].Name == "tsbtnModifyOrders" || payload[0].Name == "tsbtnCancelSelectedOrders" || payload[0].Name =="tsbtnCancelAllOrders")
                                                        {
                                                            payload[0].Enabled = false;
                                                        }
                                                        else
                                                        {
                                                            payload[0].Enabled = tsitem1.Enabled;
                                                        }
                                                        // The tooltip is the caption without &, "..." or
                                                        // parentheses. For example, "&Order Book..." with
                                                        // shortcut "Control S" gives "Order Book(Ctrl+S)".
                                                        // Parentheses become spaces rather than being
                                                        // removed.
                                                        string ToolTipValue = tsitem1.Text;
                                                        ToolTipValue = ToolTipValue.Replace("&", "");
                                                        ToolTipValue = ToolTipValue.Replace("...", "");
                                                        ToolTipValue = ToolTipValue.Replace('(', ' ');
                                                        ToolTipValue = ToolTipValue.Replace(')', ' ');

                                                        // The tooltip and toolbar click wiring happen only
                                                        // for items that have a shortcut. A toolbar button
                                                        // for an item without one keeps whatever tooltip and
                                                        // handlers it already had.
                                                        if (shortCutKeys != null)
                                                        {
                                                            if (shortCutKeys.Contains("Control"))
                                                            {
                                                                shortCutKeys = shortCutKeys.Replace("Control", "Ctrl");
                                                            }
                                                            shortCutKeys = shortCutKeys.Replace(' ', '+');
                                                            payload[0].ToolTipText = "";
                                                            payload[0].ToolTipText = ToolTipValue + "(" + shortCutKeys + ")";
                                                            // Removing before adding keeps one subscription when
                                                            // the menus are rebuilt. The logout button is routed
                                                            // to the user-command handler, and every other
                                                            // button to the form-command handler.
                                                            if(payload[0].Name!="tsbtnlogout"){
                                                                payload[0].Click -= new EventHandler(FormCommands_ClikEvent);
                                                                payload[0].Click += new EventHandler(FormCommands_ClikEvent);                                                                                                                                                                       
                                                            }else{
                                                                payload[0].Click -= new EventHandler(UserCommands_ClickEvent);
                                                                payload[0].Click += new EventHandler(UserCommands_ClickEvent);
                                                            }

                                                        }
                                                    }
                                                }

                                                #region Hashtable Logic

                                                // Form-opening details for the item. Each flag
                                                // becomes true only when its attribute is exactly
                                                // "True", so "true" or "TRUE" leave it false, and a
                                                // missing attribute leaves the Menuinfo default.
                                                Menuinfo menuinfo = new Menuinfo();

                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_ISMDICHILD] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_ISMDICHILD].Value != null)
                                                {
                                                    menuinfo.IsMdiChild = Convert.ToBoolean(childnode.Attributes[MENUITEM_ATTRIBUTE_ISMDICHILD].Value.Equals("True"));
                                                }

                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_FORMTEXT] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_FORMTEXT].Value != null)
                                                {
                                                    menuinfo.FormText = childnode.Attributes[MENUITEM_ATTRIBUTE_FORMTEXT].Value.ToString();
                                                }

                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_ISDIALOGBOX] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_ISDIALOGBOX].Value != null)
                                                {
                                                    menuinfo.IsDialogBox = Convert.ToBoolean(childnode.Attributes[MENUITEM_ATTRIBUTE_ISDIALOGBOX].Value.Equals("True"));
                                                }

                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_ISSINGLEINSTANCE] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_ISSINGLEINSTANCE].Value != null)
                                                {
                                                    menuinfo.IsSingleInstance = Convert.ToBoolean(childnode.Attributes[MENUITEM_ATTRIBUTE_ISSINGLEINSTANCE].Value.Equals("True"));
                                                }

                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_FORMTYPE] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_FORMTYPE].Value != null)
                                                {
                                                    menuinfo.FormType = childnode.Attributes[MENUITEM_ATTRIBUTE_FORMTYPE].Value.ToString();
                                                }

                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_ISORDERFORM] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_ISORDERFORM].Value != null)
                                                {
                                                    menuinfo.IsorderForm = Convert.ToBoolean(childnode.Attributes[MENUITEM_ATTRIBUTE_ISORDERFORM].Value.Equals("True"));
                                                }

                                                if (childnode.Attributes[MENUITEM_ATTRIBUTE_HELPTOPIC] != null && childnode.Attributes[MENUITEM_ATTRIBUTE_HELPTOPIC].Value != null)
                                                {
                                                    menuinfo.HelpTopic = childnode.Attributes[MENUITEM_ATTRIBUTE_HELPTOPIC].Value;
                                                }

                                                // Stored under the item's ID so click handlers can
                                                // look up how to open the form.
                                                menuItemDetails.Add(childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value, menuinfo);

                                                // The ribbon keeps its own table with the same
                                                // Menuinfo when icons and text are enabled.
                                                if (PreferencesController.MPIsEnableIconAndText)
                                                {
                                                    AddRibbonMenuinHashTable(childnode.Attributes[MENUITEM_ATTRIBUTE_ID].Value, menuinfo);
                                                }

                                                // The same Menuinfo object is stored a second time
                                                // under the toolbar button's name, so a click from
                                                // either the menu or the toolbar resolves to
                                                // identical settings.
                                                if (payload != null)
                                                {
                                                    if ((payload).Length > 0)
                                                    {
                                                        menuItemDetails.Add(childnode.Attributes[MENUITEM_ATTRIBUTE_TOOLBAR].Value, menuinfo);
                                                    }
                                                }
                                                #endregion
                                            }
                                        }
                                    }

                                    // Ends the command case. Items hidden by Visible="false", or
                                    // whose parent has no DisplayText, leave this case without
                                    // being built.
                                    break;
                                }                                                   
                        }
                    }
                }
            }
            
        }

        #endregion
    }
}
