namespace EltaDor.UI.Forms.Tools
{
    partial class FairValueCalculator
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
            this.lblSpotPrice = new System.Windows.Forms.Label();
            this.txtSpotPrice = new System.Windows.Forms.TextBox();
            this.lblInterestRate = new System.Windows.Forms.Label();
            this.txtInterestRate = new System.Windows.Forms.TextBox();
            this.lblDividend = new System.Windows.Forms.Label();
            this.txtDividend = new System.Windows.Forms.TextBox();
            this.lblDaysToExpiry = new System.Windows.Forms.Label();
            this.txtDaysToExpiry = new System.Windows.Forms.TextBox();
            this.lblFuturesPrice = new System.Windows.Forms.Label();
            this.txtFuturesPrice = new System.Windows.Forms.TextBox();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblCaptionFairValue = new System.Windows.Forms.Label();
            this.lblFairValue = new System.Windows.Forms.Label();
            this.lblCaptionCostOfCarry = new System.Windows.Forms.Label();
            this.lblCostOfCarry = new System.Windows.Forms.Label();
            this.lblCaptionPremium = new System.Windows.Forms.Label();
            this.lblPremium = new System.Windows.Forms.Label();
            this.lblCaptionPremiumPercent = new System.Windows.Forms.Label();
            this.lblPremiumPercent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSpotPrice
            // 
            this.lblSpotPrice.AutoSize = true;
            this.lblSpotPrice.Name = "lblSpotPrice";
            this.lblSpotPrice.Location = new System.Drawing.Point(12, 15);
            this.lblSpotPrice.Size = new System.Drawing.Size(130, 13);
            this.lblSpotPrice.Text = "Spot Price";
            // 
            // txtSpotPrice
            // 
            this.txtSpotPrice.Name = "txtSpotPrice";
            this.txtSpotPrice.Location = new System.Drawing.Point(150, 12);
            this.txtSpotPrice.Size = new System.Drawing.Size(110, 20);
            this.txtSpotPrice.TabIndex = 0;
            this.txtSpotPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInterestRate
            // 
            this.lblInterestRate.AutoSize = true;
            this.lblInterestRate.Name = "lblInterestRate";
            this.lblInterestRate.Location = new System.Drawing.Point(12, 41);
            this.lblInterestRate.Size = new System.Drawing.Size(130, 13);
            this.lblInterestRate.Text = "Interest Rate (%)";
            // 
            // txtInterestRate
            // 
            this.txtInterestRate.Name = "txtInterestRate";
            this.txtInterestRate.Location = new System.Drawing.Point(150, 38);
            this.txtInterestRate.Size = new System.Drawing.Size(110, 20);
            this.txtInterestRate.TabIndex = 1;
            this.txtInterestRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDividend
            // 
            this.lblDividend.AutoSize = true;
            this.lblDividend.Name = "lblDividend";
            this.lblDividend.Location = new System.Drawing.Point(12, 67);
            this.lblDividend.Size = new System.Drawing.Size(130, 13);
            this.lblDividend.Text = "Dividend Yield (%)";
            // 
            // txtDividend
            // 
            this.txtDividend.Name = "txtDividend";
            this.txtDividend.Location = new System.Drawing.Point(150, 64);
            this.txtDividend.Size = new System.Drawing.Size(110, 20);
            this.txtDividend.TabIndex = 2;
            this.txtDividend.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDaysToExpiry
            // 
            this.lblDaysToExpiry.AutoSize = true;
            this.lblDaysToExpiry.Name = "lblDaysToExpiry";
            this.lblDaysToExpiry.Location = new System.Drawing.Point(12, 93);
            this.lblDaysToExpiry.Size = new System.Drawing.Size(130, 13);
            this.lblDaysToExpiry.Text = "Days To Expiry";
            // 
            // txtDaysToExpiry
            // 
            this.txtDaysToExpiry.Name = "txtDaysToExpiry";
            this.txtDaysToExpiry.Location = new System.Drawing.Point(150, 90);
            this.txtDaysToExpiry.Size = new System.Drawing.Size(110, 20);
            this.txtDaysToExpiry.TabIndex = 3;
            this.txtDaysToExpiry.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFuturesPrice
            // 
            this.lblFuturesPrice.AutoSize = true;
            this.lblFuturesPrice.Name = "lblFuturesPrice";
            this.lblFuturesPrice.Location = new System.Drawing.Point(12, 119);
            this.lblFuturesPrice.Size = new System.Drawing.Size(130, 13);
            this.lblFuturesPrice.Text = "Futures Price";
            // 
            // txtFuturesPrice
            // 
            this.txtFuturesPrice.Name = "txtFuturesPrice";
            this.txtFuturesPrice.Location = new System.Drawing.Point(150, 116);
            this.txtFuturesPrice.Size = new System.Drawing.Size(110, 20);
            this.txtFuturesPrice.TabIndex = 4;
            this.txtFuturesPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Location = new System.Drawing.Point(104, 142);
            this.btnCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnCalculate.Text = "&Calculate";
            this.btnCalculate.TabIndex = 50;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new System.Drawing.Point(185, 142);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "C&lose";
            this.btnClose.TabIndex = 51;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblCaptionFairValue
            // 
            this.lblCaptionFairValue.AutoSize = true;
            this.lblCaptionFairValue.Name = "lblCaptionFairValue";
            this.lblCaptionFairValue.Location = new System.Drawing.Point(12, 176);
            this.lblCaptionFairValue.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionFairValue.Text = "Fair Value";
            // 
            // lblFairValue
            // 
            this.lblFairValue.AutoSize = true;
            this.lblFairValue.Name = "lblFairValue";
            this.lblFairValue.Location = new System.Drawing.Point(150, 176);
            this.lblFairValue.Size = new System.Drawing.Size(110, 13);
            this.lblFairValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFairValue.Text = "0.00";
            // 
            // lblCaptionCostOfCarry
            // 
            this.lblCaptionCostOfCarry.AutoSize = true;
            this.lblCaptionCostOfCarry.Name = "lblCaptionCostOfCarry";
            this.lblCaptionCostOfCarry.Location = new System.Drawing.Point(12, 196);
            this.lblCaptionCostOfCarry.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionCostOfCarry.Text = "Cost Of Carry";
            // 
            // lblCostOfCarry
            // 
            this.lblCostOfCarry.AutoSize = true;
            this.lblCostOfCarry.Name = "lblCostOfCarry";
            this.lblCostOfCarry.Location = new System.Drawing.Point(150, 196);
            this.lblCostOfCarry.Size = new System.Drawing.Size(110, 13);
            this.lblCostOfCarry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCostOfCarry.Text = "0.00";
            // 
            // lblCaptionPremium
            // 
            this.lblCaptionPremium.AutoSize = true;
            this.lblCaptionPremium.Name = "lblCaptionPremium";
            this.lblCaptionPremium.Location = new System.Drawing.Point(12, 216);
            this.lblCaptionPremium.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionPremium.Text = "Premium Over Fair Value";
            // 
            // lblPremium
            // 
            this.lblPremium.AutoSize = true;
            this.lblPremium.Name = "lblPremium";
            this.lblPremium.Location = new System.Drawing.Point(150, 216);
            this.lblPremium.Size = new System.Drawing.Size(110, 13);
            this.lblPremium.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPremium.Text = "0.00";
            // 
            // lblCaptionPremiumPercent
            // 
            this.lblCaptionPremiumPercent.AutoSize = true;
            this.lblCaptionPremiumPercent.Name = "lblCaptionPremiumPercent";
            this.lblCaptionPremiumPercent.Location = new System.Drawing.Point(12, 236);
            this.lblCaptionPremiumPercent.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionPremiumPercent.Text = "Premium (%)";
            // 
            // lblPremiumPercent
            // 
            this.lblPremiumPercent.AutoSize = true;
            this.lblPremiumPercent.Name = "lblPremiumPercent";
            this.lblPremiumPercent.Location = new System.Drawing.Point(150, 236);
            this.lblPremiumPercent.Size = new System.Drawing.Size(110, 13);
            this.lblPremiumPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPremiumPercent.Text = "0.00";
            // 
            // FairValueCalculator
            // 
            this.AcceptButton = this.btnCalculate;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(274, 266);
            this.Controls.Add(this.lblSpotPrice);
            this.Controls.Add(this.txtSpotPrice);
            this.Controls.Add(this.lblInterestRate);
            this.Controls.Add(this.txtInterestRate);
            this.Controls.Add(this.lblDividend);
            this.Controls.Add(this.txtDividend);
            this.Controls.Add(this.lblDaysToExpiry);
            this.Controls.Add(this.txtDaysToExpiry);
            this.Controls.Add(this.lblFuturesPrice);
            this.Controls.Add(this.txtFuturesPrice);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblCaptionFairValue);
            this.Controls.Add(this.lblFairValue);
            this.Controls.Add(this.lblCaptionCostOfCarry);
            this.Controls.Add(this.lblCostOfCarry);
            this.Controls.Add(this.lblCaptionPremium);
            this.Controls.Add(this.lblPremium);
            this.Controls.Add(this.lblCaptionPremiumPercent);
            this.Controls.Add(this.lblPremiumPercent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FairValueCalculator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fair Value Calculator";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSpotPrice;
        private System.Windows.Forms.TextBox txtSpotPrice;
        private System.Windows.Forms.Label lblInterestRate;
        private System.Windows.Forms.TextBox txtInterestRate;
        private System.Windows.Forms.Label lblDividend;
        private System.Windows.Forms.TextBox txtDividend;
        private System.Windows.Forms.Label lblDaysToExpiry;
        private System.Windows.Forms.TextBox txtDaysToExpiry;
        private System.Windows.Forms.Label lblFuturesPrice;
        private System.Windows.Forms.TextBox txtFuturesPrice;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblCaptionFairValue;
        private System.Windows.Forms.Label lblFairValue;
        private System.Windows.Forms.Label lblCaptionCostOfCarry;
        private System.Windows.Forms.Label lblCostOfCarry;
        private System.Windows.Forms.Label lblCaptionPremium;
        private System.Windows.Forms.Label lblPremium;
        private System.Windows.Forms.Label lblCaptionPremiumPercent;
        private System.Windows.Forms.Label lblPremiumPercent;
    }
}
