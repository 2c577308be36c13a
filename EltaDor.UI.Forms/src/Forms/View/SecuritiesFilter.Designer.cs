namespace EltaDor.UI.Forms.View
{
    partial class SecuritiesFilter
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
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkScrip = new System.Windows.Forms.CheckBox();
            this.chkSymbol = new System.Windows.Forms.CheckBox();
            this.chkSeries = new System.Windows.Forms.CheckBox();
            this.exchangelable = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.txtScripCode = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.chkGSM = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(136, 155);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(216, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkScrip
            // 
            this.chkScrip.AutoSize = true;
            this.chkScrip.Location = new System.Drawing.Point(16, 54);
            this.chkScrip.Name = "chkScrip";
            this.chkScrip.Size = new System.Drawing.Size(78, 17);
            this.chkScrip.TabIndex = 2;
            this.chkScrip.Text = "Scrip Code";
            this.chkScrip.UseVisualStyleBackColor = true;
            this.chkScrip.CheckedChanged += new System.EventHandler(this.chkBoxScrip_CheckedChanged);
            // 
            // chkSymbol
            // 
            this.chkSymbol.AutoSize = true;
            this.chkSymbol.Location = new System.Drawing.Point(16, 87);
            this.chkSymbol.Name = "chkSymbol";
            this.chkSymbol.Size = new System.Drawing.Size(60, 17);
            this.chkSymbol.TabIndex = 4;
            this.chkSymbol.Text = "Symbol";
            this.chkSymbol.UseVisualStyleBackColor = true;
            this.chkSymbol.CheckStateChanged += new System.EventHandler(this.chkBoxSymbol_checkedChanged);
            // 
            // chkSeries
            // 
            this.chkSeries.AutoSize = true;
            this.chkSeries.Location = new System.Drawing.Point(16, 120);
            this.chkSeries.Name = "chkSeries";
            this.chkSeries.Size = new System.Drawing.Size(55, 17);
            this.chkSeries.TabIndex = 6;
            this.chkSeries.Text = "Series";
            this.chkSeries.UseVisualStyleBackColor = true;
            this.chkSeries.CheckedChanged += new System.EventHandler(this.chkBoxSeries_checkedChanged);
            // 
            // exchangelable
            // 
            this.exchangelable.Location = new System.Drawing.Point(13, 21);
            this.exchangelable.Name = "exchangelable";
            this.exchangelable.Size = new System.Drawing.Size(103, 20);
            this.exchangelable.TabIndex = 0;
            this.exchangelable.Text = "Exchange Code";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Items.AddRange(new object[] {
            "NSE",
            "BSE",
            "(ALL)"});
            this.cboExchange.Location = new System.Drawing.Point(138, 18);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(97, 21);
            this.cboExchange.TabIndex = 1;
            // 
            // txtScripCode
            // 
            this.txtScripCode.BackColor = System.Drawing.SystemColors.Control;
            this.txtScripCode.Enabled = false;
            this.txtScripCode.Location = new System.Drawing.Point(138, 54);
            this.txtScripCode.MaxLength = 12;
            this.txtScripCode.Name = "txtScripCode";
            this.txtScripCode.Size = new System.Drawing.Size(66, 20);
            this.txtScripCode.TabIndex = 3;
            this.txtScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScripCode_KeyPress);
            // 
            // txtSymbol
            // 
            this.txtSymbol.BackColor = System.Drawing.SystemColors.Control;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Enabled = false;
            this.txtSymbol.Location = new System.Drawing.Point(138, 87);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(97, 20);
            this.txtSymbol.TabIndex = 5;
            // 
            // txtSeries
            // 
            this.txtSeries.BackColor = System.Drawing.SystemColors.Control;
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Enabled = false;
            this.txtSeries.Location = new System.Drawing.Point(138, 120);
            this.txtSeries.MaxLength = 2;
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(41, 20);
            this.txtSeries.TabIndex = 7;
            // 
            // chkGSM
            // 
            this.chkGSM.AutoSize = true;
            this.chkGSM.Location = new System.Drawing.Point(254, 20);
            this.chkGSM.Name = "chkGSM";
            this.chkGSM.Size = new System.Drawing.Size(50, 17);
            this.chkGSM.TabIndex = 22;
            this.chkGSM.Text = "GSM";
            this.chkGSM.UseVisualStyleBackColor = true;
            // 
            // SecuritiesFilter
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(335, 183);
            this.Controls.Add(this.chkGSM);
            this.Controls.Add(this.txtSeries);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.txtScripCode);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.exchangelable);
            this.Controls.Add(this.chkSeries);
            this.Controls.Add(this.chkSymbol);
            this.Controls.Add(this.chkScrip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecuritiesFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Securities Filter";
            this.Load += new System.EventHandler(this.SecuritiesFilter_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SecuritiesFilter_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.CheckBox chkSymbol;
        internal System.Windows.Forms.CheckBox chkSeries;
        internal System.Windows.Forms.TextBox txtSeries;
        internal System.Windows.Forms.Button btnApply;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Label exchangelable;
        internal System.Windows.Forms.CheckBox chkScrip;
        internal System.Windows.Forms.ComboBox cboExchange;
        internal System.Windows.Forms.TextBox txtScripCode;
        internal System.Windows.Forms.TextBox txtSymbol;
        internal System.Windows.Forms.CheckBox chkGSM;
    }
}
