namespace EltaDor.UI.Forms.Market
{
    partial class GraphIt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Panel pnlToolbar;
        public System.Windows.Forms.Button btnZoom;
        public System.Windows.Forms.Button btnFitToSize;
        public System.Windows.Forms.Button btnManage;
        public System.Windows.Forms.Button btnProperties;
        public System.Windows.Forms.CheckBox chkFixedInterval;
        public System.Windows.Forms.CheckBox chkPercentage;
        public System.Windows.Forms.CheckBox chkAutoScroll;
        public System.Windows.Forms.Panel pnlLegend;
        public System.Windows.Forms.Label lblScripName;
        private Syncfusion.Windows.Forms.Chart.ChartControl chartControl1;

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
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.btnZoom = new System.Windows.Forms.Button();
            this.btnFitToSize = new System.Windows.Forms.Button();
            this.btnManage = new System.Windows.Forms.Button();
            this.btnProperties = new System.Windows.Forms.Button();
            this.chkFixedInterval = new System.Windows.Forms.CheckBox();
            this.chkPercentage = new System.Windows.Forms.CheckBox();
            this.chkAutoScroll = new System.Windows.Forms.CheckBox();
            this.pnlLegend = new System.Windows.Forms.Panel();
            this.lblScripName = new System.Windows.Forms.Label();
            this.chartControl1 = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.pnlToolbar.SuspendLayout();
            this.pnlLegend.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.btnZoom);
            this.pnlToolbar.Controls.Add(this.btnFitToSize);
            this.pnlToolbar.Controls.Add(this.btnManage);
            this.pnlToolbar.Controls.Add(this.btnProperties);
            this.pnlToolbar.Controls.Add(this.chkFixedInterval);
            this.pnlToolbar.Controls.Add(this.chkPercentage);
            this.pnlToolbar.Controls.Add(this.chkAutoScroll);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(0, 0);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(584, 29);
            this.pnlToolbar.TabIndex = 0;
            // 
            // btnZoom
            // 
            this.btnZoom.Location = new System.Drawing.Point(3, 3);
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Size = new System.Drawing.Size(60, 23);
            this.btnZoom.TabIndex = 0;
            this.btnZoom.Text = "&Zoom";
            this.btnZoom.UseVisualStyleBackColor = true;
            // 
            // btnFitToSize
            // 
            this.btnFitToSize.Location = new System.Drawing.Point(66, 3);
            this.btnFitToSize.Name = "btnFitToSize";
            this.btnFitToSize.Size = new System.Drawing.Size(70, 23);
            this.btnFitToSize.TabIndex = 1;
            this.btnFitToSize.Text = "&Fit To Size";
            this.btnFitToSize.UseVisualStyleBackColor = true;
            // 
            // btnManage
            // 
            this.btnManage.Location = new System.Drawing.Point(139, 3);
            this.btnManage.Name = "btnManage";
            this.btnManage.Size = new System.Drawing.Size(60, 23);
            this.btnManage.TabIndex = 2;
            this.btnManage.Text = "&Manage";
            this.btnManage.UseVisualStyleBackColor = true;
            // 
            // btnProperties
            // 
            this.btnProperties.Location = new System.Drawing.Point(202, 3);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(70, 23);
            this.btnProperties.TabIndex = 3;
            this.btnProperties.Text = "&Properties";
            this.btnProperties.UseVisualStyleBackColor = true;
            // 
            // chkFixedInterval
            // 
            this.chkFixedInterval.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkFixedInterval.Location = new System.Drawing.Point(275, 3);
            this.chkFixedInterval.Name = "chkFixedInterval";
            this.chkFixedInterval.Size = new System.Drawing.Size(90, 23);
            this.chkFixedInterval.TabIndex = 4;
            this.chkFixedInterval.Text = "Fixed &Interval";
            this.chkFixedInterval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkFixedInterval.UseVisualStyleBackColor = true;
            // 
            // chkPercentage
            // 
            this.chkPercentage.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkPercentage.Location = new System.Drawing.Point(368, 3);
            this.chkPercentage.Name = "chkPercentage";
            this.chkPercentage.Size = new System.Drawing.Size(80, 23);
            this.chkPercentage.TabIndex = 5;
            this.chkPercentage.Text = "P&ercentage";
            this.chkPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkPercentage.UseVisualStyleBackColor = true;
            // 
            // chkAutoScroll
            // 
            this.chkAutoScroll.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkAutoScroll.Location = new System.Drawing.Point(451, 3);
            this.chkAutoScroll.Name = "chkAutoScroll";
            this.chkAutoScroll.Size = new System.Drawing.Size(80, 23);
            this.chkAutoScroll.TabIndex = 6;
            this.chkAutoScroll.Text = "&Auto Scroll";
            this.chkAutoScroll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAutoScroll.UseVisualStyleBackColor = true;
            // 
            // pnlLegend
            // 
            this.pnlLegend.Controls.Add(this.lblScripName);
            this.pnlLegend.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLegend.Location = new System.Drawing.Point(0, 29);
            this.pnlLegend.Name = "pnlLegend";
            this.pnlLegend.Size = new System.Drawing.Size(584, 20);
            this.pnlLegend.TabIndex = 1;
            // 
            // lblScripName
            // 
            this.lblScripName.AutoSize = true;
            this.lblScripName.Location = new System.Drawing.Point(3, 3);
            this.lblScripName.Name = "lblScripName";
            this.lblScripName.Size = new System.Drawing.Size(0, 13);
            this.lblScripName.TabIndex = 0;
            // 
            // chartControl1
            // 
            this.chartControl1.AllowDrop = true;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Location = new System.Drawing.Point(0, 49);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.Size = new System.Drawing.Size(584, 312);
            this.chartControl1.TabIndex = 2;
            this.chartControl1.DragEnter += new System.Windows.Forms.DragEventHandler(this.chartControl1_DragEnter);
            this.chartControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.chartControl1_DragDrop);
            // 
            // GraphIt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.chartControl1);
            this.Controls.Add(this.pnlLegend);
            this.Controls.Add(this.pnlToolbar);
            this.Name = "GraphIt";
            this.Text = "Graph It";
            this.Load += new System.EventHandler(this.GraphIt_Load);
            this.Resize += new System.EventHandler(this.GraphIt_Resize);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GraphIt_FormClosed);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlLegend.ResumeLayout(false);
            this.pnlLegend.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
