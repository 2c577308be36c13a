/*
 * Shows a spread arbitrage watch as a virtual grid whose rows, columns, section profile and
 * context menu are held by a VirtualGridDataView. The constructor builds the controls, then
 * InitializeView wraps them in the view, attaches the menu-opening, row-colour and menu-click
 * handlers, and applies an optional strategy. Only after that can the colour settings node be read
 * by the view's name. Menu clicks and F12 open dialogs or order entry forms fed with quote packets
 * taken from the view. Scrips arrive from the security toolbar, from portfolio tables resolved
 * through LookUpService, or from a saved workspace, and all of them go into the view through
 * AddScrip or AddScrips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;
using SaveStrategyPortFolio = EltaDor.UI.Forms.Market.StrategyPortFolio;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// The three interfaces are served by AddScrip (toolbar), Customize (colour and font settings)
    /// and the SaveWorkspaceDetails/LoadWorkspaceDetails pair (workspace persistence).
    /// </summary>
    public class SpreadArbitrageWatchForm : BaseForm, ISecurityToolbar , ICustomize , IWorkspace
    { 
        #region PRIVATE VARIABLES
            /// <summary>
            /// Prefix for error-log message keys; View_RowColorChange appends "22" to it when it
            /// logs a failure.
            /// </summary>
            private string _strMessageString = "Forms.Forms.Market.SpreadArbitrageWatchForm.";
        #endregion

        #region Private Variables
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Grid control that displays rows; it holds no data of its own and reads everything
            /// through _SpreadArbitrageView once InitializeView binds it.
            /// </summary>
            private EltaDor.CustomControls.VirtualGrid _gridArbitrageWatch;  
            /// <summary>
            /// The designer gives this menu no items; it is handed to the view in InitializeView,
            /// and the handlers below look its items up by name.
            /// </summary>
            private ContextMenuStrip CMenuArbitrageWatch;
            /// <summary>
            /// Created in InitializeView, so every member that uses it depends on the constructor
            /// having finished; it owns the rows, columns, section profile and colours.
            /// </summary>
            private VirtualGridDataView _SpreadArbitrageView;
            /// <summary>
            /// Colour settings node for this view, read once in the constructor; when it is null,
            /// View_RowColorChange paints data rows black on white.
            /// </summary>
            private XmlNode _xmlNode = null;
            /// <summary>
            /// Strategy applied to this window; null from the parameterless constructor, and
            /// cleared to empty when the user declines to keep it in LoadPortfolio.
            /// </summary>
            private string _strategyName;
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call (disposing true) touches managed components; the
            // finalizer path leaves them alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Registers four named base styles, where "Column Header" and "Row Header" inherit from
        /// "Header" through BaseStyle. It then docks the grid to fill the form, sets KeyPreview so
        /// the form's KeyDown sees F12 even when the grid has focus, and attaches the Load, KeyDown
        /// and FormClosed handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this._gridArbitrageWatch = new EltaDor.CustomControls.VirtualGrid();
            this.CMenuArbitrageWatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._gridArbitrageWatch)).BeginInit();
            this.SuspendLayout();
            // 
            // _gridArbitrageWatch
            // 
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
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
            this._gridArbitrageWatch.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this._gridArbitrageWatch.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this._gridArbitrageWatch.DataSource = null;
            this._gridArbitrageWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridArbitrageWatch.IsParentFormActive = false;
            this._gridArbitrageWatch.Location = new System.Drawing.Point(0, 0);
            this._gridArbitrageWatch.Name = "_gridArbitrageWatch";
            this._gridArbitrageWatch.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this._gridArbitrageWatch.Size = new System.Drawing.Size(734, 273);
            this._gridArbitrageWatch.SmartSizeBox = false;
            this._gridArbitrageWatch.TabIndex = 1;
            this._gridArbitrageWatch.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            // 
            // CMenuArbitrageWatch
            // 
            this.CMenuArbitrageWatch.Name = "CMenuArbitrageWatch";
            this.CMenuArbitrageWatch.Size = new System.Drawing.Size(61, 4);
            // 
            // SpreadArbitrageWatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 273);
            this.Controls.Add(this._gridArbitrageWatch);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SpreadArbitrageWatchForm";
            this.ShowIcon = false;
            this.Text = "Arbitrage Tracker";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SpreadArbitrageWatchForm_FormClosed);
            this.Load += new System.EventHandler(this.SpreadArbitrageWatchForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpreadArbitrageWatchForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this._gridArbitrageWatch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructor

        /// <summary>
        /// Passes null as the strategy, so InitializeView skips SetStrategy and the window opens
        /// with no strategy.
        /// </summary>
        public SpreadArbitrageWatchForm()
            : this(null)
        {
        }

        /// <summary>
        /// The order of these steps matters: InitializeComponent must create the grid and menu
        /// before InitializeView wraps them, and the view must exist with its Name set before
        /// getFormNode looks up colour settings by that name.
        /// </summary>
        public SpreadArbitrageWatchForm(string strategyName)
        {
            _strategyName = strategyName;
            InitializeComponent();
            InitializeView(strategyName);            
            // This node is kept for the form's lifetime, and each row-colour event reads section
            // colours from it.
            _xmlNode = this.getFormNode(_SpreadArbitrageView.Name, CustomizeType.enumColor);
        }
        #endregion
        #region

        /// <summary>
        /// Read-only; the value may be null or empty, as described at the backing field.
        /// </summary>
        public string StrategyName
        {
            get { return _strategyName; }
        }
        #endregion

        #region Events

        /// <summary>
        /// Applies the saved customization with true as the second argument, where Customize passes
        /// false. It also disables the menu's Paste item and applies the theme using the collection
        /// of open forms.
        /// </summary>
        private void SpreadArbitrageWatchForm_Load(object sender, EventArgs e)
        {            
            formCustomize(_SpreadArbitrageView.Name, true);           
            CMenuArbitrageWatch.Items["Paste"].Enabled = false;
            ApplyTheam(this.Name, Application.OpenForms);  
        }

        /// <summary>
        /// Runs each time the menu opens, so the enabled state follows the current lock, selection
        /// and row count. The cast assumes the view's column profile is a SectionProfile, and any
        /// other profile type throws here.
        /// </summary>
        private void CMenuArbitrageWatch_Opening(object sender, CancelEventArgs e)
        {
            var _sectionProfile = (SectionProfile)_SpreadArbitrageView.ViewColumnProfile;
            // A locked section profile allows saving a strategy portfolio but blocks dynamic
            // columns and saving the column profile. An unlocked profile reverses all three.
            if (_sectionProfile.IsSectionlocked)
            {
                CMenuArbitrageWatch.Items["mnuStrategy"].Enabled = true;
                CMenuArbitrageWatch.Items["mnuDynamic"].Enabled = false;
                CMenuArbitrageWatch.Items["mnuSaveColumnProfile"].Enabled = false;
            }
            else
            {
                CMenuArbitrageWatch.Items["mnuStrategy"].Enabled = false;
                CMenuArbitrageWatch.Items["mnuDynamic"].Enabled = true;
                CMenuArbitrageWatch.Items["mnuSaveColumnProfile"].Enabled = true;
            }
            // Single-row order entry needs a selection. The row actually used later is the current
            // cell's row, not the selection range.
            if (_gridArbitrageWatch.Selections.Count > 0)
            {
                CMenuArbitrageWatch.Items["mnuOrderEntry"].Enabled = true;
            }
            else
            {
                CMenuArbitrageWatch.Items["mnuOrderEntry"].Enabled = false;
            }
            // Order entry for all rows only needs at least one row, selected or not.
            if (_gridArbitrageWatch.RowCount > 0)
            {
                CMenuArbitrageWatch.Items["mnuOrderEntryforAll"].Enabled = true;
            }
            else
            {
                CMenuArbitrageWatch.Items["mnuOrderEntryforAll"].Enabled = false;
            }
        }

        /// <summary>
        /// Dispatches view menu clicks by item ID; IDs not listed here do nothing.
        /// </summary>
        private void SpreadArbitrageView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            switch (e.MnuDesc.ID)
            {
                case "mnuSectionProfile":
                    LoadSections();
                    break;
                case "mnuLoadStrategy":
                    LoadStrategies();
                    break;
                case "mnuSelectStrategy":
                    LoadStrategyPortfolios();
                    break;
                case "mnuStrategy":
                    LoadSaveStrategyPortfilio();
                    break;               
                case "mnuPortFolio":
                    LoadPortfolio();
                    break;
                case "mnuDynamic":
                    LoadAddModifyForm();
                    break;
                case "mnuOrderEntry":
                    // Any exception while building the packets or the form is swallowed, so the
                    // menu action simply produces no window.
                    try
                    {
                        if (_gridArbitrageWatch.Selections.Count > 0)
                        {
                            // Packets come from the current cell's row, and their values are
                            // passed unchanged to the order entry form.
                            Dictionary<QuotePacket, string> arbitragePacket = _SpreadArbitrageView.GetArbitragePackets(_gridArbitrageWatch.CurrentCell.RowIndex);
                            ArbitrageOrderEntryForm _objFormNew = new ArbitrageOrderEntryForm(arbitragePacket, "SpreadArbitrage Watch");
                            _objFormNew.MdiParent = this.MdiParent;
                            _objFormNew.ShowInTaskbar = false;
                            _objFormNew.StartPosition = FormStartPosition.CenterScreen;
                            _objFormNew.Show();
                        }
                    }
                    catch { }
                    break;
                case "mnuOrderEntryforAll":
                    try
                    {
                        if (_gridArbitrageWatch.RowCount > 0)
                        {
                            // Merges packets from every row into one dictionary; the first value
                            // seen for a key is kept. Example: row 1 gives {A:x, B:y} and row 2
                            // gives {B:z, C:w}, so the result is {A:x, B:y, C:w}.
                            Dictionary<QuotePacket, string> orderEntryPackets = new Dictionary<QuotePacket, string>();
                            // Rows are treated as numbered 1 through RowCount inclusive.
                            for (int gridRow = 1; gridRow <= _gridArbitrageWatch.RowCount; gridRow++)
                            {
                                Dictionary<QuotePacket, string> packets = new Dictionary<QuotePacket, string>();
                                packets = _SpreadArbitrageView.GetArbitragePackets(gridRow);
                                foreach (QuotePacket pkt in packets.Keys)
                                {
                                    if (!(orderEntryPackets.ContainsKey(pkt)))
                                    {
                                        orderEntryPackets.Add(pkt, packets[pkt]);
                                    }
                                }
                            }
                            ArbitrageOrderEntryForm _objFormNew = new ArbitrageOrderEntryForm(orderEntryPackets, "SpreadArbitrage Watch");
                            _objFormNew.MdiParent = this.MdiParent;
                            _objFormNew.ShowInTaskbar = false;
                            _objFormNew.StartPosition = FormStartPosition.CenterScreen; 
                            _objFormNew.Show();
                        }
                    }
                    catch { }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the packets of the current row when its index is above 0. Otherwise it merges
        /// every row's packets, keeping the first value per key, as mnuOrderEntryforAll does. It
        /// returns null when the grid is empty or any step throws.
        /// </summary>
        public Dictionary<QuotePacket, string> GetArbitragePacket()
        {
            try
            {
                if (_gridArbitrageWatch.RowCount > 0)
                {
                    // A current-row index of 0 or less means no data row is current, so all rows
                    // are gathered instead.
                    if (_gridArbitrageWatch.CurrentCell.RowIndex > 0)
                    {
                        Dictionary<QuotePacket, string> arbitragePacket = _SpreadArbitrageView.GetArbitragePackets(_gridArbitrageWatch.CurrentCell.RowIndex);
                        return arbitragePacket;
                    }
                    else
                    {
                        Dictionary<QuotePacket, string> arbitragePacket = new Dictionary<QuotePacket, string>();
                        for (int gridRow = 1; gridRow <= _gridArbitrageWatch.RowCount; gridRow++)
                        {
                            Dictionary<QuotePacket, string> packets = new Dictionary<QuotePacket, string>();
                            packets = _SpreadArbitrageView.GetArbitragePackets(gridRow);
                            foreach (QuotePacket pkt in packets.Keys)
                            {
                                if (!(arbitragePacket.ContainsKey(pkt)))
                                {
                                    arbitragePacket.Add(pkt, packets[pkt]);
                                }
                            }
                        }
                        return arbitragePacket;
                    }
                }
            }
            catch
            { }
            return null;
        }

        /// <summary>
        /// Shows the portfolio picker modally. On OK it may first settle the loaded strategy with
        /// the user, then resolves the portfolio's scrips and replaces the view's rows with them.
        /// Any exception resets the cursor and shows a load-failure message.
        /// </summary>
        private void LoadPortfolio()
        {
            try
            {
                // Set only when the user cancels the strategy question, and it stops the scrips
                // from being loaded.
                bool closePortfolListform = false;
                PortFolioSelectionForm _frmPortFolio = null;
                if (_frmPortFolio == null || _frmPortFolio.IsDisposed)
                {
                    _frmPortFolio = new PortFolioSelectionForm(this);
                    DialogResult _dResult = _frmPortFolio.ShowDialog();
                    if (_dResult == DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(_strategyName))
                        {
                            // This branch only applies when the chosen portfolio has the same name
                            // as the loaded strategy. It reads the portfolio and strategy names
                            // back out of the window title by splitting on '-'. When the title
                            // has fewer than three parts, the loaded strategy name is used
                            // instead.
                            if (_frmPortFolio.SelectedSecurities.TableName.Equals(_strategyName))
                            {
                                // Example: with the title "Arbitrage Tracker - ( Strategy Name : S
                                // )", the split gives two parts. portfolioStr becomes "( Strategy
                                // Name : S )", and strategyStr falls back to _strategyName.
                                string[] portfolioArray = this.Text.Split('-');
                                string portfolioStr = portfolioArray[1].Trim();
                                string strategyStr = portfolioArray.Length > 2 ? portfolioArray[2].Trim() : _strategyName;
                                DialogResult confirmResult = CommonUtility.ShowMessage("Strategy " + strategyStr + " is Currently Loaded " + "\nDo You Wish To Apply The Existing Strategy" + "" + "\nTo This Portfolio ", "EltaDor", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                // The wait cursor is set before the answer is examined, so it also
                                // stays on when the user cancels.
                                this.Cursor = Cursors.WaitCursor;
                                // No keeps the portfolio without a strategy: rows are cleared, the
                                // title is rebuilt from portfolioStr, and the stored strategy name
                                // is emptied.
                                if (confirmResult == DialogResult.No)
                                {
                                    _SpreadArbitrageView.ClearData();
                                    this.Text = "Arbitrage Tracker - " + portfolioStr;

                                    _strategyName = string.Empty;
                                }
                                // Yes clears the rows and reapplies the strategy read from the
                                // title (or the stored name). The portfolio's scrips are then
                                // added below.
                                if (confirmResult == DialogResult.Yes)
                                {
                                    _SpreadArbitrageView.ClearData();
                                    _SpreadArbitrageView.SetStrategy(strategyStr);
                                }
                                else if (confirmResult == DialogResult.Cancel)
                                {
                                    _frmPortFolio.Dispose();
                                    closePortfolListform = true;
                                }
                            }
                        }
                        // Scrips load only when the user did not cancel and the picker returned at
                        // least one row.
                        if (!closePortfolListform && _frmPortFolio.SelectedSecurities != null && _frmPortFolio.SelectedSecurities.Rows.Count > 0)
                        {
                            DataTable _dtScrips = _frmPortFolio.SelectedSecurities;
                            if (_dtScrips != null && _dtScrips.Rows.Count > 0)
                            {
                                // A null result from LoadScrips is turned into an exception so
                                // that the catch block shows the failure message.
                                string[][] _scrips = LoadScrips(_dtScrips);
                                if (_scrips == null)
                                    throw new InvalidOperationException("The portfolio scrips could not be resolved.");
                                // Clearing first makes the portfolio replace the existing rows
                                // rather than being appended to them.
                                _SpreadArbitrageView.ClearData();
                                _SpreadArbitrageView.AddScrips(_scrips);
                                // The new title uses the table name as the portfolio name. This is
                                // the text the '-' split above reads on a later load.
                                this.Text = "Arbitrage Tracker - (  portfolio Name : " + _dtScrips.TableName + " )";
                            }
                            _frmPortFolio.Dispose();
                        }
                        // The wait cursor is reset here, and also in the catch below when an
                        // exception is caught above.
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch
            {
                this.Cursor = Cursors.Default;
                CommonUtility.ShowMessage("The portfolio could not be loaded.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the section picker only when the view's profile is a SectionProfile. The grid is
        /// redrawn only on OK so that the new section choice shows; errors are swallowed.
        /// </summary>
        private void LoadSections()
        {
            try
            {
                if (_SpreadArbitrageView.ViewColumnProfile is SectionProfile)
                {
                    var _objSectionSelection = new SelectSectionsForm(_SpreadArbitrageView.ViewColumnProfile as SectionProfile);
                    var _dResult = _objSectionSelection.ShowDialog();
                    if (_dResult == DialogResult.OK)
                    {
                        _SpreadArbitrageView.RefreshGrid();
                    }
                }
            }
            catch 
            { }
        }

        /// <summary>
        /// On OK, opens a second watch window with the chosen strategy and copies this window's
        /// scrips into it. This window is left unchanged, and errors are swallowed.
        /// </summary>
        private void LoadStrategies()
        {
            try
            {
                SelectSpreadStrategy _objformStrategies = new SelectSpreadStrategy();
                _objformStrategies.StartPosition = FormStartPosition.CenterParent;
                _objformStrategies.ShowInTaskbar = false;
                DialogResult dResult = _objformStrategies.ShowDialog();
                if (dResult == DialogResult.OK)
                {
                    SpreadArbitrageWatchForm _objformNew = new SpreadArbitrageWatchForm(_objformStrategies.StrategyName);
                    // Each element is cast to QuotePacket in the loop below; the array is sized to
                    // the element count, one slot per packet.
                    ArrayList _quotePackData = _SpreadArbitrageView.GetQuotePacketData();
                    string[][] scrips = new string[_quotePackData.Count][];
                    int index = 0;
                    foreach (QuotePacket pkt in _quotePackData)
                    {
                        string sourceName = pkt.SourceName;
                        string umc = pkt.Umc;
                        string shortName = pkt.ShortName;
                        string scripcode = pkt.ScripCode;
                        string longName = pkt.LongName;
                        // The field order source, scrip code, Umc, short name, long name matches
                        // AddScrip's parameters and GetViewPortFolio's arrays.
                        string[] scrip = new string[] { sourceName, scripcode, umc, shortName, longName };
                        scrips[index] = scrip; index++;
                    }
                    _objformNew._SpreadArbitrageView.AddScrips(scrips);
                    _objformNew.MdiParent = this.MdiParent;
                    _objformNew.Text = "Arbitrage Tracker - ( Strategy Name : " + _objformStrategies.StrategyName + " )";
                    _objformNew.Show();
                }
            }
            catch 
            { }
            return;
        }

        /// <summary>
        /// On OK, opens a new window with the chosen strategy and fills it with the saved details
        /// of the chosen portfolio. If the table has no rows, the window still opens without
        /// scrips. Errors show the load-failure message.
        /// </summary>
        private void LoadStrategyPortfolios()
        {
            try
            {
                SelectStrategyPortfolio _objformStrategies = new SelectStrategyPortfolio();
                _objformStrategies.StartPosition = FormStartPosition.CenterParent;
                _objformStrategies.ShowInTaskbar = false;
                DialogResult dResult = _objformStrategies.ShowDialog();
                if (dResult == DialogResult.OK)
                {
                    SpreadArbitrageWatchForm _objformNew = new SpreadArbitrageWatchForm(_objformStrategies.StrategyName);
                    DataTable _dtScrips;
                    // The using block disposes the DAL object as soon as the details table is
                    // read.
                    using (PortfolioDAL _objPortfolioDAL = new PortfolioDAL())
                    {
                        _dtScrips = _objPortfolioDAL.GetStrategyPortFolioDetails(_objformStrategies.PortfolioName, true);
                    }
                    if (_dtScrips != null && _dtScrips.Rows.Count > 0)
                    {
                        string[][] _scrips = LoadScrips(_dtScrips);
                        _objformNew._SpreadArbitrageView.AddScrips(_scrips);
                    }
                    _objformNew.MdiParent = this.MdiParent;
                    _objformNew.Text = "Arbitrage Tracker - ( Portfolio Name : " + _objformStrategies.PortfolioName + ", Strategy Name : " + _objformStrategies.StrategyName + " )";
                    _objformNew.Show();
                }
            }
            catch 
            {
                CommonUtility.ShowMessage("The portfolio could not be loaded.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes the current packets and the current strategy name, which may be null or empty, to
        /// the save dialog. SaveStrategyPortFolio is the alias for StrategyPortFolio declared at
        /// the top.
        /// </summary>
        private void LoadSaveStrategyPortfilio()
        {
            try
            {
                ArrayList exchangeCodes = _SpreadArbitrageView.GetQuotePacketData();
                string strategy = _strategyName;
                SaveStrategyPortFolio _objformStartegyPortfolio = new SaveStrategyPortFolio(exchangeCodes, strategy);
                _objformStartegyPortfolio.StartPosition = FormStartPosition.CenterParent;
                _objformStartegyPortfolio.ShowInTaskbar = false;
                _objformStartegyPortfolio.ShowDialog();
            }
            catch 
            { }
        }

        /// <summary>
        /// After the dialog returns OK with a column definition, any entry matching the
        /// definition's ID is removed first, so a repeat edit does not add a second entry. The
        /// definition is then appended and the grid repainted.
        /// </summary>
        private void LoadAddModifyForm()
        {
            try
            {
                AddModifyDynamicColForm _objformDynamic = new AddModifyDynamicColForm();
                _objformDynamic.StartPosition = FormStartPosition.CenterParent;
                _objformDynamic.ShowInTaskbar = false;
                _objformDynamic.ShowDialog();
                if (_objformDynamic.DialogResult == DialogResult.OK)
                {
                    if (_objformDynamic.ColDef != null)
                    {
                        if (_SpreadArbitrageView.SelectedColumns.Contains(_objformDynamic.ColDef.ID))
                            _SpreadArbitrageView.SelectedColumns.Remove(_objformDynamic.ColDef.ID);
                        _SpreadArbitrageView.SelectedColumns.Add(_objformDynamic.ColDef);
                        _gridArbitrageWatch.Refresh();  
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Chooses each cell's colours from the column's section. Events whose row item is not a
        /// SAWDataItem are left untouched. With no settings node, rows are black on white. A
        /// section listed below takes its colours from the node, and other sections use the view's
        /// own colours. A listed section whose node is missing leaves the event's colours
        /// unchanged.
        /// </summary>
        private void View_RowColorChange(object sender, RowColorEventArgs e)
        {
            try
            {
                SAWDataItem item = e.RowDataItem as SAWDataItem;
                XmlNode _secNode = null;
                if (item != null)
                {
                    if (_xmlNode != null)
                    {
                        string sec = e.ColDefinition.Section;
                        // Separator columns are treated as having no section, so they fall to the
                        // default branch and get the view's colours.
                        if (e.ColDefinition.Key.Contains("SEPARATOR"))
                            sec = string.Empty;

                        // Each internal section key maps to the name attribute of one Attribute
                        // child of the settings node.
                        switch (sec)
                        {
                            case "BSEEQ SECTION":
                                _secNode = _xmlNode.SelectSingleNode("Attribute[@name = 'BSE Equities Section']");
                                break;
                            case "EQ SECTION":
                                _secNode = _xmlNode.SelectSingleNode("Attribute[@name = 'Equities Section']");
                                break;
                            case "FUT1 SECTION":
                                _secNode = _xmlNode.SelectSingleNode("Attribute[@name = 'Futures Section']");
                                break;
                            case "FUT2 SECTION":
                                _secNode = _xmlNode.SelectSingleNode("Attribute[@name = 'Futures Section 2']");
                                break;
                            case "CALL1 SECTION":
                                _secNode = _xmlNode.SelectSingleNode("Attribute[@name = 'Call Options Section']");
                                break;
                            case "CALL2 SECTION":
                                _secNode = _xmlNode.SelectSingleNode("Attribute[@name = 'Call Options Section 2']");
                                break;
                            case "PUT1 SECTION":
                                _secNode = _xmlNode.SelectSingleNode("Attribute[@name = 'Put Options Section']");
                                break;
                            case "PUT2 SECTION":
                                _secNode = _xmlNode.SelectSingleNode("Attribute[@name = 'Put Options Section 2']");
                                break;
                            default:
                                e.RowBackColor = _SpreadArbitrageView.BackGroundColor;
                                e.RowForeColor = _SpreadArbitrageView.ForeGroundColor;
                                break;
                        }
                        if (_secNode != null)
                        {
                            // A "default" attribute of "Y" selects the Default colour child; any
                            // other value selects UserDefined. For example, default="N" reads
                            // BackgroundColor/UserDefined and ForegroundColor/UserDefined.
                            string _default = _secNode.Attributes.GetNamedItem("default").InnerText;

                            if (_default == "Y")
                                _default = "Default";
                            else
                                _default = "UserDefined";

                            string _back = _secNode.SelectSingleNode("BackgroundColor/" + _default).InnerText;
                            string _fore = _secNode.SelectSingleNode("ForegroundColor/" + _default).InnerText;
                            char[] _commaSep = { ',' };
                            // Each colour is stored as comma-separated parts, and the resulting
                            // string array is handed to getFormatedColor.
                            string[] _backVal = _back.Split(_commaSep);
                            string[] _foreVal = _fore.Split(_commaSep);

                            e.RowBackColor = getFormatedColor(_backVal);
                            e.RowForeColor = getFormatedColor(_foreVal);
                        }
                        // Returning here skips the black-on-white fallback, which applies only
                        // when no settings node was loaded.
                        return;
                    }
                    else
                    {
                        e.RowBackColor = Color.White;
                        e.RowForeColor = Color.Black;
                    }
                }
            }
            catch (System.Exception _ex)
            {
                // Any failure while reading the node is logged under the message prefix and the
                // event's colours are left as set so far.
                ErrorLogger.HandleError("OrdersBookCustomize_Click", _ex, this._strMessageString + "22");
            }
        }

        private void SpreadArbitrageWatchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Rows are cleared before the view is closed.
            _SpreadArbitrageView.ClearData();
            _SpreadArbitrageView.CloseView();
        }

        private void SpreadArbitrageWatchForm_KeyDown(object sender, KeyEventArgs e)
        {
            // F12 opens order entry for the current cell's row, as the mnuOrderEntry item does,
            // but only when the grid has a selection.
            if (e.KeyCode.Equals(Keys.F12) && _gridArbitrageWatch.Selections.Count > 0)
            {
                Dictionary<QuotePacket, string> arbitragePacket = _SpreadArbitrageView.GetArbitragePackets(_gridArbitrageWatch.CurrentCell.RowIndex);
                ArbitrageOrderEntryForm _objFormNew = new ArbitrageOrderEntryForm(arbitragePacket, "SpreadArbitrage Watch");
                _objFormNew.MdiParent = this.MdiParent;
                _objFormNew.ShowInTaskbar = false;
                _objFormNew.StartPosition = FormStartPosition.CenterScreen;
                _objFormNew.Show();
            }
        }

        #endregion

        #region ISecurityToolbar Members
        /// <summary>
        /// BSE scrips are accepted only when "BSEEQ SECTION" is among the selected sections; scrips
        /// from other sources are always added. Example: with only "EQ SECTION" selected, a BSE
        /// scrip gets index -1 and is dropped without notice.
        /// </summary>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            if (sourceName.Equals("BSE"))
            {
                string portSection = "BSEEQ SECTION";
                int index = ((SectionProfile)_SpreadArbitrageView.ViewColumnProfile).SelectedSectionList.IndexOf(portSection);
                if (index > -1)
                    _SpreadArbitrageView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
            }
            else
                _SpreadArbitrageView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
        }
        #endregion

        #region ICustomize Members
        /// <summary>
        /// Reapplies customization with false as the second argument (the Load handler passes
        /// true), then redraws the grid so the new settings show.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            formCustomize(_SpreadArbitrageView.Name, false);
            _SpreadArbitrageView.RefreshGrid();
        }
        #endregion

        #region IWorkspace Members

        /// <summary>
        /// The keys written here must match those read in LoadWorkspaceDetails. "Data" holds the
        /// five-field scrip arrays from GetViewPortFolio and can be null.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            return new Hashtable()
            {
                {"CurrentLocation", this.Location},
                {"CurrentSize",this.Size},
                {"TrendDownBack",_SpreadArbitrageView.TrendDownBackColor},                
            	{"GridBackColor",_SpreadArbitrageView.BackGroundColor},              
           		{"GridForeColor",_SpreadArbitrageView.ForeGroundColor},
                {"Data",this.GetViewPortFolio()},
                {"SelectedColumns",_SpreadArbitrageView.SelectedColumns}
            };
        }
        /// <summary>
        /// The form is attached to the main window and shown first. Each key is then optional, and
        /// a missing one keeps the current value. Casts assume the types written by
        /// SaveWorkspaceDetails.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            this.MdiParent = mainFormInstance;
            this.Show();
            if (wspTable.ContainsKey("CurrentSize"))
            {
                this.Size = ((Size)wspTable["CurrentSize"]);
            }
            if (wspTable.ContainsKey("CurrentLocation"))
            {
                this.Location = ((Point)wspTable["CurrentLocation"]);
            }
            if (wspTable.ContainsKey("TrendDownBack"))
            {
                _SpreadArbitrageView.TrendDownBackColor = ((Color)wspTable["TrendDownBack"]);
            }
            if (wspTable.ContainsKey("GridBackColor"))
            {
                _SpreadArbitrageView.BackGroundColor = ((Color)wspTable["GridBackColor"]);
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _SpreadArbitrageView.ForeGroundColor = ((Color)wspTable["GridForeColor"]);
            }
            if (wspTable.ContainsKey("SelectedColumns"))
            {
                // The column list is replaced before any rows are added, so the restored rows use
                // the saved columns.
                _SpreadArbitrageView.SelectedColumns = ((ArrayList)wspTable["SelectedColumns"]);
            }
            if (wspTable.ContainsKey("Data") && wspTable["Data"] != null)
            {
                // Rows are appended without clearing, so any rows already present stay.
                _SpreadArbitrageView.AddScrips(((string[][])(wspTable["Data"])));
            }
        }
        #endregion
        #region Initialize UI 

        /// <summary>
        /// This Initialize the UI and SpreadArbitrageWatchForm is initialize
        /// </summary>
        private void InitializeView(string strategyName)
        {
            // The view takes over the grid and the context menu; its handlers are attached before
            // the grid is bound to it.
            _SpreadArbitrageView = new VirtualGridDataView(_gridArbitrageWatch, CMenuArbitrageWatch, "SA", "Spread Arbitrage Watch");
            CMenuArbitrageWatch.Opening += new CancelEventHandler(this.CMenuArbitrageWatch_Opening);
            this._SpreadArbitrageView.onRowColorChange += new RowColorChange(View_RowColorChange);
            this._SpreadArbitrageView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(this.SpreadArbitrageView_OnUserMenuItemClicked);

            _SpreadArbitrageView.Name = "Spread Arbitrage Watch";
            _SpreadArbitrageView.CanShowRowHeader = false;
            _SpreadArbitrageView.IsSelectLastRow = true;
            _SpreadArbitrageView.ShowGrid = PreferencesController.ShowGrid;
            _SpreadArbitrageView.DefaultGridBorderStyle = GridBorderStyle.DashDot;

            // From here on, the grid reads rows and cell values through the view.
            _gridArbitrageWatch.DataSource = _SpreadArbitrageView;

            // A strategy is applied only for a non-empty name, followed by a redraw; otherwise the
            // view keeps its defaults.
            if (!string.IsNullOrEmpty(strategyName))
            {
               _SpreadArbitrageView.SetStrategy(strategyName);
                _SpreadArbitrageView.RefreshGrid();
            }
        }
        #endregion

       
        #region Private Methods
        /// <summary>
        /// Turns portfolio rows into five-field scrip arrays in two passes. The first pass collects
        /// tokens per exchange into comma-separated lists for one batch LookUpService call. The
        /// second pass resolves each row and fills the array in row order. It returns null on any
        /// unresolved row or exception.
        /// </summary>
        private string[][] LoadScrips(DataTable dtScrips)
        {
            string exchangecode = string.Empty;
            string scripCode = string.Empty;
            string token = string.Empty;
            string shortName = string.Empty;
            string longName = string.Empty;

            // One slot per table row; the array is filled in the same order as the rows.
            string[][] scrips = new string[dtScrips.Rows.Count][];
            Dictionary<string, string> dctTokenListWhileLoading = new Dictionary<string, string>();
            try
            {
                if (dtScrips != null && dtScrips.Rows.Count > 0)
                {
                    DataRow[] arrScrips = dtScrips.Select();
                    string nsetokenlist = string.Empty;
                    string fonsetokenlist = string.Empty;
                    string bsetoken_list = string.Empty;
                    string ncdextokenlist = string.Empty;
                    if (arrScrips.Length > 0)
                    {
                        foreach (DataRow dr in arrScrips)
                        {
                            // NSE rows are split by InstrumentType: types starting with "EQ" go to
                            // the equity list and all others to the FO list. Exchanges other than
                            // NSE, BSE and NCDEX add no tokens to any batch list.
                            if (dr["ExchangeCode"].ToString().Equals("NSE"))
                            {
                                if (dr["InstrumentType"].ToString().StartsWith("EQ"))
                                    nsetokenlist += dr["Token"] + ",";
                                else
                                    fonsetokenlist += dr["Token"] + ",";
                            }
                            else if (dr["ExchangeCode"].ToString().Equals("BSE"))
                            {
                                bsetoken_list += dr["Token"] + ",";
                            }
                            else if (dr["ExchangeCode"].ToString().Equals("NCDEX"))
                            {
                                ncdextokenlist += dr["Token"] + ",";
                            }
                        }
                        // Drops the trailing comma left by the loop; for example "11,22," becomes
                        // "11,22". Empty lists are left as they are.
                        if (nsetokenlist.Trim().Length > 0) nsetokenlist = nsetokenlist.Substring(0, nsetokenlist.Length - 1);

                        if (bsetoken_list.Trim().Length > 0) bsetoken_list = bsetoken_list.Substring(0, bsetoken_list.Length - 1);

                        if (ncdextokenlist.Trim().Length > 0) ncdextokenlist = ncdextokenlist.Substring(0, ncdextokenlist.Length - 1);

                        if (fonsetokenlist.Trim().Length > 0) fonsetokenlist = fonsetokenlist.Substring(0, fonsetokenlist.Length - 1);
                        
                        // The batch request has all four keys even when a list has no tokens.
                        dctTokenListWhileLoading.Add("NSEScripMaster", nsetokenlist);
                        dctTokenListWhileLoading.Add("FONSEScripMaster", fonsetokenlist);
                        dctTokenListWhileLoading.Add("BSEScripMaster", bsetoken_list);
                        dctTokenListWhileLoading.Add("NCDEXScripMaster", ncdextokenlist);

                        LookUpService.PortfolioGetLookUpValue(dctTokenListWhileLoading);
                  
                        int i = 0;
                        foreach (DataRow dr in arrScrips)
                        {
                            // Each row is resolved individually after the batch call, using its
                            // exchange code and token.
                            ExternalFields _objLookUpValues = LookUpService.GetLookUpValue(dr["ExchangeCode"].ToString(), dr["Token"].ToString(), null, null, false);
                            if (_objLookUpValues != null)
                            {
                                exchangecode = _objLookUpValues.GetFieldValue("EXCHANGE").ToString();
                                shortName = _objLookUpValues.GetFieldValue("SHORTNAME").ToString();
                                longName = _objLookUpValues.GetFieldValue("COMPANYNAME").ToString();
                                token = _objLookUpValues.GetFieldValue("TOKEN").ToString();
                                scripCode = _objLookUpValues.GetFieldValue("DFCSCRIPCODE").ToString();
                                // The token goes in the third slot, where the other array builders
                                // in this form put Umc.
                                string[] _scrip = { exchangecode, scripCode, token, shortName, longName };
                                scrips[i] = _scrip;
                                i++;
                            }
                            else
                            {
                                // One unresolved scrip discards everything, and the caller then
                                // reports that the portfolio could not be loaded.
                                return null;
                            }
                        }
                    }                    
                }
            }
            catch 
            {
                return null;
            }
            return scrips;
        }

        /// <summary>
        /// Converts the view's packets into five-field arrays in the same order LoadStrategies
        /// uses, for saving in the workspace. It returns null when the view gives no packet list.
        /// If an exception occurs partway, the array is returned with the slots filled so far.
        /// </summary>
        private string[][] GetViewPortFolio()
        {
            ArrayList _exchCode = _SpreadArbitrageView.GetQuotePacketData();
            string[][] _scrips = null;
            try
            {
                if(_exchCode != null)
                {
                    _scrips = new string[_exchCode.Count][];
                    int i = 0;
                    foreach (IPacket pkt in _exchCode)
                    {
                        string[] _scrip = { pkt.SourceName, pkt.ScripCode, pkt.Umc, pkt.ShortName, pkt.LongName };
                        _scrips[i] = _scrip;
                        i = i + 1;
                    }
                }
            }
            catch{}

            return _scrips;
        }
        #endregion
    }
}
