namespace EltaDor.UI.Forms.View
{
    partial class TradesForm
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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradesForm));
            this.cxtTradeDetails = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTipTradeDetails = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtError = new System.Windows.Forms.TextBox();
            this.grdTradeDetails = new EltaDor.CustomControls.VirtualGrid();
            this.pnlFilterBarData = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboSymbol = new System.Windows.Forms.ComboBox();
            this.lblOrderPlacedBy = new System.Windows.Forms.Label();
            this.txtOrderPlacedBy = new System.Windows.Forms.TextBox();
            this.lblProductType = new System.Windows.Forms.Label();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.cboClientCode = new System.Windows.Forms.ComboBox();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.lblToTime = new System.Windows.Forms.Label();
            this.lblFromTime = new System.Windows.Forms.Label();
            this.lblPro = new System.Windows.Forms.Label();
            this.lblBS = new System.Windows.Forms.Label();
            this.lblOrder = new System.Windows.Forms.Label();
            this.lblinstrument = new System.Windows.Forms.Label();
            this.cboPro = new System.Windows.Forms.ComboBox();
            this.cboBoth = new System.Windows.Forms.ComboBox();
            this.cboOrderType = new System.Windows.Forms.ComboBox();
            this.cboInstrumentType = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboExchng = new System.Windows.Forms.ComboBox();
            this.chkAllSec = new System.Windows.Forms.CheckBox();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.statusBarTrades = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarMessage = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarBuyQuantity = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarBuyValue = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarBuyATP = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarSellQuantity = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarSellValue = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarSellATP = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarRowCount = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarNV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarTotVal = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTradeDetails)).BeginInit();
            this.pnlFilterBarData.SuspendLayout();
            this.pnlStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarTrades)).BeginInit();
            this.statusBarTrades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyATP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellATP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarRowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarNV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarTotVal)).BeginInit();
            this.SuspendLayout();
            // 
            // cxtTradeDetails
            // 
            this.cxtTradeDetails.Name = "cxtTradeDetails";
            this.cxtTradeDetails.Size = new System.Drawing.Size(61, 4);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtError);
            this.panel1.Controls.Add(this.grdTradeDetails);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1073, 265);
            this.panel1.TabIndex = 21;
            // 
            // txtError
            // 
            this.txtError.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtError.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtError.ForeColor = System.Drawing.Color.Firebrick;
            this.txtError.Location = new System.Drawing.Point(0, 22);
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.Size = new System.Drawing.Size(242, 19);
            this.txtError.TabIndex = 25;
            this.txtError.TabStop = false;
            this.txtError.Text = "No records as per Specifications !";
            this.txtError.Visible = false;
            // 
            // grdTradeDetails
            // 
            this.grdTradeDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.grdTradeDetails.AllowDrop = true;
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.grdTradeDetails.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdTradeDetails.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdTradeDetails.DataSource = null;
            this.grdTradeDetails.DefaultRowHeight = 15;
            this.grdTradeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTradeDetails.HScrollPixel = true;
            this.grdTradeDetails.IsParentFormActive = false;
            this.grdTradeDetails.Location = new System.Drawing.Point(0, 0);
            this.grdTradeDetails.Name = "grdTradeDetails";
            this.grdTradeDetails.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 15)});
            this.grdTradeDetails.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsFormattedText;
            this.grdTradeDetails.Size = new System.Drawing.Size(1073, 265);
            this.grdTradeDetails.SmartSizeBox = false;
            this.grdTradeDetails.TabIndex = 17;
            this.grdTradeDetails.TabStop = false;
            this.grdTradeDetails.Text = "virtualGrid1";
            this.grdTradeDetails.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdTradeDetails.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdTradeDetails_CellDoubleClick);
            this.grdTradeDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdTradeDetails_KeyPress);
            // 
            // pnlFilterBarData
            // 
            this.pnlFilterBarData.Controls.Add(this.label1);
            this.pnlFilterBarData.Controls.Add(this.cboSymbol);
            this.pnlFilterBarData.Controls.Add(this.lblOrderPlacedBy);
            this.pnlFilterBarData.Controls.Add(this.txtOrderPlacedBy);
            this.pnlFilterBarData.Controls.Add(this.lblProductType);
            this.pnlFilterBarData.Controls.Add(this.lblClientCode);
            this.pnlFilterBarData.Controls.Add(this.cboProductType);
            this.pnlFilterBarData.Controls.Add(this.cboClientCode);
            this.pnlFilterBarData.Controls.Add(this.dateTimePickerTo);
            this.pnlFilterBarData.Controls.Add(this.dateTimePickerFrom);
            this.pnlFilterBarData.Controls.Add(this.lblToTime);
            this.pnlFilterBarData.Controls.Add(this.lblFromTime);
            this.pnlFilterBarData.Controls.Add(this.lblPro);
            this.pnlFilterBarData.Controls.Add(this.lblBS);
            this.pnlFilterBarData.Controls.Add(this.lblOrder);
            this.pnlFilterBarData.Controls.Add(this.lblinstrument);
            this.pnlFilterBarData.Controls.Add(this.cboPro);
            this.pnlFilterBarData.Controls.Add(this.cboBoth);
            this.pnlFilterBarData.Controls.Add(this.cboOrderType);
            this.pnlFilterBarData.Controls.Add(this.cboInstrumentType);
            this.pnlFilterBarData.Controls.Add(this.lblExchange);
            this.pnlFilterBarData.Controls.Add(this.cboExchng);
            this.pnlFilterBarData.Controls.Add(this.chkAllSec);
            this.pnlFilterBarData.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilterBarData.Location = new System.Drawing.Point(0, 0);
            this.pnlFilterBarData.Name = "pnlFilterBarData";
            this.pnlFilterBarData.Size = new System.Drawing.Size(1073, 58);
            this.pnlFilterBarData.TabIndex = 20;
            this.pnlFilterBarData.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(295, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Scrip";
            // 
            // cboSymbol
            // 
            this.cboSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSymbol.FormattingEnabled = true;
            this.cboSymbol.Location = new System.Drawing.Point(331, 5);
            this.cboSymbol.Name = "cboSymbol";
            this.cboSymbol.Size = new System.Drawing.Size(199, 21);
            this.cboSymbol.TabIndex = 6;
            // 
            // lblOrderPlacedBy
            // 
            this.lblOrderPlacedBy.AutoSize = true;
            this.lblOrderPlacedBy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderPlacedBy.Location = new System.Drawing.Point(631, 34);
            this.lblOrderPlacedBy.Name = "lblOrderPlacedBy";
            this.lblOrderPlacedBy.Size = new System.Drawing.Size(100, 13);
            this.lblOrderPlacedBy.TabIndex = 19;
            this.lblOrderPlacedBy.Text = "Order &Placed By";
            // 
            // txtOrderPlacedBy
            // 
            this.txtOrderPlacedBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrderPlacedBy.Location = new System.Drawing.Point(730, 31);
            this.txtOrderPlacedBy.MaxLength = 16;
            this.txtOrderPlacedBy.Name = "txtOrderPlacedBy";
            this.txtOrderPlacedBy.Size = new System.Drawing.Size(103, 20);
            this.txtOrderPlacedBy.TabIndex = 20;
            this.txtOrderPlacedBy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderPlacedBy_KeyPress);
            this.txtOrderPlacedBy.Leave += new System.EventHandler(this.txtOrderPlacedBy_TextChanged);
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = true;
            this.lblProductType.Location = new System.Drawing.Point(380, 34);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(86, 13);
            this.lblProductType.TabIndex = 15;
            this.lblProductType.Text = "&Trading Account";
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(164, 33);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(58, 13);
            this.lblClientCode.TabIndex = 13;
            this.lblClientCode.Text = "Client&Code";
            // 
            // cboProductType
            // 
            this.cboProductType.FormattingEnabled = true;
            this.cboProductType.Location = new System.Drawing.Point(466, 31);
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(83, 21);
            this.cboProductType.TabIndex = 16;
            // 
            // cboClientCode
            // 
            this.cboClientCode.FormattingEnabled = true;
            this.cboClientCode.Location = new System.Drawing.Point(221, 30);
            this.cboClientCode.Name = "cboClientCode";
            this.cboClientCode.Size = new System.Drawing.Size(156, 21);
            this.cboClientCode.TabIndex = 14;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "hh:mm:ss";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerTo.Location = new System.Drawing.Point(745, 6);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.ShowUpDown = true;
            this.dateTimePickerTo.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerTo.TabIndex = 10;
            this.dateTimePickerTo.Value = new System.DateTime(2007, 3, 30, 23, 59, 59, 0);
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(600, 6);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.ShowUpDown = true;
            this.dateTimePickerFrom.Size = new System.Drawing.Size(87, 20);
            this.dateTimePickerFrom.TabIndex = 8;
            this.dateTimePickerFrom.Value = new System.DateTime(2007, 3, 30, 0, 0, 0, 0);
            // 
            // lblToTime
            // 
            this.lblToTime.AutoSize = true;
            this.lblToTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToTime.Location = new System.Drawing.Point(689, 10);
            this.lblToTime.Name = "lblToTime";
            this.lblToTime.Size = new System.Drawing.Size(52, 13);
            this.lblToTime.TabIndex = 9;
            this.lblToTime.Text = "T&o Time";
            // 
            // lblFromTime
            // 
            this.lblFromTime.AutoSize = true;
            this.lblFromTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromTime.Location = new System.Drawing.Point(529, 10);
            this.lblFromTime.Name = "lblFromTime";
            this.lblFromTime.Size = new System.Drawing.Size(68, 13);
            this.lblFromTime.TabIndex = 7;
            this.lblFromTime.Text = "&From Time";
            // 
            // lblPro
            // 
            this.lblPro.AutoSize = true;
            this.lblPro.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPro.Location = new System.Drawing.Point(6, 33);
            this.lblPro.Name = "lblPro";
            this.lblPro.Size = new System.Drawing.Size(46, 13);
            this.lblPro.TabIndex = 11;
            this.lblPro.Text = "&Pro/Cli";
            // 
            // lblBS
            // 
            this.lblBS.AutoSize = true;
            this.lblBS.Location = new System.Drawing.Point(549, 33);
            this.lblBS.Name = "lblBS";
            this.lblBS.Size = new System.Drawing.Size(26, 13);
            this.lblBS.TabIndex = 17;
            this.lblBS.Text = "&B/S";
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrder.Location = new System.Drawing.Point(292, 10);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(59, 13);
            this.lblOrder.TabIndex = 5;
            this.lblOrder.Text = "Ord &Type";
            this.lblOrder.Visible = false;
            // 
            // lblinstrument
            // 
            this.lblinstrument.AutoSize = true;
            this.lblinstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblinstrument.Location = new System.Drawing.Point(162, 10);
            this.lblinstrument.Name = "lblinstrument";
            this.lblinstrument.Size = new System.Drawing.Size(65, 13);
            this.lblinstrument.TabIndex = 3;
            this.lblinstrument.Text = "&Instr Type";
            // 
            // cboPro
            // 
            this.cboPro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPro.FormattingEnabled = true;
            this.cboPro.Location = new System.Drawing.Point(66, 30);
            this.cboPro.Name = "cboPro";
            this.cboPro.Size = new System.Drawing.Size(94, 21);
            this.cboPro.TabIndex = 12;
            this.cboPro.SelectedIndexChanged += new System.EventHandler(this.cboPro_SelectedIndexChanged);
            // 
            // cboBoth
            // 
            this.cboBoth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoth.FormattingEnabled = true;
            this.cboBoth.Location = new System.Drawing.Point(581, 30);
            this.cboBoth.Name = "cboBoth";
            this.cboBoth.Size = new System.Drawing.Size(47, 21);
            this.cboBoth.TabIndex = 18;
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownHeight = 55;
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.IntegralHeight = false;
            this.cboOrderType.Location = new System.Drawing.Point(329, 5);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(167, 21);
            this.cboOrderType.TabIndex = 6;
            this.cboOrderType.Visible = false;
            // 
            // cboInstrumentType
            // 
            this.cboInstrumentType.DropDownHeight = 40;
            this.cboInstrumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrumentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstrumentType.FormattingEnabled = true;
            this.cboInstrumentType.IntegralHeight = false;
            this.cboInstrumentType.Location = new System.Drawing.Point(229, 5);
            this.cboInstrumentType.Name = "cboInstrumentType";
            this.cboInstrumentType.Size = new System.Drawing.Size(61, 21);
            this.cboInstrumentType.TabIndex = 4;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(4, 10);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(62, 13);
            this.lblExchange.TabIndex = 1;
            this.lblExchange.Text = "&Exchange";
            // 
            // cboExchng
            // 
            this.cboExchng.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchng.FormattingEnabled = true;
            this.cboExchng.Location = new System.Drawing.Point(66, 7);
            this.cboExchng.Name = "cboExchng";
            this.cboExchng.Size = new System.Drawing.Size(94, 21);
            this.cboExchng.TabIndex = 2;
            // 
            // chkAllSec
            // 
            this.chkAllSec.AutoSize = true;
            this.chkAllSec.Location = new System.Drawing.Point(6, 26);
            this.chkAllSec.Name = "chkAllSec";
            this.chkAllSec.Size = new System.Drawing.Size(59, 17);
            this.chkAllSec.TabIndex = 0;
            this.chkAllSec.Text = "&All Sec";
            this.chkAllSec.UseVisualStyleBackColor = true;
            this.chkAllSec.Visible = false;
            this.chkAllSec.CheckedChanged += new System.EventHandler(this.chkAllSec_CheckedChanged);
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.Controls.Add(this.statusBarTrades);
            this.pnlStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatusBar.Location = new System.Drawing.Point(0, 323);
            this.pnlStatusBar.Name = "pnlStatusBar";
            this.pnlStatusBar.Size = new System.Drawing.Size(1073, 22);
            this.pnlStatusBar.TabIndex = 19;
            // 
            // statusBarTrades
            // 
            this.statusBarTrades.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarTrades.BeforeTouchSize = new System.Drawing.Size(1073, 22);
            this.statusBarTrades.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.statusBarTrades.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.statusBarTrades.Controls.Add(this.statusBarMessage);
            this.statusBarTrades.Controls.Add(this.statusBarBuyQuantity);
            this.statusBarTrades.Controls.Add(this.statusBarBuyValue);
            this.statusBarTrades.Controls.Add(this.statusBarBuyATP);
            this.statusBarTrades.Controls.Add(this.statusBarSellQuantity);
            this.statusBarTrades.Controls.Add(this.statusBarSellValue);
            this.statusBarTrades.Controls.Add(this.statusBarSellATP);
            this.statusBarTrades.Controls.Add(this.statusBarNV);
            this.statusBarTrades.Controls.Add(this.statusBarTotVal);
            this.statusBarTrades.Controls.Add(this.statusBarRowCount);
            this.statusBarTrades.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarTrades.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarTrades.Location = new System.Drawing.Point(0, 0);
            this.statusBarTrades.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarTrades.Name = "statusBarTrades";
            this.statusBarTrades.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarTrades.Size = new System.Drawing.Size(1073, 22);
            this.statusBarTrades.Spacing = new System.Drawing.Size(0, 0);
            this.statusBarTrades.TabIndex = 26;
            // 
            // statusBarMessage
            // 
            this.statusBarMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.statusBarMessage.BackColor = System.Drawing.Color.White;
            this.statusBarMessage.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarMessage.BeforeTouchSize = new System.Drawing.Size(21, 22);
            this.statusBarMessage.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarMessage.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Justify;
            this.statusBarMessage.Location = new System.Drawing.Point(0, 0);
            this.statusBarMessage.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarMessage.Name = "statusBarMessage";
            this.statusBarMessage.PreferredSize = new System.Drawing.Size(253, 19);
            this.statusBarMessage.Size = new System.Drawing.Size(21, 22);
            this.statusBarMessage.TabIndex = 18;
            this.statusBarMessage.Text = "All Trades for All Securities for ALL Order Type for ";
            this.statusBarMessage.MouseHover += new System.EventHandler(this.statusBarMessage_MouseHover);
            // 
            // statusBarBuyQuantity
            // 
            this.statusBarBuyQuantity.AutoSize = true;
            this.statusBarBuyQuantity.BackColor = System.Drawing.Color.White;
            this.statusBarBuyQuantity.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarBuyQuantity.BeforeTouchSize = new System.Drawing.Size(100, 22);
            this.statusBarBuyQuantity.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarBuyQuantity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarBuyQuantity.Location = new System.Drawing.Point(21, 0);
            this.statusBarBuyQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarBuyQuantity.Name = "statusBarBuyQuantity";
            this.statusBarBuyQuantity.Size = new System.Drawing.Size(100, 22);
            this.statusBarBuyQuantity.TabIndex = 19;
            this.statusBarBuyQuantity.Text = "B Q/L:0";
            // 
            // statusBarBuyValue
            // 
            this.statusBarBuyValue.AutoSize = true;
            this.statusBarBuyValue.BackColor = System.Drawing.Color.White;
            this.statusBarBuyValue.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarBuyValue.BeforeTouchSize = new System.Drawing.Size(170, 22);
            this.statusBarBuyValue.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarBuyValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarBuyValue.Location = new System.Drawing.Point(121, 0);
            this.statusBarBuyValue.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarBuyValue.Name = "statusBarBuyValue";
            this.statusBarBuyValue.Size = new System.Drawing.Size(170, 22);
            this.statusBarBuyValue.TabIndex = 20;
            this.statusBarBuyValue.Text = "B Val: 0.00";
            // 
            // statusBarBuyATP
            // 
            this.statusBarBuyATP.AutoSize = true;
            this.statusBarBuyATP.BackColor = System.Drawing.Color.White;
            this.statusBarBuyATP.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarBuyATP.BeforeTouchSize = new System.Drawing.Size(125, 22);
            this.statusBarBuyATP.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarBuyATP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarBuyATP.Location = new System.Drawing.Point(291, 0);
            this.statusBarBuyATP.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarBuyATP.Name = "statusBarBuyATP";
            this.statusBarBuyATP.Size = new System.Drawing.Size(125, 22);
            this.statusBarBuyATP.TabIndex = 21;
            this.statusBarBuyATP.Text = "B ATP: 0.00";
            // 
            // statusBarSellQuantity
            // 
            this.statusBarSellQuantity.AutoSize = true;
            this.statusBarSellQuantity.BackColor = System.Drawing.Color.White;
            this.statusBarSellQuantity.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarSellQuantity.BeforeTouchSize = new System.Drawing.Size(100, 22);
            this.statusBarSellQuantity.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarSellQuantity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarSellQuantity.Location = new System.Drawing.Point(416, 0);
            this.statusBarSellQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarSellQuantity.Name = "statusBarSellQuantity";
            this.statusBarSellQuantity.Size = new System.Drawing.Size(100, 22);
            this.statusBarSellQuantity.TabIndex = 22;
            this.statusBarSellQuantity.Text = "S Q/L:0";
            // 
            // statusBarSellValue
            // 
            this.statusBarSellValue.AutoSize = true;
            this.statusBarSellValue.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarSellValue.BeforeTouchSize = new System.Drawing.Size(170, 22);
            this.statusBarSellValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarSellValue.Location = new System.Drawing.Point(516, 0);
            this.statusBarSellValue.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarSellValue.Name = "statusBarSellValue";
            this.statusBarSellValue.Size = new System.Drawing.Size(170, 22);
            this.statusBarSellValue.TabIndex = 23;
            this.statusBarSellValue.Text = "S Val: 0.00";
            // 
            // statusBarSellATP
            // 
            this.statusBarSellATP.AutoSize = true;
            this.statusBarSellATP.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarSellATP.BeforeTouchSize = new System.Drawing.Size(125, 22);
            this.statusBarSellATP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarSellATP.Location = new System.Drawing.Point(686, 0);
            this.statusBarSellATP.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarSellATP.Name = "statusBarSellATP";
            this.statusBarSellATP.Size = new System.Drawing.Size(125, 22);
            this.statusBarSellATP.TabIndex = 24;
            this.statusBarSellATP.Text = "S ATP: 0.00";
            // 
            // statusBarRowCount
            // 
            this.statusBarRowCount.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.statusBarRowCount.AutoSize = true;
            this.statusBarRowCount.BackColor = System.Drawing.Color.White;
            this.statusBarRowCount.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarRowCount.BeforeTouchSize = new System.Drawing.Size(45, 22);
            this.statusBarRowCount.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarRowCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarRowCount.Location = new System.Drawing.Point(1011, 0);
            this.statusBarRowCount.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarRowCount.Name = "statusBarRowCount";
            this.statusBarRowCount.Size = new System.Drawing.Size(45, 22);
            this.statusBarRowCount.TabIndex = 2;
            this.statusBarRowCount.Text = "0";
            // 
            // statusBarNV
            // 
            this.statusBarNV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarNV.BeforeTouchSize = new System.Drawing.Size(100, 22);
            this.statusBarNV.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarNV.Location = new System.Drawing.Point(811, 0);
            this.statusBarNV.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarNV.Name = "statusBarNV";
            this.statusBarNV.Size = new System.Drawing.Size(100, 22);
            this.statusBarNV.TabIndex = 25;
            this.statusBarNV.Text = "NV:0.00";
            // 
            // statusBarTotVal
            // 
            this.statusBarTotVal.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarTotVal.BeforeTouchSize = new System.Drawing.Size(100, 22);
            this.statusBarTotVal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarTotVal.Location = new System.Drawing.Point(911, 0);
            this.statusBarTotVal.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarTotVal.Name = "statusBarTotVal";
            this.statusBarTotVal.Size = new System.Drawing.Size(100, 22);
            this.statusBarTotVal.TabIndex = 26;
            this.statusBarTotVal.Text = "TV:0.00";
            // 
            // TradesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 345);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlFilterBarData);
            this.Controls.Add(this.pnlStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(100, 5);
            this.Name = "TradesForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Trades";
            this.Activated += new System.EventHandler(this.TradesForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TradesForm_FormClosing);
            this.Load += new System.EventHandler(this.TradesForm_Load);
            this.Shown += new System.EventHandler(this.TradesForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradesForm_KeyDown);
            this.Resize += new System.EventHandler(this.TradesForm_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTradeDetails)).EndInit();
            this.pnlFilterBarData.ResumeLayout(false);
            this.pnlFilterBarData.PerformLayout();
            this.pnlStatusBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarTrades)).EndInit();
            this.statusBarTrades.ResumeLayout(false);
            this.statusBarTrades.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyATP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellATP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarRowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarNV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarTotVal)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion

        private System.Windows.Forms.Panel pnlStatusBar;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarTrades;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarMessage;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarBuyQuantity;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarBuyValue;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarBuyATP;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarSellQuantity;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarSellValue;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarSellATP;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarRowCount;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.ContextMenuStrip cxtTradeDetails;
        private System.Windows.Forms.ToolTip toolTipTradeDetails;
        internal System.Windows.Forms.CheckBox chkAllSec;
        internal System.Windows.Forms.ComboBox cboExchng;
        private System.Windows.Forms.Label lblExchange;
        internal System.Windows.Forms.ComboBox cboInstrumentType;
        internal System.Windows.Forms.ComboBox cboOrderType;
        internal System.Windows.Forms.ComboBox cboBoth;
        internal System.Windows.Forms.ComboBox cboPro;
        private System.Windows.Forms.Label lblinstrument;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.Label lblBS;
        private System.Windows.Forms.Label lblPro;
        private System.Windows.Forms.Label lblFromTime;
        private System.Windows.Forms.Label lblToTime;
        internal System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        internal System.Windows.Forms.DateTimePicker dateTimePickerTo;
        internal System.Windows.Forms.Panel pnlFilterBarData;
        private System.Windows.Forms.ComboBox cboProductType;
        private System.Windows.Forms.ComboBox cboClientCode;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.Label lblOrderPlacedBy;
        private System.Windows.Forms.TextBox txtOrderPlacedBy;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cboSymbol;
        public EltaDor.CustomControls.VirtualGrid grdTradeDetails;
        private Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarNV;
        private Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarTotVal;
    }
}
