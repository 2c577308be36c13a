namespace EltaDor.UI.Forms.Tools
{
    partial class SpreadStrategyMakerForm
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
            this.lblStrategyName = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblSection = new System.Windows.Forms.Label();
            this.cboNSEEquities = new System.Windows.Forms.ComboBox();
            this.cboBSEEquities = new System.Windows.Forms.ComboBox();
            this.cboFuture1 = new System.Windows.Forms.ComboBox();
            this.cboFuture2 = new System.Windows.Forms.ComboBox();
            this.cboOptionCall1 = new System.Windows.Forms.ComboBox();
            this.cboOptionPut1 = new System.Windows.Forms.ComboBox();
            this.cboOptionCall2 = new System.Windows.Forms.ComboBox();
            this.cboOptionPut2 = new System.Windows.Forms.ComboBox();
            this.cboExpiryFuture2 = new System.Windows.Forms.ComboBox();
            this.cboExpiryOptionCall1 = new System.Windows.Forms.ComboBox();
            this.cboExpiryOptionPut1 = new System.Windows.Forms.ComboBox();
            this.cboExpiryOptionCall2 = new System.Windows.Forms.ComboBox();
            this.cboExpiryOptionPut2 = new System.Windows.Forms.ComboBox();
            this.cboExpiryFuture1 = new System.Windows.Forms.ComboBox();
            this.lblAt = new System.Windows.Forms.Label();
            this.btnOptionCall1 = new System.Windows.Forms.Button();
            this.btnOptionPut1 = new System.Windows.Forms.Button();
            this.btnOptionCall2 = new System.Windows.Forms.Button();
            this.btnOptionPut2 = new System.Windows.Forms.Button();
            this.cboAtMoneyOptionCall1 = new System.Windows.Forms.ComboBox();
            this.cboAtMoneyOptionPut1 = new System.Windows.Forms.ComboBox();
            this.cboAtMoneyOptionCall2 = new System.Windows.Forms.ComboBox();
            this.cboAtMoneyOptionPut2 = new System.Windows.Forms.ComboBox();
            this.grpAdditional = new System.Windows.Forms.GroupBox();
            this.cboColumnName = new System.Windows.Forms.ComboBox();
            this.lstColumnFormula = new System.Windows.Forms.ListBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.cboFormula = new System.Windows.Forms.ComboBox();
            this.lblFormula = new System.Windows.Forms.Label();
            this.lblCoulmnName = new System.Windows.Forms.Label();
            this.cboStrategyName = new System.Windows.Forms.ComboBox();
            this.chkOptionPut2 = new System.Windows.Forms.CheckBox();
            this.chkOptionCall2 = new System.Windows.Forms.CheckBox();
            this.chkOptionCall1 = new System.Windows.Forms.CheckBox();
            this.chkFuture2 = new System.Windows.Forms.CheckBox();
            this.chkFuture1 = new System.Windows.Forms.CheckBox();
            this.chkBSEEquities = new System.Windows.Forms.CheckBox();
            this.chkNSEEquities = new System.Windows.Forms.CheckBox();
            this.chkOptionPut1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grpAdditional.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStrategyName
            // 
            this.lblStrategyName.AutoSize = true;
            this.lblStrategyName.Location = new System.Drawing.Point(20, 16);
            this.lblStrategyName.Name = "lblStrategyName";
            this.lblStrategyName.Size = new System.Drawing.Size(77, 13);
            this.lblStrategyName.TabIndex = 0;
            this.lblStrategyName.Text = "Strategy &Name";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(18, 105);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePrice.TabIndex = 2;
            this.lblStrikePrice.Text = "Strike Price";
            // 
            // lblExpiry
            // 
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Location = new System.Drawing.Point(18, 78);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(35, 13);
            this.lblExpiry.TabIndex = 3;
            this.lblExpiry.Text = "Expiry";
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(18, 52);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(47, 13);
            this.lblBuySell.TabIndex = 4;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(18, 29);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(43, 13);
            this.lblSection.TabIndex = 5;
            this.lblSection.Text = "Section";
            // 
            // cboNSEEquities
            // 
            this.cboNSEEquities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNSEEquities.FormattingEnabled = true;
            this.cboNSEEquities.Items.AddRange(new object[] {
            "B",
            "S"});
            this.cboNSEEquities.Location = new System.Drawing.Point(85, 49);
            this.cboNSEEquities.Name = "cboNSEEquities";
            this.cboNSEEquities.Size = new System.Drawing.Size(77, 21);
            this.cboNSEEquities.TabIndex = 3;
            this.cboNSEEquities.SelectedValueChanged += new System.EventHandler(this.cboNSEEquities_SelectedValueChanged);
            this.cboNSEEquities.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboNSEEquities_KeyUp);
            // 
            // cboBSEEquities
            // 
            this.cboBSEEquities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBSEEquities.FormattingEnabled = true;
            this.cboBSEEquities.Items.AddRange(new object[] {
            "B",
            "S"});
            this.cboBSEEquities.Location = new System.Drawing.Point(176, 49);
            this.cboBSEEquities.Name = "cboBSEEquities";
            this.cboBSEEquities.Size = new System.Drawing.Size(77, 21);
            this.cboBSEEquities.TabIndex = 5;
            this.cboBSEEquities.SelectedValueChanged += new System.EventHandler(this.cboBSEEquities_SelectedValueChanged);
            this.cboBSEEquities.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboBSEEquities_KeyUp);
            // 
            // cboFuture1
            // 
            this.cboFuture1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFuture1.FormattingEnabled = true;
            this.cboFuture1.Items.AddRange(new object[] {
            "B",
            "S"});
            this.cboFuture1.Location = new System.Drawing.Point(267, 49);
            this.cboFuture1.Name = "cboFuture1";
            this.cboFuture1.Size = new System.Drawing.Size(77, 21);
            this.cboFuture1.TabIndex = 7;
            this.cboFuture1.SelectedValueChanged += new System.EventHandler(this.cboFuture1_SelectedValueChanged);
            this.cboFuture1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboFuture1_KeyUp);
            // 
            // cboFuture2
            // 
            this.cboFuture2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFuture2.FormattingEnabled = true;
            this.cboFuture2.Items.AddRange(new object[] {
            "B",
            "S"});
            this.cboFuture2.Location = new System.Drawing.Point(350, 49);
            this.cboFuture2.Name = "cboFuture2";
            this.cboFuture2.Size = new System.Drawing.Size(77, 21);
            this.cboFuture2.TabIndex = 10;
            this.cboFuture2.SelectedValueChanged += new System.EventHandler(this.cboFuture2_SelectedValueChanged);
            this.cboFuture2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboFuture2_KeyUp);
            // 
            // cboOptionCall1
            // 
            this.cboOptionCall1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptionCall1.FormattingEnabled = true;
            this.cboOptionCall1.Items.AddRange(new object[] {
            "B",
            "S"});
            this.cboOptionCall1.Location = new System.Drawing.Point(433, 49);
            this.cboOptionCall1.Name = "cboOptionCall1";
            this.cboOptionCall1.Size = new System.Drawing.Size(77, 21);
            this.cboOptionCall1.TabIndex = 13;
            this.cboOptionCall1.SelectedValueChanged += new System.EventHandler(this.cboOptionCall1_SelectedValueChanged);
            this.cboOptionCall1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionCall1_KeyUp);
            // 
            // cboOptionPut1
            // 
            this.cboOptionPut1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptionPut1.FormattingEnabled = true;
            this.cboOptionPut1.Items.AddRange(new object[] {
            "B",
            "S"});
            this.cboOptionPut1.Location = new System.Drawing.Point(521, 49);
            this.cboOptionPut1.Name = "cboOptionPut1";
            this.cboOptionPut1.Size = new System.Drawing.Size(77, 21);
            this.cboOptionPut1.TabIndex = 18;
            this.cboOptionPut1.SelectedValueChanged += new System.EventHandler(this.cboOptionPut1_SelectedValueChanged);
            this.cboOptionPut1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionPut1_KeyUp);
            // 
            // cboOptionCall2
            // 
            this.cboOptionCall2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptionCall2.FormattingEnabled = true;
            this.cboOptionCall2.Items.AddRange(new object[] {
            "B",
            "S"});
            this.cboOptionCall2.Location = new System.Drawing.Point(607, 49);
            this.cboOptionCall2.Name = "cboOptionCall2";
            this.cboOptionCall2.Size = new System.Drawing.Size(77, 21);
            this.cboOptionCall2.TabIndex = 23;
            this.cboOptionCall2.SelectedValueChanged += new System.EventHandler(this.cboOptionCall2_SelectedValueChanged);
            this.cboOptionCall2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionCall2_KeyUp);
            // 
            // cboOptionPut2
            // 
            this.cboOptionPut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptionPut2.FormattingEnabled = true;
            this.cboOptionPut2.Location = new System.Drawing.Point(696, 49);
            this.cboOptionPut2.Name = "cboOptionPut2";
            this.cboOptionPut2.Size = new System.Drawing.Size(77, 21);
            this.cboOptionPut2.TabIndex = 28;
            this.cboOptionPut2.SelectedValueChanged += new System.EventHandler(this.cboOptionPut2_SelectedValueChanged);
            this.cboOptionPut2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionPut2_KeyUp);
            // 
            // cboExpiryFuture2
            // 
            this.cboExpiryFuture2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryFuture2.FormattingEnabled = true;
            this.cboExpiryFuture2.Items.AddRange(new object[] {
            "CURRENT",
            "CURRENT + 1",
            "CURRENT + 2"});
            this.cboExpiryFuture2.Location = new System.Drawing.Point(350, 75);
            this.cboExpiryFuture2.Name = "cboExpiryFuture2";
            this.cboExpiryFuture2.Size = new System.Drawing.Size(77, 21);
            this.cboExpiryFuture2.TabIndex = 11;
            this.cboExpiryFuture2.SelectedValueChanged += new System.EventHandler(this.cboFuture2_SelectedValueChanged);
            this.cboExpiryFuture2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboFuture2_KeyUp);
            // 
            // cboExpiryOptionCall1
            // 
            this.cboExpiryOptionCall1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryOptionCall1.FormattingEnabled = true;
            this.cboExpiryOptionCall1.Items.AddRange(new object[] {
            "CURRENT",
            "CURRENT + 1",
            "CURRENT + 2"});
            this.cboExpiryOptionCall1.Location = new System.Drawing.Point(433, 75);
            this.cboExpiryOptionCall1.Name = "cboExpiryOptionCall1";
            this.cboExpiryOptionCall1.Size = new System.Drawing.Size(77, 21);
            this.cboExpiryOptionCall1.TabIndex = 14;
            this.cboExpiryOptionCall1.SelectedValueChanged += new System.EventHandler(this.cboOptionCall1_SelectedValueChanged);
            this.cboExpiryOptionCall1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionCall1_KeyUp);
            // 
            // cboExpiryOptionPut1
            // 
            this.cboExpiryOptionPut1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryOptionPut1.FormattingEnabled = true;
            this.cboExpiryOptionPut1.Items.AddRange(new object[] {
            "CURRENT",
            "CURRENT + 1",
            "CURRENT + 2"});
            this.cboExpiryOptionPut1.Location = new System.Drawing.Point(521, 75);
            this.cboExpiryOptionPut1.Name = "cboExpiryOptionPut1";
            this.cboExpiryOptionPut1.Size = new System.Drawing.Size(77, 21);
            this.cboExpiryOptionPut1.TabIndex = 19;
            this.cboExpiryOptionPut1.SelectedValueChanged += new System.EventHandler(this.cboOptionPut1_SelectedValueChanged);
            this.cboExpiryOptionPut1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionPut1_KeyUp);
            // 
            // cboExpiryOptionCall2
            // 
            this.cboExpiryOptionCall2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryOptionCall2.FormattingEnabled = true;
            this.cboExpiryOptionCall2.Items.AddRange(new object[] {
            "CURRENT",
            "CURRENT + 1",
            "CURRENT + 2"});
            this.cboExpiryOptionCall2.Location = new System.Drawing.Point(607, 75);
            this.cboExpiryOptionCall2.Name = "cboExpiryOptionCall2";
            this.cboExpiryOptionCall2.Size = new System.Drawing.Size(77, 21);
            this.cboExpiryOptionCall2.TabIndex = 24;
            this.cboExpiryOptionCall2.SelectedValueChanged += new System.EventHandler(this.cboOptionCall2_SelectedValueChanged);
            this.cboExpiryOptionCall2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionCall2_KeyUp);
            // 
            // cboExpiryOptionPut2
            // 
            this.cboExpiryOptionPut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryOptionPut2.FormattingEnabled = true;
            this.cboExpiryOptionPut2.Location = new System.Drawing.Point(696, 75);
            this.cboExpiryOptionPut2.Name = "cboExpiryOptionPut2";
            this.cboExpiryOptionPut2.Size = new System.Drawing.Size(77, 21);
            this.cboExpiryOptionPut2.TabIndex = 29;
            this.cboExpiryOptionPut2.SelectedValueChanged += new System.EventHandler(this.cboOptionPut2_SelectedValueChanged);
            this.cboExpiryOptionPut2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionPut2_KeyUp);
            // 
            // cboExpiryFuture1
            // 
            this.cboExpiryFuture1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryFuture1.FormattingEnabled = true;
            this.cboExpiryFuture1.Items.AddRange(new object[] {
            "CURRENT",
            "CURRENT + 1",
            "CURRENT + 2"});
            this.cboExpiryFuture1.Location = new System.Drawing.Point(267, 75);
            this.cboExpiryFuture1.Name = "cboExpiryFuture1";
            this.cboExpiryFuture1.Size = new System.Drawing.Size(77, 21);
            this.cboExpiryFuture1.TabIndex = 8;
            this.cboExpiryFuture1.SelectedValueChanged += new System.EventHandler(this.cboFuture1_SelectedValueChanged);
            this.cboExpiryFuture1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboFuture1_KeyUp);
            // 
            // lblAt
            // 
            this.lblAt.AutoSize = true;
            this.lblAt.Location = new System.Drawing.Point(347, 106);
            this.lblAt.Name = "lblAt";
            this.lblAt.Size = new System.Drawing.Size(70, 13);
            this.lblAt.TabIndex = 31;
            this.lblAt.Text = "At the Money";
            // 
            // btnOptionCall1
            // 
            this.btnOptionCall1.AutoSize = true;
            this.btnOptionCall1.BackColor = System.Drawing.Color.Transparent;
            this.btnOptionCall1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOptionCall1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOptionCall1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnOptionCall1.FlatAppearance.BorderSize = 0;
            this.btnOptionCall1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOptionCall1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptionCall1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptionCall1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnOptionCall1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnOptionCall1.Location = new System.Drawing.Point(433, 99);
            this.btnOptionCall1.Name = "btnOptionCall1";
            this.btnOptionCall1.Size = new System.Drawing.Size(31, 30);
            this.btnOptionCall1.TabIndex = 15;
            this.btnOptionCall1.Text = "+";
            this.btnOptionCall1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOptionCall1.UseVisualStyleBackColor = false;
            this.btnOptionCall1.Click += new System.EventHandler(this.btnOptionCall1_Click);
            this.btnOptionCall1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOptionCall1_MouseClick);
            // 
            // btnOptionPut1
            // 
            this.btnOptionPut1.AutoSize = true;
            this.btnOptionPut1.BackColor = System.Drawing.Color.Transparent;
            this.btnOptionPut1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOptionPut1.FlatAppearance.BorderSize = 0;
            this.btnOptionPut1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptionPut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptionPut1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnOptionPut1.Location = new System.Drawing.Point(521, 96);
            this.btnOptionPut1.Name = "btnOptionPut1";
            this.btnOptionPut1.Size = new System.Drawing.Size(29, 30);
            this.btnOptionPut1.TabIndex = 20;
            this.btnOptionPut1.Text = "+";
            this.btnOptionPut1.UseVisualStyleBackColor = false;
            this.btnOptionPut1.Click += new System.EventHandler(this.btnOptionPut1_Click);
            this.btnOptionPut1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOptionPut1_MouseClick);
            // 
            // btnOptionCall2
            // 
            this.btnOptionCall2.AutoSize = true;
            this.btnOptionCall2.BackColor = System.Drawing.Color.Transparent;
            this.btnOptionCall2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOptionCall2.FlatAppearance.BorderSize = 0;
            this.btnOptionCall2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptionCall2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptionCall2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnOptionCall2.Location = new System.Drawing.Point(607, 96);
            this.btnOptionCall2.Name = "btnOptionCall2";
            this.btnOptionCall2.Size = new System.Drawing.Size(29, 30);
            this.btnOptionCall2.TabIndex = 25;
            this.btnOptionCall2.Text = "+";
            this.btnOptionCall2.UseVisualStyleBackColor = false;
            this.btnOptionCall2.Click += new System.EventHandler(this.btnOptionCall2_Click);
            this.btnOptionCall2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOptionCall2_MouseClick);
            // 
            // btnOptionPut2
            // 
            this.btnOptionPut2.AutoSize = true;
            this.btnOptionPut2.BackColor = System.Drawing.Color.Transparent;
            this.btnOptionPut2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOptionPut2.FlatAppearance.BorderSize = 0;
            this.btnOptionPut2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptionPut2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptionPut2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnOptionPut2.Location = new System.Drawing.Point(696, 96);
            this.btnOptionPut2.Name = "btnOptionPut2";
            this.btnOptionPut2.Size = new System.Drawing.Size(29, 30);
            this.btnOptionPut2.TabIndex = 30;
            this.btnOptionPut2.Text = "+";
            this.btnOptionPut2.UseVisualStyleBackColor = false;
            this.btnOptionPut2.Click += new System.EventHandler(this.btnOptionPut2_Click);
            this.btnOptionPut2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOptionPut2_MouseClick);
            // 
            // cboAtMoneyOptionCall1
            // 
            this.cboAtMoneyOptionCall1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAtMoneyOptionCall1.FormattingEnabled = true;
            this.cboAtMoneyOptionCall1.Location = new System.Drawing.Point(467, 102);
            this.cboAtMoneyOptionCall1.Name = "cboAtMoneyOptionCall1";
            this.cboAtMoneyOptionCall1.Size = new System.Drawing.Size(44, 21);
            this.cboAtMoneyOptionCall1.TabIndex = 16;
            this.cboAtMoneyOptionCall1.SelectedValueChanged += new System.EventHandler(this.cboOptionCall1_SelectedValueChanged);
            this.cboAtMoneyOptionCall1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboAtMoneyOptionCall1_KeyUp);
            // 
            // cboAtMoneyOptionPut1
            // 
            this.cboAtMoneyOptionPut1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAtMoneyOptionPut1.FormattingEnabled = true;
            this.cboAtMoneyOptionPut1.Location = new System.Drawing.Point(554, 102);
            this.cboAtMoneyOptionPut1.Name = "cboAtMoneyOptionPut1";
            this.cboAtMoneyOptionPut1.Size = new System.Drawing.Size(44, 21);
            this.cboAtMoneyOptionPut1.TabIndex = 21;
            this.cboAtMoneyOptionPut1.SelectedValueChanged += new System.EventHandler(this.cboOptionPut1_SelectedValueChanged);
            this.cboAtMoneyOptionPut1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionPut1_KeyUp);
            // 
            // cboAtMoneyOptionCall2
            // 
            this.cboAtMoneyOptionCall2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAtMoneyOptionCall2.FormattingEnabled = true;
            this.cboAtMoneyOptionCall2.Location = new System.Drawing.Point(640, 102);
            this.cboAtMoneyOptionCall2.Name = "cboAtMoneyOptionCall2";
            this.cboAtMoneyOptionCall2.Size = new System.Drawing.Size(44, 21);
            this.cboAtMoneyOptionCall2.TabIndex = 26;
            this.cboAtMoneyOptionCall2.SelectedValueChanged += new System.EventHandler(this.cboOptionCall2_SelectedValueChanged);
            this.cboAtMoneyOptionCall2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionCall2_KeyUp);
            // 
            // cboAtMoneyOptionPut2
            // 
            this.cboAtMoneyOptionPut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAtMoneyOptionPut2.FormattingEnabled = true;
            this.cboAtMoneyOptionPut2.Location = new System.Drawing.Point(729, 102);
            this.cboAtMoneyOptionPut2.Name = "cboAtMoneyOptionPut2";
            this.cboAtMoneyOptionPut2.Size = new System.Drawing.Size(44, 21);
            this.cboAtMoneyOptionPut2.TabIndex = 31;
            this.cboAtMoneyOptionPut2.SelectedValueChanged += new System.EventHandler(this.cboOptionPut2_SelectedValueChanged);
            this.cboAtMoneyOptionPut2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboOptionPut2_KeyUp);
            // 
            // grpAdditional
            // 
            this.grpAdditional.Controls.Add(this.cboColumnName);
            this.grpAdditional.Controls.Add(this.lstColumnFormula);
            this.grpAdditional.Controls.Add(this.comboBox1);
            this.grpAdditional.Controls.Add(this.btnSave);
            this.grpAdditional.Controls.Add(this.btnAdd);
            this.grpAdditional.Controls.Add(this.btnClose);
            this.grpAdditional.Controls.Add(this.btnRemove);
            this.grpAdditional.Controls.Add(this.btnDelete);
            this.grpAdditional.Controls.Add(this.btnCreate);
            this.grpAdditional.Controls.Add(this.cboFormula);
            this.grpAdditional.Controls.Add(this.lblFormula);
            this.grpAdditional.Controls.Add(this.lblCoulmnName);
            this.grpAdditional.Location = new System.Drawing.Point(22, 201);
            this.grpAdditional.Name = "grpAdditional";
            this.grpAdditional.Size = new System.Drawing.Size(790, 221);
            this.grpAdditional.TabIndex = 32;
            this.grpAdditional.TabStop = false;
            this.grpAdditional.Text = "[ Additional Dynamic Columns ]";
            // 
            // cboColumnName
            // 
            this.cboColumnName.AllowDrop = true;
            this.cboColumnName.FormattingEnabled = true;
            this.cboColumnName.Location = new System.Drawing.Point(18, 35);
            this.cboColumnName.MaxLength = 12;
            this.cboColumnName.Name = "cboColumnName";
            this.cboColumnName.Size = new System.Drawing.Size(155, 21);
            this.cboColumnName.TabIndex = 34;
            // 
            // lstColumnFormula
            // 
            this.lstColumnFormula.FormattingEnabled = true;
            this.lstColumnFormula.Location = new System.Drawing.Point(18, 63);
            this.lstColumnFormula.Name = "lstColumnFormula";
            this.lstColumnFormula.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstColumnFormula.Size = new System.Drawing.Size(408, 121);
            this.lstColumnFormula.Sorted = true;
            this.lstColumnFormula.TabIndex = 40;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(18, 35);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(155, 21);
            this.comboBox1.TabIndex = 31;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(544, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 41;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(271, 190);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 37;
            this.btnAdd.Text = "&Add Column";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(706, 190);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 42;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(352, 190);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 38;
            this.btnRemove.Text = "Remo&ve Column";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(625, 190);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 43;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(328, 36);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(98, 23);
            this.btnCreate.TabIndex = 39;
            this.btnCreate.Text = "C&reate Formula";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // cboFormula
            // 
            this.cboFormula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormula.FormattingEnabled = true;
            this.cboFormula.Items.AddRange(new object[] {
            "a",
            "b",
            "c"});
            this.cboFormula.Location = new System.Drawing.Point(180, 36);
            this.cboFormula.Name = "cboFormula";
            this.cboFormula.Size = new System.Drawing.Size(142, 21);
            this.cboFormula.TabIndex = 36;
            // 
            // lblFormula
            // 
            this.lblFormula.AutoSize = true;
            this.lblFormula.Location = new System.Drawing.Point(178, 19);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Size = new System.Drawing.Size(44, 13);
            this.lblFormula.TabIndex = 35;
            this.lblFormula.Text = "Formu&la";
            // 
            // lblCoulmnName
            // 
            this.lblCoulmnName.AutoSize = true;
            this.lblCoulmnName.Location = new System.Drawing.Point(17, 19);
            this.lblCoulmnName.Name = "lblCoulmnName";
            this.lblCoulmnName.Size = new System.Drawing.Size(73, 13);
            this.lblCoulmnName.TabIndex = 33;
            this.lblCoulmnName.Text = "Colu&mn Name";
            // 
            // cboStrategyName
            // 
            this.cboStrategyName.FormattingEnabled = true;
            this.cboStrategyName.Location = new System.Drawing.Point(22, 32);
            this.cboStrategyName.MaxLength = 13;
            this.cboStrategyName.Name = "cboStrategyName";
            this.cboStrategyName.Size = new System.Drawing.Size(217, 21);
            this.cboStrategyName.Sorted = true;
            this.cboStrategyName.TabIndex = 1;
            this.cboStrategyName.SelectedIndexChanged += new System.EventHandler(this.cboStrategyName_SelectedIndexChanged);
            this.cboStrategyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboStrategyName_KeyPress);
            this.cboStrategyName.Leave += new System.EventHandler(this.cboStrategyName_Leave);
            // 
            // chkOptionPut2
            // 
            this.chkOptionPut2.AutoSize = true;
            this.chkOptionPut2.Checked = true;
            this.chkOptionPut2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptionPut2.Location = new System.Drawing.Point(696, 28);
            this.chkOptionPut2.Name = "chkOptionPut2";
            this.chkOptionPut2.Size = new System.Drawing.Size(85, 17);
            this.chkOptionPut2.TabIndex = 27;
            this.chkOptionPut2.Tag = "8";
            this.chkOptionPut2.Text = "Option Put &2";
            this.chkOptionPut2.UseVisualStyleBackColor = true;
            this.chkOptionPut2.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            this.chkOptionPut2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkOptionPut2_KeyUp);
            this.chkOptionPut2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkOptionPut2_MouseClick_1);
            // 
            // chkOptionCall2
            // 
            this.chkOptionCall2.AutoSize = true;
            this.chkOptionCall2.Checked = true;
            this.chkOptionCall2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptionCall2.Location = new System.Drawing.Point(607, 28);
            this.chkOptionCall2.Name = "chkOptionCall2";
            this.chkOptionCall2.Size = new System.Drawing.Size(86, 17);
            this.chkOptionCall2.TabIndex = 22;
            this.chkOptionCall2.Tag = "7";
            this.chkOptionCall2.Text = "Opt&ion Call 2";
            this.chkOptionCall2.UseVisualStyleBackColor = true;
            this.chkOptionCall2.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            this.chkOptionCall2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkOptionCall2_KeyUp);
            this.chkOptionCall2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkOptionCall2_MouseClick);
            // 
            // chkOptionCall1
            // 
            this.chkOptionCall1.AutoSize = true;
            this.chkOptionCall1.Checked = true;
            this.chkOptionCall1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptionCall1.Location = new System.Drawing.Point(433, 28);
            this.chkOptionCall1.Name = "chkOptionCall1";
            this.chkOptionCall1.Size = new System.Drawing.Size(86, 17);
            this.chkOptionCall1.TabIndex = 12;
            this.chkOptionCall1.Tag = "5";
            this.chkOptionCall1.Text = "O&ption Call 1";
            this.chkOptionCall1.UseVisualStyleBackColor = true;
            this.chkOptionCall1.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            this.chkOptionCall1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkOptionCall1_KeyUp);
            this.chkOptionCall1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkOptionCall1_MouseClick);
            // 
            // chkFuture2
            // 
            this.chkFuture2.AutoSize = true;
            this.chkFuture2.Checked = true;
            this.chkFuture2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFuture2.Location = new System.Drawing.Point(350, 28);
            this.chkFuture2.Name = "chkFuture2";
            this.chkFuture2.Size = new System.Drawing.Size(65, 17);
            this.chkFuture2.TabIndex = 9;
            this.chkFuture2.Tag = "4";
            this.chkFuture2.Text = "Fu&ture 2";
            this.chkFuture2.UseVisualStyleBackColor = true;
            this.chkFuture2.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            this.chkFuture2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkFuture2_KeyUp);
            this.chkFuture2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkFuture2_MouseClick);
            // 
            // chkFuture1
            // 
            this.chkFuture1.AutoSize = true;
            this.chkFuture1.Checked = true;
            this.chkFuture1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFuture1.Location = new System.Drawing.Point(267, 28);
            this.chkFuture1.Name = "chkFuture1";
            this.chkFuture1.Size = new System.Drawing.Size(65, 17);
            this.chkFuture1.TabIndex = 6;
            this.chkFuture1.Tag = "3";
            this.chkFuture1.Text = "&Future 1";
            this.chkFuture1.UseVisualStyleBackColor = true;
            this.chkFuture1.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            this.chkFuture1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkFuture1_KeyUp);
            this.chkFuture1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkFuture1_MouseClick);
            // 
            // chkBSEEquities
            // 
            this.chkBSEEquities.AutoSize = true;
            this.chkBSEEquities.Location = new System.Drawing.Point(176, 28);
            this.chkBSEEquities.Name = "chkBSEEquities";
            this.chkBSEEquities.Size = new System.Drawing.Size(87, 17);
            this.chkBSEEquities.TabIndex = 4;
            this.chkBSEEquities.Tag = "2";
            this.chkBSEEquities.Text = "&BSE Equities";
            this.chkBSEEquities.UseVisualStyleBackColor = true;
            this.chkBSEEquities.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            this.chkBSEEquities.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkBSEEquities_KeyUp);
            this.chkBSEEquities.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkBSEEquities_MouseClick);
            // 
            // chkNSEEquities
            // 
            this.chkNSEEquities.AutoSize = true;
            this.chkNSEEquities.Location = new System.Drawing.Point(85, 28);
            this.chkNSEEquities.Name = "chkNSEEquities";
            this.chkNSEEquities.Size = new System.Drawing.Size(88, 17);
            this.chkNSEEquities.TabIndex = 2;
            this.chkNSEEquities.Tag = "1";
            this.chkNSEEquities.Text = "NSE E&quities";
            this.chkNSEEquities.UseVisualStyleBackColor = true;
            this.chkNSEEquities.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            this.chkNSEEquities.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkNSEEquities_KeyUp);
            this.chkNSEEquities.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkNSEEquities_MouseClick);
            // 
            // chkOptionPut1
            // 
            this.chkOptionPut1.AutoSize = true;
            this.chkOptionPut1.Checked = true;
            this.chkOptionPut1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptionPut1.Location = new System.Drawing.Point(521, 28);
            this.chkOptionPut1.Name = "chkOptionPut1";
            this.chkOptionPut1.Size = new System.Drawing.Size(85, 17);
            this.chkOptionPut1.TabIndex = 17;
            this.chkOptionPut1.Tag = "6";
            this.chkOptionPut1.Text = "Option P&ut 1";
            this.chkOptionPut1.UseVisualStyleBackColor = true;
            this.chkOptionPut1.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            this.chkOptionPut1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkOptionPut1_KeyUp);
            this.chkOptionPut1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkOptionPut1_MouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.lblStrategyName);
            this.groupBox1.Controls.Add(this.cboStrategyName);
            this.groupBox1.Controls.Add(this.grpAdditional);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(829, 437);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "[ Strategy Builder ]";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblSection);
            this.groupBox2.Controls.Add(this.lblAt);
            this.groupBox2.Controls.Add(this.chkOptionPut1);
            this.groupBox2.Controls.Add(this.btnOptionCall1);
            this.groupBox2.Controls.Add(this.cboExpiryFuture1);
            this.groupBox2.Controls.Add(this.chkNSEEquities);
            this.groupBox2.Controls.Add(this.btnOptionPut1);
            this.groupBox2.Controls.Add(this.lblStrikePrice);
            this.groupBox2.Controls.Add(this.cboExpiryOptionPut2);
            this.groupBox2.Controls.Add(this.btnOptionCall2);
            this.groupBox2.Controls.Add(this.lblExpiry);
            this.groupBox2.Controls.Add(this.cboExpiryOptionCall2);
            this.groupBox2.Controls.Add(this.chkBSEEquities);
            this.groupBox2.Controls.Add(this.btnOptionPut2);
            this.groupBox2.Controls.Add(this.lblBuySell);
            this.groupBox2.Controls.Add(this.cboExpiryOptionPut1);
            this.groupBox2.Controls.Add(this.chkFuture1);
            this.groupBox2.Controls.Add(this.cboAtMoneyOptionCall1);
            this.groupBox2.Controls.Add(this.cboExpiryOptionCall1);
            this.groupBox2.Controls.Add(this.cboAtMoneyOptionPut1);
            this.groupBox2.Controls.Add(this.cboNSEEquities);
            this.groupBox2.Controls.Add(this.cboExpiryFuture2);
            this.groupBox2.Controls.Add(this.chkFuture2);
            this.groupBox2.Controls.Add(this.cboAtMoneyOptionCall2);
            this.groupBox2.Controls.Add(this.cboBSEEquities);
            this.groupBox2.Controls.Add(this.cboOptionPut2);
            this.groupBox2.Controls.Add(this.chkOptionPut2);
            this.groupBox2.Controls.Add(this.cboFuture1);
            this.groupBox2.Controls.Add(this.cboOptionCall2);
            this.groupBox2.Controls.Add(this.chkOptionCall1);
            this.groupBox2.Controls.Add(this.cboAtMoneyOptionPut2);
            this.groupBox2.Controls.Add(this.cboFuture2);
            this.groupBox2.Controls.Add(this.cboOptionPut1);
            this.groupBox2.Controls.Add(this.chkOptionCall2);
            this.groupBox2.Controls.Add(this.cboOptionCall1);
            this.groupBox2.Location = new System.Drawing.Point(22, 59);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(790, 131);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "[ Scrip Details ]";
            // 
            // SpreadStrategyMakerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(855, 457);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpreadStrategyMakerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Strategy Builder";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SpreadStrategyMakerForm_FormClosed);
            this.Load += new System.EventHandler(this.SpreadStrategyMakerForm_Load);
            this.grpAdditional.ResumeLayout(false);
            this.grpAdditional.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblStrategyName;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.ComboBox cboNSEEquities;
        private System.Windows.Forms.ComboBox cboBSEEquities;
        private System.Windows.Forms.ComboBox cboFuture1;
        private System.Windows.Forms.ComboBox cboFuture2;
        private System.Windows.Forms.ComboBox cboOptionCall1;
        private System.Windows.Forms.ComboBox cboOptionPut1;
        private System.Windows.Forms.ComboBox cboOptionCall2;
        private System.Windows.Forms.ComboBox cboOptionPut2;
        private System.Windows.Forms.ComboBox cboExpiryFuture2;
        private System.Windows.Forms.ComboBox cboExpiryOptionCall1;
        private System.Windows.Forms.ComboBox cboExpiryOptionPut1;
        private System.Windows.Forms.ComboBox cboExpiryOptionCall2;
        private System.Windows.Forms.ComboBox cboExpiryOptionPut2;
        private System.Windows.Forms.ComboBox cboExpiryFuture1;
        private System.Windows.Forms.Label lblAt;
        private System.Windows.Forms.Button btnOptionCall1;
        private System.Windows.Forms.Button btnOptionPut1;
        private System.Windows.Forms.Button btnOptionCall2;
        private System.Windows.Forms.Button btnOptionPut2;
        private System.Windows.Forms.ComboBox cboAtMoneyOptionCall1;
        private System.Windows.Forms.ComboBox cboAtMoneyOptionPut1;
        private System.Windows.Forms.ComboBox cboAtMoneyOptionCall2;
        private System.Windows.Forms.ComboBox cboAtMoneyOptionPut2;
        private System.Windows.Forms.GroupBox grpAdditional;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.ComboBox cboFormula;
        private System.Windows.Forms.Label lblFormula;
        private System.Windows.Forms.ComboBox cboColumnName;
        private System.Windows.Forms.Label lblCoulmnName;
        private System.Windows.Forms.ComboBox cboStrategyName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDelete;
        internal System.Windows.Forms.ListBox lstColumnFormula;
        private System.Windows.Forms.CheckBox chkOptionPut2;
        private System.Windows.Forms.CheckBox chkOptionCall2;
        private System.Windows.Forms.CheckBox chkOptionCall1;
        private System.Windows.Forms.CheckBox chkFuture2;
        private System.Windows.Forms.CheckBox chkFuture1;
        private System.Windows.Forms.CheckBox chkBSEEquities;
        private System.Windows.Forms.CheckBox chkNSEEquities;
        private System.Windows.Forms.CheckBox chkOptionPut1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
