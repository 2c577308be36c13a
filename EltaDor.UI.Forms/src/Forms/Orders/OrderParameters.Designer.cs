namespace EltaDor.UI.Forms.Orders
{
    partial class OrderParameters
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLimitRate;
        private System.Windows.Forms.TextBox txtLimitRate;
        private System.Windows.Forms.Label lblTriggerPrice;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.TextBox txtProduct;
        private System.Windows.Forms.Label lblOrderSubType;
        private System.Windows.Forms.TextBox txtOrderSubType;
        private System.Windows.Forms.Label lblSpecialFlag;
        private System.Windows.Forms.TextBox txtSpecialFlag;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.lblLimitRate = new System.Windows.Forms.Label();
            this.txtLimitRate = new System.Windows.Forms.TextBox();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.lblOrderSubType = new System.Windows.Forms.Label();
            this.txtOrderSubType = new System.Windows.Forms.TextBox();
            this.lblSpecialFlag = new System.Windows.Forms.Label();
            this.txtSpecialFlag = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLimitRate
            // 
            this.lblLimitRate.AutoSize = true;
            this.lblLimitRate.Location = new System.Drawing.Point(12, 15);
            this.lblLimitRate.Name = "lblLimitRate";
            this.lblLimitRate.Text = "Limit Rate";
            // 
            // txtLimitRate
            // 
            this.txtLimitRate.Location = new System.Drawing.Point(110, 12);
            this.txtLimitRate.Name = "txtLimitRate";
            this.txtLimitRate.Size = new System.Drawing.Size(140, 20);
            this.txtLimitRate.TabIndex = 0;
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.AutoSize = true;
            this.lblTriggerPrice.Location = new System.Drawing.Point(12, 43);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Text = "Trigger Price";
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Location = new System.Drawing.Point(110, 40);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(140, 20);
            this.txtTriggerPrice.TabIndex = 1;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 71);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "Product";
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(110, 68);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(140, 20);
            this.txtProduct.TabIndex = 2;
            // 
            // lblOrderSubType
            // 
            this.lblOrderSubType.AutoSize = true;
            this.lblOrderSubType.Location = new System.Drawing.Point(12, 99);
            this.lblOrderSubType.Name = "lblOrderSubType";
            this.lblOrderSubType.Text = "Order Category";
            // 
            // txtOrderSubType
            // 
            this.txtOrderSubType.Location = new System.Drawing.Point(110, 96);
            this.txtOrderSubType.Name = "txtOrderSubType";
            this.txtOrderSubType.Size = new System.Drawing.Size(140, 20);
            this.txtOrderSubType.TabIndex = 3;
            // 
            // lblSpecialFlag
            // 
            this.lblSpecialFlag.AutoSize = true;
            this.lblSpecialFlag.Location = new System.Drawing.Point(12, 127);
            this.lblSpecialFlag.Name = "lblSpecialFlag";
            this.lblSpecialFlag.Text = "Special Flag";
            // 
            // txtSpecialFlag
            // 
            this.txtSpecialFlag.Location = new System.Drawing.Point(110, 124);
            this.txtSpecialFlag.Name = "txtSpecialFlag";
            this.txtSpecialFlag.Size = new System.Drawing.Size(140, 20);
            this.txtSpecialFlag.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(94, 156);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            // 
            // OrderParameters
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 191);
            this.Controls.Add(this.lblLimitRate);
            this.Controls.Add(this.txtLimitRate);
            this.Controls.Add(this.lblTriggerPrice);
            this.Controls.Add(this.txtTriggerPrice);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.lblOrderSubType);
            this.Controls.Add(this.txtOrderSubType);
            this.Controls.Add(this.lblSpecialFlag);
            this.Controls.Add(this.txtSpecialFlag);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderParameters";
            this.Text = "Order Parameters";
            this.Load += new System.EventHandler(this.OrderParameters_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
