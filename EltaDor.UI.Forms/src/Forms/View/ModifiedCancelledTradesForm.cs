/*
 * Shows modified and cancelled trades in a virtual grid whose rows, sorting and context menu come
 * from a VirtualGridDataView built right after the designer controls. Each row is coloured by its
 * buy/sell side from a colour XML node, and the colours are cached per side in a dictionary that
 * the colour handler fills and Customize clears. Context-menu clicks reach the form through the
 * view's user-menu event and can refresh the grid, export TradeDetails to text, or open a market
 * watch window filled from cached TradeDetails data. The form also saves and restores its size,
 * position, colours and bar visibility for workspaces, and prints through PrintReport.
 * Construction must create the controls before the view, and Load refreshes the grid once settings
 * are applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The form hosts the trades grid and takes part in customisation, workspace save/restore and
    /// printing through the interfaces it implements.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode"), SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "It is required building time user interface")]
    public class ModifiedCancelledTradesForm : BaseForm, ICustomize, IWorkspace, IPrintable
    {
        /// <summary>
        /// Owns the context menu, which is created with this container, so disposing the container
        /// also disposes the menu.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarAdv1;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel3;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelSecurity;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelRows;
        /// <summary>
        /// This menu is handed to the view, and its items are later looked up by name, so items
        /// such as StatusBar, Grid, TitleBar and the mnu entries must exist when
        /// InitialiseModifiedTradeView runs.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctxtModifiedCancelledTrades;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel9;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel12;
        /// <summary>
        /// The status bar that is added to the form; the StatusBar menu item toggles its
        /// visibility, and workspaces save it under the "StatusBar" key.
        /// </summary>
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarModifiedCancelledTrades;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel13;
        /// <summary>
        /// Docked to Fill, so the panel and the grid inside it take whatever space the status bar
        /// leaves.
        /// </summary>
        private System.Windows.Forms.Panel pnlGrid;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel5;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel4;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel2;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel1;
        private EltaDor.CustomControls.VirtualGrid grdModifiedCancelledTrades;

        /// <summary>
        /// Prefix for error-log message keys; set-up failures append "1" to it.
        /// </summary>
        private string strMessageString = "Forms.View.TradesForm.";
        /// <summary>
        /// Shared by every handler, the colour lookup, the workspace methods and printing, so it
        /// must be created before any of them run.
        /// </summary>
        private VirtualGridDataView _modifiedCancelledTradesView;
        /// <summary>
        /// Read only once, when the view is first configured.
        /// </summary>
        private bool _showGrid;
        /// <summary>
        /// Tells Load to skip the stored form customisation because workspace values are being
        /// applied instead.
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Colour settings node read by the row-colour handler; it is loaded during set-up and
        /// reloaded by Customize.
        /// </summary>
        private XmlNode xmlNode;
        /// <summary>
        /// Maps "Buy" or "Sell" to a two-element array holding the back colour and then the fore
        /// colour.
        /// </summary>
        private Dictionary<string, object[]> colorCollection = new Dictionary<string, object[]>();

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ModifiedCancelledTradesForm class.
        /// </summary>
        public ModifiedCancelledTradesForm()
        {
            // Must run first, because the view below is built on the grid and menu that this call
            // creates.
            InitializeComponent();
            InitialiseModifiedTradeView();
        }

        #endregion Constructor

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposing components also releases the context menu, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the status bars, the grid and its base styles, and wires Load, KeyDown and
        /// FormClosed at the end; KeyPreview set here lets the form see Escape before child
        /// controls do.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.statusBarAdv1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarAdvPanel3 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanelSecurity = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanelRows = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.ctxtModifiedCancelledTrades = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusBarAdvPanel9 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanel12 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarModifiedCancelledTrades = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarAdvPanel5 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanel4 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanel2 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanel1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanel13 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.grdModifiedCancelledTrades = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).BeginInit();
            this.statusBarAdv1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarModifiedCancelledTrades)).BeginInit();
            this.statusBarModifiedCancelledTrades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel13)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdModifiedCancelledTrades)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBarAdv1
            // 
            this.statusBarAdv1.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdv1.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanel3);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanelSecurity);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanelRows);
            this.statusBarAdv1.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarAdv1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarAdv1.Location = new System.Drawing.Point(0, 343);
            this.statusBarAdv1.Name = "statusBarAdv1";
            this.statusBarAdv1.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarAdv1.Size = new System.Drawing.Size(700, 28);
            this.statusBarAdv1.Spacing = new System.Drawing.Size(2, 2);
            this.statusBarAdv1.TabIndex = 9;
            // 
            // statusBarAdvPanel3
            // 
            this.statusBarAdvPanel3.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel3.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanel3.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel3.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel3.Location = new System.Drawing.Point(0, 2);
            this.statusBarAdvPanel3.Name = "statusBarAdvPanel3";
            this.statusBarAdvPanel3.Size = new System.Drawing.Size(83, 20);
            this.statusBarAdvPanel3.TabIndex = 3;
            this.statusBarAdvPanel3.Text = "Filters:";
            // 
            // statusBarAdvPanelSecurity
            // 
            this.statusBarAdvPanelSecurity.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanelSecurity.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanelSecurity.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanelSecurity.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanelSecurity.Location = new System.Drawing.Point(85, 2);
            this.statusBarAdvPanelSecurity.Name = "statusBarAdvPanelSecurity";
            this.statusBarAdvPanelSecurity.Size = new System.Drawing.Size(576, 20);
            this.statusBarAdvPanelSecurity.TabIndex = 1;
            this.statusBarAdvPanelSecurity.Text = null;
            // 
            // statusBarAdvPanelRows
            // 
            this.statusBarAdvPanelRows.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanelRows.BackColor = System.Drawing.Color.White;
            this.statusBarAdvPanelRows.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanelRows.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanelRows.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvPanelRows.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanelRows.Location = new System.Drawing.Point(0, 24);
            this.statusBarAdvPanelRows.Name = "statusBarAdvPanelRows";
            this.statusBarAdvPanelRows.Size = new System.Drawing.Size(52, 20);
            this.statusBarAdvPanelRows.TabIndex = 2;
            this.statusBarAdvPanelRows.Text = null;
            // 
            // ctxtModifiedCancelledTrades
            // 
            this.ctxtModifiedCancelledTrades.Name = "ctxtModifiedCancelledTrades";
            this.ctxtModifiedCancelledTrades.Size = new System.Drawing.Size(61, 4);
            // 
            // statusBarAdvPanel9
            // 
            this.statusBarAdvPanel9.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel9.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanel9.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel9.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel9.Location = new System.Drawing.Point(507, 2);
            this.statusBarAdvPanel9.Name = "statusBarAdvPanel9";
            this.statusBarAdvPanel9.Size = new System.Drawing.Size(83, 20);
            this.statusBarAdvPanel9.TabIndex = 3;
            this.statusBarAdvPanel9.Text = null;
            // 
            // statusBarAdvPanel12
            // 
            this.statusBarAdvPanel12.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel12.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanel12.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel12.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel12.Location = new System.Drawing.Point(592, 2);
            this.statusBarAdvPanel12.Name = "statusBarAdvPanel12";
            this.statusBarAdvPanel12.Size = new System.Drawing.Size(79, 20);
            this.statusBarAdvPanel12.TabIndex = 1;
            this.statusBarAdvPanel12.Text = null;
            // 
            // statusBarModifiedCancelledTrades
            // 
            this.statusBarModifiedCancelledTrades.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarModifiedCancelledTrades.BorderColor = System.Drawing.Color.Black;
            this.statusBarModifiedCancelledTrades.Controls.Add(this.statusBarAdvPanel5);
            this.statusBarModifiedCancelledTrades.Controls.Add(this.statusBarAdvPanel4);
            this.statusBarModifiedCancelledTrades.Controls.Add(this.statusBarAdvPanel2);
            this.statusBarModifiedCancelledTrades.Controls.Add(this.statusBarAdvPanel1);
            this.statusBarModifiedCancelledTrades.Controls.Add(this.statusBarAdvPanel9);
            this.statusBarModifiedCancelledTrades.Controls.Add(this.statusBarAdvPanel12);
            this.statusBarModifiedCancelledTrades.Controls.Add(this.statusBarAdvPanel13);
            this.statusBarModifiedCancelledTrades.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarModifiedCancelledTrades.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarModifiedCancelledTrades.Location = new System.Drawing.Point(0, 191);
            this.statusBarModifiedCancelledTrades.Name = "statusBarModifiedCancelledTrades";
            this.statusBarModifiedCancelledTrades.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarModifiedCancelledTrades.Size = new System.Drawing.Size(1003, 28);
            this.statusBarModifiedCancelledTrades.SizingGrip = false;
            this.statusBarModifiedCancelledTrades.Spacing = new System.Drawing.Size(2, 2);
            this.statusBarModifiedCancelledTrades.TabIndex = 16;
            // 
            // statusBarAdvPanel5
            // 
            this.statusBarAdvPanel5.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel5.BackColor = System.Drawing.Color.White;
            this.statusBarAdvPanel5.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanel5.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel5.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvPanel5.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel5.Location = new System.Drawing.Point(0, 2);
            this.statusBarAdvPanel5.Name = "statusBarAdvPanel5";
            this.statusBarAdvPanel5.Size = new System.Drawing.Size(68, 20);
            this.statusBarAdvPanel5.TabIndex = 7;
            this.statusBarAdvPanel5.Text = "Filters:";
            // 
            // statusBarAdvPanel4
            // 
            this.statusBarAdvPanel4.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel4.BackColor = System.Drawing.Color.White;
            this.statusBarAdvPanel4.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanel4.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel4.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvPanel4.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel4.Location = new System.Drawing.Point(70, 2);
            this.statusBarAdvPanel4.Name = "statusBarAdvPanel4";
            this.statusBarAdvPanel4.Size = new System.Drawing.Size(277, 20);
            this.statusBarAdvPanel4.TabIndex = 6;
            this.statusBarAdvPanel4.Text = null;
            // 
            // statusBarAdvPanel2
            // 
            this.statusBarAdvPanel2.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel2.BackColor = System.Drawing.Color.White;
            this.statusBarAdvPanel2.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanel2.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel2.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvPanel2.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel2.Location = new System.Drawing.Point(349, 2);
            this.statusBarAdvPanel2.Name = "statusBarAdvPanel2";
            this.statusBarAdvPanel2.Size = new System.Drawing.Size(71, 20);
            this.statusBarAdvPanel2.TabIndex = 5;
            this.statusBarAdvPanel2.Text = null;
            // 
            // statusBarAdvPanel1
            // 
            this.statusBarAdvPanel1.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel1.BackColor = System.Drawing.Color.White;
            this.statusBarAdvPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanel1.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel1.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvPanel1.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel1.Location = new System.Drawing.Point(422, 2);
            this.statusBarAdvPanel1.Name = "statusBarAdvPanel1";
            this.statusBarAdvPanel1.Size = new System.Drawing.Size(83, 20);
            this.statusBarAdvPanel1.TabIndex = 4;
            this.statusBarAdvPanel1.Text = null;
            // 
            // statusBarAdvPanel13
            // 
            this.statusBarAdvPanel13.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel13.BackColor = System.Drawing.Color.White;
            this.statusBarAdvPanel13.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanel13.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel13.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvPanel13.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel13.Location = new System.Drawing.Point(673, 2);
            this.statusBarAdvPanel13.Name = "statusBarAdvPanel13";
            this.statusBarAdvPanel13.Size = new System.Drawing.Size(73, 20);
            this.statusBarAdvPanel13.TabIndex = 2;
            this.statusBarAdvPanel13.Text = null;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.grdModifiedCancelledTrades);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1003, 191);
            this.pnlGrid.TabIndex = 17;
            // 
            // grdModifiedCancelledTrades
            // 
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle2.Name = "Column Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle4.Name = "Header";
            gridBaseStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.CellType = "Header";
            gridBaseStyle4.StyleInfo.Font.Bold = true;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.grdModifiedCancelledTrades.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdModifiedCancelledTrades.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdModifiedCancelledTrades.DataSource = null;
            this.grdModifiedCancelledTrades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdModifiedCancelledTrades.Location = new System.Drawing.Point(0, 0);
            this.grdModifiedCancelledTrades.Name = "grdModifiedCancelledTrades";
            this.grdModifiedCancelledTrades.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdModifiedCancelledTrades.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
            this.grdModifiedCancelledTrades.Size = new System.Drawing.Size(1003, 191);
            this.grdModifiedCancelledTrades.SmartSizeBox = false;
            this.grdModifiedCancelledTrades.TabIndex = 18;
            this.grdModifiedCancelledTrades.TabStop = false;
            this.grdModifiedCancelledTrades.Text = "virtualGrid1";
            this.grdModifiedCancelledTrades.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dashed;
            // 
            // ModifiedCancelledTradesForm
            // 
            this.ClientSize = new System.Drawing.Size(1003, 219);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.statusBarModifiedCancelledTrades);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(134, 5);
            this.MaximizeBox = false;
            this.Name = "ModifiedCancelledTradesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Modified & Cancelled Trades";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModifiedCancelledTradesForm_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifiedCancelledTradesForm_KeyDown);
            this.Load += new System.EventHandler(this.ModifiedCancelledTradesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).EndInit();
            this.statusBarAdv1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarModifiedCancelledTrades)).EndInit();
            this.statusBarModifiedCancelledTrades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel13)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdModifiedCancelledTrades)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region UI methods
        #region Initialize

        /// <summary>
        /// Initializes the trade view.
        /// </summary>
        private void InitialiseModifiedTradeView()
        {
            try
            {
                string formKey = string.Empty;
                // The view is created before any other step because every handler below, the
                // colour lookup and the workspace code all go through it.
                _modifiedCancelledTradesView = new VirtualGridDataView(grdModifiedCancelledTrades, ctxtModifiedCancelledTrades, "RS", "Trades Modification", "Trade^TradeDetails", "");
                // Hides the row header, so column 0 of the grid is not used for row numbers.
                _modifiedCancelledTradesView.CanShowRowHeader = false;
                // _showGrid is still false here, since nothing sets it before the constructor
                // runs, so grid lines start hidden until toggled from the menu.
                _modifiedCancelledTradesView.ShowGrid = _showGrid;
                _modifiedCancelledTradesView.CanSort = true;
                // Sets the border style used by the view; the designer gives the grid a Dashed
                // style, and this value is set on the view separately.
                _modifiedCancelledTradesView.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.DashDotDot;
                // The grid pulls its rows from the view, so the view has to be fully configured
                // before it is bound here.
                grdModifiedCancelledTrades.DataSource = _modifiedCancelledTradesView;
                // Subscribed before the first refresh so that rows are coloured from the very
                // first paint.
                _modifiedCancelledTradesView.onRowColorChange += new RowColorChange(_modifiedCancelledTradesView_onRowColorChange);
                ctxtModifiedCancelledTrades.Opening += new CancelEventHandler(ctxtModifiedCancelledTrades_Opening);
                // Custom menu items report their clicks through this view event rather than
                // through their own Click handlers.
                _modifiedCancelledTradesView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_modifiedCancelledTradesView_OnUserMenuItemClicked);

                //Bind Events to User Defined Menu Options
                ctxtModifiedCancelledTrades.Items["StatusBar"].Click += new EventHandler(this.ModifiedCancelledTradesFormStatusBar_Click);
                // These menu items are always disabled on this form and are never re-enabled
                // anywhere in this class.
                ctxtModifiedCancelledTrades.Items["mnuCancel"].Enabled = false;
                ctxtModifiedCancelledTrades.Items["mnuConvertToText"].Enabled = false;
                ctxtModifiedCancelledTrades.Items["mnuFilterBar"].Enabled = false;
                ctxtModifiedCancelledTrades.Items["mnuGroupBy"].Enabled = false;
                ctxtModifiedCancelledTrades.Items["mnuModify"].Enabled = false;

                // The colour node must be loaded before the first refresh, because row colouring
                // reads it for every row whose side is not yet cached.
                xmlNode = this.getFormNode("Trades Modification", CustomizeType.enumColor);
                // Applies the saved layout for this view's name after the colours are loaded and
                // the menu is configured.
                this.applyLayout(_modifiedCancelledTradesView.Name);
            }
            catch (Exception excep)
            {
                // A failure during set-up is only logged, so the form can still open with a partly
                // configured view.
                ErrorLogger.HandleError("ModifiedTradesDetailsFormOpen", excep, this.strMessageString + "1");
            }
        }

        /// <summary>
        /// Picks a row's colours from its buy/sell side. Colours are cached per side, so the colour
        /// XML is read at most once per side until Customize clears the cache.
        /// </summary>
        private void _modifiedCancelledTradesView_onRowColorChange(object sender, RowColorEventArgs e)
        {
            // A null row leaves the colours in the event arguments as they arrived.
            DataRow row = e.Row;
            if (row != null)
            {
                // Only "B" counts as a buy. Any other value, including an empty one, is treated as
                // "Sell", so the key is always "Buy" or "Sell".
                string bs = row["BS"].ToString().Trim().Equals("B") ? "Buy" : "Sell";
                string colorKey = string.Empty;
                string[] strRGB;
                char[] charSepComma = { ',' };
                // bs is always "Buy" or "Sell" at this point, so colorKey always takes its value.
                if (!bs.Equals(string.Empty))
                {
                    colorKey = bs;
                }
                XmlNode n = null;
                object[] colorTransactionStock = null;
                // On a cache hit, the XML is not read again and the stored colours are reused.
                if (this.colorCollection.TryGetValue(colorKey, out colorTransactionStock) == false)
                {
                    // For example, a buy row builds the XPath Attribute[@name = 'Buy'] under the
                    // colour node.
                    n = xmlNode.SelectSingleNode("Attribute[@name = '" + colorKey + "']");
                    // When the side has no colour entry, the row gets white on black and nothing
                    // is cached. The XML lookup is then repeated for every such row.
                    if (n == null)
                    {
                        e.RowBackColor = System.Drawing.Color.White;
                        e.RowForeColor = System.Drawing.Color.Black;
                        return;
                    }
                    // The matched node is expected to carry a "default" attribute and
                    // BackgroundColor and ForegroundColor children named after the chosen colour
                    // type.
                    string colorType = n.Attributes.GetNamedItem("default").InnerText;
                    // A "default" value of "Y" selects the Default colour child. Any other value
                    // selects UserDefined.
                    if ((colorType) == "Y")
                    {
                        colorType = "Default";
                    }
                    else
                    {
                        colorType = "UserDefined";
                    }
                    // For example, when default is not "Y" the path is
                    // BackgroundColor/UserDefined.
                    string strBackgroundColor = n.SelectSingleNode("BackgroundColor/" + colorType).InnerText;
                    string strForegroundColor = n.SelectSingleNode("ForegroundColor/" + colorType).InnerText;

                    // The comma-separated text is split into parts, for example "255,0,0" becomes
                    // three strings, and getFormatedColor turns them into a Color.
                    strRGB = strBackgroundColor.Split(charSepComma);
                    e.RowBackColor = getFormatedColor(strRGB);
                    strRGB = strForegroundColor.Split(charSepComma);
                    e.RowForeColor = getFormatedColor(strRGB);
                    // Index 0 holds the back colour and index 1 the fore colour. The else branch
                    // below reads them in that order.
                    colorTransactionStock = new object[2] { e.RowBackColor, e.RowForeColor };
                    // The key cannot already be present, because TryGetValue has just failed for
                    // it on this handler's path.
                    this.colorCollection.Add(colorKey, colorTransactionStock);
                }
                else
                {
                    e.RowBackColor = (Color)colorTransactionStock[0];
                    e.RowForeColor = (Color)colorTransactionStock[1];
                }
            }
        }
        #endregion Initialize

        #region Form Level Controls Events

        /// <summary>
        /// Toggles the status bar of the ModifiedCancelledTradesForm.
        /// </summary>        
        private void ModifiedCancelledTradesFormStatusBar_Click(Object sender, System.EventArgs e)
        {
            // Each click flips visibility and keeps the menu check in step with the new state.
            if (statusBarModifiedCancelledTrades.Visible)
            {
                statusBarModifiedCancelledTrades.Visible = false;
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["StatusBar"]).Checked = false;
                // Re-docking the panel lets the grid take the space the hidden status bar leaves.
                this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            else
            {
                // Showing the bar again needs no re-dock, because the Fill-docked panel shrinks to
                // fit on its own.
                statusBarModifiedCancelledTrades.Visible = true;
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["StatusBar"]).Checked = true;
            }
        }

        /// <summary>
        /// Syncs the menu with the current state each time it opens. The watch-list item is enabled
        /// only while the view has at least one row.
        /// </summary>
        private void ctxtModifiedCancelledTrades_Opening(object sender, CancelEventArgs e)
        {
            // The Grid check mirrors the view's current ShowGrid value each time the menu opens.
            if (_modifiedCancelledTradesView.ShowGrid == true)
            {
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["Grid"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["Grid"]).Checked = false;
            }

            if (_modifiedCancelledTradesView.RowCount > 0)
            {
                ctxtModifiedCancelledTrades.Items["mnuCreateProfile"].Enabled = true;
            }
            else
            {
                ctxtModifiedCancelledTrades.Items["mnuCreateProfile"].Enabled = false;
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's name; any name not listed in the switch does nothing
        /// here.
        /// </summary>
        private void _modifiedCancelledTradesView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // The sender is cast to EltaDorMenuItem, and a null name skips the dispatch entirely.
            if (((EltaDorMenuItem)sender).Name != null)
            {
                string itemName = ((EltaDorMenuItem)sender).Name;

                switch (itemName)
                {
                    // This menu item runs the text export.
                    case "mnuOnlineBackup":
                        ConvertToText();
                        break;
                    // Reloads the rows through the view; the row colours come from the cache
                    // unless Customize has cleared it.
                    case "mnuRefresh":
                        _modifiedCancelledTradesView.RefreshGrid();
                        break;
                    case "mnuCreateProfile":
                        OrdersBookDAL ordersBookDAL = new OrdersBookDAL();
                        // _CreateProfileCall is set before ShowMe, so the new window is in
                        // profile-creation mode when it opens.
                        MarketWatchForm profileWindow = new MarketWatchForm();
                        profileWindow._CreateProfileCall = true;
                        // The window is shown before its title and view are set, so ViewInstance
                        // is used only after ShowMe.
                        profileWindow.ShowMe(MdiParent);
                        profileWindow.Text = "Modified & Cancelled Trades";
                        profileWindow.ViewInstance.IsSelectLastRow = false;
                        // The symbols come from the cached TradeDetails report data, not from the
                        // rows shown in the grid.
                        DataTable dtModifiedCancelledTrade = EltaDorApplication.ReportDataCache.GetProfileData("TradeDetails", "");
                        // The keys taken from the cached table become the symbols added to the new
                        // watch window.
                        profileWindow.ViewInstance.AddScrips(CommonUtility.returnMapKeyArray(dtModifiedCancelledTrade, ""));
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the Load event of the ModifiedCancelledTradesForm control.
        /// </summary>
        private void ModifiedCancelledTradesForm_Load(object sender, EventArgs e)
        {
            // On a workspace restore the saved settings have already been applied, so the stored
            // form customisation is skipped to avoid overwriting them.
            if (_isLoadingFromWorkspace == false)
            {
                // Applies the stored customisation for this view's name before the first refresh,
                // so the first rows drawn already use it.
                formCustomize(_modifiedCancelledTradesView.Name, false);
            }
            _modifiedCancelledTradesView.RefreshGrid();
            
            // Brings the menu checks in line with the actual status bar and border state on first
            // show.
            if (statusBarModifiedCancelledTrades.Visible)
            {
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["StatusBar"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["StatusBar"]).Checked = false;
            }
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["TitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["TitleBar"]).Checked = true;
            }
            // Applies the theme by form name across the forms that are currently open.
            this.ApplyTheam(this.Name, Application.OpenForms);
        }

        /// <summary>
        /// Handles the KeyDown event of the ModifiedCancelledTradesForm control.
        /// </summary>
        private void ModifiedCancelledTradesForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is on, Escape closes the form even while the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void ModifiedCancelledTradesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the view release its own resources when the form closes.
            _modifiedCancelledTradesView.CloseView();
        }
        
        #endregion Form Level Controls Events
        #endregion UI methods

        #region Private methods

        /// <summary>
        /// Entry point for the text export from the menu; it guards against an empty grid before
        /// exporting.
        /// </summary>
        private void ConvertToText()
        {
            // An empty grid gives a warning instead of an empty file.
            if (grdModifiedCancelledTrades.RowCount > 0)
            {
                convertToTextFile();
            }
            else
            {
                CommonUtility.ShowMessage("No records to be generated", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Converts the trade details to a text file
        /// </summary>
        private void convertToTextFile()
        {
            OrdersBookDAL ordersBookDAL = new OrdersBookDAL();
            // Repeats the row check, so a direct call on an empty grid writes nothing.
            if (grdModifiedCancelledTrades.RowCount != 0)
            {
                // The export reads the whole TradeDetails table, not just the rows currently
                // visible or sorted in the grid.
                DataTable dtModifiedCancelledTradesDataTable = ordersBookDAL.GetOrdersDetails("(SELECT * FROM TradeDetails)", string.Empty, string.Empty);
                // Passes "ModifiedTrades" as the export name along with the full table.
                CommonUtility.ConvertToTextFile("ModifiedTrades", dtModifiedCancelledTradesDataTable);
            }
        }
        #endregion

        /// <summary>
        /// Order matters here: reload the colour settings, drop the cached per-side colours, then
        /// refresh so every row is coloured again from the new settings.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            xmlNode = this.getFormNode("Trades Modification", CustomizeType.enumColor);
            formCustomize(_modifiedCancelledTradesView.Name, false);
            // Without this step, rows would keep colours cached from the old settings even after
            // the XML has been reloaded.
            this.colorCollection.Clear();
            _modifiedCancelledTradesView.RefreshGrid();
        }

        #region IWorkspace
        /// <summary>
        /// Empty body, so calling it has no effect on this form.
        /// </summary>
        public void GetColors()
        {
        }

        /// <summary>
        /// Empty body, so calling it has no effect on this form.
        /// </summary>
        public void GetFonts()
        {
        }

        /// <summary>
        /// Each key written here is read back by LoadWorkspaceDetails, so a rename must be made in
        /// both methods.
        /// </summary>
        public System.Collections.Hashtable SaveWorkspaceDetails()
        {
            // Values are stored boxed under fixed string keys, for example "Top" holds this.Top as
            // an int.
            System.Collections.Hashtable wspParameters = new System.Collections.Hashtable();
            wspParameters["GridBackColor"] = _modifiedCancelledTradesView.BackGroundColor;
            wspParameters["GridForeColor"] = _modifiedCancelledTradesView.ForeGroundColor;
            wspParameters["SizeWidth"] = this.Size.Width;
            wspParameters["SizeHeight"] = this.Size.Height;
            // The grid size is saved separately from the form size, and the two are restored
            // separately.
            wspParameters["GridWidth"] = this.grdModifiedCancelledTrades.Width;
            wspParameters["GridHeight"] = this.grdModifiedCancelledTrades.Height;
            wspParameters["Top"] = this.Top;
            wspParameters["Left"] = this.Left;
            // The border style is stored as the enum value itself, and LoadWorkspaceDetails casts
            // it straight back.
            wspParameters["TitleBar"] = FormBorderStyle;
            // Stored as a bool and cast back to bool when loaded.
            wspParameters["StatusBar"] = this.statusBarModifiedCancelledTrades.Visible;
            return wspParameters;
        }

        /// <summary>
        /// Opens the form as an MDI child of mainFormInstance and then applies any saved values
        /// found in wspTable.
        /// </summary>
        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, System.Windows.Forms.Form mainFormInstance)
        {
            // The flag must be set before Show, because the first Show raises Load, which checks
            // this flag.
            _isLoadingFromWorkspace = true;
            // MdiParent is set before Show so the form opens inside the main window.
            this.MdiParent = mainFormInstance;
            this.Show();

            // Every key is optional. A missing key keeps the form's current value.
            if (wspTable.ContainsKey("GridBackColor"))
            {
                // These casts expect the same types SaveWorkspaceDetails stored: Color, bool and
                // FormBorderStyle. A value of another type throws here.
                _modifiedCancelledTradesView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _modifiedCancelledTradesView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }
            // Both keys must be present; if only one is found, the size is left unchanged.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                // Convert.ToInt32 accepts any numeric or numeric-string value, for example "800"
                // becomes 800.
                this.Size = new Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            // Same pairing rule as the form size: width and height must both be present.
            if (wspTable.ContainsKey("GridWidth") && wspTable.ContainsKey("GridHeight"))
            {
                this.grdModifiedCancelledTrades.Size = new Size(Convert.ToInt32(wspTable["GridWidth"]), Convert.ToInt32(wspTable["GridHeight"]));
            }
            if (wspTable.ContainsKey("StatusBar"))
            {
                this.statusBarModifiedCancelledTrades.Visible = (bool)wspTable["StatusBar"];
            }
            // Applied last among the restored values, so the menu checks below read the restored
            // border style.
            if (wspTable.ContainsKey("TitleBar"))
            {
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
            // The menu checks are set after the restored values are applied, so they match the
            // restored title bar and status bar.
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["TitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["TitleBar"]).Checked = true;
            }
            if (statusBarModifiedCancelledTrades.Visible)
            {
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["StatusBar"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtModifiedCancelledTrades.Items["StatusBar"]).Checked = false;
            }
        }
        #endregion IWorkspace

        #region IPrintable Members

        /// <summary>
        /// Sends the view's data, headings, column and row counts, and form, profile and portfolio
        /// names to the printer.
        /// </summary>
        public void Print()
        {
            // Prints the data held by the view, with the view's own headings, column count and row
            // count.
            PrintReport.Print(_modifiedCancelledTradesView.GetData(),
                              _modifiedCancelledTradesView.ColumnHeadings,
                              _modifiedCancelledTradesView.ColCount,
                              _modifiedCancelledTradesView.RowCount,
                              _modifiedCancelledTradesView.FormName,
                              _modifiedCancelledTradesView.ProfileName,
                              _modifiedCancelledTradesView.PortFolioName);
        }

        /// <summary>
        /// Passes exactly the same arguments as Print, but opens a preview instead of printing.
        /// </summary>
        public void PrintPreview()
        {
            PrintReport.PrintPreview(_modifiedCancelledTradesView.GetData(),
                                     _modifiedCancelledTradesView.ColumnHeadings,
                                     _modifiedCancelledTradesView.ColCount,
                                     _modifiedCancelledTradesView.RowCount,
                                     _modifiedCancelledTradesView.FormName,
                                     _modifiedCancelledTradesView.ProfileName,
                                     _modifiedCancelledTradesView.PortFolioName);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Set to true before the form loads when it is being opened from a workspace.
        /// </summary>
        public bool IsLoadingFromWorkspace
        {
            // Reads the same flag that Load checks.
            get
            {
                return _isLoadingFromWorkspace;
            }
            set
            {
                _isLoadingFromWorkspace = value;
            }
        }

        /// <summary>
        /// Returns the same view instance the grid is bound to, so any change made through it shows
        /// in this grid.
        /// </summary>
        public VirtualGridDataView ViewInstance
        {
            get
            {
                return _modifiedCancelledTradesView;
            }
        }
        #endregion
    }
}
