using EltaDor.Framework.Interfaces;

namespace EltaDor.UI.Forms.Base
{
    public partial class MainForm : BaseForm, ICustomize
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            //
            // tabPageSystem
            //
            this.tabPageSystem.Text = "System Msg";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // lstSystemMessage
            // 
            this.lstSystemMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSystemMessage.Location = new System.Drawing.Point(0, 0);
            this.lstSystemMessage.Name = "lstSystemMessage";
            this.lstSystemMessage.Size = new System.Drawing.Size(929, 82);
            this.lstSystemMessage.TabIndex = 22;
            this.lstSystemMessage.Text = "elementHost1";
            this.lstSystemMessage.Child = null;
            // 
            // pnlMdepth
            // 
            this.pnlMdepth.Controls.Add(this.tableLayoutPanel1);
            this.pnlMdepth.Controls.Add(this.panel3);
            this.pnlMdepth.Controls.Add(this.panel2);
            this.pnlMdepth.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMdepth.Location = new System.Drawing.Point(937, 0);
            this.pnlMdepth.Name = "pnlMdepth";
            this.pnlMdepth.Size = new System.Drawing.Size(250, 109);
            this.pnlMdepth.TabIndex = 66;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.grdBuySellInfo, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 73);
            this.tableLayoutPanel1.TabIndex = 189;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.lblGainOrLoss);
            this.panel3.Controls.Add(this.lblQtyValue);
            this.panel3.Controls.Add(this.lblGainLossValue);
            this.panel3.Controls.Add(this.lblQty);
            this.panel3.Controls.Add(this.lblM2M);
            this.panel3.Controls.Add(this.lblM2MValue);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 91);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(250, 18);
            this.panel3.TabIndex = 188;
            // 
            // lblGainOrLoss
            // 
            this.lblGainOrLoss.AutoSize = true;
            this.lblGainOrLoss.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblGainOrLoss.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGainOrLoss.Location = new System.Drawing.Point(166, -1);
            this.lblGainOrLoss.Name = "lblGainOrLoss";
            this.lblGainOrLoss.Size = new System.Drawing.Size(28, 13);
            this.lblGainOrLoss.TabIndex = 183;
            this.lblGainOrLoss.Text = "BPL:";
            // 
            // lblQtyValue
            // 
            this.lblQtyValue.AutoSize = true;
            this.lblQtyValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblQtyValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblQtyValue.Location = new System.Drawing.Point(129, -1);
            this.lblQtyValue.Name = "lblQtyValue";
            this.lblQtyValue.Size = new System.Drawing.Size(0, 13);
            this.lblQtyValue.TabIndex = 180;
            // 
            // lblGainLossValue
            // 
            this.lblGainLossValue.AutoSize = true;
            this.lblGainLossValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblGainLossValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGainLossValue.Location = new System.Drawing.Point(191, -1);
            this.lblGainLossValue.Name = "lblGainLossValue";
            this.lblGainLossValue.Size = new System.Drawing.Size(0, 13);
            this.lblGainLossValue.TabIndex = 184;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblQty.Location = new System.Drawing.Point(75, -1);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(58, 13);
            this.lblQty.TabIndex = 179;
            this.lblQty.Text = "Open Qty:";
            // 
            // lblM2M
            // 
            this.lblM2M.AutoSize = true;
            this.lblM2M.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblM2M.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblM2M.Location = new System.Drawing.Point(-2, -1);
            this.lblM2M.Name = "lblM2M";
            this.lblM2M.Size = new System.Drawing.Size(33, 13);
            this.lblM2M.TabIndex = 181;
            this.lblM2M.Text = "M2M:";
            // 
            // lblM2MValue
            // 
            this.lblM2MValue.AutoSize = true;
            this.lblM2MValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblM2MValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblM2MValue.Location = new System.Drawing.Point(28, -1);
            this.lblM2MValue.Name = "lblM2MValue";
            this.lblM2MValue.Size = new System.Drawing.Size(0, 13);
            this.lblM2MValue.TabIndex = 182;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.picTrendIndicator);
            this.panel2.Controls.Add(this.lblLTQ);
            this.panel2.Controls.Add(this.lblLTQValue);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(250, 18);
            this.panel2.TabIndex = 186;
            // 
            // picTrendIndicator
            // 
            this.picTrendIndicator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picTrendIndicator.Location = new System.Drawing.Point(-1, 0);
            this.picTrendIndicator.Name = "picTrendIndicator";
            this.picTrendIndicator.Size = new System.Drawing.Size(18, 18);
            this.picTrendIndicator.TabIndex = 176;
            this.picTrendIndicator.TabStop = false;
            // 
            // lblLTQ
            // 
            this.lblLTQ.AutoSize = true;
            this.lblLTQ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLTQ.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLTQ.Location = new System.Drawing.Point(14, 0);
            this.lblLTQ.Name = "lblLTQ";
            this.lblLTQ.Size = new System.Drawing.Size(62, 13);
            this.lblLTQ.TabIndex = 138;
            this.lblLTQ.Text = "Last Trade:";
            // 
            // lblLTQValue
            // 
            this.lblLTQValue.AutoSize = true;
            this.lblLTQValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLTQValue.ForeColor = System.Drawing.Color.Black;
            this.lblLTQValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLTQValue.Location = new System.Drawing.Point(73, 0);
            this.lblLTQValue.Name = "lblLTQValue";
            this.lblLTQValue.Size = new System.Drawing.Size(0, 13);
            this.lblLTQValue.TabIndex = 155;
            // 
            // btnActiveClient
            // 
            this.btnActiveClient.Enabled = false;
            this.btnActiveClient.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnActiveClient.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActiveClient.Location = new System.Drawing.Point(651, 0);
            this.btnActiveClient.Name = "btnActiveClient";
            this.btnActiveClient.Size = new System.Drawing.Size(50, 20);
            this.btnActiveClient.TabIndex = 54;
            this.btnActiveClient.Text = "Active";
            this.btnActiveClient.UseVisualStyleBackColor = true;
            this.btnActiveClient.Visible = false;
            this.btnActiveClient.Click += new System.EventHandler(this.btnActiveClient_Click);
            // 
            // cboActiveClient
            // 
            this.cboActiveClient.BackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.cboActiveClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboActiveClient.FormattingEnabled = true;
            this.cboActiveClient.ItemHeight = 13;
            this.cboActiveClient.Location = new System.Drawing.Point(536, 0);
            this.cboActiveClient.MaxLength = 15;
            this.cboActiveClient.Name = "cboActiveClient";
            this.cboActiveClient.Size = new System.Drawing.Size(114, 21);
            this.cboActiveClient.TabIndex = 44;
            this.cboActiveClient.Visible = false;
            this.cboActiveClient.SelectedIndexChanged += new System.EventHandler(this.cboActiveClient_SelectedIndexChanged);
            this.cboActiveClient.Click += new System.EventHandler(this.cboActiveClient_Click); 
            this.cboActiveClient.Enter += new System.EventHandler(this.cboActiveClient_Enter);
            this.cboActiveClient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboActiveClient_KeyDown);
            this.cboActiveClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboActiveClient_KeyPress);
            this.cboActiveClient.Leave += new System.EventHandler(this.cboActiveClient_Leave);
            this.cboActiveClient.MouseHover += new System.EventHandler(this.cboActiveClient_MouseHover);
            // 
            // lblActiveClientmane
            // 
            this.lblActiveClientmane.AutoSize = true;
            this.lblActiveClientmane.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveClientmane.Location = new System.Drawing.Point(705, 3);
            this.lblActiveClientmane.Name = "lblActiveClientmane";
            this.lblActiveClientmane.Size = new System.Drawing.Size(0, 16);
            this.lblActiveClientmane.TabIndex = 46;
            this.lblActiveClientmane.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusBarAdv1
            // 
            this.statusBarAdv1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.statusBarAdv1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.statusBarAdv1.BeforeTouchSize = new System.Drawing.Size(1187, 25);
            this.statusBarAdv1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;           
            this.statusBarAdv1.Controls.Add(this.sbSpeechRecognizer);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlMessage);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlNSE_NV);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlFONSE_NV);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlBSE_NV);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlFOBSE_NV);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlCDNSE_NV);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlCDBSE_NV);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlNCDEX_NV);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlMCX_NV);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlMCXSX_NV);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlTS);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlFS);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlIVR);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanelSEBIRegNo);
            this.statusBarAdv1.Controls.Add(this.sbAdvPnlBuiltBy_NV);
            this.statusBarAdv1.Controls.Add(this.AvlMargin);            
            this.statusBarAdv1.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarAdv1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarAdv1.Location = new System.Drawing.Point(0, 717);
            this.statusBarAdv1.Name = "statusBarAdv1";
            this.statusBarAdv1.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarAdv1.Size = new System.Drawing.Size(1187, 25);
            this.statusBarAdv1.Spacing = new System.Drawing.Size(2, 2);
            this.statusBarAdv1.TabIndex = 38;
            // 
            // sbSpeechRecognizer
            // 
            this.sbSpeechRecognizer.BackColor = System.Drawing.Color.Transparent;
            this.sbSpeechRecognizer.BeforeTouchSize = new System.Drawing.Size(90, 19);
            this.sbSpeechRecognizer.Border3DStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.sbSpeechRecognizer.BorderColor = System.Drawing.Color.Transparent;
            this.sbSpeechRecognizer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbSpeechRecognizer.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.sbSpeechRecognizer.Icon = ((System.Drawing.Icon)(resources.GetObject("sbSpeechRecognizer.Icon")));
            this.sbSpeechRecognizer.Location = new System.Drawing.Point(0, 2);
            this.sbSpeechRecognizer.Margin = new System.Windows.Forms.Padding(0);
            this.sbSpeechRecognizer.Name = "sbSpeechRecognizer";
            this.sbSpeechRecognizer.Size = new System.Drawing.Size(90, 19);
            this.sbSpeechRecognizer.TabIndex = 25;
            this.sbSpeechRecognizer.Text = "Voice Control";
            this.sbSpeechRecognizer.Click += new System.EventHandler(this.sbSpeechRecognizer_Click);
            // 
            // sbAdvPnlMessage
            // 
            this.sbAdvPnlMessage.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlMessage.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlMessage.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.sbAdvPnlMessage.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlMessage.Location = new System.Drawing.Point(92, 2);
            this.sbAdvPnlMessage.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlMessage.Name = "sbAdvPnlMessage";
            this.sbAdvPnlMessage.Size = new System.Drawing.Size(8, 19);
            this.sbAdvPnlMessage.SizeToContent = true;
            this.sbAdvPnlMessage.TabIndex = 1;
            this.sbAdvPnlMessage.Text = null;
            this.sbAdvPnlMessage.ToolTip = "Logged In User Id";
            // 
            // sbAdvPnlNSE_NV
            // 
            this.sbAdvPnlNSE_NV.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlNSE_NV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlNSE_NV.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.sbAdvPnlNSE_NV.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlNSE_NV.Location = new System.Drawing.Point(102, 2);
            this.sbAdvPnlNSE_NV.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlNSE_NV.Name = "sbAdvPnlNSE_NV";
            this.sbAdvPnlNSE_NV.Size = new System.Drawing.Size(8, 19);
            this.sbAdvPnlNSE_NV.SizeToContent = true;
            this.sbAdvPnlNSE_NV.TabIndex = 1;
            this.sbAdvPnlNSE_NV.Text = null;
            this.sbAdvPnlNSE_NV.ToolTip = "NSE Net Value";
            // 
            // sbAdvPnlFONSE_NV
            // 
            this.sbAdvPnlFONSE_NV.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlFONSE_NV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlFONSE_NV.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.sbAdvPnlFONSE_NV.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlFONSE_NV.Location = new System.Drawing.Point(112, 2);
            this.sbAdvPnlFONSE_NV.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlFONSE_NV.Name = "sbAdvPnlFONSE_NV";
            this.sbAdvPnlFONSE_NV.Size = new System.Drawing.Size(8, 19);
            this.sbAdvPnlFONSE_NV.SizeToContent = true;
            this.sbAdvPnlFONSE_NV.TabIndex = 9;
            this.sbAdvPnlFONSE_NV.Text = null;
            this.sbAdvPnlFONSE_NV.ToolTip = "FONSE Net Value";
            // 
            // sbAdvPnlBSE_NV
            // 
            this.sbAdvPnlBSE_NV.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlBSE_NV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlBSE_NV.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.sbAdvPnlBSE_NV.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlBSE_NV.Location = new System.Drawing.Point(122, 2);
            this.sbAdvPnlBSE_NV.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlBSE_NV.Name = "sbAdvPnlBSE_NV";
            this.sbAdvPnlBSE_NV.Size = new System.Drawing.Size(8, 19);
            this.sbAdvPnlBSE_NV.SizeToContent = true;
            this.sbAdvPnlBSE_NV.TabIndex = 7;
            this.sbAdvPnlBSE_NV.Text = null;
            this.sbAdvPnlBSE_NV.ToolTip = "BSE Net Value";
            // 
            // sbAdvPnlFOBSE_NV
            // 
            this.sbAdvPnlFOBSE_NV.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlFOBSE_NV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlFOBSE_NV.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.sbAdvPnlFOBSE_NV.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlFOBSE_NV.Location = new System.Drawing.Point(132, 2);
            this.sbAdvPnlFOBSE_NV.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlFOBSE_NV.Name = "sbAdvPnlFOBSE_NV";
            this.sbAdvPnlFOBSE_NV.Size = new System.Drawing.Size(8, 19);
            this.sbAdvPnlFOBSE_NV.SizeToContent = true;
            this.sbAdvPnlFOBSE_NV.TabIndex = 22;
            this.sbAdvPnlFOBSE_NV.Text = null;
            this.sbAdvPnlFOBSE_NV.ToolTip = "FOBSE Net Value";
            // 
            // sbAdvPnlCDNSE_NV
            // 
            this.sbAdvPnlCDNSE_NV.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlCDNSE_NV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlCDNSE_NV.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.sbAdvPnlCDNSE_NV.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlCDNSE_NV.Location = new System.Drawing.Point(142, 2);
            this.sbAdvPnlCDNSE_NV.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlCDNSE_NV.Name = "sbAdvPnlCDNSE_NV";
            this.sbAdvPnlCDNSE_NV.Size = new System.Drawing.Size(8, 19);
            this.sbAdvPnlCDNSE_NV.SizeToContent = true;
            this.sbAdvPnlCDNSE_NV.TabIndex = 20;
            this.sbAdvPnlCDNSE_NV.Text = null;
            this.sbAdvPnlCDNSE_NV.ToolTip = "CDNSE Net Value";
            // 
            // sbAdvPnlCDBSE_NV
            // 
            this.sbAdvPnlCDBSE_NV.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlCDBSE_NV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlCDBSE_NV.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.sbAdvPnlCDBSE_NV.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlCDBSE_NV.Location = new System.Drawing.Point(152, 2);
            this.sbAdvPnlCDBSE_NV.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlCDBSE_NV.Name = "sbAdvPnlCDBSE_NV";
            this.sbAdvPnlCDBSE_NV.Size = new System.Drawing.Size(8, 19);
            this.sbAdvPnlCDBSE_NV.SizeToContent = true;
            this.sbAdvPnlCDBSE_NV.TabIndex = 21;
            this.sbAdvPnlCDBSE_NV.Text = null;
            this.sbAdvPnlCDBSE_NV.ToolTip = "CDBSE Net Value";
            // 
            // sbAdvPnlNCDEX_NV
            // 
            this.sbAdvPnlNCDEX_NV.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlNCDEX_NV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlNCDEX_NV.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.sbAdvPnlNCDEX_NV.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlNCDEX_NV.Location = new System.Drawing.Point(162, 2);
            this.sbAdvPnlNCDEX_NV.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlNCDEX_NV.Name = "sbAdvPnlNCDEX_NV";
            this.sbAdvPnlNCDEX_NV.Size = new System.Drawing.Size(8, 19);
            this.sbAdvPnlNCDEX_NV.SizeToContent = true;
            this.sbAdvPnlNCDEX_NV.TabIndex = 4;
            this.sbAdvPnlNCDEX_NV.Text = null;
            this.sbAdvPnlNCDEX_NV.ToolTip = "NCDEX Net Value";
            // 
            // sbAdvPnlMCX_NV
            // 
            this.sbAdvPnlMCX_NV.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlMCX_NV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlMCX_NV.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.sbAdvPnlMCX_NV.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlMCX_NV.Location = new System.Drawing.Point(172, 2);
            this.sbAdvPnlMCX_NV.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlMCX_NV.Name = "sbAdvPnlMCX_NV";
            this.sbAdvPnlMCX_NV.Size = new System.Drawing.Size(8, 19);
            this.sbAdvPnlMCX_NV.SizeToContent = true;
            this.sbAdvPnlMCX_NV.TabIndex = 5;
            this.sbAdvPnlMCX_NV.Text = null;
            this.sbAdvPnlMCX_NV.ToolTip = "MCX Net Value";
            // 
            // sbAdvPnlMCXSX_NV
            // 
            this.sbAdvPnlMCXSX_NV.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlMCXSX_NV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlMCXSX_NV.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.sbAdvPnlMCXSX_NV.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlMCXSX_NV.Location = new System.Drawing.Point(182, 2);
            this.sbAdvPnlMCXSX_NV.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlMCXSX_NV.Name = "sbAdvPnlMCXSX_NV";
            this.sbAdvPnlMCXSX_NV.Size = new System.Drawing.Size(8, 19);
            this.sbAdvPnlMCXSX_NV.SizeToContent = true;
            this.sbAdvPnlMCXSX_NV.TabIndex = 3;
            this.sbAdvPnlMCXSX_NV.Text = null;
            this.sbAdvPnlMCXSX_NV.ToolTip = "MCXSX Net Value";
            // 
            // sbAdvPnlTS
            // 
            this.sbAdvPnlTS.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlTS.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlTS.BeforeTouchSize = new System.Drawing.Size(55, 19);
            this.sbAdvPnlTS.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlTS.Controls.Add(this.btnTS);
            this.sbAdvPnlTS.Location = new System.Drawing.Point(192, 2);
            this.sbAdvPnlTS.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlTS.Name = "sbAdvPnlTS";
            this.sbAdvPnlTS.Size = new System.Drawing.Size(55, 19);
            this.sbAdvPnlTS.TabIndex = 0;
            this.sbAdvPnlTS.Text = null;
            this.sbAdvPnlTS.ToolTip = "Trading Server Status";
            // 
            // btnTS
            // 
            this.btnTS.BackColor = System.Drawing.Color.Tomato;
            this.btnTS.FlatAppearance.BorderSize = 0;
            this.btnTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTS.Location = new System.Drawing.Point(0, -4);
            this.btnTS.Name = "btnTS";
            this.btnTS.Size = new System.Drawing.Size(51, 23);
            this.btnTS.TabIndex = 58;
            this.btnTS.TabStop = false;
            this.btnTS.Text = "Trading Connection Status";
            this.btnTS.UseVisualStyleBackColor = false;
            // 
            // sbAdvPnlFS
            // 
            this.sbAdvPnlFS.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlFS.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlFS.BeforeTouchSize = new System.Drawing.Size(75, 19);
            this.sbAdvPnlFS.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlFS.Controls.Add(this.btnFS);
            this.sbAdvPnlFS.Location = new System.Drawing.Point(249, 2);
            this.sbAdvPnlFS.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlFS.Name = "sbAdvPnlFS";
            this.sbAdvPnlFS.Size = new System.Drawing.Size(75, 19);
            this.sbAdvPnlFS.TabIndex = 11;
            this.sbAdvPnlFS.Text = null;
            this.sbAdvPnlFS.ToolTip = "Feed Connection Status";
            // 
            // btnFS
            // 
            this.btnFS.BackColor = System.Drawing.Color.Tomato;
            this.btnFS.FlatAppearance.BorderSize = 0;
            this.btnFS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFS.Location = new System.Drawing.Point(0, -3);
            this.btnFS.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnFS.Name = "btnFS";
            this.btnFS.Size = new System.Drawing.Size(75, 21);
            this.btnFS.TabIndex = 59;
            this.btnFS.TabStop = false;
            this.btnFS.Text = "Feed";
            this.btnFS.UseVisualStyleBackColor = false;
            // 
            // sbAdvPnlIVR
            // 
            this.sbAdvPnlIVR.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlIVR.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlIVR.BeforeTouchSize = new System.Drawing.Size(35, 19);
            this.sbAdvPnlIVR.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlIVR.Controls.Add(this.btnIVR);
            this.sbAdvPnlIVR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbAdvPnlIVR.Location = new System.Drawing.Point(326, 2);
            this.sbAdvPnlIVR.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlIVR.Name = "sbAdvPnlIVR";
            this.sbAdvPnlIVR.Size = new System.Drawing.Size(35, 19);
            this.sbAdvPnlIVR.TabIndex = 12;
            this.sbAdvPnlIVR.Text = null;
            this.sbAdvPnlIVR.ToolTip = "IVR Status";
            // 
            // btnIVR
            // 
            this.btnIVR.BackColor = System.Drawing.Color.MediumAquamarine;
            this.btnIVR.FlatAppearance.BorderSize = 0;
            this.btnIVR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIVR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIVR.Location = new System.Drawing.Point(0, -3);
            this.btnIVR.Name = "btnIVR";
            this.btnIVR.Size = new System.Drawing.Size(33, 21);
            this.btnIVR.TabIndex = 61;
            this.btnIVR.TabStop = false;
            this.btnIVR.Text = "IVR";
            this.btnIVR.UseVisualStyleBackColor = false;
            // 
            // statusBarAdvPanelSEBIRegNo
            // 
            this.statusBarAdvPanelSEBIRegNo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.statusBarAdvPanelSEBIRegNo.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.statusBarAdvPanelSEBIRegNo.BeforeTouchSize = new System.Drawing.Size(8, 19);
            this.statusBarAdvPanelSEBIRegNo.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.statusBarAdvPanelSEBIRegNo.Location = new System.Drawing.Point(363, 2);
            this.statusBarAdvPanelSEBIRegNo.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarAdvPanelSEBIRegNo.Name = "statusBarAdvPanelSEBIRegNo";
            this.statusBarAdvPanelSEBIRegNo.Size = new System.Drawing.Size(8, 19);
            this.statusBarAdvPanelSEBIRegNo.SizeToContent = true;
            this.statusBarAdvPanelSEBIRegNo.TabIndex = 19;
            this.statusBarAdvPanelSEBIRegNo.Text = null;
            this.statusBarAdvPanelSEBIRegNo.ToolTip = "SEBI Registered No";
            // 
            // sbAdvPnlBuiltBy_NV
            // 
            this.sbAdvPnlBuiltBy_NV.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbAdvPnlBuiltBy_NV.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.sbAdvPnlBuiltBy_NV.BeforeTouchSize = new System.Drawing.Size(79, 19);
            this.sbAdvPnlBuiltBy_NV.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbAdvPnlBuiltBy_NV.Location = new System.Drawing.Point(373, 2);
            this.sbAdvPnlBuiltBy_NV.Margin = new System.Windows.Forms.Padding(0);
            this.sbAdvPnlBuiltBy_NV.Name = "sbAdvPnlBuiltBy_NV";
            this.sbAdvPnlBuiltBy_NV.Size = new System.Drawing.Size(79, 19);
            this.sbAdvPnlBuiltBy_NV.SizeToContent = true;
            this.sbAdvPnlBuiltBy_NV.TabIndex = 1;
            this.sbAdvPnlBuiltBy_NV.Text = "Built By: Selvelor";
            this.sbAdvPnlBuiltBy_NV.ToolTip = "Built By Selvelor";
            // 
            // AvlMargin
            // 
            this.AvlMargin.BackColor = System.Drawing.SystemColors.ControlLight;
            this.AvlMargin.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.ControlLight);
            this.AvlMargin.BeforeTouchSize = new System.Drawing.Size(95, 19);
            this.AvlMargin.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.AvlMargin.Controls.Add(this.rchAvailableMargin);
            this.AvlMargin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AvlMargin.Location = new System.Drawing.Point(454, 2);
            this.AvlMargin.Margin = new System.Windows.Forms.Padding(0);
            this.AvlMargin.Name = "AvlMargin";
            this.AvlMargin.Size = new System.Drawing.Size(95, 19);
            this.AvlMargin.SizeToContent = true;
            this.AvlMargin.TabIndex = 23;
            this.AvlMargin.Text = "Available Margin";
            this.AvlMargin.ToolTip = "AvailableMargin";
            this.AvlMargin.Visible = false;
            // 
            // rchAvailableMargin
            // 
            this.rchAvailableMargin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchAvailableMargin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rchAvailableMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rchAvailableMargin.Location = new System.Drawing.Point(0, 0);
            this.rchAvailableMargin.Multiline = false;
            this.rchAvailableMargin.Name = "rchAvailableMargin";
            this.rchAvailableMargin.ReadOnly = true;
            this.rchAvailableMargin.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rchAvailableMargin.Size = new System.Drawing.Size(91, 15);
            this.rchAvailableMargin.TabIndex = 73;
            this.rchAvailableMargin.Text = "";
            this.rchAvailableMargin.Visible = false;
            this.rchAvailableMargin.DoubleClick += new System.EventHandler(this.rchAvailableMargin_DoubleClick);
            this.rchAvailableMargin.MouseHover += new System.EventHandler(this.rchAvailableMargin_MouseHover);
            // 
            // TickerCommonPanel
            // 
            this.TickerCommonPanel.AutoSize = true;
            this.TickerCommonPanel.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.TickerCommonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TickerCommonPanel.ForeColor = System.Drawing.Color.Transparent;
            this.TickerCommonPanel.Location = new System.Drawing.Point(0, 42);
            this.TickerCommonPanel.Name = "TickerCommonPanel";
            this.TickerCommonPanel.Size = new System.Drawing.Size(1187, 0);
            this.TickerCommonPanel.TabIndex = 30;
            // 
            // toolStripEx1
            // 
            this.toolStripEx1.AutoSize = false;
            this.toolStripEx1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.toolStripEx1.BorderStyle = Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.StaticEdge;
            this.toolStripEx1.CaptionFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripEx1.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.toolStripEx1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripEx1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx1.GripMargin = new System.Windows.Forms.Padding(3, 0, 2, 1);
            this.toolStripEx1.GroupedButtons = true;
            this.toolStripEx1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEx1.Image")));
            this.toolStripEx1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripEx1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnlogin,
            this.tsbtnlogout,
            this.tsbtnOnlineBackup,
            this.tsbtnMessageLog,
            this.tsbtnOrderEntry,
            this.tsbtnSellOrderEntry,
            this.tsbtnOrderBook,
            this.tsbtntrades,
            this.tsbtnNetPosition,
            this.tsbtnintegratedNetPostion,
            this.tsbtnMarketWatch,
            this.tsbtnbestfive,
            this.tsbtnmarketsnapshot,
            this.tsbtnAuctionInquiry,
            this.tsbtnSecurityInformation,
            this.tsbtnScripGraph,
            this.tsbtnModifyOrders,
            this.tsbtnCancelSelectedOrders,
            this.tsbtnCancelAllOrders,
            this.tsBtnLiveChat,
            this.toolStripSeparator1});
            this.toolStripEx1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripEx1.Location = new System.Drawing.Point(0, 21);
            this.toolStripEx1.Name = "toolStripEx1";
            this.toolStripEx1.OfficeColorScheme = Syncfusion.Windows.Forms.Tools.ToolStripEx.ColorScheme.Metro;
            this.toolStripEx1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.toolStripEx1.ShowCaption = false;
            this.toolStripEx1.ShowItemToolTips = true;
            this.toolStripEx1.Size = new System.Drawing.Size(1187, 21);
            this.toolStripEx1.Stretch = true;
            this.toolStripEx1.TabIndex = 3;
            this.toolStripEx1.Text = "toolStripEx1";
            // 
            // tsbtnlogin
            // 
            this.tsbtnlogin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnlogin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnlogin.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnlogin.Image")));
            this.tsbtnlogin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnlogin.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnlogin.Name = "tsbtnlogin";
            this.tsbtnlogin.Size = new System.Drawing.Size(24, 19);
            this.tsbtnlogin.Text = "Login ";
            this.tsbtnlogin.ToolTipText = "Login (Ctrl+L)";
            // 
            // tsbtnlogout
            // 
            this.tsbtnlogout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnlogout.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnlogout.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnlogout.Image")));
            this.tsbtnlogout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnlogout.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnlogout.Name = "tsbtnlogout";
            this.tsbtnlogout.Size = new System.Drawing.Size(24, 19);
            this.tsbtnlogout.Text = "LogOff";
            this.tsbtnlogout.ToolTipText = "Logoff (Ctrl+O)";
            // 
            // tsbtnOnlineBackup
            // 
            this.tsbtnOnlineBackup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOnlineBackup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnOnlineBackup.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOnlineBackup.Image")));
            this.tsbtnOnlineBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOnlineBackup.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnOnlineBackup.Name = "tsbtnOnlineBackup";
            this.tsbtnOnlineBackup.Size = new System.Drawing.Size(24, 19);
            this.tsbtnOnlineBackup.Text = "On-Line Backup";
            this.tsbtnOnlineBackup.ToolTipText = "On-Line Backup (Alt+F7)";
            // 
            // tsbtnMessageLog
            // 
            this.tsbtnMessageLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMessageLog.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnMessageLog.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMessageLog.Image")));
            this.tsbtnMessageLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMessageLog.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnMessageLog.Name = "tsbtnMessageLog";
            this.tsbtnMessageLog.Size = new System.Drawing.Size(24, 19);
            this.tsbtnMessageLog.Text = "Message Log";
            this.tsbtnMessageLog.ToolTipText = "Message Log (F10)";
            // 
            // tsbtnOrderEntry
            // 
            this.tsbtnOrderEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOrderEntry.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnOrderEntry.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOrderEntry.Image")));
            this.tsbtnOrderEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOrderEntry.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnOrderEntry.Name = "tsbtnOrderEntry";
            this.tsbtnOrderEntry.Size = new System.Drawing.Size(24, 19);
            this.tsbtnOrderEntry.Text = "Buy Order Entry";
            this.tsbtnOrderEntry.ToolTipText = "Buy Order Entry";
            // 
            // tsbtnSellOrderEntry
            // 
            this.tsbtnSellOrderEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSellOrderEntry.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnSellOrderEntry.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSellOrderEntry.Image")));
            this.tsbtnSellOrderEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSellOrderEntry.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnSellOrderEntry.Name = "tsbtnSellOrderEntry";
            this.tsbtnSellOrderEntry.Size = new System.Drawing.Size(24, 19);
            this.tsbtnSellOrderEntry.Text = "Sell Order Entry";
            this.tsbtnSellOrderEntry.ToolTipText = "Sell Order Entry";
            // 
            // tsbtnOrderBook
            // 
            this.tsbtnOrderBook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOrderBook.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnOrderBook.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOrderBook.Image")));
            this.tsbtnOrderBook.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOrderBook.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnOrderBook.Name = "tsbtnOrderBook";
            this.tsbtnOrderBook.Size = new System.Drawing.Size(24, 19);
            this.tsbtnOrderBook.Text = "Order Book";
            this.tsbtnOrderBook.ToolTipText = "Order Book (F3)";
            // 
            // tsbtntrades
            // 
            this.tsbtntrades.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtntrades.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtntrades.Image = ((System.Drawing.Image)(resources.GetObject("tsbtntrades.Image")));
            this.tsbtntrades.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtntrades.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtntrades.Name = "tsbtntrades";
            this.tsbtntrades.Size = new System.Drawing.Size(24, 19);
            this.tsbtntrades.Text = "Traders  ";
            this.tsbtntrades.ToolTipText = "Trade Book (F8)";
            // 
            // tsbtnNetPosition
            // 
            this.tsbtnNetPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnNetPosition.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnNetPosition.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNetPosition.Image")));
            this.tsbtnNetPosition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNetPosition.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnNetPosition.Name = "tsbtnNetPosition";
            this.tsbtnNetPosition.Size = new System.Drawing.Size(24, 19);
            this.tsbtnNetPosition.Text = "My Net Position";
            this.tsbtnNetPosition.ToolTipText = "My Net Position (Alt+F5)";
            // 
            // tsbtnintegratedNetPostion
            // 
            this.tsbtnintegratedNetPostion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnintegratedNetPostion.Enabled = false;
            this.tsbtnintegratedNetPostion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnintegratedNetPostion.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnintegratedNetPostion.Image")));
            this.tsbtnintegratedNetPostion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnintegratedNetPostion.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnintegratedNetPostion.Name = "tsbtnintegratedNetPostion";
            this.tsbtnintegratedNetPostion.Size = new System.Drawing.Size(24, 19);
            this.tsbtnintegratedNetPostion.Text = "Integrated Net Position";
            this.tsbtnintegratedNetPostion.ToolTipText = "Integrated Net Position (Alt+F6)";
            // 
            // tsbtnMarketWatch
            // 
            this.tsbtnMarketWatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMarketWatch.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnMarketWatch.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.tsbtnMarketWatch.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMarketWatch.Image")));
            this.tsbtnMarketWatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMarketWatch.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnMarketWatch.Name = "tsbtnMarketWatch";
            this.tsbtnMarketWatch.Size = new System.Drawing.Size(24, 19);
            this.tsbtnMarketWatch.Text = "Market Watch";
            this.tsbtnMarketWatch.ToolTipText = "Market Watch (F4)";
            // 
            // tsbtnbestfive
            // 
            this.tsbtnbestfive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnbestfive.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnbestfive.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnbestfive.Image")));
            this.tsbtnbestfive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnbestfive.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnbestfive.Name = "tsbtnbestfive";
            this.tsbtnbestfive.Size = new System.Drawing.Size(24, 19);
            this.tsbtnbestfive.Text = "Best Five";
            this.tsbtnbestfive.ToolTipText = "Best Five (F6)";
            // 
            // tsbtnmarketsnapshot
            // 
            this.tsbtnmarketsnapshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnmarketsnapshot.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnmarketsnapshot.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnmarketsnapshot.Image")));
            this.tsbtnmarketsnapshot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnmarketsnapshot.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnmarketsnapshot.Name = "tsbtnmarketsnapshot";
            this.tsbtnmarketsnapshot.Size = new System.Drawing.Size(24, 19);
            this.tsbtnmarketsnapshot.Text = "Market Snapshot";
            this.tsbtnmarketsnapshot.ToolTipText = "Market Snapshot  (F9)";
            // 
            // tsbtnAuctionInquiry
            // 
            this.tsbtnAuctionInquiry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAuctionInquiry.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnAuctionInquiry.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAuctionInquiry.Image")));
            this.tsbtnAuctionInquiry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAuctionInquiry.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnAuctionInquiry.Name = "tsbtnAuctionInquiry";
            this.tsbtnAuctionInquiry.Size = new System.Drawing.Size(24, 19);
            this.tsbtnAuctionInquiry.Text = "Auction Inquiry";
            this.tsbtnAuctionInquiry.ToolTipText = "Auction Inquiry (Shift+F11)";
            // 
            // tsbtnSecurityInformation
            // 
            this.tsbtnSecurityInformation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSecurityInformation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnSecurityInformation.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSecurityInformation.Image")));
            this.tsbtnSecurityInformation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSecurityInformation.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnSecurityInformation.Name = "tsbtnSecurityInformation";
            this.tsbtnSecurityInformation.Size = new System.Drawing.Size(24, 19);
            this.tsbtnSecurityInformation.Text = "Security Information";
            this.tsbtnSecurityInformation.ToolTipText = "Security Information  (Shift+F7)";
            // 
            // tsbtnScripGraph
            // 
            this.tsbtnScripGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnScripGraph.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnScripGraph.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnScripGraph.Image")));
            this.tsbtnScripGraph.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnScripGraph.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnScripGraph.Name = "tsbtnScripGraph";
            this.tsbtnScripGraph.Size = new System.Drawing.Size(24, 19);
            this.tsbtnScripGraph.Text = "Intraday Chart";
            this.tsbtnScripGraph.ToolTipText = "Intraday Chart";            
            // 
            // tsbtnModifyOrders
            // 
            this.tsbtnModifyOrders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnModifyOrders.Enabled = false;
            this.tsbtnModifyOrders.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnModifyOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnModifyOrders.Image")));
            this.tsbtnModifyOrders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnModifyOrders.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnModifyOrders.Name = "tsbtnModifyOrders";
            this.tsbtnModifyOrders.Size = new System.Drawing.Size(24, 19);
            this.tsbtnModifyOrders.Text = "Modify Order";
            // 
            // tsbtnCancelSelectedOrders
            // 
            this.tsbtnCancelSelectedOrders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnCancelSelectedOrders.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnCancelSelectedOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCancelSelectedOrders.Image")));
            this.tsbtnCancelSelectedOrders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCancelSelectedOrders.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnCancelSelectedOrders.Name = "tsbtnCancelSelectedOrders";
            this.tsbtnCancelSelectedOrders.Size = new System.Drawing.Size(24, 19);
            this.tsbtnCancelSelectedOrders.Text = "Cancel Selected Order";
            this.tsbtnCancelSelectedOrders.ToolTipText = "Cancel Selected Order(s)";
            // 
            // tsbtnCancelAllOrders
            // 
            this.tsbtnCancelAllOrders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnCancelAllOrders.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnCancelAllOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCancelAllOrders.Image")));
            this.tsbtnCancelAllOrders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCancelAllOrders.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnCancelAllOrders.Name = "tsbtnCancelAllOrders";
            this.tsbtnCancelAllOrders.Size = new System.Drawing.Size(24, 19);
            this.tsbtnCancelAllOrders.Text = "Cancel All Orders";
            // 
            // tsBtnLiveChat
            // 
            this.tsBtnLiveChat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;            
            this.tsBtnLiveChat.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnLiveChat.Image")));
            this.tsBtnLiveChat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnLiveChat.Margin = new System.Windows.Forms.Padding(0);
            this.tsBtnLiveChat.Name = "tsBtnLiveChat";
            this.tsBtnLiveChat.Size = new System.Drawing.Size(24, 19);
            this.tsBtnLiveChat.Text = "Live Chat";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 19);
            this.toolStripSeparator1.Visible = false;
            // 
            // mainMenu
            // 
            this.mainMenu.AutoSize = false;
            this.mainMenu.BackColor = System.Drawing.Color.Silver;
            this.mainMenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainMenu.GripMargin = new System.Windows.Forms.Padding(0);
            this.mainMenu.ImageScalingSize = new System.Drawing.Size(15, 15);
            this.mainMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Padding = new System.Windows.Forms.Padding(0);
            this.mainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainMenu.Size = new System.Drawing.Size(1187, 21);
            this.mainMenu.Stretch = false;
            this.mainMenu.TabIndex = 33;
            this.mainMenu.Text = "menuStrip1";
            // 
            // securityToolbar1
            // 
            this.securityToolbar1.BackColor = System.Drawing.Color.FromArgb(150, 180, 210);
            this.securityToolbar1.CallFromFrom = "";
            this.securityToolbar1.DealerType = null;
            this.securityToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.securityToolbar1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.securityToolbar1.Location = new System.Drawing.Point(0, 152);
            this.securityToolbar1.Margin = new System.Windows.Forms.Padding(0);
            this.securityToolbar1.Name = "securityToolbar1";
            this.securityToolbar1.Size = new System.Drawing.Size(1187, 22);
            this.securityToolbar1.TabIndex = 67;
            // 
            // grdBuySellInfo
            // 
            this.grdBuySellInfo.AlphaBlendSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
        }
    }
}
