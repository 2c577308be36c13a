using System.Windows.Forms;
namespace EltaDor.UI.Forms.View
{
    partial class MessageLogFilter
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
            this.grpSecurity = new System.Windows.Forms.GroupBox();
            this.cboBS = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboClient = new System.Windows.Forms.ComboBox();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboScrip = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpInstrType = new System.Windows.Forms.GroupBox();
            this.pnlInstrumentType = new System.Windows.Forms.TableLayoutPanel();
            this.chkMCXSXOpt = new System.Windows.Forms.CheckBox();
            this.chkCDBSEOpt = new System.Windows.Forms.CheckBox();
            this.chkMCXSXEQ = new System.Windows.Forms.CheckBox();
            this.chkNSEOpt = new System.Windows.Forms.CheckBox();
            this.chkMCXFut = new System.Windows.Forms.CheckBox();
            this.chkBSEEq = new System.Windows.Forms.CheckBox();
            this.chkBSEFut = new System.Windows.Forms.CheckBox();
            this.chkBSEOpt = new System.Windows.Forms.CheckBox();
            this.chkNSEFut = new System.Windows.Forms.CheckBox();
            this.chkNCDEX = new System.Windows.Forms.CheckBox();
            this.chkCDNSEFut = new System.Windows.Forms.CheckBox();
            this.chkCDBSEFut = new System.Windows.Forms.CheckBox();
            this.chkMCXSXFOFut = new System.Windows.Forms.CheckBox();
            this.chkNSEEq = new System.Windows.Forms.CheckBox();
            this.chkCDNSEOpt = new System.Windows.Forms.CheckBox();
            this.chkMCXSXFut = new System.Windows.Forms.CheckBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.chkMCXSXFOOpt = new System.Windows.Forms.CheckBox();
            this.chkACE = new System.Windows.Forms.CheckBox();
            this.chkExchangeList = new System.Windows.Forms.CheckedListBox();
            this.grpSecurity.SuspendLayout();
            this.grpInstrType.SuspendLayout();
            this.pnlInstrumentType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSecurity
            // 
            this.grpSecurity.Controls.Add(this.cboBS);
            this.grpSecurity.Controls.Add(this.label2);
            this.grpSecurity.Controls.Add(this.cboClient);
            this.grpSecurity.Controls.Add(this.dateTimePickerTo);
            this.grpSecurity.Controls.Add(this.label4);
            this.grpSecurity.Controls.Add(this.dateTimePickerFrom);
            this.grpSecurity.Controls.Add(this.label7);
            this.grpSecurity.Controls.Add(this.label1);
            this.grpSecurity.Controls.Add(this.label6);
            this.grpSecurity.Controls.Add(this.cboScrip);
            this.grpSecurity.Location = new System.Drawing.Point(2, 64);
            this.grpSecurity.Name = "grpSecurity";
            this.grpSecurity.Size = new System.Drawing.Size(418, 153);
            this.grpSecurity.TabIndex = 1;
            this.grpSecurity.TabStop = false;
            // 
            // cboBS
            // 
            this.cboBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBS.FormattingEnabled = true;
            this.cboBS.Items.AddRange(new object[] {
            "B",
            "S",
            "Both"});
            this.cboBS.Location = new System.Drawing.Point(82, 70);
            this.cboBS.Name = "cboBS";
            this.cboBS.Size = new System.Drawing.Size(60, 21);
            this.cboBS.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Buy/Sell Ind :";
            // 
            // cboClient
            // 
            this.cboClient.FormattingEnabled = true;
            this.cboClient.Location = new System.Drawing.Point(81, 43);
            this.cboClient.Name = "cboClient";
            this.cboClient.Size = new System.Drawing.Size(152, 21);
            this.cboClient.TabIndex = 1;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "HH:mm:ss";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerTo.Location = new System.Drawing.Point(82, 126);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.ShowUpDown = true;
            this.dateTimePickerTo.Size = new System.Drawing.Size(99, 20);
            this.dateTimePickerTo.TabIndex = 4;
            this.dateTimePickerTo.Value = new System.DateTime(2007, 3, 26, 23, 59, 59, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Client Code :";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "HH:mm:ss";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(82, 100);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.ShowUpDown = true;
            this.dateTimePickerFrom.Size = new System.Drawing.Size(99, 20);
            this.dateTimePickerFrom.TabIndex = 3;
            this.dateTimePickerFrom.Value = new System.DateTime(2007, 3, 26, 1, 30, 0, 0);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "To Time :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Scrip :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "From Time :";
            // 
            // cboScrip
            // 
            this.cboScrip.FormattingEnabled = true;
            this.cboScrip.Location = new System.Drawing.Point(81, 16);
            this.cboScrip.Name = "cboScrip";
            this.cboScrip.Size = new System.Drawing.Size(153, 21);
            this.cboScrip.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(286, 221);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(64, 21);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(356, 221);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 21);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpInstrType
            // 
            this.grpInstrType.Controls.Add(this.pnlInstrumentType);
            this.grpInstrType.Controls.Add(this.chkAll);
            this.grpInstrType.Location = new System.Drawing.Point(15, 2);
            this.grpInstrType.Name = "grpInstrType";
            this.grpInstrType.Size = new System.Drawing.Size(198, 64);
            this.grpInstrType.TabIndex = 31;
            this.grpInstrType.TabStop = false;
            this.grpInstrType.Text = "Instrument Type";
            // 
            // pnlInstrumentType
            // 
            this.pnlInstrumentType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInstrumentType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlInstrumentType.ColumnCount = 9;
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.55172F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.44828F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXOpt, 0, 1);
            this.pnlInstrumentType.Controls.Add(this.chkCDBSEOpt, 7, 0);
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXEQ, 6, 0);
            this.pnlInstrumentType.Controls.Add(this.chkNSEOpt, 2, 0);
            this.pnlInstrumentType.Controls.Add(this.chkMCXFut, 3, 0);
            this.pnlInstrumentType.Controls.Add(this.chkBSEEq, 0, 1);
            this.pnlInstrumentType.Controls.Add(this.chkBSEFut, 1, 1);
            this.pnlInstrumentType.Controls.Add(this.chkBSEOpt, 2, 1);
            this.pnlInstrumentType.Controls.Add(this.chkNSEFut, 1, 0);
            this.pnlInstrumentType.Controls.Add(this.chkNCDEX, 3, 1);
            this.pnlInstrumentType.Controls.Add(this.chkCDNSEFut, 4, 0);
            this.pnlInstrumentType.Controls.Add(this.chkCDBSEFut, 5, 0);
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXFOFut, 5, 1);
            this.pnlInstrumentType.Controls.Add(this.chkNSEEq, 0, 0);
            this.pnlInstrumentType.Controls.Add(this.chkCDNSEOpt, 4, 1);
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXFut, 7, 1);
            this.pnlInstrumentType.Location = new System.Drawing.Point(40, 12);
            this.pnlInstrumentType.Name = "pnlInstrumentType";
            this.pnlInstrumentType.RowCount = 2;
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.38095F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.61905F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlInstrumentType.Size = new System.Drawing.Size(113, 46);
            this.pnlInstrumentType.TabIndex = 6;
            // 
            // chkMCXSXOpt
            // 
            this.chkMCXSXOpt.AutoSize = true;
            this.chkMCXSXOpt.Location = new System.Drawing.Point(3, 27);
            this.chkMCXSXOpt.Name = "chkMCXSXOpt";
            this.chkMCXSXOpt.Size = new System.Drawing.Size(1, 16);
            this.chkMCXSXOpt.TabIndex = 16;
            this.chkMCXSXOpt.Text = "MCXSX&Opt";
            this.chkMCXSXOpt.UseVisualStyleBackColor = true;
            // 
            // chkCDBSEOpt
            // 
            this.chkCDBSEOpt.AutoSize = true;
            this.chkCDBSEOpt.Location = new System.Drawing.Point(-64, 3);
            this.chkCDBSEOpt.Name = "chkCDBSEOpt";
            this.chkCDBSEOpt.Size = new System.Drawing.Size(82, 17);
            this.chkCDBSEOpt.TabIndex = 10;
            this.chkCDBSEOpt.Text = "CDBSE &Opt";
            this.chkCDBSEOpt.UseVisualStyleBackColor = true;
            // 
            // chkMCXSXEQ
            // 
            this.chkMCXSXEQ.AutoSize = true;
            this.chkMCXSXEQ.Location = new System.Drawing.Point(-167, 3);
            this.chkMCXSXEQ.Name = "chkMCXSXEQ";
            this.chkMCXSXEQ.Size = new System.Drawing.Size(78, 17);
            this.chkMCXSXEQ.TabIndex = 14;
            this.chkMCXSXEQ.Text = "MCXSXEQ";
            this.chkMCXSXEQ.UseVisualStyleBackColor = true;
            // 
            // chkNSEOpt
            // 
            this.chkNSEOpt.AutoSize = true;
            this.chkNSEOpt.Location = new System.Drawing.Point(-540, 3);
            this.chkNSEOpt.Name = "chkNSEOpt";
            this.chkNSEOpt.Size = new System.Drawing.Size(68, 17);
            this.chkNSEOpt.TabIndex = 4;
            this.chkNSEOpt.Text = "NSE &Opt";
            this.chkNSEOpt.UseVisualStyleBackColor = true;
            // 
            // chkMCXFut
            // 
            this.chkMCXFut.AutoSize = true;
            this.chkMCXFut.Location = new System.Drawing.Point(-449, 3);
            this.chkMCXFut.Name = "chkMCXFut";
            this.chkMCXFut.Size = new System.Drawing.Size(67, 17);
            this.chkMCXFut.TabIndex = 5;
            this.chkMCXFut.Text = "MCX F&ut";
            this.chkMCXFut.UseVisualStyleBackColor = true;
            // 
            // chkBSEEq
            // 
            this.chkBSEEq.AutoSize = true;
            this.chkBSEEq.Location = new System.Drawing.Point(-250, 27);
            this.chkBSEEq.Name = "chkBSEEq";
            this.chkBSEEq.Size = new System.Drawing.Size(1, 16);
            this.chkBSEEq.TabIndex = 6;
            this.chkBSEEq.Text = "&BSE Eq";
            this.chkBSEEq.UseVisualStyleBackColor = true;
            // 
            // chkBSEFut
            // 
            this.chkBSEFut.AutoSize = true;
            this.chkBSEFut.Location = new System.Drawing.Point(-540, 27);
            this.chkBSEFut.Name = "chkBSEFut";
            this.chkBSEFut.Size = new System.Drawing.Size(65, 16);
            this.chkBSEFut.TabIndex = 7;
            this.chkBSEFut.Text = "BSE Fu&t";
            this.chkBSEFut.UseVisualStyleBackColor = true;
            // 
            // chkBSEOpt
            // 
            this.chkBSEOpt.AutoSize = true;
            this.chkBSEOpt.Location = new System.Drawing.Point(-449, 27);
            this.chkBSEOpt.Name = "chkBSEOpt";
            this.chkBSEOpt.Size = new System.Drawing.Size(67, 16);
            this.chkBSEOpt.TabIndex = 8;
            this.chkBSEOpt.Text = "B&SE Opt";
            this.chkBSEOpt.UseVisualStyleBackColor = true;
            // 
            // chkNSEFut
            // 
            this.chkNSEFut.AutoSize = true;
            this.chkNSEFut.Location = new System.Drawing.Point(-250, 3);
            this.chkNSEFut.Name = "chkNSEFut";
            this.chkNSEFut.Size = new System.Drawing.Size(1, 17);
            this.chkNSEFut.TabIndex = 3;
            this.chkNSEFut.Text = "NSE F&ut";
            this.chkNSEFut.UseVisualStyleBackColor = true;
            // 
            // chkNCDEX
            // 
            this.chkNCDEX.AutoSize = true;
            this.chkNCDEX.Location = new System.Drawing.Point(-357, 27);
            this.chkNCDEX.Name = "chkNCDEX";
            this.chkNCDEX.Size = new System.Drawing.Size(81, 16);
            this.chkNCDEX.TabIndex = 9;
            this.chkNCDEX.Text = "NCDEX Fut";
            this.chkNCDEX.UseVisualStyleBackColor = true;
            // 
            // chkCDNSEFut
            // 
            this.chkCDNSEFut.AutoSize = true;
            this.chkCDNSEFut.Location = new System.Drawing.Point(-357, 3);
            this.chkCDNSEFut.Name = "chkCDNSEFut";
            this.chkCDNSEFut.Size = new System.Drawing.Size(81, 17);
            this.chkCDNSEFut.TabIndex = 10;
            this.chkCDNSEFut.Text = "CDNSE &Fut";
            this.chkCDNSEFut.UseVisualStyleBackColor = true;
            // 
            // chkCDBSEFut
            // 
            this.chkCDBSEFut.AutoSize = true;
            this.chkCDBSEFut.Location = new System.Drawing.Point(-253, 3);
            this.chkCDBSEFut.Name = "chkCDBSEFut";
            this.chkCDBSEFut.Size = new System.Drawing.Size(80, 17);
            this.chkCDBSEFut.TabIndex = 10;
            this.chkCDBSEFut.Text = "CDBSE &Fut";
            this.chkCDBSEFut.UseVisualStyleBackColor = true;
            // 
            // chkMCXSXFOFut
            // 
            this.chkMCXSXFOFut.AutoSize = true;
            this.chkMCXSXFOFut.Location = new System.Drawing.Point(-167, 27);
            this.chkMCXSXFOFut.Name = "chkMCXSXFOFut";
            this.chkMCXSXFOFut.Size = new System.Drawing.Size(95, 16);
            this.chkMCXSXFOFut.TabIndex = 13;
            this.chkMCXSXFOFut.Text = "MCXSXFO &Fut";
            this.chkMCXSXFOFut.UseVisualStyleBackColor = true;
            // 
            // chkNSEEq
            // 
            this.chkNSEEq.AutoSize = true;
            this.chkNSEEq.Location = new System.Drawing.Point(3, 3);
            this.chkNSEEq.Name = "chkNSEEq";
            this.chkNSEEq.Size = new System.Drawing.Size(1, 17);
            this.chkNSEEq.TabIndex = 2;
            this.chkNSEEq.Text = "NSE E&q";
            this.chkNSEEq.UseVisualStyleBackColor = true;
            // 
            // chkCDNSEOpt
            // 
            this.chkCDNSEOpt.AutoSize = true;
            this.chkCDNSEOpt.Location = new System.Drawing.Point(-253, 27);
            this.chkCDNSEOpt.Name = "chkCDNSEOpt";
            this.chkCDNSEOpt.Size = new System.Drawing.Size(80, 16);
            this.chkCDNSEOpt.TabIndex = 11;
            this.chkCDNSEOpt.Text = "&CDNSE Opt";
            this.chkCDNSEOpt.UseVisualStyleBackColor = true;
            // 
            // chkMCXSXFut
            // 
            this.chkMCXSXFut.AutoSize = true;
            this.chkMCXSXFut.Location = new System.Drawing.Point(-64, 27);
            this.chkMCXSXFut.Name = "chkMCXSXFut";
            this.chkMCXSXFut.Size = new System.Drawing.Size(81, 16);
            this.chkMCXSXFut.TabIndex = 17;
            this.chkMCXSXFut.Text = "MCXSX &Fut";
            this.chkMCXSXFut.UseVisualStyleBackColor = true;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(6, 12);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(37, 17);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            // 
            // chkMCXSXFOOpt
            // 
            this.chkMCXSXFOOpt.AutoSize = true;
            this.chkMCXSXFOOpt.Location = new System.Drawing.Point(-64, 3);
            this.chkMCXSXFOOpt.Name = "chkMCXSXFOOpt";
            this.chkMCXSXFOOpt.Size = new System.Drawing.Size(97, 17);
            this.chkMCXSXFOOpt.TabIndex = 15;
            this.chkMCXSXFOOpt.Text = "MCXSXFO &Opt";
            this.chkMCXSXFOOpt.UseVisualStyleBackColor = true;
            // 
            // chkACE
            // 
            this.chkACE.AutoSize = true;
            this.chkACE.Location = new System.Drawing.Point(-253, 3);
            this.chkACE.Name = "chkACE";
            this.chkACE.Size = new System.Drawing.Size(47, 17);
            this.chkACE.TabIndex = 12;
            this.chkACE.Text = "ACE";
            this.chkACE.UseVisualStyleBackColor = true;
            // 
            // chkExchangeList
            // 
            this.chkExchangeList.CheckOnClick = true;
            this.chkExchangeList.FormattingEnabled = true;
            this.chkExchangeList.Location = new System.Drawing.Point(2, 3);
            this.chkExchangeList.MultiColumn = true;
            this.chkExchangeList.Name = "chkExchangeList";
            this.chkExchangeList.Size = new System.Drawing.Size(418, 64);
            this.chkExchangeList.TabIndex = 0;
            this.chkExchangeList.Click += new System.EventHandler(this.chkExchangeList_Click);
            this.chkExchangeList.SelectedValueChanged += new System.EventHandler(this.chkExchangeList_SelectedValueChanged);
            // 
            // MessageLogFilter
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(422, 245);
            this.Controls.Add(this.chkExchangeList);
            this.Controls.Add(this.grpInstrType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpSecurity);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageLogFilter";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message Log [ Order & Trade Filter ]";
            this.Load += new System.EventHandler(this.MessageLogFilter_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageLogFilter_KeyDown);
            this.grpSecurity.ResumeLayout(false);
            this.grpSecurity.PerformLayout();
            this.grpInstrType.ResumeLayout(false);
            this.grpInstrType.PerformLayout();
            this.pnlInstrumentType.ResumeLayout(false);
            this.pnlInstrumentType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox grpSecurity;
        private ComboBox cboBS;
        private Label label2;
        private ComboBox cboClient;
        private DateTimePicker dateTimePickerTo;
        private Label label4;
        private DateTimePicker dateTimePickerFrom;
        private Label label7;
        private Label label1;
        private Label label6;
        private ComboBox cboScrip;
        private Button btnApply;
        private Button btnCancel;
        private GroupBox grpInstrType;
        private TableLayoutPanel pnlInstrumentType;
        private CheckBox chkMCXSXOpt;
        private CheckBox chkMCXSXFOOpt;
        private CheckBox chkMCXSXEQ;
        private CheckBox chkNSEOpt;
        private CheckBox chkMCXFut;
        private CheckBox chkBSEEq;
        private CheckBox chkBSEFut;
        private CheckBox chkBSEOpt;
        private CheckBox chkNSEFut;
        private CheckBox chkNCDEX;
        private CheckBox chkCDNSEFut;
        private CheckBox chkCDBSEFut;
        private CheckBox chkCDBSEOpt;
        private CheckBox chkACE;
        private CheckBox chkMCXSXFOFut;
        private CheckBox chkNSEEq;
        private CheckBox chkCDNSEOpt;
        private CheckBox chkAll;
        private CheckBox chkMCXSXFut;
        private CheckedListBox chkExchangeList;



    }
}
