namespace EltaDor.UI.Forms.Orders
{
    partial class SystematicInvestmentPlan
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtSIPName = new System.Windows.Forms.TextBox();
            this.lblSIPName = new System.Windows.Forms.Label();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cboSIPType = new System.Windows.Forms.ComboBox();
            this.lblSIPType = new System.Windows.Forms.Label();
            this.cboFrequency = new System.Windows.Forms.ComboBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grdScrips = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdScrips)).BeginInit();
            this.SuspendLayout();
            this.lblSIPName.AutoSize = true;
            this.lblSIPName.Location = new System.Drawing.Point(8, 11);
            this.lblSIPName.Name = "lblSIPName";
            this.lblSIPName.Text = "SIP Name";
            this.txtSIPName.Location = new System.Drawing.Point(103, 8);
            this.txtSIPName.Name = "txtSIPName";
            this.txtSIPName.Size = new System.Drawing.Size(120, 21);
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(248, 11);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Text = "Client Code";
            this.txtClientCode.Location = new System.Drawing.Point(343, 8);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Size = new System.Drawing.Size(120, 21);
            this.lblSIPType.AutoSize = true;
            this.lblSIPType.Location = new System.Drawing.Point(8, 38);
            this.lblSIPType.Name = "lblSIPType";
            this.lblSIPType.Text = "SIP Type";
            this.cboSIPType.Location = new System.Drawing.Point(103, 35);
            this.cboSIPType.Name = "cboSIPType";
            this.cboSIPType.Size = new System.Drawing.Size(120, 21);
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(248, 38);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Text = "Frequency";
            this.cboFrequency.Location = new System.Drawing.Point(343, 35);
            this.cboFrequency.Name = "cboFrequency";
            this.cboFrequency.Size = new System.Drawing.Size(120, 21);
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(8, 65);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Text = "Start Date";
            this.dtpStartDate.Location = new System.Drawing.Point(103, 62);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(120, 21);
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(248, 65);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Text = "End Date";
            this.dtpEndDate.Location = new System.Drawing.Point(343, 62);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(120, 21);
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(8, 92);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "Amount";
            this.txtAmount.Location = new System.Drawing.Point(103, 89);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 21);
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(248, 92);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Text = "Quantity";
            this.txtQuantity.Location = new System.Drawing.Point(343, 89);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(120, 21);
            this.btnSubmit.Location = new System.Drawing.Point(332, 300);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 21);
            this.btnClose.Location = new System.Drawing.Point(413, 300);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 21);
            this.lblStatus.Location = new System.Drawing.Point(8, 330);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(480, 21);
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.cboSIPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.grdScrips.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdScrips.ColumnCount = 5;
            this.grdScrips.Columns[0].HeaderText = "Exchange";
            this.grdScrips.Columns[1].HeaderText = "Scrip";
            this.grdScrips.Columns[2].HeaderText = "B/S";
            this.grdScrips.Columns[3].HeaderText = "Weighted %";
            this.grdScrips.Columns[4].HeaderText = "Quantity";
            this.grdScrips.Location = new System.Drawing.Point(8, 118);
            this.grdScrips.Name = "grdScrips";
            this.grdScrips.RowHeadersVisible = false;
            this.grdScrips.Size = new System.Drawing.Size(480, 176);
            this.Controls.Add(this.grdScrips);
            ((System.ComponentModel.ISupportInitialize)(this.grdScrips)).EndInit();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 352);
            this.Controls.Add(this.lblSIPName);
            this.Controls.Add(this.txtSIPName);
            this.Controls.Add(this.lblClientCode);
            this.Controls.Add(this.txtClientCode);
            this.Controls.Add(this.lblSIPType);
            this.Controls.Add(this.cboSIPType);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.cboFrequency);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.dtpEndDate);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.txtQuantity);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblStatus);
            this.Name = "SystematicInvestmentPlan";
            this.Text = "Systematic Investment Plan";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtSIPName;
        private System.Windows.Forms.Label lblSIPName;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.ComboBox cboSIPType;
        private System.Windows.Forms.Label lblSIPType;
        private System.Windows.Forms.ComboBox cboFrequency;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView grdScrips;
    }
}
