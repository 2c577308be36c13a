namespace EltaDor.UI.Forms.View
{
    partial class PartialSquareOff
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtQtyPer;
        private System.Windows.Forms.CheckBox chkQtyPer;
        private System.Windows.Forms.CheckBox chkPendingOrder;
        private System.Windows.Forms.CheckBox chkSqrOff;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblMsg;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtQtyPer = new System.Windows.Forms.TextBox();
            this.chkQtyPer = new System.Windows.Forms.CheckBox();
            this.chkPendingOrder = new System.Windows.Forms.CheckBox();
            this.chkSqrOff = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Controls.Add(this.txtQtyPer);
            this.panel1.Controls.Add(this.chkQtyPer);
            this.panel1.Controls.Add(this.chkPendingOrder);
            this.panel1.Controls.Add(this.chkSqrOff);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(427, 56);
            this.panel1.TabIndex = 0;
            // 
            // txtQtyPer
            // 
            this.txtQtyPer.Enabled = false;
            this.txtQtyPer.Location = new System.Drawing.Point(89, 11);
            this.txtQtyPer.MaxLength = 3;
            this.txtQtyPer.Name = "txtQtyPer";
            this.txtQtyPer.Size = new System.Drawing.Size(30, 20);
            this.txtQtyPer.TabIndex = 17;
            this.txtQtyPer.Text = "100";
            this.txtQtyPer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQtyPer_KeyPress);
            // 
            // chkQtyPer
            // 
            this.chkQtyPer.AutoSize = true;
            this.chkQtyPer.Location = new System.Drawing.Point(4, 14);
            this.chkQtyPer.Name = "chkQtyPer";
            this.chkQtyPer.Size = new System.Drawing.Size(86, 17);
            this.chkQtyPer.TabIndex = 16;
            this.chkQtyPer.Text = "Sqr-Off Qty%";
            this.chkQtyPer.UseVisualStyleBackColor = true;
            this.chkQtyPer.CheckedChanged += new System.EventHandler(this.chkQtyPer_CheckedChanged);
            // 
            // chkPendingOrder
            // 
            this.chkPendingOrder.AutoSize = true;
            this.chkPendingOrder.Location = new System.Drawing.Point(235, 14);
            this.chkPendingOrder.Name = "chkPendingOrder";
            this.chkPendingOrder.Size = new System.Drawing.Size(130, 17);
            this.chkPendingOrder.TabIndex = 14;
            this.chkPendingOrder.Text = "Cancel Pending Order";
            this.chkPendingOrder.UseVisualStyleBackColor = true;
            // 
            // chkSqrOff
            // 
            this.chkSqrOff.AutoSize = true;
            this.chkSqrOff.Location = new System.Drawing.Point(154, 14);
            this.chkSqrOff.Name = "chkSqrOff";
            this.chkSqrOff.Size = new System.Drawing.Size(77, 17);
            this.chkSqrOff.TabIndex = 13;
            this.chkSqrOff.Text = "S&quare Off";
            this.chkSqrOff.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(369, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(54, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblMsg.Location = new System.Drawing.Point(4, 42);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(289, 13);
            this.lblMsg.TabIndex = 18;
            this.lblMsg.Text = "Partial SquareOff applicable on selected rows of Netposition";
            // 
            // PartialSquareOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 56);
            this.Controls.Add(this.panel1);
            this.Name = "PartialSquareOff";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Partial SquareOff [ % Qty ] ";
            this.Load += new System.EventHandler(this.PartialSquareOff_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
