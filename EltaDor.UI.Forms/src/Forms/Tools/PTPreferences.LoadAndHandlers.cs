/*
 * Sets up a preferences dialog when it loads, and keeps its many check boxes, combo boxes and text
 * fields consistent while the user edits them. The load handler first adjusts controls by
 * operating system, trading source and member configuration. It then fills the lookup combos,
 * selects the first entry of each, reads details through GetDetails, and derives the enabled state
 * of dependent options from the check states at that point. The _isUnderInitialization flag is
 * held true while the combos load and details are read. The market-segment handler raises it again
 * before it repopulates order preferences. Most handlers keep one rule each: a parent option
 * enables a child, or two options exclude each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


using EltaDor.Framework;
using EltaDor.Framework.Controllers;

using EltaDor.DAL;
using EltaDor.Utility;

using EltaDor.DataFeed;
using EltaDor.Utility.Logging;

using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using EltaDor.UI.Forms.Base;


namespace EltaDor.UI.Forms.Tools
{
    public partial class PTPreferences : ThemeBaseForm
    {

        /// <summary>
        /// Prefix passed to ErrorLogger.HandleError, usually with a numeric suffix added per
        /// handler, for example "1" from the load handler and "12" from the segment change handler.
        /// </summary>
        string strMessageString = "Forms.Forms.Tools.PreferencesForm.";
        ArrayList _availableDelList = new ArrayList();
        ArrayList _selectedDelList = new ArrayList();
        bool _isMTFexist = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public PTPreferences()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load the existing preferences
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreferencesForm_Load(object sender, EventArgs e)
        {
            // Every step below shares one try block, so an exception at any point is logged and
            // all later setup steps in this method are skipped.
            try
            {
                // On Windows XP smart search is turned off and locked, and "stop auto suggestion
                // for client search" is forced on and locked.
                if (ConfigurationService.IsWindowXP)
                {
                    chkSmartSearch.Checked = false;
                    chkSmartSearch.Enabled = false;
                    chkSmartSearchSymbol.Enabled = false;
                    chkSmartSearchSymbol.Checked = false;
                    chkStopAutoSuggestionForClientSearch.Enabled = false;
                    chkStopAutoSuggestionForClientSearch.Checked = true;
                }
                // Without smart search, auto-suggestion cannot be offered, so the stop option is
                // forced on and locked. This repeats part of the XP rule for every platform.
                if (!PreferencesController.IsSmartSearchOn)
                {
                    chkStopAutoSuggestionForClientSearch.Enabled = false;
                    chkStopAutoSuggestionForClientSearch.Checked = true;
                }

                this.Text = "Preferences";
                // Underlying price is hidden for a future release
                grpMktWatchUnderlyingPrice.Visible = false;
                //+++ Handle for exchange MELVATOR with Marign Requirement by removing the field && indicates w.e.f version 2.4.300 ++
                if ((Assembly.GetExecutingAssembly().GetName().Version.ToString().StartsWith("2.4.300")) || ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_MELVATOR))
                {
                    chkMarginReq.Visible = false;
                    chkMarginAnalysis.Enabled = false;

                }
                // Margin analysis ends up disabled whatever the outcome of the check above.
                chkMarginAnalysis.Enabled = false;

                // Trading source "7" (compared after trimming) enables voice control and the
                // icon-and-text option, locks two of the client-type radio buttons, and takes the
                // portfolio source radio from PreferencesController.IsServerSidePortfolio. Any
                // other source disables voice control and the chart group, and selects the local
                // portfolio source.
                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    chkIsVoiceControl.Enabled = true;
                    // The confidence threshold is usable only while voice control is on, the same
                    // rule that chkIsVoiceControl_CheckedChanged applies later.
                    if (PreferencesController.IsVoiceControl)
                    {
                        cboconfidencethreshold.Enabled = true;
                    }
                    else
                    {
                        cboconfidencethreshold.Enabled = false;
                    }
                    rdbPRO.Enabled = false;
                    rdbBoth.Enabled = false;
                    chkEnableIconAndText.Enabled = true;
                    if (PreferencesController.IsServerSidePortfolio)
                    {
                        cboMarketWatch.Enabled = false;
                        rdbFromServer.Checked = true;
                    }
                    else
                    {
                        cboMarketWatch.Enabled = false;
                        rdbFromLocal.Checked = true;
                    }
                    grpOrderClientSBrk1.Enabled = false;
                    // "SELF" is added here, before the default-selection block below, so the
                    // item-count check for cboProCli already counts it and can select it as index
                    // 0.
                    cboProCli.Items.Add("SELF");

                }
                else
                {
                    chkIsVoiceControl.Enabled = false;
                    cboconfidencethreshold.Enabled = false;
                    rdbFromLocal.Checked = true;
                    grpChart.Enabled = false;
                    chkEnableIconAndText.Enabled = false;
                }
                grpChart.Visible = false;

                // Raised before any combo is filled and held until after GetDetails. It is lowered
                // at the end of that stretch, before PositionControls runs.
                _isUnderInitialization = true;
                _preferencesDAL = new PreferencesDAL();

                LoadEventComboBox();
                LoadOrderEventComboBox();
                LoadOrderBookOpenComboBox();
                LoadMarketSegmentComboBox();
                LoadPortFolioComboBox();

                // Server-side market watch names are loaded only when both conditions hold:
                // trading source "7" and a server-side portfolio.
                if (ConfigurationService.getTradingSource().Trim().Equals("7") && PreferencesController.IsServerSidePortfolio)
                {
                    LoadServermarketWatchName();
                }

                LoadTradingAccountlstBox();
                LoadPeriodicityComboBox();

                // Each combo is set to its first entry only when it has items. Setting
                // SelectedIndex to 0 on an empty ComboBox throws ArgumentOutOfRangeException, and
                // that would abort the rest of the load.
                if (cboEvent.Items.Count > 0)
                {
                    cboEvent.SelectedIndex = 0;
                }
                if (cboTimeFormat.Items.Count > 0)
                {
                    cboTimeFormat.SelectedIndex = 0;
                }
                if (cboExchange.Items.Count > 0)
                {
                    cboExchange.SelectedIndex = 0;
                }
                if (cboProCli.Items.Count > 0)
                {
                    cboProCli.SelectedIndex = 0;
                }
                if (cboMarketSegment.Items.Count > 0)
                {
                    cboMarketSegment.SelectedIndex = 0;
                }
                if (cboMargin.Items.Count > 0)
                {
                    cboMargin.SelectedIndex = 0;
                }
                if (cboPreValidity.Items.Count > 0)
                {
                    cboPreValidity.SelectedIndex = 0;
                }

                if (cboOrderEvent.Items.Count > 0)
                {
                    cboOrderEvent.SelectedIndex = 0;
                }
                if (cboSpecialEvent.Items.Count > 0)
                {
                    cboSpecialEvent.SelectedIndex = 0;
                }

                if (cboOrderPalcedBy.Items.Count > 0)
                {
                    cboOrderPalcedBy.SelectedIndex = 0;
                }

                // The exchange name comes from the segment text selected just above. It is
                // upper-cased and given the suffix "#EQUITY" to form the trading-account key, so a
                // returned "bse" is looked up as "BSE#EQUITY".
                string strExchangeName = GetMarginOrDeliveryFromSelectedExchange(cboMarketSegment.Text);

                if (EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(strExchangeName.ToUpper() + "#EQUITY"))
                {
                    // The stored array is cloned before it is handed to
                    // GetListFormTradingAccountList, so the array kept in DealerInfo is not the
                    // instance passed on.
                    IList marginList = GetListFormTradingAccountList(strExchangeName.ToUpper(), EltaDorApplication.DealerInfo.TradingAccountExchangeList[strExchangeName.ToUpper() + "#EQUITY"].Clone() as string[]);

                    cboMargin.DataSource = marginList;

                    // Validity terms are bound only when the exchange has both a trading-account
                    // entry and a terms entry. Otherwise cboPreValidity keeps its items from
                    // before.
                    if (EltaDorApplication.DealerInfo.ExchangeTermsList.ContainsKey(strExchangeName.ToUpper()))
                    {
                        string[] strTermOfExecutionsList = EltaDorApplication.DealerInfo.ExchangeTermsList[strExchangeName.ToUpper()];
                        cboPreValidity.DataSource = strTermOfExecutionsList;
                    }
                }

                // Every enable rule from here on reads check states as they stand after this call.
                // Moving these rules above it would derive them from the designer defaults
                // instead.
                GetDetails();

                // Dependency chain: "last client" enables "no skip client", which in turn enables
                // disclosed quantity. The click and check handlers further down keep the same
                // chain.
                if (chkLastClient.Checked)
                {
                    chkNoSkipClient.Enabled = true;
                }
                else
                {
                    chkNoSkipClient.Enabled = false;
                }
                if (chkNoSkipClient.Checked)
                {
                    chkDiscQty.Enabled = true;
                }
                else
                {
                    chkDiscQty.Enabled = false;
                }

                cboEvent.Select();
                // The flag is lowered only after all loading and selection steps, so changes made
                // while loading happen with it set.
                _isUnderInitialization = false;

                PositionControls();

                // Check All the nodes of the General Branch node
                treeView.Nodes[0].Checked = true;

                //Attch Price KeyPress Event Handler
                txtVolatility.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.PriceTextBox_KeyPress);
                txtInterestRate.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.PriceTextBox_KeyPress);
                txtDividend.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.PriceTextBox_KeyPress);
                // The delay-time box gets the numeric key filter, while the three option-pricing
                // boxes above get the price filter.
                txtMarketWatchScripSearchDelayTime.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);

                // For ClientType "A" the "my order" option is cleared and locked.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    chkMyOrder.Checked = false;
                    chkMyOrder.Enabled = false;
                }

                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    chkMessageBarOnlyMyOrder.Enabled = false;
                }

                // The percentage box is usable only while its check box is on. At load the text is
                // left as read, while the check handler overwrites it.
                if (chkDisCloseQtyPer.Checked)
                {
                    txtDisclosedQtyPer.Enabled = true;
                }
                else
                {
                    txtDisclosedQtyPer.Enabled = false;
                }

                // Taken straight from configuration, overriding any value set earlier in the load.
                chkExpiryStrategyEnable.Checked = ConfigurationService.isExpiryStrategyEnable;


                // Applied after every control state is set, with the form name and the list of
                // open forms.
                this.ApplyTheam(this.Name, Application.OpenForms);

                #region ++ IconServer ++
                string iconPath = ConfigurationService.FTIconPath;
                // The icon is replaced only when the configured file exists. If the file cannot be
                // read as an icon, the constructor throws and the outer catch ends the load.
                if (System.IO.File.Exists(iconPath))
                {
                    Icon ic = new Icon(iconPath);
                    this.Icon = ic;
                }
                #endregion ++ IconServer ++

                // For trading source "7" together with one configured member id, seven
                // order-window shortcut options are cleared and locked.
                if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                {
                    chkOpenOrderFormWithMarketOrder.Checked = false;
                    chkOpenOrderFormWithMarketOrder.Enabled = false;
                    chkFreshOrder.Checked = false;
                    chkFreshOrder.Enabled = false;
                    chkOrderModification.Checked = false;
                    chkOrderModification.Enabled = false;
                    chkMarketOrder.Checked = false;
                    chkMarketOrder.Enabled = false;
                    chkOrderCancellation.Checked = false;
                    chkOrderCancellation.Enabled = false;
                    chkOpenNetPositionselectedScrip.Checked = false;
                    chkOpenNetPositionselectedScrip.Enabled = false;
                    chkOpenTrdOrdReportWithSelectedScrip.Checked = false;
                    chkOpenTrdOrdReportWithSelectedScrip.Enabled = false;
                }

                // Both market-watch security alert options depend on the default security alert.
                // When it is off they are disabled and also cleared, so no hidden value remains.
                if (chkDefaultSecurityAlert.Checked)
                {
                    chkMarketWatchTooltipOnSecurityAlert.Enabled = true;
                    chkDisplayColorOnSecurityAlert.Enabled = true;
                }
                else
                {
                    chkMarketWatchTooltipOnSecurityAlert.Enabled = false;
                    chkDisplayColorOnSecurityAlert.Enabled = false;
                    chkMarketWatchTooltipOnSecurityAlert.Checked = false;
                    chkDisplayColorOnSecurityAlert.Checked = false;
                }


                // Whatever the trading-source branch did above, the market watch combo and
                // chkASMGSMOrderAlert end up disabled.
                cboMarketWatch.Enabled = false;
                chkASMGSMOrderAlert.Enabled = false;


                // Same rule as chkLoadNetPosition_CheckedChanged, and the two must stay in sync.
                // For trading source "7", or ClientType "A" without DynamicDealerAllClientsData,
                // both boxes are locked and in-memory order/trade simply mirrors load net
                // position. Otherwise in-memory order/trade can be edited only while load net
                // position is checked, and is cleared when it is not.
                if (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (!ConfigurationService.DynamicDealerAllClientsData)))
                {
                    chkInMemoryOrderTrade.Enabled = false;
                    chkLoadNetPosition.Enabled = false;
                    if (chkLoadNetPosition.Checked)
                    {
                        chkInMemoryOrderTrade.Checked = true;
                    }
                    else
                    {
                        chkInMemoryOrderTrade.Checked = false;
                    }
                }
                else if (chkLoadNetPosition.Checked)
                {
                    chkInMemoryOrderTrade.Enabled = true;
                }
                else
                {
                    chkInMemoryOrderTrade.Enabled = false;
                    chkInMemoryOrderTrade.Checked = false;
                }
                // At load this only enables or disables the child. Its check state is left as
                // read, while the change handler also clears it.
                if (chkAutoReconnect.Checked)
                {
                    chkPopupRequiredOnReconnectfordownload.Enabled = true;
                }

                else
                {
                    chkPopupRequiredOnReconnectfordownload.Enabled = false;
                }
                if (chkOpenMDepth.Checked)
                {
                    chkEnableCombineMDepth.Enabled = true;
                }
                else
                {
                    chkEnableCombineMDepth.Enabled = false;
                }

                // Trading source "7" forces dynamic client-margin updates on and locks the PRO
                // client option. Any other source calls the PRO client handler directly, so its
                // combo is filled for the check state read above.
                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    chkDynamicUpdateClientMargin.Enabled = false;
                    chkDynamicUpdateClientMargin.Checked = true;

                    chkProClient.Enabled = false;
                }
                else
                {
                    chkDynamicUpdateClientMargin.Enabled = true;

                    chkProClient.Enabled = true;
                    chkProClient_CheckedChanged(sender, e);

                }
                // The special permissions group is only disabled here, never enabled, so it keeps
                // its designer state when the permission is allowed.
                if (!chkAllowSpecialPermission.Checked)
                {
                    grpSpecialPermissions.Enabled = false;
                }

                // At load the label depends on the segment text "NSE EQ", the same text the
                // segment change handler tests.
                if (cboMarketSegment.Text.Equals("NSE EQ"))
                {
                    chkAlertMsgT.Text = "Alert message for T2T Series";
                    lblDisplayNSESeries.Visible = true;
                }
                else
                {
                    lblDisplayNSESeries.Visible = false;
                    chkAlertMsgT.Text = "Alert message for T2T Group ( T, TS, Z, DT, XT )";
                }

                // Saving every server-side portfolio of the workspace depends on saving workspace
                // portfolios on the server. It is cleared when that option is off.
                if (chkSaveWorkSpacePortfolioinServer.Checked)
                {
                    chkSaveServerSideAllPortfolioOfWorkSpace.Enabled = true;
                }
                else
                {
                    chkSaveServerSideAllPortfolioOfWorkSpace.Enabled = false;
                    chkSaveServerSideAllPortfolioOfWorkSpace.Checked = false;
                }
                // Same exclusion as chkRemoveBlankCPBroker_CheckedChanged: if blank CP brokers are
                // removed, blank cannot be the default selection.
                if (chkRemoveBlankCPBroker.Checked)
                {
                    chkDefaultCPBrokerselectionAsblank.Checked = false;
                    chkDefaultCPBrokerselectionAsblank.Enabled = false;
                }
                else
                {
                    chkDefaultCPBrokerselectionAsblank.Enabled = true;
                }
                // The scrip-description tooltip option depends on tab-wise market watch and is
                // cleared when that is off.
                if (chkMarketWatchTabWise.Checked)
                {
                    chkHideScripDescriptionToolTip.Enabled = true;
                }
                else
                {
                    chkHideScripDescriptionToolTip.Enabled = false;
                    chkHideScripDescriptionToolTip.Checked = false;
                }

                // While the chart in advance MP is shown, the F6 option is editable and restored
                // from PreferencesController. When the chart is off, the option is forced checked
                // and locked.
                if (chkDisplayChartInAdvanceMP.Checked)
                {
                    chkF6WithOutMarketAnalysisData.Enabled = true;
                    chkF6WithOutMarketAnalysisData.Checked = PreferencesController.F6WithOutMarketAnalysisData;
                }
                else
                {
                    chkF6WithOutMarketAnalysisData.Enabled = false;
                    chkF6WithOutMarketAnalysisData.Checked = true;
                }
            }
            catch (Exception err)
            {
                // Load failures are logged with suffix "1". The form still opens with whatever
                // state had been set before the exception.
                ErrorLogger.HandleError("PreferencesForm_Load", err, strMessageString + "1");
            }
        }
        #region Events

        private void chkBeep_Click(object sender, EventArgs e)
        {

            // Every beep click is passed on to UpdateEventCheckedState, which uses the current
            // cboEvent selection.
            UpdateEventCheckedState();

        }

        private void chkMsgBeep_Click(object sender, EventArgs e)
        {

            // The message beep click is handled in the same way, but passed on to
            // UpdateOrderEventCheckedState.
            UpdateOrderEventCheckedState();

        }

        private void chkNoSkipClient_Click(object sender, EventArgs e)
        {
            // Unlike the load path, unchecking here only disables the disclosed quantity box and
            // leaves its check state unchanged.
            if (chkNoSkipClient.Checked)
            {
                chkDiscQty.Enabled = true;
            }
            else
            {
                chkDiscQty.Enabled = false;
            }

        }
        private void chkMessageBoxShow_Click(object sender, EventArgs e)
        {
            // A CheckBox toggles before Click fires, so after this handler the message box and the
            // flash message are never both checked, though both may be unchecked.
            if (chkFlashMessage.Checked)
            {
                chkFlashMessage.Checked = false;
            }
        }
        private void chkFlashMessage_Click(object sender, EventArgs e)
        {
            if (chkMessageBoxShow.Checked)
            {
                chkMessageBoxShow.Checked = false;
            }
        }
        private void chkNotificationMessage_Click(object sender, EventArgs e)
        {

        }
        private void btnGeneralDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets general and event preferences, then puts the three option-pricing inputs
                // back to "00.00" and the underlying price back to the first-month futures choice.
                GetDefaultGeneralDetails();
                GetDefaultEventPreferences();
                txtInterestRate.Text = "00.00";
                txtDividend.Text = "00.00";
                txtVolatility.Text = "00.00";
                rdbUnderlyingPriceFuturesIstMonth.Checked = true;
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("btnGeneralDefaults_Click", err, strMessageString + "2");
            }
        }
        public void LoadPeriodicityComboBox()
        {
            try
            {
                // Fills cboOrdercategory from the segment text and always selects its first item.
                // The seven listed segments get "RL" and "SL". Every other segment gets "LO" and
                // "MO", plus "SL" except for "OFSNSE" and "OFSBSE". For example, "OFSBSE" ends
                // with two entries and "NSE EQ" with three.
                if ((cboMarketSegment.Text == "MCX") || (cboMarketSegment.Text == "MCXSX") || (cboMarketSegment.Text == "NCDEX") || (cboMarketSegment.Text == "COMNSE") || (cboMarketSegment.Text == "COMBSE") || (cboMarketSegment.Text == "MCXSXFO") || (cboMarketSegment.Text == "MCXSXEQ"))
                {
                    cboOrdercategory.Items.Clear();
                    cboOrdercategory.Items.Add("RL");
                    cboOrdercategory.Items.Add("SL");
                    cboOrdercategory.SelectedIndex = 0;
                }
                else
                {
                    cboOrdercategory.Items.Clear();
                    cboOrdercategory.Items.Add("LO");
                    cboOrdercategory.Items.Add("MO");
                    if (!cboMarketSegment.Text.Equals("OFSNSE") && !cboMarketSegment.Text.Equals("OFSBSE"))
                    {
                        cboOrdercategory.Items.Add("SL");
                    }
                    cboOrdercategory.SelectedIndex = 0;
                }
            }
            catch
            {

            }
        }
        private void cboProClient_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// If blank CP brokers are removed, "default CP broker selection as blank" is cleared and
        /// locked. Unchecking only unlocks it.
        /// </summary>
        private void chkRemoveBlankCPBroker_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkRemoveBlankCPBroker.Checked)
                {
                    chkDefaultCPBrokerselectionAsblank.Checked = false;
                    chkDefaultCPBrokerselectionAsblank.Enabled = false;

                }
                else
                {
                    chkDefaultCPBrokerselectionAsblank.Enabled = true;
                }
            }
            catch
            {

            }
        }

        private void chkProClient_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When checked, the combo is rebuilt from distinct ClientId rows whose ClientType
                // is 'PRO'. A stored PRO client name is restored if one exists; otherwise the
                // first row is selected. With no rows the combo stays empty but enabled.
                if (chkProClient.Checked)
                {
                    cboProClient.Items.Clear();
                    cboProClient.Enabled = true;

                    DataTable dtClientId = new DataTable();
                    using (MapClientDAL clientMapping = new MapClientDAL())
                    {
                        dtClientId = clientMapping.GetClients("select distinct ClientId from dealerclientmap where ClientType='PRO'");
                    }

                    if (dtClientId != null && dtClientId.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtClientId.Rows)
                        {
                            cboProClient.Items.Add(dr["ClientId"]);
                        }

                        if (!string.IsNullOrEmpty(PreferencesController.SelectedPROClient))
                        {
                            cboProClient.Text = PreferencesController.SelectedPROClient;
                        }
                        else
                        {
                            cboProClient.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // Unchecking empties and locks the combo, so no stale PRO client remains
                    // selectable.
                    cboProClient.Items.Clear();
                    cboProClient.Enabled = false;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkProClient_CheckedChanged", err, strMessageString);
            }
        }

        private void chkOpenMDepth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Combined market depth is available only while open market depth is on, and
                // unchecking the parent also clears it.
                if (chkOpenMDepth.Checked)
                {
                    chkEnableCombineMDepth.Enabled = true;
                }
                else
                {
                    chkEnableCombineMDepth.Enabled = false;
                    chkEnableCombineMDepth.Checked = false;
                }
            }
            catch
            {
            }

        }

        private void chkLoadNetPosition_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Must match the in-memory order/trade rule in PreferencesForm_Load, so that both
                // paths give the same state for the same inputs.
                if (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (!ConfigurationService.DynamicDealerAllClientsData)))
                {
                    chkInMemoryOrderTrade.Enabled = false;
                    if (chkLoadNetPosition.Checked)
                    {
                        chkInMemoryOrderTrade.Checked = true;
                    }
                    else
                    {
                        chkInMemoryOrderTrade.Checked = false;
                    }
                }
                else if (chkLoadNetPosition.Checked)
                {
                    chkInMemoryOrderTrade.Enabled = true;
                }
                else
                {
                    chkInMemoryOrderTrade.Enabled = false;
                    chkInMemoryOrderTrade.Checked = false;
                }
            }
            catch
            {

            }
        }

        private void chkShowDataWindow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Price and volume are selectable only while the data window is shown. Price is
                // reselected in both cases, so any change of this box resets the choice to price.
                if (chkShowDataWindow.Checked)
                {
                    rdbPrice.Enabled = true;
                    rdbVolume.Enabled = true;
                    rdbPrice.Checked = true;
                }
                else
                {
                    rdbPrice.Enabled = false;
                    rdbVolume.Enabled = false;
                    rdbPrice.Checked = true;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkShowDataWindow_CheckedChanged", err, strMessageString + "8");
            }
        }

        private void chkSymbolTrendColor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Symbol trend colour and the market-watch heat map exclude each other: turning
                // trend colour on clears and locks the heat map.
                if (chkSymbolTrendColor.Checked)
                {
                    chkEnableHeatMapOnMW.Enabled = false;
                    chkEnableHeatMapOnMW.Checked = false;
                }
                else
                {
                    chkEnableHeatMapOnMW.Enabled = true;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkSymbolTrendColor_CheckedChanged", err, strMessageString + "8");
            }
        }
        private void cboMarketSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The order category list is rebuilt first, then the margin and validity sources
                // are reloaded with the same "#EQUITY" key scheme as the load. If the key is
                // missing, both lists keep their previous data.
                LoadPeriodicityComboBox();
                string strExchangeName = GetMarginOrDeliveryFromSelectedExchange(cboMarketSegment.Text);

                if (EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(strExchangeName.ToUpper() + "#EQUITY"))
                {
                    IList marginList = GetListFormTradingAccountList(strExchangeName.ToUpper(), EltaDorApplication.DealerInfo.TradingAccountExchangeList[strExchangeName.ToUpper() + "#EQUITY"].Clone() as string[]);
                    cboMargin.DataSource = marginList;

                    if (EltaDorApplication.DealerInfo.ExchangeTermsList.ContainsKey(strExchangeName.ToUpper()))
                    {
                        string[] strTermOfExecutionsList = EltaDorApplication.DealerInfo.ExchangeTermsList[strExchangeName.ToUpper()];
                        cboPreValidity.DataSource = strTermOfExecutionsList;
                    }
                }

                // The T2T alert option is enabled only when the exchange name, upper-cased, is
                // exactly "BSE" or "NSE".
                if (strExchangeName.ToUpper().Equals("BSE") || strExchangeName.ToUpper().Equals("NSE"))
                {
                    chkAlertMsgT.Enabled = true;
                }
                else
                {
                    chkAlertMsgT.Enabled = false;
                }
                // "Skip tab" is cleared and locked for the four commodity segment texts listed.
                // Other segments only unlock it.
                if (cboMarketSegment.Text.Equals("MCX") || cboMarketSegment.Text.Equals("NCDEX") || cboMarketSegment.Text.Equals("COMNSE") || cboMarketSegment.Text.Equals("COMBSE"))
                {
                    chkSkipTabfromBox.Enabled = false;
                    chkSkipTabfromBox.Checked = false;
                }
                else
                {
                    chkSkipTabfromBox.Enabled = true;
                }
                // Raised before repopulating order preferences and handling the segment change,
                // and not lowered within this handler.
                _isUnderInitialization = true;

                UpdateAndPopulateOrderPreferences();

                HandleMarketSegmentChange();
                if (cboMarketSegment.Text.Equals("OFSNSE"))
                {
                    chkDisCloseQtyPer.Enabled = false;
                }
                else
                {
                    chkDisCloseQtyPer.Enabled = true;
                }
                // Order slicing by maximum quantity is offered only for the five segment texts
                // listed.
                if (cboMarketSegment.Text.Equals("NSE FO") || cboMarketSegment.Text.Equals("NCDEX") || cboMarketSegment.Text.Equals("MCX") || cboMarketSegment.Text.Equals("CDNSE") || cboMarketSegment.Text.Equals("MCXSX"))
                {
                    chkOrderSlicingMaxOrderQty.Enabled = true;
                }
                else
                {
                    chkOrderSlicingMaxOrderQty.Enabled = false;
                }
                // The label and alert text follow the same "NSE EQ" test as the load handler, so
                // switching segments keeps them aligned.
                if (cboMarketSegment.Text.Equals("NSE EQ"))
                {
                    chkAlertMsgT.Text = "Alert message for T2T Series";
                    lblDisplayNSESeries.Visible = true;
                }
                else
                {
                    lblDisplayNSESeries.Visible = false;
                    chkAlertMsgT.Text = "Alert message for T2T Group ( T, TS, Z, DT, XT )";
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("cboMarketSegment_SelectedIndexChanged", err, strMessageString + "12");

            }
        }


        private void btnRestoreDefaults_Order_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores only the order tab defaults, which the general defaults button does not
                // touch.
                GetDefaultOrderDetails();
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("btnRestoreDefaults_Order_Click", err, strMessageString + "32");
            }
        }

        private void chkMinOderQty_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Minimum order quantity and derivative minimum order lock each other: checking
                // one disables the other. Unchecking unlocks it but does not clear it.
                if (chkMinOderQty.Checked)
                {
                    chkDerivativeMinOrder.Enabled = false;
                }
                else
                {
                    chkDerivativeMinOrder.Enabled = true;
                }

            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkMinOderQty_CheckedChanged", err, strMessageString + "24");
            }
        }

        private void chkAutoReconnect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The reconnect download popup depends on auto reconnect and is cleared when auto
                // reconnect is turned off.
                if (chkAutoReconnect.Checked)
                {
                    chkPopupRequiredOnReconnectfordownload.Enabled = true;
                }
                else
                {
                    chkPopupRequiredOnReconnectfordownload.Enabled = false;
                    chkPopupRequiredOnReconnectfordownload.Checked = false;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkAutoReconnect_CheckedChanged", err, strMessageString + "24");
            }
        }

        private void chkMarginReq_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Margin requirement and margin analysis exclude each other. Checking one clears
                // the other, and unchecking changes nothing.
                if (chkMarginReq.Checked)
                {
                    chkMarginAnalysis.Checked = false;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkMarginReq_CheckedChanged", err, strMessageString + "24");
            }
        }

        private void chkMarginAnalysis_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkMarginAnalysis.Checked)
                {
                    chkMarginReq.Checked = false;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkMarginAnalysis_CheckedChanged", err, strMessageString + "24");
            }
        }

        private void chkDisCloseQtyPer_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // Checking sets the percentage to "10", the lowest value DisclosedQtyCheck
                // accepts. Unchecking sets it to "0" and locks the box.
                if (chkDisCloseQtyPer.Checked)
                {
                    txtDisclosedQtyPer.Enabled = true;
                    txtDisclosedQtyPer.Text = "10";
                }
                else
                {
                    txtDisclosedQtyPer.Enabled = false;
                    txtDisclosedQtyPer.Text = "0";
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkDisCloseQtyPer_CheckedChanged", err, strMessageString);
            }
        }

        private void txtDisclosedQtyPer_Leave(object sender, EventArgs e)
        {

            try
            {
                // Runs the range check when focus leaves the box. The boolean result is not used
                // here, so an out-of-range value is only warned about.
                DisclosedQtyCheck();
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtDisclosedQtyPer_Leave", err, strMessageString);
            }
        }

        private bool DisclosedQtyCheck()
        {
            // Returns true after showing a warning when the value is outside 10 to 99: "9" and
            // "100" warn, while "10" and "99" pass. Convert.ToInt32 throws FormatException on
            // empty or non-numeric text, and the calling Leave handler logs it.
            if (Convert.ToInt32(txtDisclosedQtyPer.Text) < 10)
            {
                EltaDor.UI.Utility.CommonUtility.ShowMessage("Disclosed quantity cannot be less than 10.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            if (Convert.ToInt32(txtDisclosedQtyPer.Text) >= 100)
            {
                EltaDor.UI.Utility.CommonUtility.ShowMessage("Disclosed quantity cannot be greater than or equal 100.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            return false;

        }

        private void txtDisclosedQtyPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Character 8 is backspace, which is explicitly left unhandled so deletion works.
                // Every other non-digit key is swallowed.
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtDisclosedQtyPer_KeyPress", err, strMessageString);
            }
        }

        private void chkDerivativeMinOrder_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkDerivativeMinOrder.Checked)
                {
                    chkMinOderQty.Enabled = false;
                }
                else
                {
                    chkMinOderQty.Enabled = true;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkDerivativeMinOrder_CheckedChanged", err, strMessageString + "25");
            }
        }

        private void txtMinOrderQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only digits and backspace reach the text box. The same filter is used for the
                // scrip code prefix box below.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtQtyAlert_KeyPress", err, strMessageString + "16");
            }
        }

        private void txtPrefixScripCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                {
                    e.Handled = true;
                }

            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("txtPrefixScripCode_KeyPress", err, strMessageString + "16");
            }
        }

        private void rdbDealerType_CheckedChanged(object sender, EventArgs e)
        {
            // The radio text with any '&' mnemonic marker removed and trimmed, so "&Both " becomes
            // "Both". That text and the new checked state go to DealerType with false as the third
            // argument.
            string strClientType = ((Control)sender).Text.Replace("&", "").Trim();
            DealerType(strClientType, ((RadioButton)sender).Checked, false);

        }

        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (cboProCli.Text)
                {
                    case "PRO":
                        break;
                    case "CLI":
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("cboProCli_SelectedIndexChanged", err, strMessageString + "23");
            }
        }

        private void chkPrefixSubBroker_CheckedChanged(object sender, EventArgs e)
        {

            // Prefixing the sub-broker id excludes "last client": it clears last client and "no
            // skip client", and clears and locks disclosed quantity. Unchecking locks the
            // sub-broker id box and disclosed quantity.
            if (((System.Windows.Forms.CheckBox)sender).Checked)
            {
                txtSubBrokerID.Enabled = true;
                chkLastClient.Checked = false;
                chkDiscQty.Enabled = false;
                chkDiscQty.Checked = false;
                chkNoSkipClient.Checked = false;
            }
            else
            {
                txtSubBrokerID.Enabled = false;
                chkPrefixSubBroker.Checked = false;
                chkDiscQty.Enabled = false;
            }
        }

        private void chkLastClient_CheckedChanged(object sender, EventArgs e)
        {
            // Checking "last client" clears the sub-broker prefix and unlocks "no skip client".
            // Unchecking locks "no skip client", and re-enables the sub-broker id box only if the
            // prefix is still checked.
            if (((System.Windows.Forms.CheckBox)sender).Checked)
            {
                txtSubBrokerID.Enabled = false;
                chkPrefixSubBroker.Checked = false;
                chkNoSkipClient.Enabled = true;
            }
            else
            {
                if (chkPrefixSubBroker.Checked)
                {
                    txtSubBrokerID.Enabled = true;
                }
                chkLastClient.Checked = false;
                chkNoSkipClient.Enabled = false;
            }
        }
        private void cboEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The event preference view is refreshed for the newly selected event.
                UpdateAndPopulateEventPreferences();
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("cboProCli_SelectedIndexChanged", err, strMessageString + "23");
            }
        }
        private void chkIsVoiceControl_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The confidence threshold follows voice control directly. This is the same rule
                // the load applies from PreferencesController.IsVoiceControl for trading source
                // "7".
                if (chkIsVoiceControl.Checked)
                {
                    cboconfidencethreshold.Enabled = true;
                }
                else
                {
                    cboconfidencethreshold.Enabled = false;
                }

            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("chkIsVoiceControl_CheckedChanged", err, strMessageString + "23");
            }
        }

        private void cboSpecialEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The special event preferences are refreshed for the newly selected special
                // event.
                UpdateAndPopulateSpecialEventPreferences();
            }
            catch (Exception err)
            {

                ErrorLogger.HandleError("cboSpecialEvent_SelectedIndexChanged", err, strMessageString + "23");
            }
        }
        #endregion Events


    }
}
