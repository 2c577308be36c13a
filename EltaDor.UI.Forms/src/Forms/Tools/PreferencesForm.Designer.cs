using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Implements the Functionalities of the PreferencesForm
    /// </summary>
    public partial class PreferencesForm : ThemeBaseForm
    {
        #region Design Code

        /// <summary>
        /// Builds all six tabs; Esc closes the form through btnCancel, and each SuspendLayout or
        /// BeginInit needs its matching ResumeLayout or EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbGeneral = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblPreferredExchange = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnlOrderBookOpen = new System.Windows.Forms.Label();
            this.lblOrders = new System.Windows.Forms.Label();
            this.cboOrderBookOpen = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdbPrice = new System.Windows.Forms.RadioButton();
            this.rdbVolume = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbClientName = new System.Windows.Forms.RadioButton();
            this.rdbClientCode = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbBSE = new System.Windows.Forms.RadioButton();
            this.rdbNSE = new System.Windows.Forms.RadioButton();
            this.grpEvent = new System.Windows.Forms.GroupBox();
            this.btnBrowseSoundFile = new System.Windows.Forms.Button();
            this.txtPlaySound = new System.Windows.Forms.TextBox();
            this.chkPlaySound = new System.Windows.Forms.CheckBox();
            this.chkFlashMsgBar = new System.Windows.Forms.CheckBox();
            this.lblEvent = new System.Windows.Forms.Label();
            this.cboEvent = new System.Windows.Forms.ComboBox();
            this.chkBeep = new System.Windows.Forms.CheckBox();
            this.chkMessageBox = new System.Windows.Forms.CheckBox();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnGeneralDefaults = new System.Windows.Forms.Button();
            this.chkShowGrid = new System.Windows.Forms.CheckBox();
            this.chkCloseLogOff = new System.Windows.Forms.CheckBox();
            this.chkBasketTrading = new System.Windows.Forms.CheckBox();
            this.cboTimeFormat = new System.Windows.Forms.ComboBox();
            this.lblTimeFormatViews = new System.Windows.Forms.Label();
            this.lblTrendColor = new System.Windows.Forms.Label();
            this.chkWindowsforGraph = new System.Windows.Forms.CheckBox();
            this.chkShowSingleSecurity = new System.Windows.Forms.CheckBox();
            this.chkShowDataWindow = new System.Windows.Forms.CheckBox();
            this.lblDataWindow = new System.Windows.Forms.Label();
            this.lblIntervalMinutes = new System.Windows.Forms.Label();
            this.txtIntervalMinutes = new System.Windows.Forms.TextBox();
            this.rdbFixedIntervals = new System.Windows.Forms.RadioButton();
            this.rdbOnline = new System.Windows.Forms.RadioButton();
            this.lblShortcut = new System.Windows.Forms.Label();
            this.lblSurveilliance = new System.Windows.Forms.Label();
            this.lblActionMsg = new System.Windows.Forms.Label();
            this.lblEventHeading = new System.Windows.Forms.Label();
            this.tbOrder = new System.Windows.Forms.TabPage();
            this.grpDealerType = new System.Windows.Forms.GroupBox();
            this.rdbCLI = new System.Windows.Forms.RadioButton();
            this.rdbBoth = new System.Windows.Forms.RadioButton();
            this.rdbPRO = new System.Windows.Forms.RadioButton();
            this.chkCtrlCaptionOnSubmit = new System.Windows.Forms.CheckBox();
            this.txtPriceAlert = new System.Windows.Forms.TextBox();
            this.btnApply_Order = new System.Windows.Forms.Button();
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg = new System.Windows.Forms.CheckBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cboMarketSegment = new System.Windows.Forms.ComboBox();
            this.cboMargin = new System.Windows.Forms.ComboBox();
            this.txtTheoroticalAlert = new System.Windows.Forms.TextBox();
            this.txtValueAlert = new System.Windows.Forms.TextBox();
            this.txtQtyAlert = new System.Windows.Forms.TextBox();
            this.txtMinOrderQty = new System.Windows.Forms.TextBox();
            this.txtMarketOrder = new System.Windows.Forms.TextBox();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.btnRestoreDefaults_Order = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtPrefixScripCode = new System.Windows.Forms.TextBox();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.txtSubBrokerID = new System.Windows.Forms.TextBox();
            this.chkPrefixClientID = new System.Windows.Forms.CheckBox();
            this.chkPrefixSubBroker = new System.Windows.Forms.CheckBox();
            this.chkPartType = new System.Windows.Forms.CheckBox();
            this.chkAlertMsgT = new System.Windows.Forms.CheckBox();
            this.chkLastParticipantCode = new System.Windows.Forms.CheckBox();
            this.chkLastSubBroker = new System.Windows.Forms.CheckBox();
            this.chkUserRemarks = new System.Windows.Forms.CheckBox();
            this.chkAlertMsgZ = new System.Windows.Forms.CheckBox();
            this.chkLastClient = new System.Windows.Forms.CheckBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.lblScripCodePrefix = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rdbWeight = new System.Windows.Forms.RadioButton();
            this.rdbLot = new System.Windows.Forms.RadioButton();
            this.rdbUnit = new System.Windows.Forms.RadioButton();
            this.lblMinOrderQty = new System.Windows.Forms.Label();
            this.lblQtyAlert = new System.Windows.Forms.Label();
            this.lblPriceAlert = new System.Windows.Forms.Label();
            this.lblValueAlert = new System.Windows.Forms.Label();
            this.lblTheoroticalAlert = new System.Windows.Forms.Label();
            this.lblCommOrderPreferences = new System.Windows.Forms.Label();
            this.chkMarketOrderProt = new System.Windows.Forms.CheckBox();
            this.chkSetDefaultButton = new System.Windows.Forms.CheckBox();
            this.chkDerivativeMinOrder = new System.Windows.Forms.CheckBox();
            this.chkMinOderQty = new System.Windows.Forms.CheckBox();
            this.lblOrderStatement = new System.Windows.Forms.Label();
            this.chkOrderCancellation = new System.Windows.Forms.CheckBox();
            this.chkMarketOrder = new System.Windows.Forms.CheckBox();
            this.chkOrderModification = new System.Windows.Forms.CheckBox();
            this.chkFreshOrder = new System.Windows.Forms.CheckBox();
            this.chkMTMOnlineCalculation = new System.Windows.Forms.CheckBox();
            this.chkPrintTradeConfirmations = new System.Windows.Forms.CheckBox();
            this.chkPrintOrderConfirmations = new System.Windows.Forms.CheckBox();
            this.lblMargin = new System.Windows.Forms.Label();
            this.lblMarketSegment = new System.Windows.Forms.Label();
            this.tbPortfolio = new System.Windows.Forms.TabPage();
            this.pnlPortfolioMarketWatch = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.chkIncludeOther = new System.Windows.Forms.CheckBox();
            this.chkIncludeUnderlying = new System.Windows.Forms.CheckBox();
            this.chkSymbolTrendColor = new System.Windows.Forms.CheckBox();
            this.lblDerivativesWatchPreferences = new System.Windows.Forms.Label();
            this.cboMarketWatch = new System.Windows.Forms.ComboBox();
            this.lblMarketWatchList = new System.Windows.Forms.Label();
            this.lblMarketWatchHeading = new System.Windows.Forms.Label();
            this.pnlPortfolioTicker = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblDerivativesTicker = new System.Windows.Forms.Label();
            this.cboDerivativesTicker = new System.Windows.Forms.ComboBox();
            this.trkDerivativesTicker = new System.Windows.Forms.TrackBar();
            this.pnlEquityTicker = new System.Windows.Forms.Panel();
            this.cboEquityTicker = new System.Windows.Forms.ComboBox();
            this.lblEquityTicker = new System.Windows.Forms.Label();
            this.trkEquityTicker = new System.Windows.Forms.TrackBar();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.lblTicker = new System.Windows.Forms.Label();
            this.trkIntegratedTicker = new System.Windows.Forms.TrackBar();
            this.cboIntegratedTicker = new System.Windows.Forms.ComboBox();
            this.lblIntegratedTicker = new System.Windows.Forms.Label();
            this.lblTickerStatement = new System.Windows.Forms.Label();
            this.pnlPortfolioIndexInformation = new System.Windows.Forms.Panel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.lblIndexInformation = new System.Windows.Forms.Label();
            this.chkRefresh = new System.Windows.Forms.CheckBox();
            this.lblSec = new System.Windows.Forms.Label();
            this.txtSeconds = new System.Windows.Forms.TextBox();
            this.tbWorkSpace = new System.Windows.Forms.TabPage();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pnlWorkSpace = new System.Windows.Forms.Panel();
            this.txtMinutes = new System.Windows.Forms.TextBox();
            this.lblDefaultWorkspace = new System.Windows.Forms.Label();
            this.txtDefaultWorkspace = new System.Windows.Forms.TextBox();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkTimeWithSeconds = new System.Windows.Forms.CheckBox();
            this.cboDPRPriceFreeze = new System.Windows.Forms.ComboBox();
            this.lblLockWorkStation = new System.Windows.Forms.Label();
            this.lblDPRPriceFreeze = new System.Windows.Forms.Label();
            this.chkShowDateTime = new System.Windows.Forms.CheckBox();
            this.chkAutoLockWorkstation = new System.Windows.Forms.CheckBox();
            this.chkToSavePrevBulkOrder = new System.Windows.Forms.CheckBox();
            this.btnBrowse_WorkSpace = new System.Windows.Forms.Button();
            this.lblWorkspaceHeading = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.rdbLastUsed = new System.Windows.Forms.RadioButton();
            this.rdbDefaultProfile = new System.Windows.Forms.RadioButton();
            this.btnRestoreDefaults_WorkSpace = new System.Windows.Forms.Button();
            this.rdbAllColumns = new System.Windows.Forms.RadioButton();
            this.lblColumnHeading = new System.Windows.Forms.Label();
            this.lblOpensAll = new System.Windows.Forms.Label();
            this.tbDerivatives = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblVolatility = new System.Windows.Forms.Label();
            this.txtVolatility = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblDividend = new System.Windows.Forms.Label();
            this.txtDividend = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblInterestRate = new System.Windows.Forms.Label();
            this.txtInterestRate = new System.Windows.Forms.TextBox();
            this.lblUnderlyingPrice = new System.Windows.Forms.Label();
            this.pnlUnderlyingPrice = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rdbUnderlyingPriceEquities = new System.Windows.Forms.RadioButton();
            this.rdbUnderlyingPriceFutures = new System.Windows.Forms.RadioButton();
            this.lblCalculationContinue = new System.Windows.Forms.Label();
            this.lblCalculation = new System.Windows.Forms.Label();
            this.tbAlertsMsg = new System.Windows.Forms.TabPage();
            this.pnlEquity = new System.Windows.Forms.Panel();
            this.lblEquity = new System.Windows.Forms.Label();
            this.txtAlertMsgEquity = new System.Windows.Forms.TextBox();
            this.pnlDerivatives = new System.Windows.Forms.Panel();
            this.lblDerivatives = new System.Windows.Forms.Label();
            this.txtAlertMsgDerivatives = new System.Windows.Forms.TextBox();
            this.btnApply_AlertMsg = new System.Windows.Forms.Button();
            this.chkShowMessageBoxForDerivatives = new System.Windows.Forms.CheckBox();
            this.chkShowMessageBoxForEquity = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tbGeneral.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            this.tbOrder.SuspendLayout();
            this.grpDealerType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tbPortfolio.SuspendLayout();
            this.pnlPortfolioMarketWatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlPortfolioTicker.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkDerivativesTicker)).BeginInit();
            this.pnlEquityTicker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkEquityTicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkIntegratedTicker)).BeginInit();
            this.pnlPortfolioIndexInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.tbWorkSpace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.pnlWorkSpace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.tbDerivatives.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnlUnderlyingPrice.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tbAlertsMsg.SuspendLayout();
            this.pnlEquity.SuspendLayout();
            this.pnlDerivatives.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbGeneral);
            this.tabControl1.Controls.Add(this.tbOrder);
            this.tabControl1.Controls.Add(this.tbPortfolio);
            this.tabControl1.Controls.Add(this.tbWorkSpace);
            this.tabControl1.Controls.Add(this.tbDerivatives);
            this.tabControl1.Controls.Add(this.tbAlertsMsg);
            this.tabControl1.Location = new System.Drawing.Point(7, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(606, 422);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tbGeneral
            // 
            this.tbGeneral.Controls.Add(this.panel9);
            this.tbGeneral.Controls.Add(this.panel8);
            this.tbGeneral.Controls.Add(this.panel3);
            this.tbGeneral.Controls.Add(this.panel2);
            this.tbGeneral.Controls.Add(this.panel1);
            this.tbGeneral.Controls.Add(this.grpEvent);
            this.tbGeneral.Controls.Add(this.pictureBox24);
            this.tbGeneral.Controls.Add(this.pictureBox19);
            this.tbGeneral.Controls.Add(this.pictureBox23);
            this.tbGeneral.Controls.Add(this.pictureBox22);
            this.tbGeneral.Controls.Add(this.pictureBox21);
            this.tbGeneral.Controls.Add(this.pictureBox20);
            this.tbGeneral.Controls.Add(this.pictureBox18);
            this.tbGeneral.Controls.Add(this.pictureBox17);
            this.tbGeneral.Controls.Add(this.pictureBox16);
            this.tbGeneral.Controls.Add(this.pictureBox15);
            this.tbGeneral.Controls.Add(this.label4);
            this.tbGeneral.Controls.Add(this.btnGeneralDefaults);
            this.tbGeneral.Controls.Add(this.chkShowGrid);
            this.tbGeneral.Controls.Add(this.chkCloseLogOff);
            this.tbGeneral.Controls.Add(this.chkBasketTrading);
            this.tbGeneral.Controls.Add(this.cboTimeFormat);
            this.tbGeneral.Controls.Add(this.lblTimeFormatViews);
            this.tbGeneral.Controls.Add(this.lblTrendColor);
            this.tbGeneral.Controls.Add(this.chkWindowsforGraph);
            this.tbGeneral.Controls.Add(this.chkShowSingleSecurity);
            this.tbGeneral.Controls.Add(this.chkShowDataWindow);
            this.tbGeneral.Controls.Add(this.lblDataWindow);
            this.tbGeneral.Controls.Add(this.lblIntervalMinutes);
            this.tbGeneral.Controls.Add(this.txtIntervalMinutes);
            this.tbGeneral.Controls.Add(this.rdbFixedIntervals);
            this.tbGeneral.Controls.Add(this.rdbOnline);
            this.tbGeneral.Controls.Add(this.lblShortcut);
            this.tbGeneral.Controls.Add(this.lblSurveilliance);
            this.tbGeneral.Controls.Add(this.lblActionMsg);
            this.tbGeneral.Controls.Add(this.lblEventHeading);
            this.tbGeneral.Location = new System.Drawing.Point(4, 22);
            this.tbGeneral.Name = "tbGeneral";
            this.tbGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tbGeneral.Size = new System.Drawing.Size(598, 396);
            this.tbGeneral.TabIndex = 0;
            this.tbGeneral.Text = "General";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lblPreferredExchange);
            this.panel9.Controls.Add(this.cboExchange);
            this.panel9.Location = new System.Drawing.Point(2, 250);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(323, 25);
            this.panel9.TabIndex = 17;
            this.panel9.TabStop = true;
            // 
            // lblPreferredExchange
            // 
            this.lblPreferredExchange.AutoSize = true;
            this.lblPreferredExchange.Location = new System.Drawing.Point(3, 6);
            this.lblPreferredExchange.Name = "lblPreferredExchange";
            this.lblPreferredExchange.Size = new System.Drawing.Size(110, 13);
            this.lblPreferredExchange.TabIndex = 21;
            this.lblPreferredExchange.Text = "Preferred Exc&hange : ";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Items.AddRange(new object[] {
            "NSE",
            "BSE",
            "MCX",
            "NCDEX"});
            this.cboExchange.Location = new System.Drawing.Point(243, 2);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(78, 21);
            this.cboExchange.TabIndex = 18;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.pnlOrderBookOpen);
            this.panel8.Controls.Add(this.lblOrders);
            this.panel8.Controls.Add(this.cboOrderBookOpen);
            this.panel8.Location = new System.Drawing.Point(2, 227);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(323, 25);
            this.panel8.TabIndex = 15;
            this.panel8.TabStop = true;
            // 
            // pnlOrderBookOpen
            // 
            this.pnlOrderBookOpen.AutoSize = true;
            this.pnlOrderBookOpen.Location = new System.Drawing.Point(3, 5);
            this.pnlOrderBookOpen.Name = "pnlOrderBookOpen";
            this.pnlOrderBookOpen.Size = new System.Drawing.Size(173, 13);
            this.pnlOrderBookOpen.TabIndex = 19;
            this.pnlOrderBookOpen.Text = "&Always open the Order Book with : ";
            // 
            // lblOrders
            // 
            this.lblOrders.AutoSize = true;
            this.lblOrders.Location = new System.Drawing.Point(283, 5);
            this.lblOrders.Name = "lblOrders";
            this.lblOrders.Size = new System.Drawing.Size(38, 13);
            this.lblOrders.TabIndex = 63;
            this.lblOrders.Text = "Orders";
            // 
            // cboOrderBookOpen
            // 
            this.cboOrderBookOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderBookOpen.FormattingEnabled = true;
            this.cboOrderBookOpen.Location = new System.Drawing.Point(179, 1);
            this.cboOrderBookOpen.Name = "cboOrderBookOpen";
            this.cboOrderBookOpen.Size = new System.Drawing.Size(103, 21);
            this.cboOrderBookOpen.TabIndex = 16;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdbPrice);
            this.panel3.Controls.Add(this.rdbVolume);
            this.panel3.Location = new System.Drawing.Point(128, 168);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(143, 23);
            this.panel3.TabIndex = 11;
            // 
            // rdbPrice
            // 
            this.rdbPrice.AutoSize = true;
            this.rdbPrice.Checked = true;
            this.rdbPrice.Enabled = false;
            this.rdbPrice.Location = new System.Drawing.Point(7, 4);
            this.rdbPrice.Name = "rdbPrice";
            this.rdbPrice.Size = new System.Drawing.Size(49, 17);
            this.rdbPrice.TabIndex = 12;
            this.rdbPrice.TabStop = true;
            this.rdbPrice.Text = "&Price";
            this.rdbPrice.UseVisualStyleBackColor = true;
            // 
            // rdbVolume
            // 
            this.rdbVolume.AutoSize = true;
            this.rdbVolume.Enabled = false;
            this.rdbVolume.Location = new System.Drawing.Point(64, 4);
            this.rdbVolume.Name = "rdbVolume";
            this.rdbVolume.Size = new System.Drawing.Size(60, 17);
            this.rdbVolume.TabIndex = 13;
            this.rdbVolume.Text = "Vol&ume";
            this.rdbVolume.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdbClientName);
            this.panel2.Controls.Add(this.rdbClientCode);
            this.panel2.Location = new System.Drawing.Point(199, 274);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(203, 26);
            this.panel2.TabIndex = 19;
            this.panel2.TabStop = true;
            // 
            // rdbClientName
            // 
            this.rdbClientName.AutoSize = true;
            this.rdbClientName.Location = new System.Drawing.Point(13, 6);
            this.rdbClientName.Name = "rdbClientName";
            this.rdbClientName.Size = new System.Drawing.Size(82, 17);
            this.rdbClientName.TabIndex = 20;
            this.rdbClientName.TabStop = true;
            this.rdbClientName.Text = "Client Name";
            this.rdbClientName.UseVisualStyleBackColor = true;
            // 
            // rdbClientCode
            // 
            this.rdbClientCode.AutoSize = true;
            this.rdbClientCode.Checked = true;
            this.rdbClientCode.Location = new System.Drawing.Point(109, 6);
            this.rdbClientCode.Name = "rdbClientCode";
            this.rdbClientCode.Size = new System.Drawing.Size(79, 17);
            this.rdbClientCode.TabIndex = 21;
            this.rdbClientCode.TabStop = true;
            this.rdbClientCode.Text = "Client Code";
            this.rdbClientCode.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbBSE);
            this.panel1.Controls.Add(this.rdbNSE);
            this.panel1.Location = new System.Drawing.Point(333, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 26);
            this.panel1.TabIndex = 5;
            this.panel1.TabStop = true;
            // 
            // rdbBSE
            // 
            this.rdbBSE.AutoSize = true;
            this.rdbBSE.Location = new System.Drawing.Point(16, 4);
            this.rdbBSE.Name = "rdbBSE";
            this.rdbBSE.Size = new System.Drawing.Size(46, 17);
            this.rdbBSE.TabIndex = 6;
            this.rdbBSE.TabStop = true;
            this.rdbBSE.Text = "BSE";
            this.rdbBSE.UseVisualStyleBackColor = true;
            // 
            // rdbNSE
            // 
            this.rdbNSE.AutoSize = true;
            this.rdbNSE.Checked = true;
            this.rdbNSE.Location = new System.Drawing.Point(95, 4);
            this.rdbNSE.Name = "rdbNSE";
            this.rdbNSE.Size = new System.Drawing.Size(47, 17);
            this.rdbNSE.TabIndex = 7;
            this.rdbNSE.TabStop = true;
            this.rdbNSE.Text = "NSE";
            this.rdbNSE.UseVisualStyleBackColor = true;
            // 
            // grpEvent
            // 
            this.grpEvent.Controls.Add(this.btnBrowseSoundFile);
            this.grpEvent.Controls.Add(this.txtPlaySound);
            this.grpEvent.Controls.Add(this.chkPlaySound);
            this.grpEvent.Controls.Add(this.chkFlashMsgBar);
            this.grpEvent.Controls.Add(this.lblEvent);
            this.grpEvent.Controls.Add(this.cboEvent);
            this.grpEvent.Controls.Add(this.chkBeep);
            this.grpEvent.Controls.Add(this.chkMessageBox);
            this.grpEvent.Location = new System.Drawing.Point(3, 18);
            this.grpEvent.Name = "grpEvent";
            this.grpEvent.Size = new System.Drawing.Size(564, 55);
            this.grpEvent.TabIndex = 0;
            this.grpEvent.TabStop = false;
            // 
            // btnBrowseSoundFile
            // 
            this.btnBrowseSoundFile.Enabled = false;
            this.btnBrowseSoundFile.Location = new System.Drawing.Point(424, 30);
            this.btnBrowseSoundFile.Name = "btnBrowseSoundFile";
            this.btnBrowseSoundFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseSoundFile.TabIndex = 8;
            this.btnBrowseSoundFile.Text = "&Browse";
            this.btnBrowseSoundFile.UseVisualStyleBackColor = true;
            // 
            // txtPlaySound
            // 
            this.txtPlaySound.Enabled = false;
            this.txtPlaySound.Location = new System.Drawing.Point(268, 31);
            this.txtPlaySound.Name = "txtPlaySound";
            this.txtPlaySound.Size = new System.Drawing.Size(148, 20);
            this.txtPlaySound.TabIndex = 7;
            // 
            // chkPlaySound
            // 
            this.chkPlaySound.AutoSize = true;
            this.chkPlaySound.Enabled = false;
            this.chkPlaySound.Location = new System.Drawing.Point(188, 33);
            this.chkPlaySound.Name = "chkPlaySound";
            this.chkPlaySound.Size = new System.Drawing.Size(80, 17);
            this.chkPlaySound.TabIndex = 6;
            this.chkPlaySound.Text = "P&lay Sound";
            this.chkPlaySound.UseVisualStyleBackColor = true;
            // 
            // chkFlashMsgBar
            // 
            this.chkFlashMsgBar.AutoSize = true;
            this.chkFlashMsgBar.Location = new System.Drawing.Point(243, 11);
            this.chkFlashMsgBar.Name = "chkFlashMsgBar";
            this.chkFlashMsgBar.Size = new System.Drawing.Size(116, 17);
            this.chkFlashMsgBar.TabIndex = 3;
            this.chkFlashMsgBar.Text = "F&lash Message Bar";
            this.chkFlashMsgBar.UseVisualStyleBackColor = true;
            this.chkFlashMsgBar.Click += new System.EventHandler(this.chkFlashMsgBar_Click);
            // 
            // lblEvent
            // 
            this.lblEvent.AutoSize = true;
            this.lblEvent.Location = new System.Drawing.Point(8, 13);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(35, 13);
            this.lblEvent.TabIndex = 0;
            this.lblEvent.Text = "Eve&nt";
            // 
            // cboEvent
            // 
            this.cboEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEvent.FormattingEnabled = true;
            this.cboEvent.Location = new System.Drawing.Point(8, 31);
            this.cboEvent.Name = "cboEvent";
            this.cboEvent.Size = new System.Drawing.Size(142, 21);
            this.cboEvent.TabIndex = 0;
            this.cboEvent.SelectedIndexChanged += new System.EventHandler(this.cboEvent_SelectedIndexChanged);
            // 
            // chkBeep
            // 
            this.chkBeep.AutoSize = true;
            this.chkBeep.Location = new System.Drawing.Point(188, 11);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new System.Drawing.Size(51, 17);
            this.chkBeep.TabIndex = 2;
            this.chkBeep.Text = "&Beep";
            this.chkBeep.UseVisualStyleBackColor = true;
            this.chkBeep.Click += new System.EventHandler(this.chkBeep_Click);
            // 
            // chkMessageBox
            // 
            this.chkMessageBox.AutoSize = true;
            this.chkMessageBox.Location = new System.Drawing.Point(363, 12);
            this.chkMessageBox.Name = "chkMessageBox";
            this.chkMessageBox.Size = new System.Drawing.Size(90, 17);
            this.chkMessageBox.TabIndex = 4;
            this.chkMessageBox.Text = "M&essage Box";
            this.chkMessageBox.UseVisualStyleBackColor = true;
            this.chkMessageBox.Click += new System.EventHandler(this.chkMessageBox_Click);
            // 
            // pictureBox24
            // 
            this.pictureBox24.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox24.Image")));
            this.pictureBox24.Location = new System.Drawing.Point(282, 99);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(65, 5);
            this.pictureBox24.TabIndex = 61;
            this.pictureBox24.TabStop = false;
            // 
            // pictureBox19
            // 
            this.pictureBox19.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox19.Image")));
            this.pictureBox19.Location = new System.Drawing.Point(193, 99);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(68, 5);
            this.pictureBox19.TabIndex = 60;
            this.pictureBox19.TabStop = false;
            // 
            // pictureBox23
            // 
            this.pictureBox23.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox23.Image")));
            this.pictureBox23.Location = new System.Drawing.Point(502, 194);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(63, 5);
            this.pictureBox23.TabIndex = 59;
            this.pictureBox23.TabStop = false;
            // 
            // pictureBox22
            // 
            this.pictureBox22.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox22.Image")));
            this.pictureBox22.Location = new System.Drawing.Point(5, 99);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(60, 5);
            this.pictureBox22.TabIndex = 58;
            this.pictureBox22.TabStop = false;
            // 
            // pictureBox21
            // 
            this.pictureBox21.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox21.Image")));
            this.pictureBox21.Location = new System.Drawing.Point(5, 194);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(500, 5);
            this.pictureBox21.TabIndex = 57;
            this.pictureBox21.TabStop = false;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox20.Image")));
            this.pictureBox20.Location = new System.Drawing.Point(470, 99);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(94, 5);
            this.pictureBox20.TabIndex = 56;
            this.pictureBox20.TabStop = false;
            // 
            // pictureBox18
            // 
            this.pictureBox18.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox18.Image")));
            this.pictureBox18.Location = new System.Drawing.Point(330, 9);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(234, 5);
            this.pictureBox18.TabIndex = 54;
            this.pictureBox18.TabStop = false;
            // 
            // pictureBox17
            // 
            this.pictureBox17.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox17.Image")));
            this.pictureBox17.Location = new System.Drawing.Point(0, 6);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(246, 5);
            this.pictureBox17.TabIndex = 53;
            this.pictureBox17.TabStop = false;
            // 
            // pictureBox16
            // 
            this.pictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox16.Image")));
            this.pictureBox16.Location = new System.Drawing.Point(346, 145);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(219, 5);
            this.pictureBox16.TabIndex = 52;
            this.pictureBox16.TabStop = false;
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15.Image")));
            this.pictureBox15.Location = new System.Drawing.Point(2, 142);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(230, 5);
            this.pictureBox15.TabIndex = 51;
            this.pictureBox15.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 281);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(195, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "Sorting in Mapped Client / Sub Broker : ";
            // 
            // btnGeneralDefaults
            // 
            this.btnGeneralDefaults.Location = new System.Drawing.Point(458, 251);
            this.btnGeneralDefaults.Name = "btnGeneralDefaults";
            this.btnGeneralDefaults.Size = new System.Drawing.Size(109, 23);
            this.btnGeneralDefaults.TabIndex = 24;
            this.btnGeneralDefaults.Text = "Restore &Defaults";
            this.btnGeneralDefaults.UseVisualStyleBackColor = true;
            this.btnGeneralDefaults.Click += new System.EventHandler(this.btnGeneralDefaults_Click);
            // 
            // chkShowGrid
            // 
            this.chkShowGrid.AutoSize = true;
            this.chkShowGrid.Location = new System.Drawing.Point(341, 254);
            this.chkShowGrid.Name = "chkShowGrid";
            this.chkShowGrid.Size = new System.Drawing.Size(75, 17);
            this.chkShowGrid.TabIndex = 25;
            this.chkShowGrid.Text = "Show &Grid";
            this.chkShowGrid.UseVisualStyleBackColor = true;
            // 
            // chkCloseLogOff
            // 
            this.chkCloseLogOff.AutoSize = true;
            this.chkCloseLogOff.Checked = true;
            this.chkCloseLogOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCloseLogOff.Enabled = false;
            this.chkCloseLogOff.Location = new System.Drawing.Point(341, 229);
            this.chkCloseLogOff.Name = "chkCloseLogOff";
            this.chkCloseLogOff.Size = new System.Drawing.Size(156, 17);
            this.chkCloseLogOff.TabIndex = 23;
            this.chkCloseLogOff.Text = "&Close all windows on log-off";
            this.chkCloseLogOff.UseVisualStyleBackColor = true;
            // 
            // chkBasketTrading
            // 
            this.chkBasketTrading.AutoSize = true;
            this.chkBasketTrading.Location = new System.Drawing.Point(341, 205);
            this.chkBasketTrading.Name = "chkBasketTrading";
            this.chkBasketTrading.Size = new System.Drawing.Size(191, 17);
            this.chkBasketTrading.TabIndex = 22;
            this.chkBasketTrading.Text = "Bas&ket Trading Online Calculations";
            this.chkBasketTrading.UseVisualStyleBackColor = true;
            // 
            // cboTimeFormat
            // 
            this.cboTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeFormat.FormattingEnabled = true;
            this.cboTimeFormat.Items.AddRange(new object[] {
            "Time in 12-Hour Format",
            "Time in 24-Hour Format"});
            this.cboTimeFormat.Location = new System.Drawing.Point(181, 203);
            this.cboTimeFormat.Name = "cboTimeFormat";
            this.cboTimeFormat.Size = new System.Drawing.Size(142, 21);
            this.cboTimeFormat.TabIndex = 14;
            // 
            // lblTimeFormatViews
            // 
            this.lblTimeFormatViews.AutoSize = true;
            this.lblTimeFormatViews.Location = new System.Drawing.Point(5, 207);
            this.lblTimeFormatViews.Name = "lblTimeFormatViews";
            this.lblTimeFormatViews.Size = new System.Drawing.Size(169, 13);
            this.lblTimeFormatViews.TabIndex = 17;
            this.lblTimeFormatViews.Text = "Time &Format to be used in Views : ";
            // 
            // lblTrendColor
            // 
            this.lblTrendColor.AutoSize = true;
            this.lblTrendColor.Location = new System.Drawing.Point(5, 173);
            this.lblTrendColor.Name = "lblTrendColor";
            this.lblTrendColor.Size = new System.Drawing.Size(114, 13);
            this.lblTrendColor.TabIndex = 19;
            this.lblTrendColor.Text = "Trend color based on :";
            // 
            // chkWindowsforGraph
            // 
            this.chkWindowsforGraph.AutoSize = true;
            this.chkWindowsforGraph.Enabled = false;
            this.chkWindowsforGraph.Location = new System.Drawing.Point(320, 153);
            this.chkWindowsforGraph.Name = "chkWindowsforGraph";
            this.chkWindowsforGraph.Size = new System.Drawing.Size(192, 17);
            this.chkWindowsforGraph.TabIndex = 10;
            this.chkWindowsforGraph.Text = "Different Windows for Graph T&ypes";
            this.chkWindowsforGraph.UseVisualStyleBackColor = true;
            // 
            // chkShowSingleSecurity
            // 
            this.chkShowSingleSecurity.AutoSize = true;
            this.chkShowSingleSecurity.Enabled = false;
            this.chkShowSingleSecurity.Location = new System.Drawing.Point(136, 153);
            this.chkShowSingleSecurity.Name = "chkShowSingleSecurity";
            this.chkShowSingleSecurity.Size = new System.Drawing.Size(171, 17);
            this.chkShowSingleSecurity.TabIndex = 9;
            this.chkShowSingleSecurity.Text = "Show Sin&gle Security Info Only";
            this.chkShowSingleSecurity.UseVisualStyleBackColor = true;
            // 
            // chkShowDataWindow
            // 
            this.chkShowDataWindow.AutoSize = true;
            this.chkShowDataWindow.Location = new System.Drawing.Point(5, 153);
            this.chkShowDataWindow.Name = "chkShowDataWindow";
            this.chkShowDataWindow.Size = new System.Drawing.Size(121, 17);
            this.chkShowDataWindow.TabIndex = 8;
            this.chkShowDataWindow.Text = "Show Data &Window";
            this.chkShowDataWindow.UseVisualStyleBackColor = true;
            this.chkShowDataWindow.CheckedChanged += new System.EventHandler(this.chkShowDataWindow_CheckedChanged);
            // 
            // lblDataWindow
            // 
            this.lblDataWindow.AutoSize = true;
            this.lblDataWindow.Location = new System.Drawing.Point(236, 137);
            this.lblDataWindow.Name = "lblDataWindow";
            this.lblDataWindow.Size = new System.Drawing.Size(111, 13);
            this.lblDataWindow.TabIndex = 15;
            this.lblDataWindow.Text = "Data Window Options";
            // 
            // lblIntervalMinutes
            // 
            this.lblIntervalMinutes.AutoSize = true;
            this.lblIntervalMinutes.Location = new System.Drawing.Point(210, 119);
            this.lblIntervalMinutes.Name = "lblIntervalMinutes";
            this.lblIntervalMinutes.Size = new System.Drawing.Size(46, 13);
            this.lblIntervalMinutes.TabIndex = 12;
            this.lblIntervalMinutes.Text = "minutes.";
            // 
            // txtIntervalMinutes
            // 
            this.txtIntervalMinutes.Enabled = false;
            this.txtIntervalMinutes.Location = new System.Drawing.Point(181, 117);
            this.txtIntervalMinutes.Name = "txtIntervalMinutes";
            this.txtIntervalMinutes.Size = new System.Drawing.Size(23, 20);
            this.txtIntervalMinutes.TabIndex = 10;
            this.txtIntervalMinutes.Text = "0";
            this.txtIntervalMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rdbFixedIntervals
            // 
            this.rdbFixedIntervals.AutoSize = true;
            this.rdbFixedIntervals.Enabled = false;
            this.rdbFixedIntervals.Location = new System.Drawing.Point(66, 117);
            this.rdbFixedIntervals.Name = "rdbFixedIntervals";
            this.rdbFixedIntervals.Size = new System.Drawing.Size(117, 17);
            this.rdbFixedIntervals.TabIndex = 9;
            this.rdbFixedIntervals.Text = "In fi&xed Intervals of ";
            this.rdbFixedIntervals.UseVisualStyleBackColor = true;
            // 
            // rdbOnline
            // 
            this.rdbOnline.AutoSize = true;
            this.rdbOnline.Checked = true;
            this.rdbOnline.Enabled = false;
            this.rdbOnline.Location = new System.Drawing.Point(5, 117);
            this.rdbOnline.Name = "rdbOnline";
            this.rdbOnline.Size = new System.Drawing.Size(55, 17);
            this.rdbOnline.TabIndex = 8;
            this.rdbOnline.TabStop = true;
            this.rdbOnline.Text = "Onl&ine";
            this.rdbOnline.UseVisualStyleBackColor = true;
            // 
            // lblShortcut
            // 
            this.lblShortcut.AutoSize = true;
            this.lblShortcut.Location = new System.Drawing.Point(348, 96);
            this.lblShortcut.Name = "lblShortcut";
            this.lblShortcut.Size = new System.Drawing.Size(120, 13);
            this.lblShortcut.TabIndex = 8;
            this.lblShortcut.Text = "Shortcut Keys Schemes";
            // 
            // lblSurveilliance
            // 
            this.lblSurveilliance.AutoSize = true;
            this.lblSurveilliance.Location = new System.Drawing.Point(67, 96);
            this.lblSurveilliance.Name = "lblSurveilliance";
            this.lblSurveilliance.Size = new System.Drawing.Size(127, 13);
            this.lblSurveilliance.TabIndex = 7;
            this.lblSurveilliance.Text = "Surveillance Computation";
            // 
            // lblActionMsg
            // 
            this.lblActionMsg.AutoSize = true;
            this.lblActionMsg.Location = new System.Drawing.Point(5, 79);
            this.lblActionMsg.Name = "lblActionMsg";
            this.lblActionMsg.Size = new System.Drawing.Size(384, 13);
            this.lblActionMsg.TabIndex = 2;
            this.lblActionMsg.Text = "Select the action when a particular event occurs e.g Beep on order confirmation";
            // 
            // lblEventHeading
            // 
            this.lblEventHeading.AutoSize = true;
            this.lblEventHeading.Location = new System.Drawing.Point(252, 6);
            this.lblEventHeading.Name = "lblEventHeading";
            this.lblEventHeading.Size = new System.Drawing.Size(78, 13);
            this.lblEventHeading.TabIndex = 0;
            this.lblEventHeading.Text = "On Event... Do";
            // 
            // tbOrder
            // 
            this.tbOrder.Controls.Add(this.grpDealerType);
            this.tbOrder.Controls.Add(this.chkCtrlCaptionOnSubmit);
            this.tbOrder.Controls.Add(this.txtPriceAlert);
            this.tbOrder.Controls.Add(this.btnApply_Order);
            this.tbOrder.Controls.Add(this.chkSetDefaultButtonAsYesForOrdersAlertMsg);
            this.tbOrder.Controls.Add(this.pictureBox13);
            this.tbOrder.Controls.Add(this.pictureBox2);
            this.tbOrder.Controls.Add(this.cboMarketSegment);
            this.tbOrder.Controls.Add(this.cboMargin);
            this.tbOrder.Controls.Add(this.txtTheoroticalAlert);
            this.tbOrder.Controls.Add(this.txtValueAlert);
            this.tbOrder.Controls.Add(this.txtQtyAlert);
            this.tbOrder.Controls.Add(this.txtMinOrderQty);
            this.tbOrder.Controls.Add(this.txtMarketOrder);
            this.tbOrder.Controls.Add(this.cboProCli);
            this.tbOrder.Controls.Add(this.btnRestoreDefaults_Order);
            this.tbOrder.Controls.Add(this.textBox1);
            this.tbOrder.Controls.Add(this.txtPrefixScripCode);
            this.tbOrder.Controls.Add(this.txtClientID);
            this.tbOrder.Controls.Add(this.txtSubBrokerID);
            this.tbOrder.Controls.Add(this.chkPrefixClientID);
            this.tbOrder.Controls.Add(this.chkPrefixSubBroker);
            this.tbOrder.Controls.Add(this.chkPartType);
            this.tbOrder.Controls.Add(this.chkAlertMsgT);
            this.tbOrder.Controls.Add(this.chkLastParticipantCode);
            this.tbOrder.Controls.Add(this.chkLastSubBroker);
            this.tbOrder.Controls.Add(this.chkUserRemarks);
            this.tbOrder.Controls.Add(this.chkAlertMsgZ);
            this.tbOrder.Controls.Add(this.chkLastClient);
            this.tbOrder.Controls.Add(this.lblProCli);
            this.tbOrder.Controls.Add(this.lblScripCodePrefix);
            this.tbOrder.Controls.Add(this.label2);
            this.tbOrder.Controls.Add(this.rdbWeight);
            this.tbOrder.Controls.Add(this.rdbLot);
            this.tbOrder.Controls.Add(this.rdbUnit);
            this.tbOrder.Controls.Add(this.lblMinOrderQty);
            this.tbOrder.Controls.Add(this.lblQtyAlert);
            this.tbOrder.Controls.Add(this.lblPriceAlert);
            this.tbOrder.Controls.Add(this.lblValueAlert);
            this.tbOrder.Controls.Add(this.lblTheoroticalAlert);
            this.tbOrder.Controls.Add(this.lblCommOrderPreferences);
            this.tbOrder.Controls.Add(this.chkMarketOrderProt);
            this.tbOrder.Controls.Add(this.chkSetDefaultButton);
            this.tbOrder.Controls.Add(this.chkDerivativeMinOrder);
            this.tbOrder.Controls.Add(this.chkMinOderQty);
            this.tbOrder.Controls.Add(this.lblOrderStatement);
            this.tbOrder.Controls.Add(this.chkOrderCancellation);
            this.tbOrder.Controls.Add(this.chkMarketOrder);
            this.tbOrder.Controls.Add(this.chkOrderModification);
            this.tbOrder.Controls.Add(this.chkFreshOrder);
            this.tbOrder.Controls.Add(this.chkMTMOnlineCalculation);
            this.tbOrder.Controls.Add(this.chkPrintTradeConfirmations);
            this.tbOrder.Controls.Add(this.chkPrintOrderConfirmations);
            this.tbOrder.Controls.Add(this.lblMargin);
            this.tbOrder.Controls.Add(this.lblMarketSegment);
            this.tbOrder.Location = new System.Drawing.Point(4, 22);
            this.tbOrder.Name = "tbOrder";
            this.tbOrder.Padding = new System.Windows.Forms.Padding(3);
            this.tbOrder.Size = new System.Drawing.Size(598, 396);
            this.tbOrder.TabIndex = 1;
            this.tbOrder.Text = "Order";
            // 
            // grpDealerType
            // 
            this.grpDealerType.Controls.Add(this.rdbCLI);
            this.grpDealerType.Controls.Add(this.rdbBoth);
            this.grpDealerType.Controls.Add(this.rdbPRO);
            this.grpDealerType.Location = new System.Drawing.Point(6, 255);
            this.grpDealerType.Name = "grpDealerType";
            this.grpDealerType.Size = new System.Drawing.Size(169, 35);
            this.grpDealerType.TabIndex = 55;
            this.grpDealerType.TabStop = false;
            this.grpDealerType.Text = "Dealer Type";
            // 
            // rdbCLI
            // 
            this.rdbCLI.AutoSize = true;
            this.rdbCLI.Location = new System.Drawing.Point(10, 14);
            this.rdbCLI.Name = "rdbCLI";
            this.rdbCLI.Size = new System.Drawing.Size(41, 17);
            this.rdbCLI.TabIndex = 52;
            this.rdbCLI.Text = "&CLI";
            this.rdbCLI.UseVisualStyleBackColor = true;
            this.rdbCLI.CheckedChanged += new System.EventHandler(this.rdbDealerType_CheckedChanged);
            // 
            // rdbBoth
            // 
            this.rdbBoth.AutoSize = true;
            this.rdbBoth.Checked = true;
            this.rdbBoth.Location = new System.Drawing.Point(103, 14);
            this.rdbBoth.Name = "rdbBoth";
            this.rdbBoth.Size = new System.Drawing.Size(55, 17);
            this.rdbBoth.TabIndex = 54;
            this.rdbBoth.TabStop = true;
            this.rdbBoth.Text = "&BOTH";
            this.rdbBoth.UseVisualStyleBackColor = true;
            this.rdbBoth.CheckedChanged += new System.EventHandler(this.rdbDealerType_CheckedChanged);
            // 
            // rdbPRO
            // 
            this.rdbPRO.AutoSize = true;
            this.rdbPRO.Location = new System.Drawing.Point(53, 14);
            this.rdbPRO.Name = "rdbPRO";
            this.rdbPRO.Size = new System.Drawing.Size(48, 17);
            this.rdbPRO.TabIndex = 53;
            this.rdbPRO.Text = "&PRO";
            this.rdbPRO.UseVisualStyleBackColor = true;
            this.rdbPRO.CheckedChanged += new System.EventHandler(this.rdbDealerType_CheckedChanged);
            // 
            // chkCtrlCaptionOnSubmit
            // 
            this.chkCtrlCaptionOnSubmit.AutoSize = true;
            this.chkCtrlCaptionOnSubmit.Checked = true;
            this.chkCtrlCaptionOnSubmit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCtrlCaptionOnSubmit.Location = new System.Drawing.Point(444, 68);
            this.chkCtrlCaptionOnSubmit.Name = "chkCtrlCaptionOnSubmit";
            this.chkCtrlCaptionOnSubmit.Size = new System.Drawing.Size(153, 17);
            this.chkCtrlCaptionOnSubmit.TabIndex = 51;
            this.chkCtrlCaptionOnSubmit.Text = "Ctrl Caption Req on Submit";
            this.chkCtrlCaptionOnSubmit.UseVisualStyleBackColor = true;
            // 
            // txtPriceAlert
            // 
            this.txtPriceAlert.Location = new System.Drawing.Point(510, 172);
            this.txtPriceAlert.MaxLength = 3;
            this.txtPriceAlert.Name = "txtPriceAlert";
            this.txtPriceAlert.Size = new System.Drawing.Size(80, 20);
            this.txtPriceAlert.TabIndex = 12;
            this.txtPriceAlert.Text = "0";
            this.txtPriceAlert.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPriceAlert_KeyPress);
            this.txtPriceAlert.Leave += new System.EventHandler(this.txtPriceAlert_Leave);
            // 
            // btnApply_Order
            // 
            this.btnApply_Order.Location = new System.Drawing.Point(486, 369);
            this.btnApply_Order.Name = "btnApply_Order";
            this.btnApply_Order.Size = new System.Drawing.Size(104, 23);
            this.btnApply_Order.TabIndex = 28;
            this.btnApply_Order.Text = "Apply";
            this.btnApply_Order.UseVisualStyleBackColor = true;
            this.btnApply_Order.Click += new System.EventHandler(this.btnApply_Order_Click);
            // 
            // chkSetDefaultButtonAsYesForOrdersAlertMsg
            // 
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.AutoSize = true;
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked = true;
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.Location = new System.Drawing.Point(350, 103);
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.Name = "chkSetDefaultButtonAsYesForOrdersAlertMsg";
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.Size = new System.Drawing.Size(248, 17);
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.TabIndex = 27;
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.Text = "Set Default Button As &Yes For Orders Alert Msg";
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.UseVisualStyleBackColor = true;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
            this.pictureBox13.Location = new System.Drawing.Point(6, 251);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(572, 5);
            this.pictureBox13.TabIndex = 50;
            this.pictureBox13.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(6, 91);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(572, 5);
            this.pictureBox2.TabIndex = 48;
            this.pictureBox2.TabStop = false;
            // 
            // cboMarketSegment
            // 
            this.cboMarketSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketSegment.DropDownWidth = 70;
            this.cboMarketSegment.FormattingEnabled = true;
            this.cboMarketSegment.Location = new System.Drawing.Point(112, 5);
            this.cboMarketSegment.Name = "cboMarketSegment";
            this.cboMarketSegment.Size = new System.Drawing.Size(78, 21);
            this.cboMarketSegment.TabIndex = 0;
            this.cboMarketSegment.SelectedIndexChanged += new System.EventHandler(this.cboMarketSegment_SelectedIndexChanged);
            // 
            // cboMargin
            // 
            this.cboMargin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMargin.FormattingEnabled = true;
            this.cboMargin.Location = new System.Drawing.Point(472, 30);
            this.cboMargin.Name = "cboMargin";
            this.cboMargin.Size = new System.Drawing.Size(79, 21);
            this.cboMargin.TabIndex = 25;
            // 
            // txtTheoroticalAlert
            // 
            this.txtTheoroticalAlert.Enabled = false;
            this.txtTheoroticalAlert.Location = new System.Drawing.Point(510, 223);
            this.txtTheoroticalAlert.Name = "txtTheoroticalAlert";
            this.txtTheoroticalAlert.Size = new System.Drawing.Size(80, 20);
            this.txtTheoroticalAlert.TabIndex = 45;
            // 
            // txtValueAlert
            // 
            this.txtValueAlert.Location = new System.Drawing.Point(510, 198);
            this.txtValueAlert.MaxLength = 15;
            this.txtValueAlert.Name = "txtValueAlert";
            this.txtValueAlert.Size = new System.Drawing.Size(80, 20);
            this.txtValueAlert.TabIndex = 13;
            this.txtValueAlert.Text = "0";
            this.txtValueAlert.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueAlert_KeyPress);
            // 
            // txtQtyAlert
            // 
            this.txtQtyAlert.Location = new System.Drawing.Point(510, 148);
            this.txtQtyAlert.MaxLength = 6;
            this.txtQtyAlert.Name = "txtQtyAlert";
            this.txtQtyAlert.Size = new System.Drawing.Size(80, 20);
            this.txtQtyAlert.TabIndex = 10;
            this.txtQtyAlert.Text = "0";
            this.txtQtyAlert.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQtyAlert_KeyPress);
            // 
            // txtMinOrderQty
            // 
            this.txtMinOrderQty.Location = new System.Drawing.Point(510, 123);
            this.txtMinOrderQty.MaxLength = 6;
            this.txtMinOrderQty.Name = "txtMinOrderQty";
            this.txtMinOrderQty.Size = new System.Drawing.Size(80, 20);
            this.txtMinOrderQty.TabIndex = 9;
            this.txtMinOrderQty.Text = "1";
            this.txtMinOrderQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinOrderQty_KeyPress);
            // 
            // txtMarketOrder
            // 
            this.txtMarketOrder.Enabled = false;
            this.txtMarketOrder.Location = new System.Drawing.Point(165, 173);
            this.txtMarketOrder.Name = "txtMarketOrder";
            this.txtMarketOrder.Size = new System.Drawing.Size(37, 20);
            this.txtMarketOrder.TabIndex = 40;
            this.txtMarketOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Items.AddRange(new object[] {
            "CLI",
            "PRO"});
            this.cboProCli.Location = new System.Drawing.Point(110, 293);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(62, 21);
            this.cboProCli.TabIndex = 17;
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            // 
            // btnRestoreDefaults_Order
            // 
            this.btnRestoreDefaults_Order.Location = new System.Drawing.Point(486, 345);
            this.btnRestoreDefaults_Order.Name = "btnRestoreDefaults_Order";
            this.btnRestoreDefaults_Order.Size = new System.Drawing.Size(104, 23);
            this.btnRestoreDefaults_Order.TabIndex = 22;
            this.btnRestoreDefaults_Order.Text = "Restore &Defaults";
            this.btnRestoreDefaults_Order.UseVisualStyleBackColor = true;
            this.btnRestoreDefaults_Order.Click += new System.EventHandler(this.btnRestoreDefaults_Order_Click);
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(553, 319);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(37, 20);
            this.textBox1.TabIndex = 37;
            // 
            // txtPrefixScripCode
            // 
            this.txtPrefixScripCode.Enabled = false;
            this.txtPrefixScripCode.Location = new System.Drawing.Point(512, 293);
            this.txtPrefixScripCode.Name = "txtPrefixScripCode";
            this.txtPrefixScripCode.Size = new System.Drawing.Size(80, 20);
            this.txtPrefixScripCode.TabIndex = 21;
            // 
            // txtClientID
            // 
            this.txtClientID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientID.Enabled = false;
            this.txtClientID.Location = new System.Drawing.Point(333, 306);
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.Size = new System.Drawing.Size(87, 20);
            this.txtClientID.TabIndex = 20;
            // 
            // txtSubBrokerID
            // 
            this.txtSubBrokerID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubBrokerID.Enabled = false;
            this.txtSubBrokerID.Location = new System.Drawing.Point(333, 332);
            this.txtSubBrokerID.Name = "txtSubBrokerID";
            this.txtSubBrokerID.Size = new System.Drawing.Size(87, 20);
            this.txtSubBrokerID.TabIndex = 34;
            // 
            // chkPrefixClientID
            // 
            this.chkPrefixClientID.AutoSize = true;
            this.chkPrefixClientID.Location = new System.Drawing.Point(175, 314);
            this.chkPrefixClientID.Name = "chkPrefixClientID";
            this.chkPrefixClientID.Size = new System.Drawing.Size(126, 17);
            this.chkPrefixClientID.TabIndex = 19;
            this.chkPrefixClientID.Text = "&Prefix Client ID With :";
            this.chkPrefixClientID.UseVisualStyleBackColor = true;
            this.chkPrefixClientID.CheckedChanged += new System.EventHandler(this.chkPrefixClientID_CheckedChanged);
            // 
            // chkPrefixSubBroker
            // 
            this.chkPrefixSubBroker.AutoSize = true;
            this.chkPrefixSubBroker.Enabled = false;
            this.chkPrefixSubBroker.Location = new System.Drawing.Point(175, 334);
            this.chkPrefixSubBroker.Name = "chkPrefixSubBroker";
            this.chkPrefixSubBroker.Size = new System.Drawing.Size(147, 17);
            this.chkPrefixSubBroker.TabIndex = 32;
            this.chkPrefixSubBroker.Text = "Prefix &SubBrokerID With :";
            this.chkPrefixSubBroker.UseVisualStyleBackColor = true;
            // 
            // chkPartType
            // 
            this.chkPartType.AutoSize = true;
            this.chkPartType.Enabled = false;
            this.chkPartType.Location = new System.Drawing.Point(175, 354);
            this.chkPartType.Name = "chkPartType";
            this.chkPartType.Size = new System.Drawing.Size(106, 17);
            this.chkPartType.TabIndex = 31;
            this.chkPartType.Text = "Retain Part T&ype";
            this.chkPartType.UseVisualStyleBackColor = true;
            // 
            // chkAlertMsgT
            // 
            this.chkAlertMsgT.AutoSize = true;
            this.chkAlertMsgT.Location = new System.Drawing.Point(6, 371);
            this.chkAlertMsgT.Name = "chkAlertMsgT";
            this.chkAlertMsgT.Size = new System.Drawing.Size(153, 17);
            this.chkAlertMsgT.TabIndex = 23;
            this.chkAlertMsgT.Text = "Alert Messa&ge For T Group";
            this.chkAlertMsgT.UseVisualStyleBackColor = true;
            // 
            // chkLastParticipantCode
            // 
            this.chkLastParticipantCode.AutoSize = true;
            this.chkLastParticipantCode.Enabled = false;
            this.chkLastParticipantCode.Location = new System.Drawing.Point(6, 354);
            this.chkLastParticipantCode.Name = "chkLastParticipantCode";
            this.chkLastParticipantCode.Size = new System.Drawing.Size(161, 17);
            this.chkLastParticipantCode.TabIndex = 29;
            this.chkLastParticipantCode.Text = "Retain Last Participant Code";
            this.chkLastParticipantCode.UseVisualStyleBackColor = true;
            // 
            // chkLastSubBroker
            // 
            this.chkLastSubBroker.AutoSize = true;
            this.chkLastSubBroker.Enabled = false;
            this.chkLastSubBroker.Location = new System.Drawing.Point(6, 334);
            this.chkLastSubBroker.Name = "chkLastSubBroker";
            this.chkLastSubBroker.Size = new System.Drawing.Size(147, 17);
            this.chkLastSubBroker.TabIndex = 28;
            this.chkLastSubBroker.Text = "Retai&n Last SubBroker ID";
            this.chkLastSubBroker.UseVisualStyleBackColor = true;
            // 
            // chkUserRemarks
            // 
            this.chkUserRemarks.AutoSize = true;
            this.chkUserRemarks.Location = new System.Drawing.Point(333, 369);
            this.chkUserRemarks.Name = "chkUserRemarks";
            this.chkUserRemarks.Size = new System.Drawing.Size(127, 17);
            this.chkUserRemarks.TabIndex = 26;
            this.chkUserRemarks.Text = "&Retain User Remarks";
            this.chkUserRemarks.UseVisualStyleBackColor = true;
            // 
            // chkAlertMsgZ
            // 
            this.chkAlertMsgZ.AutoSize = true;
            this.chkAlertMsgZ.Location = new System.Drawing.Point(175, 371);
            this.chkAlertMsgZ.Name = "chkAlertMsgZ";
            this.chkAlertMsgZ.Size = new System.Drawing.Size(153, 17);
            this.chkAlertMsgZ.TabIndex = 24;
            this.chkAlertMsgZ.Text = "Alert Message For &Z Group";
            this.chkAlertMsgZ.UseVisualStyleBackColor = true;
            // 
            // chkLastClient
            // 
            this.chkLastClient.AutoSize = true;
            this.chkLastClient.Location = new System.Drawing.Point(6, 314);
            this.chkLastClient.Name = "chkLastClient";
            this.chkLastClient.Size = new System.Drawing.Size(123, 17);
            this.chkLastClient.TabIndex = 18;
            this.chkLastClient.Text = "Re&tain Last Client ID";
            this.chkLastClient.UseVisualStyleBackColor = true;
            // 
            // lblProCli
            // 
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(4, 298);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(100, 13);
            this.lblProCli.TabIndex = 38;
            this.lblProCli.Text = "PRO/C&LI (Default) :";
            // 
            // lblScripCodePrefix
            // 
            this.lblScripCodePrefix.AutoSize = true;
            this.lblScripCodePrefix.Location = new System.Drawing.Point(418, 293);
            this.lblScripCodePrefix.Name = "lblScripCodePrefix";
            this.lblScripCodePrefix.Size = new System.Drawing.Size(91, 13);
            this.lblScripCodePrefix.TabIndex = 4;
            this.lblScripCodePrefix.Text = "ScripCode Prefi&x :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(224, 269);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Client / SubBroker";
            // 
            // rdbWeight
            // 
            this.rdbWeight.AutoSize = true;
            this.rdbWeight.Location = new System.Drawing.Point(229, 200);
            this.rdbWeight.Name = "rdbWeight";
            this.rdbWeight.Size = new System.Drawing.Size(59, 17);
            this.rdbWeight.TabIndex = 16;
            this.rdbWeight.TabStop = true;
            this.rdbWeight.Text = "&Weight";
            this.rdbWeight.UseVisualStyleBackColor = true;
            // 
            // rdbLot
            // 
            this.rdbLot.AutoSize = true;
            this.rdbLot.Location = new System.Drawing.Point(186, 200);
            this.rdbLot.Name = "rdbLot";
            this.rdbLot.Size = new System.Drawing.Size(40, 17);
            this.rdbLot.TabIndex = 15;
            this.rdbLot.TabStop = true;
            this.rdbLot.Text = "&Lot";
            this.rdbLot.UseVisualStyleBackColor = true;
            // 
            // rdbUnit
            // 
            this.rdbUnit.AutoSize = true;
            this.rdbUnit.Checked = true;
            this.rdbUnit.Location = new System.Drawing.Point(143, 200);
            this.rdbUnit.Name = "rdbUnit";
            this.rdbUnit.Size = new System.Drawing.Size(44, 17);
            this.rdbUnit.TabIndex = 14;
            this.rdbUnit.TabStop = true;
            this.rdbUnit.Text = "&Unit";
            this.rdbUnit.UseVisualStyleBackColor = true;
            // 
            // lblMinOrderQty
            // 
            this.lblMinOrderQty.AutoSize = true;
            this.lblMinOrderQty.Location = new System.Drawing.Point(350, 127);
            this.lblMinOrderQty.Name = "lblMinOrderQty";
            this.lblMinOrderQty.Size = new System.Drawing.Size(158, 13);
            this.lblMinOrderQty.TabIndex = 40;
            this.lblMinOrderQty.Text = "&Min. Order Qty (In Market Lots) :";
            // 
            // lblQtyAlert
            // 
            this.lblQtyAlert.AutoSize = true;
            this.lblQtyAlert.Location = new System.Drawing.Point(350, 152);
            this.lblQtyAlert.Name = "lblQtyAlert";
            this.lblQtyAlert.Size = new System.Drawing.Size(130, 13);
            this.lblQtyAlert.TabIndex = 41;
            this.lblQtyAlert.Text = "&Qty Alert (In Market Lots) :";
            // 
            // lblPriceAlert
            // 
            this.lblPriceAlert.Location = new System.Drawing.Point(350, 177);
            this.lblPriceAlert.Name = "lblPriceAlert";
            this.lblPriceAlert.Size = new System.Drawing.Size(114, 13);
            this.lblPriceAlert.TabIndex = 42;
            this.lblPriceAlert.Text = "Price Alert (&% of LTP) :           &5";
            // 
            // lblValueAlert
            // 
            this.lblValueAlert.AutoSize = true;
            this.lblValueAlert.Location = new System.Drawing.Point(350, 202);
            this.lblValueAlert.Name = "lblValueAlert";
            this.lblValueAlert.Size = new System.Drawing.Size(117, 13);
            this.lblValueAlert.TabIndex = 43;
            this.lblValueAlert.Text = "&Value Alert (Qty*Price) :";
            // 
            // lblTheoroticalAlert
            // 
            this.lblTheoroticalAlert.AutoSize = true;
            this.lblTheoroticalAlert.Location = new System.Drawing.Point(350, 227);
            this.lblTheoroticalAlert.Name = "lblTheoroticalAlert";
            this.lblTheoroticalAlert.Size = new System.Drawing.Size(115, 13);
            this.lblTheoroticalAlert.TabIndex = 44;
            this.lblTheoroticalAlert.Text = "% Of &Theorotical Alert :";
            // 
            // lblCommOrderPreferences
            // 
            this.lblCommOrderPreferences.AutoSize = true;
            this.lblCommOrderPreferences.Location = new System.Drawing.Point(10, 202);
            this.lblCommOrderPreferences.Name = "lblCommOrderPreferences";
            this.lblCommOrderPreferences.Size = new System.Drawing.Size(125, 13);
            this.lblCommOrderPreferences.TabIndex = 15;
            this.lblCommOrderPreferences.Text = "Comm Order Preferences";
            // 
            // chkMarketOrderProt
            // 
            this.chkMarketOrderProt.AutoSize = true;
            this.chkMarketOrderProt.Enabled = false;
            this.chkMarketOrderProt.Location = new System.Drawing.Point(13, 175);
            this.chkMarketOrderProt.Name = "chkMarketOrderProt";
            this.chkMarketOrderProt.Size = new System.Drawing.Size(149, 17);
            this.chkMarketOrderProt.TabIndex = 12;
            this.chkMarketOrderProt.Text = "Market Order &with Prot % :";
            this.chkMarketOrderProt.UseVisualStyleBackColor = true;
            // 
            // chkSetDefaultButton
            // 
            this.chkSetDefaultButton.AutoSize = true;
            this.chkSetDefaultButton.Checked = true;
            this.chkSetDefaultButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSetDefaultButton.Location = new System.Drawing.Point(13, 150);
            this.chkSetDefaultButton.Name = "chkSetDefaultButton";
            this.chkSetDefaultButton.Size = new System.Drawing.Size(297, 17);
            this.chkSetDefaultButton.TabIndex = 11;
            this.chkSetDefaultButton.Text = "Set Default Button As &Yes For Orders After Market Closed";
            this.chkSetDefaultButton.UseVisualStyleBackColor = true;
            // 
            // chkDerivativeMinOrder
            // 
            this.chkDerivativeMinOrder.AutoSize = true;
            this.chkDerivativeMinOrder.Location = new System.Drawing.Point(13, 125);
            this.chkDerivativeMinOrder.Name = "chkDerivativeMinOrder";
            this.chkDerivativeMinOrder.Size = new System.Drawing.Size(201, 17);
            this.chkDerivativeMinOrder.TabIndex = 12;
            this.chkDerivativeMinOrder.Text = "Always use Der&ivative Min. Order Qty";
            this.chkDerivativeMinOrder.UseVisualStyleBackColor = true;
            this.chkDerivativeMinOrder.CheckedChanged += new System.EventHandler(this.chkDerivativeMinOrder_CheckedChanged);
            // 
            // chkMinOderQty
            // 
            this.chkMinOderQty.AutoSize = true;
            this.chkMinOderQty.Location = new System.Drawing.Point(13, 103);
            this.chkMinOderQty.Name = "chkMinOderQty";
            this.chkMinOderQty.Size = new System.Drawing.Size(203, 17);
            this.chkMinOderQty.TabIndex = 8;
            this.chkMinOderQty.Text = "Always &use Min. Order Qty given here";
            this.chkMinOderQty.UseVisualStyleBackColor = true;
            this.chkMinOderQty.CheckedChanged += new System.EventHandler(this.chkMinOderQty_CheckedChanged);
            // 
            // lblOrderStatement
            // 
            this.lblOrderStatement.AutoSize = true;
            this.lblOrderStatement.Location = new System.Drawing.Point(10, 52);
            this.lblOrderStatement.Name = "lblOrderStatement";
            this.lblOrderStatement.Size = new System.Drawing.Size(333, 13);
            this.lblOrderStatement.TabIndex = 10;
            this.lblOrderStatement.Text = "Select an option to prompt for a confirmation in the form of a message";
            // 
            // chkOrderCancellation
            // 
            this.chkOrderCancellation.AutoSize = true;
            this.chkOrderCancellation.Checked = true;
            this.chkOrderCancellation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOrderCancellation.Location = new System.Drawing.Point(330, 68);
            this.chkOrderCancellation.Name = "chkOrderCancellation";
            this.chkOrderCancellation.Size = new System.Drawing.Size(113, 17);
            this.chkOrderCancellation.TabIndex = 7;
            this.chkOrderCancellation.Text = "Order &Cancellation";
            this.chkOrderCancellation.UseVisualStyleBackColor = true;
            // 
            // chkMarketOrder
            // 
            this.chkMarketOrder.AutoSize = true;
            this.chkMarketOrder.Checked = true;
            this.chkMarketOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMarketOrder.Location = new System.Drawing.Point(230, 68);
            this.chkMarketOrder.Name = "chkMarketOrder";
            this.chkMarketOrder.Size = new System.Drawing.Size(88, 17);
            this.chkMarketOrder.TabIndex = 6;
            this.chkMarketOrder.Text = "Mark&et Order";
            this.chkMarketOrder.UseVisualStyleBackColor = true;
            // 
            // chkOrderModification
            // 
            this.chkOrderModification.AutoSize = true;
            this.chkOrderModification.Checked = true;
            this.chkOrderModification.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOrderModification.Location = new System.Drawing.Point(106, 68);
            this.chkOrderModification.Name = "chkOrderModification";
            this.chkOrderModification.Size = new System.Drawing.Size(112, 17);
            this.chkOrderModification.TabIndex = 5;
            this.chkOrderModification.Text = "&Order Modification";
            this.chkOrderModification.UseVisualStyleBackColor = true;
            // 
            // chkFreshOrder
            // 
            this.chkFreshOrder.AutoSize = true;
            this.chkFreshOrder.Checked = true;
            this.chkFreshOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFreshOrder.Location = new System.Drawing.Point(13, 68);
            this.chkFreshOrder.Name = "chkFreshOrder";
            this.chkFreshOrder.Size = new System.Drawing.Size(81, 17);
            this.chkFreshOrder.TabIndex = 4;
            this.chkFreshOrder.Text = "&Fresh Order";
            this.chkFreshOrder.UseVisualStyleBackColor = true;
            // 
            // chkMTMOnlineCalculation
            // 
            this.chkMTMOnlineCalculation.AutoSize = true;
            this.chkMTMOnlineCalculation.Location = new System.Drawing.Point(318, 32);
            this.chkMTMOnlineCalculation.Name = "chkMTMOnlineCalculation";
            this.chkMTMOnlineCalculation.Size = new System.Drawing.Size(142, 17);
            this.chkMTMOnlineCalculation.TabIndex = 3;
            this.chkMTMOnlineCalculation.Text = "MTM On&-line Calculation";
            this.chkMTMOnlineCalculation.UseVisualStyleBackColor = true;
            // 
            // chkPrintTradeConfirmations
            // 
            this.chkPrintTradeConfirmations.AutoSize = true;
            this.chkPrintTradeConfirmations.Location = new System.Drawing.Point(166, 32);
            this.chkPrintTradeConfirmations.Name = "chkPrintTradeConfirmations";
            this.chkPrintTradeConfirmations.Size = new System.Drawing.Size(144, 17);
            this.chkPrintTradeConfirmations.TabIndex = 2;
            this.chkPrintTradeConfirmations.Text = "Print Trade Confirm&ations";
            this.chkPrintTradeConfirmations.UseVisualStyleBackColor = true;
            // 
            // chkPrintOrderConfirmations
            // 
            this.chkPrintOrderConfirmations.AutoSize = true;
            this.chkPrintOrderConfirmations.Location = new System.Drawing.Point(13, 32);
            this.chkPrintOrderConfirmations.Name = "chkPrintOrderConfirmations";
            this.chkPrintOrderConfirmations.Size = new System.Drawing.Size(142, 17);
            this.chkPrintOrderConfirmations.TabIndex = 1;
            this.chkPrintOrderConfirmations.Text = "Print O&rder Confirmations";
            this.chkPrintOrderConfirmations.UseVisualStyleBackColor = true;
            // 
            // lblMargin
            // 
            this.lblMargin.AutoSize = true;
            this.lblMargin.Location = new System.Drawing.Point(469, 15);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Size = new System.Drawing.Size(82, 13);
            this.lblMargin.TabIndex = 1;
            this.lblMargin.Text = "Margin/Delivery";
            // 
            // lblMarketSegment
            // 
            this.lblMarketSegment.AutoSize = true;
            this.lblMarketSegment.Location = new System.Drawing.Point(13, 8);
            this.lblMarketSegment.Name = "lblMarketSegment";
            this.lblMarketSegment.Size = new System.Drawing.Size(91, 13);
            this.lblMarketSegment.TabIndex = 0;
            this.lblMarketSegment.Text = "Mar&ket Segment :";
            // 
            // tbPortfolio
            // 
            this.tbPortfolio.Controls.Add(this.pnlPortfolioMarketWatch);
            this.tbPortfolio.Controls.Add(this.pnlPortfolioTicker);
            this.tbPortfolio.Controls.Add(this.pnlPortfolioIndexInformation);
            this.tbPortfolio.Location = new System.Drawing.Point(4, 22);
            this.tbPortfolio.Name = "tbPortfolio";
            this.tbPortfolio.Size = new System.Drawing.Size(598, 396);
            this.tbPortfolio.TabIndex = 2;
            this.tbPortfolio.Text = "Portfolio";
            // 
            // pnlPortfolioMarketWatch
            // 
            this.pnlPortfolioMarketWatch.Controls.Add(this.pictureBox5);
            this.pnlPortfolioMarketWatch.Controls.Add(this.pictureBox4);
            this.pnlPortfolioMarketWatch.Controls.Add(this.chkIncludeOther);
            this.pnlPortfolioMarketWatch.Controls.Add(this.chkIncludeUnderlying);
            this.pnlPortfolioMarketWatch.Controls.Add(this.chkSymbolTrendColor);
            this.pnlPortfolioMarketWatch.Controls.Add(this.lblDerivativesWatchPreferences);
            this.pnlPortfolioMarketWatch.Controls.Add(this.cboMarketWatch);
            this.pnlPortfolioMarketWatch.Controls.Add(this.lblMarketWatchList);
            this.pnlPortfolioMarketWatch.Controls.Add(this.lblMarketWatchHeading);
            this.pnlPortfolioMarketWatch.Location = new System.Drawing.Point(5, 3);
            this.pnlPortfolioMarketWatch.Name = "pnlPortfolioMarketWatch";
            this.pnlPortfolioMarketWatch.Size = new System.Drawing.Size(590, 82);
            this.pnlPortfolioMarketWatch.TabIndex = 0;
            this.pnlPortfolioMarketWatch.TabStop = true;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(3, 13);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(190, 5);
            this.pictureBox5.TabIndex = 38;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(371, 13);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(200, 5);
            this.pictureBox4.TabIndex = 37;
            this.pictureBox4.TabStop = false;
            // 
            // chkIncludeOther
            // 
            this.chkIncludeOther.AutoSize = true;
            this.chkIncludeOther.Location = new System.Drawing.Point(432, 55);
            this.chkIncludeOther.Name = "chkIncludeOther";
            this.chkIncludeOther.Size = new System.Drawing.Size(147, 17);
            this.chkIncludeOther.TabIndex = 6;
            this.chkIncludeOther.Text = "Include &Other (FUT/OPT)";
            this.chkIncludeOther.UseVisualStyleBackColor = true;
            // 
            // chkIncludeUnderlying
            // 
            this.chkIncludeUnderlying.AutoSize = true;
            this.chkIncludeUnderlying.Location = new System.Drawing.Point(295, 55);
            this.chkIncludeUnderlying.Name = "chkIncludeUnderlying";
            this.chkIncludeUnderlying.Size = new System.Drawing.Size(114, 17);
            this.chkIncludeUnderlying.TabIndex = 5;
            this.chkIncludeUnderlying.Text = "Include &Underlying";
            this.chkIncludeUnderlying.UseVisualStyleBackColor = true;
            // 
            // chkSymbolTrendColor
            // 
            this.chkSymbolTrendColor.AutoSize = true;
            this.chkSymbolTrendColor.Location = new System.Drawing.Point(7, 55);
            this.chkSymbolTrendColor.Name = "chkSymbolTrendColor";
            this.chkSymbolTrendColor.Size = new System.Drawing.Size(268, 17);
            this.chkSymbolTrendColor.TabIndex = 3;
            this.chkSymbolTrendColor.Text = "&Symbol Trend Color On/Off ( LTP v / s Prev. Close)";
            this.chkSymbolTrendColor.UseVisualStyleBackColor = true;
            // 
            // lblDerivativesWatchPreferences
            // 
            this.lblDerivativesWatchPreferences.AutoSize = true;
            this.lblDerivativesWatchPreferences.Location = new System.Drawing.Point(302, 29);
            this.lblDerivativesWatchPreferences.Name = "lblDerivativesWatchPreferences";
            this.lblDerivativesWatchPreferences.Size = new System.Drawing.Size(164, 13);
            this.lblDerivativesWatchPreferences.TabIndex = 4;
            this.lblDerivativesWatchPreferences.Text = "Derivatives Watch Preferences : ";
            // 
            // cboMarketWatch
            // 
            this.cboMarketWatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketWatch.FormattingEnabled = true;
            this.cboMarketWatch.Location = new System.Drawing.Point(102, 26);
            this.cboMarketWatch.Name = "cboMarketWatch";
            this.cboMarketWatch.Size = new System.Drawing.Size(74, 21);
            this.cboMarketWatch.TabIndex = 2;
            // 
            // lblMarketWatchList
            // 
            this.lblMarketWatchList.AutoSize = true;
            this.lblMarketWatchList.Location = new System.Drawing.Point(7, 29);
            this.lblMarketWatchList.Name = "lblMarketWatchList";
            this.lblMarketWatchList.Size = new System.Drawing.Size(84, 13);
            this.lblMarketWatchList.TabIndex = 1;
            this.lblMarketWatchList.Text = "&Market Watch : ";
            // 
            // lblMarketWatchHeading
            // 
            this.lblMarketWatchHeading.AutoSize = true;
            this.lblMarketWatchHeading.Location = new System.Drawing.Point(196, 9);
            this.lblMarketWatchHeading.Name = "lblMarketWatchHeading";
            this.lblMarketWatchHeading.Size = new System.Drawing.Size(174, 13);
            this.lblMarketWatchHeading.TabIndex = 0;
            this.lblMarketWatchHeading.Text = "Market Watch / Derivatives Watch";
            // 
            // pnlPortfolioTicker
            // 
            this.pnlPortfolioTicker.Controls.Add(this.panel5);
            this.pnlPortfolioTicker.Controls.Add(this.pnlEquityTicker);
            this.pnlPortfolioTicker.Controls.Add(this.pictureBox7);
            this.pnlPortfolioTicker.Controls.Add(this.pictureBox6);
            this.pnlPortfolioTicker.Controls.Add(this.lblTicker);
            this.pnlPortfolioTicker.Controls.Add(this.trkIntegratedTicker);
            this.pnlPortfolioTicker.Controls.Add(this.cboIntegratedTicker);
            this.pnlPortfolioTicker.Controls.Add(this.lblIntegratedTicker);
            this.pnlPortfolioTicker.Controls.Add(this.lblTickerStatement);
            this.pnlPortfolioTicker.Location = new System.Drawing.Point(4, 91);
            this.pnlPortfolioTicker.Name = "pnlPortfolioTicker";
            this.pnlPortfolioTicker.Size = new System.Drawing.Size(591, 106);
            this.pnlPortfolioTicker.TabIndex = 1;
            this.pnlPortfolioTicker.TabStop = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblDerivativesTicker);
            this.panel5.Controls.Add(this.cboDerivativesTicker);
            this.panel5.Controls.Add(this.trkDerivativesTicker);
            this.panel5.Location = new System.Drawing.Point(200, 37);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(186, 63);
            this.panel5.TabIndex = 3;
            this.panel5.TabStop = true;
            // 
            // lblDerivativesTicker
            // 
            this.lblDerivativesTicker.AutoSize = true;
            this.lblDerivativesTicker.Location = new System.Drawing.Point(3, 10);
            this.lblDerivativesTicker.Name = "lblDerivativesTicker";
            this.lblDerivativesTicker.Size = new System.Drawing.Size(99, 13);
            this.lblDerivativesTicker.TabIndex = 0;
            this.lblDerivativesTicker.Text = "&Derivatives Ticker :";
            // 
            // cboDerivativesTicker
            // 
            this.cboDerivativesTicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerivativesTicker.FormattingEnabled = true;
            this.cboDerivativesTicker.Location = new System.Drawing.Point(102, 6);
            this.cboDerivativesTicker.Name = "cboDerivativesTicker";
            this.cboDerivativesTicker.Size = new System.Drawing.Size(75, 21);
            this.cboDerivativesTicker.TabIndex = 1;
            // 
            // trkDerivativesTicker
            // 
            this.trkDerivativesTicker.AutoSize = false;
            this.trkDerivativesTicker.Location = new System.Drawing.Point(102, 31);
            this.trkDerivativesTicker.Name = "trkDerivativesTicker";
            this.trkDerivativesTicker.Size = new System.Drawing.Size(74, 21);
            this.trkDerivativesTicker.TabIndex = 2;
            // 
            // pnlEquityTicker
            // 
            this.pnlEquityTicker.Controls.Add(this.cboEquityTicker);
            this.pnlEquityTicker.Controls.Add(this.lblEquityTicker);
            this.pnlEquityTicker.Controls.Add(this.trkEquityTicker);
            this.pnlEquityTicker.Location = new System.Drawing.Point(8, 37);
            this.pnlEquityTicker.Name = "pnlEquityTicker";
            this.pnlEquityTicker.Size = new System.Drawing.Size(162, 63);
            this.pnlEquityTicker.TabIndex = 0;
            // 
            // cboEquityTicker
            // 
            this.cboEquityTicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEquityTicker.FormattingEnabled = true;
            this.cboEquityTicker.Location = new System.Drawing.Point(79, 6);
            this.cboEquityTicker.Name = "cboEquityTicker";
            this.cboEquityTicker.Size = new System.Drawing.Size(75, 21);
            this.cboEquityTicker.TabIndex = 1;
            // 
            // lblEquityTicker
            // 
            this.lblEquityTicker.AutoSize = true;
            this.lblEquityTicker.Location = new System.Drawing.Point(3, 10);
            this.lblEquityTicker.Name = "lblEquityTicker";
            this.lblEquityTicker.Size = new System.Drawing.Size(75, 13);
            this.lblEquityTicker.TabIndex = 0;
            this.lblEquityTicker.Text = "Equity &Ticker :";
            // 
            // trkEquityTicker
            // 
            this.trkEquityTicker.AutoSize = false;
            this.trkEquityTicker.Location = new System.Drawing.Point(79, 35);
            this.trkEquityTicker.Name = "trkEquityTicker";
            this.trkEquityTicker.Size = new System.Drawing.Size(74, 21);
            this.trkEquityTicker.TabIndex = 2;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(294, 6);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(280, 5);
            this.pictureBox7.TabIndex = 34;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(-2, 6);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(250, 5);
            this.pictureBox6.TabIndex = 33;
            this.pictureBox6.TabStop = false;
            // 
            // lblTicker
            // 
            this.lblTicker.AutoSize = true;
            this.lblTicker.Location = new System.Drawing.Point(251, 2);
            this.lblTicker.Name = "lblTicker";
            this.lblTicker.Size = new System.Drawing.Size(37, 13);
            this.lblTicker.TabIndex = 0;
            this.lblTicker.Text = "Ticker";
            // 
            // trkIntegratedTicker
            // 
            this.trkIntegratedTicker.AutoSize = false;
            this.trkIntegratedTicker.Location = new System.Drawing.Point(494, 66);
            this.trkIntegratedTicker.Name = "trkIntegratedTicker";
            this.trkIntegratedTicker.Size = new System.Drawing.Size(74, 21);
            this.trkIntegratedTicker.TabIndex = 6;
            // 
            // cboIntegratedTicker
            // 
            this.cboIntegratedTicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIntegratedTicker.FormattingEnabled = true;
            this.cboIntegratedTicker.Location = new System.Drawing.Point(494, 41);
            this.cboIntegratedTicker.Name = "cboIntegratedTicker";
            this.cboIntegratedTicker.Size = new System.Drawing.Size(74, 21);
            this.cboIntegratedTicker.TabIndex = 5;
            // 
            // lblIntegratedTicker
            // 
            this.lblIntegratedTicker.AutoSize = true;
            this.lblIntegratedTicker.Location = new System.Drawing.Point(400, 45);
            this.lblIntegratedTicker.Name = "lblIntegratedTicker";
            this.lblIntegratedTicker.Size = new System.Drawing.Size(94, 13);
            this.lblIntegratedTicker.TabIndex = 4;
            this.lblIntegratedTicker.Text = "&Integrated Ticker :";
            // 
            // lblTickerStatement
            // 
            this.lblTickerStatement.AutoSize = true;
            this.lblTickerStatement.Location = new System.Drawing.Point(1, 22);
            this.lblTickerStatement.Name = "lblTickerStatement";
            this.lblTickerStatement.Size = new System.Drawing.Size(484, 13);
            this.lblTickerStatement.TabIndex = 1;
            this.lblTickerStatement.Text = "Select the default portfolio for Market Watch, Equity Ticker, Derivatives Ticker" +
                " and Integrated Ticker.";
            // 
            // pnlPortfolioIndexInformation
            // 
            this.pnlPortfolioIndexInformation.Controls.Add(this.pictureBox9);
            this.pnlPortfolioIndexInformation.Controls.Add(this.pictureBox8);
            this.pnlPortfolioIndexInformation.Controls.Add(this.lblIndexInformation);
            this.pnlPortfolioIndexInformation.Controls.Add(this.chkRefresh);
            this.pnlPortfolioIndexInformation.Controls.Add(this.lblSec);
            this.pnlPortfolioIndexInformation.Controls.Add(this.txtSeconds);
            this.pnlPortfolioIndexInformation.Location = new System.Drawing.Point(4, 203);
            this.pnlPortfolioIndexInformation.Name = "pnlPortfolioIndexInformation";
            this.pnlPortfolioIndexInformation.Size = new System.Drawing.Size(590, 53);
            this.pnlPortfolioIndexInformation.TabIndex = 2;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(344, 4);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(235, 5);
            this.pictureBox9.TabIndex = 36;
            this.pictureBox9.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(9, 4);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(235, 5);
            this.pictureBox8.TabIndex = 35;
            this.pictureBox8.TabStop = false;
            // 
            // lblIndexInformation
            // 
            this.lblIndexInformation.AutoSize = true;
            this.lblIndexInformation.Location = new System.Drawing.Point(250, 0);
            this.lblIndexInformation.Name = "lblIndexInformation";
            this.lblIndexInformation.Size = new System.Drawing.Size(88, 13);
            this.lblIndexInformation.TabIndex = 0;
            this.lblIndexInformation.Text = "Index Information";
            // 
            // chkRefresh
            // 
            this.chkRefresh.AutoSize = true;
            this.chkRefresh.Enabled = false;
            this.chkRefresh.Location = new System.Drawing.Point(3, 15);
            this.chkRefresh.Name = "chkRefresh";
            this.chkRefresh.Size = new System.Drawing.Size(179, 17);
            this.chkRefresh.TabIndex = 1;
            this.chkRefresh.Text = "&Refresh After fixed Time interval ";
            this.chkRefresh.UseVisualStyleBackColor = true;
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            this.lblSec.Location = new System.Drawing.Point(219, 17);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(26, 13);
            this.lblSec.TabIndex = 3;
            this.lblSec.Text = "Sec";
            // 
            // txtSeconds
            // 
            this.txtSeconds.Enabled = false;
            this.txtSeconds.Location = new System.Drawing.Point(183, 13);
            this.txtSeconds.Name = "txtSeconds";
            this.txtSeconds.Size = new System.Drawing.Size(31, 20);
            this.txtSeconds.TabIndex = 2;
            // 
            // tbWorkSpace
            // 
            this.tbWorkSpace.Controls.Add(this.pictureBox11);
            this.tbWorkSpace.Controls.Add(this.pnlWorkSpace);
            this.tbWorkSpace.Controls.Add(this.pictureBox10);
            this.tbWorkSpace.Controls.Add(this.rdbLastUsed);
            this.tbWorkSpace.Controls.Add(this.rdbDefaultProfile);
            this.tbWorkSpace.Controls.Add(this.btnRestoreDefaults_WorkSpace);
            this.tbWorkSpace.Controls.Add(this.rdbAllColumns);
            this.tbWorkSpace.Controls.Add(this.lblColumnHeading);
            this.tbWorkSpace.Controls.Add(this.lblOpensAll);
            this.tbWorkSpace.Location = new System.Drawing.Point(4, 22);
            this.tbWorkSpace.Name = "tbWorkSpace";
            this.tbWorkSpace.Size = new System.Drawing.Size(598, 396);
            this.tbWorkSpace.TabIndex = 3;
            this.tbWorkSpace.Text = "WorkSpace";
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.Location = new System.Drawing.Point(317, 117);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(230, 5);
            this.pictureBox11.TabIndex = 32;
            this.pictureBox11.TabStop = false;
            // 
            // pnlWorkSpace
            // 
            this.pnlWorkSpace.Controls.Add(this.txtMinutes);
            this.pnlWorkSpace.Controls.Add(this.lblDefaultWorkspace);
            this.pnlWorkSpace.Controls.Add(this.txtDefaultWorkspace);
            this.pnlWorkSpace.Controls.Add(this.lblMinutes);
            this.pnlWorkSpace.Controls.Add(this.pictureBox3);
            this.pnlWorkSpace.Controls.Add(this.pictureBox1);
            this.pnlWorkSpace.Controls.Add(this.chkTimeWithSeconds);
            this.pnlWorkSpace.Controls.Add(this.cboDPRPriceFreeze);
            this.pnlWorkSpace.Controls.Add(this.lblLockWorkStation);
            this.pnlWorkSpace.Controls.Add(this.lblDPRPriceFreeze);
            this.pnlWorkSpace.Controls.Add(this.chkShowDateTime);
            this.pnlWorkSpace.Controls.Add(this.chkAutoLockWorkstation);
            this.pnlWorkSpace.Controls.Add(this.chkToSavePrevBulkOrder);
            this.pnlWorkSpace.Controls.Add(this.btnBrowse_WorkSpace);
            this.pnlWorkSpace.Controls.Add(this.lblWorkspaceHeading);
            this.pnlWorkSpace.Location = new System.Drawing.Point(3, 7);
            this.pnlWorkSpace.Name = "pnlWorkSpace";
            this.pnlWorkSpace.Size = new System.Drawing.Size(577, 100);
            this.pnlWorkSpace.TabIndex = 0;
            this.pnlWorkSpace.TabStop = true;
            // 
            // txtMinutes
            // 
            this.txtMinutes.Enabled = false;
            this.txtMinutes.Location = new System.Drawing.Point(254, 51);
            this.txtMinutes.MaxLength = 2;
            this.txtMinutes.Name = "txtMinutes";
            this.txtMinutes.Size = new System.Drawing.Size(37, 20);
            this.txtMinutes.TabIndex = 6;
            this.txtMinutes.Text = "1";
            this.txtMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinutes_KeyPress);
            this.txtMinutes.Leave += new System.EventHandler(this.txtMinutes_Leave);
            // 
            // lblDefaultWorkspace
            // 
            this.lblDefaultWorkspace.AutoSize = true;
            this.lblDefaultWorkspace.Location = new System.Drawing.Point(10, 24);
            this.lblDefaultWorkspace.Name = "lblDefaultWorkspace";
            this.lblDefaultWorkspace.Size = new System.Drawing.Size(134, 13);
            this.lblDefaultWorkspace.TabIndex = 1;
            this.lblDefaultWorkspace.Text = "Select Default &WorkSpace";
            // 
            // txtDefaultWorkspace
            // 
            this.txtDefaultWorkspace.Location = new System.Drawing.Point(153, 21);
            this.txtDefaultWorkspace.Name = "txtDefaultWorkspace";
            this.txtDefaultWorkspace.Size = new System.Drawing.Size(87, 20);
            this.txtDefaultWorkspace.TabIndex = 2;
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Enabled = false;
            this.lblMinutes.Location = new System.Drawing.Point(297, 54);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(43, 13);
            this.lblMinutes.TabIndex = 7;
            this.lblMinutes.Text = "minutes";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(333, 8);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(240, 5);
            this.pictureBox3.TabIndex = 17;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(202, 5);
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // chkTimeWithSeconds
            // 
            this.chkTimeWithSeconds.AutoSize = true;
            this.chkTimeWithSeconds.Enabled = false;
            this.chkTimeWithSeconds.Location = new System.Drawing.Point(380, 53);
            this.chkTimeWithSeconds.Name = "chkTimeWithSeconds";
            this.chkTimeWithSeconds.Size = new System.Drawing.Size(114, 17);
            this.chkTimeWithSeconds.TabIndex = 10;
            this.chkTimeWithSeconds.Text = "&Time with seconds";
            this.chkTimeWithSeconds.UseVisualStyleBackColor = true;
            // 
            // cboDPRPriceFreeze
            // 
            this.cboDPRPriceFreeze.Enabled = false;
            this.cboDPRPriceFreeze.FormattingEnabled = true;
            this.cboDPRPriceFreeze.Location = new System.Drawing.Point(476, 75);
            this.cboDPRPriceFreeze.Name = "cboDPRPriceFreeze";
            this.cboDPRPriceFreeze.Size = new System.Drawing.Size(57, 21);
            this.cboDPRPriceFreeze.TabIndex = 12;
            // 
            // lblLockWorkStation
            // 
            this.lblLockWorkStation.AutoSize = true;
            this.lblLockWorkStation.Enabled = false;
            this.lblLockWorkStation.Location = new System.Drawing.Point(153, 54);
            this.lblLockWorkStation.Name = "lblLockWorkStation";
            this.lblLockWorkStation.Size = new System.Drawing.Size(93, 13);
            this.lblLockWorkStation.TabIndex = 5;
            this.lblLockWorkStation.Text = "Loc&k WorkStation";
            // 
            // lblDPRPriceFreeze
            // 
            this.lblDPRPriceFreeze.AutoSize = true;
            this.lblDPRPriceFreeze.Location = new System.Drawing.Point(378, 79);
            this.lblDPRPriceFreeze.Name = "lblDPRPriceFreeze";
            this.lblDPRPriceFreeze.Size = new System.Drawing.Size(92, 13);
            this.lblDPRPriceFreeze.TabIndex = 11;
            this.lblDPRPriceFreeze.Text = "DPR Price &Freeze";
            // 
            // chkShowDateTime
            // 
            this.chkShowDateTime.AutoSize = true;
            this.chkShowDateTime.Location = new System.Drawing.Point(380, 23);
            this.chkShowDateTime.Name = "chkShowDateTime";
            this.chkShowDateTime.Size = new System.Drawing.Size(113, 17);
            this.chkShowDateTime.TabIndex = 9;
            this.chkShowDateTime.Text = "&Show Date / Time";
            this.chkShowDateTime.UseVisualStyleBackColor = true;
            this.chkShowDateTime.CheckedChanged += new System.EventHandler(this.chkShowDateTime_CheckedChanged);
            // 
            // chkAutoLockWorkstation
            // 
            this.chkAutoLockWorkstation.AutoSize = true;
            this.chkAutoLockWorkstation.Location = new System.Drawing.Point(13, 53);
            this.chkAutoLockWorkstation.Name = "chkAutoLockWorkstation";
            this.chkAutoLockWorkstation.Size = new System.Drawing.Size(137, 17);
            this.chkAutoLockWorkstation.TabIndex = 4;
            this.chkAutoLockWorkstation.Text = "Auto &Lock WorkStation";
            this.chkAutoLockWorkstation.UseVisualStyleBackColor = true;
            this.chkAutoLockWorkstation.CheckedChanged += new System.EventHandler(this.chkAutoLockWorkstation_CheckedChanged);
            this.chkAutoLockWorkstation.Click += new System.EventHandler(this.chkAutoLockWorkstation_Click);
            // 
            // chkToSavePrevBulkOrder
            // 
            this.chkToSavePrevBulkOrder.AutoSize = true;
            this.chkToSavePrevBulkOrder.Location = new System.Drawing.Point(13, 77);
            this.chkToSavePrevBulkOrder.Name = "chkToSavePrevBulkOrder";
            this.chkToSavePrevBulkOrder.Size = new System.Drawing.Size(199, 17);
            this.chkToSavePrevBulkOrder.TabIndex = 8;
            this.chkToSavePrevBulkOrder.Text = "Ask to Save &Prev File For Bulk Order";
            this.chkToSavePrevBulkOrder.UseVisualStyleBackColor = true;
            // 
            // btnBrowse_WorkSpace
            // 
            this.btnBrowse_WorkSpace.Location = new System.Drawing.Point(246, 20);
            this.btnBrowse_WorkSpace.Name = "btnBrowse_WorkSpace";
            this.btnBrowse_WorkSpace.Size = new System.Drawing.Size(73, 23);
            this.btnBrowse_WorkSpace.TabIndex = 3;
            this.btnBrowse_WorkSpace.Text = "&Browse . . .";
            this.btnBrowse_WorkSpace.UseVisualStyleBackColor = true;
            this.btnBrowse_WorkSpace.Click += new System.EventHandler(this.btnBrowse_WorkSpace_Click);
            // 
            // lblWorkspaceHeading
            // 
            this.lblWorkspaceHeading.AutoSize = true;
            this.lblWorkspaceHeading.Location = new System.Drawing.Point(204, 4);
            this.lblWorkspaceHeading.Name = "lblWorkspaceHeading";
            this.lblWorkspaceHeading.Size = new System.Drawing.Size(130, 13);
            this.lblWorkspaceHeading.TabIndex = 0;
            this.lblWorkspaceHeading.Text = "Workspace / Workstation";
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(4, 117);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(240, 5);
            this.pictureBox10.TabIndex = 31;
            this.pictureBox10.TabStop = false;
            // 
            // rdbLastUsed
            // 
            this.rdbLastUsed.AutoSize = true;
            this.rdbLastUsed.Location = new System.Drawing.Point(369, 129);
            this.rdbLastUsed.Name = "rdbLastUsed";
            this.rdbLastUsed.Size = new System.Drawing.Size(73, 17);
            this.rdbLastUsed.TabIndex = 5;
            this.rdbLastUsed.Text = "Last &Used";
            this.rdbLastUsed.UseVisualStyleBackColor = true;
            // 
            // rdbDefaultProfile
            // 
            this.rdbDefaultProfile.AutoSize = true;
            this.rdbDefaultProfile.Checked = true;
            this.rdbDefaultProfile.Location = new System.Drawing.Point(252, 129);
            this.rdbDefaultProfile.Name = "rdbDefaultProfile";
            this.rdbDefaultProfile.Size = new System.Drawing.Size(91, 17);
            this.rdbDefaultProfile.TabIndex = 4;
            this.rdbDefaultProfile.TabStop = true;
            this.rdbDefaultProfile.Text = "&Default Profile";
            this.rdbDefaultProfile.UseVisualStyleBackColor = true;
            // 
            // btnRestoreDefaults_WorkSpace
            // 
            this.btnRestoreDefaults_WorkSpace.Location = new System.Drawing.Point(461, 185);
            this.btnRestoreDefaults_WorkSpace.Name = "btnRestoreDefaults_WorkSpace";
            this.btnRestoreDefaults_WorkSpace.Size = new System.Drawing.Size(119, 23);
            this.btnRestoreDefaults_WorkSpace.TabIndex = 6;
            this.btnRestoreDefaults_WorkSpace.Text = "&Restore Defaults";
            this.btnRestoreDefaults_WorkSpace.UseVisualStyleBackColor = true;
            this.btnRestoreDefaults_WorkSpace.Click += new System.EventHandler(this.btnRestoreDefaults_WorkSpace_Click);
            // 
            // rdbAllColumns
            // 
            this.rdbAllColumns.AutoSize = true;
            this.rdbAllColumns.Location = new System.Drawing.Point(147, 129);
            this.rdbAllColumns.Name = "rdbAllColumns";
            this.rdbAllColumns.Size = new System.Drawing.Size(79, 17);
            this.rdbAllColumns.TabIndex = 3;
            this.rdbAllColumns.Text = "&All Columns";
            this.rdbAllColumns.UseVisualStyleBackColor = true;
            // 
            // lblColumnHeading
            // 
            this.lblColumnHeading.AutoSize = true;
            this.lblColumnHeading.Location = new System.Drawing.Point(245, 113);
            this.lblColumnHeading.Name = "lblColumnHeading";
            this.lblColumnHeading.Size = new System.Drawing.Size(74, 13);
            this.lblColumnHeading.TabIndex = 1;
            this.lblColumnHeading.Text = "Column Profile";
            // 
            // lblOpensAll
            // 
            this.lblOpensAll.AutoSize = true;
            this.lblOpensAll.Location = new System.Drawing.Point(15, 131);
            this.lblOpensAll.Name = "lblOpensAll";
            this.lblOpensAll.Size = new System.Drawing.Size(106, 13);
            this.lblOpensAll.TabIndex = 2;
            this.lblOpensAll.Text = "Open All Views with..";
            // 
            // tbDerivatives
            // 
            this.tbDerivatives.Controls.Add(this.panel6);
            this.tbDerivatives.Controls.Add(this.panel4);
            this.tbDerivatives.Controls.Add(this.panel7);
            this.tbDerivatives.Controls.Add(this.lblUnderlyingPrice);
            this.tbDerivatives.Controls.Add(this.pnlUnderlyingPrice);
            this.tbDerivatives.Controls.Add(this.lblCalculationContinue);
            this.tbDerivatives.Controls.Add(this.lblCalculation);
            this.tbDerivatives.Location = new System.Drawing.Point(4, 22);
            this.tbDerivatives.Name = "tbDerivatives";
            this.tbDerivatives.Size = new System.Drawing.Size(598, 396);
            this.tbDerivatives.TabIndex = 4;
            this.tbDerivatives.Text = "Derivatives";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblVolatility);
            this.panel6.Controls.Add(this.txtVolatility);
            this.panel6.Location = new System.Drawing.Point(10, 103);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(172, 33);
            this.panel6.TabIndex = 4;
            this.panel6.TabStop = true;
            // 
            // lblVolatility
            // 
            this.lblVolatility.AutoSize = true;
            this.lblVolatility.Location = new System.Drawing.Point(3, 11);
            this.lblVolatility.Name = "lblVolatility";
            this.lblVolatility.Size = new System.Drawing.Size(62, 13);
            this.lblVolatility.TabIndex = 0;
            this.lblVolatility.Text = "&Volatility % :";
            // 
            // txtVolatility
            // 
            this.txtVolatility.Location = new System.Drawing.Point(94, 7);
            this.txtVolatility.Name = "txtVolatility";
            this.txtVolatility.Size = new System.Drawing.Size(71, 20);
            this.txtVolatility.TabIndex = 5;
            this.txtVolatility.TextChanged += new System.EventHandler(this.txtVolatility_TextChanged);
            this.txtVolatility.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVolatility_KeyPress_1);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblDividend);
            this.panel4.Controls.Add(this.txtDividend);
            this.panel4.Location = new System.Drawing.Point(10, 40);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(172, 29);
            this.panel4.TabIndex = 2;
            this.panel4.TabStop = true;
            // 
            // lblDividend
            // 
            this.lblDividend.AutoSize = true;
            this.lblDividend.Location = new System.Drawing.Point(3, 10);
            this.lblDividend.Name = "lblDividend";
            this.lblDividend.Size = new System.Drawing.Size(66, 13);
            this.lblDividend.TabIndex = 0;
            this.lblDividend.Text = "&Dividend % :";
            // 
            // txtDividend
            // 
            this.txtDividend.Location = new System.Drawing.Point(94, 6);
            this.txtDividend.Name = "txtDividend";
            this.txtDividend.Size = new System.Drawing.Size(71, 20);
            this.txtDividend.TabIndex = 3;
            this.txtDividend.Text = "0.00";
            this.txtDividend.TextChanged += new System.EventHandler(this.txtDividend_TextChanged);
            this.txtDividend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDividend_KeyPress_1);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblInterestRate);
            this.panel7.Controls.Add(this.txtInterestRate);
            this.panel7.Location = new System.Drawing.Point(10, 6);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(172, 33);
            this.panel7.TabIndex = 0;
            this.panel7.TabStop = true;
            // 
            // lblInterestRate
            // 
            this.lblInterestRate.AutoSize = true;
            this.lblInterestRate.Location = new System.Drawing.Point(3, 10);
            this.lblInterestRate.Name = "lblInterestRate";
            this.lblInterestRate.Size = new System.Drawing.Size(85, 13);
            this.lblInterestRate.TabIndex = 0;
            this.lblInterestRate.Text = "&Interest Rate % :";
            // 
            // txtInterestRate
            // 
            this.txtInterestRate.Location = new System.Drawing.Point(94, 6);
            this.txtInterestRate.Name = "txtInterestRate";
            this.txtInterestRate.Size = new System.Drawing.Size(71, 20);
            this.txtInterestRate.TabIndex = 1;
            this.txtInterestRate.Text = "0.00";
            this.txtInterestRate.TextChanged += new System.EventHandler(this.txtInterestRate_TextChanged);
            this.txtInterestRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInterestRate_KeyPress);
            // 
            // lblUnderlyingPrice
            // 
            this.lblUnderlyingPrice.AutoSize = true;
            this.lblUnderlyingPrice.Location = new System.Drawing.Point(15, 136);
            this.lblUnderlyingPrice.Name = "lblUnderlyingPrice";
            this.lblUnderlyingPrice.Size = new System.Drawing.Size(84, 13);
            this.lblUnderlyingPrice.TabIndex = 5;
            this.lblUnderlyingPrice.Text = "Underlying Price";
            // 
            // pnlUnderlyingPrice
            // 
            this.pnlUnderlyingPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlUnderlyingPrice.Controls.Add(this.panel10);
            this.pnlUnderlyingPrice.Location = new System.Drawing.Point(10, 142);
            this.pnlUnderlyingPrice.Name = "pnlUnderlyingPrice";
            this.pnlUnderlyingPrice.Size = new System.Drawing.Size(167, 55);
            this.pnlUnderlyingPrice.TabIndex = 6;
            this.pnlUnderlyingPrice.TabStop = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rdbUnderlyingPriceEquities);
            this.panel10.Controls.Add(this.rdbUnderlyingPriceFutures);
            this.panel10.Location = new System.Drawing.Point(5, 9);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(151, 36);
            this.panel10.TabIndex = 7;
            this.panel10.TabStop = true;
            // 
            // rdbUnderlyingPriceEquities
            // 
            this.rdbUnderlyingPriceEquities.AutoSize = true;
            this.rdbUnderlyingPriceEquities.Checked = true;
            this.rdbUnderlyingPriceEquities.Location = new System.Drawing.Point(3, 5);
            this.rdbUnderlyingPriceEquities.Name = "rdbUnderlyingPriceEquities";
            this.rdbUnderlyingPriceEquities.Size = new System.Drawing.Size(62, 17);
            this.rdbUnderlyingPriceEquities.TabIndex = 8;
            this.rdbUnderlyingPriceEquities.TabStop = true;
            this.rdbUnderlyingPriceEquities.Text = "&Equities";
            this.rdbUnderlyingPriceEquities.UseVisualStyleBackColor = true;
            // 
            // rdbUnderlyingPriceFutures
            // 
            this.rdbUnderlyingPriceFutures.AutoSize = true;
            this.rdbUnderlyingPriceFutures.Location = new System.Drawing.Point(82, 5);
            this.rdbUnderlyingPriceFutures.Name = "rdbUnderlyingPriceFutures";
            this.rdbUnderlyingPriceFutures.Size = new System.Drawing.Size(60, 17);
            this.rdbUnderlyingPriceFutures.TabIndex = 9;
            this.rdbUnderlyingPriceFutures.Text = "&Futures";
            this.rdbUnderlyingPriceFutures.UseVisualStyleBackColor = true;
            // 
            // lblCalculationContinue
            // 
            this.lblCalculationContinue.AutoSize = true;
            this.lblCalculationContinue.Location = new System.Drawing.Point(13, 87);
            this.lblCalculationContinue.Name = "lblCalculationContinue";
            this.lblCalculationContinue.Size = new System.Drawing.Size(66, 13);
            this.lblCalculationContinue.TabIndex = 3;
            this.lblCalculationContinue.Text = "of Fair Value";
            // 
            // lblCalculation
            // 
            this.lblCalculation.AutoSize = true;
            this.lblCalculation.Location = new System.Drawing.Point(13, 74);
            this.lblCalculation.Name = "lblCalculation";
            this.lblCalculation.Size = new System.Drawing.Size(165, 13);
            this.lblCalculation.TabIndex = 2;
            this.lblCalculation.Text = "Values to be used for Calculation ";
            // 
            // tbAlertsMsg
            // 
            this.tbAlertsMsg.Controls.Add(this.pnlEquity);
            this.tbAlertsMsg.Controls.Add(this.pnlDerivatives);
            this.tbAlertsMsg.Controls.Add(this.btnApply_AlertMsg);
            this.tbAlertsMsg.Controls.Add(this.chkShowMessageBoxForDerivatives);
            this.tbAlertsMsg.Controls.Add(this.chkShowMessageBoxForEquity);
            this.tbAlertsMsg.Location = new System.Drawing.Point(4, 22);
            this.tbAlertsMsg.Name = "tbAlertsMsg";
            this.tbAlertsMsg.Size = new System.Drawing.Size(598, 396);
            this.tbAlertsMsg.TabIndex = 5;
            this.tbAlertsMsg.Text = "Alerts Msg";
            // 
            // pnlEquity
            // 
            this.pnlEquity.Controls.Add(this.lblEquity);
            this.pnlEquity.Controls.Add(this.txtAlertMsgEquity);
            this.pnlEquity.Enabled = false;
            this.pnlEquity.Location = new System.Drawing.Point(11, 10);
            this.pnlEquity.Name = "pnlEquity";
            this.pnlEquity.Size = new System.Drawing.Size(393, 46);
            this.pnlEquity.TabIndex = 0;
            // 
            // lblEquity
            // 
            this.lblEquity.AutoSize = true;
            this.lblEquity.Location = new System.Drawing.Point(3, 15);
            this.lblEquity.Name = "lblEquity";
            this.lblEquity.Size = new System.Drawing.Size(42, 13);
            this.lblEquity.TabIndex = 0;
            this.lblEquity.Text = "&Equity :";
            // 
            // txtAlertMsgEquity
            // 
            this.txtAlertMsgEquity.Location = new System.Drawing.Point(75, 3);
            this.txtAlertMsgEquity.Multiline = true;
            this.txtAlertMsgEquity.Name = "txtAlertMsgEquity";
            this.txtAlertMsgEquity.Size = new System.Drawing.Size(313, 37);
            this.txtAlertMsgEquity.TabIndex = 2;
            // 
            // pnlDerivatives
            // 
            this.pnlDerivatives.Controls.Add(this.lblDerivatives);
            this.pnlDerivatives.Controls.Add(this.txtAlertMsgDerivatives);
            this.pnlDerivatives.Enabled = false;
            this.pnlDerivatives.Location = new System.Drawing.Point(11, 57);
            this.pnlDerivatives.Name = "pnlDerivatives";
            this.pnlDerivatives.Size = new System.Drawing.Size(393, 46);
            this.pnlDerivatives.TabIndex = 2;
            // 
            // lblDerivatives
            // 
            this.lblDerivatives.AutoSize = true;
            this.lblDerivatives.Location = new System.Drawing.Point(3, 17);
            this.lblDerivatives.Name = "lblDerivatives";
            this.lblDerivatives.Size = new System.Drawing.Size(66, 13);
            this.lblDerivatives.TabIndex = 1;
            this.lblDerivatives.Text = "&Derivatives :";
            // 
            // txtAlertMsgDerivatives
            // 
            this.txtAlertMsgDerivatives.Location = new System.Drawing.Point(75, 5);
            this.txtAlertMsgDerivatives.Multiline = true;
            this.txtAlertMsgDerivatives.Name = "txtAlertMsgDerivatives";
            this.txtAlertMsgDerivatives.Size = new System.Drawing.Size(313, 37);
            this.txtAlertMsgDerivatives.TabIndex = 3;
            // 
            // btnApply_AlertMsg
            // 
            this.btnApply_AlertMsg.Enabled = false;
            this.btnApply_AlertMsg.Location = new System.Drawing.Point(325, 125);
            this.btnApply_AlertMsg.Name = "btnApply_AlertMsg";
            this.btnApply_AlertMsg.Size = new System.Drawing.Size(75, 23);
            this.btnApply_AlertMsg.TabIndex = 6;
            this.btnApply_AlertMsg.Text = "&Apply";
            this.btnApply_AlertMsg.UseVisualStyleBackColor = true;
            // 
            // chkShowMessageBoxForDerivatives
            // 
            this.chkShowMessageBoxForDerivatives.AutoSize = true;
            this.chkShowMessageBoxForDerivatives.Enabled = false;
            this.chkShowMessageBoxForDerivatives.Location = new System.Drawing.Point(214, 105);
            this.chkShowMessageBoxForDerivatives.Name = "chkShowMessageBoxForDerivatives";
            this.chkShowMessageBoxForDerivatives.Size = new System.Drawing.Size(191, 17);
            this.chkShowMessageBoxForDerivatives.TabIndex = 5;
            this.chkShowMessageBoxForDerivatives.Text = "Sho&w MessageBox For Derivatives";
            this.chkShowMessageBoxForDerivatives.UseVisualStyleBackColor = true;
            // 
            // chkShowMessageBoxForEquity
            // 
            this.chkShowMessageBoxForEquity.AutoSize = true;
            this.chkShowMessageBoxForEquity.Enabled = false;
            this.chkShowMessageBoxForEquity.Location = new System.Drawing.Point(15, 105);
            this.chkShowMessageBoxForEquity.Name = "chkShowMessageBoxForEquity";
            this.chkShowMessageBoxForEquity.Size = new System.Drawing.Size(167, 17);
            this.chkShowMessageBoxForEquity.TabIndex = 4;
            this.chkShowMessageBoxForEquity.Text = "&Show MessageBox For Equity";
            this.chkShowMessageBoxForEquity.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(374, 429);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(455, 429);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(536, 429);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 32;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // PreferencesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(618, 454);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preferences";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PreferencesForm_FormClosed);
            this.Load += new System.EventHandler(this.PreferencesForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpEvent.ResumeLayout(false);
            this.grpEvent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            this.tbOrder.ResumeLayout(false);
            this.tbOrder.PerformLayout();
            this.grpDealerType.ResumeLayout(false);
            this.grpDealerType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tbPortfolio.ResumeLayout(false);
            this.pnlPortfolioMarketWatch.ResumeLayout(false);
            this.pnlPortfolioMarketWatch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlPortfolioTicker.ResumeLayout(false);
            this.pnlPortfolioTicker.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkDerivativesTicker)).EndInit();
            this.pnlEquityTicker.ResumeLayout(false);
            this.pnlEquityTicker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkEquityTicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkIntegratedTicker)).EndInit();
            this.pnlPortfolioIndexInformation.ResumeLayout(false);
            this.pnlPortfolioIndexInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.tbWorkSpace.ResumeLayout(false);
            this.tbWorkSpace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.pnlWorkSpace.ResumeLayout(false);
            this.pnlWorkSpace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.tbDerivatives.ResumeLayout(false);
            this.tbDerivatives.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.pnlUnderlyingPrice.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tbAlertsMsg.ResumeLayout(false);
            this.tbAlertsMsg.PerformLayout();
            this.pnlEquity.ResumeLayout(false);
            this.pnlEquity.PerformLayout();
            this.pnlDerivatives.ResumeLayout(false);
            this.pnlDerivatives.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
