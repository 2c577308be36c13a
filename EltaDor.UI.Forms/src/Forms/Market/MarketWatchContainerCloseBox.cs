/*
 * Each of the three buttons stores its choice in the public iStatus field and then closes the box.
 * Escape presses Cancel through CancelButton, so it leaves "NO" as well.
 */
using System;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Asks what closing a market watch window of several tabs closes: iStatus is "CURRENT"
    /// for the selected watch only, "ALL" for every watch and "NO" (also when the box is
    /// closed) for nothing.
    /// </summary>
    public class MarketWatchContainerCloseBox : BaseForm
    {
        private Label lblMessage;
        private Button btnCurrent;
        private Button btnAll;
        private Button btnCancel;

        /// <summary>
        /// Starts as "NO", so a box closed from its title bar without any button still reports that
        /// nothing is closed.
        /// </summary>
        public string iStatus = "NO";

        public MarketWatchContainerCloseBox()
        {
            InitializeComponent();
        }

        private void btnCurrent_Click(object sender, EventArgs e)
        {
            iStatus = "CURRENT";
            Close();
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            iStatus = "ALL";
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            iStatus = "NO";
            Close();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnCurrent = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(290, 20);
            this.lblMessage.Text = "Close the current Market Watch or all of them?";
            // 
            // btnCurrent
            // 
            this.btnCurrent.Location = new System.Drawing.Point(12, 42);
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.Size = new System.Drawing.Size(90, 23);
            this.btnCurrent.TabIndex = 0;
            this.btnCurrent.Text = "Current";
            this.btnCurrent.Click += new System.EventHandler(this.btnCurrent_Click);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(112, 42);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(90, 23);
            this.btnAll.TabIndex = 1;
            this.btnAll.Text = "All";
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(212, 42);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MarketWatchContainerCloseBox
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 76);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCurrent);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarketWatchContainerCloseBox";
            this.Text = "Close Market Watch";
            this.ResumeLayout(false);
        }
    }
}
