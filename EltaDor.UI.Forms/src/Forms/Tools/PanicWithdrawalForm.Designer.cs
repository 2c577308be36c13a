namespace EltaDor.UI.Forms.Tools
{
    partial class PanicWithdrawalForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctxtMenuPanicWithdrawal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.customiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkWithdraw = new System.Windows.Forms.CheckBox();
            this.chkSqrOff = new System.Windows.Forms.CheckBox();
            this.grpboxOrderDetails = new System.Windows.Forms.GroupBox();
            this.cboTradingAcc = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.grpBoxSecuirtyDetails = new System.Windows.Forms.GroupBox();
            this.lblBasketName = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.cboOptionType = new System.Windows.Forms.ComboBox();
            this.cboStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboExpiryDate = new System.Windows.Forms.ComboBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtInstrName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.cboInstruType = new System.Windows.Forms.ComboBox();
            this.lblInstrType = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.chkStrikePrice = new System.Windows.Forms.CheckBox();
            this.chkExpiryDate = new System.Windows.Forms.CheckBox();
            this.chkOptionType = new System.Windows.Forms.CheckBox();
            this.chkSeries = new System.Windows.Forms.CheckBox();
            this.chkSymbol = new System.Windows.Forms.CheckBox();
            this.chkInstrName = new System.Windows.Forms.CheckBox();
            this.chkUnderlying = new System.Windows.Forms.CheckBox();
            this.chkCode = new System.Windows.Forms.CheckBox();
            this.grpBasketSearch = new System.Windows.Forms.GroupBox();
            this.cboBasketSearch = new System.Windows.Forms.ComboBox();
            this.chkBasketSearch = new System.Windows.Forms.CheckBox();
            this.chkQtyPer = new System.Windows.Forms.CheckBox();
            this.txtQtyPer = new System.Windows.Forms.TextBox();
            this.chkIncludeResearchBasket = new System.Windows.Forms.CheckBox();
            this.ctxtMenuPanicWithdrawal.SuspendLayout();
            this.grpboxOrderDetails.SuspendLayout();
            this.grpBoxSecuirtyDetails.SuspendLayout();
            this.grpBasketSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxtMenuPanicWithdrawal
            // 
            this.ctxtMenuPanicWithdrawal.BackColor = System.Drawing.SystemColors.Control;
            this.ctxtMenuPanicWithdrawal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleBarToolStripMenuItem,
            this.toolStripSeparator1,
            this.customiseToolStripMenuItem});
            this.ctxtMenuPanicWithdrawal.Name = "ctxtMenuPanicWithdrawal";
            this.ctxtMenuPanicWithdrawal.Size = new System.Drawing.Size(124, 54);
            // 
            // titleBarToolStripMenuItem
            // 
            this.titleBarToolStripMenuItem.Name = "titleBarToolStripMenuItem";
            this.titleBarToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.titleBarToolStripMenuItem.Text = "Title Bar";
            this.titleBarToolStripMenuItem.Click += new System.EventHandler(this.titleBarToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(120, 6);
            // 
            // customiseToolStripMenuItem
            // 
            this.customiseToolStripMenuItem.Name = "customiseToolStripMenuItem";
            this.customiseToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.customiseToolStripMenuItem.Text = "Customise";
            this.customiseToolStripMenuItem.Click += new System.EventHandler(this.customiseToolStripMenuItem_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(458, 178);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkWithdraw
            // 
            this.chkWithdraw.AutoSize = true;
            this.chkWithdraw.Location = new System.Drawing.Point(317, 181);
            this.chkWithdraw.Name = "chkWithdraw";
            this.chkWithdraw.Size = new System.Drawing.Size(130, 17);
            this.chkWithdraw.TabIndex = 8;
            this.chkWithdraw.Text = "Cancel Pending Order";
            this.chkWithdraw.UseVisualStyleBackColor = true;
            this.chkWithdraw.CheckedChanged += new System.EventHandler(this.chkWithdraw_CheckedChanged);
            // 
            // chkSqrOff
            // 
            this.chkSqrOff.AutoSize = true;
            this.chkSqrOff.Location = new System.Drawing.Point(231, 181);
            this.chkSqrOff.Name = "chkSqrOff";
            this.chkSqrOff.Size = new System.Drawing.Size(77, 17);
            this.chkSqrOff.TabIndex = 7;
            this.chkSqrOff.Text = "S&quare Off";
            this.chkSqrOff.UseVisualStyleBackColor = true;
            this.chkSqrOff.CheckedChanged += new System.EventHandler(this.chkSqrOff_CheckedChanged);
            // 
            // grpboxOrderDetails
            // 
            this.grpboxOrderDetails.Controls.Add(this.cboTradingAcc);
            this.grpboxOrderDetails.Controls.Add(this.label1);
            this.grpboxOrderDetails.Controls.Add(this.cboBuySell);
            this.grpboxOrderDetails.Controls.Add(this.lblBuySell);
            this.grpboxOrderDetails.Controls.Add(this.cboProCli);
            this.grpboxOrderDetails.Controls.Add(this.txtClient);
            this.grpboxOrderDetails.Controls.Add(this.lblProCli);
            this.grpboxOrderDetails.Controls.Add(this.lblClient);
            this.grpboxOrderDetails.Location = new System.Drawing.Point(2, 129);
            this.grpboxOrderDetails.Name = "grpboxOrderDetails";
            this.grpboxOrderDetails.Size = new System.Drawing.Size(533, 46);
            this.grpboxOrderDetails.TabIndex = 1;
            this.grpboxOrderDetails.TabStop = false;
            this.grpboxOrderDetails.Text = "Order Details";
            // 
            // cboTradingAcc
            // 
            this.cboTradingAcc.DropDownHeight = 79;
            this.cboTradingAcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTradingAcc.FormattingEnabled = true;
            this.cboTradingAcc.IntegralHeight = false;
            this.cboTradingAcc.Location = new System.Drawing.Point(415, 16);
            this.cboTradingAcc.Name = "cboTradingAcc";
            this.cboTradingAcc.Size = new System.Drawing.Size(112, 21);
            this.cboTradingAcc.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(346, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Trading Acc:";
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(40, 16);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(82, 21);
            this.cboBuySell.TabIndex = 3;
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(8, 20);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(29, 13);
            this.lblBuySell.TabIndex = 1;
            this.lblBuySell.Text = "&B/S:";
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(171, 16);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(46, 21);
            this.cboProCli.TabIndex = 5;
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            // 
            // txtClient
            // 
            this.txtClient.Enabled = false;
            this.txtClient.Location = new System.Drawing.Point(253, 16);
            this.txtClient.MaxLength = 10;
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(93, 20);
            this.txtClient.TabIndex = 7;
            this.txtClient.Leave += new System.EventHandler(this.txtClient_Leave);
            // 
            // lblProCli
            // 
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(128, 20);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(42, 13);
            this.lblProCli.TabIndex = 4;
            this.lblProCli.Text = "&Pro/Cli:";
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(218, 20);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(36, 13);
            this.lblClient.TabIndex = 6;
            this.lblClient.Text = "C&lient:";
            // 
            // grpBoxSecuirtyDetails
            // 
            this.grpBoxSecuirtyDetails.Controls.Add(this.lblBasketName);
            this.grpBoxSecuirtyDetails.Controls.Add(this.lblExchange);
            this.grpBoxSecuirtyDetails.Controls.Add(this.chkAll);
            this.grpBoxSecuirtyDetails.Controls.Add(this.cboOptionType);
            this.grpBoxSecuirtyDetails.Controls.Add(this.cboStrikePrice);
            this.grpBoxSecuirtyDetails.Controls.Add(this.cboExpiryDate);
            this.grpBoxSecuirtyDetails.Controls.Add(this.txtSeries);
            this.grpBoxSecuirtyDetails.Controls.Add(this.txtSymbol);
            this.grpBoxSecuirtyDetails.Controls.Add(this.txtInstrName);
            this.grpBoxSecuirtyDetails.Controls.Add(this.txtCode);
            this.grpBoxSecuirtyDetails.Controls.Add(this.cboInstruType);
            this.grpBoxSecuirtyDetails.Controls.Add(this.lblInstrType);
            this.grpBoxSecuirtyDetails.Controls.Add(this.cboExchange);
            this.grpBoxSecuirtyDetails.Controls.Add(this.chkStrikePrice);
            this.grpBoxSecuirtyDetails.Controls.Add(this.chkExpiryDate);
            this.grpBoxSecuirtyDetails.Controls.Add(this.chkOptionType);
            this.grpBoxSecuirtyDetails.Controls.Add(this.chkSeries);
            this.grpBoxSecuirtyDetails.Controls.Add(this.chkSymbol);
            this.grpBoxSecuirtyDetails.Controls.Add(this.chkInstrName);
            this.grpBoxSecuirtyDetails.Controls.Add(this.chkUnderlying);
            this.grpBoxSecuirtyDetails.Controls.Add(this.chkCode);
            this.grpBoxSecuirtyDetails.Location = new System.Drawing.Point(2, 35);
            this.grpBoxSecuirtyDetails.Name = "grpBoxSecuirtyDetails";
            this.grpBoxSecuirtyDetails.Size = new System.Drawing.Size(533, 94);
            this.grpBoxSecuirtyDetails.TabIndex = 0;
            this.grpBoxSecuirtyDetails.TabStop = false;
            this.grpBoxSecuirtyDetails.Text = "Security Details";
            // 
            // lblBasketName
            // 
            this.lblBasketName.AutoSize = true;
            this.lblBasketName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBasketName.Location = new System.Drawing.Point(227, 10);
            this.lblBasketName.Name = "lblBasketName";
            this.lblBasketName.Size = new System.Drawing.Size(43, 14);
            this.lblBasketName.TabIndex = 20;
            this.lblBasketName.Text = "label2";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(2, 21);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(58, 13);
            this.lblExchange.TabIndex = 1;
            this.lblExchange.Text = "Exc&hange:";
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Location = new System.Drawing.Point(134, 19);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(136, 17);
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "&All Securities/Contracts";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // cboOptionType
            // 
            this.cboOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptionType.Enabled = false;
            this.cboOptionType.FormattingEnabled = true;
            this.cboOptionType.Location = new System.Drawing.Point(411, 67);
            this.cboOptionType.Name = "cboOptionType";
            this.cboOptionType.Size = new System.Drawing.Size(45, 21);
            this.cboOptionType.TabIndex = 19;
            // 
            // cboStrikePrice
            // 
            this.cboStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrikePrice.Enabled = false;
            this.cboStrikePrice.FormattingEnabled = true;
            this.cboStrikePrice.Location = new System.Drawing.Point(261, 67);
            this.cboStrikePrice.Name = "cboStrikePrice";
            this.cboStrikePrice.Size = new System.Drawing.Size(66, 21);
            this.cboStrikePrice.TabIndex = 17;
            // 
            // cboExpiryDate
            // 
            this.cboExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryDate.Enabled = false;
            this.cboExpiryDate.FormattingEnabled = true;
            this.cboExpiryDate.Location = new System.Drawing.Point(84, 67);
            this.cboExpiryDate.Name = "cboExpiryDate";
            this.cboExpiryDate.Size = new System.Drawing.Size(93, 21);
            this.cboExpiryDate.TabIndex = 15;
            this.cboExpiryDate.SelectedIndexChanged += new System.EventHandler(this.cboExpiryDate_SelectedIndexChanged);
            // 
            // txtSeries
            // 
            this.txtSeries.Enabled = false;
            this.txtSeries.Location = new System.Drawing.Point(498, 41);
            this.txtSeries.MaxLength = 2;
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(32, 20);
            this.txtSeries.TabIndex = 13;
            // 
            // txtSymbol
            // 
            this.txtSymbol.Enabled = false;
            this.txtSymbol.Location = new System.Drawing.Point(247, 42);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(105, 20);
            this.txtSymbol.TabIndex = 10;
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // txtInstrName
            // 
            this.txtInstrName.Enabled = false;
            this.txtInstrName.Location = new System.Drawing.Point(108, 42);
            this.txtInstrName.MaxLength = 6;
            this.txtInstrName.Name = "txtInstrName";
            this.txtInstrName.Size = new System.Drawing.Size(75, 20);
            this.txtInstrName.TabIndex = 8;
            this.txtInstrName.Leave += new System.EventHandler(this.txtInstrName_Leave);
            // 
            // txtCode
            // 
            this.txtCode.Enabled = false;
            this.txtCode.Location = new System.Drawing.Point(482, 16);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(48, 20);
            this.txtCode.TabIndex = 6;
            this.txtCode.Leave += new System.EventHandler(this.txtCode_Leave);
            // 
            // cboInstruType
            // 
            this.cboInstruType.DropDownHeight = 55;
            this.cboInstruType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstruType.FormattingEnabled = true;
            this.cboInstruType.IntegralHeight = false;
            this.cboInstruType.Location = new System.Drawing.Point(340, 17);
            this.cboInstruType.Name = "cboInstruType";
            this.cboInstruType.Size = new System.Drawing.Size(91, 21);
            this.cboInstruType.TabIndex = 4;
            this.cboInstruType.SelectedIndexChanged += new System.EventHandler(this.cboInstruType_SelectedIndexChanged);
            // 
            // lblInstrType
            // 
            this.lblInstrType.AutoSize = true;
            this.lblInstrType.Location = new System.Drawing.Point(273, 21);
            this.lblInstrType.Name = "lblInstrType";
            this.lblInstrType.Size = new System.Drawing.Size(70, 13);
            this.lblInstrType.TabIndex = 3;
            this.lblInstrType.Text = "Ex. Segment:";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(59, 17);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(73, 21);
            this.cboExchange.TabIndex = 2;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // chkStrikePrice
            // 
            this.chkStrikePrice.AutoSize = true;
            this.chkStrikePrice.Enabled = false;
            this.chkStrikePrice.Location = new System.Drawing.Point(184, 69);
            this.chkStrikePrice.Name = "chkStrikePrice";
            this.chkStrikePrice.Size = new System.Drawing.Size(80, 17);
            this.chkStrikePrice.TabIndex = 16;
            this.chkStrikePrice.Text = "Stri&ke Price";
            this.chkStrikePrice.UseVisualStyleBackColor = true;
            this.chkStrikePrice.CheckedChanged += new System.EventHandler(this.chkStrikePrice_CheckedChanged);
            // 
            // chkExpiryDate
            // 
            this.chkExpiryDate.AutoSize = true;
            this.chkExpiryDate.Enabled = false;
            this.chkExpiryDate.Location = new System.Drawing.Point(6, 69);
            this.chkExpiryDate.Name = "chkExpiryDate";
            this.chkExpiryDate.Size = new System.Drawing.Size(80, 17);
            this.chkExpiryDate.TabIndex = 14;
            this.chkExpiryDate.Text = "E&xpiry Date";
            this.chkExpiryDate.UseVisualStyleBackColor = true;
            this.chkExpiryDate.CheckedChanged += new System.EventHandler(this.chkExpiryDate_CheckedChanged);
            // 
            // chkOptionType
            // 
            this.chkOptionType.AutoSize = true;
            this.chkOptionType.Enabled = false;
            this.chkOptionType.Location = new System.Drawing.Point(338, 69);
            this.chkOptionType.Name = "chkOptionType";
            this.chkOptionType.Size = new System.Drawing.Size(73, 17);
            this.chkOptionType.TabIndex = 18;
            this.chkOptionType.Text = "Opt. &Type";
            this.chkOptionType.UseVisualStyleBackColor = true;
            this.chkOptionType.CheckedChanged += new System.EventHandler(this.chkOptionType_CheckedChanged);
            // 
            // chkSeries
            // 
            this.chkSeries.AutoSize = true;
            this.chkSeries.Enabled = false;
            this.chkSeries.Location = new System.Drawing.Point(435, 42);
            this.chkSeries.Name = "chkSeries";
            this.chkSeries.Size = new System.Drawing.Size(55, 17);
            this.chkSeries.TabIndex = 12;
            this.chkSeries.Text = "S&eries";
            this.chkSeries.UseVisualStyleBackColor = true;
            this.chkSeries.CheckedChanged += new System.EventHandler(this.chkSeries_CheckedChanged);
            // 
            // chkSymbol
            // 
            this.chkSymbol.AutoSize = true;
            this.chkSymbol.Enabled = false;
            this.chkSymbol.Location = new System.Drawing.Point(190, 44);
            this.chkSymbol.Name = "chkSymbol";
            this.chkSymbol.Size = new System.Drawing.Size(60, 17);
            this.chkSymbol.TabIndex = 9;
            this.chkSymbol.Text = "S&ymbol";
            this.chkSymbol.UseVisualStyleBackColor = true;
            this.chkSymbol.CheckedChanged += new System.EventHandler(this.chkSymbol_CheckedChanged);
            // 
            // chkInstrName
            // 
            this.chkInstrName.AutoSize = true;
            this.chkInstrName.Enabled = false;
            this.chkInstrName.Location = new System.Drawing.Point(6, 44);
            this.chkInstrName.Name = "chkInstrName";
            this.chkInstrName.Size = new System.Drawing.Size(106, 17);
            this.chkInstrName.TabIndex = 7;
            this.chkInstrName.Text = "Instrument &Name";
            this.chkInstrName.UseVisualStyleBackColor = true;
            this.chkInstrName.CheckedChanged += new System.EventHandler(this.chkInstrName_CheckedChanged);
            // 
            // chkUnderlying
            // 
            this.chkUnderlying.AutoSize = true;
            this.chkUnderlying.Enabled = false;
            this.chkUnderlying.Location = new System.Drawing.Point(358, 42);
            this.chkUnderlying.Name = "chkUnderlying";
            this.chkUnderlying.Size = new System.Drawing.Size(76, 17);
            this.chkUnderlying.TabIndex = 11;
            this.chkUnderlying.Text = "Underlyin&g";
            this.chkUnderlying.UseVisualStyleBackColor = true;
            // 
            // chkCode
            // 
            this.chkCode.AutoSize = true;
            this.chkCode.Enabled = false;
            this.chkCode.Location = new System.Drawing.Point(435, 18);
            this.chkCode.Name = "chkCode";
            this.chkCode.Size = new System.Drawing.Size(51, 17);
            this.chkCode.TabIndex = 5;
            this.chkCode.Text = "&Code";
            this.chkCode.UseVisualStyleBackColor = true;
            this.chkCode.CheckedChanged += new System.EventHandler(this.chkCode_CheckedChanged);
            // 
            // grpBasketSearch
            // 
            this.grpBasketSearch.Controls.Add(this.chkIncludeResearchBasket);
            this.grpBasketSearch.Controls.Add(this.cboBasketSearch);
            this.grpBasketSearch.Controls.Add(this.chkBasketSearch);
            this.grpBasketSearch.Location = new System.Drawing.Point(2, -1);
            this.grpBasketSearch.Name = "grpBasketSearch";
            this.grpBasketSearch.Size = new System.Drawing.Size(533, 37);
            this.grpBasketSearch.TabIndex = 10;
            this.grpBasketSearch.TabStop = false;
            this.grpBasketSearch.Text = "Basket Wise Square Off";
            // 
            // cboBasketSearch
            // 
            this.cboBasketSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBasketSearch.Enabled = false;
            this.cboBasketSearch.FormattingEnabled = true;
            this.cboBasketSearch.Location = new System.Drawing.Point(104, 12);
            this.cboBasketSearch.Name = "cboBasketSearch";
            this.cboBasketSearch.Size = new System.Drawing.Size(275, 21);
            this.cboBasketSearch.TabIndex = 17;
            this.cboBasketSearch.SelectedIndexChanged += new System.EventHandler(this.cboBasketSearch_SelectedIndexChanged);
            // 
            // chkBasketSearch
            // 
            this.chkBasketSearch.AutoSize = true;
            this.chkBasketSearch.Location = new System.Drawing.Point(34, 15);
            this.chkBasketSearch.Name = "chkBasketSearch";
            this.chkBasketSearch.Size = new System.Drawing.Size(68, 17);
            this.chkBasketSearch.TabIndex = 16;
            this.chkBasketSearch.Text = "Basket : ";
            this.chkBasketSearch.UseVisualStyleBackColor = true;
            this.chkBasketSearch.CheckedChanged += new System.EventHandler(this.chkBasketSearch_CheckedChanged);
            // 
            // chkQtyPer
            // 
            this.chkQtyPer.AutoSize = true;
            this.chkQtyPer.Location = new System.Drawing.Point(6, 181);
            this.chkQtyPer.Name = "chkQtyPer";
            this.chkQtyPer.Size = new System.Drawing.Size(86, 17);
            this.chkQtyPer.TabIndex = 11;
            this.chkQtyPer.Text = "Sqr-Off Qty%";
            this.chkQtyPer.UseVisualStyleBackColor = true;
            this.chkQtyPer.CheckedChanged += new System.EventHandler(this.chkQtyPer_CheckedChanged);
            // 
            // txtQtyPer
            // 
            this.txtQtyPer.Enabled = false;
            this.txtQtyPer.Location = new System.Drawing.Point(88, 180);
            this.txtQtyPer.MaxLength = 3;
            this.txtQtyPer.Name = "txtQtyPer";
            this.txtQtyPer.Size = new System.Drawing.Size(30, 20);
            this.txtQtyPer.TabIndex = 12;
            this.txtQtyPer.Text = "100";
            this.txtQtyPer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQtyPer_KeyPress);
            // 
            // chkIncludeResearchBasket
            // 
            this.chkIncludeResearchBasket.AutoSize = true;
            this.chkIncludeResearchBasket.Location = new System.Drawing.Point(383, 14);
            this.chkIncludeResearchBasket.Name = "chkIncludeResearchBasket";
            this.chkIncludeResearchBasket.Size = new System.Drawing.Size(146, 17);
            this.chkIncludeResearchBasket.TabIndex = 18;
            this.chkIncludeResearchBasket.Text = "Include Research Basket";
            this.chkIncludeResearchBasket.UseVisualStyleBackColor = true;
            this.chkIncludeResearchBasket.CheckedChanged += new System.EventHandler(this.chkIncludeResearchBasket_CheckedChanged);
            // 
            // PanicWithdrawalForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(537, 204);
            this.ContextMenuStrip = this.ctxtMenuPanicWithdrawal;
            this.Controls.Add(this.txtQtyPer);
            this.Controls.Add(this.chkQtyPer);
            this.Controls.Add(this.grpBasketSearch);
            this.Controls.Add(this.chkWithdraw);
            this.Controls.Add(this.chkSqrOff);
            this.Controls.Add(this.grpboxOrderDetails);
            this.Controls.Add(this.grpBoxSecuirtyDetails);
            this.Controls.Add(this.btnOK);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PanicWithdrawalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Square Off";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PanicWithdrawalForm_FormClosed);
            this.Load += new System.EventHandler(this.PanicWithdrawalForm_Load);
            this.ctxtMenuPanicWithdrawal.ResumeLayout(false);
            this.grpboxOrderDetails.ResumeLayout(false);
            this.grpboxOrderDetails.PerformLayout();
            this.grpBoxSecuirtyDetails.ResumeLayout(false);
            this.grpBoxSecuirtyDetails.PerformLayout();
            this.grpBasketSearch.ResumeLayout(false);
            this.grpBasketSearch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBoxSecuirtyDetails;
        private System.Windows.Forms.GroupBox grpboxOrderDetails;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.CheckBox chkStrikePrice;
        private System.Windows.Forms.CheckBox chkExpiryDate;
        private System.Windows.Forms.CheckBox chkOptionType;
        private System.Windows.Forms.CheckBox chkSeries;
        private System.Windows.Forms.CheckBox chkSymbol;
        private System.Windows.Forms.CheckBox chkInstrName;
        private System.Windows.Forms.CheckBox chkUnderlying;
        private System.Windows.Forms.CheckBox chkCode;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtInstrName;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.ComboBox cboInstruType;
        private System.Windows.Forms.Label lblInstrType;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.TextBox txtSeries;
        private System.Windows.Forms.ComboBox cboOptionType;
        private System.Windows.Forms.ComboBox cboStrikePrice;
        private System.Windows.Forms.ComboBox cboExpiryDate;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuPanicWithdrawal;
        private System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkSqrOff;
        private System.Windows.Forms.CheckBox chkWithdraw;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.ComboBox cboTradingAcc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBasketName;
        private System.Windows.Forms.GroupBox grpBasketSearch;
        private System.Windows.Forms.ComboBox cboBasketSearch;
        private System.Windows.Forms.CheckBox chkBasketSearch;
        private System.Windows.Forms.CheckBox chkQtyPer;
        private System.Windows.Forms.TextBox txtQtyPer;
        private System.Windows.Forms.CheckBox chkIncludeResearchBasket;
    }
}
