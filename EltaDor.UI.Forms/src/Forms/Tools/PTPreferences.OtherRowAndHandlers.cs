/*
 * Builds a one-row DataTable from the form's "other preferences" controls and keeps several of
 * those controls consistent with one another. SaveOtherPreferenceDetails1 gets an empty table with
 * fixed columns from CreateOtherPreferencesDetailTable and fills one row from the checkboxes,
 * radio buttons, combos and text boxes. It also makes some changes right away: the PRO client
 * selection, the scrip dashboard layout, the unit-quantity flag, open order and trade windows, and
 * cached reports. The delivery-type buttons change the shared list _selectedDelList and rebind
 * lstDeliveryType to it after each change. Many branches test whether the trading source is "7",
 * which decides which of two parallel columns gets a value.
 */
namespace EltaDor.UI.Forms.Tools
{
    using EltaDor.DAL;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.UI.Controllers;
    using EltaDor.UI.CustomControls;
    using EltaDor.UI.Forms;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Forms.Orders;
    using EltaDor.UI.Forms.View;
    using EltaDor.UI.Utility;
    using EltaDor.Utility;
    using EltaDor.Utility.Logging;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Web;
    using System.Web.Security;
    using System.Windows.Forms;

    public partial class PTPreferences : ThemeBaseForm
    {
        /// <summary>
        /// Returns a one-row table whose column names and types come from
        /// CreateOtherPreferencesDetailTable, so any column written here must exist there. The
        /// method returns null if the table could not be created or if any step throws, and the
        /// outer catch shows the exception message. Changes made before such a throw, such as
        /// closed windows or direct database updates, are not rolled back.
        /// </summary>
        private DataTable SaveOtherPreferenceDetails1()
        {
            DataTable table;
           
            try
            {
                // Comes back null only when CreateOtherPreferencesDetailTable caught a
                // NullReferenceException; in that case the method skips to the final return null.
                table = CreateOtherPreferencesDetailTable();
                if (table != null)
                {
                    DataRow row = table.NewRow();
                    // With the local source, the chosen market watch id is kept only when it is
                    // positive; a null selection or an id of 0 or less stores 0. With the server
                    // source, the id is read through PreferencesDAL, which the using block
                    // disposes.
                    if (rdbFromLocal.Checked)
                    {
                        if ((this.cboMarketWatch.SelectedValue != null) && (Convert.ToInt32(this.cboMarketWatch.SelectedValue) > 0))
                        {
                            row["MarketWatchID"] = this.cboMarketWatch.SelectedValue;
                        }
                        else
                        {
                            row["MarketWatchID"] = 0;
                        }
                    }
                    else
                    {
                        using (PreferencesDAL ds = new PreferencesDAL())
                        {
                            row["MarketWatchID"] = ds.GetMarketWatchId();
                        }
                    }
                    row["IsSymbolTrendColor"] = this.chkSymbolTrendColor.Checked;
                    row["IsIncludeUnderlying"] = this.chkIncludeUnderlying.Checked;
                    row["IsIncludeOther"] = this.chkIncludeOther.Checked;
                    // Sets a floor of 100 on the delay: blank or "50" stores 100, while "250"
                    // stores 250. Non-numeric text makes Convert.ToInt32 throw, and the outer
                    // catch then returns null.
                    if (!string.IsNullOrEmpty(this.txtMarketWatchScripSearchDelayTime.Text.Trim()) && (Convert.ToInt32(this.txtMarketWatchScripSearchDelayTime.Text.Trim()) >= 100))
                    {
                        row["MarketWatchScripSearchDelayTime"] = Convert.ToInt32(this.txtMarketWatchScripSearchDelayTime.Text.Trim());
                    }
                    else
                    {
                        row["MarketWatchScripSearchDelayTime"] = 100;
                    }
                    // The combo's selected value is stored only when the combo has more than one
                    // item; otherwise the ticker is saved as 0. The derivatives and integrated
                    // tickers below follow the same rule.
                    if (this.cboEquityTicker.Items.Count > 1)
                    {
                        row["EquityTicker"] = this.cboEquityTicker.SelectedValue;
                    }
                    else
                    {
                        row["EquityTicker"] = 0;
                    }
                    row["EquityTickerSpeed"] = this.trkEquityTicker.Value;
                    if (this.cboDerivativesTicker.Items.Count > 1)
                    {
                        row["DerivativesTicker"] = this.cboDerivativesTicker.SelectedValue;
                    }
                    else
                    {
                        row["DerivativesTicker"] = 0;
                    }
                    row["DerivativesTickerSpeed"] = this.trkDerivativesTicker.Value;
                    if (this.cboIntegratedTicker.Items.Count > 1)
                    {
                        row["IntegratedTicker"] = this.cboIntegratedTicker.SelectedValue;
                    }
                    else
                    {
                        row["IntegratedTicker"] = 0;
                    }
                    row["IntegratedTickerSpeed"] = this.trkIntegratedTicker.Value;
                    row["IsRefreshAfterFixedInterval"] = this.chkRefresh.Checked;
                    // The interval is kept only while fixed-interval refresh is checked, so
                    // unchecking the box saves 0 even if seconds are typed. Non-numeric text
                    // throws into the outer catch.
                    if (this.chkRefresh.Checked && !string.IsNullOrEmpty(this.txtSeconds.Text.Trim()))
                    {
                        row["RefreshInterval"] = Convert.ToInt32(this.txtSeconds.Text.Trim());
                    }
                    else
                    {
                        row["RefreshInterval"] = 0;
                    }
                    // Only a positive rate is kept: "-1.5" and "0" both store 0.00. Dividend and
                    // volatility below keep any parsed value, negative ones included, and fall
                    // back to 0.00 only when blank.
                    if (!string.IsNullOrEmpty(this.txtInterestRate.Text.Trim()) && (Convert.ToDecimal(this.txtInterestRate.Text.Trim().ToString()) > 0M))
                    {
                        row["InterestRate"] = Convert.ToDecimal(this.txtInterestRate.Text.Trim().ToString());
                    }
                    else
                    {
                        row["InterestRate"] = Convert.ToDecimal("0.00");
                    }
                    if (!string.IsNullOrEmpty(this.txtDividend.Text.Trim()))
                    {
                        row["Dividend"] = Convert.ToDecimal(this.txtDividend.Text.Trim());
                    }
                    else
                    {
                        row["Dividend"] = Convert.ToDecimal("0.00");
                    }
                    if (!string.IsNullOrEmpty(this.txtVolatility.Text.Trim()))
                    {
                        row["Volatility"] = Convert.ToDecimal(this.txtVolatility.Text.Trim());
                    }
                    else
                    {
                        row["Volatility"] = Convert.ToDecimal("0.00");
                    }
                    // The three radio buttons map to OptionPopDisplay: equities gives IsEquity,
                    // first-month futures gives IsFuture, and any other state gives IsBoth. The
                    // integer value of the enum is what gets stored.
                    if (this.rdbUnderlyingPriceEquities.Checked)
                    {
                        row["IsUnderlyingPriceEquities"] = (int)OptionPopDisplay.IsEquity;
                    }
                    else if (this.rdbUnderlyingPriceFuturesIstMonth.Checked)
                    {
                        row["IsUnderlyingPriceEquities"] = (int)OptionPopDisplay.IsFuture;
                    }
                    else
                    {
                        row["IsUnderlyingPriceEquities"] = (int)OptionPopDisplay.IsBoth;
                    }
                    // This column is a separate boolean that mirrors only the futures radio, next
                    // to the three-way integer stored above.
                    row["IsUnderlyingPriceFutures"] = this.rdbUnderlyingPriceFuturesIstMonth.Checked;
                    if (this.rdbEquityLTP.Checked)
                    {
                        row["UnderlyingPriceFromEquitieLTP"] = true;
                    }
                    else
                    {
                        row["UnderlyingPriceFromEquitieLTP"] = false;
                    }
                    // The three contract-feed radios map to FeedType values in the same way: same
                    // contract, both, or None when neither is checked.
                    if (this.rdbSameContractFeed.Checked)
                    {
                        row["DynamicUpdateInTheMoneyOnContractFeed"] =(int) FeedType.SameContractFeed;
                    }
                    else if (this.rdbBothContractFeed.Checked)
                    {
                        row["DynamicUpdateInTheMoneyOnContractFeed"] = (int) FeedType.Both;
                    }
                    else
                    {
                        row["DynamicUpdateInTheMoneyOnContractFeed"] = (int)FeedType.None;
                    }
                    row["IsReportGalleryInsideOutside"] = this.chkReportGalleryInsideOutside.Checked ;
                    row["IsExpiryStrategyEnable"] = this.chkExpiryStrategyEnable.Checked;
                    row["ExpiryStrategyStartTime"] = Convert.ToDateTime(this.ExpiryStrategyStartTimePicker.Value);
                    row["PortfolioSelectionOnMarketWatchOpen"] = this.chkPortfolioSelectionOnMarketWatchOpen.Checked;
                    row["IsMarketWatchTabWise"] = this.chkMarketWatchTabWise.Checked;
                    row["IsMarketWatchOutside"] = this.chkMarketWatchOutside.Checked;
                    row["IsExpiryScripMonthWiseInPortfolio"] = this.chkExpiryScripMonthWiseInPortfolio.Checked;
                    // Source "7" writes the server radio into IsServerSideportfolio and forces
                    // FTServerSideportfolio to false. Any other source writes the radio into
                    // FTServerSideportfolio and forces IsServerSideportfolio to true.
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        row["IsServerSideportfolio"] = this.rdbFromServer.Checked;
                        row["FTServerSideportfolio"] = false;
                    }
                    else
                    {
                        row["FTServerSideportfolio"] = this.rdbFromServer.Checked;
                        row["IsServerSideportfolio"] = true;
                    }
                    row["IsAutoReconnect"] = this.chkAutoReconnect.Checked;
                    row["IsOpenMDepth"] = this.chkOpenMDepth.Checked;
                    // When live chat is not allowed, the value held in _LivechatDBValue is written
                    // back instead of the checkbox, so the saved setting does not follow the
                    // control.
                    if (!ConfigurationService.AllowLiveChat)
                    {
                        row["IsLiveChatOn"] = _LivechatDBValue;
                    }
                    else
                    {
                        row["IsLiveChatOn"] = this.chkIsLiveChatOn.Checked;
                    }
                    // Symbol trend colour and heat map exclude each other. With trend colour on,
                    // IsEnableHeatMapOnMW and the source "7" column are saved as false.
                    if (chkSymbolTrendColor.Checked)
                    {
                        row["IsEnableHeatMapOnMW"] =false;
                        row["IsMPEnableHeatMapOnMW"] = false;
                    }
                    else if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        // With trend colour off, only the column for the current source receives
                        // the checkbox. The other heat-map column stays DBNull in this row.
                        row["IsMPEnableHeatMapOnMW"] = this.chkEnableHeatMapOnMW.Checked;
                    }
                    else
                    {
                        row["IsEnableHeatMapOnMW"] = this.chkEnableHeatMapOnMW.Checked;
                    }
                    row["IsDisplayOREMessage"] = this.chkDisplayOREMessage.Checked;
                    row["IsMarketToLimitMsg"] = this.chkMarketToLimitMsg.Checked;
                    row["IsActiveWindowOnTopOfMWatch"] = this.chkActiveWindowOnMarketWatch.Checked;
                    // Net-position, DP-holding MTM, reconnect-popup and unit-quantity settings
                    // each have a source "7" column and a second column. Each time, only the
                    // column chosen by the source gets a value; the other stays DBNull.
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        row["IsMPOpenNetPositionSelectedScrip"] = chkOpenNetPositionselectedScrip.Checked;
                    }
                    else
                    {
                        row["IsFTOpenNetPositionSelectedScrip"] = chkOpenNetPositionselectedScrip.Checked;
                    }
                    row["IsWeblinkOpenClientWindow"] = this.chkIsOpenMapClientWindow.Checked;
                    row["IsMaintainSelectectedRowInGrid"] = this.chkMaintainSelectectedRowInGrid.Checked;
                    row["IsOpenTradeOrderselectedScrip"] = this.chkOpenTrdOrdReportWithSelectedScrip.Checked;
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        row["FTLiteDynamicUpdateMTMInDPHolding"] = this.chkDynamicUpdateMTMInDPHolding.Checked;
                    }
                    else
                    {
                        row["IsDynamicUpdateMTMInDPHolding"] = this.chkDynamicUpdateMTMInDPHolding.Checked;
                    }
                    // The checkbox is stored only for source "7" or for client type "A" with an
                    // active client. Otherwise the current IsDisplayM2MBPL is read back from
                    // otherpreferences, so the existing value is kept. If that read fails, false
                    // is stored.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                    {
                        row["IsDisplayM2MBPL"] = this.chkDisplayM2MBPL.Checked;
                    }
                    else
                    {
                        bool result = false;
                        using (PreferencesDAL cd = new PreferencesDAL())
                        {
                            try
                            {
                                result = cd.GetValue("select IsDisplayM2MBPL from otherpreferences  limit 1");
                            }
                            catch
                            {
                            }
                        }
                        row["IsDisplayM2MBPL"] = result;
                    }
                    // Both values come from combo text. MultiLegNo is an Int32 column, so the text
                    // must convert to a number or setting the cell throws into the outer catch.
                    row["DefaultMultiLegProductType"] = this.cboProductType.Text;
                    row["MultiLegNo"] = this.cboMultiLeg.Text;
                    row["IsCancelOrderOnKeyDown"] = this.chkCancelOrderOnKeyDown.Checked;
                    row["EnableCombineMDepth"] = this.chkEnableCombineMDepth.Checked;
                    row["IsTrendIndicatorInAdvanceMP"] = this.chkDisplayChartInAdvanceMP.Checked;
                    row["InMemoryOrderAndTrade"] = chkInMemoryOrderTrade.Checked ;
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        row["MPPopupRequiredOnReconnectforDownload"] = this.chkPopupRequiredOnReconnectfordownload.Checked;
                    }
                    else
                    {
                        row["FTPopupRequiredOnReconnectforDownload"] = this.chkPopupRequiredOnReconnectfordownload.Checked;
                    }
                    // This value comes from PreferencesController rather than from a control on
                    // this form, so whatever is currently in effect is saved again.
                    row["IsIndexViewAboveAll"] = PreferencesController.IsIndexViewAboveAll;
                    row["OptionBuyM2MCalInNP"] = this.chkOptionBuyM2MCalInNP.Checked;
                    row["M2MBPLColorInNP"] = this.chkM2MBPLColorInNP.Checked;

                    // The ApplyTheam column is read back before it is written in this same new
                    // row. A fresh row has no value there, so the middle branch applies only when
                    // that cell already holds a value.
                    if (chkApplyTheamFTMP.Checked)
                    {
                        row["ApplyTheam"] = 2;
                    }
                    else if (ConfigurationService.GetMemberId().Equals("DORDERIO") && ConfigurationService.getTradingSource().Equals("7") && !(row["ApplyTheam"] is DBNull) && Convert.ToInt32(row["ApplyTheam"]).Equals(3))
                    {
                        row["ApplyTheam"] = 2;
                    }
                    else
                    {
                        row["ApplyTheam"] = 1;
                    }
                    row["AssetReportM2MCalcIncludePendingQty"] = chkAssetReportM2MCalcWithPendingQty.Checked;
                    row["ApiEncryptionApply"] = chkAPIEncryption.Checked;
                    // Checked saves ascending status-wise sorting; unchecked saves descending,
                    // stored as the enum's integer.
                    if (chkStatusWiseOrderBookSorting.Checked)
                    {
                        row["StatusWiseOrderBookSorting"] = (int)StatusWiseOrderSorting.ASCENDING;
                    }
                    else
                    {
                        row["StatusWiseOrderBookSorting"] = (int)StatusWiseOrderSorting.DESCENDING;
                    }
                    row["IsOpenMarketDepth"] = rdbOpenMarketPicture.Checked;
                    row["AllowSpecialPermission"] = chkAllowSpecialPermission.Checked;
                    //Exit Position  
                    row["ServersideSqrOffPositionwithBulkOrder"] = chkSqrOffPositionwithOutBulkOrder.Checked;
                    row["OpenOrderFormAsPerActiveWindow"] = chkOpenOrderFormAsPerActiveWindow.Checked;
                    row["SyncServerTime"] = chkSyncServerTime.Checked;
                    row["ChartInMarketPicture"] = chkOpenChartInMarketPicture.Checked;
                    row["F6WithOutMarketAnalysisData"] = chkF6WithOutMarketAnalysisData.Checked;
                    row["NSEBSELTPElseTouchline"] = chkNSEBSELTPTouchLine.Checked;                   
                    row["IsVoiceControl"] = chkIsVoiceControl.Checked;
                    // confidenceLevel is a Decimal column filled from combo text. Text that cannot
                    // be converted throws when the cell is set.
                    row["confidenceLevel"] = cboconfidencethreshold.Text; 
                    row["SavePortfolioAutomatic"] = chkSavePortfolioAutomatic.Checked;
                    // PRO client columns are filled only for sources other than "7"; for "7" they
                    // stay DBNull. The selection is also passed to MainFormController at once,
                    // with a blank combo sent as string.Empty.
                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        row["IsPROClient"] = chkProClient.Checked;
                        row["SelectedPROClient"] = cboProClient.Text;
                        if (!string.IsNullOrEmpty(cboProClient.Text))
                        {
                            EltaDorApplication.MainFormController.SetSelectedPROClient(cboProClient.Text);
                        }
                        else
                        {
                            EltaDorApplication.MainFormController.SetSelectedPROClient(string.Empty);
                        }                  
                    }
                    row["IsASMGSMOrderAlert"] = chkASMGSMOrderAlert.Checked;
                    row["InMemoryAssetReport"] = chkInMemoryAssetReport.Checked;
                    row["DefaultCPBrokerDisplay"] = chkDefaultCPBrokerselectionAsblank.Checked;
                    row["LoginwithLastLoginId"] = chkLoginwithlastloginid.Checked;
                    //***Market Order from Asset Report
                    row["MarketOrderfromAssetreport"] = chkOpenOrderFormWithMarketOrderfromAsset.Checked;
                    row["RemoveBlankCPBroker"] = chkRemoveBlankCPBroker.Checked;
                    row["HideScripDescriptionToolTip"] = chkHideScripDescriptionToolTip.Checked;
                    
                    // NCDEX Qty change after Preferences
                    if (ConfigurationService.getTradingSource().Equals("7"))
                        row["IsQtyNCDEXMPU"] = rdbUnit.Checked;
                    else
                        row["IsQtyNCDEXFT"] = rdbUnit.Checked;

                    // The row joins the table only after every column has been set. The steps
                    // after this act on the application directly rather than on the table.
                    table.Rows.Add(row);

                    
                    // Compares the checkbox with IsTrendIndicatorInAdvanceMP on this form. Only a
                    // change rewrites the SCRIPDASHBOARD layout, with height 440 when the chart is
                    // shown and 155 when it is hidden; width is 850 in both cases and the position
                    // is passed as -1000, -1000.
                    if(!chkDisplayChartInAdvanceMP.Checked.Equals(IsTrendIndicatorInAdvanceMP))                        
                    {
                        System.Drawing.Size scripDashBoardSize;
                        if (!chkDisplayChartInAdvanceMP.Checked)
                            scripDashBoardSize = new System.Drawing.Size(850, 155);
                        else
                            scripDashBoardSize = new System.Drawing.Size(850, 440);
                        CustomizeUserInterface.WriteLayoutXMLAfterClose("SCRIPDASHBOARD", scripDashBoardSize, -1000, -1000);
                    }

                    // Runs only when the unit radio differs from
                    // ConfigurationService.IsQty_ForNCDEX. The order of steps is: close open order
                    // book and trade windows, run the lot-size stored procedure, write the flag to
                    // otherpreferences, and then rebuild the in-memory caches.
                    if(!(ConfigurationService.IsQty_ForNCDEX.Equals(rdbUnit.Checked)))
                    {
                        // Every MDI child of the main form that is an OrdersBookForm or TradesForm
                        // is closed. Other child windows stay open.
                        foreach (System.Windows.Forms.Form frmChild in MainFormController._mainForm.MdiChildren)
                        {
                            if ((frmChild is OrdersBookForm) || (frmChild is TradesForm))
                            {
                                frmChild.Close();
                            }
                        }                      
                        
                        // Any exception from the stored procedure is swallowed, and the finally
                        // block still disposes the SecuritiesDAL.
                        SecuritiesDAL scDAL = new SecuritiesDAL();
                        try
                        {
                            scDAL.UpdateLotSizeOrderHistoryAfterDownload("USP_UpdateLotSizeOrderhistory");  
                        }
                        catch
                        {
                        }
                        finally
                        {
                            scDAL.Dispose();
                        }

                        // The bool is concatenated into the statement, so it appears there as True
                        // or False. This update has no local catch: a failure is only disposed in
                        // finally and then reaches the outer catch, so the method returns null.
                        PreferencesDAL prefDAL = new PreferencesDAL();
                        try
                        {                            
                            if (ConfigurationService.getTradingSource().Equals("7"))

                                prefDAL.UpdateMktOpenWithTab("Update otherpreferences set IsQtyNCDEXMPU = " + rdbUnit.Checked);
                            else
                                prefDAL.UpdateMktOpenWithTab("Update otherpreferences set IsQtyNCDEXFT = " + rdbUnit.Checked);
                        }
                        finally
                        {
                            prefDAL.Dispose();
                        }                        
                        // Applies only when order and trade data are kept in memory. Each table is
                        // removed from ReportDataCache, followed by a 50 ms pause and then
                        // GetDataCount on the same key with an empty filter. The order book is
                        // handled before trade details.
                        if (ConfigurationService.inMemoryOrderAndTrade)
                        {                            
                            EltaDorApplication.ReportDataCache.RemoveTable("ORDERSBOOKQUERY");                          
                            System.Threading.Thread.Sleep(50);
                            EltaDorApplication.ReportDataCache.GetDataCount("ORDERSBOOKQUERY", "");

                            EltaDorApplication.ReportDataCache.RemoveTable("TRADEDETAILS");                            
                            System.Threading.Thread.Sleep(50);
                            EltaDorApplication.ReportDataCache.GetDataCount("TRADEDETAILS", "");
                        }
                    } 
                    // When a market watch container exists, its scrip description label is shown
                    // exactly when the hide checkbox is unchecked.
                    // chkMarketWatchTabWise_CheckedChanged forces that checkbox off when tab-wise
                    // mode is off.
                    if (MainFormController._MktWatchContainer != null)
                    {
                        if (chkHideScripDescriptionToolTip.Checked)
                        {
                            MainFormController._MktWatchContainer.lblScripDescription.Visible = false;
                        }
                        else
                        {
                            MainFormController._MktWatchContainer.lblScripDescription.Visible = true;
                        }
                    }
                    return table;

                }
                // Reached only when the table could not be created.
                return null;
            }
            catch (Exception exp)
            {
                CommonUtility.ShowMessage(exp.Message);
                return null;
            }
        }


        /// <summary>
        /// Defines the schema that SaveOtherPreferenceDetails1 fills. The table is named
        /// OtherPreferences, and each cell written there must match a column name below and convert
        /// to its type. Source-specific columns come in pairs, and a row fills only one of each
        /// pair. Only a NullReferenceException is caught here, which shows a message and returns
        /// null; any other exception, such as a duplicate column name, passes to the caller.
        /// </summary>
        private DataTable CreateOtherPreferencesDetailTable()
        {
            try
            {
                DataTable dt = new DataTable("OtherPreferences");
                // PreferencesID is defined, but SaveOtherPreferenceDetails1 never writes it, so it
                // stays DBNull in the row it builds.
                dt.Columns.Add("PreferencesID", Type.GetType("System.Int32"));
                dt.Columns.Add("MarketWatchID", Type.GetType("System.Int32"));
                dt.Columns.Add("IsSymbolTrendColor", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsIncludeUnderlying", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsIncludeOther", Type.GetType("System.Boolean"));
                dt.Columns.Add("EquityTicker", Type.GetType("System.Int32"));
                dt.Columns.Add("EquityTickerSpeed", Type.GetType("System.Int32"));
                dt.Columns.Add("DerivativesTicker", Type.GetType("System.Int32"));
                dt.Columns.Add("DerivativesTickerSpeed", Type.GetType("System.Int32"));
                dt.Columns.Add("IntegratedTicker", Type.GetType("System.Int32"));
                dt.Columns.Add("IntegratedTickerSpeed", Type.GetType("System.Int32"));
                dt.Columns.Add("IsRefreshAfterFixedInterval", Type.GetType("System.Boolean"));
                dt.Columns.Add("RefreshInterval", Type.GetType("System.Int32"));
                dt.Columns.Add("InterestRate", Type.GetType("System.Decimal"));
                dt.Columns.Add("Dividend", Type.GetType("System.Decimal"));
                dt.Columns.Add("Volatility", Type.GetType("System.Decimal"));
                dt.Columns.Add("IsUnderlyingPriceEquities", Type.GetType("System.Int32"));
                dt.Columns.Add("IsUnderlyingPriceFutures", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsMarketWatchTabWise", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsMarketWatchOutside", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsExpiryScripMonthWiseInPortfolio", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsReportGalleryInsideOutside", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsServerSideportfolio", Type.GetType("System.Boolean"));
                dt.Columns.Add("UnderlyingPriceFromEquitieLTP", Type.GetType("System.Boolean"));
                dt.Columns.Add("DynamicUpdateInTheMoneyOnContractFeed", Type.GetType("System.Int32"));
                dt.Columns.Add("IsExpiryStrategyEnable", Type.GetType("System.Boolean"));
                dt.Columns.Add("ExpiryStrategyStartTime", Type.GetType("System.DateTime"));
                dt.Columns.Add("MarketWatchScripSearchDelayTime", Type.GetType("System.Int32"));
                dt.Columns.Add("IsLiveChatOn", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsEnableHeatMapOnMW", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsActiveWindowOnTopOfMWatch", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsFTOpenNetPositionSelectedScrip", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsMPOpenNetPositionSelectedScrip", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsWeblinkOpenClientWindow", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsOpenTradeOrderselectedScrip", Type.GetType("System.Boolean"));
                dt.Columns.Add("PortfolioSelectionOnMarketWatchOpen", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsDynamicUpdateMTMInDPHolding", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsMaintainSelectectedRowInGrid", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsDisplayM2MBPL", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsAutoReconnect", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsOpenMDepth", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsMPEnableHeatMapOnMW", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsDisplayOREMessage", Type.GetType("System.Boolean"));
                dt.Columns.Add("DefaultMultiLegProductType", Type.GetType("System.String"));
                dt.Columns.Add("MultiLegNo", Type.GetType("System.Int32"));
                dt.Columns.Add("IsCancelOrderOnKeyDown", Type.GetType("System.Boolean"));
                dt.Columns.Add("EnableCombineMDepth", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsTrendIndicatorInAdvanceMP", Type.GetType("System.Boolean"));
                dt.Columns.Add("InMemoryOrderAndTrade", Type.GetType("System.Boolean"));
                dt.Columns.Add("FTPopupRequiredOnReconnectforDownload", Type.GetType("System.Boolean"));
                dt.Columns.Add("MPPopupRequiredOnReconnectforDownload", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsMarketToLimitMsg", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsIndexViewAboveAll", Type.GetType("System.Boolean"));
                // ShowProfilePicture and IsAutoOrderFormClose are not written by
                // SaveOtherPreferenceDetails1 and stay DBNull there.
                dt.Columns.Add("ShowProfilePicture", Type.GetType("System.Boolean"));
                dt.Columns.Add("FTLiteDynamicUpdateMTMInDPHolding", Type.GetType("System.Boolean"));
                dt.Columns.Add("OptionBuyM2MCalInNP", Type.GetType("System.Boolean"));
                dt.Columns.Add("M2MBPLColorInNP", Type.GetType("System.Boolean"));
                dt.Columns.Add("ApplyTheam", Type.GetType("System.Int32"));
                dt.Columns.Add("AssetReportM2MCalcIncludePendingQty", Type.GetType("System.Boolean"));
                dt.Columns.Add("ApiEncryptionApply", Type.GetType("System.Boolean"));
                dt.Columns.Add("StatusWiseOrderBookSorting", Type.GetType("System.Int32"));
                dt.Columns.Add("IsOpenMarketDepth", Type.GetType("System.Boolean"));
                dt.Columns.Add("AllowSpecialPermission", Type.GetType("System.Boolean"));
                dt.Columns.Add("ServersideSqrOffPositionwithBulkOrder", Type.GetType("System.Boolean"));
                dt.Columns.Add("OpenOrderFormAsPerActiveWindow", Type.GetType("System.Boolean"));
                dt.Columns.Add("SyncServerTime", Type.GetType("System.Boolean"));
                dt.Columns.Add("ChartInMarketPicture", Type.GetType("System.Boolean"));
                dt.Columns.Add("F6WithOutMarketAnalysisData", Type.GetType("System.Boolean"));
                dt.Columns.Add("NSEBSELTPElseTouchline", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsVoiceControl", Type.GetType("System.Boolean"));
                dt.Columns.Add("confidenceLevel", Type.GetType("System.Decimal"));
                dt.Columns.Add("SavePortfolioAutomatic", Type.GetType("System.Boolean"));                
                dt.Columns.Add("IsPROClient", Type.GetType("System.Boolean"));
                dt.Columns.Add("SelectedPROClient", Type.GetType("System.String"));
                dt.Columns.Add("IsASMGSMOrderAlert", Type.GetType("System.Boolean"));
                dt.Columns.Add("InMemoryAssetReport", Type.GetType("System.Boolean"));

                dt.Columns.Add("FTServerSideportfolio", Type.GetType("System.Boolean"));
                dt.Columns.Add("DefaultCPBrokerDisplay", Type.GetType("System.Boolean"));
                dt.Columns.Add("LoginwithLastLoginId", Type.GetType("System.Boolean"));
                dt.Columns.Add("MarketOrderfromAssetreport", Type.GetType("System.Boolean"));
                dt.Columns.Add("RemoveBlankCPBroker", Type.GetType("System.Boolean"));
                dt.Columns.Add("HideScripDescriptionToolTip", Type.GetType("System.Boolean"));                

                // NCDEX Qty change after Preferences
                dt.Columns.Add("IsQtyNCDEXMPU", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsQtyNCDEXFT", Type.GetType("System.Boolean"));
                dt.Columns.Add("IsAutoOrderFormClose", Type.GetType("System.Boolean"));
                return dt;
            }
            catch (NullReferenceException exp)
            {
                CommonUtility.ShowMessage(exp.Message);
                return null;
            }
        }


        /// <summary>
        /// Adds each selected available delivery type to _selectedDelList unless it is already in
        /// the list, so adding twice makes no duplicate. The ListBox is detached first and then
        /// bound again. Clearing lstAvailableDeliveryType's selection afterwards makes the next
        /// click start with nothing selected. Exceptions are swallowed.
        /// </summary>
        private void btnAddDelTypeSel_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstAvailableDeliveryType.SelectedItems != null)
                {
                    // Setting DataSource to the same list reference would not refresh the ListBox,
                    // so it is set to null first and bound again after the list changes.
                    lstDeliveryType.DataSource = null;

                    foreach (object deliveryType in lstAvailableDeliveryType.SelectedItems)
                    {
                        if (!_selectedDelList.Contains(deliveryType))
                        {
                            _selectedDelList.Add(deliveryType);
                        }
                    }
                    lstDeliveryType.DataSource = _selectedDelList;

                    lstAvailableDeliveryType.SelectedIndex = -1;
                }
            }
            catch
            {
               
            }
        }

        /// <summary>
        /// Removes the selected delivery types from _selectedDelList, except for the three default
        /// names, which cannot be removed. For example, with "DP HOLDING" and another type
        /// selected, only the other type is removed. The list is then bound again so the ListBox
        /// shows the change.
        /// </summary>
        private void btnRemoveDelTypeSel_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> defaultDelSegments = new List<string>();
                defaultDelSegments.Add("DP FREE STOCK");
                defaultDelSegments.Add("DP HOLDING");
                defaultDelSegments.Add("BENEFICIARY");
                if (lstDeliveryType.SelectedItems != null)
                {
                    foreach (object deliveryType in lstDeliveryType.SelectedItems)
                    {
                        // The test compares each item's string form against the defaults, so it
                        // depends on what Convert.ToString returns for the bound items.
                        String deliveryTypeName = Convert.ToString(deliveryType);
                        if (!defaultDelSegments.Contains(deliveryTypeName))
                        {
                            _selectedDelList.Remove(deliveryType);
                        }
                    }
                    lstDeliveryType.DataSource = null;
                    lstDeliveryType.DataSource = _selectedDelList;
                }
            }
            catch
            {
              
            }
        }

        /// <summary>
        /// Moves the selected delivery type up one place. Index 0 is excluded. With no selection
        /// the indexes are -1 and -2, which SwapColumns and ChangeSelection ignore. SwapColumns
        /// runs before the rebind inside ChangeSelection, so SelectedIndex is still the old
        /// position when ChangeSelection's arguments are read.
        /// </summary>
        private void btnMoveUpDelListSel_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstDeliveryType.SelectedIndex != 0)
                {
                    SwapColumns(lstDeliveryType.SelectedIndex, lstDeliveryType.SelectedIndex - 1);
                    ChangeSelection(lstDeliveryType.SelectedIndex, lstDeliveryType.SelectedIndex - 1);
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Moves the item at _fromIndex to _toIndex by removing it and inserting it again; the name
        /// aside, no two items are exchanged. With [A,B,C], moving 2 to 1 removes C and inserts it
        /// at 1, giving [A,C,B]. Moving 1 to 2 leaves [A,C], whose Count is 2, so B is appended,
        /// giving [A,C,B]. A -1 index does nothing.
        /// </summary>
        private void SwapColumns(int _fromIndex, int _toIndex)
        {
            if (_fromIndex != -1 && _toIndex != -1)
            {
                object objFrom = _selectedDelList[_fromIndex];
                _selectedDelList.RemoveAt(_fromIndex);
                if (_toIndex >= _selectedDelList.Count)
                {
                    _selectedDelList.Add(objFrom);
                    return;
                }
                else
                {
                    _selectedDelList.Insert(_toIndex, objFrom);
                    return;
                }
            }
        }

        /// <summary>
        /// Binds the ListBox again so it shows the reordered _selectedDelList, then moves the
        /// selection from fromIndex to toIndex so the moved item stays selected. This must run
        /// after SwapColumns, because the rebind is what makes the new order visible. A -1 index
        /// skips the selection change.
        /// </summary>
        private void ChangeSelection(int fromIndex, int toIndex)
        {
            
            lstDeliveryType.DataSource = null;
            lstDeliveryType.DataSource = _selectedDelList;

            if (fromIndex != -1 && toIndex != -1)
            {
                lstDeliveryType.SetSelected(fromIndex, false);
                lstDeliveryType.SetSelected(toIndex, true);
            }
        }

        /// <summary>
        /// Moves the selected delivery type down one place; the last item is excluded by the guard.
        /// With no selection, SwapColumns receives -1 and does nothing. Exceptions are swallowed.
        /// </summary>
        private void btnMoveDownDelListSel_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstDeliveryType.SelectedIndex != (lstDeliveryType.Items.Count - 1))
                {
                    SwapColumns(lstDeliveryType.SelectedIndex, lstDeliveryType.SelectedIndex + 1);
                    ChangeSelection(lstDeliveryType.SelectedIndex, lstDeliveryType.SelectedIndex + 1);                   
                }
            }
            catch
            {
         
            }
        }

        private void ApplyTheam()
        {
       

        }

        private void RemoveTheam()
        {
           

        }
       
      
       
        private void rbtBestApr_Click(object sender, System.EventArgs e)
        {
            if (rbtBestApr.Checked)
            {
                RemoveTheam();
            }
        }

        private void rbtBestPerf_Click(object sender, System.EventArgs e)
        {

            if (rbtBestPerf.Checked)
            {
                ApplyTheam();
            }
        }

         
        private void chkEnableDisable_Click(object sender, System.EventArgs e)
        {
            
           
            
          
        }

        /// <summary>
        /// The server-side all-portfolio option is usable only while saving the workspace portfolio
        /// on the server is checked. Unchecking the parent also clears the child, so it is never
        /// left checked while disabled.
        /// </summary>
        private void chkSaveWorkSpacePortfolioinServer_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (chkSaveWorkSpacePortfolioinServer.Checked)
                {
                    chkSaveServerSideAllPortfolioOfWorkSpace.Enabled = true;
                }
                else
                {
                    chkSaveServerSideAllPortfolioOfWorkSpace.Enabled = false;
                    chkSaveServerSideAllPortfolioOfWorkSpace.Checked = false;
                }
            }
            catch
            {
              
            }
        }

        /// <summary>
        /// Keeps the two source radios opposite to each other. The server source disables the
        /// market watch combo and loads server market watch names. The local source enables the
        /// combo and loads the local portfolio list, which is the combo SaveOtherPreferenceDetails1
        /// reads when rdbFromLocal is checked.
        /// </summary>
        private void rdbFromServer_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbFromServer.Checked)
            {
                rdbFromLocal.Checked = false;
                rdbFromServer.Checked = true;
                this.cboMarketWatch.Enabled = false;
                LoadServermarketWatchName();
            }
            else
            {
                rdbFromLocal.Checked = true;
                rdbFromServer.Checked = false;
                this.cboMarketWatch.Enabled = true;
                LoadPortFolioComboBox();
            }
        }

        private void rbtChartDetails_Click(object sender, EventArgs e)
        {
         

        }

        private void rbtChartQuick_Click(object sender, EventArgs e)
        {
           
       
        }

        /// <summary>
        /// This handler runs on every activation, so the two handlers are detached first and then
        /// attached, leaving one subscription each.
        /// </summary>
        private void PTPreferences_Activated(object sender, EventArgs e)
        {
            chkPrefixSubBroker.CheckedChanged -= new EventHandler(chkPrefixSubBroker_CheckedChanged);
            chkPrefixSubBroker.CheckedChanged += new EventHandler(chkPrefixSubBroker_CheckedChanged);
            chkLastClient.CheckedChanged -= new EventHandler(chkLastClient_CheckedChanged);
            chkLastClient.CheckedChanged += new EventHandler(chkLastClient_CheckedChanged);
            
        }

        /// <summary>
        /// The hide-description checkbox is usable only in tab-wise market watch mode. Turning the
        /// mode on restores the value from PreferencesController; turning it off forces the
        /// checkbox to false, which later leaves the description label visible. Exceptions are
        /// logged through ErrorLogger with strMessageString plus "8".
        /// </summary>
        private void chkMarketWatchTabWise_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkMarketWatchTabWise.Checked)
                {
                    this.chkHideScripDescriptionToolTip.Enabled = true;
                    this.chkHideScripDescriptionToolTip.Checked = PreferencesController.HideScripDescriptionToolTipinMarketwatch;;
                }
                else
                {
                    this.chkHideScripDescriptionToolTip.Enabled = false;
                    this.chkHideScripDescriptionToolTip.Checked = false;
                }
            }
            catch (Exception ex)
            {
                
                ErrorLogger.HandleError("chkMarketWatchTabWise_CheckedChanged", ex, strMessageString+  "8");
            }
        }

        /// <summary>
        /// The F6 option is usable only while the chart in the advanced market picture is checked.
        /// Turning the chart on restores the value from PreferencesController; turning it off
        /// forces the option to true, not false.
        /// </summary>
        private void chkDisplayChartInAdvanceMP_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkDisplayChartInAdvanceMP.Checked)
                {
                    chkF6WithOutMarketAnalysisData.Enabled = true;
                    chkF6WithOutMarketAnalysisData.Checked = PreferencesController.F6WithOutMarketAnalysisData; 
                }
                else
                {
                    chkF6WithOutMarketAnalysisData.Enabled = false;
                    chkF6WithOutMarketAnalysisData.Checked = true; ;
                }
            }
            catch
            {
          
            }
        }

        /// <summary>
        /// Checks the lock workstation minutes when the box loses focus. A blank value or a number
        /// below 5 shows a warning and returns focus to the box; for example, "3" is rejected and
        /// "5" passes. Non-numeric text makes Convert.ToInt32 throw, and the empty catch absorbs
        /// it, so no warning is shown.
        /// </summary>
        private void txtMinutes_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtMinutes.Text))
                {
                    CommonUtility.ShowMessage("Lock Workstation Time cannot be blank.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtMinutes.Focus();
                    return;
                }
                if (!string.IsNullOrEmpty(txtMinutes.Text) && Convert.ToInt32(txtMinutes.Text) < 5)
                {
                    CommonUtility.ShowMessage("Lock Workstation Time cannot be less than 5 minutes.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtMinutes.Focus();
                    return;
                }
            }
            catch
            {
               
            }
        }

        
    }
}
