namespace EltaDor.UI.Forms.View
{
    partial class ContractList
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusBarAdv1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarAdvPanelRows = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanel1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanelContract = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.ctxtMenuContractList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdContractList = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).BeginInit();
            this.statusBarAdv1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelContract)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdContractList)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBarAdv1
            // 
            this.statusBarAdv1.BackColor = System.Drawing.SystemColors.Control;
            this.statusBarAdv1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdv1.BeforeTouchSize = new System.Drawing.Size(722, 29);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanelRows);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanel1);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanelContract);
            this.statusBarAdv1.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarAdv1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarAdv1.Location = new System.Drawing.Point(0, 318);
            this.statusBarAdv1.Name = "statusBarAdv1";
            this.statusBarAdv1.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarAdv1.Size = new System.Drawing.Size(722, 29);
            this.statusBarAdv1.SizingGrip = false;
            this.statusBarAdv1.Spacing = new System.Drawing.Size(2, 2);
            this.statusBarAdv1.TabIndex = 3;
            // 
            // statusBarAdvPanelRows
            // 
            this.statusBarAdvPanelRows.BackColor = System.Drawing.Color.White;
            this.statusBarAdvPanelRows.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanelRows.BeforeTouchSize = new System.Drawing.Size(85, 21);
            this.statusBarAdvPanelRows.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvPanelRows.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanelRows.Location = new System.Drawing.Point(626, 2);
            this.statusBarAdvPanelRows.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarAdvPanelRows.Name = "statusBarAdvPanelRows";
            this.statusBarAdvPanelRows.PreferredSize = new System.Drawing.Size(51, 14);
            this.statusBarAdvPanelRows.Size = new System.Drawing.Size(85, 21);
            this.statusBarAdvPanelRows.TabIndex = 3;
            this.statusBarAdvPanelRows.Text = null;
            // 
            // statusBarAdvPanel1
            // 
            this.statusBarAdvPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanel1.BeforeTouchSize = new System.Drawing.Size(100, 21);
            this.statusBarAdvPanel1.Location = new System.Drawing.Point(0, 2);
            this.statusBarAdvPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarAdvPanel1.Name = "statusBarAdvPanel1";
            this.statusBarAdvPanel1.PreferredSize = new System.Drawing.Size(99, 14);
            this.statusBarAdvPanel1.Size = new System.Drawing.Size(100, 21);
            this.statusBarAdvPanel1.TabIndex = 0;
            this.statusBarAdvPanel1.Text = "Filters:";
            // 
            // statusBarAdvPanelContract
            // 
            this.statusBarAdvPanelContract.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanelContract.BeforeTouchSize = new System.Drawing.Size(522, 21);
            this.statusBarAdvPanelContract.BorderSingle = System.Windows.Forms.ButtonBorderStyle.None;
            this.statusBarAdvPanelContract.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Stretch;
            this.statusBarAdvPanelContract.Location = new System.Drawing.Point(102, 2);
            this.statusBarAdvPanelContract.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarAdvPanelContract.Name = "statusBarAdvPanelContract";
            this.statusBarAdvPanelContract.PreferredSize = new System.Drawing.Size(99, 16);
            this.statusBarAdvPanelContract.Size = new System.Drawing.Size(522, 21);
            this.statusBarAdvPanelContract.TabIndex = 1;
            this.statusBarAdvPanelContract.Text = null;
            // 
            // ctxtMenuContractList
            // 
            this.ctxtMenuContractList.Name = "ctxtMenuContractList";
            this.ctxtMenuContractList.Size = new System.Drawing.Size(61, 4);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdContractList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(722, 318);
            this.panel1.TabIndex = 4;
            // 
            // grdContractList
            // 
            this.grdContractList.ColCount = 15;
            this.grdContractList.DataSource = null;
            this.grdContractList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdContractList.IsParentFormActive = false;
            this.grdContractList.Location = new System.Drawing.Point(0, 0);
            this.grdContractList.Name = "grdContractList";
            this.grdContractList.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeStyles;
            this.grdContractList.Size = new System.Drawing.Size(722, 318);
            this.grdContractList.SmartSizeBox = false;
            this.grdContractList.TabIndex = 0;
            this.grdContractList.Text = "virtualGrid1";
            this.grdContractList.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.FixedSingle;
            // 
            // ContractList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(722, 347);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBarAdv1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ContractList";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Contract List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ContractList_FormClosed);
            this.Load += new System.EventHandler(this.ContractList_Load);
            this.Shown += new System.EventHandler(this.ContractList_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContractList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).EndInit();
            this.statusBarAdv1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelContract)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdContractList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip ctxtMenuContractList;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel1;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelContract;
        private System.Windows.Forms.Panel panel1;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelRows;
        internal EltaDor.CustomControls.VirtualGrid grdContractList;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarAdv1;
    }
}
