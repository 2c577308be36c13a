namespace EltaDor.UI.Forms.Tools
{
    partial class OptionsCalulator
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
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.lblDaysToExpiry = new System.Windows.Forms.Label();
            this.txtDaysToExpiry = new System.Windows.Forms.TextBox();
            this.lblVolatility = new System.Windows.Forms.Label();
            this.txtVolatility = new System.Windows.Forms.TextBox();
            this.lblInterestRate = new System.Windows.Forms.Label();
            this.txtInterestRate = new System.Windows.Forms.TextBox();
            this.lblDividend = new System.Windows.Forms.Label();
            this.txtDividend = new System.Windows.Forms.TextBox();
            this.lblMarketPrice = new System.Windows.Forms.Label();
            this.txtMarketPrice = new System.Windows.Forms.TextBox();
            this.lblCallPut = new System.Windows.Forms.Label();
            this.cboCallPut = new System.Windows.Forms.ComboBox();
            this.chkCommodity = new System.Windows.Forms.CheckBox();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblCaptionTheoreticalPrice = new System.Windows.Forms.Label();
            this.lblTheoreticalPrice = new System.Windows.Forms.Label();
            this.lblCaptionDelta = new System.Windows.Forms.Label();
            this.lblDelta = new System.Windows.Forms.Label();
            this.lblCaptionGamma = new System.Windows.Forms.Label();
            this.lblGamma = new System.Windows.Forms.Label();
            this.lblCaptionVega = new System.Windows.Forms.Label();
            this.lblVega = new System.Windows.Forms.Label();
            this.lblCaptionTheta = new System.Windows.Forms.Label();
            this.lblTheta = new System.Windows.Forms.Label();
            this.lblCaptionRho = new System.Windows.Forms.Label();
            this.lblRho = new System.Windows.Forms.Label();
            this.lblCaptionImpliedVolatility = new System.Windows.Forms.Label();
            this.lblImpliedVolatility = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSpotPrice
            // 
            this.lblSpotPrice.AutoSize = true;
            this.lblSpotPrice.Name = "lblSpotPrice";
            this.lblSpotPrice.Location = new System.Drawing.Point(12, 15);
            this.lblSpotPrice.Size = new System.Drawing.Size(130, 13);
            this.lblSpotPrice.Text = "Spot / Futures Price";
            // 
            // txtSpotPrice
            // 
            this.txtSpotPrice.Name = "txtSpotPrice";
            this.txtSpotPrice.Location = new System.Drawing.Point(150, 12);
            this.txtSpotPrice.Size = new System.Drawing.Size(110, 20);
            this.txtSpotPrice.TabIndex = 0;
            this.txtSpotPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Location = new System.Drawing.Point(12, 41);
            this.lblStrikePrice.Size = new System.Drawing.Size(130, 13);
            this.lblStrikePrice.Text = "Strike Price";
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.Location = new System.Drawing.Point(150, 38);
            this.txtStrikePrice.Size = new System.Drawing.Size(110, 20);
            this.txtStrikePrice.TabIndex = 1;
            this.txtStrikePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDaysToExpiry
            // 
            this.lblDaysToExpiry.AutoSize = true;
            this.lblDaysToExpiry.Name = "lblDaysToExpiry";
            this.lblDaysToExpiry.Location = new System.Drawing.Point(12, 67);
            this.lblDaysToExpiry.Size = new System.Drawing.Size(130, 13);
            this.lblDaysToExpiry.Text = "Days To Expiry";
            // 
            // txtDaysToExpiry
            // 
            this.txtDaysToExpiry.Name = "txtDaysToExpiry";
            this.txtDaysToExpiry.Location = new System.Drawing.Point(150, 64);
            this.txtDaysToExpiry.Size = new System.Drawing.Size(110, 20);
            this.txtDaysToExpiry.TabIndex = 2;
            this.txtDaysToExpiry.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVolatility
            // 
            this.lblVolatility.AutoSize = true;
            this.lblVolatility.Name = "lblVolatility";
            this.lblVolatility.Location = new System.Drawing.Point(12, 93);
            this.lblVolatility.Size = new System.Drawing.Size(130, 13);
            this.lblVolatility.Text = "Volatility (%)";
            // 
            // txtVolatility
            // 
            this.txtVolatility.Name = "txtVolatility";
            this.txtVolatility.Location = new System.Drawing.Point(150, 90);
            this.txtVolatility.Size = new System.Drawing.Size(110, 20);
            this.txtVolatility.TabIndex = 3;
            this.txtVolatility.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInterestRate
            // 
            this.lblInterestRate.AutoSize = true;
            this.lblInterestRate.Name = "lblInterestRate";
            this.lblInterestRate.Location = new System.Drawing.Point(12, 119);
            this.lblInterestRate.Size = new System.Drawing.Size(130, 13);
            this.lblInterestRate.Text = "Interest Rate (%)";
            // 
            // txtInterestRate
            // 
            this.txtInterestRate.Name = "txtInterestRate";
            this.txtInterestRate.Location = new System.Drawing.Point(150, 116);
            this.txtInterestRate.Size = new System.Drawing.Size(110, 20);
            this.txtInterestRate.TabIndex = 4;
            this.txtInterestRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDividend
            // 
            this.lblDividend.AutoSize = true;
            this.lblDividend.Name = "lblDividend";
            this.lblDividend.Location = new System.Drawing.Point(12, 145);
            this.lblDividend.Size = new System.Drawing.Size(130, 13);
            this.lblDividend.Text = "Dividend Yield (%)";
            // 
            // txtDividend
            // 
            this.txtDividend.Name = "txtDividend";
            this.txtDividend.Location = new System.Drawing.Point(150, 142);
            this.txtDividend.Size = new System.Drawing.Size(110, 20);
            this.txtDividend.TabIndex = 5;
            this.txtDividend.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMarketPrice
            // 
            this.lblMarketPrice.AutoSize = true;
            this.lblMarketPrice.Name = "lblMarketPrice";
            this.lblMarketPrice.Location = new System.Drawing.Point(12, 171);
            this.lblMarketPrice.Size = new System.Drawing.Size(130, 13);
            this.lblMarketPrice.Text = "Market Premium";
            // 
            // txtMarketPrice
            // 
            this.txtMarketPrice.Name = "txtMarketPrice";
            this.txtMarketPrice.Location = new System.Drawing.Point(150, 168);
            this.txtMarketPrice.Size = new System.Drawing.Size(110, 20);
            this.txtMarketPrice.TabIndex = 6;
            this.txtMarketPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCallPut
            // 
            this.lblCallPut.AutoSize = true;
            this.lblCallPut.Name = "lblCallPut";
            this.lblCallPut.Location = new System.Drawing.Point(12, 194);
            this.lblCallPut.Size = new System.Drawing.Size(130, 13);
            this.lblCallPut.Text = "Call / Put";
            // 
            // cboCallPut
            // 
            this.cboCallPut.Name = "cboCallPut";
            this.cboCallPut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCallPut.Location = new System.Drawing.Point(150, 194);
            this.cboCallPut.Size = new System.Drawing.Size(110, 21);
            this.cboCallPut.TabIndex = 20;
            // 
            // chkCommodity
            // 
            this.chkCommodity.Name = "chkCommodity";
            this.chkCommodity.Location = new System.Drawing.Point(12, 220);
            this.chkCommodity.Size = new System.Drawing.Size(200, 17);
            this.chkCommodity.Text = "Commodity option (futures)";
            this.chkCommodity.TabIndex = 21;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Location = new System.Drawing.Point(104, 246);
            this.btnCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnCalculate.Text = "&Calculate";
            this.btnCalculate.TabIndex = 50;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new System.Drawing.Point(185, 246);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "C&lose";
            this.btnClose.TabIndex = 51;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblCaptionTheoreticalPrice
            // 
            this.lblCaptionTheoreticalPrice.AutoSize = true;
            this.lblCaptionTheoreticalPrice.Name = "lblCaptionTheoreticalPrice";
            this.lblCaptionTheoreticalPrice.Location = new System.Drawing.Point(12, 280);
            this.lblCaptionTheoreticalPrice.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionTheoreticalPrice.Text = "Theoretical Price";
            // 
            // lblTheoreticalPrice
            // 
            this.lblTheoreticalPrice.AutoSize = true;
            this.lblTheoreticalPrice.Name = "lblTheoreticalPrice";
            this.lblTheoreticalPrice.Location = new System.Drawing.Point(150, 280);
            this.lblTheoreticalPrice.Size = new System.Drawing.Size(110, 13);
            this.lblTheoreticalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTheoreticalPrice.Text = "0.00";
            // 
            // lblCaptionDelta
            // 
            this.lblCaptionDelta.AutoSize = true;
            this.lblCaptionDelta.Name = "lblCaptionDelta";
            this.lblCaptionDelta.Location = new System.Drawing.Point(12, 300);
            this.lblCaptionDelta.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionDelta.Text = "Delta";
            // 
            // lblDelta
            // 
            this.lblDelta.AutoSize = true;
            this.lblDelta.Name = "lblDelta";
            this.lblDelta.Location = new System.Drawing.Point(150, 300);
            this.lblDelta.Size = new System.Drawing.Size(110, 13);
            this.lblDelta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelta.Text = "0.00";
            // 
            // lblCaptionGamma
            // 
            this.lblCaptionGamma.AutoSize = true;
            this.lblCaptionGamma.Name = "lblCaptionGamma";
            this.lblCaptionGamma.Location = new System.Drawing.Point(12, 320);
            this.lblCaptionGamma.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionGamma.Text = "Gamma";
            // 
            // lblGamma
            // 
            this.lblGamma.AutoSize = true;
            this.lblGamma.Name = "lblGamma";
            this.lblGamma.Location = new System.Drawing.Point(150, 320);
            this.lblGamma.Size = new System.Drawing.Size(110, 13);
            this.lblGamma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGamma.Text = "0.00";
            // 
            // lblCaptionVega
            // 
            this.lblCaptionVega.AutoSize = true;
            this.lblCaptionVega.Name = "lblCaptionVega";
            this.lblCaptionVega.Location = new System.Drawing.Point(12, 340);
            this.lblCaptionVega.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionVega.Text = "Vega";
            // 
            // lblVega
            // 
            this.lblVega.AutoSize = true;
            this.lblVega.Name = "lblVega";
            this.lblVega.Location = new System.Drawing.Point(150, 340);
            this.lblVega.Size = new System.Drawing.Size(110, 13);
            this.lblVega.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVega.Text = "0.00";
            // 
            // lblCaptionTheta
            // 
            this.lblCaptionTheta.AutoSize = true;
            this.lblCaptionTheta.Name = "lblCaptionTheta";
            this.lblCaptionTheta.Location = new System.Drawing.Point(12, 360);
            this.lblCaptionTheta.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionTheta.Text = "Theta";
            // 
            // lblTheta
            // 
            this.lblTheta.AutoSize = true;
            this.lblTheta.Name = "lblTheta";
            this.lblTheta.Location = new System.Drawing.Point(150, 360);
            this.lblTheta.Size = new System.Drawing.Size(110, 13);
            this.lblTheta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTheta.Text = "0.00";
            // 
            // lblCaptionRho
            // 
            this.lblCaptionRho.AutoSize = true;
            this.lblCaptionRho.Name = "lblCaptionRho";
            this.lblCaptionRho.Location = new System.Drawing.Point(12, 380);
            this.lblCaptionRho.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionRho.Text = "Rho";
            // 
            // lblRho
            // 
            this.lblRho.AutoSize = true;
            this.lblRho.Name = "lblRho";
            this.lblRho.Location = new System.Drawing.Point(150, 380);
            this.lblRho.Size = new System.Drawing.Size(110, 13);
            this.lblRho.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRho.Text = "0.00";
            // 
            // lblCaptionImpliedVolatility
            // 
            this.lblCaptionImpliedVolatility.AutoSize = true;
            this.lblCaptionImpliedVolatility.Name = "lblCaptionImpliedVolatility";
            this.lblCaptionImpliedVolatility.Location = new System.Drawing.Point(12, 400);
            this.lblCaptionImpliedVolatility.Size = new System.Drawing.Size(130, 13);
            this.lblCaptionImpliedVolatility.Text = "Implied Volatility (%)";
            // 
            // lblImpliedVolatility
            // 
            this.lblImpliedVolatility.AutoSize = true;
            this.lblImpliedVolatility.Name = "lblImpliedVolatility";
            this.lblImpliedVolatility.Location = new System.Drawing.Point(150, 400);
            this.lblImpliedVolatility.Size = new System.Drawing.Size(110, 13);
            this.lblImpliedVolatility.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImpliedVolatility.Text = "0.00";
            // 
            // OptionsCalulator
            // 
            this.AcceptButton = this.btnCalculate;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(274, 430);
            this.Controls.Add(this.lblSpotPrice);
            this.Controls.Add(this.txtSpotPrice);
            this.Controls.Add(this.lblStrikePrice);
            this.Controls.Add(this.txtStrikePrice);
            this.Controls.Add(this.lblDaysToExpiry);
            this.Controls.Add(this.txtDaysToExpiry);
            this.Controls.Add(this.lblVolatility);
            this.Controls.Add(this.txtVolatility);
            this.Controls.Add(this.lblInterestRate);
            this.Controls.Add(this.txtInterestRate);
            this.Controls.Add(this.lblDividend);
            this.Controls.Add(this.txtDividend);
            this.Controls.Add(this.lblMarketPrice);
            this.Controls.Add(this.txtMarketPrice);
            this.Controls.Add(this.lblCallPut);
            this.Controls.Add(this.cboCallPut);
            this.Controls.Add(this.chkCommodity);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblCaptionTheoreticalPrice);
            this.Controls.Add(this.lblTheoreticalPrice);
            this.Controls.Add(this.lblCaptionDelta);
            this.Controls.Add(this.lblDelta);
            this.Controls.Add(this.lblCaptionGamma);
            this.Controls.Add(this.lblGamma);
            this.Controls.Add(this.lblCaptionVega);
            this.Controls.Add(this.lblVega);
            this.Controls.Add(this.lblCaptionTheta);
            this.Controls.Add(this.lblTheta);
            this.Controls.Add(this.lblCaptionRho);
            this.Controls.Add(this.lblRho);
            this.Controls.Add(this.lblCaptionImpliedVolatility);
            this.Controls.Add(this.lblImpliedVolatility);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsCalulator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Option Calculator";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSpotPrice;
        private System.Windows.Forms.TextBox txtSpotPrice;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.TextBox txtStrikePrice;
        private System.Windows.Forms.Label lblDaysToExpiry;
        private System.Windows.Forms.TextBox txtDaysToExpiry;
        private System.Windows.Forms.Label lblVolatility;
        private System.Windows.Forms.TextBox txtVolatility;
        private System.Windows.Forms.Label lblInterestRate;
        private System.Windows.Forms.TextBox txtInterestRate;
        private System.Windows.Forms.Label lblDividend;
        private System.Windows.Forms.TextBox txtDividend;
        private System.Windows.Forms.Label lblMarketPrice;
        private System.Windows.Forms.TextBox txtMarketPrice;
        private System.Windows.Forms.Label lblCallPut;
        private System.Windows.Forms.ComboBox cboCallPut;
        private System.Windows.Forms.CheckBox chkCommodity;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblCaptionTheoreticalPrice;
        private System.Windows.Forms.Label lblTheoreticalPrice;
        private System.Windows.Forms.Label lblCaptionDelta;
        private System.Windows.Forms.Label lblDelta;
        private System.Windows.Forms.Label lblCaptionGamma;
        private System.Windows.Forms.Label lblGamma;
        private System.Windows.Forms.Label lblCaptionVega;
        private System.Windows.Forms.Label lblVega;
        private System.Windows.Forms.Label lblCaptionTheta;
        private System.Windows.Forms.Label lblTheta;
        private System.Windows.Forms.Label lblCaptionRho;
        private System.Windows.Forms.Label lblRho;
        private System.Windows.Forms.Label lblCaptionImpliedVolatility;
        private System.Windows.Forms.Label lblImpliedVolatility;
    }
}
