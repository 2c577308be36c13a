namespace EltaDor.UI.Forms.Orders
{
    using EltaDor.Framework;
using EltaDor.UI.Utility;
using global::System;
using global::System.Windows.Forms;

    partial class OrderSlicingForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void txtPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtPrice.Text))
                {
                    double price = Convert.ToDouble(this.txtPrice.Text);
                    if (price.Equals(0.0) && !this.cboCategory.Text.Equals("MO"))
                    {
                        this._bulkOrderDataEntryView.SetkeyValuetradingObject(899, "MO");
                    }
                    else if (!string.IsNullOrEmpty(this.txtPrice.Text) && !Convert.ToDouble(this.txtPrice.Text).Equals(0.0) && !this.cboCategory.Text.Equals("LO"))
                    {
                        this._bulkOrderDataEntryView.SetkeyValuetradingObject(899, "LO");
                    }
                }
            }
            catch
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.lblSliceId.Text))
                {
                    int sliceID = Convert.ToInt32(this.lblSliceId.Text.Split(new char[]
                    {
                        ':'
                    })[1].Trim());
                    if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(sliceID))
                    {
                        CommonUtility.ShowMessage("Order Slice Id : " + Convert.ToInt32(this.lblSliceId.Text.Split(new char[]
                        {
                            ':'
                        })[1].Trim()) + " is running.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                this.ClearFields1(OrderSlicingForm.enumControlName.Exchange);
                this.ClearField();
                this.txtClient.Text = string.Empty;
                this.lblSliceId.Text = string.Empty;
                this.txtSliceName.Text = string.Empty;
                this.txtUserRemarks.Text = string.Empty;
                this.cboProCli.Enabled = true;
                this.txtClient.Enabled = true;
                this.cboBuySell.Enabled = true;
                this.cboMarketSegment.Enabled = true;
                this.cboTradingAccount.Enabled = true;
                this.txtSymbol.Enabled = true;
                this.cboValidity.Enabled = true;
                this.txtPrice.Enabled = true;
                if (this.cboMarketSegment.Text.Equals("BSE") || this.cboMarketSegment.Text.Equals("NSE"))
                {
                    this.txtSeries.Enabled = true;
                }
                else
                {
                    this.cboExpiryDate.Enabled = true;
                    this.cboStrikePrice.Enabled = true;
                    this.cboOptType.Enabled = true;
                }
                this.cboSliceType.SelectedIndex = 0;
                this._bulkOrderGridView.ClearData();
                this._bulkOrderGridView.ChangeFilter("OrderSliceId = 0 ");
                this._bulkOrderDataEntryView.Clear();
            }
            catch
            {
            }
        }

        private void cboCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cboCategory.Text.Equals("MO"))
                {
                    this.txtPrice.Enabled = false;
                }
                else
                {
                    this.txtPrice.Enabled = true;
                }
            }
            catch
            {
            }
        }

        private void txtSliceName_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtSliceName.Text) && string.IsNullOrEmpty(this.txtUserRemarks.Text))
                {
                    this.txtUserRemarks.Text = "OrderSlicing_" + this.txtSliceName.Text;
                }
            }
            catch
            {
            }
        }
    

        #region Windows Form Designer generated code

        private System.Windows.Forms.Panel pnlOrderDetails;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlOrderSlicing;
        private System.Windows.Forms.GroupBox grpBoxTimer;
        private System.Windows.Forms.GroupBox grpBoxInterval;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.ComboBox cboMarketSegment;
        private System.Windows.Forms.TextBox txtInstrName;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtSeries;
        private System.Windows.Forms.ComboBox cboExpiryDate;
        private System.Windows.Forms.ComboBox cboStrikePrice;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.ComboBox cboTradingAccount;
        private System.Windows.Forms.ComboBox cboValidity;
        private System.Windows.Forms.Label lblSliceQty;
        private System.Windows.Forms.Label lblNoOfSlice;
        private System.Windows.Forms.Label lblSliceToQty;
        private System.Windows.Forms.Label lblVolPer;
        private System.Windows.Forms.Label lblBlkVol;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtPickerStart;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.DateTimePicker dtPickerEnd;
        private System.Windows.Forms.DateTimePicker dtPickerHH;
        private System.Windows.Forms.DateTimePicker dtPickermm;
        private System.Windows.Forms.DateTimePicker dtPickerSS;
        private System.Windows.Forms.Label lblProcessMsg;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip cxtBulkOrders;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuMainFile;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipWhatisThis = new System.Windows.Forms.ToolTip(this.components);
            this.cxtBulkOrders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuMainFile = new System.Windows.Forms.ToolStripMenuItem();
            this.grdBulkOrderUpload = new EltaDor.CustomControls.VirtualGrid();
            this.pnlOrderDetails = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlOrderSlicing = new System.Windows.Forms.Panel();
            this.grpSlicing = new System.Windows.Forms.GroupBox();
            this.grpBoxTimer = new System.Windows.Forms.GroupBox();
            this.grpBoxInterval = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.cboMarketSegment = new System.Windows.Forms.ComboBox();
            this.txtInstrName = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.cboExpiryDate = new System.Windows.Forms.ComboBox();
            this.cboStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.cboTradingAccount = new System.Windows.Forms.ComboBox();
            this.cboValidity = new System.Windows.Forms.ComboBox();
            this.txtUserRemarks = new System.Windows.Forms.TextBox();
            this.cboSliceType = new System.Windows.Forms.ComboBox();
            this.txtSliceName = new System.Windows.Forms.TextBox();
            this.lblSliceQty = new System.Windows.Forms.Label();
            this.txtSliceQty = new System.Windows.Forms.TextBox();
            this.lblNoOfSlice = new System.Windows.Forms.Label();
            this.txtNumberOfSlice = new System.Windows.Forms.TextBox();
            this.lblSliceToQty = new System.Windows.Forms.Label();
            this.txtQtyOfSlice = new System.Windows.Forms.TextBox();
            this.lblVolPer = new System.Windows.Forms.Label();
            this.txtmktVolume = new System.Windows.Forms.TextBox();
            this.lblBlkVol = new System.Windows.Forms.Label();
            this.txtBlockVol = new System.Windows.Forms.TextBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtPickerStart = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.dtPickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dtPickerHH = new System.Windows.Forms.DateTimePicker();
            this.dtPickermm = new System.Windows.Forms.DateTimePicker();
            this.dtPickerSS = new System.Windows.Forms.DateTimePicker();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSubmitAll = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.progressBarSlice = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblSliceId = new System.Windows.Forms.Label();
            this.lblProcessMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuMainFile });
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(760, 24);
            // 
            // mnuMainFile
            // 
            this.mnuMainFile.DropDownItems.Add("Load");
            this.mnuMainFile.DropDownItems.Add("Save");
            this.mnuMainFile.Name = "mnuMainFile";
            this.mnuMainFile.Text = "&File";
            this.mnuMainFile.DropDownOpening += new System.EventHandler(this.mnuMainFile_DropDownOpening);
            this.mnuMainFile.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuMainFile_DropDownItemClicked);
            // 
            // cxtBulkOrders
            // 
            this.cxtBulkOrders.Name = "cxtBulkOrders";
            // 
            // pnlOrderDetails
            // 
            this.pnlOrderDetails.Location = new System.Drawing.Point(0, 24);
            this.pnlOrderDetails.Name = "pnlOrderDetails";
            this.pnlOrderDetails.Size = new System.Drawing.Size(760, 88);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(752, 84);
            this.groupBox1.Text = "Order";
            this.pnlOrderDetails.Controls.Add(this.groupBox1);
            // 
            // pnlOrderSlicing
            // 
            this.pnlOrderSlicing.Location = new System.Drawing.Point(0, 112);
            this.pnlOrderSlicing.Name = "pnlOrderSlicing";
            this.pnlOrderSlicing.Size = new System.Drawing.Size(760, 150);
            // 
            // grpSlicing
            // 
            this.grpSlicing.Location = new System.Drawing.Point(4, 0);
            this.grpSlicing.Name = "grpSlicing";
            this.grpSlicing.Size = new System.Drawing.Size(372, 146);
            this.grpSlicing.Text = "Slicing";
            this.pnlOrderSlicing.Controls.Add(this.grpSlicing);
            // 
            // grpBoxTimer
            // 
            this.grpBoxTimer.Location = new System.Drawing.Point(380, 0);
            this.grpBoxTimer.Name = "grpBoxTimer";
            this.grpBoxTimer.Size = new System.Drawing.Size(376, 72);
            this.grpBoxTimer.Text = "Timer";
            this.pnlOrderSlicing.Controls.Add(this.grpBoxTimer);
            // 
            // grpBoxInterval
            // 
            this.grpBoxInterval.Location = new System.Drawing.Point(380, 74);
            this.grpBoxInterval.Name = "grpBoxInterval";
            this.grpBoxInterval.Size = new System.Drawing.Size(376, 72);
            this.grpBoxInterval.Text = "Interval";
            this.pnlOrderSlicing.Controls.Add(this.grpBoxInterval);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 262);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 34);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(0, 296);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(760, 200);
            this.groupBox3.Text = "Orders";
            // 
            // cboBuySell
            // 
            this.cboBuySell.Location = new System.Drawing.Point(6, 20);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(60, 21);
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.Items.AddRange(new object[] { "BUY", "SELL" });
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectionChanged);
            this.groupBox1.Controls.Add(this.cboBuySell);
            // 
            // cboMarketSegment
            // 
            this.cboMarketSegment.Location = new System.Drawing.Point(70, 20);
            this.cboMarketSegment.Name = "cboMarketSegment";
            this.cboMarketSegment.Size = new System.Drawing.Size(70, 21);
            this.cboMarketSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox1.Controls.Add(this.cboMarketSegment);
            // 
            // txtInstrName
            // 
            this.txtInstrName.Location = new System.Drawing.Point(144, 20);
            this.txtInstrName.Name = "txtInstrName";
            this.txtInstrName.Size = new System.Drawing.Size(70, 21);
            this.groupBox1.Controls.Add(this.txtInstrName);
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(218, 20);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(90, 21);
            this.groupBox1.Controls.Add(this.txtSymbol);
            // 
            // txtSeries
            // 
            this.txtSeries.Location = new System.Drawing.Point(312, 20);
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(40, 21);
            this.groupBox1.Controls.Add(this.txtSeries);
            // 
            // cboExpiryDate
            // 
            this.cboExpiryDate.Location = new System.Drawing.Point(356, 20);
            this.cboExpiryDate.Name = "cboExpiryDate";
            this.cboExpiryDate.Size = new System.Drawing.Size(90, 21);
            this.cboExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox1.Controls.Add(this.cboExpiryDate);
            // 
            // cboStrikePrice
            // 
            this.cboStrikePrice.Location = new System.Drawing.Point(450, 20);
            this.cboStrikePrice.Name = "cboStrikePrice";
            this.cboStrikePrice.Size = new System.Drawing.Size(70, 21);
            this.cboStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox1.Controls.Add(this.cboStrikePrice);
            // 
            // cboOptType
            // 
            this.cboOptType.Location = new System.Drawing.Point(524, 20);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(50, 21);
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox1.Controls.Add(this.cboOptType);
            // 
            // cboCategory
            // 
            this.cboCategory.Location = new System.Drawing.Point(578, 20);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(50, 21);
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.SelectedIndexChanged += new System.EventHandler(this.cboCategory_SelectedIndexChanged);
            this.groupBox1.Controls.Add(this.cboCategory);
            // 
            // txtTotalQty
            // 
            this.txtTotalQty.Location = new System.Drawing.Point(6, 50);
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.Size = new System.Drawing.Size(60, 21);
            this.txtTotalQty.Leave += new System.EventHandler(this.txtTotalQty_Leave);
            this.groupBox1.Controls.Add(this.txtTotalQty);
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(70, 50);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(70, 21);
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.groupBox1.Controls.Add(this.txtPrice);
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Location = new System.Drawing.Point(144, 50);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(70, 21);
            this.groupBox1.Controls.Add(this.txtTriggerPrice);
            // 
            // cboProCli
            // 
            this.cboProCli.Location = new System.Drawing.Point(218, 50);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(60, 21);
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox1.Controls.Add(this.cboProCli);
            // 
            // txtClient
            // 
            this.txtClient.Location = new System.Drawing.Point(282, 50);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(90, 21);
            this.txtClient.Leave += new System.EventHandler(this.txtClient_Leave);
            this.groupBox1.Controls.Add(this.txtClient);
            // 
            // cboTradingAccount
            // 
            this.cboTradingAccount.Location = new System.Drawing.Point(376, 50);
            this.cboTradingAccount.Name = "cboTradingAccount";
            this.cboTradingAccount.Size = new System.Drawing.Size(80, 21);
            this.cboTradingAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox1.Controls.Add(this.cboTradingAccount);
            // 
            // cboValidity
            // 
            this.cboValidity.Location = new System.Drawing.Point(460, 50);
            this.cboValidity.Name = "cboValidity";
            this.cboValidity.Size = new System.Drawing.Size(70, 21);
            this.cboValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox1.Controls.Add(this.cboValidity);
            // 
            // txtUserRemarks
            // 
            this.txtUserRemarks.Location = new System.Drawing.Point(534, 50);
            this.txtUserRemarks.Name = "txtUserRemarks";
            this.txtUserRemarks.Size = new System.Drawing.Size(100, 21);
            this.groupBox1.Controls.Add(this.txtUserRemarks);
            // 
            // cboSliceType
            // 
            this.cboSliceType.Location = new System.Drawing.Point(8, 18);
            this.cboSliceType.Name = "cboSliceType";
            this.cboSliceType.Size = new System.Drawing.Size(110, 21);
            this.cboSliceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSliceType.Items.AddRange(new object[] { "Manual", "Timer", "POV" });
            this.grpSlicing.Controls.Add(this.cboSliceType);
            // 
            // txtSliceName
            // 
            this.txtSliceName.Location = new System.Drawing.Point(124, 18);
            this.txtSliceName.Name = "txtSliceName";
            this.txtSliceName.Size = new System.Drawing.Size(120, 20);
            this.txtSliceName.Leave += new System.EventHandler(this.txtSliceName_Leave);
            this.grpSlicing.Controls.Add(this.txtSliceName);
            // 
            // lblSliceQty
            // 
            this.lblSliceQty.AutoSize = true;
            this.lblSliceQty.Location = new System.Drawing.Point(8, 48);
            this.lblSliceQty.Name = "lblSliceQty";
            this.lblSliceQty.Text = "Qty / Slice";
            this.grpSlicing.Controls.Add(this.lblSliceQty);
            // 
            // txtSliceQty
            // 
            this.txtSliceQty.Location = new System.Drawing.Point(94, 45);
            this.txtSliceQty.Name = "txtSliceQty";
            this.txtSliceQty.Size = new System.Drawing.Size(70, 20);
            this.grpSlicing.Controls.Add(this.txtSliceQty);
            // 
            // lblNoOfSlice
            // 
            this.lblNoOfSlice.AutoSize = true;
            this.lblNoOfSlice.Location = new System.Drawing.Point(172, 48);
            this.lblNoOfSlice.Name = "lblNoOfSlice";
            this.lblNoOfSlice.Text = "No. of Slices";
            this.grpSlicing.Controls.Add(this.lblNoOfSlice);
            // 
            // txtNumberOfSlice
            // 
            this.txtNumberOfSlice.Location = new System.Drawing.Point(258, 45);
            this.txtNumberOfSlice.Name = "txtNumberOfSlice";
            this.txtNumberOfSlice.Size = new System.Drawing.Size(70, 20);
            this.txtNumberOfSlice.Leave += new System.EventHandler(this.txtNumberOfSlice_Leave);
            this.grpSlicing.Controls.Add(this.txtNumberOfSlice);
            // 
            // lblSliceToQty
            // 
            this.lblSliceToQty.AutoSize = true;
            this.lblSliceToQty.Location = new System.Drawing.Point(8, 76);
            this.lblSliceToQty.Name = "lblSliceToQty";
            this.lblSliceToQty.Text = "Total Slice Qty";
            this.grpSlicing.Controls.Add(this.lblSliceToQty);
            // 
            // txtQtyOfSlice
            // 
            this.txtQtyOfSlice.Location = new System.Drawing.Point(94, 73);
            this.txtQtyOfSlice.Name = "txtQtyOfSlice";
            this.txtQtyOfSlice.Size = new System.Drawing.Size(70, 20);
            this.grpSlicing.Controls.Add(this.txtQtyOfSlice);
            // 
            // lblVolPer
            // 
            this.lblVolPer.AutoSize = true;
            this.lblVolPer.Location = new System.Drawing.Point(172, 76);
            this.lblVolPer.Name = "lblVolPer";
            this.lblVolPer.Text = "Volume %";
            this.grpSlicing.Controls.Add(this.lblVolPer);
            // 
            // txtmktVolume
            // 
            this.txtmktVolume.Location = new System.Drawing.Point(258, 73);
            this.txtmktVolume.Name = "txtmktVolume";
            this.txtmktVolume.Size = new System.Drawing.Size(70, 20);
            this.grpSlicing.Controls.Add(this.txtmktVolume);
            // 
            // lblBlkVol
            // 
            this.lblBlkVol.AutoSize = true;
            this.lblBlkVol.Location = new System.Drawing.Point(8, 104);
            this.lblBlkVol.Name = "lblBlkVol";
            this.lblBlkVol.Text = "Block Volume";
            this.grpSlicing.Controls.Add(this.lblBlkVol);
            // 
            // txtBlockVol
            // 
            this.txtBlockVol.Location = new System.Drawing.Point(94, 101);
            this.txtBlockVol.Name = "txtBlockVol";
            this.txtBlockVol.Size = new System.Drawing.Size(70, 20);
            this.grpSlicing.Controls.Add(this.txtBlockVol);
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(8, 22);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Text = "Start Time";
            this.grpBoxTimer.Controls.Add(this.lblStartTime);
            // 
            // dtPickerStart
            // 
            this.dtPickerStart.Location = new System.Drawing.Point(70, 18);
            this.dtPickerStart.Name = "dtPickerStart";
            this.dtPickerStart.Size = new System.Drawing.Size(110, 20);
            this.dtPickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickerStart.CustomFormat = "HH:mm:ss";
            this.dtPickerStart.ShowUpDown = true;
            this.grpBoxTimer.Controls.Add(this.dtPickerStart);
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(190, 22);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Text = "End Time";
            this.grpBoxTimer.Controls.Add(this.lblEndTime);
            // 
            // dtPickerEnd
            // 
            this.dtPickerEnd.Location = new System.Drawing.Point(252, 18);
            this.dtPickerEnd.Name = "dtPickerEnd";
            this.dtPickerEnd.Size = new System.Drawing.Size(110, 20);
            this.dtPickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickerEnd.CustomFormat = "HH:mm:ss";
            this.dtPickerEnd.ShowUpDown = true;
            this.grpBoxTimer.Controls.Add(this.dtPickerEnd);
            // 
            // dtPickerHH
            // 
            this.dtPickerHH.Location = new System.Drawing.Point(8, 22);
            this.dtPickerHH.Name = "dtPickerHH";
            this.dtPickerHH.Size = new System.Drawing.Size(60, 20);
            this.dtPickerHH.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickerHH.CustomFormat = "HH";
            this.dtPickerHH.ShowUpDown = true;
            this.grpBoxInterval.Controls.Add(this.dtPickerHH);
            // 
            // dtPickermm
            // 
            this.dtPickermm.Location = new System.Drawing.Point(74, 22);
            this.dtPickermm.Name = "dtPickermm";
            this.dtPickermm.Size = new System.Drawing.Size(60, 20);
            this.dtPickermm.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickermm.CustomFormat = "mm";
            this.dtPickermm.ShowUpDown = true;
            this.grpBoxInterval.Controls.Add(this.dtPickermm);
            // 
            // dtPickerSS
            // 
            this.dtPickerSS.Location = new System.Drawing.Point(140, 22);
            this.dtPickerSS.Name = "dtPickerSS";
            this.dtPickerSS.Size = new System.Drawing.Size(60, 20);
            this.dtPickerSS.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickerSS.CustomFormat = "ss";
            this.dtPickerSS.ShowUpDown = true;
            this.grpBoxInterval.Controls.Add(this.dtPickerSS);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(6, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 24);
            this.btnAdd.Text = "&Slice Order";
            this.panel2.Controls.Add(this.btnAdd);
            // 
            // btnSubmitAll
            // 
            this.btnSubmitAll.Location = new System.Drawing.Point(100, 5);
            this.btnSubmitAll.Name = "btnSubmitAll";
            this.btnSubmitAll.Size = new System.Drawing.Size(90, 24);
            this.btnSubmitAll.Text = "Submit All";
            this.panel2.Controls.Add(this.btnSubmitAll);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(194, 5);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(70, 24);
            this.btnStop.Text = "Stop";
            this.panel2.Controls.Add(this.btnStop);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(268, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 24);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.panel2.Controls.Add(this.btnClear);
            // 
            // progressBarSlice
            // 
            this.progressBarSlice.Location = new System.Drawing.Point(344, 8);
            this.progressBarSlice.Name = "progressBarSlice";
            this.progressBarSlice.Size = new System.Drawing.Size(150, 18);
            this.panel2.Controls.Add(this.progressBarSlice);
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(500, 11);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Text = "";
            this.panel2.Controls.Add(this.lblProgress);
            // 
            // lblSliceId
            // 
            this.lblSliceId.AutoSize = true;
            this.lblSliceId.Location = new System.Drawing.Point(566, 11);
            this.lblSliceId.Name = "lblSliceId";
            this.lblSliceId.Text = "";
            this.panel2.Controls.Add(this.lblSliceId);
            // 
            // lblProcessMsg
            // 
            this.lblProcessMsg.AutoSize = true;
            this.lblProcessMsg.Location = new System.Drawing.Point(660, 11);
            this.lblProcessMsg.Name = "lblProcessMsg";
            this.lblProcessMsg.Text = "";
            this.panel2.Controls.Add(this.lblProcessMsg);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.grdBulkOrderUpload);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // grdBulkOrderUpload
            // 
            this.grdBulkOrderUpload.ContextMenuStrip = this.cxtBulkOrders;
            this.grdBulkOrderUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBulkOrderUpload.Name = "grdBulkOrderUpload";
            this.grdBulkOrderUpload.TabIndex = 0;
            this.grdBulkOrderUpload.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdBulkOrderUpload_CellDoubleClick);
            this.grdBulkOrderUpload.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdBulkOrderUpload_MouseClick);
            // 
            // OrderSlicingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlOrderSlicing);
            this.Controls.Add(this.pnlOrderDetails);
            this.Controls.Add(this.mnuMain);
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "OrderSlicingForm";
            this.Text = "Order Slicing";
            this.Activated += new System.EventHandler(this.OrderSlicingForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderSlicingForm_FormClosing);
            this.Shown += new System.EventHandler(this.OrderSlicingForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderSlicingForm_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OrderSlicingForm_PreviewKeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
