/*
 * Shows the top gainers or losers among the securities registered under "Market Watch", filtered
 * by exchange, by instrument type on NSE or group on BSE, by an optional LTP range, and by a
 * requested count. The constructor builds the controls, creates the grid view bound to the grid,
 * wires the events and applies the saved layout. On load the combos are filled, defaults are set
 * and one unfiltered bind runs. Refresh validates the inputs, then BindGrid scans the registered
 * quotes, keeps the matches, trims them to the count by %Change and hands the rows to the view.
 * Workspace save and load carry the grid colours and columns, and the "mnuCreateProfile" menu item
 * copies the view's rows into a new market watch window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Views;
using EltaDor.CustomControls;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Controllers;
using EltaDor.DAL;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Besides being a form, the class is saved and restored through IWorkspace and reapplies
    /// settings through ICustomize.
    /// </summary>
    public class TopGainersAndLosersFiltersForm : BaseForm, IWorkspace, ICustomize
    {

        #region Private Members
        /// <summary>
        /// Owns the context menu created in InitializeComponent, and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private VirtualGrid grdTopGainerLoser;
        private System.Windows.Forms.ContextMenuStrip ctxtTopGainerLosers;
        private TextBox txtSecurityCnt;
        private GroupBox grpSecuritiesTGLF;
        private RadioButton rdbLosers;
        private RadioButton rdbGainers;
        private Label lblSecuritiesCountTGLF;
        private Label lblGroupTGLF;

        private CheckBox chkLTPFilter;
        private ComboBox cboInstrument;
        private TextBox txtRangeFrom;
        private Label lblInstrumentTGLF;
        private TextBox txtRangeTo;
        private Label label4;
        private Button btnRefresh;
        private Label lblExchTGLF;
        private ComboBox cboExchange;
        private Panel panel1;

        /// <summary>
        /// Created in InitializeView. It is the grid's DataSource, the target of every BindGrid,
        /// the row source for CreateProfile, and it is closed in the FormClosed handler.
        /// </summary>
        private VirtualGridDataView _gainerslosersFilterView;
        /// <summary>
        /// Cached index table, loaded on the first BindGrid and kept for the life of the form. If
        /// the lookup returns null, the next BindGrid tries again.
        /// </summary>
        private DataTable _idxTable;
        /// <summary>
        /// Index tokens as strings, taken from _idxTable and checked against each quote's Umc so
        /// that indices are left out.
        /// </summary>
        private ArrayList tempIdxToken;


        /// <summary>
        /// Group code of at most two characters. It is enabled only for BSE and cleared on every
        /// exchange change.
        /// </summary>
        private TextBox txtGroup;
        #endregion

        #region Public Methods

        #region Dispose

        /// <summary>
        /// Disposes the component container, which holds the context menu, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region INITIALIZE COMPONENT

        /// <summary>
        /// This Method Will call when we want to Intilize Component While Start
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdTopGainerLoser = new EltaDor.CustomControls.VirtualGrid();
            this.ctxtTopGainerLosers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.txtSecurityCnt = new System.Windows.Forms.TextBox();
            this.grpSecuritiesTGLF = new System.Windows.Forms.GroupBox();
            this.rdbLosers = new System.Windows.Forms.RadioButton();
            this.rdbGainers = new System.Windows.Forms.RadioButton();
            this.lblSecuritiesCountTGLF = new System.Windows.Forms.Label();
            this.lblGroupTGLF = new System.Windows.Forms.Label();
            this.chkLTPFilter = new System.Windows.Forms.CheckBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.txtRangeFrom = new System.Windows.Forms.TextBox();
            this.lblInstrumentTGLF = new System.Windows.Forms.Label();
            this.txtRangeTo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblExchTGLF = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtGroup = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdTopGainerLoser)).BeginInit();
            this.grpSecuritiesTGLF.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdTopGainerLoser
            // 
            this.grdTopGainerLoser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdTopGainerLoser.DataSource = null;
            this.grdTopGainerLoser.IsParentFormActive = false;
            this.grdTopGainerLoser.Location = new System.Drawing.Point(2, 65);
            this.grdTopGainerLoser.Name = "grdTopGainerLoser";
            this.grdTopGainerLoser.ReadOnly = true;
            this.grdTopGainerLoser.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeColumns;
            this.grdTopGainerLoser.Size = new System.Drawing.Size(454, 211);
            this.grdTopGainerLoser.SmartSizeBox = false;
            this.grdTopGainerLoser.TabIndex = 10;
            this.grdTopGainerLoser.TabStop = false;
            this.grdTopGainerLoser.Text = "virtualGrid1";
            this.grdTopGainerLoser.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Rightandbottom;
            // 
            // ctxtTopGainerLosers
            // 
            this.ctxtTopGainerLosers.Name = "ctxtTopGainerloser";
            this.ctxtTopGainerLosers.Size = new System.Drawing.Size(61, 4);
            // 
            // txtSecurityCnt
            // 
            this.txtSecurityCnt.Location = new System.Drawing.Point(145, 33);
            this.txtSecurityCnt.MaxLength = 3;
            this.txtSecurityCnt.Name = "txtSecurityCnt";
            this.txtSecurityCnt.Size = new System.Drawing.Size(38, 20);
            this.txtSecurityCnt.TabIndex = 3;
            // 
            // grpSecuritiesTGLF
            // 
            this.grpSecuritiesTGLF.Controls.Add(this.rdbLosers);
            this.grpSecuritiesTGLF.Controls.Add(this.rdbGainers);
            this.grpSecuritiesTGLF.Location = new System.Drawing.Point(193, 2);
            this.grpSecuritiesTGLF.Name = "grpSecuritiesTGLF";
            this.grpSecuritiesTGLF.Size = new System.Drawing.Size(73, 56);
            this.grpSecuritiesTGLF.TabIndex = 4;
            this.grpSecuritiesTGLF.TabStop = false;
            this.grpSecuritiesTGLF.Text = "Securities";
            // 
            // rdbLosers
            // 
            this.rdbLosers.AutoSize = true;
            this.rdbLosers.Location = new System.Drawing.Point(6, 33);
            this.rdbLosers.Name = "rdbLosers";
            this.rdbLosers.Size = new System.Drawing.Size(56, 17);
            this.rdbLosers.TabIndex = 5;
            this.rdbLosers.TabStop = true;
            this.rdbLosers.Text = "&Losers";
            this.rdbLosers.UseVisualStyleBackColor = true;
            // 
            // rdbGainers
            // 
            this.rdbGainers.AutoSize = true;
            this.rdbGainers.Location = new System.Drawing.Point(6, 14);
            this.rdbGainers.Name = "rdbGainers";
            this.rdbGainers.Size = new System.Drawing.Size(61, 17);
            this.rdbGainers.TabIndex = 4;
            this.rdbGainers.TabStop = true;
            this.rdbGainers.Text = "&Gainers";
            this.rdbGainers.UseVisualStyleBackColor = true;
            // 
            // lblSecuritiesCountTGLF
            // 
            this.lblSecuritiesCountTGLF.AutoSize = true;
            this.lblSecuritiesCountTGLF.Location = new System.Drawing.Point(85, 36);
            this.lblSecuritiesCountTGLF.Name = "lblSecuritiesCountTGLF";
            this.lblSecuritiesCountTGLF.Size = new System.Drawing.Size(48, 13);
            this.lblSecuritiesCountTGLF.TabIndex = 35;
            this.lblSecuritiesCountTGLF.Text = "&Sec Cnt:";
            // 
            // lblGroupTGLF
            // 
            this.lblGroupTGLF.AutoSize = true;
            this.lblGroupTGLF.Location = new System.Drawing.Point(0, 36);
            this.lblGroupTGLF.Name = "lblGroupTGLF";
            this.lblGroupTGLF.Size = new System.Drawing.Size(39, 13);
            this.lblGroupTGLF.TabIndex = 34;
            this.lblGroupTGLF.Text = "Grou&p:";
            // 
            // chkLTPFilter
            // 
            this.chkLTPFilter.AutoSize = true;
            this.chkLTPFilter.Location = new System.Drawing.Point(278, 15);
            this.chkLTPFilter.Name = "chkLTPFilter";
            this.chkLTPFilter.Size = new System.Drawing.Size(97, 17);
            this.chkLTPFilter.TabIndex = 6;
            this.chkLTPFilter.Text = "LTP Between :";
            this.chkLTPFilter.UseVisualStyleBackColor = true;
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(146, 8);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(38, 21);
            this.cboInstrument.TabIndex = 2;
            // 
            // txtRangeFrom
            // 
            this.txtRangeFrom.Location = new System.Drawing.Point(276, 34);
            this.txtRangeFrom.MaxLength = 8;
            this.txtRangeFrom.Name = "txtRangeFrom";
            this.txtRangeFrom.Size = new System.Drawing.Size(38, 20);
            this.txtRangeFrom.TabIndex = 7;
            // 
            // lblInstrumentTGLF
            // 
            this.lblInstrumentTGLF.AutoSize = true;
            this.lblInstrumentTGLF.Location = new System.Drawing.Point(87, 11);
            this.lblInstrumentTGLF.Name = "lblInstrumentTGLF";
            this.lblInstrumentTGLF.Size = new System.Drawing.Size(54, 13);
            this.lblInstrumentTGLF.TabIndex = 33;
            this.lblInstrumentTGLF.Text = "&Inst Type:";
            // 
            // txtRangeTo
            // 
            this.txtRangeTo.Location = new System.Drawing.Point(334, 34);
            this.txtRangeTo.MaxLength = 8;
            this.txtRangeTo.Name = "txtRangeTo";
            this.txtRangeTo.Size = new System.Drawing.Size(38, 20);
            this.txtRangeTo.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(318, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 37;
            this.label4.Text = "&&";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(377, 33);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            // 
            // lblExchTGLF
            // 
            this.lblExchTGLF.AutoSize = true;
            this.lblExchTGLF.Location = new System.Drawing.Point(0, 11);
            this.lblExchTGLF.Name = "lblExchTGLF";
            this.lblExchTGLF.Size = new System.Drawing.Size(34, 13);
            this.lblExchTGLF.TabIndex = 29;
            this.lblExchTGLF.Text = "Ex&ch:";
            // 
            // cboExchange
            // 
            this.cboExchange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboExchange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Location = new System.Drawing.Point(32, 8);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(55, 21);
            this.cboExchange.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtGroup);
            this.panel1.Controls.Add(this.cboExchange);
            this.panel1.Controls.Add(this.lblExchTGLF);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtRangeTo);
            this.panel1.Controls.Add(this.lblInstrumentTGLF);
            this.panel1.Controls.Add(this.txtRangeFrom);
            this.panel1.Controls.Add(this.cboInstrument);
            this.panel1.Controls.Add(this.chkLTPFilter);
            this.panel1.Controls.Add(this.lblGroupTGLF);
            this.panel1.Controls.Add(this.lblSecuritiesCountTGLF);
            this.panel1.Controls.Add(this.grpSecuritiesTGLF);
            this.panel1.Controls.Add(this.txtSecurityCnt);
            this.panel1.Location = new System.Drawing.Point(-1, -2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(457, 63);
            this.panel1.TabIndex = 0;
            // 
            // txtGroup
            // 
            this.txtGroup.Location = new System.Drawing.Point(38, 33);
            this.txtGroup.MaxLength = 2;
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new System.Drawing.Size(29, 20);
            this.txtGroup.TabIndex = 38;
            // 
            // TopGainersAndLosersFiltersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(460, 278);
            this.Controls.Add(this.grdTopGainerLoser);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TopGainersAndLosersFiltersForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.TopGainersAndLosers_Filters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdTopGainerLoser)).EndInit();
            this.grpSecuritiesTGLF.ResumeLayout(false);
            this.grpSecuritiesTGLF.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for Top GAinera and Looser With Filter
        /// </summary>
        public TopGainersAndLosersFiltersForm()
        {
            // Must come first, because InitializeView hands the grid and the context menu to the
            // view.
            InitializeComponent();
            InitializeView();
            // The Load handler is already attached in InitializeComponent. The remaining handlers
            // are attached here, before Load can fire.
            RegisteringControlEvents();
            // InitializeView must run before this line because the layout is keyed on the view's
            // Name. Events are wired only after the controls exist.
            applyLayout(this._gainerslosersFilterView.Name);
        }
        #endregion
        /// <summary>
        /// This Method Will Workas when this Form Load 
        /// </summary>
        private void TopGainersAndLosers_Filters_Load(object sender, EventArgs e)
        {
            // Passes true here, while Customize passes false for the same view name.
            formCustomize(_gainerslosersFilterView.Name, true);
            // Items must be loaded before SetDefault, because setting SelectedIndex to 0 on an
            // empty combo throws.
            LoadCombo();
            // Setting cboExchange.SelectedIndex inside SetDefault raises SelectedIndexChanged,
            // because the handler was attached in the constructor, so EnableDisable runs once from
            // that event and again just below.
            SetDefault();
            // Holds only the exchange until SetCaption adds a last update time.
            this.Text = "Top Gainers and Losers [ Filter ] - " + cboExchange.Text;
            // Runs after SetDefault so that the NSE-only controls match the default exchange
            // before the first bind.
            EnableDisable(cboExchange.Text);
            ApplyTheam(Name, Application.OpenForms);
            // The first bind has no LTP range and uses the default count of 10 set by SetDefault,
            // so it does not go through Validate.
            BindGrid(0, 0, false);
        }

        /// <summary>
        /// Btn Refresh Click 
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Calls this class's own Validate, which shows a message and returns false on bad
            // input, so nothing is rebound in that case.
            if (Validate())
            {
                if (chkLTPFilter.Checked)
                {
                    // An empty box becomes 0. Validate has already ensured that max is above 0 and
                    // that min is not above max.
                    BindGrid((string.IsNullOrEmpty(txtRangeFrom.Text)) ? 0 : Convert.ToDouble(txtRangeFrom.Text), (string.IsNullOrEmpty(txtRangeTo.Text)) ? 0 : Convert.ToDouble(txtRangeTo.Text), true);

                }
                else
                {
                    // With the filter off, min and max are ignored by BindGrid.
                    BindGrid(0, 0, false);
                }
            }
        }

        /// <summary>
        /// Exchange SelectedIndexChanged Event
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets the instrument to its first item and clears the group on every change,
            // including the one raised by SetDefault.
            EnableDisable(cboExchange.Text);
        }

        /// <summary>
        /// Chk Filter Checked 
        /// </summary>
        private void chkLTPFilter_Click(object sender, EventArgs e)
        {
            // A CheckBox toggles Checked before raising Click, so this passes the new state.
            CheckFilter(chkLTPFilter.Checked);
        }


        /// <summary>
        /// Handles the view's user menu items; any ID other than "mnuCreateProfile" is ignored.
        /// </summary>
        private void gainerslosersFilterView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            if (e.MnuDesc.ID.Equals("mnuCreateProfile"))
            {
                CreateProfile();
            }
        }
        /// <summary>
        /// Raised by the view with a packet type and a time string.
        /// </summary>
        private void gainerslosersFilterView_onLastUpDatedTime(object sender, LastUpdatedTimeEventArgs e)
        {
            // Only "MF" packets update the caption, matching the packet type the view was created
            // with.
            if (e.PacketType.Equals("MF"))
            {
                // The time string is reformatted by SetCaption according to the user's 12- or
                // 24-hour preference.
                SetCaption(e.GetDateTime);
            }
        }
        #region IWorkspace Members

        /// <summary>
        /// Save WorkspaceDetails
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // The keys here must match the keys read back in LoadWorkspaceDetails.
            return new Hashtable
            {
                  { "GridBackColor", _gainerslosersFilterView.BackGroundColor },
                  { "GridForeColor", _gainerslosersFilterView.ForeGroundColor },
                  {"SelectedColumn", _gainerslosersFilterView.SelectedColumns}
            };

        }




        /// <summary>
        /// Load WorkspaceDetails
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The form is parented and shown before the saved colours and columns are applied.
            // Keys missing from wspTable keep the current values.
            MdiParent = mainFormInstance;
            // Show runs before the saved values are applied, so the form appears with the defaults
            // from InitializeView for a moment.
            Show();
            // Each value is cast directly, so a stored value of another type throws here.
            if (wspTable.ContainsKey("GridBackColor"))
            {
                _gainerslosersFilterView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _gainerslosersFilterView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }
            if (wspTable.ContainsKey("SelectedColumn"))
            {
                _gainerslosersFilterView.SelectedColumns = (ArrayList)wspTable["SelectedColumn"];
            }
        }

        #endregion

        #region ICustomize Members

        //Customize 
        public void Customize(CustomizeDO customizeDO)
        {
            formCustomize(_gainerslosersFilterView.Name, false);
            // Refreshes the grid so that the reapplied settings are drawn.
            _gainerslosersFilterView.RefreshGrid();
        }

        #endregion
        /// <summary>
        /// Initlize view
        /// </summary>
        private void InitializeView()
        {
            // The packet type "MF" given here is the one the last-updated handler accepts.
            _gainerslosersFilterView = new VirtualGridDataView(grdTopGainerLoser, ctxtTopGainerLosers, "MF", "TopGainerLoserWithFilter");
            _gainerslosersFilterView.onLastUpDatedTime += new LastUpdatedTime(this.gainerslosersFilterView_onLastUpDatedTime);
            _gainerslosersFilterView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(this.gainerslosersFilterView_OnUserMenuItemClicked);
            _gainerslosersFilterView.CanShowColumnHeader = true;
            _gainerslosersFilterView.CanMoveColumn = true;
            _gainerslosersFilterView.ForeGroundColor = Color.Black;
            _gainerslosersFilterView.BackGroundColor = Color.White;
            _gainerslosersFilterView.CanShowRowHeader = false;
            // From here on the view supplies the grid's cells.
            grdTopGainerLoser.DataSource = _gainerslosersFilterView;
            _gainerslosersFilterView.RefreshGrid();
        }
        /// <summary>
        /// Register Event
        /// </summary>
        private void RegisteringControlEvents()
        {
            // Refresh is the only action that rebinds after load. Changing the exchange or the
            // filter alone does not rebind.
            btnRefresh.Click += new EventHandler(btnRefresh_Click);

            // The count box and the two range boxes each take a key handler and a paste check on
            // MouseUp, with the price key handler used for the ranges.
            txtSecurityCnt.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtSecurityCnt.MouseUp += new MouseEventHandler(CommonUtility.NumericTextPasteValidation_MouseUp);

            txtRangeFrom.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            txtRangeFrom.MouseUp += new MouseEventHandler(CommonUtility.NumericTextPasteValidation_MouseUp);

            txtRangeTo.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            txtRangeTo.MouseUp += new MouseEventHandler(CommonUtility.NumericTextPasteValidation_MouseUp);

            // Group codes are compared exactly in BindGrid, so this key handler decides their case
            // as typed.
            txtGroup.KeyPress += new KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);

            // Re-evaluated each time the menu opens, so the third item follows the current row
            // count.
            ctxtTopGainerLosers.Opening += delegate(object sender, CancelEventArgs e)
            {
                if (this._gainerslosersFilterView != null && _gainerslosersFilterView.RowCount > 0)
                {
                    // This relies on the context menu holding at least three items. The third item
                    // is enabled only while the grid has rows.
                    ctxtTopGainerLosers.Items[2].Enabled = true;
                }
                else
                {
                    // Also covers the case where the view has not been created.
                    ctxtTopGainerLosers.Items[2].Enabled = false;
                }
            };

            chkLTPFilter.Click += new EventHandler(chkLTPFilter_Click);
            // Attached after InitializeComponent, so this handler first fires from SetDefault.
            cboExchange.SelectedIndexChanged += new EventHandler(cboExchange_SelectedIndexChanged);

            // The view is closed when the form closes.
            FormClosed += delegate { _gainerslosersFilterView.CloseView(); };
        }


        /// <summary>
        /// Fill Default ComboBox
        /// </summary>
        private void LoadCombo()
        {
            // Items are appended without clearing, so this must run only once, as it does in Load.
            // NSE is index 0 and so the default exchange, and "E" is the default instrument.
            cboExchange.Items.Add("NSE");
            cboExchange.Items.Add("BSE");
            cboInstrument.Items.Add("E");
            cboInstrument.Items.Add("F");
            cboInstrument.Items.Add("O");
        }

        /// <summary>
        /// Set default Result
        /// </summary>
        private void SetDefault()
        {
            // Changes the index from -1 to 0, which raises SelectedIndexChanged and so runs
            // EnableDisable.
            cboExchange.SelectedIndex = 0;
            cboInstrument.SelectedIndex = 0;
            rdbGainers.Checked = true;
            // Matches the limits in Validate: non-zero and at most 200.
            txtSecurityCnt.Text = "10";
            // Starts with the range boxes disabled and empty, which matches an unchecked LTP box.
            CheckFilter(false);
        }

        /// <summary>
        /// For Varidation
        /// </summary>
        /// <returns>True/False</returns>
        private bool Validate()
        {
            // The count must be between 1 and 200. MaxLength 3 keeps the value within Int16.
            if (string.IsNullOrEmpty(txtSecurityCnt.Text) || txtSecurityCnt.Text.Equals("0"))
            {
                // ShowMsg always returns false, so every message also fails validation.
                return (ShowMsg("Invalid Security Count"));
            }
            else if (Convert.ToInt16(txtSecurityCnt.Text) > 200)
            {
                // For example, "250" converts to 250, which is above 200, so this message is
                // shown.
                return (ShowMsg("Maximum 200 Securities can be requested"));
            }
            if (chkLTPFilter.Checked)
            {
                // Max is required and must be positive. An empty min is allowed and is treated as
                // 0.
                if (string.IsNullOrEmpty(txtRangeTo.Text) || Convert.ToDouble(txtRangeTo.Text) <= 0)
                {
                    // For example, "0" or "0.00" converts to 0 and fails here.
                    return (ShowMsg("Max cannot be zero"));
                }
                else if (!string.IsNullOrEmpty(txtRangeFrom.Text) && (Convert.ToDouble(txtRangeFrom.Text) > Convert.ToDouble(txtRangeTo.Text)))
                {
                    // For example, min 300 and max 250 fail, while min 250 and max 250 pass.
                    return (ShowMsg("Min Cannot be greater than Max"));
                }
            }
            // Reached only when every check above passed.
            return true;
        }

        /// <summary>
        /// Show Msg
        /// </summary>
        /// <returns>false</returns>
        private bool ShowMsg(string message)
        {
            // Shown with an empty caption, an OK button and the Information icon.
            CommonUtility.ShowMessage(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// EnavleDiable Controle on based on curren exchange
        /// </summary>
        /// <param name="Exchange">Current Exchange</param>
        private void EnableDisable(string Exchange)
        {
            // Every exchange change resets the instrument to its first item and clears the group.
            // The group is then enabled only for BSE and the instrument type only for NSE.
            txtGroup.Enabled = Exchange.Equals("BSE");
            // Puts the instrument back on "E" whichever exchange is chosen.
            cboInstrument.SelectedIndex = 0;
            cboInstrument.Enabled = false;
            txtGroup.Clear();
            // Enum ToString gives the member name, so this matches the "NSE" item added by
            // LoadCombo.
            if (Exchange.Equals(ExchangeType.NSE.ToString()))
            {
                cboInstrument.Enabled = true;
            }
        }

       

        /// <summary>
        /// EnavleDiable Filter
        /// </summary>
        /// <param name="isEnable">Current CheckBox Status</param>
        private void CheckFilter(bool isEnable)
        {
            // Both boxes follow the checkbox state together.
            txtRangeFrom.Enabled = isEnable;
            txtRangeTo.Enabled = isEnable;
            // Unchecking clears both range boxes, so an old range is not reused when the filter is
            // checked again.
            if (isEnable.Equals(false))
            {
                txtRangeFrom.Clear();
                txtRangeTo.Clear();
            }
        }

        /// <summary>
        /// Builds the caption from a time string, after stripping any leading part up to the first
        /// space.
        /// </summary>
        private void SetCaption(string dateTime)
        {
            // Any exception, such as an unparsable time, is swallowed and the caption is left as
            // it was.
            try
            {
                // Everything up to and including the first space is dropped before parsing, so "x
                // 10:15:30" becomes "10:15:30".
                string time = dateTime.Remove(0, dateTime.IndexOf(" ", 0) + 1);
                // If the string has no space, IndexOf gives -1, so Remove(0, 0) leaves the string
                // unchanged. Parsing uses the current culture.
                DateTime date = Convert.ToDateTime(time);
                // Only the value "12" selects the 12-hour form; for 14:05:09 that gives "02:05:09
                // PM", and any other value gives "14:05:09".
                string timeFormat = PreferencesController.TimeFormat;
                if (timeFormat.Equals("12"))
                {
                    time = date.ToString("hh:mm:ss tt");
                }
                else
                {
                    time = date.ToString("HH:mm:ss");
                }
                // The caption is written only when no Invoke is needed; calls from another thread
                // leave the caption unchanged.
                if (!(InvokeRequired) || IsDisposed)
                {
                    // Rebuilds the whole caption, so a later exchange change shows here only after
                    // the next update.
                    this.Text = "Top Gainers and Losers [Filter] - " + cboExchange.Text + " " + "- Last Update Time " + time;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This Method will load Data into GridControl
        /// </summary>
        /// <param name="min">Minimum LTP</param>
        /// <param name="max">Maximum LTP</param>
        /// <param name="isFliter">Whether the LTP range applies</param>
        private void BindGrid(double min, double max, bool isFliter)
        {
            // Rows are collected in aaRetData and their %Change values in changes, with count
            // giving the number of filled slots.
            string[][] aaRetData = null;
            string[] arrData = null;
            int count = 0;
            double ltp = 0.0;
            // Scans every security registered for "Market Watch". A null list ends the bind
            // without touching the view.
            ArrayList dtWatch = EltaDorApplication.WatchController.GetRegisteredSecurities("Market Watch");
            if (dtWatch == null)
            {
                return;
            }
            // The DAL is disposed after the first load, and later calls create and dispose it
            // without querying.
            using (IndexDAL idxDAL = new IndexDAL())
            {
                // Index information is fetched once per form and then cached in _idxTable.
                // tempIdxToken is built only when that table has rows.
                if (this._idxTable == null)
                {
                    this._idxTable = idxDAL.GetIndexInformation("All");
                    tempIdxToken = new ArrayList();
                    if (this._idxTable != null && this._idxTable.Rows.Count > 0)
                    {
                        foreach (DataRow item in this._idxTable.Rows)
                        {
                            // Stored as strings so that Contains compares them by value with
                            // quote.Umc.
                            tempIdxToken.Add(item["Token"].ToString());

                        }
                    }

                }
            }

            // Both arrays are sized to the number of quotes, the most that can match.
            aaRetData = new string[dtWatch.Count][];
            double[] changes = new double[dtWatch.Count];
            double gpvalue;
            // Every item in the list is cast to QuotePacket by the foreach.
            foreach (QuotePacket quote in dtWatch)
            {
                // Tokens from the index table are skipped, so indices never appear among the
                // results.
                if (!tempIdxToken.Contains(quote.Umc))
                {
                    if (isFliter)
                    {
                        // An empty LTP counts as 0. With min 0 and max 50, such a quote passes the
                        // range.
                        ltp = string.IsNullOrEmpty(quote.getFieldValue("LTP")) ? 0 : Convert.ToDouble(quote.getFieldValue("LTP"));
                    }

                    // Quotes from the other exchange are skipped without further checks.
                    if (this.cboExchange.Text.Equals(quote.SourceName))
                    {
                        // The group filter applies only to BSE, and only when a group is typed.
                        // NSE quotes must instead match the selected instrument type.
                        if (cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtGroup.Text))
                        {
                            // The comparison is exact and case-sensitive against the lookup
                            // object's "Group" field.
                            if (!txtGroup.Text.Equals(quote.LookUpObject.GetFieldValue("Group")))
                            {
                                continue;

                            }
                        }
                        else if (cboExchange.Text.Equals("NSE"))
                        {
                            // Compares with the selected item, which is "E", "F" or "O".
                            if (!cboInstrument.Text.Equals(quote.InstrumentType))
                            {
                                continue;
                            }
                        }

                        // The LTP range includes both ends, so with min 100 and max 250 both 100
                        // and 250 pass. When not filtering, ltp is never read.
                        if (!isFliter || (ltp >= min) && ltp <= max)
                        {
                            gpvalue = 0;
                            // An empty %Change counts as 0, which the checks below then leave out
                            // of both lists.
                            gpvalue = string.IsNullOrEmpty(quote.getFieldValue("%Change")) ? 0 : Convert.ToDouble(quote.getFieldValue("%Change"));
                            // A %Change of exactly zero is excluded from both the gainers and the
                            // losers list.
                            if ((rdbGainers.Checked) && (gpvalue <= 0))
                            {
                                continue;
                            }
                            else if ((rdbLosers.Checked) && (gpvalue >= 0))
                            {
                                continue;
                            }
                            // Five fields per row, in the order both this method and CreateProfile
                            // use.
                            arrData = new string[5];

                            arrData[0] = quote.SourceName;
                            arrData[1] = quote.ScripCode;
                            arrData[2] = quote.Umc;
                            arrData[3] = quote.ShortName;
                            arrData[4] = quote.LongName;

                            aaRetData[count] = arrData;
                            changes[count] = gpvalue;
                            count++;
                            // Every match is collected with its %Change; when more than the
                            // requested count match, only the largest movers are kept below.
                        }
                    }
                }
            }
            // Validate has kept this between 1 and 200 before any Refresh; on load it is "10".
            int secCnt = Convert.ToInt16(txtSecurityCnt.Text);
            // When the matches do not exceed the count, all of them are passed on.
            if (count > secCnt)
            {
                // For gainers with changes [2.5, 4.0, 1.2] and a count of 2, the keys -2.5, -4.0
                // and -1.2 order the indices as 1 then 0, keeping 4.0 and 2.5. For losers [-3, -1,
                // -5] the result is -5 then -3. OrderBy is stable, so ties keep scan order.
                aaRetData = Enumerable.Range(0, count).OrderBy(i => rdbGainers.Checked ? -changes[i] : changes[i]).Take(secCnt).Select(i => aaRetData[i]).ToArray();
            }
            _gainerslosersFilterView.AddScrips(aaRetData);
            if (rdbGainers.Checked)
            {
                // Both gainers and losers are ordered on the %CHANGE column; only the boolean flag
                // differs between the two lists.
                _gainerslosersFilterView.ApplyFilter("%CHANGE", false);
            }
            else
            {
                // Only the flag differs from the gainers branch.
                _gainerslosersFilterView.ApplyFilter("%CHANGE", true);
            }
            if (_gainerslosersFilterView.RowCount > 0)
            {
                // SetCaption drops everything before the first space, which for the usual
                // date-then-time form of DateTime.Now.ToString() is the date.
                this.SetCaption(DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Hadler for User Defind Menu Item
        /// Create Profile
        /// </summary>
        private void CreateProfile()
        {
            string[][] aaRetData = null;
            string[] arrData = null;
            int count = 0;
            // Takes the rows now in the view rather than rescanning the market watch, so the
            // profile matches the last bind.
            ArrayList dtWatch = _gainerslosersFilterView.GetQuotePacketData();
            if (dtWatch == null)
            {
                return;
            }
            else
            {
                // The flag is set before ShowMe, so the new window is flagged as a profile call
                // from the start.
                MarketWatchForm instance = new MarketWatchForm();
                instance._CreateProfileCall = true;
                // The window is shown before it is filled, and its title records whether gainers
                // or losers were chosen.
                instance.ShowMe(this.MdiParent);
                // Set after ShowMe, so this title replaces whatever ShowMe set.
                instance.Text = "Top Gainers and Losers With Filter - By " + (rdbGainers.Checked ? "Gainers" : "Losers");
                // The new watch window receives one row for each quote currently in the view, in
                // the same five-field order that BindGrid uses.
                aaRetData = new string[dtWatch.Count][];

                // Each quote becomes one row, with no further filtering or trimming.
                foreach (QuotePacket quote in dtWatch)
                {
                    arrData = new string[5];

                    arrData[0] = quote.SourceName;
                    arrData[1] = quote.ScripCode;
                    arrData[2] = quote.Umc;
                    arrData[3] = quote.ShortName;
                    arrData[4] = quote.LongName;

                    aaRetData[count] = arrData;
                    count++;
                }
                // Rows are added only after the window has been shown and titled.
                instance.ViewInstance.AddScrips(aaRetData);
            }

        }

        #endregion


    }
}
