namespace EltaDor.UI.Forms.File
{
    partial class ChangeLocalSettingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblCashSegmentID;
        private System.Windows.Forms.TextBox txtCashSegmentID;
        private System.Windows.Forms.Label lblDerivativeSegmentID;
        private System.Windows.Forms.TextBox txtDerivativeSegmentID;
        private System.Windows.Forms.Label lblNSEMemberID;
        private System.Windows.Forms.TextBox txtNSEMemberID;
        private System.Windows.Forms.Label lblBseMemberID;
        private System.Windows.Forms.TextBox txtBseMemberID;
        private System.Windows.Forms.Label lblMCXMemberID;
        private System.Windows.Forms.TextBox txtMCXMemberID;
        private System.Windows.Forms.Label lblMCXSXMemberID;
        private System.Windows.Forms.TextBox txtMCXSXMemberID;
        private System.Windows.Forms.Label lblNCDEXMemberID;
        private System.Windows.Forms.TextBox txtNCDEXMemberID;
        private System.Windows.Forms.Label lblSEBIRegNo;
        private System.Windows.Forms.TextBox txtSEBIRegNo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCashSegmentID = new System.Windows.Forms.Label();
            this.txtCashSegmentID = new System.Windows.Forms.TextBox();
            this.lblDerivativeSegmentID = new System.Windows.Forms.Label();
            this.txtDerivativeSegmentID = new System.Windows.Forms.TextBox();
            this.lblNSEMemberID = new System.Windows.Forms.Label();
            this.txtNSEMemberID = new System.Windows.Forms.TextBox();
            this.lblBseMemberID = new System.Windows.Forms.Label();
            this.txtBseMemberID = new System.Windows.Forms.TextBox();
            this.lblMCXMemberID = new System.Windows.Forms.Label();
            this.txtMCXMemberID = new System.Windows.Forms.TextBox();
            this.lblMCXSXMemberID = new System.Windows.Forms.Label();
            this.txtMCXSXMemberID = new System.Windows.Forms.TextBox();
            this.lblNCDEXMemberID = new System.Windows.Forms.Label();
            this.txtNCDEXMemberID = new System.Windows.Forms.TextBox();
            this.lblSEBIRegNo = new System.Windows.Forms.Label();
            this.txtSEBIRegNo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblCashSegmentID
            //
            this.lblCashSegmentID.AutoSize = true;
            this.lblCashSegmentID.Location = new System.Drawing.Point(20, 18);
            this.lblCashSegmentID.Name = "lblCashSegmentID";
            this.lblCashSegmentID.Text = "Cash Segment ID";
            //
            // txtCashSegmentID
            //
            this.txtCashSegmentID.Location = new System.Drawing.Point(160, 15);
            this.txtCashSegmentID.MaxLength = 30;
            this.txtCashSegmentID.Name = "txtCashSegmentID";
            this.txtCashSegmentID.Size = new System.Drawing.Size(150, 20);
            this.txtCashSegmentID.TabIndex = 0;
            //
            // lblDerivativeSegmentID
            //
            this.lblDerivativeSegmentID.AutoSize = true;
            this.lblDerivativeSegmentID.Location = new System.Drawing.Point(20, 46);
            this.lblDerivativeSegmentID.Name = "lblDerivativeSegmentID";
            this.lblDerivativeSegmentID.Text = "Derivative Segment ID";
            //
            // txtDerivativeSegmentID
            //
            this.txtDerivativeSegmentID.Location = new System.Drawing.Point(160, 43);
            this.txtDerivativeSegmentID.MaxLength = 30;
            this.txtDerivativeSegmentID.Name = "txtDerivativeSegmentID";
            this.txtDerivativeSegmentID.Size = new System.Drawing.Size(150, 20);
            this.txtDerivativeSegmentID.TabIndex = 1;
            //
            // lblNSEMemberID
            //
            this.lblNSEMemberID.AutoSize = true;
            this.lblNSEMemberID.Location = new System.Drawing.Point(20, 74);
            this.lblNSEMemberID.Name = "lblNSEMemberID";
            this.lblNSEMemberID.Text = "NSE Member ID";
            //
            // txtNSEMemberID
            //
            this.txtNSEMemberID.Location = new System.Drawing.Point(160, 71);
            this.txtNSEMemberID.MaxLength = 30;
            this.txtNSEMemberID.Name = "txtNSEMemberID";
            this.txtNSEMemberID.Size = new System.Drawing.Size(150, 20);
            this.txtNSEMemberID.TabIndex = 2;
            //
            // lblBseMemberID
            //
            this.lblBseMemberID.AutoSize = true;
            this.lblBseMemberID.Location = new System.Drawing.Point(20, 102);
            this.lblBseMemberID.Name = "lblBseMemberID";
            this.lblBseMemberID.Text = "BSE Member ID";
            //
            // txtBseMemberID
            //
            this.txtBseMemberID.Location = new System.Drawing.Point(160, 99);
            this.txtBseMemberID.MaxLength = 30;
            this.txtBseMemberID.Name = "txtBseMemberID";
            this.txtBseMemberID.Size = new System.Drawing.Size(150, 20);
            this.txtBseMemberID.TabIndex = 3;
            //
            // lblMCXMemberID
            //
            this.lblMCXMemberID.AutoSize = true;
            this.lblMCXMemberID.Location = new System.Drawing.Point(20, 130);
            this.lblMCXMemberID.Name = "lblMCXMemberID";
            this.lblMCXMemberID.Text = "MCX Member ID";
            //
            // txtMCXMemberID
            //
            this.txtMCXMemberID.Location = new System.Drawing.Point(160, 127);
            this.txtMCXMemberID.MaxLength = 30;
            this.txtMCXMemberID.Name = "txtMCXMemberID";
            this.txtMCXMemberID.Size = new System.Drawing.Size(150, 20);
            this.txtMCXMemberID.TabIndex = 4;
            //
            // lblMCXSXMemberID
            //
            this.lblMCXSXMemberID.AutoSize = true;
            this.lblMCXSXMemberID.Location = new System.Drawing.Point(20, 158);
            this.lblMCXSXMemberID.Name = "lblMCXSXMemberID";
            this.lblMCXSXMemberID.Text = "MCXSX Member ID";
            //
            // txtMCXSXMemberID
            //
            this.txtMCXSXMemberID.Location = new System.Drawing.Point(160, 155);
            this.txtMCXSXMemberID.MaxLength = 30;
            this.txtMCXSXMemberID.Name = "txtMCXSXMemberID";
            this.txtMCXSXMemberID.Size = new System.Drawing.Size(150, 20);
            this.txtMCXSXMemberID.TabIndex = 5;
            //
            // lblNCDEXMemberID
            //
            this.lblNCDEXMemberID.AutoSize = true;
            this.lblNCDEXMemberID.Location = new System.Drawing.Point(20, 186);
            this.lblNCDEXMemberID.Name = "lblNCDEXMemberID";
            this.lblNCDEXMemberID.Text = "NCDEX Member ID";
            //
            // txtNCDEXMemberID
            //
            this.txtNCDEXMemberID.Location = new System.Drawing.Point(160, 183);
            this.txtNCDEXMemberID.MaxLength = 30;
            this.txtNCDEXMemberID.Name = "txtNCDEXMemberID";
            this.txtNCDEXMemberID.Size = new System.Drawing.Size(150, 20);
            this.txtNCDEXMemberID.TabIndex = 6;
            //
            // lblSEBIRegNo
            //
            this.lblSEBIRegNo.AutoSize = true;
            this.lblSEBIRegNo.Location = new System.Drawing.Point(20, 214);
            this.lblSEBIRegNo.Name = "lblSEBIRegNo";
            this.lblSEBIRegNo.Text = "SEBI/FMC Reg. No.";
            //
            // txtSEBIRegNo
            //
            this.txtSEBIRegNo.Location = new System.Drawing.Point(160, 211);
            this.txtSEBIRegNo.MaxLength = 30;
            this.txtSEBIRegNo.Name = "txtSEBIRegNo";
            this.txtSEBIRegNo.Size = new System.Drawing.Size(150, 20);
            this.txtSEBIRegNo.TabIndex = 7;
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(154, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(235, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // ChangeLocalSettingForm
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(330, 281);
            this.Controls.Add(this.lblCashSegmentID);
            this.Controls.Add(this.txtCashSegmentID);
            this.Controls.Add(this.lblDerivativeSegmentID);
            this.Controls.Add(this.txtDerivativeSegmentID);
            this.Controls.Add(this.lblNSEMemberID);
            this.Controls.Add(this.txtNSEMemberID);
            this.Controls.Add(this.lblBseMemberID);
            this.Controls.Add(this.txtBseMemberID);
            this.Controls.Add(this.lblMCXMemberID);
            this.Controls.Add(this.txtMCXMemberID);
            this.Controls.Add(this.lblMCXSXMemberID);
            this.Controls.Add(this.txtMCXSXMemberID);
            this.Controls.Add(this.lblNCDEXMemberID);
            this.Controls.Add(this.txtNCDEXMemberID);
            this.Controls.Add(this.lblSEBIRegNo);
            this.Controls.Add(this.txtSEBIRegNo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeLocalSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Local Settings";
            this.Load += new System.EventHandler(this.ChangeLocalSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
