namespace EltaDor.UI.Forms.Market
{
    partial class MostActiveSecuritiesForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ContextMenuStrip ctxtMenuMostActive;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.RadioButton rdbVolume;
        private System.Windows.Forms.RadioButton rdbValue;
        private System.Windows.Forms.Label lblSecuritiesCount;
        private System.Windows.Forms.TextBox txtSecurityCnt;
        private System.Windows.Forms.Button btnRefresh;
        private EltaDor.CustomControls.VirtualGrid grdMostActive;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctxtMenuMostActive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.rdbVolume = new System.Windows.Forms.RadioButton();
            this.rdbValue = new System.Windows.Forms.RadioButton();
            this.lblSecuritiesCount = new System.Windows.Forms.Label();
            this.txtSecurityCnt = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grdMostActive = new EltaDor.CustomControls.VirtualGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMostActive)).BeginInit();
            this.SuspendLayout();
            // 
            // ctxtMenuMostActive
            // 
            this.ctxtMenuMostActive.Name = "ctxtMenuMostActive";
            this.ctxtMenuMostActive.Size = new System.Drawing.Size(61, 4);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.cboExchange);
            this.panel1.Controls.Add(this.rdbVolume);
            this.panel1.Controls.Add(this.rdbValue);
            this.panel1.Controls.Add(this.lblSecuritiesCount);
            this.panel1.Controls.Add(this.txtSecurityCnt);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 36);
            this.panel1.TabIndex = 0;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(8, 11);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(55, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "Exchange";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Location = new System.Drawing.Point(69, 7);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(80, 21);
            this.cboExchange.TabIndex = 1;
            // 
            // rdbVolume
            // 
            this.rdbVolume.AutoSize = true;
            this.rdbVolume.Checked = true;
            this.rdbVolume.Location = new System.Drawing.Point(160, 9);
            this.rdbVolume.Name = "rdbVolume";
            this.rdbVolume.Size = new System.Drawing.Size(60, 17);
            this.rdbVolume.TabIndex = 2;
            this.rdbVolume.TabStop = true;
            this.rdbVolume.Text = "V&olume";
            this.rdbVolume.UseVisualStyleBackColor = true;
            // 
            // rdbValue
            // 
            this.rdbValue.AutoSize = true;
            this.rdbValue.Location = new System.Drawing.Point(225, 9);
            this.rdbValue.Name = "rdbValue";
            this.rdbValue.Size = new System.Drawing.Size(52, 17);
            this.rdbValue.TabIndex = 3;
            this.rdbValue.Text = "V&alue";
            this.rdbValue.UseVisualStyleBackColor = true;
            // 
            // lblSecuritiesCount
            // 
            this.lblSecuritiesCount.AutoSize = true;
            this.lblSecuritiesCount.Location = new System.Drawing.Point(288, 11);
            this.lblSecuritiesCount.Name = "lblSecuritiesCount";
            this.lblSecuritiesCount.Size = new System.Drawing.Size(55, 13);
            this.lblSecuritiesCount.TabIndex = 4;
            this.lblSecuritiesCount.Text = "Securities";
            // 
            // txtSecurityCnt
            // 
            this.txtSecurityCnt.Location = new System.Drawing.Point(347, 8);
            this.txtSecurityCnt.MaxLength = 3;
            this.txtSecurityCnt.Name = "txtSecurityCnt";
            this.txtSecurityCnt.Size = new System.Drawing.Size(40, 20);
            this.txtSecurityCnt.TabIndex = 5;
            this.txtSecurityCnt.Text = "10";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(398, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grdMostActive
            // 
            this.grdMostActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdMostActive.DataSource = null;
            this.grdMostActive.DefaultColWidth = 100;
            this.grdMostActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMostActive.Location = new System.Drawing.Point(0, 36);
            this.grdMostActive.Name = "grdMostActive";
            this.grdMostActive.ReadOnly = true;
            this.grdMostActive.Size = new System.Drawing.Size(600, 264);
            this.grdMostActive.TabIndex = 1;
            // 
            // MostActiveSecuritiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.grdMostActive);
            this.Controls.Add(this.panel1);
            this.Name = "MostActiveSecuritiesForm";
            this.Text = "Most Active Securities";
            this.Load += new System.EventHandler(this.MostActiveSecuritiesForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMostActive)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
