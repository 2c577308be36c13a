namespace EltaDor.UI.Forms.Market
{
    partial class MarketSnapshotForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMarketInfo;
        private System.Windows.Forms.Label lblMTMPos;
        private System.Windows.Forms.Label lblGainLoss;
        private System.Windows.Forms.Label lblValueInLacs;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lbl52WL;
        private System.Windows.Forms.Label lblOI;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.Label lblHigh;
        private System.Windows.Forms.Label lblOpen;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Label lblATP;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblVol;
        private System.Windows.Forms.Label lblLTT;
        private System.Windows.Forms.Label lblLTP;
        private System.Windows.Forms.Label lblLUT;
        private System.Windows.Forms.Label lblBSQ;
        private System.Windows.Forms.Label lblBSP;
        private System.Windows.Forms.Label lblBBQ;
        private System.Windows.Forms.Label lblBBP;
        private System.Windows.Forms.Label lblATPValue;
        private System.Windows.Forms.Label lblValueValue;
        private System.Windows.Forms.Label lblVolValue;
        private System.Windows.Forms.Label lblLTTValue;
        private System.Windows.Forms.Label lblLTPValue;
        private System.Windows.Forms.Label lblLUTValue;
        private System.Windows.Forms.Label lblBSQValue;
        private System.Windows.Forms.Label lblBSPValue;
        private System.Windows.Forms.Label lblBBQValue;
        private System.Windows.Forms.Label lblBBPValue;
        private System.Windows.Forms.Label lblMTMPosValue;
        private System.Windows.Forms.Label lblGainLossValue;
        private System.Windows.Forms.Label lblValueInLacsValue;
        private System.Windows.Forms.Label lblQuantityValue;
        private System.Windows.Forms.Label lbl52WLValue;
        private System.Windows.Forms.Label lblOIValue;
        private System.Windows.Forms.Label lblCloseValue;
        private System.Windows.Forms.Label lblLowValue;
        private System.Windows.Forms.Label lblHighValue;
        private System.Windows.Forms.Label lblOpenValue;
        private System.Windows.Forms.Label lblPercentValue;
        private System.Windows.Forms.Label lblDPRValue;
        private System.Windows.Forms.Label lblDPR;
        private System.Windows.Forms.Label lbl52WH;
        private System.Windows.Forms.Label lbl52WHValue;
        private System.Windows.Forms.Label lblLTQvalue;
        private System.Windows.Forms.PictureBox picTrendIndicator;
        private System.Windows.Forms.ContextMenuStrip mnuPopup;
        private System.Windows.Forms.ToolStripMenuItem mnushowTitle;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomize;
        private System.Windows.Forms.Label lblPercentOIValue;
        private System.Windows.Forms.Label lblPercentOI;
        private EltaDor.UI.CustomControls.SecurityToolbar.SecurityUserControl securityUserControl1;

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
            this.components = new System.ComponentModel.Container();
			this.mnuPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnushowTitle = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuCustomize = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlMarketInfo = new System.Windows.Forms.Panel();
			this.lblPercentOIValue = new System.Windows.Forms.Label();
			this.picTrendIndicator = new System.Windows.Forms.PictureBox();
			this.lblPercentOI = new System.Windows.Forms.Label();
			this.lbl52WHValue = new System.Windows.Forms.Label();
			this.lbl52WH = new System.Windows.Forms.Label();
			this.lblDPRValue = new System.Windows.Forms.Label();
			this.lblDPR = new System.Windows.Forms.Label();
			this.lbl52WL = new System.Windows.Forms.Label();
			this.lblMTMPosValue = new System.Windows.Forms.Label();
			this.lblGainLossValue = new System.Windows.Forms.Label();
			this.lblValueInLacsValue = new System.Windows.Forms.Label();
			this.lblQuantityValue = new System.Windows.Forms.Label();
			this.lbl52WLValue = new System.Windows.Forms.Label();
			this.lblOIValue = new System.Windows.Forms.Label();
			this.lblCloseValue = new System.Windows.Forms.Label();
			this.lblLowValue = new System.Windows.Forms.Label();
			this.lblHighValue = new System.Windows.Forms.Label();
			this.lblOpenValue = new System.Windows.Forms.Label();
			this.lblPercentValue = new System.Windows.Forms.Label();
			this.lblATPValue = new System.Windows.Forms.Label();
			this.lblValueValue = new System.Windows.Forms.Label();
			this.lblVolValue = new System.Windows.Forms.Label();
			this.lblLTTValue = new System.Windows.Forms.Label();
			this.lblLUTValue = new System.Windows.Forms.Label();
			this.lblBSQValue = new System.Windows.Forms.Label();
			this.lblBSPValue = new System.Windows.Forms.Label();
			this.lblBBQValue = new System.Windows.Forms.Label();
			this.lblBBPValue = new System.Windows.Forms.Label();
			this.lblMTMPos = new System.Windows.Forms.Label();
			this.lblGainLoss = new System.Windows.Forms.Label();
			this.lblValueInLacs = new System.Windows.Forms.Label();
			this.lblQuantity = new System.Windows.Forms.Label();
			this.lblOI = new System.Windows.Forms.Label();
			this.lblClose = new System.Windows.Forms.Label();
			this.lblLow = new System.Windows.Forms.Label();
			this.lblHigh = new System.Windows.Forms.Label();
			this.lblOpen = new System.Windows.Forms.Label();
			this.lblPercent = new System.Windows.Forms.Label();
			this.lblATP = new System.Windows.Forms.Label();
			this.lblVol = new System.Windows.Forms.Label();
			this.lblLTT = new System.Windows.Forms.Label();
			this.lblLTP = new System.Windows.Forms.Label();
			this.lblLUT = new System.Windows.Forms.Label();
			this.lblBSQ = new System.Windows.Forms.Label();
			this.lblBSP = new System.Windows.Forms.Label();
			this.lblBBQ = new System.Windows.Forms.Label();
			this.lblBBP = new System.Windows.Forms.Label();
			this.lblLTQvalue = new System.Windows.Forms.Label();
			this.lblLTPValue = new System.Windows.Forms.Label();
			this.lblValue = new System.Windows.Forms.Label();
			this.securityUserControl1 = new EltaDor.UI.CustomControls.SecurityToolbar.SecurityUserControl();
			this.mnuPopup.SuspendLayout();
			this.pnlMarketInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTrendIndicator)).BeginInit();
			this.SuspendLayout();
			// 
			// mnuPopup
			// 
			this.mnuPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnushowTitle,
            this.toolStripMenuItem1,
            this.mnuCustomize});
			this.mnuPopup.Name = "mnuPopup";
			this.mnuPopup.Size = new System.Drawing.Size(140, 54);
			// 
			// mnushowTitle
			// 
			this.mnushowTitle.Checked = true;
			this.mnushowTitle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnushowTitle.Name = "mnushowTitle";
			this.mnushowTitle.Size = new System.Drawing.Size(139, 22);
			this.mnushowTitle.Text = "Title Bar";
			this.mnushowTitle.Click += new System.EventHandler(this.mnushowTitle_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(136, 6);
			// 
			// mnuCustomize
			// 
			this.mnuCustomize.Name = "mnuCustomize";
			this.mnuCustomize.Size = new System.Drawing.Size(139, 22);
			this.mnuCustomize.Text = "Customize...";
			this.mnuCustomize.Click += new System.EventHandler(this.mnuCustomize_Click);
			// 
			// pnlMarketInfo
			// 
			this.pnlMarketInfo.ContextMenuStrip = this.mnuPopup;
			this.pnlMarketInfo.Controls.Add(this.lblPercentOIValue);
			this.pnlMarketInfo.Controls.Add(this.picTrendIndicator);
			this.pnlMarketInfo.Controls.Add(this.lblPercentOI);
			this.pnlMarketInfo.Controls.Add(this.lbl52WHValue);
			this.pnlMarketInfo.Controls.Add(this.lbl52WH);
			this.pnlMarketInfo.Controls.Add(this.lblDPRValue);
			this.pnlMarketInfo.Controls.Add(this.lblDPR);
			this.pnlMarketInfo.Controls.Add(this.lbl52WL);
			this.pnlMarketInfo.Controls.Add(this.lblMTMPosValue);
			this.pnlMarketInfo.Controls.Add(this.lblGainLossValue);
			this.pnlMarketInfo.Controls.Add(this.lblValueInLacsValue);
			this.pnlMarketInfo.Controls.Add(this.lblQuantityValue);
			this.pnlMarketInfo.Controls.Add(this.lbl52WLValue);
			this.pnlMarketInfo.Controls.Add(this.lblOIValue);
			this.pnlMarketInfo.Controls.Add(this.lblCloseValue);
			this.pnlMarketInfo.Controls.Add(this.lblLowValue);
			this.pnlMarketInfo.Controls.Add(this.lblHighValue);
			this.pnlMarketInfo.Controls.Add(this.lblOpenValue);
			this.pnlMarketInfo.Controls.Add(this.lblPercentValue);
			this.pnlMarketInfo.Controls.Add(this.lblATPValue);
			this.pnlMarketInfo.Controls.Add(this.lblValueValue);
			this.pnlMarketInfo.Controls.Add(this.lblVolValue);
			this.pnlMarketInfo.Controls.Add(this.lblLTTValue);
			this.pnlMarketInfo.Controls.Add(this.lblLUTValue);
			this.pnlMarketInfo.Controls.Add(this.lblBSQValue);
			this.pnlMarketInfo.Controls.Add(this.lblBSPValue);
			this.pnlMarketInfo.Controls.Add(this.lblBBQValue);
			this.pnlMarketInfo.Controls.Add(this.lblBBPValue);
			this.pnlMarketInfo.Controls.Add(this.lblMTMPos);
			this.pnlMarketInfo.Controls.Add(this.lblGainLoss);
			this.pnlMarketInfo.Controls.Add(this.lblValueInLacs);
			this.pnlMarketInfo.Controls.Add(this.lblQuantity);
			this.pnlMarketInfo.Controls.Add(this.lblOI);
			this.pnlMarketInfo.Controls.Add(this.lblClose);
			this.pnlMarketInfo.Controls.Add(this.lblLow);
			this.pnlMarketInfo.Controls.Add(this.lblHigh);
			this.pnlMarketInfo.Controls.Add(this.lblOpen);
			this.pnlMarketInfo.Controls.Add(this.lblPercent);
			this.pnlMarketInfo.Controls.Add(this.lblATP);
			this.pnlMarketInfo.Controls.Add(this.lblVol);
			this.pnlMarketInfo.Controls.Add(this.lblLTT);
			this.pnlMarketInfo.Controls.Add(this.lblLTP);
			this.pnlMarketInfo.Controls.Add(this.lblLUT);
			this.pnlMarketInfo.Controls.Add(this.lblBSQ);
			this.pnlMarketInfo.Controls.Add(this.lblBSP);
			this.pnlMarketInfo.Controls.Add(this.lblBBQ);
			this.pnlMarketInfo.Controls.Add(this.lblBBP);
			this.pnlMarketInfo.Controls.Add(this.lblLTQvalue);
			this.pnlMarketInfo.Controls.Add(this.lblLTPValue);
			this.pnlMarketInfo.Controls.Add(this.lblValue);
			this.pnlMarketInfo.Location = new System.Drawing.Point(1, 44);
			this.pnlMarketInfo.Name = "pnlMarketInfo";
			this.pnlMarketInfo.Size = new System.Drawing.Size(803, 126);
			this.pnlMarketInfo.TabIndex = 1;
			// 
			// lblPercentOIValue
			// 
			this.lblPercentOIValue.AutoSize = true;
			this.lblPercentOIValue.Font = new System.Drawing.Font("Arial", 7.88F);
			this.lblPercentOIValue.Location = new System.Drawing.Point(452, 109);
			this.lblPercentOIValue.Name = "lblPercentOIValue";
			this.lblPercentOIValue.Size = new System.Drawing.Size(0, 14);
			this.lblPercentOIValue.TabIndex = 110;
			// 
			// picTrendIndicator
			// 
			this.picTrendIndicator.Location = new System.Drawing.Point(341, 5);
			this.picTrendIndicator.Name = "picTrendIndicator";
			this.picTrendIndicator.Size = new System.Drawing.Size(18, 22);
			this.picTrendIndicator.TabIndex = 111;
			this.picTrendIndicator.TabStop = false;
			// 
			// lblPercentOI
			// 
			this.lblPercentOI.AutoSize = true;
			this.lblPercentOI.Font = new System.Drawing.Font("Arial", 7.88F);
			this.lblPercentOI.Location = new System.Drawing.Point(415, 109);
			this.lblPercentOI.Name = "lblPercentOI";
			this.lblPercentOI.Size = new System.Drawing.Size(36, 14);
			this.lblPercentOI.TabIndex = 109;
			this.lblPercentOI.Text = "% OI :";
			// 
			// lbl52WHValue
			// 
			this.lbl52WHValue.AutoSize = true;
			this.lbl52WHValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl52WHValue.Location = new System.Drawing.Point(635, 109);
			this.lbl52WHValue.Name = "lbl52WHValue";
			this.lbl52WHValue.Size = new System.Drawing.Size(0, 13);
			this.lbl52WHValue.TabIndex = 45;
			// 
			// lbl52WH
			// 
			this.lbl52WH.AutoSize = true;
			this.lbl52WH.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl52WH.Location = new System.Drawing.Point(530, 109);
			this.lbl52WH.Name = "lbl52WH";
			this.lbl52WH.Size = new System.Drawing.Size(97, 13);
			this.lbl52WH.TabIndex = 44;
			this.lbl52WH.Text = "52W H            :";
			// 
			// lblDPRValue
			// 
			this.lblDPRValue.AutoSize = true;
			this.lblDPRValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDPRValue.Location = new System.Drawing.Point(44, 89);
			this.lblDPRValue.Name = "lblDPRValue";
			this.lblDPRValue.Size = new System.Drawing.Size(0, 13);
			this.lblDPRValue.TabIndex = 43;
			// 
			// lblDPR
			// 
			this.lblDPR.AutoSize = true;
			this.lblDPR.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDPR.Location = new System.Drawing.Point(5, 89);
			this.lblDPR.Name = "lblDPR";
			this.lblDPR.Size = new System.Drawing.Size(36, 13);
			this.lblDPR.TabIndex = 42;
			this.lblDPR.Text = "DPR:";
			// 
			// lbl52WL
			// 
			this.lbl52WL.AutoSize = true;
			this.lbl52WL.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl52WL.Location = new System.Drawing.Point(532, 89);
			this.lbl52WL.Name = "lbl52WL";
			this.lbl52WL.Size = new System.Drawing.Size(95, 13);
			this.lbl52WL.TabIndex = 16;
			this.lbl52WL.Text = "52W L            :";
			// 
			// lblMTMPosValue
			// 
			this.lblMTMPosValue.AutoSize = true;
			this.lblMTMPosValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMTMPosValue.Location = new System.Drawing.Point(635, 69);
			this.lblMTMPosValue.Name = "lblMTMPosValue";
			this.lblMTMPosValue.Size = new System.Drawing.Size(0, 13);
			this.lblMTMPosValue.TabIndex = 41;
			// 
			// lblGainLossValue
			// 
			this.lblGainLossValue.AutoSize = true;
			this.lblGainLossValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGainLossValue.Location = new System.Drawing.Point(635, 49);
			this.lblGainLossValue.Name = "lblGainLossValue";
			this.lblGainLossValue.Size = new System.Drawing.Size(0, 13);
			this.lblGainLossValue.TabIndex = 40;
			// 
			// lblValueInLacsValue
			// 
			this.lblValueInLacsValue.AutoSize = true;
			this.lblValueInLacsValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblValueInLacsValue.Location = new System.Drawing.Point(635, 29);
			this.lblValueInLacsValue.Name = "lblValueInLacsValue";
			this.lblValueInLacsValue.Size = new System.Drawing.Size(0, 13);
			this.lblValueInLacsValue.TabIndex = 39;
			// 
			// lblQuantityValue
			// 
			this.lblQuantityValue.AutoSize = true;
			this.lblQuantityValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQuantityValue.Location = new System.Drawing.Point(635, 9);
			this.lblQuantityValue.Name = "lblQuantityValue";
			this.lblQuantityValue.Size = new System.Drawing.Size(0, 13);
			this.lblQuantityValue.TabIndex = 38;
			// 
			// lbl52WLValue
			// 
			this.lbl52WLValue.AutoSize = true;
			this.lbl52WLValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl52WLValue.Location = new System.Drawing.Point(635, 89);
			this.lbl52WLValue.Name = "lbl52WLValue";
			this.lbl52WLValue.Size = new System.Drawing.Size(0, 13);
			this.lbl52WLValue.TabIndex = 37;
			// 
			// lblOIValue
			// 
			this.lblOIValue.AutoSize = true;
			this.lblOIValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOIValue.Location = new System.Drawing.Point(635, 89);
			this.lblOIValue.Name = "lblOIValue";
			this.lblOIValue.Size = new System.Drawing.Size(0, 13);
			this.lblOIValue.TabIndex = 36;
			this.lblOIValue.Visible = false;
			// 
			// lblCloseValue
			// 
			this.lblCloseValue.AutoSize = true;
			this.lblCloseValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCloseValue.Location = new System.Drawing.Point(452, 69);
			this.lblCloseValue.Name = "lblCloseValue";
			this.lblCloseValue.Size = new System.Drawing.Size(0, 13);
			this.lblCloseValue.TabIndex = 35;
			// 
			// lblLowValue
			// 
			this.lblLowValue.AutoSize = true;
			this.lblLowValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLowValue.Location = new System.Drawing.Point(452, 49);
			this.lblLowValue.Name = "lblLowValue";
			this.lblLowValue.Size = new System.Drawing.Size(0, 13);
			this.lblLowValue.TabIndex = 34;
			// 
			// lblHighValue
			// 
			this.lblHighValue.AutoSize = true;
			this.lblHighValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHighValue.Location = new System.Drawing.Point(452, 29);
			this.lblHighValue.Name = "lblHighValue";
			this.lblHighValue.Size = new System.Drawing.Size(0, 13);
			this.lblHighValue.TabIndex = 33;
			// 
			// lblOpenValue
			// 
			this.lblOpenValue.AutoSize = true;
			this.lblOpenValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOpenValue.Location = new System.Drawing.Point(452, 9);
			this.lblOpenValue.Name = "lblOpenValue";
			this.lblOpenValue.Size = new System.Drawing.Size(0, 13);
			this.lblOpenValue.TabIndex = 32;
			// 
			// lblPercentValue
			// 
			this.lblPercentValue.AutoSize = true;
			this.lblPercentValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPercentValue.Location = new System.Drawing.Point(452, 89);
			this.lblPercentValue.Name = "lblPercentValue";
			this.lblPercentValue.Size = new System.Drawing.Size(0, 13);
			this.lblPercentValue.TabIndex = 31;
			// 
			// lblATPValue
			// 
			this.lblATPValue.AutoSize = true;
			this.lblATPValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblATPValue.Location = new System.Drawing.Point(258, 89);
			this.lblATPValue.Name = "lblATPValue";
			this.lblATPValue.Size = new System.Drawing.Size(0, 13);
			this.lblATPValue.TabIndex = 30;
			// 
			// lblValueValue
			// 
			this.lblValueValue.AutoSize = true;
			this.lblValueValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblValueValue.Location = new System.Drawing.Point(258, 69);
			this.lblValueValue.Name = "lblValueValue";
			this.lblValueValue.Size = new System.Drawing.Size(0, 13);
			this.lblValueValue.TabIndex = 29;
			// 
			// lblVolValue
			// 
			this.lblVolValue.AutoSize = true;
			this.lblVolValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVolValue.Location = new System.Drawing.Point(258, 49);
			this.lblVolValue.Name = "lblVolValue";
			this.lblVolValue.Size = new System.Drawing.Size(0, 13);
			this.lblVolValue.TabIndex = 28;
			// 
			// lblLTTValue
			// 
			this.lblLTTValue.AutoSize = true;
			this.lblLTTValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLTTValue.Location = new System.Drawing.Point(258, 29);
			this.lblLTTValue.Name = "lblLTTValue";
			this.lblLTTValue.Size = new System.Drawing.Size(0, 13);
			this.lblLTTValue.TabIndex = 27;
			// 
			// lblLUTValue
			// 
			this.lblLUTValue.AutoSize = true;
			this.lblLUTValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLUTValue.Location = new System.Drawing.Point(44, 109);
			this.lblLUTValue.Name = "lblLUTValue";
			this.lblLUTValue.Size = new System.Drawing.Size(0, 13);
			this.lblLUTValue.TabIndex = 25;
			// 
			// lblBSQValue
			// 
			this.lblBSQValue.AutoSize = true;
			this.lblBSQValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBSQValue.ForeColor = System.Drawing.Color.Red;
			this.lblBSQValue.Location = new System.Drawing.Point(44, 69);
			this.lblBSQValue.Name = "lblBSQValue";
			this.lblBSQValue.Size = new System.Drawing.Size(0, 13);
			this.lblBSQValue.TabIndex = 24;
			// 
			// lblBSPValue
			// 
			this.lblBSPValue.AutoSize = true;
			this.lblBSPValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBSPValue.ForeColor = System.Drawing.Color.Red;
			this.lblBSPValue.Location = new System.Drawing.Point(44, 49);
			this.lblBSPValue.Name = "lblBSPValue";
			this.lblBSPValue.Size = new System.Drawing.Size(0, 13);
			this.lblBSPValue.TabIndex = 23;
			// 
			// lblBBQValue
			// 
			this.lblBBQValue.AutoSize = true;
			this.lblBBQValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBBQValue.ForeColor = System.Drawing.Color.Blue;
			this.lblBBQValue.Location = new System.Drawing.Point(44, 29);
			this.lblBBQValue.Name = "lblBBQValue";
			this.lblBBQValue.Size = new System.Drawing.Size(0, 13);
			this.lblBBQValue.TabIndex = 22;
			// 
			// lblBBPValue
			// 
			this.lblBBPValue.AutoSize = true;
			this.lblBBPValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBBPValue.ForeColor = System.Drawing.Color.Blue;
			this.lblBBPValue.Location = new System.Drawing.Point(44, 9);
			this.lblBBPValue.Name = "lblBBPValue";
			this.lblBBPValue.Size = new System.Drawing.Size(0, 13);
			this.lblBBPValue.TabIndex = 21;
			// 
			// lblMTMPos
			// 
			this.lblMTMPos.AutoSize = true;
			this.lblMTMPos.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMTMPos.Location = new System.Drawing.Point(530, 69);
			this.lblMTMPos.Name = "lblMTMPos";
			this.lblMTMPos.Size = new System.Drawing.Size(97, 13);
			this.lblMTMPos.TabIndex = 20;
			this.lblMTMPos.Text = "MTM Pos         :";
			// 
			// lblGainLoss
			// 
			this.lblGainLoss.AutoSize = true;
			this.lblGainLoss.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGainLoss.Location = new System.Drawing.Point(531, 49);
			this.lblGainLoss.Name = "lblGainLoss";
			this.lblGainLoss.Size = new System.Drawing.Size(96, 13);
			this.lblGainLoss.TabIndex = 19;
			this.lblGainLoss.Text = "Gain/Loss       :";
			// 
			// lblValueInLacs
			// 
			this.lblValueInLacs.AutoSize = true;
			this.lblValueInLacs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblValueInLacs.Location = new System.Drawing.Point(531, 29);
			this.lblValueInLacs.Name = "lblValueInLacs";
			this.lblValueInLacs.Size = new System.Drawing.Size(95, 13);
			this.lblValueInLacs.TabIndex = 18;
			this.lblValueInLacs.Text = "Value             :";
			// 
			// lblQuantity
			// 
			this.lblQuantity.AutoSize = true;
			this.lblQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQuantity.Location = new System.Drawing.Point(531, 9);
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Size = new System.Drawing.Size(96, 13);
			this.lblQuantity.TabIndex = 17;
			this.lblQuantity.Text = "Quantity         :";
			// 
			// lblOI
			// 
			this.lblOI.AutoSize = true;
			this.lblOI.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOI.Location = new System.Drawing.Point(529, 89);
			this.lblOI.Name = "lblOI";
			this.lblOI.Size = new System.Drawing.Size(98, 13);
			this.lblOI.TabIndex = 15;
			this.lblOI.Text = "OI                  :";
			this.lblOI.Visible = false;
			// 
			// lblClose
			// 
			this.lblClose.AutoSize = true;
			this.lblClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblClose.Location = new System.Drawing.Point(407, 69);
			this.lblClose.Name = "lblClose";
			this.lblClose.Size = new System.Drawing.Size(44, 13);
			this.lblClose.TabIndex = 14;
			this.lblClose.Text = "Close:";
			// 
			// lblLow
			// 
			this.lblLow.AutoSize = true;
			this.lblLow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLow.Location = new System.Drawing.Point(417, 49);
			this.lblLow.Name = "lblLow";
			this.lblLow.Size = new System.Drawing.Size(34, 13);
			this.lblLow.TabIndex = 13;
			this.lblLow.Text = "Low:";
			// 
			// lblHigh
			// 
			this.lblHigh.AutoSize = true;
			this.lblHigh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHigh.Location = new System.Drawing.Point(414, 29);
			this.lblHigh.Name = "lblHigh";
			this.lblHigh.Size = new System.Drawing.Size(37, 13);
			this.lblHigh.TabIndex = 12;
			this.lblHigh.Text = "High:";
			// 
			// lblOpen
			// 
			this.lblOpen.AutoSize = true;
			this.lblOpen.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOpen.Location = new System.Drawing.Point(409, 9);
			this.lblOpen.Name = "lblOpen";
			this.lblOpen.Size = new System.Drawing.Size(42, 13);
			this.lblOpen.TabIndex = 11;
			this.lblOpen.Text = "Open:";
			// 
			// lblPercent
			// 
			this.lblPercent.AutoSize = true;
			this.lblPercent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPercent.Location = new System.Drawing.Point(411, 89);
			this.lblPercent.Name = "lblPercent";
			this.lblPercent.Size = new System.Drawing.Size(40, 13);
			this.lblPercent.TabIndex = 10;
			this.lblPercent.Text = "%    :";
			// 
			// lblATP
			// 
			this.lblATP.AutoSize = true;
			this.lblATP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblATP.Location = new System.Drawing.Point(207, 89);
			this.lblATP.Name = "lblATP";
			this.lblATP.Size = new System.Drawing.Size(49, 13);
			this.lblATP.TabIndex = 9;
			this.lblATP.Text = "ATP    :";
			// 
			// lblVol
			// 
			this.lblVol.AutoSize = true;
			this.lblVol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVol.Location = new System.Drawing.Point(202, 49);
			this.lblVol.Name = "lblVol";
			this.lblVol.Size = new System.Drawing.Size(54, 13);
			this.lblVol.TabIndex = 7;
			this.lblVol.Text = "Volume:";
			// 
			// lblLTT
			// 
			this.lblLTT.AutoSize = true;
			this.lblLTT.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLTT.Location = new System.Drawing.Point(205, 29);
			this.lblLTT.Name = "lblLTT";
			this.lblLTT.Size = new System.Drawing.Size(51, 13);
			this.lblLTT.TabIndex = 6;
			this.lblLTT.Text = "LTT     :";
			// 
			// lblLTP
			// 
			this.lblLTP.AutoSize = true;
			this.lblLTP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLTP.Location = new System.Drawing.Point(205, 9);
			this.lblLTP.Name = "lblLTP";
			this.lblLTP.Size = new System.Drawing.Size(51, 13);
			this.lblLTP.TabIndex = 5;
			this.lblLTP.Text = "LTP     :";
			// 
			// lblLUT
			// 
			this.lblLUT.AutoSize = true;
			this.lblLUT.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLUT.Location = new System.Drawing.Point(5, 109);
			this.lblLUT.Name = "lblLUT";
			this.lblLUT.Size = new System.Drawing.Size(32, 13);
			this.lblLUT.TabIndex = 4;
			this.lblLUT.Text = "LUT:";
			// 
			// lblBSQ
			// 
			this.lblBSQ.AutoSize = true;
			this.lblBSQ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBSQ.Location = new System.Drawing.Point(5, 69);
			this.lblBSQ.Name = "lblBSQ";
			this.lblBSQ.Size = new System.Drawing.Size(37, 13);
			this.lblBSQ.TabIndex = 3;
			this.lblBSQ.Text = "BSQ:";
			// 
			// lblBSP
			// 
			this.lblBSP.AutoSize = true;
			this.lblBSP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBSP.Location = new System.Drawing.Point(7, 49);
			this.lblBSP.Name = "lblBSP";
			this.lblBSP.Size = new System.Drawing.Size(35, 13);
			this.lblBSP.TabIndex = 2;
			this.lblBSP.Text = "BSP:";
			// 
			// lblBBQ
			// 
			this.lblBBQ.AutoSize = true;
			this.lblBBQ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBBQ.Location = new System.Drawing.Point(7, 29);
			this.lblBBQ.Name = "lblBBQ";
			this.lblBBQ.Size = new System.Drawing.Size(37, 13);
			this.lblBBQ.TabIndex = 1;
			this.lblBBQ.Text = "BBQ:";
			// 
			// lblBBP
			// 
			this.lblBBP.AutoSize = true;
			this.lblBBP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBBP.Location = new System.Drawing.Point(7, 9);
			this.lblBBP.Name = "lblBBP";
			this.lblBBP.Size = new System.Drawing.Size(35, 13);
			this.lblBBP.TabIndex = 0;
			this.lblBBP.Text = "BBP:";
			// 
			// lblLTQvalue
			// 
			this.lblLTQvalue.AutoSize = true;
			this.lblLTQvalue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLTQvalue.Location = new System.Drawing.Point(258, 9);
			this.lblLTQvalue.Name = "lblLTQvalue";
			this.lblLTQvalue.Size = new System.Drawing.Size(0, 13);
			this.lblLTQvalue.TabIndex = 47;
			// 
			// lblLTPValue
			// 
			this.lblLTPValue.AutoSize = true;
			this.lblLTPValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLTPValue.Location = new System.Drawing.Point(300, 9);
			this.lblLTPValue.Name = "lblLTPValue";
			this.lblLTPValue.Size = new System.Drawing.Size(0, 13);
			this.lblLTPValue.TabIndex = 26;
			this.lblLTPValue.Visible = false;
			// 
			// lblValue
			// 
			this.lblValue.AutoSize = true;
			this.lblValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblValue.Location = new System.Drawing.Point(205, 69);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(51, 13);
			this.lblValue.TabIndex = 8;
			this.lblValue.Text = "Value  :";
			// 
			// securityUserControl1
			// 
			this.securityUserControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.securityUserControl1.Location = new System.Drawing.Point(0, 0);
			this.securityUserControl1.Name = "securityUserControl1";
			this.securityUserControl1.Size = new System.Drawing.Size(801, 40);
			this.securityUserControl1.TabIndex = 0;
			// 
			// MarketSnapshotForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(807, 177);
			this.ContextMenuStrip = this.mnuPopup;
			this.Controls.Add(this.securityUserControl1);
			this.Controls.Add(this.pnlMarketInfo);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(823, 215);
			this.Name = "MarketSnapshotForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Market Snapshot";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarketSnapshotForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MarketSnapshotForm_FormClosed);
			this.Load += new System.EventHandler(this.MarketSnapshotForm_Load);
			this.Shown += new System.EventHandler(this.MarketSnapshotForm_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MarketSnapshotForm_KeyDown);
			this.mnuPopup.ResumeLayout(false);
			this.pnlMarketInfo.ResumeLayout(false);
			this.pnlMarketInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTrendIndicator)).EndInit();
			this.ResumeLayout(false);

        }
    }
}
