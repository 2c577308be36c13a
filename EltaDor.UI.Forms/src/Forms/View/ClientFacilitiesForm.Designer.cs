namespace EltaDor.UI.Forms.View
{
    partial class ClientFacilitiesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkArbitrageView = new System.Windows.Forms.CheckBox();
            this.chkOpenExcelView = new System.Windows.Forms.CheckBox();
            this.chkGraphView = new System.Windows.Forms.CheckBox();
            this.chkHeatMapView = new System.Windows.Forms.CheckBox();
            this.chkDerivativesWatch = new System.Windows.Forms.CheckBox();
            this.chkFilterWatchView = new System.Windows.Forms.CheckBox();
            this.chkTickWatchView = new System.Windows.Forms.CheckBox();
            this.chkMASWithFilterView = new System.Windows.Forms.CheckBox();
            this.chkMASFilterWithoutFilterView = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkTGLWithFilterView = new System.Windows.Forms.CheckBox();
            this.chkTGLWithoutFilterView = new System.Windows.Forms.CheckBox();
            this.chkDataWindow = new System.Windows.Forms.CheckBox();
            this.chkOptionWatchView = new System.Windows.Forms.CheckBox();
            this.chkBulkOrderView = new System.Windows.Forms.CheckBox();
            this.chkExcerciseDeliveryView = new System.Windows.Forms.CheckBox();
            this.chkBasketTradingView = new System.Windows.Forms.CheckBox();
            this.chkAlertsView = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkArbitrageView
            // 
            this.chkArbitrageView.AutoCheck = false;
            this.chkArbitrageView.AutoSize = true;
            this.chkArbitrageView.Checked = true;
            this.chkArbitrageView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkArbitrageView.Location = new System.Drawing.Point(18, 24);
            this.chkArbitrageView.Name = "chkArbitrageView";
            this.chkArbitrageView.Size = new System.Drawing.Size(94, 17);
            this.chkArbitrageView.TabIndex = 0;
            this.chkArbitrageView.Text = "Arbitrage View";
            this.chkArbitrageView.UseVisualStyleBackColor = true;
            // 
            // chkOpenExcelView
            // 
            this.chkOpenExcelView.AutoCheck = false;
            this.chkOpenExcelView.Checked = true;
            this.chkOpenExcelView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOpenExcelView.Location = new System.Drawing.Point(18, 47);
            this.chkOpenExcelView.Name = "chkOpenExcelView";
            this.chkOpenExcelView.Size = new System.Drawing.Size(197, 17);
            this.chkOpenExcelView.TabIndex = 1;
            this.chkOpenExcelView.Text = "Open In Excel View";
            this.chkOpenExcelView.UseVisualStyleBackColor = true;
            // 
            // chkGraphView
            // 
            this.chkGraphView.AutoCheck = false;
            this.chkGraphView.AutoSize = true;
            this.chkGraphView.Checked = true;
            this.chkGraphView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGraphView.Location = new System.Drawing.Point(18, 70);
            this.chkGraphView.Name = "chkGraphView";
            this.chkGraphView.Size = new System.Drawing.Size(81, 17);
            this.chkGraphView.TabIndex = 2;
            this.chkGraphView.Text = "Graph View";
            this.chkGraphView.UseVisualStyleBackColor = true;
            // 
            // chkHeatMapView
            // 
            this.chkHeatMapView.AutoCheck = false;
            this.chkHeatMapView.AutoSize = true;
            this.chkHeatMapView.Checked = true;
            this.chkHeatMapView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHeatMapView.Location = new System.Drawing.Point(18, 93);
            this.chkHeatMapView.Name = "chkHeatMapView";
            this.chkHeatMapView.Size = new System.Drawing.Size(99, 17);
            this.chkHeatMapView.TabIndex = 3;
            this.chkHeatMapView.Text = "Heat Map View";
            this.chkHeatMapView.UseVisualStyleBackColor = true;
            // 
            // chkDerivativesWatch
            // 
            this.chkDerivativesWatch.AutoCheck = false;
            this.chkDerivativesWatch.AutoSize = true;
            this.chkDerivativesWatch.Checked = true;
            this.chkDerivativesWatch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDerivativesWatch.Location = new System.Drawing.Point(18, 116);
            this.chkDerivativesWatch.Name = "chkDerivativesWatch";
            this.chkDerivativesWatch.Size = new System.Drawing.Size(114, 17);
            this.chkDerivativesWatch.TabIndex = 4;
            this.chkDerivativesWatch.Text = "Derivatives Watch";
            this.chkDerivativesWatch.UseVisualStyleBackColor = true;
            // 
            // chkFilterWatchView
            // 
            this.chkFilterWatchView.AutoCheck = false;
            this.chkFilterWatchView.AutoSize = true;
            this.chkFilterWatchView.Checked = true;
            this.chkFilterWatchView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilterWatchView.Location = new System.Drawing.Point(18, 139);
            this.chkFilterWatchView.Name = "chkFilterWatchView";
            this.chkFilterWatchView.Size = new System.Drawing.Size(109, 17);
            this.chkFilterWatchView.TabIndex = 5;
            this.chkFilterWatchView.Text = "Filter Watch View";
            this.chkFilterWatchView.UseVisualStyleBackColor = true;
            // 
            // chkTickWatchView
            // 
            this.chkTickWatchView.AutoCheck = false;
            this.chkTickWatchView.AutoSize = true;
            this.chkTickWatchView.Checked = true;
            this.chkTickWatchView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTickWatchView.Location = new System.Drawing.Point(18, 162);
            this.chkTickWatchView.Name = "chkTickWatchView";
            this.chkTickWatchView.Size = new System.Drawing.Size(108, 17);
            this.chkTickWatchView.TabIndex = 6;
            this.chkTickWatchView.Text = "Tick Watch View";
            this.chkTickWatchView.UseVisualStyleBackColor = true;
            // 
            // chkMASWithFilterView
            // 
            this.chkMASWithFilterView.AutoCheck = false;
            this.chkMASWithFilterView.AutoSize = true;
            this.chkMASWithFilterView.Checked = true;
            this.chkMASWithFilterView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMASWithFilterView.Location = new System.Drawing.Point(18, 185);
            this.chkMASWithFilterView.Name = "chkMASWithFilterView";
            this.chkMASWithFilterView.Size = new System.Drawing.Size(182, 17);
            this.chkMASWithFilterView.TabIndex = 7;
            this.chkMASWithFilterView.Text = "Most Active Scrip with Filter View";
            this.chkMASWithFilterView.UseVisualStyleBackColor = true;
            // 
            // chkMASFilterWithoutFilterView
            // 
            this.chkMASFilterWithoutFilterView.AutoCheck = false;
            this.chkMASFilterWithoutFilterView.AutoSize = true;
            this.chkMASFilterWithoutFilterView.Checked = true;
            this.chkMASFilterWithoutFilterView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMASFilterWithoutFilterView.Location = new System.Drawing.Point(18, 208);
            this.chkMASFilterWithoutFilterView.Name = "chkMASFilterWithoutFilterView";
            this.chkMASFilterWithoutFilterView.Size = new System.Drawing.Size(197, 17);
            this.chkMASFilterWithoutFilterView.TabIndex = 8;
            this.chkMASFilterWithoutFilterView.Text = "Most Active Scrip without Filter View";
            this.chkMASFilterWithoutFilterView.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(178, 231);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // chkTGLWithFilterView
            // 
            this.chkTGLWithFilterView.AutoCheck = false;
            this.chkTGLWithFilterView.AutoSize = true;
            this.chkTGLWithFilterView.Checked = true;
            this.chkTGLWithFilterView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTGLWithFilterView.Location = new System.Drawing.Point(241, 24);
            this.chkTGLWithFilterView.Name = "chkTGLWithFilterView";
            this.chkTGLWithFilterView.Size = new System.Drawing.Size(202, 17);
            this.chkTGLWithFilterView.TabIndex = 10;
            this.chkTGLWithFilterView.Text = "Top Gainer and Loser with Filter View";
            this.chkTGLWithFilterView.UseVisualStyleBackColor = true;
            // 
            // chkTGLWithoutFilterView
            // 
            this.chkTGLWithoutFilterView.AutoCheck = false;
            this.chkTGLWithoutFilterView.AutoSize = true;
            this.chkTGLWithoutFilterView.Checked = true;
            this.chkTGLWithoutFilterView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTGLWithoutFilterView.Location = new System.Drawing.Point(241, 50);
            this.chkTGLWithoutFilterView.Name = "chkTGLWithoutFilterView";
            this.chkTGLWithoutFilterView.Size = new System.Drawing.Size(217, 17);
            this.chkTGLWithoutFilterView.TabIndex = 11;
            this.chkTGLWithoutFilterView.Text = "Top Gainer and Loser without Filter View";
            this.chkTGLWithoutFilterView.UseVisualStyleBackColor = true;
            // 
            // chkDataWindow
            // 
            this.chkDataWindow.AutoCheck = false;
            this.chkDataWindow.AutoSize = true;
            this.chkDataWindow.Checked = true;
            this.chkDataWindow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDataWindow.Location = new System.Drawing.Point(241, 76);
            this.chkDataWindow.Name = "chkDataWindow";
            this.chkDataWindow.Size = new System.Drawing.Size(91, 17);
            this.chkDataWindow.TabIndex = 12;
            this.chkDataWindow.Text = "Data Window";
            this.chkDataWindow.UseVisualStyleBackColor = true;
            // 
            // chkOptionWatchView
            // 
            this.chkOptionWatchView.AutoCheck = false;
            this.chkOptionWatchView.AutoSize = true;
            this.chkOptionWatchView.Checked = true;
            this.chkOptionWatchView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptionWatchView.Location = new System.Drawing.Point(241, 102);
            this.chkOptionWatchView.Name = "chkOptionWatchView";
            this.chkOptionWatchView.Size = new System.Drawing.Size(118, 17);
            this.chkOptionWatchView.TabIndex = 13;
            this.chkOptionWatchView.Text = "Option Watch View";
            this.chkOptionWatchView.UseVisualStyleBackColor = true;
            // 
            // chkBulkOrderView
            // 
            this.chkBulkOrderView.AutoCheck = false;
            this.chkBulkOrderView.AutoSize = true;
            this.chkBulkOrderView.Checked = true;
            this.chkBulkOrderView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBulkOrderView.Location = new System.Drawing.Point(241, 128);
            this.chkBulkOrderView.Name = "chkBulkOrderView";
            this.chkBulkOrderView.Size = new System.Drawing.Size(102, 17);
            this.chkBulkOrderView.TabIndex = 14;
            this.chkBulkOrderView.Text = "Bulk Order View";
            this.chkBulkOrderView.UseVisualStyleBackColor = true;
            this.chkBulkOrderView.CheckedChanged += new System.EventHandler(this.checkBox14_CheckedChanged);
            // 
            // chkExcerciseDeliveryView
            // 
            this.chkExcerciseDeliveryView.AutoCheck = false;
            this.chkExcerciseDeliveryView.AutoSize = true;
            this.chkExcerciseDeliveryView.Checked = true;
            this.chkExcerciseDeliveryView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExcerciseDeliveryView.Location = new System.Drawing.Point(241, 154);
            this.chkExcerciseDeliveryView.Name = "chkExcerciseDeliveryView";
            this.chkExcerciseDeliveryView.Size = new System.Drawing.Size(133, 17);
            this.chkExcerciseDeliveryView.TabIndex = 15;
            this.chkExcerciseDeliveryView.Text = "Exercise Delivery View";
            this.chkExcerciseDeliveryView.UseVisualStyleBackColor = true;
            // 
            // chkBasketTradingView
            // 
            this.chkBasketTradingView.AutoCheck = false;
            this.chkBasketTradingView.AutoSize = true;
            this.chkBasketTradingView.Checked = true;
            this.chkBasketTradingView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBasketTradingView.Location = new System.Drawing.Point(241, 180);
            this.chkBasketTradingView.Name = "chkBasketTradingView";
            this.chkBasketTradingView.Size = new System.Drawing.Size(124, 17);
            this.chkBasketTradingView.TabIndex = 16;
            this.chkBasketTradingView.Text = "Basket Trading View";
            this.chkBasketTradingView.UseVisualStyleBackColor = true;
            // 
            // chkAlertsView
            // 
            this.chkAlertsView.AutoCheck = false;
            this.chkAlertsView.AutoSize = true;
            this.chkAlertsView.Checked = true;
            this.chkAlertsView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAlertsView.Location = new System.Drawing.Point(241, 206);
            this.chkAlertsView.Name = "chkAlertsView";
            this.chkAlertsView.Size = new System.Drawing.Size(78, 17);
            this.chkAlertsView.TabIndex = 17;
            this.chkAlertsView.Text = "Alerts View";
            this.chkAlertsView.UseVisualStyleBackColor = true;
            // 
            // ClientFacilitiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(475, 279);
            this.Controls.Add(this.chkAlertsView);
            this.Controls.Add(this.chkBasketTradingView);
            this.Controls.Add(this.chkExcerciseDeliveryView);
            this.Controls.Add(this.chkBulkOrderView);
            this.Controls.Add(this.chkOptionWatchView);
            this.Controls.Add(this.chkDataWindow);
            this.Controls.Add(this.chkTGLWithoutFilterView);
            this.Controls.Add(this.chkTGLWithFilterView);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkMASFilterWithoutFilterView);
            this.Controls.Add(this.chkMASWithFilterView);
            this.Controls.Add(this.chkTickWatchView);
            this.Controls.Add(this.chkFilterWatchView);
            this.Controls.Add(this.chkDerivativesWatch);
            this.Controls.Add(this.chkHeatMapView);
            this.Controls.Add(this.chkGraphView);
            this.Controls.Add(this.chkOpenExcelView);
            this.Controls.Add(this.chkArbitrageView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ClientFacilitiesForm";
            this.ShowIcon = false;
            this.Text = "Client Facilities (Client:101001)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkArbitrageView;
        private System.Windows.Forms.CheckBox chkOpenExcelView;
        private System.Windows.Forms.CheckBox chkGraphView;
        private System.Windows.Forms.CheckBox chkHeatMapView;
        private System.Windows.Forms.CheckBox chkDerivativesWatch;
        private System.Windows.Forms.CheckBox chkFilterWatchView;
        private System.Windows.Forms.CheckBox chkTickWatchView;
        private System.Windows.Forms.CheckBox chkMASWithFilterView;
        private System.Windows.Forms.CheckBox chkMASFilterWithoutFilterView;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkTGLWithFilterView;
        private System.Windows.Forms.CheckBox chkTGLWithoutFilterView;
        private System.Windows.Forms.CheckBox chkDataWindow;
        private System.Windows.Forms.CheckBox chkOptionWatchView;
        private System.Windows.Forms.CheckBox chkBulkOrderView;
        private System.Windows.Forms.CheckBox chkExcerciseDeliveryView;
        private System.Windows.Forms.CheckBox chkBasketTradingView;
        private System.Windows.Forms.CheckBox chkAlertsView;
    }
}
