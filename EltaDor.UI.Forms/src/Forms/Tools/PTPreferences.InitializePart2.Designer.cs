using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace EltaDor.UI.Forms.Tools
{
    public partial class PTPreferences
    {
        private void InitializeComponentPart2()
        {
            rdbOpenMarketPicture.ForeColor = Color.Blue;

            grpDefaultMarketWatch.Controls.Add(lblMarketWatchList);
            grpDefaultMarketWatch.Controls.Add(chkPortfolioSelectionOnMarketWatchOpen);
            grpDefaultMarketWatch.Controls.Add(chkSavePortfolioAutomatic);
            grpDefaultMarketWatch.Controls.Add(cboMarketWatch);
            grpDefaultMarketWatch.Controls.Add(rdbFromServer);
            grpDefaultMarketWatch.Controls.Add(rdbFromLocal);
            grpDefaultMarketWatch.Controls.Add(lblDefaultPortfolioSrrverOrLocal);

            grpDefaultMarketWatch.Location = new System.Drawing.Point(5, 15);
            grpDefaultMarketWatch.Name = "grpDefaultMarketWatch";
            grpDefaultMarketWatch.Size = new System.Drawing.Size(550, 76);
            grpDefaultMarketWatch.TabIndex = 9;
            grpDefaultMarketWatch.TabStop = false;
            grpDefaultMarketWatch.Text = "[ Portfolio ]";

            grpDoubleClickOnMarketWatch.Controls.Add(rdbOpenDerivativeChain);
            grpDoubleClickOnMarketWatch.Controls.Add(rdbOpenMarketPicture);
            grpDoubleClickOnMarketWatch.Controls.Add(rdbNoAction);
            grpDoubleClickOnMarketWatch.Location = new System.Drawing.Point(5, 152);
            grpDoubleClickOnMarketWatch.Name = "grpDoubleClickOnMarketWatch";
            grpDoubleClickOnMarketWatch.Size = new System.Drawing.Size(550, 35);
            grpDoubleClickOnMarketWatch.TabIndex = 9;
            grpDoubleClickOnMarketWatch.TabStop = false;
            grpDoubleClickOnMarketWatch.Text = "[ Double Click on Market Watch ]";


            rdbNoAction.AutoSize = true;
            rdbNoAction.Location = new System.Drawing.Point(320, 12);
            rdbNoAction.Name = "rdbNoAction";
            rdbNoAction.Size = new System.Drawing.Size(51, 17);
            rdbNoAction.TabIndex = 9;
            rdbNoAction.Text = "No Action";
            rdbNoAction.UseVisualStyleBackColor = true;
            rdbNoAction.ForeColor = Color.Blue;
            
            lblMarketWatchList.AutoSize = true;
            lblMarketWatchList.Location = new System.Drawing.Point(2, 37);
            lblMarketWatchList.Name = "lblMarketWatchList";
            lblMarketWatchList.Size = new System.Drawing.Size(162, 13);
            lblMarketWatchList.TabIndex = 1;
            lblMarketWatchList.Text = "Default &Market Watch Portfolio : ";

            lblDefaultPortfolioSrrverOrLocal.AutoSize = true;
            lblDefaultPortfolioSrrverOrLocal.Location = new System.Drawing.Point(2, 16);
            lblDefaultPortfolioSrrverOrLocal.Name = "lblDefaultPortfolioSrrverOrLocal";
            lblDefaultPortfolioSrrverOrLocal.Size = new System.Drawing.Size(162, 13);
            lblDefaultPortfolioSrrverOrLocal.TabIndex = 1;
            lblDefaultPortfolioSrrverOrLocal.Text = "Open Portfolio Window Default Selection :";



            chkPortfolioSelectionOnMarketWatchOpen.AutoSize = true;
            chkPortfolioSelectionOnMarketWatchOpen.ForeColor = Color.Blue;
            chkPortfolioSelectionOnMarketWatchOpen.Location = new System.Drawing.Point(6, 58);
            chkPortfolioSelectionOnMarketWatchOpen.Name = "chkPortfolioSelectionOnMarketWatchOpen";
            chkPortfolioSelectionOnMarketWatchOpen.Size = new System.Drawing.Size(226, 17);
            chkPortfolioSelectionOnMarketWatchOpen.TabIndex = 4;
            chkPortfolioSelectionOnMarketWatchOpen.Text = "Portfolio Selection on Market Watch Open";
            chkPortfolioSelectionOnMarketWatchOpen.UseVisualStyleBackColor = true;

            chkSavePortfolioAutomatic.AutoSize = true;
            chkSavePortfolioAutomatic.ForeColor = Color.Blue;
            chkSavePortfolioAutomatic.Location = new System.Drawing.Point(235, 58);
            chkSavePortfolioAutomatic.Name = "chkSavePortfolioAutomatic";
            chkSavePortfolioAutomatic.Size = new System.Drawing.Size(226, 17);
            chkSavePortfolioAutomatic.TabIndex = 4;
            chkSavePortfolioAutomatic.Text = "Update Existing Portfolio Automatically";
            chkSavePortfolioAutomatic.UseVisualStyleBackColor = true;


            cboMarketWatch.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMarketWatch.FormattingEnabled = true;
            cboMarketWatch.Location = new System.Drawing.Point(170, 33);
            cboMarketWatch.Name = "cboMarketWatch";
            cboMarketWatch.Size = new System.Drawing.Size(110, 21);
            cboMarketWatch.TabIndex = 2;



            rdbFromServer.AutoSize = true;
            rdbFromServer.Location = new System.Drawing.Point(207, 15);
            rdbFromServer.Name = "rdbFromServer";
            rdbFromServer.Size = new System.Drawing.Size(80, 17);
            rdbFromServer.TabIndex = 9;
            rdbFromServer.Text = "Server Side";
            rdbFromServer.UseVisualStyleBackColor = true;
            rdbFromServer.CheckedChanged += new EventHandler(this.rdbFromServer_CheckedChanged);

            rdbFromLocal.AutoSize = true;
            rdbFromLocal.Location = new System.Drawing.Point(291, 15);
            rdbFromLocal.Name = "rdbFromLocal";
            rdbFromLocal.Size = new System.Drawing.Size(51, 17);
            rdbFromLocal.TabIndex = 9;
            rdbFromLocal.Text = "Local";
            rdbFromLocal.UseVisualStyleBackColor = true;


            grpExpiryStrategy.Controls.Add(chkExpiryStrategyEnable);
            grpExpiryStrategy.Controls.Add(ExpiryStrategyStartTimePicker);
            
            grpExpiryStrategy.Location = new System.Drawing.Point(275, 220);
            grpExpiryStrategy.Name = "grpExpiryStrategy";
            grpExpiryStrategy.Size = new System.Drawing.Size(300, 45);
            grpExpiryStrategy.TabIndex = 10;
            grpExpiryStrategy.TabStop = false;
            grpExpiryStrategy.Text = "[ Expiry Strategy ]";


            chkExpiryStrategyEnable.AutoSize = true;
            chkExpiryStrategyEnable.Location = new System.Drawing.Point(15, 20);
            chkExpiryStrategyEnable.Name = "chkExpiryStrategyEnable";
            chkExpiryStrategyEnable.Size = new System.Drawing.Size(59, 17);
            chkExpiryStrategyEnable.TabIndex = 4;
            chkExpiryStrategyEnable.Text = "Enable";
            chkExpiryStrategyEnable.UseVisualStyleBackColor = true;
            chkExpiryStrategyEnable.Click += new EventHandler(chkEnableDisable_Click);

            ExpiryStrategyStartTimePicker.CustomFormat = "hh:mm tt";
            ExpiryStrategyStartTimePicker.Format = DateTimePickerFormat.Custom;
            ExpiryStrategyStartTimePicker.Location = new System.Drawing.Point(110, 17);
            ExpiryStrategyStartTimePicker.Name = "ExpiryStrategyStartTimePicker";
            ExpiryStrategyStartTimePicker.ShowUpDown = true;
            ExpiryStrategyStartTimePicker.Size = new System.Drawing.Size(87, 20);
            ExpiryStrategyStartTimePicker.TabIndex = 10;
            grpMktWatchDynamicUpdateInTheMoney.Controls.Add(rdbSameContractFeed);
            grpMktWatchDynamicUpdateInTheMoney.Controls.Add(rdbBothContractFeed);
            grpMktWatchDynamicUpdateInTheMoney.Controls.Add(rdbNoneOfTheFeed);
            grpMktWatchDynamicUpdateInTheMoney.Location = new System.Drawing.Point(10, 270);
            grpMktWatchDynamicUpdateInTheMoney.Name = "grpMktWatchDynamicUpdateInTheMoney";
            grpMktWatchDynamicUpdateInTheMoney.Size = new System.Drawing.Size(566, 40);
            grpMktWatchDynamicUpdateInTheMoney.TabIndex = 10;
            grpMktWatchDynamicUpdateInTheMoney.TabStop = false;
            grpMktWatchDynamicUpdateInTheMoney.Text = "[ Dynamic Update In The Money/Expiry Strategy on ]";

            rdbSameContractFeed.AutoSize = true;
            rdbSameContractFeed.Location = new System.Drawing.Point(6, 18);
            rdbSameContractFeed.Name = "rdbSameContractFeed";
            rdbSameContractFeed.Size = new System.Drawing.Size(122, 17);
            rdbSameContractFeed.TabIndex = 5;
            rdbSameContractFeed.Text = "Same Contract Feed";
            rdbSameContractFeed.UseVisualStyleBackColor = true;

            rdbBothContractFeed.AutoSize = true;
            rdbBothContractFeed.Location = new System.Drawing.Point(140, 18);
            rdbBothContractFeed.Name = "rdbBothContractFeed";
            rdbBothContractFeed.Size = new System.Drawing.Size(227, 17);
            rdbBothContractFeed.TabIndex = 6;
            rdbBothContractFeed.Text = "Both (Same and Underlying Contract Feed)";
            rdbBothContractFeed.UseVisualStyleBackColor = true;

            rdbNoneOfTheFeed.AutoSize = true;
            rdbNoneOfTheFeed.Location = new System.Drawing.Point(380, 18);
            rdbNoneOfTheFeed.Name = "rdbNoneOfTheFeed";
            rdbNoneOfTheFeed.Size = new System.Drawing.Size(51, 17);
            rdbNoneOfTheFeed.TabIndex = 5;
            rdbNoneOfTheFeed.Text = "None";
            rdbNoneOfTheFeed.UseVisualStyleBackColor = true;

            grpOptionCalculator.Controls.Add(rdbUnderlyingPriceEquities);
            grpOptionCalculator.Controls.Add(rdbUnderlyingPriceFuturesIstMonth);
            grpOptionCalculator.Controls.Add(rdbUnderlyingPriceFuturesCurrentMonth);
            grpOptionCalculator.Location = new System.Drawing.Point(10, 312);
            grpOptionCalculator.Name = "grpOptionCalculator";
            grpOptionCalculator.Size = new System.Drawing.Size(566, 40);
            grpOptionCalculator.TabIndex = 67;
            grpOptionCalculator.TabStop = false;
            grpOptionCalculator.Text = "[ Underlying Price For Option Calculator ]";
            rdbUnderlyingPriceEquities.AutoSize = true;
            rdbUnderlyingPriceEquities.Checked = true;
            rdbUnderlyingPriceEquities.Location = new System.Drawing.Point(6, 17);
            rdbUnderlyingPriceEquities.Name = "rdbUnderlyingPriceEquities";
            rdbUnderlyingPriceEquities.Size = new System.Drawing.Size(62, 17);
            rdbUnderlyingPriceEquities.TabIndex = 8;
            rdbUnderlyingPriceEquities.TabStop = true;
            rdbUnderlyingPriceEquities.Text = "&Equities";
            rdbUnderlyingPriceEquities.UseVisualStyleBackColor = true;
            rdbUnderlyingPriceFuturesIstMonth.AutoSize = true;
            rdbUnderlyingPriceFuturesIstMonth.Location = new System.Drawing.Point(85, 17);
            rdbUnderlyingPriceFuturesIstMonth.Name = "rdbUnderlyingPriceFuturesIstMonth";
            rdbUnderlyingPriceFuturesIstMonth.Size = new System.Drawing.Size(60, 17);
            rdbUnderlyingPriceFuturesIstMonth.TabIndex = 9;
            rdbUnderlyingPriceFuturesIstMonth.Text = "&Futures First Month";
            rdbUnderlyingPriceFuturesIstMonth.UseVisualStyleBackColor = true;
            rdbUnderlyingPriceFuturesCurrentMonth.AutoSize = true;
            rdbUnderlyingPriceFuturesCurrentMonth.Location = new System.Drawing.Point(215, 17);
            rdbUnderlyingPriceFuturesCurrentMonth.Name = "rdbUnderlyingPriceFuturesCurrentMonth";
            rdbUnderlyingPriceFuturesCurrentMonth.Size = new System.Drawing.Size(60, 17);
            rdbUnderlyingPriceFuturesCurrentMonth.TabIndex = 9;
            rdbUnderlyingPriceFuturesCurrentMonth.Text = "Futures Current Month";
            rdbUnderlyingPriceFuturesCurrentMonth.UseVisualStyleBackColor = true;
            //
            // grpMktWatchUnderlyingPrice
            //
            grpMktWatchUnderlyingPrice.Controls.Add(rdbEquityLTP);
            grpMktWatchUnderlyingPrice.Controls.Add(rdbFutureFirstMonLTP);
            grpMktWatchUnderlyingPrice.Location = new System.Drawing.Point(10, 310);
            grpMktWatchUnderlyingPrice.Name = "grpMktWatchUnderlyingPrice";
            grpMktWatchUnderlyingPrice.Size = new System.Drawing.Size(240, 40);
            grpMktWatchUnderlyingPrice.TabIndex = 10;
            grpMktWatchUnderlyingPrice.TabStop = false;
            grpMktWatchUnderlyingPrice.Text = "[ Underlying Price For ]";
            rdbEquityLTP.AutoSize = true;
            rdbEquityLTP.Location = new System.Drawing.Point(6, 18);
            rdbEquityLTP.Name = "rdbEquityLTP";
            rdbEquityLTP.Size = new System.Drawing.Size(84, 17);
            rdbEquityLTP.TabIndex = 5;
            rdbEquityLTP.Text = "Equity's LTP";
            rdbEquityLTP.UseVisualStyleBackColor = true;
            rdbFutureFirstMonLTP.AutoSize = true;
            rdbFutureFirstMonLTP.Location = new System.Drawing.Point(90, 18);
            rdbFutureFirstMonLTP.Name = "rdbFutureFirstMonLTP";
            rdbFutureFirstMonLTP.Size = new System.Drawing.Size(140, 17);
            rdbFutureFirstMonLTP.TabIndex = 6;
            rdbFutureFirstMonLTP.Text = "Future First Month's LTP";
            rdbFutureFirstMonLTP.UseVisualStyleBackColor = true;
            pnlGeneral.Controls.Add(pnlIncludeBSR);
            pnlGeneral.Controls.Add(pnlOnDoEvent);
            pnlGeneral.Controls.Add(btnGeneralDefaults);
            pnlGeneral.Controls.Add(pnlDataWindows);
            pnlGeneral.Controls.Add(pnlPerformance);
            pnlGeneral.Location = new System.Drawing.Point(7, 1000);
            pnlGeneral.Name = "pnlGeneral";
            pnlGeneral.Size = new System.Drawing.Size(585, 359);
            pnlGeneral.TabIndex = 3;
            //
            // pnlIncludeBSR
            //
            pnlIncludeBSR.Controls.Add(groupBox11);
            pnlIncludeBSR.Controls.Add(groupBox9);
            pnlIncludeBSR.Location = new System.Drawing.Point(1, 1000);
            pnlIncludeBSR.Name = "pnlIncludeBSR";
            pnlIncludeBSR.Size = new System.Drawing.Size(582, 234);
            pnlIncludeBSR.TabIndex = 77;
            //
            // groupBox11
            //
            groupBox11.Controls.Add(lblVolatility);
            groupBox11.Controls.Add(txtVolatility);
            groupBox11.Location = new System.Drawing.Point(10, 117);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new System.Drawing.Size(566, 50);
            groupBox11.TabIndex = 12;
            groupBox11.TabStop = false;
            groupBox11.Text = "[ Values to be used for Calculation of Fair Value ]";
            //
            // chkNSEBSELTPTouchLine
            //
            chkNSEBSELTPTouchLine.AutoSize = true;
            chkNSEBSELTPTouchLine.Location = new System.Drawing.Point(4, 223);
            chkNSEBSELTPTouchLine.Name = "chkNSEBSELTPTouchLine";
            chkNSEBSELTPTouchLine.Size = new System.Drawing.Size(211, 17);
            chkNSEBSELTPTouchLine.TabIndex = 10;
            chkNSEBSELTPTouchLine.Text = "OrderForm with NSE/BSE LTP ( else NSE/BSE TouchLine )";
            chkNSEBSELTPTouchLine.UseVisualStyleBackColor = true;
            chkNSEBSELTPTouchLine.ForeColor = Color.Blue;
            //
            // lblVolatility
            //
            lblVolatility.AutoSize = true;
            lblVolatility.Location = new System.Drawing.Point(7, 19);
            lblVolatility.Name = "lblVolatility";
            lblVolatility.Size = new System.Drawing.Size(62, 13);
            lblVolatility.TabIndex = 4;
            lblVolatility.Text = "&Volatility % :";
            //
            // txtVolatility
            //
            txtVolatility.Location = new System.Drawing.Point(98, 15);
            txtVolatility.Name = "txtVolatility";
            txtVolatility.Size = new System.Drawing.Size(71, 20);
            txtVolatility.TabIndex = 5;
            //
            // groupBox9
            //
            groupBox9.Controls.Add(lblDividend);
            groupBox9.Controls.Add(txtDividend);
            groupBox9.Controls.Add(lblInterestRate);
            groupBox9.Controls.Add(txtInterestRate);
            groupBox9.Location = new System.Drawing.Point(10, 25);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(566, 72);
            groupBox9.TabIndex = 10;
            groupBox9.TabStop = false;
            //
            // lblDividend
            //
            lblDividend.AutoSize = true;
            lblDividend.Location = new System.Drawing.Point(10, 45);
            lblDividend.Name = "lblDividend";
            lblDividend.Size = new System.Drawing.Size(66, 13);
            lblDividend.TabIndex = 2;
            lblDividend.Text = "Divid&end % :";
            //
            // txtDividend
            //
            txtDividend.Location = new System.Drawing.Point(101, 41);
            txtDividend.Name = "txtDividend";
            txtDividend.Size = new System.Drawing.Size(71, 20);
            txtDividend.TabIndex = 3;
            txtDividend.Text = "0.00";
            //
            // lblInterestRate
            //
            lblInterestRate.AutoSize = true;
            lblInterestRate.Location = new System.Drawing.Point(10, 20);
            lblInterestRate.Name = "lblInterestRate";
            lblInterestRate.Size = new System.Drawing.Size(85, 13);
            lblInterestRate.TabIndex = 0;
            lblInterestRate.Text = "&Interest Rate % :";
            //
            // txtInterestRate
            //
            txtInterestRate.Location = new System.Drawing.Point(101, 16);
            txtInterestRate.Name = "txtInterestRate";
            txtInterestRate.Size = new System.Drawing.Size(71, 20);
            txtInterestRate.TabIndex = 1;
            txtInterestRate.Text = "0.00";
            //
            // pnlOnDoEvent
            //
            pnlOnDoEvent.Controls.Add(grpOnEvent);
            pnlOnDoEvent.Controls.Add(lblShrtcutNote);
            pnlOnDoEvent.Controls.Add(grpAutoOnlineBackup);
            pnlOnDoEvent.Controls.Add(grpOnAlert);
            pnlOnDoEvent.Controls.Add(grpDisplayTreeViewInNP);
            pnlOnDoEvent.Controls.Add(grpEvent);
            pnlOnDoEvent.Controls.Add(grpMTM);
            pnlOnDoEvent.Controls.Add(grpChartSelection);
            pnlOnDoEvent.Controls.Add(grpVoiceControl);
            pnlOnDoEvent.Controls.Add(grpProClient);
            pnlOnDoEvent.Location = new System.Drawing.Point(0, 1000);
            pnlOnDoEvent.Name = "pnlOnDoEvent";
            pnlOnDoEvent.Size = new System.Drawing.Size(585, 350);
            pnlOnDoEvent.TabIndex = 27;
            //
            // grpOnEvent
            //
            grpOnEvent.Controls.Add(rdbFixedIntervals);
            grpOnEvent.Controls.Add(txtIntervalMinutes);
            grpOnEvent.Controls.Add(lblIntervalMinutes);
            grpOnEvent.Controls.Add(rdbOnline);
            grpOnEvent.Location = new System.Drawing.Point(11, 227);
            grpOnEvent.Name = "grpOnEvent";
            grpOnEvent.Size = new System.Drawing.Size(566, 66);
            grpOnEvent.TabIndex = 63;
            grpOnEvent.TabStop = false;
            grpOnEvent.Text = "[ Surveillance Computation ]";
            grpOnEvent.Visible = false;
            //
            // rdbFixedIntervals
            //
            rdbFixedIntervals.AutoSize = true;
            rdbFixedIntervals.Enabled = false;
            rdbFixedIntervals.Location = new System.Drawing.Point(71, 19);
            rdbFixedIntervals.Name = "rdbFixedIntervals";
            rdbFixedIntervals.Size = new System.Drawing.Size(117, 17);
            rdbFixedIntervals.TabIndex = 9;
            rdbFixedIntervals.Text = "In fi&xed Intervals of ";
            rdbFixedIntervals.UseVisualStyleBackColor = true;
            //
            // txtIntervalMinutes
            //
            txtIntervalMinutes.Enabled = false;
            txtIntervalMinutes.Location = new System.Drawing.Point(189, 17);
            txtIntervalMinutes.Name = "txtIntervalMinutes";
            txtIntervalMinutes.Size = new System.Drawing.Size(23, 20);
            txtIntervalMinutes.TabIndex = 10;
            txtIntervalMinutes.Text = "0";
            txtIntervalMinutes.TextAlign = HorizontalAlignment.Right;
            //
            // lblIntervalMinutes
            //
            lblIntervalMinutes.AutoSize = true;
            lblIntervalMinutes.Location = new System.Drawing.Point(215, 21);
            lblIntervalMinutes.Name = "lblIntervalMinutes";
            lblIntervalMinutes.Size = new System.Drawing.Size(46, 13);
            lblIntervalMinutes.TabIndex = 12;
            lblIntervalMinutes.Text = "minutes.";
            //
            // rdbOnline
            //
            rdbOnline.AutoSize = true;
            rdbOnline.Checked = true;
            rdbOnline.Enabled = false;
            rdbOnline.Location = new System.Drawing.Point(10, 19);
            rdbOnline.Name = "rdbOnline";
            rdbOnline.Size = new System.Drawing.Size(55, 17);
            rdbOnline.TabIndex = 8;
            rdbOnline.TabStop = true;
            rdbOnline.Text = "Onl&ine";
            rdbOnline.UseVisualStyleBackColor = true;
            //
            // lblShrtcutNote
            //
            lblShrtcutNote.AutoSize = true;
            lblShrtcutNote.Location = new System.Drawing.Point(10, 175);
            lblShrtcutNote.Name = "lblShrtcutNote";
            lblShrtcutNote.Size = new System.Drawing.Size(254, 13);
            lblShrtcutNote.TabIndex = 68;
            lblShrtcutNote.Text = "Net Position Shortcut will be applicable on Re-Login.";
            lblShrtcutNote.Visible = false;
            //
            // grpAutoOnlineBackup
            //
            grpAutoOnlineBackup.Controls.Add(chkAutoOnlineBackup);
            grpAutoOnlineBackup.Location = new System.Drawing.Point(227, 130);
            grpAutoOnlineBackup.Name = "grpAutoOnlineBackup";
            grpAutoOnlineBackup.Size = new System.Drawing.Size(205, 40);
            grpAutoOnlineBackup.TabIndex = 64;
            grpAutoOnlineBackup.TabStop = false;
            //
            // chkAutoOnlineBackup
            //
            chkAutoOnlineBackup.AutoSize = true;
            chkAutoOnlineBackup.Location = new System.Drawing.Point(5, 14);
            chkAutoOnlineBackup.Name = "chkAutoOnlineBackup";
            chkAutoOnlineBackup.Size = new System.Drawing.Size(178, 17);
            chkAutoOnlineBackup.TabIndex = 4;
            chkAutoOnlineBackup.Text = "Auto OnLine BackUp on Logout";
            chkAutoOnlineBackup.UseVisualStyleBackColor = true;
            //
            // grpOnAlert
            //
            grpOnAlert.Controls.Add(chkDefaultSecurityAlert);
            grpOnAlert.Controls.Add(chkMarketWatchTooltipOnSecurityAlert);
            grpOnAlert.Controls.Add(chkDisplayColorOnSecurityAlert);
            grpOnAlert.Controls.Add(chkCompleteRowColorOnSecurityAlert);
            grpOnAlert.Controls.Add(chkDayHighLowScan);
            grpOnAlert.Location = new System.Drawing.Point(9, 170);
            grpOnAlert.Name = "grpOnAlert";
            grpOnAlert.Size = new System.Drawing.Size(566, 65);
            grpOnAlert.TabIndex = 64;
            grpOnAlert.TabStop = false;
            //
            // chkDefaultSecurityAlert
            //
            chkDefaultSecurityAlert.AutoSize = true;
            chkDefaultSecurityAlert.ForeColor = Color.Blue;
            chkDefaultSecurityAlert.Location = new System.Drawing.Point(6, 13);
            chkDefaultSecurityAlert.Name = "chkDefaultSecurityAlert";
            chkDefaultSecurityAlert.Size = new System.Drawing.Size(125, 17);
            chkDefaultSecurityAlert.TabIndex = 5;
            chkDefaultSecurityAlert.Text = "Default Security Alert";
            chkDefaultSecurityAlert.UseVisualStyleBackColor = true;
            chkDefaultSecurityAlert.CheckedChanged += new EventHandler(chkDefaultSecurityAlert_CheckedChanged);
            //
            // chkMarketWatchTooltipOnSecurityAlert
            //
            chkMarketWatchTooltipOnSecurityAlert.AutoSize = true;
            chkMarketWatchTooltipOnSecurityAlert.ForeColor = Color.Blue;
            chkMarketWatchTooltipOnSecurityAlert.Location = new System.Drawing.Point(133, 13);
            chkMarketWatchTooltipOnSecurityAlert.Name = "chkMarketWatchTooltipOnSecurityAlert";
            chkMarketWatchTooltipOnSecurityAlert.Size = new System.Drawing.Size(209, 17);
            chkMarketWatchTooltipOnSecurityAlert.TabIndex = 6;
            chkMarketWatchTooltipOnSecurityAlert.Text = "MarketWatch tooltip on default SecurityAlert";
            chkMarketWatchTooltipOnSecurityAlert.UseVisualStyleBackColor = true;
            //
            // chkDisplayColorOnSecurityAlert
            //
            chkDisplayColorOnSecurityAlert.AutoSize = true;
            chkDisplayColorOnSecurityAlert.ForeColor = Color.Blue;
            chkDisplayColorOnSecurityAlert.Location = new System.Drawing.Point(368, 13);
            chkDisplayColorOnSecurityAlert.Name = "chkDisplayColorOnSecurityAlert";
            chkDisplayColorOnSecurityAlert.Size = new System.Drawing.Size(204, 17);
            chkDisplayColorOnSecurityAlert.TabIndex = 7;
            chkDisplayColorOnSecurityAlert.Text = "Display Color and Alert on change %";
            chkDisplayColorOnSecurityAlert.UseVisualStyleBackColor = true;

            //
            // chkCompleteRowColorOnSecurityAlert
            //
            chkCompleteRowColorOnSecurityAlert.AutoSize = true;
            chkCompleteRowColorOnSecurityAlert.ForeColor = Color.Blue;
            chkCompleteRowColorOnSecurityAlert.Location = new System.Drawing.Point(6, 37);
            chkCompleteRowColorOnSecurityAlert.Name = "chkCompleteRowColorOnSecurityAlert";
            chkCompleteRowColorOnSecurityAlert.Size = new System.Drawing.Size(204, 17);
            chkCompleteRowColorOnSecurityAlert.TabIndex = 5;
            chkCompleteRowColorOnSecurityAlert.Text = "Complete Row Color On Security Alert";
            chkCompleteRowColorOnSecurityAlert.UseVisualStyleBackColor = true;
            //
            // chkDayHighLowScan
            //
            chkDayHighLowScan.AutoSize = true;
            chkDayHighLowScan.ForeColor = Color.Blue;
            chkDayHighLowScan.Location = new System.Drawing.Point(215, 37);
            chkDayHighLowScan.Name = "chkDayHighLowScan";
            chkDayHighLowScan.Size = new System.Drawing.Size(204, 17);
            chkDayHighLowScan.TabIndex = 5;
            chkDayHighLowScan.Text = "Day High/Low Scan";
            chkDayHighLowScan.UseVisualStyleBackColor = true;
            //
            // grpVoiceControl
            //
            grpVoiceControl.Controls.Add(chkIsVoiceControl);
            grpVoiceControl.Controls.Add(lblconfidencethreshold);
            grpVoiceControl.Controls.Add(cboconfidencethreshold);
            grpVoiceControl.Location = new System.Drawing.Point(9, 235);
            grpVoiceControl.Name = "grpVoiceControl";
            grpVoiceControl.Size = new System.Drawing.Size(566, 38);
            grpVoiceControl.TabIndex = 64;
            grpVoiceControl.TabStop = false;
            //
            // chkIsVoiceControl
            //
            chkIsVoiceControl.AutoSize = true;
            chkIsVoiceControl.ForeColor = Color.Blue;
            chkIsVoiceControl.Location = new System.Drawing.Point(6, 10);
            chkIsVoiceControl.Name = "chkIsVoiceControl";
            chkIsVoiceControl.Size = new System.Drawing.Size(107, 17);
            chkIsVoiceControl.TabIndex = 4;
            chkIsVoiceControl.Text = "Enable Voice Control";
            chkIsVoiceControl.UseVisualStyleBackColor = true;
            chkIsVoiceControl.CheckedChanged += new EventHandler(chkIsVoiceControl_CheckedChanged);
            //
            // lblconfidencethreshold
            //
            lblconfidencethreshold.AutoSize = true;
            lblconfidencethreshold.Location = new System.Drawing.Point(155, 13);
            lblconfidencethreshold.Name = "lblconfidencethreshold";
            lblconfidencethreshold.Size = new System.Drawing.Size(35, 13);
            lblconfidencethreshold.ForeColor = Color.Blue;
            lblconfidencethreshold.TabIndex = 0;
            lblconfidencethreshold.Text = "Voice Confidence Lavel :";
            //
            // cboconfidencethreshold
            //
            cboconfidencethreshold.DropDownStyle = ComboBoxStyle.DropDownList;
            cboconfidencethreshold.FormattingEnabled = true;
            cboconfidencethreshold.Items.AddRange(new object[] { "0.89", "0.90", "0.91", "0.92", "0.93", "0.94", "0.95", "0.96", "0.97", "0.98", "0.99" });
            cboconfidencethreshold.Location = new System.Drawing.Point(325, 10);
            cboconfidencethreshold.Name = "cboconfidencethreshold";
            cboconfidencethreshold.Size = new System.Drawing.Size(50, 21);
            cboconfidencethreshold.TabIndex = 0;
            //
            // grpProClient (Proprietary Trading - use EltaDor as PRO Dealer)
            //
            grpProClient.Controls.Add(chkProClient);
            grpProClient.Controls.Add(cboProClient);
            grpProClient.Location = new System.Drawing.Point(9, 270);
            grpProClient.Name = "grpProClient";
            grpProClient.Size = new System.Drawing.Size(566, 35);
            grpProClient.TabIndex = 64;
            grpProClient.TabStop = false;
            //
            // chkProClient
            //
            chkProClient.AutoSize = true;
            chkProClient.ForeColor = Color.Blue;
            chkProClient.Location = new System.Drawing.Point(6, 10);
            chkProClient.Name = "chkProClient";
            chkProClient.Size = new System.Drawing.Size(107, 17);
            chkProClient.TabIndex = 4;
            chkProClient.Text = "Proprietary Trading - use EltaDor as PRO Dealer with PRO ClientCode :";
            chkProClient.UseVisualStyleBackColor = true;
            chkProClient.CheckedChanged += new EventHandler(chkProClient_CheckedChanged);
            //
            // cboProClient
            //
            cboProClient.DropDownStyle = ComboBoxStyle.DropDownList;
            cboProClient.FormattingEnabled = true;
            cboProClient.Location = new System.Drawing.Point(385, 8);
            cboProClient.Name = "cboProClient";
            cboProClient.Size = new System.Drawing.Size(110, 21);
            cboProClient.TabIndex = 0;
            cboProClient.SelectedIndexChanged += new EventHandler(cboProClient_SelectedIndexChanged);
            //
            // grpDisplayTreeViewInNP
            //
            grpDisplayTreeViewInNP.Controls.Add(chkDisplayTreeViewInNP);
            grpDisplayTreeViewInNP.Location = new System.Drawing.Point(10, 130);
            grpDisplayTreeViewInNP.Name = "grpDisplayTreeViewInNP";
            grpDisplayTreeViewInNP.Size = new System.Drawing.Size(215, 40);
            grpDisplayTreeViewInNP.TabIndex = 68;
            grpDisplayTreeViewInNP.TabStop = false;
            //
            // chkDisplayTreeViewInNP
            //
            chkDisplayTreeViewInNP.AutoSize = true;
            chkDisplayTreeViewInNP.ForeColor = Color.Blue;
            chkDisplayTreeViewInNP.Location = new System.Drawing.Point(8, 14);
            chkDisplayTreeViewInNP.Name = "chkDisplayTreeViewInNP";
            chkDisplayTreeViewInNP.Size = new System.Drawing.Size(182, 17);
            chkDisplayTreeViewInNP.TabIndex = 4;
            chkDisplayTreeViewInNP.Text = "Display Tree View in Net Position";
            chkDisplayTreeViewInNP.UseVisualStyleBackColor = true;
            //
            // grpEvent
            //
            grpEvent.Controls.Add(btnApplyEvents);
            grpEvent.Controls.Add(btnBrowseSoundFile);
            grpEvent.Controls.Add(txtPlaySound);
            grpEvent.Controls.Add(chkPlaySound);
            grpEvent.Controls.Add(chkFlashMsgBar);
            grpEvent.Controls.Add(lblEvent);
            grpEvent.Controls.Add(cboEvent);
            grpEvent.Controls.Add(chkBeep);
            grpEvent.Controls.Add(chkMessageBox);
            grpEvent.Controls.Add(chkNotificationBox);
            grpEvent.Location = new System.Drawing.Point(10, 25);
            grpEvent.Name = "grpEvent";
            grpEvent.Size = new System.Drawing.Size(566, 66);
            grpEvent.TabIndex = 1;
            grpEvent.TabStop = false;
            //
            // btnApplyEvents
            //
            btnApplyEvents.Location = new System.Drawing.Point(488, 10);
            btnApplyEvents.Name = "btnApplyEvents";
            btnApplyEvents.Size = new System.Drawing.Size(75, 23);
            btnApplyEvents.TabIndex = 9;
            btnApplyEvents.Text = "&Apply";
            btnApplyEvents.UseVisualStyleBackColor = true;
            btnApplyEvents.Click += new EventHandler(btnApplyEvents_Click);
            //
            // btnBrowseSoundFile
            //
            btnBrowseSoundFile.Enabled = false;
            btnBrowseSoundFile.Location = new System.Drawing.Point(488, 34);
            btnBrowseSoundFile.Name = "btnBrowseSoundFile";
            btnBrowseSoundFile.Size = new System.Drawing.Size(75, 23);
            btnBrowseSoundFile.TabIndex = 8;
            btnBrowseSoundFile.Text = "&Browse";
            btnBrowseSoundFile.UseVisualStyleBackColor = true;
            //
            // txtPlaySound
            //
            txtPlaySound.Enabled = false;
            txtPlaySound.Location = new System.Drawing.Point(352, 34);
            txtPlaySound.Name = "txtPlaySound";
            txtPlaySound.Size = new System.Drawing.Size(130, 20);
            txtPlaySound.TabIndex = 7;
            //
            // chkPlaySound
            //
            chkPlaySound.AutoSize = true;
            chkPlaySound.Enabled = false;
            chkPlaySound.Location = new System.Drawing.Point(268, 35);
            chkPlaySound.Name = "chkPlaySound";
            chkPlaySound.Size = new System.Drawing.Size(80, 17);
            chkPlaySound.TabIndex = 6;
            chkPlaySound.Text = "P&lay Sound";
            chkPlaySound.UseVisualStyleBackColor = true;
            //
            // chkFlashMsgBar
            //
            chkFlashMsgBar.AutoSize = true;
            chkFlashMsgBar.Location = new System.Drawing.Point(263, 11);
            chkFlashMsgBar.Name = "chkFlashMsgBar";
            chkFlashMsgBar.Size = new System.Drawing.Size(116, 17);
            chkFlashMsgBar.TabIndex = 3;
            chkFlashMsgBar.Text = "F&lash Message Bar";
            chkFlashMsgBar.UseVisualStyleBackColor = true;
            chkFlashMsgBar.Click += new EventHandler(chkBeep_Click);
            //
            // lblEvent
            //
            lblEvent.AutoSize = true;
            lblEvent.Location = new System.Drawing.Point(8, 13);
            lblEvent.Name = "lblEvent";
            lblEvent.Size = new System.Drawing.Size(35, 13);
            lblEvent.TabIndex = 0;
            lblEvent.Text = "Even&t";
            //
            // cboEvent
            //
            cboEvent.DropDownStyle = ComboBoxStyle.DropDownList;
            cboEvent.FormattingEnabled = true;
            cboEvent.Location = new System.Drawing.Point(6, 31);
            cboEvent.Name = "cboEvent";
            cboEvent.Size = new System.Drawing.Size(110, 21);
            cboEvent.TabIndex = 0;
            cboEvent.SelectedIndexChanged += new EventHandler(cboEvent_SelectedIndexChanged);
            //
            // chkBeep
            //
            chkBeep.AutoSize = true;
            chkBeep.Location = new System.Drawing.Point(208, 11);
            chkBeep.Name = "chkBeep";
            chkBeep.Size = new System.Drawing.Size(51, 17);
            chkBeep.TabIndex = 2;
            chkBeep.Text = "Bee&p";
            chkBeep.UseVisualStyleBackColor = true;
            chkBeep.Click += new EventHandler(chkBeep_Click);
            //
            // chkMessageBox
            //
            chkMessageBox.AutoSize = true;
            chkMessageBox.Location = new System.Drawing.Point(383, 12);
            chkMessageBox.Name = "chkMessageBox";
            chkMessageBox.Size = new System.Drawing.Size(90, 17);
            chkMessageBox.TabIndex = 4;
            chkMessageBox.Text = "Messa&ge Box";
            chkMessageBox.UseVisualStyleBackColor = true;
            chkMessageBox.Click += new EventHandler(chkBeep_Click);
            //
            // chkNotificationBox
            //
            chkNotificationBox.AutoSize = true;
            chkNotificationBox.Location = new System.Drawing.Point(125, 35);
            chkNotificationBox.Name = "chkNotificationBox";
            chkNotificationBox.Size = new System.Drawing.Size(138, 17);
            chkNotificationBox.TabIndex = 7;
            chkNotificationBox.Text = "Notification On Taskbar";
            chkNotificationBox.UseVisualStyleBackColor = true;
            chkNotificationBox.Click += new EventHandler(chkBeep_Click);
            //
            // grpMTM
            //
            grpMTM.Controls.Add(chkMTMOnlineCalculation);
            grpMTM.Location = new System.Drawing.Point(10, 90);
            grpMTM.Name = "grpMTM";
            grpMTM.Size = new System.Drawing.Size(225, 40);
            grpMTM.TabIndex = 69;
            grpMTM.TabStop = false;
            //
            // chkMTMOnlineCalculation
            //
            chkMTMOnlineCalculation.AutoSize = true;
            chkMTMOnlineCalculation.Location = new System.Drawing.Point(6, 17);
            chkMTMOnlineCalculation.Name = "chkMTMOnlineCalculation";
            chkMTMOnlineCalculation.Size = new System.Drawing.Size(160, 17);
            chkMTMOnlineCalculation.TabIndex = 3;
            chkMTMOnlineCalculation.Text = "MTM Calc. using TouchLine";
            chkMTMOnlineCalculation.UseVisualStyleBackColor = true;
            //
            // grpChartSelection
            //
            grpChartSelection.Controls.Add(chkChartSelection);
            grpChartSelection.Location = new System.Drawing.Point(240, 90);
            grpChartSelection.Name = "grpChartSelection";
            grpChartSelection.Size = new System.Drawing.Size(145, 40);
            grpChartSelection.TabIndex = 69;
            grpChartSelection.TabStop = false;
            grpChartSelection.Visible = false;
            //
            // chkChartSelection
            //
            chkChartSelection.AutoSize = true;
            chkChartSelection.Location = new System.Drawing.Point(10, 17);
            chkChartSelection.Name = "chkChartSelection";
            chkChartSelection.Size = new System.Drawing.Size(132, 17);
            chkChartSelection.TabIndex = 4;
            chkChartSelection.Text = "Advance StockChartX";
            chkChartSelection.UseVisualStyleBackColor = true;
            //
            // btnGeneralDefaults
            //
            btnGeneralDefaults.Location = new System.Drawing.Point(460, 377);
            btnGeneralDefaults.Name = "btnGeneralDefaults";
            btnGeneralDefaults.Size = new System.Drawing.Size(109, 23);
            btnGeneralDefaults.TabIndex = 26;
            btnGeneralDefaults.Text = "Restore &Defaults";
            btnGeneralDefaults.UseVisualStyleBackColor = true;
            btnGeneralDefaults.Click += new EventHandler(btnGeneralDefaults_Click);
            //
            // pnlDataWindows
            //
            pnlDataWindows.Controls.Add(DataWindowOption2);
            pnlDataWindows.Controls.Add(DataWindowOptions);
            pnlDataWindows.Controls.Add(DataWindowOption3);
            pnlDataWindows.Location = new System.Drawing.Point(0, 1000);
            pnlDataWindows.Name = "pnlDataWindows";
            pnlDataWindows.Size = new System.Drawing.Size(584, 400);
            pnlDataWindows.TabIndex = 68;
            //
            // DataWindowOption2
            //
            DataWindowOption2.Controls.Add(chkMyOrder);
            DataWindowOption2.Controls.Add(chkOpenOrderFormWithMarketOrder);
            DataWindowOption2.Controls.Add(chkOpenOrderFormWithMarketOrderfromAsset);
            DataWindowOption2.Controls.Add(lblTimeFormatViews);
            DataWindowOption2.Controls.Add(label4);
            DataWindowOption2.Controls.Add(pnlOrderPlaceBy);
            DataWindowOption2.Controls.Add(panel9);
            DataWindowOption2.Controls.Add(chkShowGrid);
            DataWindowOption2.Controls.Add(lblPeriodicity);
            DataWindowOption2.Controls.Add(cboPeriodicity);
            DataWindowOption2.Controls.Add(cboTimeFormat);
            DataWindowOption2.Controls.Add(chkCloseLogOff);
            DataWindowOption2.Controls.Add(panel8);
            DataWindowOption2.Controls.Add(pnlDataWndClient);
            DataWindowOption2.Controls.Add(chkBasketTrading);
            DataWindowOption2.Controls.Add(chkPartialTrade);
            DataWindowOption2.Controls.Add(chkMarketDepth);
            DataWindowOption2.Controls.Add(chkAssetsReportWithData);
            DataWindowOption2.Controls.Add(chkNetPositionWithData);
            DataWindowOption2.Controls.Add(chkMTMPopupMessage);
            DataWindowOption2.Controls.Add(chkMarketPriceFromService);
            DataWindowOption2.Controls.Add(chkMessageBarOnlyMyOrder);
            DataWindowOption2.Controls.Add(chkDynamicUpdateClientMargin);

            DataWindowOption2.Controls.Add(chkStatusWiseOrderBookSorting);
            DataWindowOption2.Controls.Add(chkNSEBSELTPTouchLine);
            DataWindowOption2.Location = new System.Drawing.Point(10, 90);
            DataWindowOption2.Name = "DataWindowOption2";

            DataWindowOption2.Size = new System.Drawing.Size(566, 241);
            DataWindowOption2.TabIndex = 70;
            DataWindowOption2.TabStop = false;
            //
            // chkMyOrder
            //
            chkMyOrder.AutoSize = true;
            chkMyOrder.Location = new System.Drawing.Point(342, 63);
            chkMyOrder.Name = "chkMyOrder";
            chkMyOrder.Size = new System.Drawing.Size(98, 17);
            chkMyOrder.TabIndex = 33;
            chkMyOrder.Text = "My Orders Only";
            chkMyOrder.UseVisualStyleBackColor = true;
            chkMyOrder.Visible = false;
            //
            // chkOpenOrderFormWithMarketOrder
            //
            chkOpenOrderFormWithMarketOrder.AutoSize = true;
            chkOpenOrderFormWithMarketOrder.Checked = true;
            chkOpenOrderFormWithMarketOrder.CheckState = CheckState.Checked;
            chkOpenOrderFormWithMarketOrder.Location = new System.Drawing.Point(4, 172);
            chkOpenOrderFormWithMarketOrder.Name = "chkOpenOrderFormWithMarketOrder";

            chkOpenOrderFormWithMarketOrder.Size = new System.Drawing.Size(185, 17);
            chkOpenOrderFormWithMarketOrder.TabIndex = 52;
            chkOpenOrderFormWithMarketOrder.Text = "Square Off Order as Market Order";
            chkOpenOrderFormWithMarketOrder.UseVisualStyleBackColor = true;
            //
            // chkOpenOrderFormWithMarketOrderfromAsset
            //
            chkOpenOrderFormWithMarketOrderfromAsset.AutoSize = true;
            chkOpenOrderFormWithMarketOrderfromAsset.Location = new System.Drawing.Point(312, 171);
            chkOpenOrderFormWithMarketOrderfromAsset.Name = "chkOpenOrderFormWithMarketOrderfromAsset";
            chkOpenOrderFormWithMarketOrderfromAsset.Size = new System.Drawing.Size(203, 17);
            chkOpenOrderFormWithMarketOrderfromAsset.TabIndex = 8;
            chkOpenOrderFormWithMarketOrderfromAsset.Text = "Default Market Order on Asset Report F1 / F2";
            chkOpenOrderFormWithMarketOrderfromAsset.UseVisualStyleBackColor = true;

            //
            // lblTimeFormatViews
            //
            lblTimeFormatViews.AutoSize = true;
            lblTimeFormatViews.Location = new System.Drawing.Point(6, 16);
            lblTimeFormatViews.Name = "lblTimeFormatViews";
            lblTimeFormatViews.Size = new System.Drawing.Size(169, 13);
            lblTimeFormatViews.TabIndex = 14;
            lblTimeFormatViews.Text = "&Time Format to be used in Views : ";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(4, 91);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(195, 13);
            label4.TabIndex = 32;
            label4.Text = "Sorting in Mapped Client / Sub Broker : ";
            //
            // pnlOrderPlaceBy
            //
            pnlOrderPlaceBy.BorderStyle = BorderStyle.FixedSingle;
            pnlOrderPlaceBy.Controls.Add(rdbSelf);
            pnlOrderPlaceBy.Controls.Add(rdbAll);
            pnlOrderPlaceBy.Controls.Add(lblOrderPlaceBy);
            pnlOrderPlaceBy.Location = new System.Drawing.Point(2, 110);
            pnlOrderPlaceBy.Name = "pnlOrderPlaceBy";
            pnlOrderPlaceBy.Size = new System.Drawing.Size(561, 21);
            pnlOrderPlaceBy.TabIndex = 90;
            pnlOrderPlaceBy.TabStop = true;
            //
            // rdbSelf
            //
            rdbSelf.AutoSize = true;
            rdbSelf.Location = new System.Drawing.Point(330, 2);
            rdbSelf.Name = "rdbSelf";
            rdbSelf.Size = new System.Drawing.Size(117, 17);
            rdbSelf.TabIndex = 91;
            rdbSelf.TabStop = true;
            rdbSelf.Text = "Order Place By &Self";
            rdbSelf.UseVisualStyleBackColor = true;
            //
            // rdbAll
            //
            rdbAll.AutoSize = true;
            rdbAll.Checked = true;
            rdbAll.Location = new System.Drawing.Point(450, 2);
            rdbAll.Name = "rdbAll";
            rdbAll.Size = new System.Drawing.Size(110, 17);
            rdbAll.TabIndex = 92;
            rdbAll.TabStop = true;
            rdbAll.Text = "Order Place By A&ll";
            rdbAll.UseVisualStyleBackColor = true;
            //
            // lblOrderPlaceBy
            //
            lblOrderPlaceBy.AutoSize = true;
            lblOrderPlaceBy.Location = new System.Drawing.Point(4, 3);
            lblOrderPlaceBy.Name = "lblOrderPlaceBy";
            lblOrderPlaceBy.Size = new System.Drawing.Size(330, 13);
            lblOrderPlaceBy.TabIndex = 89;
            lblOrderPlaceBy.Text = "Display Transaction Data in Reports(Order, Trade and NetPosition) : ";
            //
            // panel9
            //
            panel9.Controls.Add(cboExchange);
            panel9.Controls.Add(lblPreferredExchange);
            panel9.Controls.Add(chkCombinedNetpositionPreferredExch);
            panel9.Location = new System.Drawing.Point(3, 64);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(560, 23);
            panel9.TabIndex = 17;
            panel9.TabStop = true;
            //
            // chkCombinedNetpositionPreferredExch
            //
            chkCombinedNetpositionPreferredExch.AutoSize = true;
            chkCombinedNetpositionPreferredExch.Location = new System.Drawing.Point(195, 5);
            chkCombinedNetpositionPreferredExch.Name = "chkCombinedNetpositionPreferredExch";
            chkCombinedNetpositionPreferredExch.Size = new System.Drawing.Size(73, 17);
            chkCombinedNetpositionPreferredExch.TabIndex = 25;
            chkCombinedNetpositionPreferredExch.Text = "CombinedPosition M2M && SqrOff with BestLTP, else Preferred Exchange";
            chkCombinedNetpositionPreferredExch.UseVisualStyleBackColor = true;
            chkCombinedNetpositionPreferredExch.ForeColor = Color.Blue;
            //
            // cboExchange
            //
            cboExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            cboExchange.FormattingEnabled = true;
            cboExchange.Items.AddRange(new object[] { "NSE", "BSE", "MCXSXEQ", "MCX", "NCDEX", "COMNSE", "COMBSE", "MCXSX", "CDNSE", "CDBSE", "FONSE", "FOBSE", "MCXSXFO", "OFSNSE" });
            cboExchange.Location = new System.Drawing.Point(134, 3);
            cboExchange.Name = "cboExchange";
            cboExchange.Size = new System.Drawing.Size(55, 21);
            cboExchange.Enabled = false;
            cboExchange.TabIndex = 69;
            //
            // lblPreferredExchange
            //
            lblPreferredExchange.AutoSize = true;
            lblPreferredExchange.Location = new System.Drawing.Point(2, 8);
            lblPreferredExchange.Name = "lblPreferredExchange";

            lblPreferredExchange.Size = new System.Drawing.Size(110, 13);
            lblPreferredExchange.TabIndex = 68;
            lblPreferredExchange.Text = "Equity Pre&ferred Exchange:";
            lblPreferredExchange.ForeColor = Color.Blue;
            //
            // chkShowGrid
            //
            chkShowGrid.AutoSize = true;
            chkShowGrid.FlatStyle = FlatStyle.Popup;
            chkShowGrid.Location = new System.Drawing.Point(350, 48);
            chkShowGrid.Name = "chkShowGrid";
            chkShowGrid.Size = new System.Drawing.Size(73, 17);
            chkShowGrid.TabIndex = 25;
            chkShowGrid.Text = "Show &Grid";
            chkShowGrid.UseVisualStyleBackColor = true;
            //
            // lblPeriodicity
            //
            lblPeriodicity.AutoSize = true;
            lblPeriodicity.Location = new System.Drawing.Point(437, 50);
            lblPeriodicity.Name = "lblPeriodicity";
            lblPeriodicity.Size = new System.Drawing.Size(61, 13);
            lblPeriodicity.TabIndex = 99;
            lblPeriodicity.Text = "Periodicity :";
            //
            // cboPeriodicity
            //
            cboPeriodicity.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPeriodicity.DropDownWidth = 70;
            cboPeriodicity.FormattingEnabled = true;
            cboPeriodicity.Items.AddRange(new object[] { "Expiry", "Daily" });

            cboPeriodicity.Location = new System.Drawing.Point(500, 46);
            cboPeriodicity.Name = "cboPeriodicity";
            cboPeriodicity.Size = new System.Drawing.Size(55, 21);
            cboPeriodicity.TabIndex = 999;
            //
            // cboTimeFormat
            //
            cboTimeFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTimeFormat.FormattingEnabled = true;
            cboTimeFormat.Items.AddRange(new object[] { "Time in 12-Hour Format", "Time in 24-Hour Format" });
            cboTimeFormat.Location = new System.Drawing.Point(182, 12);
            cboTimeFormat.Name = "cboTimeFormat";
            cboTimeFormat.Size = new System.Drawing.Size(142, 21);
            cboTimeFormat.TabIndex = 14;
            //
            // chkCloseLogOff
            //
            chkCloseLogOff.AutoSize = true;
            chkCloseLogOff.Checked = true;
            chkCloseLogOff.CheckState = CheckState.Checked;
            chkCloseLogOff.Enabled = false;
            chkCloseLogOff.Location = new System.Drawing.Point(350, 30);
            chkCloseLogOff.Name = "chkCloseLogOff";
            chkCloseLogOff.Size = new System.Drawing.Size(156, 17);
            chkCloseLogOff.TabIndex = 23;
            chkCloseLogOff.Text = "&Close all windows on log-off";
            chkCloseLogOff.UseVisualStyleBackColor = true;
            //
            // panel8
            //
            panel8.Controls.Add(cboOrderBookOpen);
            panel8.Controls.Add(lblOrders);
            panel8.Controls.Add(pnlOrderBookOpen);
            panel8.Location = new System.Drawing.Point(3, 36);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(323, 25);
            panel8.TabIndex = 15;
            panel8.TabStop = true;
            //
            // cboOrderBookOpen
            //
            cboOrderBookOpen.DropDownStyle = ComboBoxStyle.DropDownList;
            cboOrderBookOpen.FormattingEnabled = true;
            cboOrderBookOpen.Location = new System.Drawing.Point(179, 2);
            cboOrderBookOpen.Name = "cboOrderBookOpen";
            cboOrderBookOpen.Size = new System.Drawing.Size(111, 21);
            cboOrderBookOpen.TabIndex = 67;
            //
            // lblOrders
            //
            lblOrders.AutoSize = true;
            lblOrders.Location = new System.Drawing.Point(288, 6);
            lblOrders.Name = "lblOrders";
            lblOrders.Size = new System.Drawing.Size(38, 13);
            lblOrders.TabIndex = 71;
            lblOrders.Text = "Orders";
            //
            // pnlOrderBookOpen
            //
            pnlOrderBookOpen.AutoSize = true;
            pnlOrderBookOpen.Location = new System.Drawing.Point(3, 0);
            pnlOrderBookOpen.Name = "pnlOrderBookOpen";
            pnlOrderBookOpen.Size = new System.Drawing.Size(173, 13);
            pnlOrderBookOpen.TabIndex = 66;
            pnlOrderBookOpen.Text = "&Always open the Order Book with : ";
            //
            // pnlDataWndClient
            //
            pnlDataWndClient.Controls.Add(rdbClientName);
            pnlDataWndClient.Controls.Add(rdbClientCode);
            pnlDataWndClient.Location = new System.Drawing.Point(205, 85);
            pnlDataWndClient.Name = "pnlDataWndClient";
            pnlDataWndClient.Size = new System.Drawing.Size(160, 20);
            pnlDataWndClient.TabIndex = 19;
            pnlDataWndClient.TabStop = true;
            //
            // rdbClientName
            //
            rdbClientName.AutoSize = true;
            rdbClientName.Location = new System.Drawing.Point(80, 6);
            rdbClientName.Name = "rdbClientName";
            rdbClientName.Size = new System.Drawing.Size(82, 17);
            rdbClientName.TabIndex = 67;
            rdbClientName.TabStop = true;
            rdbClientName.Text = "&Client Name";
            rdbClientName.UseVisualStyleBackColor = true;
            //
            // rdbClientCode
            //
            rdbClientCode.AutoSize = true;
            rdbClientCode.Checked = true;
            rdbClientCode.Location = new System.Drawing.Point(1, 6);
            rdbClientCode.Name = "rdbClientCode";
            rdbClientCode.Size = new System.Drawing.Size(79, 17);
            rdbClientCode.TabIndex = 69;
            rdbClientCode.TabStop = true;
            rdbClientCode.Text = "C&lient Code";
            rdbClientCode.UseVisualStyleBackColor = true;
            //
            // chkBasketTrading
            //
            chkBasketTrading.AutoSize = true;
            chkBasketTrading.Location = new System.Drawing.Point(350, 10);
            chkBasketTrading.Name = "chkBasketTrading";
            chkBasketTrading.Size = new System.Drawing.Size(191, 17);
            chkBasketTrading.TabIndex = 22;
            chkBasketTrading.Text = "Bas&ket Trading Online Calculations";
            chkBasketTrading.UseVisualStyleBackColor = true;

            //
            // chkPartialTrade
            //
            chkPartialTrade.AutoSize = true;
            chkPartialTrade.Location = new System.Drawing.Point(4, 134);
            chkPartialTrade.Name = "chkPartialTrade";
            chkPartialTrade.Size = new System.Drawing.Size(248, 17);
            chkPartialTrade.TabIndex = 91;
            chkPartialTrade.Text = "Include partial trade in order book traded status";
            chkPartialTrade.UseVisualStyleBackColor = true;

            //
            // chkMarketDepth Shortcut
            //
            chkMarketDepth.AutoSize = true;
            chkMarketDepth.Location = new System.Drawing.Point(4, 153);
            chkMarketDepth.Name = "chkMarketDepth";
            chkMarketDepth.Size = new System.Drawing.Size(225, 17);
            chkMarketDepth.TabIndex = 92;
            chkMarketDepth.Text = "Market Depth From Integrated NetPosition";
            chkMarketDepth.UseVisualStyleBackColor = true;

            //
            // chkAssetsReportWithData
            //
            chkAssetsReportWithData.AutoSize = true;
            chkAssetsReportWithData.Location = new System.Drawing.Point(312, 187);
            chkAssetsReportWithData.Name = "chkAssetsReportWithData";
            chkAssetsReportWithData.Size = new System.Drawing.Size(169, 17);
            chkAssetsReportWithData.TabIndex = 91;
            chkAssetsReportWithData.Text = "Open Assets Report with Data";
            chkAssetsReportWithData.UseVisualStyleBackColor = true;
            //
            // chkNetPositionWithData
            //
            chkNetPositionWithData.AutoSize = true;
            chkNetPositionWithData.Location = new System.Drawing.Point(312, 136);
            chkNetPositionWithData.Name = "chkNetPositionWithData";
            chkNetPositionWithData.Size = new System.Drawing.Size(160, 17);
            chkNetPositionWithData.TabIndex = 91;
            chkNetPositionWithData.Text = "Open Net Position with Data";
            chkNetPositionWithData.UseVisualStyleBackColor = true;

            //
            // chkMTMPopupMessage
            //
            chkMTMPopupMessage.AutoSize = true;
            chkMTMPopupMessage.Location = new System.Drawing.Point(312, 153);
            chkMTMPopupMessage.Name = "chkMTMPopupMessage";
            chkMTMPopupMessage.Size = new System.Drawing.Size(168, 17);
            chkMTMPopupMessage.TabIndex = 91;
            chkMTMPopupMessage.Text = "Display MTM Popup Message";
            chkMTMPopupMessage.UseVisualStyleBackColor = true;

            //
            // chkMarketPriceFromService
            //
            chkMarketPriceFromService.AutoSize = true;
            chkMarketPriceFromService.Location = new System.Drawing.Point(312, 223);
            chkMarketPriceFromService.Name = "chkMarketPriceFromService";
            chkMarketPriceFromService.Size = new System.Drawing.Size(232, 17);
            chkMarketPriceFromService.TabIndex = 91;
            chkMarketPriceFromService.Text = "Get Market Price of OrderForm from Service";
            chkMarketPriceFromService.UseVisualStyleBackColor = true;
            //
            // chkMessageBarOnlyMyOrder
            //
            chkMessageBarOnlyMyOrder.AutoSize = true;
            chkMessageBarOnlyMyOrder.Location = new System.Drawing.Point(4, 189);
            chkMessageBarOnlyMyOrder.Name = "chkMessageBarOnlyMyOrder";
            chkMessageBarOnlyMyOrder.Size = new System.Drawing.Size(227, 17);
            chkMessageBarOnlyMyOrder.TabIndex = 91;
            chkMessageBarOnlyMyOrder.Text = "Display Message/Popup only for Self order";
            chkMessageBarOnlyMyOrder.UseVisualStyleBackColor = true;

            //
            // chkDynamicUpdateClientMargin
            //
            chkDynamicUpdateClientMargin.AutoSize = true;
            chkDynamicUpdateClientMargin.Location = new System.Drawing.Point(4, 206);
            chkDynamicUpdateClientMargin.Name = "chkDynamicUpdateClientMargin";
            chkDynamicUpdateClientMargin.Size = new System.Drawing.Size(169, 17);
            chkDynamicUpdateClientMargin.TabIndex = 91;
            chkDynamicUpdateClientMargin.Text = "Dynamic Update Client Margin";
            chkDynamicUpdateClientMargin.UseVisualStyleBackColor = true;

            //
            // DataWindowOptions
            //
            DataWindowOptions.Controls.Add(chkShowAllOptionInReports);
            DataWindowOptions.Controls.Add(chkShowDataWindow);
            DataWindowOptions.Controls.Add(pnlDataWindowTrdColor);
            DataWindowOptions.Controls.Add(pnlDefaultDPHOrderForm);
            DataWindowOptions.Location = new System.Drawing.Point(10, 25);
            DataWindowOptions.Name = "DataWindowOptions";
            DataWindowOptions.Size = new System.Drawing.Size(566, 66);
            DataWindowOptions.TabIndex = 63;
            DataWindowOptions.TabStop = false;
            //
            // chkShowAllOptionInReports
            //
            chkShowAllOptionInReports.AutoSize = true;
            chkShowAllOptionInReports.Location = new System.Drawing.Point(344, 16);
            chkShowAllOptionInReports.Name = "chkShowAllOptionInReports";
            chkShowAllOptionInReports.Size = new System.Drawing.Size(211, 17);
            chkShowAllOptionInReports.TabIndex = 20;
            chkShowAllOptionInReports.Text = "Show Obligation Report With All Option";
            chkShowAllOptionInReports.UseVisualStyleBackColor = true;

            //
            // chkShowDataWindow
            //
            chkShowDataWindow.AutoSize = true;
            chkShowDataWindow.Location = new System.Drawing.Point(6, 14);
            chkShowDataWindow.Name = "chkShowDataWindow";
            chkShowDataWindow.Size = new System.Drawing.Size(133, 17);
            chkShowDataWindow.TabIndex = 8;
            chkShowDataWindow.Text = "Trend color based on :";
            chkShowDataWindow.UseVisualStyleBackColor = true;
            chkShowDataWindow.CheckedChanged += new EventHandler(chkShowDataWindow_CheckedChanged);
            //
            // pnlDataWindowTrdColor
            //
            pnlDataWindowTrdColor.Controls.Add(rdbVolume);
            pnlDataWindowTrdColor.Controls.Add(rdbPrice);
            pnlDataWindowTrdColor.Location = new System.Drawing.Point(130, 14);
            pnlDataWindowTrdColor.Name = "pnlDataWindowTrdColor";
            pnlDataWindowTrdColor.Size = new System.Drawing.Size(120, 23);
            pnlDataWindowTrdColor.TabIndex = 11;
            //
            // rdbVolume
            //
            rdbVolume.AutoSize = true;
            rdbVolume.Enabled = false;

            rdbVolume.Location = new System.Drawing.Point(65, 3);
            rdbVolume.Name = "rdbVolume";
            rdbVolume.Size = new System.Drawing.Size(60, 17);
            rdbVolume.TabIndex = 62;
            rdbVolume.Text = "Vol&ume";
            rdbVolume.UseVisualStyleBackColor = true;
            //
            // rdbPrice
            //
            rdbPrice.AutoSize = true;
            rdbPrice.Checked = true;
            rdbPrice.Enabled = false;
            rdbPrice.Location = new System.Drawing.Point(8, 3);
            rdbPrice.Name = "rdbPrice";
            rdbPrice.Size = new System.Drawing.Size(49, 17);
            rdbPrice.TabIndex = 61;
            rdbPrice.TabStop = true;
            rdbPrice.Text = "&Price";
            rdbPrice.UseVisualStyleBackColor = true;
            //
            // pnlDefaultDPHOrderForm
            //
            pnlDefaultDPHOrderForm.BorderStyle = BorderStyle.FixedSingle;
            pnlDefaultDPHOrderForm.Controls.Add(rdbDPHNSEExch);
            pnlDefaultDPHOrderForm.Controls.Add(rdbDPHBestPriceExch);
            pnlDefaultDPHOrderForm.Controls.Add(lblDefaultOrderAsset);
            pnlDefaultDPHOrderForm.Location = new System.Drawing.Point(1, 40);
            pnlDefaultDPHOrderForm.Name = "pnlDefaultDPHOrderForm";
            pnlDefaultDPHOrderForm.Size = new System.Drawing.Size(410, 25);
            pnlDefaultDPHOrderForm.TabIndex = 69;
            //
            // rdbDPHNSEExch
            //
            rdbDPHNSEExch.AutoSize = true;
            rdbDPHNSEExch.Location = new System.Drawing.Point(215, 4);
            rdbDPHNSEExch.Name = "rdbDPHNSEExch";
            rdbDPHNSEExch.Size = new System.Drawing.Size(74, 17);
            rdbDPHNSEExch.TabIndex = 91;
            rdbDPHNSEExch.TabStop = true;
            rdbDPHNSEExch.Text = "NSE Exch";
            rdbDPHNSEExch.UseVisualStyleBackColor = true;
            //
            // rdbDPHBestPriceExch
            //
            rdbDPHBestPriceExch.AutoSize = true;
            rdbDPHBestPriceExch.Location = new System.Drawing.Point(290, 4);
            rdbDPHBestPriceExch.Name = "rdbDPHBestPriceExch";
            rdbDPHBestPriceExch.Size = new System.Drawing.Size(109, 17);
            rdbDPHBestPriceExch.TabIndex = 92;
            rdbDPHBestPriceExch.TabStop = true;
            rdbDPHBestPriceExch.Text = "Best of NSE/BSE";
            rdbDPHBestPriceExch.UseVisualStyleBackColor = true;
            //
            // lblDefaultOrderAsset
            //
            lblDefaultOrderAsset.AutoSize = true;
            lblDefaultOrderAsset.Location = new System.Drawing.Point(0, 4);
            lblDefaultOrderAsset.Name = "lblDefaultOrderAsset";
            lblDefaultOrderAsset.Size = new System.Drawing.Size(215, 13);
        }
    }
}
