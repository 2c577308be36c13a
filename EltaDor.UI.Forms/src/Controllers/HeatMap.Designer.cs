namespace EltaDor.UI.Forms.Market
{
    public partial class HeatMap
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Syncfusion.Windows.Forms.Grid.GridControl grdHeatMap;
        private System.Windows.Forms.ContextMenuStrip cxtMenuHeatMap;
        private System.Windows.Forms.ToolStripMenuItem mnuAddFromUserSet;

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
            this.grdHeatMap = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.cxtMenuHeatMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddFromUserSet = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdHeatMap)).BeginInit();
            this.cxtMenuHeatMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdHeatMap
            // 
            this.grdHeatMap.ContextMenuStrip = this.cxtMenuHeatMap;
            this.grdHeatMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdHeatMap.Location = new System.Drawing.Point(0, 0);
            this.grdHeatMap.Name = "grdHeatMap";
            this.grdHeatMap.Properties.ColHeaders = false;
            this.grdHeatMap.Properties.RowHeaders = false;
            this.grdHeatMap.ReadOnly = true;
            this.grdHeatMap.Size = new System.Drawing.Size(600, 300);
            this.grdHeatMap.TabIndex = 0;
            this.grdHeatMap.QueryRowCount += new Syncfusion.Windows.Forms.Grid.GridRowColCountEventHandler(this.grdHeatMap_QueryRowCount);
            this.grdHeatMap.QueryColCount += new Syncfusion.Windows.Forms.Grid.GridRowColCountEventHandler(this.grdHeatMap_QueryColCount);
            this.grdHeatMap.QueryCellInfo += new Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventHandler(this.grdHeatMap_QueryCellInfo);
            this.grdHeatMap.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdHeatMap_CellClick);
            // 
            // cxtMenuHeatMap
            // 
            this.cxtMenuHeatMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddFromUserSet});
            this.cxtMenuHeatMap.Name = "cxtMenuHeatMap";
            this.cxtMenuHeatMap.Size = new System.Drawing.Size(170, 26);
            // 
            // mnuAddFromUserSet
            // 
            this.mnuAddFromUserSet.Name = "mnuAddFromUserSet";
            this.mnuAddFromUserSet.Size = new System.Drawing.Size(169, 22);
            this.mnuAddFromUserSet.Text = "Add From User Set";
            this.mnuAddFromUserSet.Click += new System.EventHandler(this.mnuAddFromUserSet_Click);
            // 
            // HeatMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.grdHeatMap);
            this.Name = "HeatMap";
            this.Text = "Heat Map";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HeatMap_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grdHeatMap)).EndInit();
            this.cxtMenuHeatMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
