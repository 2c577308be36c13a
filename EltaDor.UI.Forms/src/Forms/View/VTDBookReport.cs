/*
 * Declares the report form's controls: a top header panel holding client code, exchange and scrip
 * combo boxes with the Go and Download buttons, and a filling panel holding the virtual grid and
 * its context menu. InitializeComponent lays these out, wires Go to btnShow_Click and Download to
 * btnRefresh_Click, and hooks the Load and FormClosed handlers.
 */
namespace EltaDor.UI.Forms.View
{
    partial class VTDBookReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox cboScrip;
        private System.Windows.Forms.Label lblScrip;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboClientCode;
        /// <summary>
        /// Passed with the grid into VirtualGridDataView during InitializeView.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cxtVTDBook;
        /// <summary>
        /// Becomes bound to the VirtualGridDataView, which InitializeView assigns as its
        /// DataSource.
        /// </summary>
        private EltaDor.CustomControls.VirtualGrid grdVTDBook;
        private System.Windows.Forms.Button btnShow;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the context menu, so disposing it also releases that
            // menu.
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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cboScrip = new System.Windows.Forms.ComboBox();
            this.lblScrip = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboClientCode = new System.Windows.Forms.ComboBox();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.grdVTDBook = new EltaDor.CustomControls.VirtualGrid();
            this.cxtVTDBook = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlHeader.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdVTDBook)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.btnShow);
            this.pnlHeader.Controls.Add(this.btnRefresh);
            this.pnlHeader.Controls.Add(this.cboScrip);
            this.pnlHeader.Controls.Add(this.lblScrip);
            this.pnlHeader.Controls.Add(this.cboExchange);
            this.pnlHeader.Controls.Add(this.lblExchange);
            this.pnlHeader.Controls.Add(this.cboClientCode);
            this.pnlHeader.Controls.Add(this.lblClientCode);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(771, 34);
            this.pnlHeader.TabIndex = 0;
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(602, 3);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(47, 23);
            this.btnShow.TabIndex = 24;
            this.btnShow.Text = "Go";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(671, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(78, 23);
            this.btnRefresh.TabIndex = 22;
            this.btnRefresh.Text = "Download";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cboScrip
            // 
            this.cboScrip.FormattingEnabled = true;
            this.cboScrip.Location = new System.Drawing.Point(385, 5);
            this.cboScrip.Name = "cboScrip";
            this.cboScrip.Size = new System.Drawing.Size(207, 21);
            this.cboScrip.TabIndex = 21;
            // 
            // lblScrip
            // 
            this.lblScrip.AutoSize = true;
            this.lblScrip.Location = new System.Drawing.Point(349, 8);
            this.lblScrip.Name = "lblScrip";
            this.lblScrip.Size = new System.Drawing.Size(34, 13);
            this.lblScrip.TabIndex = 20;
            this.lblScrip.Text = "Scrip:";
            // 
            // cboExchange
            // 
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(262, 5);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(83, 21);
            this.cboExchange.TabIndex = 19;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(202, 8);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(58, 13);
            this.lblExchange.TabIndex = 18;
            this.lblExchange.Text = "Exchange:";
            // 
            // cboClientCode
            // 
            this.cboClientCode.FormattingEnabled = true;
            this.cboClientCode.Location = new System.Drawing.Point(66, 5);
            this.cboClientCode.Name = "cboClientCode";
            this.cboClientCode.Size = new System.Drawing.Size(136, 21);
            this.cboClientCode.TabIndex = 17;
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(2, 8);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(64, 13);
            this.lblClientCode.TabIndex = 0;
            this.lblClientCode.Text = "Client Code:";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.grdVTDBook);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 34);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(771, 227);
            this.pnlGrid.TabIndex = 1;
            // 
            // grdVTDBook
            // 
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.grdVTDBook.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdVTDBook.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdVTDBook.DataSource = null;
            this.grdVTDBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdVTDBook.HorizontalThumbTrack = true;
            this.grdVTDBook.HScrollPixel = true;
            this.grdVTDBook.IsParentFormActive = false;
            this.grdVTDBook.Location = new System.Drawing.Point(0, 0);
            this.grdVTDBook.Name = "grdVTDBook";
            this.grdVTDBook.NumberedColHeaders = false;
            this.grdVTDBook.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25)});
            this.grdVTDBook.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValues;
            this.grdVTDBook.Size = new System.Drawing.Size(771, 227);
            this.grdVTDBook.SmartSizeBox = false;
            this.grdVTDBook.TabIndex = 7;
            this.grdVTDBook.Text = "virtualGrid1";
            this.grdVTDBook.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Office2007Custom;
            this.grdVTDBook.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Near;
            // 
            // cxtVTDBook
            // 
            this.cxtVTDBook.Name = "ctxtReport";
            this.cxtVTDBook.Size = new System.Drawing.Size(61, 4);
            // 
            // VTDBookReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 261);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlHeader);
            this.Name = "VTDBookReport";
            this.Text = "VTD Book Report";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VTDBookReport_FormClosed);
            this.Load += new System.EventHandler(this.VTDBookReport_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdVTDBook)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

    }
}
