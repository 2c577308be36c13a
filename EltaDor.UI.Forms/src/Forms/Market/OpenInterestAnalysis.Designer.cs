namespace EltaDor.UI.Forms.Market
{
    partial class OpenInterestAnalysis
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
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.cboExpiry = new System.Windows.Forms.ComboBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.grdOpenInterest = new System.Windows.Forms.DataGridView();
            this.lblSummary = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Location = new System.Drawing.Point(12, 15);
            this.lblSymbol.Size = new System.Drawing.Size(45, 13);
            this.lblSymbol.Text = "Symbol";
            // 
            // txtSymbol
            // 
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(60, 12);
            this.txtSymbol.Size = new System.Drawing.Size(130, 20);
            this.txtSymbol.TabIndex = 0;
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // lblExpiry
            // 
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Location = new System.Drawing.Point(205, 15);
            this.lblExpiry.Size = new System.Drawing.Size(40, 13);
            this.lblExpiry.Text = "Expiry";
            // 
            // cboExpiry
            // 
            this.cboExpiry.Name = "cboExpiry";
            this.cboExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiry.Location = new System.Drawing.Point(250, 12);
            this.cboExpiry.Size = new System.Drawing.Size(130, 21);
            this.cboExpiry.TabIndex = 1;
            // 
            // btnShow
            // 
            this.btnShow.Name = "btnShow";
            this.btnShow.Location = new System.Drawing.Point(395, 10);
            this.btnShow.Size = new System.Drawing.Size(75, 23);
            this.btnShow.Text = "&Show";
            this.btnShow.TabIndex = 2;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // grdOpenInterest
            // 
            this.grdOpenInterest.Name = "grdOpenInterest";
            this.grdOpenInterest.AllowUserToAddRows = false;
            this.grdOpenInterest.AllowUserToDeleteRows = false;
            this.grdOpenInterest.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdOpenInterest.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdOpenInterest.Location = new System.Drawing.Point(12, 42);
            this.grdOpenInterest.ReadOnly = true;
            this.grdOpenInterest.RowHeadersVisible = false;
            this.grdOpenInterest.Size = new System.Drawing.Size(596, 318);
            this.grdOpenInterest.TabIndex = 3;
            // 
            // lblSummary
            // 
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSummary.Location = new System.Drawing.Point(12, 370);
            this.lblSummary.Size = new System.Drawing.Size(596, 20);
            // 
            // OpenInterestAnalysis
            // 
            this.ClientSize = new System.Drawing.Size(620, 400);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.grdOpenInterest);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.cboExpiry);
            this.Controls.Add(this.lblExpiry);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.lblSymbol);
            this.AcceptButton = this.btnShow;
            this.Load += new System.EventHandler(this.OpenInterestAnalysis_Load);
            this.Name = "OpenInterestAnalysis";
            this.Text = "Open Interest Analysis";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.ComboBox cboExpiry;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.DataGridView grdOpenInterest;
        private System.Windows.Forms.Label lblSummary;
    }
}
