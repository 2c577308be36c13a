namespace EltaDor.UI.Forms.View
{
    partial class OrderHistoryDetailsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.cxtMenuOrderHistory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusBarOrderHistory = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarMessage = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanel1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarRowCount = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.OrdersBookFilterpanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboSymbol = new System.Windows.Forms.ComboBox();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cboClientCode = new System.Windows.Forms.ComboBox();
            this.cboOrderStatus = new System.Windows.Forms.ComboBox();
            this.lblOrderPlacedBy = new System.Windows.Forms.Label();
            this.txtOrderPlacedBy = new System.Windows.Forms.TextBox();
            this.TodateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.FromdateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.lblToTime = new System.Windows.Forms.Label();
            this.lblFromTime = new System.Windows.Forms.Label();
            this.lblOrderStatus = new System.Windows.Forms.Label();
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdOrderHistory = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarOrderHistory)).BeginInit();
            this.statusBarOrderHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel1)).BeginInit();
            this.statusBarAdvPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarRowCount)).BeginInit();
            this.OrdersBookFilterpanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // cxtMenuOrderHistory
            // 
            this.cxtMenuOrderHistory.Name = "cxtMenuOrderHistory";
            this.cxtMenuOrderHistory.Size = new System.Drawing.Size(61, 4);
            // 
            // statusBarOrderHistory
            // 
            this.statusBarOrderHistory.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarOrderHistory.BeforeTouchSize = new System.Drawing.Size(984, 22);
            this.statusBarOrderHistory.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.statusBarOrderHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.statusBarOrderHistory.Controls.Add(this.statusBarMessage);
            this.statusBarOrderHistory.Controls.Add(this.statusBarAdvPanel1);
            this.statusBarOrderHistory.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarOrderHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarOrderHistory.Location = new System.Drawing.Point(0, 287);
            this.statusBarOrderHistory.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarOrderHistory.Name = "statusBarOrderHistory";
            this.statusBarOrderHistory.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarOrderHistory.Size = new System.Drawing.Size(984, 22);
            this.statusBarOrderHistory.Spacing = new System.Drawing.Size(0, 0);
            this.statusBarOrderHistory.TabIndex = 2;
            // 
            // statusBarMessage
            // 
            this.statusBarMessage.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarMessage.BeforeTouchSize = new System.Drawing.Size(867, 22);
            this.statusBarMessage.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Justify;
            this.statusBarMessage.Location = new System.Drawing.Point(0, 0);
            this.statusBarMessage.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarMessage.Name = "statusBarMessage";
            this.statusBarMessage.PreferredSize = new System.Drawing.Size(628, 14);
            this.statusBarMessage.Size = new System.Drawing.Size(867, 22);
            this.statusBarMessage.TabIndex = 2;
            this.statusBarMessage.Text = null;
            // 
            // statusBarAdvPanel1
            // 
            this.statusBarAdvPanel1.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.statusBarAdvPanel1.BeforeTouchSize = new System.Drawing.Size(100, 22);
            this.statusBarAdvPanel1.Controls.Add(this.statusBarRowCount);
            this.statusBarAdvPanel1.Location = new System.Drawing.Point(867, 0);
            this.statusBarAdvPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarAdvPanel1.Name = "statusBarAdvPanel1";
            this.statusBarAdvPanel1.Size = new System.Drawing.Size(100, 22);
            this.statusBarAdvPanel1.TabIndex = 0;
            this.statusBarAdvPanel1.Text = null;
            // 
            // statusBarRowCount
            // 
            this.statusBarRowCount.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarRowCount.BeforeTouchSize = new System.Drawing.Size(106, 22);
            this.statusBarRowCount.Location = new System.Drawing.Point(-2, -2);
            this.statusBarRowCount.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarRowCount.Name = "statusBarRowCount";
            this.statusBarRowCount.Size = new System.Drawing.Size(106, 22);
            this.statusBarRowCount.TabIndex = 1;
            this.statusBarRowCount.Text = "0";
            // 
            // OrdersBookFilterpanel
            // 
            this.OrdersBookFilterpanel.AutoSize = true;
            this.OrdersBookFilterpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OrdersBookFilterpanel.Controls.Add(this.label1);
            this.OrdersBookFilterpanel.Controls.Add(this.cboSymbol);
            this.OrdersBookFilterpanel.Controls.Add(this.lblClientCode);
            this.OrdersBookFilterpanel.Controls.Add(this.cboClientCode);
            this.OrdersBookFilterpanel.Controls.Add(this.cboOrderStatus);
            this.OrdersBookFilterpanel.Controls.Add(this.lblOrderPlacedBy);
            this.OrdersBookFilterpanel.Controls.Add(this.txtOrderPlacedBy);
            this.OrdersBookFilterpanel.Controls.Add(this.TodateTimePicker);
            this.OrdersBookFilterpanel.Controls.Add(this.FromdateTimePicker);
            this.OrdersBookFilterpanel.Controls.Add(this.lblToTime);
            this.OrdersBookFilterpanel.Controls.Add(this.lblFromTime);
            this.OrdersBookFilterpanel.Controls.Add(this.lblOrderStatus);
            this.OrdersBookFilterpanel.Controls.Add(this.lblPro);
            this.OrdersBookFilterpanel.Controls.Add(this.lblBS);
            this.OrdersBookFilterpanel.Controls.Add(this.lblOrder);
            this.OrdersBookFilterpanel.Controls.Add(this.lblinstrument);
            this.OrdersBookFilterpanel.Controls.Add(this.cboPro);
            this.OrdersBookFilterpanel.Controls.Add(this.cboBoth);
            this.OrdersBookFilterpanel.Controls.Add(this.cboOrderType);
            this.OrdersBookFilterpanel.Controls.Add(this.cboInstrumentType);
            this.OrdersBookFilterpanel.Controls.Add(this.lblExchange);
            this.OrdersBookFilterpanel.Controls.Add(this.cboExchng);
            this.OrdersBookFilterpanel.Controls.Add(this.chkAllSec);
            this.OrdersBookFilterpanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.OrdersBookFilterpanel.Location = new System.Drawing.Point(0, 0);
            this.OrdersBookFilterpanel.Name = "OrdersBookFilterpanel";
            this.OrdersBookFilterpanel.Size = new System.Drawing.Size(984, 59);
            this.OrdersBookFilterpanel.TabIndex = 4;
            this.OrdersBookFilterpanel.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(306, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Scrip";
            // 
            // cboSymbol
            // 
            this.cboSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSymbol.FormattingEnabled = true;
            this.cboSymbol.Location = new System.Drawing.Point(342, 5);
            this.cboSymbol.Name = "cboSymbol";
            this.cboSymbol.Size = new System.Drawing.Size(222, 21);
            this.cboSymbol.TabIndex = 8;
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(126, 35);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(58, 13);
            this.lblClientCode.TabIndex = 15;
            this.lblClientCode.Text = "Client&Code";
            // 
            // cboClientCode
            // 
            this.cboClientCode.FormattingEnabled = true;
            this.cboClientCode.Location = new System.Drawing.Point(186, 31);
            this.cboClientCode.Name = "cboClientCode";
            this.cboClientCode.Size = new System.Drawing.Size(142, 21);
            this.cboClientCode.TabIndex = 16;
            // 
            // cboOrderStatus
            // 
            this.cboOrderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderStatus.FormattingEnabled = true;
            this.cboOrderStatus.Items.AddRange(new object[] {
            "(All)",
            "Inprocess",
            "Accepted",
            "Executed",
            "Cancelled",
            "Traded",
            "Rejected"});
            this.cboOrderStatus.Location = new System.Drawing.Point(415, 31);
            this.cboOrderStatus.Name = "cboOrderStatus";
            this.cboOrderStatus.Size = new System.Drawing.Size(101, 21);
            this.cboOrderStatus.TabIndex = 19;
            // 
            // lblOrderPlacedBy
            // 
            this.lblOrderPlacedBy.AutoSize = true;
            this.lblOrderPlacedBy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderPlacedBy.Location = new System.Drawing.Point(621, 34);
            this.lblOrderPlacedBy.Name = "lblOrderPlacedBy";
            this.lblOrderPlacedBy.Size = new System.Drawing.Size(100, 13);
            this.lblOrderPlacedBy.TabIndex = 22;
            this.lblOrderPlacedBy.Text = "Order &Placed By";
            // 
            // txtOrderPlacedBy
            // 
            this.txtOrderPlacedBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrderPlacedBy.Location = new System.Drawing.Point(721, 31);
            this.txtOrderPlacedBy.MaxLength = 16;
            this.txtOrderPlacedBy.Name = "txtOrderPlacedBy";
            this.txtOrderPlacedBy.Size = new System.Drawing.Size(116, 20);
            this.txtOrderPlacedBy.TabIndex = 0;
            // 
            // TodateTimePicker
            // 
            this.TodateTimePicker.CustomFormat = "HH:mm:ss";
            this.TodateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TodateTimePicker.Location = new System.Drawing.Point(767, 6);
            this.TodateTimePicker.Name = "TodateTimePicker";
            this.TodateTimePicker.ShowUpDown = true;
            this.TodateTimePicker.Size = new System.Drawing.Size(87, 20);
            this.TodateTimePicker.TabIndex = 12;
            this.TodateTimePicker.Value = new System.DateTime(2007, 6, 22, 23, 59, 59, 0);
            // 
            // FromdateTimePicker
            // 
            this.FromdateTimePicker.CustomFormat = "HH:mm:ss";
            this.FromdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FromdateTimePicker.Location = new System.Drawing.Point(633, 6);
            this.FromdateTimePicker.Name = "FromdateTimePicker";
            this.FromdateTimePicker.ShowUpDown = true;
            this.FromdateTimePicker.Size = new System.Drawing.Size(87, 20);
            this.FromdateTimePicker.TabIndex = 10;
            this.FromdateTimePicker.Value = new System.DateTime(2007, 6, 22, 1, 30, 0, 0);
            // 
            // lblToTime
            // 
            this.lblToTime.AutoSize = true;
            this.lblToTime.Location = new System.Drawing.Point(719, 9);
            this.lblToTime.Name = "lblToTime";
            this.lblToTime.Size = new System.Drawing.Size(46, 13);
            this.lblToTime.TabIndex = 11;
            this.lblToTime.Text = "T&o Time";
            // 
            // lblFromTime
            // 
            this.lblFromTime.AutoSize = true;
            this.lblFromTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromTime.Location = new System.Drawing.Point(564, 9);
            this.lblFromTime.Name = "lblFromTime";
            this.lblFromTime.Size = new System.Drawing.Size(68, 13);
            this.lblFromTime.TabIndex = 9;
            this.lblFromTime.Text = "&From Time";
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.AutoSize = true;
            this.lblOrderStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderStatus.Location = new System.Drawing.Point(330, 34);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.Size = new System.Drawing.Size(80, 13);
            this.lblOrderStatus.TabIndex = 17;
            this.lblOrderStatus.Text = "Order &Status";
            // 
            // lblPro
            // 
            this.lblPro.AutoSize = true;
            this.lblPro.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPro.Location = new System.Drawing.Point(1, 34);
            this.lblPro.Name = "lblPro";
            this.lblPro.Size = new System.Drawing.Size(46, 13);
            this.lblPro.TabIndex = 13;
            this.lblPro.Text = "&Pro/Cli";
            // 
            // lblBS
            // 
            this.lblBS.AutoSize = true;
            this.lblBS.Location = new System.Drawing.Point(519, 34);
            this.lblBS.Name = "lblBS";
            this.lblBS.Size = new System.Drawing.Size(26, 13);
            this.lblBS.TabIndex = 20;
            this.lblBS.Text = "&B/S";
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrder.Location = new System.Drawing.Point(572, 8);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(60, 13);
            this.lblOrder.TabIndex = 11;
            this.lblOrder.Text = "Ord &Type";
            this.lblOrder.Visible = false;
            // 
            // lblinstrument
            // 
            this.lblinstrument.AutoSize = true;
            this.lblinstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblinstrument.Location = new System.Drawing.Point(149, 8);
            this.lblinstrument.Name = "lblinstrument";
            this.lblinstrument.Size = new System.Drawing.Size(66, 13);
            this.lblinstrument.TabIndex = 5;
            this.lblinstrument.Text = "&Instr Type";
            // 
            // cboPro
            // 
            this.cboPro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPro.FormattingEnabled = true;
            this.cboPro.Items.AddRange(new object[] {
            "(All)",
            "PRO",
            "CLI"});
            this.cboPro.Location = new System.Drawing.Point(63, 31);
            this.cboPro.Name = "cboPro";
            this.cboPro.Size = new System.Drawing.Size(61, 21);
            this.cboPro.TabIndex = 14;
            // 
            // cboBoth
            // 
            this.cboBoth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoth.FormattingEnabled = true;
            this.cboBoth.Items.AddRange(new object[] {
            "B",
            "S",
            "Both"});
            this.cboBoth.Location = new System.Drawing.Point(551, 31);
            this.cboBoth.Name = "cboBoth";
            this.cboBoth.Size = new System.Drawing.Size(61, 21);
            this.cboBoth.TabIndex = 21;
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.Items.AddRange(new object[] {
            "(All)",
            "RL",
            "ST",
            "SL",
            "NT",
            "OL",
            "MKT",
            "AU",
            "MIT"});
            this.cboOrderType.Location = new System.Drawing.Point(641, 5);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(61, 21);
            this.cboOrderType.TabIndex = 4;
            this.cboOrderType.Visible = false;
            // 
            // cboInstrumentType
            // 
            this.cboInstrumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrumentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstrumentType.FormattingEnabled = true;
            this.cboInstrumentType.Location = new System.Drawing.Point(215, 5);
            this.cboInstrumentType.Name = "cboInstrumentType";
            this.cboInstrumentType.Size = new System.Drawing.Size(90, 21);
            this.cboInstrumentType.TabIndex = 6;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(1, 8);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(62, 13);
            this.lblExchange.TabIndex = 3;
            this.lblExchange.Text = "&Exchange";
            // 
            // cboExchng
            // 
            this.cboExchng.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchng.FormattingEnabled = true;
            this.cboExchng.Items.AddRange(new object[] {
            "NSE",
            "BSE",
            "NSE+BSE"});
            this.cboExchng.Location = new System.Drawing.Point(63, 5);
            this.cboExchng.Name = "cboExchng";
            this.cboExchng.Size = new System.Drawing.Size(85, 21);
            this.cboExchng.TabIndex = 4;
            // 
            // chkAllSec
            // 
            this.chkAllSec.AutoSize = true;
            this.chkAllSec.Location = new System.Drawing.Point(5, 22);
            this.chkAllSec.Name = "chkAllSec";
            this.chkAllSec.Size = new System.Drawing.Size(59, 17);
            this.chkAllSec.TabIndex = 2;
            this.chkAllSec.Text = "&All Sec";
            this.chkAllSec.UseVisualStyleBackColor = true;
            this.chkAllSec.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdOrderHistory);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 228);
            this.panel1.TabIndex = 5;
            // 
            // grdOrderHistory
            // 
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
            this.grdOrderHistory.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdOrderHistory.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdOrderHistory.DataSource = null;
            this.grdOrderHistory.DefaultRowHeight = 15;
            this.grdOrderHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOrderHistory.HScrollPixel = true;
            this.grdOrderHistory.IsParentFormActive = false;
            this.grdOrderHistory.Location = new System.Drawing.Point(0, 0);
            this.grdOrderHistory.Name = "grdOrderHistory";
            this.grdOrderHistory.Properties.DisplayHorzLines = false;
            this.grdOrderHistory.Properties.DisplayVertLines = false;
            this.grdOrderHistory.Properties.ForceImmediateRepaint = false;
            this.grdOrderHistory.Properties.MarkColHeader = false;
            this.grdOrderHistory.Properties.MarkRowHeader = false;
            this.grdOrderHistory.Properties.RowHeaders = false;
            this.grdOrderHistory.ReadOnly = true;
            this.grdOrderHistory.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 15)});
            this.grdOrderHistory.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
            this.grdOrderHistory.Size = new System.Drawing.Size(984, 228);
            this.grdOrderHistory.SmartSizeBox = false;
            this.grdOrderHistory.TabIndex = 2;
            this.grdOrderHistory.Text = " ";
            this.grdOrderHistory.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            // 
            // OrderHistoryDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(984, 309);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.OrdersBookFilterpanel);
            this.Controls.Add(this.statusBarOrderHistory);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(89, 91);
            this.Name = "OrderHistoryDetailsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Order History";
            this.Activated += new System.EventHandler(this.OrderHistoryDetailsForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderHistoryDetailsForm_FormClosing);
            this.Load += new System.EventHandler(this.OrderHistoryDetails_Load);
            this.Shown += new System.EventHandler(this.OrderHistoryDetailsForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderHistoryDetailsForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarOrderHistory)).EndInit();
            this.statusBarOrderHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel1)).EndInit();
            this.statusBarAdvPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarRowCount)).EndInit();
            this.OrdersBookFilterpanel.ResumeLayout(false);
            this.OrdersBookFilterpanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarOrderHistory;
        private System.Windows.Forms.ContextMenuStrip cxtMenuOrderHistory;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarMessage;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel1;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarRowCount;
        internal System.Windows.Forms.Panel OrdersBookFilterpanel;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cboSymbol;
        private System.Windows.Forms.Label lblClientCode;
        internal System.Windows.Forms.ComboBox cboClientCode;
        internal System.Windows.Forms.ComboBox cboOrderStatus;
        private System.Windows.Forms.Label lblOrderPlacedBy;
        private System.Windows.Forms.TextBox txtOrderPlacedBy;
        internal System.Windows.Forms.DateTimePicker TodateTimePicker;
        internal System.Windows.Forms.DateTimePicker FromdateTimePicker;
        private System.Windows.Forms.Label lblToTime;
        private System.Windows.Forms.Label lblFromTime;
        private System.Windows.Forms.Label lblOrderStatus;
        private System.Windows.Forms.Label lblPro;
        private System.Windows.Forms.Label lblBS;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.Label lblinstrument;
        internal System.Windows.Forms.ComboBox cboPro;
        internal System.Windows.Forms.ComboBox cboBoth;
        internal System.Windows.Forms.ComboBox cboOrderType;
        internal System.Windows.Forms.ComboBox cboInstrumentType;
        private System.Windows.Forms.Label lblExchange;
        internal System.Windows.Forms.ComboBox cboExchng;
        internal System.Windows.Forms.CheckBox chkAllSec;
        private System.Windows.Forms.Panel panel1;
        private EltaDor.CustomControls.VirtualGrid grdOrderHistory;
    }
}
