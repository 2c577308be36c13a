namespace EltaDor.UI.Forms.Market
{
    partial class DataWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCaption0;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblCaption1;
        private System.Windows.Forms.Label lblChangeValue;
        private System.Windows.Forms.Label lblCaption2;
        private System.Windows.Forms.Label lblPercentValue;
        private System.Windows.Forms.Label lblCaption3;
        private System.Windows.Forms.Label lblOpenValue;
        private System.Windows.Forms.Label lblCaption4;
        private System.Windows.Forms.Label lblHighValue;
        private System.Windows.Forms.Label lblCaption5;
        private System.Windows.Forms.Label lblLowValue;
        private System.Windows.Forms.Label lblCaption6;
        private System.Windows.Forms.Label lblPrevCloseValue;
        private System.Windows.Forms.Label lblCaption7;
        private System.Windows.Forms.Label lblTimeValue;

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
            this.lblName = new System.Windows.Forms.Label();
            this.lblCaption0 = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblCaption1 = new System.Windows.Forms.Label();
            this.lblChangeValue = new System.Windows.Forms.Label();
            this.lblCaption2 = new System.Windows.Forms.Label();
            this.lblPercentValue = new System.Windows.Forms.Label();
            this.lblCaption3 = new System.Windows.Forms.Label();
            this.lblOpenValue = new System.Windows.Forms.Label();
            this.lblCaption4 = new System.Windows.Forms.Label();
            this.lblHighValue = new System.Windows.Forms.Label();
            this.lblCaption5 = new System.Windows.Forms.Label();
            this.lblLowValue = new System.Windows.Forms.Label();
            this.lblCaption6 = new System.Windows.Forms.Label();
            this.lblPrevCloseValue = new System.Windows.Forms.Label();
            this.lblCaption7 = new System.Windows.Forms.Label();
            this.lblTimeValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lblName
            //
            this.lblName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(12, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(208, 20);
            //
            // lblCaption0
            //
            this.lblCaption0.AutoSize = true;
            this.lblCaption0.Location = new System.Drawing.Point(12, 36);
            this.lblCaption0.Name = "lblCaption0";
            this.lblCaption0.Text = "Value";
            //
            // lblValue
            //
            this.lblValue.Location = new System.Drawing.Point(100, 36);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(120, 15);
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblCaption1
            //
            this.lblCaption1.AutoSize = true;
            this.lblCaption1.Location = new System.Drawing.Point(12, 58);
            this.lblCaption1.Name = "lblCaption1";
            this.lblCaption1.Text = "Change";
            //
            // lblChangeValue
            //
            this.lblChangeValue.Location = new System.Drawing.Point(100, 58);
            this.lblChangeValue.Name = "lblChangeValue";
            this.lblChangeValue.Size = new System.Drawing.Size(120, 15);
            this.lblChangeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblCaption2
            //
            this.lblCaption2.AutoSize = true;
            this.lblCaption2.Location = new System.Drawing.Point(12, 80);
            this.lblCaption2.Name = "lblCaption2";
            this.lblCaption2.Text = "% Change";
            //
            // lblPercentValue
            //
            this.lblPercentValue.Location = new System.Drawing.Point(100, 80);
            this.lblPercentValue.Name = "lblPercentValue";
            this.lblPercentValue.Size = new System.Drawing.Size(120, 15);
            this.lblPercentValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblCaption3
            //
            this.lblCaption3.AutoSize = true;
            this.lblCaption3.Location = new System.Drawing.Point(12, 102);
            this.lblCaption3.Name = "lblCaption3";
            this.lblCaption3.Text = "Open";
            //
            // lblOpenValue
            //
            this.lblOpenValue.Location = new System.Drawing.Point(100, 102);
            this.lblOpenValue.Name = "lblOpenValue";
            this.lblOpenValue.Size = new System.Drawing.Size(120, 15);
            this.lblOpenValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblCaption4
            //
            this.lblCaption4.AutoSize = true;
            this.lblCaption4.Location = new System.Drawing.Point(12, 124);
            this.lblCaption4.Name = "lblCaption4";
            this.lblCaption4.Text = "High";
            //
            // lblHighValue
            //
            this.lblHighValue.Location = new System.Drawing.Point(100, 124);
            this.lblHighValue.Name = "lblHighValue";
            this.lblHighValue.Size = new System.Drawing.Size(120, 15);
            this.lblHighValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblCaption5
            //
            this.lblCaption5.AutoSize = true;
            this.lblCaption5.Location = new System.Drawing.Point(12, 146);
            this.lblCaption5.Name = "lblCaption5";
            this.lblCaption5.Text = "Low";
            //
            // lblLowValue
            //
            this.lblLowValue.Location = new System.Drawing.Point(100, 146);
            this.lblLowValue.Name = "lblLowValue";
            this.lblLowValue.Size = new System.Drawing.Size(120, 15);
            this.lblLowValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblCaption6
            //
            this.lblCaption6.AutoSize = true;
            this.lblCaption6.Location = new System.Drawing.Point(12, 168);
            this.lblCaption6.Name = "lblCaption6";
            this.lblCaption6.Text = "Prev. Close";
            //
            // lblPrevCloseValue
            //
            this.lblPrevCloseValue.Location = new System.Drawing.Point(100, 168);
            this.lblPrevCloseValue.Name = "lblPrevCloseValue";
            this.lblPrevCloseValue.Size = new System.Drawing.Size(120, 15);
            this.lblPrevCloseValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblCaption7
            //
            this.lblCaption7.AutoSize = true;
            this.lblCaption7.Location = new System.Drawing.Point(12, 190);
            this.lblCaption7.Name = "lblCaption7";
            this.lblCaption7.Text = "Updated";
            //
            // lblTimeValue
            //
            this.lblTimeValue.Location = new System.Drawing.Point(100, 190);
            this.lblTimeValue.Name = "lblTimeValue";
            this.lblTimeValue.Size = new System.Drawing.Size(120, 15);
            this.lblTimeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // DataWindow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 220);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblCaption0);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblCaption1);
            this.Controls.Add(this.lblChangeValue);
            this.Controls.Add(this.lblCaption2);
            this.Controls.Add(this.lblPercentValue);
            this.Controls.Add(this.lblCaption3);
            this.Controls.Add(this.lblOpenValue);
            this.Controls.Add(this.lblCaption4);
            this.Controls.Add(this.lblHighValue);
            this.Controls.Add(this.lblCaption5);
            this.Controls.Add(this.lblLowValue);
            this.Controls.Add(this.lblCaption6);
            this.Controls.Add(this.lblPrevCloseValue);
            this.Controls.Add(this.lblCaption7);
            this.Controls.Add(this.lblTimeValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DataWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Data Window";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataWindow_FormClosing);
            this.Load += new System.EventHandler(this.DataWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
