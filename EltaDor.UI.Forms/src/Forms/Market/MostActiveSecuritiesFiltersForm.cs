/*
 * Shows the most active securities of one exchange in a virtual grid, ranked by traded value or
 * volume and optionally limited to a range. The constructor builds a VirtualGridDataView over the
 * grid and context menu and wires the control events. Load then fills the combos, applies defaults
 * and does a first unfiltered BindGrid. BindGrid takes the securities registered under "Market
 * Watch", drops index tokens and those not matching the exchange, group or instrument type, ranks
 * the rest, keeps the requested count and hands them to the view. The view's time events update
 * the caption, its menu can copy the current rows into a new MarketWatchForm, and workspace save
 * and load keep the grid colours and selected columns.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

using EltaDor.CustomControls;

using EltaDor.DAL;

using EltaDor.DataFeed;

using EltaDor.Utility;
using static EltaDor.Utility.Enums;

using Syncfusion.Windows.Forms.Tools;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// MostActiveSecuritiesFiltersForm Class
    /// </summary>
    public class MostActiveSecuritiesFiltersForm : BaseForm, IWorkspace, ICustomize
    {
        /// <summary>
        /// component is user variable 
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Cxt most active filter is user variable 
        /// </summary>
        private ContextMenuStrip cxtMostActiveFilter;

        /// <summary>
        /// Grd V securities orv contract m a s f is user variable 
        /// </summary>
        private EltaDor.CustomControls.VirtualGrid grdVSecuritiesorContractMASF;

        /// <summary>
        /// Panel1 is user variable 
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Txt group is user variable 
        /// </summary>
        private System.Windows.Forms.TextBox txtGroup;

        /// <summary>
        /// Cbo exchange is user variable 
        /// </summary>
        private System.Windows.Forms.ComboBox cboExchange;

        /// <summary>
        /// Lbl exch T G L F is user variable 
        /// </summary>
        private System.Windows.Forms.Label lblExchTGLF;

        /// <summary>
        /// Btn refresh is user variable 
        /// </summary>
        private System.Windows.Forms.Button btnRefresh;

        /// <summary>
        /// Label4 is user variable 
        /// </summary>
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Txt range to is user variable 
        /// </summary>
        private System.Windows.Forms.TextBox txtRangeTo;

        /// <summary>
        /// Lbl instrument T G L F is user variable 
        /// </summary>
        private System.Windows.Forms.Label lblInstrumentTGLF;

        /// <summary>
        /// Txt range from is user variable 
        /// </summary>
        private System.Windows.Forms.TextBox txtRangeFrom;

        /// <summary>
        /// Cbo instrument is user variable 
        /// </summary>
        private System.Windows.Forms.ComboBox cboInstrument;

        /// <summary>
        /// Chk filter is user variable 
        /// </summary>
        private System.Windows.Forms.CheckBox chkFilter;

        /// <summary>
        /// Lbl group T G L F is user variable 
        /// </summary>
        private System.Windows.Forms.Label lblGroupTGLF;

        /// <summary>
        /// Lbl securities count T G L F is user variable 
        /// </summary>
        private System.Windows.Forms.Label lblSecuritiesCountTGLF;

        /// <summary>
        /// Grp securities T G L F is user variable 
        /// </summary>
        private System.Windows.Forms.GroupBox grpSecuritiesTGLF;

        /// <summary>
        /// Rdb value is user variable 
        /// </summary>
        private System.Windows.Forms.RadioButton rdbValue;

        /// <summary>
        /// Rdb volume is user variable 
        /// </summary>
        private System.Windows.Forms.RadioButton rdbVolume;

        /// <summary>
        /// Txt security count is user variable 
        /// </summary>
        private System.Windows.Forms.TextBox txtSecurityCnt;

        /// <summary>
        /// _most active filter view is user variable 
        /// </summary>
        private VirtualGridDataView _mostActiveFilterView;

        /// <summary>
        /// _idx table is user variable 
        /// </summary>
        private DataTable _idxTable;

        /// <summary>
        /// temp idx Token is user variable 
        /// </summary>
        private ArrayList tempIdxToken;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds designer components created with it, such as the context menu,
            // so disposing it releases them along with the form.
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
            this.cxtMostActiveFilter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdVSecuritiesorContractMASF = new EltaDor.CustomControls.VirtualGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtGroup = new System.Windows.Forms.TextBox();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblExchTGLF = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRangeTo = new System.Windows.Forms.TextBox();
            this.lblInstrumentTGLF = new System.Windows.Forms.Label();
            this.txtRangeFrom = new System.Windows.Forms.TextBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.lblGroupTGLF = new System.Windows.Forms.Label();
            this.lblSecuritiesCountTGLF = new System.Windows.Forms.Label();
            this.grpSecuritiesTGLF = new System.Windows.Forms.GroupBox();
            this.rdbValue = new System.Windows.Forms.RadioButton();
            this.rdbVolume = new System.Windows.Forms.RadioButton();
            this.txtSecurityCnt = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdVSecuritiesorContractMASF)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpSecuritiesTGLF.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtMostActiveFilter
            // 
            this.cxtMostActiveFilter.Name = "cxtMostActiveFilter";
            this.cxtMostActiveFilter.Size = new System.Drawing.Size(61, 4);
            // 
            // gridBaseStyle1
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
            // 
            // gridBaseStyle2
            // 
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            // 
            // gridBaseStyle3
            // 
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            // 
            // gridBaseStyle4
            // 
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.Enabled = false;
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            // 
            // grdVSecuritiesorContractMASF
            // 
            this.grdVSecuritiesorContractMASF.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdVSecuritiesorContractMASF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdVSecuritiesorContractMASF.DataSource = null;
            this.grdVSecuritiesorContractMASF.IsParentFormActive = false;
            this.grdVSecuritiesorContractMASF.Location = new System.Drawing.Point(2, 70);
            this.grdVSecuritiesorContractMASF.Name = "grdVSecuritiesorContractMASF";
            this.grdVSecuritiesorContractMASF.NumberedRowHeaders = false;
            this.grdVSecuritiesorContractMASF.ReadOnly = true;
            this.grdVSecuritiesorContractMASF.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValues;
            this.grdVSecuritiesorContractMASF.Size = new System.Drawing.Size(456, 213);
            this.grdVSecuritiesorContractMASF.SmartSizeBox = false;
            this.grdVSecuritiesorContractMASF.TabIndex = 55;
            this.grdVSecuritiesorContractMASF.TabStop = false;
            this.grdVSecuritiesorContractMASF.Text = "virtualGrid1";
            this.grdVSecuritiesorContractMASF.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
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
            this.panel1.Controls.Add(this.chkFilter);
            this.panel1.Controls.Add(this.lblGroupTGLF);
            this.panel1.Controls.Add(this.lblSecuritiesCountTGLF);
            this.panel1.Controls.Add(this.grpSecuritiesTGLF);
            this.panel1.Controls.Add(this.txtSecurityCnt);
            this.panel1.Location = new System.Drawing.Point(1, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(457, 63);
            this.panel1.TabIndex = 56;
            // 
            // txtGroup
            // 
            this.txtGroup.Location = new System.Drawing.Point(36, 33);
            this.txtGroup.MaxLength = 2;
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new System.Drawing.Size(29, 20);
            this.txtGroup.TabIndex = 1;
            // 
            // cboExchange
            // 
            this.cboExchange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboExchange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Location = new System.Drawing.Point(36, 8);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(55, 21);
            this.cboExchange.TabIndex = 0;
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
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(377, 29);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(318, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 37;
            this.label4.Text = "&&";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtRangeTo
            // 
            this.txtRangeTo.Location = new System.Drawing.Point(334, 30);
            this.txtRangeTo.MaxLength = 8;
            this.txtRangeTo.Name = "txtRangeTo";
            this.txtRangeTo.Size = new System.Drawing.Size(38, 20);
            this.txtRangeTo.TabIndex = 8;
            // 
            // lblInstrumentTGLF
            // 
            this.lblInstrumentTGLF.AutoSize = true;
            this.lblInstrumentTGLF.Location = new System.Drawing.Point(91, 11);
            this.lblInstrumentTGLF.Name = "lblInstrumentTGLF";
            this.lblInstrumentTGLF.Size = new System.Drawing.Size(54, 13);
            this.lblInstrumentTGLF.TabIndex = 33;
            this.lblInstrumentTGLF.Text = "&Inst Type:";
            // 
            // txtRangeFrom
            // 
            this.txtRangeFrom.Location = new System.Drawing.Point(276, 30);
            this.txtRangeFrom.MaxLength = 8;
            this.txtRangeFrom.Name = "txtRangeFrom";
            this.txtRangeFrom.Size = new System.Drawing.Size(38, 20);
            this.txtRangeFrom.TabIndex = 7;
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(148, 8);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(38, 21);
            this.cboInstrument.TabIndex = 2;
            // 
            // chkFilter
            // 
            this.chkFilter.AutoSize = true;
            this.chkFilter.Location = new System.Drawing.Point(278, 11);
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.Size = new System.Drawing.Size(99, 17);
            this.chkFilter.TabIndex = 6;
            this.chkFilter.Text = "Filter Between :";
            this.chkFilter.UseVisualStyleBackColor = true;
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
            // lblSecuritiesCountTGLF
            // 
            this.lblSecuritiesCountTGLF.AutoSize = true;
            this.lblSecuritiesCountTGLF.Location = new System.Drawing.Point(89, 36);
            this.lblSecuritiesCountTGLF.Name = "lblSecuritiesCountTGLF";
            this.lblSecuritiesCountTGLF.Size = new System.Drawing.Size(48, 13);
            this.lblSecuritiesCountTGLF.TabIndex = 35;
            this.lblSecuritiesCountTGLF.Text = "&Sec Cnt:";
            // 
            // grpSecuritiesTGLF
            // 
            this.grpSecuritiesTGLF.Controls.Add(this.rdbValue);
            this.grpSecuritiesTGLF.Controls.Add(this.rdbVolume);
            this.grpSecuritiesTGLF.Location = new System.Drawing.Point(193, 2);
            this.grpSecuritiesTGLF.Name = "grpSecuritiesTGLF";
            this.grpSecuritiesTGLF.Size = new System.Drawing.Size(73, 56);
            this.grpSecuritiesTGLF.TabIndex = 4;
            this.grpSecuritiesTGLF.TabStop = false;
            this.grpSecuritiesTGLF.Text = "Securities";
            // 
            // rdbValue
            // 
            this.rdbValue.AutoSize = true;
            this.rdbValue.Location = new System.Drawing.Point(6, 33);
            this.rdbValue.Name = "rdbValue";
            this.rdbValue.Size = new System.Drawing.Size(52, 17);
            this.rdbValue.TabIndex = 5;
            this.rdbValue.TabStop = true;
            this.rdbValue.Text = "Valu&e";
            this.rdbValue.UseVisualStyleBackColor = true;
            // 
            // rdbVolume
            // 
            this.rdbVolume.AutoSize = true;
            this.rdbVolume.Location = new System.Drawing.Point(6, 14);
            this.rdbVolume.Name = "rdbVolume";
            this.rdbVolume.Size = new System.Drawing.Size(60, 17);
            this.rdbVolume.TabIndex = 4;
            this.rdbVolume.TabStop = true;
            this.rdbVolume.Text = "Vo&lume";
            this.rdbVolume.UseVisualStyleBackColor = true;
            // 
            // txtSecurityCnt
            // 
            this.txtSecurityCnt.Location = new System.Drawing.Point(147, 33);
            this.txtSecurityCnt.MaxLength = 3;
            this.txtSecurityCnt.Name = "txtSecurityCnt";
            this.txtSecurityCnt.Size = new System.Drawing.Size(38, 20);
            this.txtSecurityCnt.TabIndex = 3;
            // 
            // MostActiveSecuritiesFiltersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(461, 286);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grdVSecuritiesorContractMASF);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MostActiveSecuritiesFiltersForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MostActiveSecuritiesFiltersForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdVSecuritiesorContractMASF)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpSecuritiesTGLF.ResumeLayout(false);
            this.grpSecuritiesTGLF.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Most Active Securities Filters Form routine
        /// </summary>
        public MostActiveSecuritiesFiltersForm()
        {
            // InitializeView must follow InitializeComponent because it wraps the grid and context
            // menu. It must also come before applyLayout, which reads the view's Name.
            InitializeComponent();
            InitializeView();
            RegisteringControlEvents();
            applyLayout(_mostActiveFilterView.Name);
        }

        /// <summary>
        /// Most Active Securities Filters Form Load routine
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void MostActiveSecuritiesFiltersForm_Load(object sender, EventArgs e)
        {
            Text = "Most Active Securities [ Filter ] - " + cboExchange.Text;
            formCustomize(_mostActiveFilterView.Name, true);
            // LoadCombo must run before SetDefault, which sets SelectedIndex to 0 on both combos
            // and would throw on an empty list.
            LoadCombo();
            SetDefault();
            // This call makes the exchange-dependent controls match even when SetDefault did not
            // change the index and so raised no SelectedIndexChanged.
            EnableDisable(cboExchange.Text);
            // The first load is unfiltered: min and max are zero, and only zero-valued securities
            // are dropped.
            BindGrid(0, 0, false);
            ApplyTheam(Name, System.Windows.Forms.Application.OpenForms);
        }

        /// <summary>
        /// btn refresh Click routine
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Validate shows its own message and returns false, so nothing is rebound on bad
            // input.
            if (Validate())
            {
                if (chkFilter.Checked)
                {
                    // BindGrid reads and converts both range boxes directly, so an empty From box
                    // becomes "0" here, giving a lower bound of zero. An empty To box cannot reach
                    // this point because Validate rejects it while the filter is on.
                    if (string.IsNullOrEmpty(txtRangeFrom.Text)) txtRangeFrom.Text = "0";

                    if (string.IsNullOrEmpty(txtRangeTo.Text)) txtRangeTo.Text = "0";

                    BindGrid(string.IsNullOrEmpty(txtRangeFrom.Text) ? 0 : Convert.ToDouble(txtRangeFrom.Text), string.IsNullOrEmpty(txtRangeTo.Text) ? 0 : Convert.ToDouble(txtRangeTo.Text), true);
                }
                else
                {
                    BindGrid(0, 0, false);
                }
            }
        }

        /// <summary>
        /// cboExchange Selected Index Changed routine
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing exchange resets the group and instrument choices but does not rebind; the
            // grid keeps its rows until Refresh.
            EnableDisable(cboExchange.Text);
        }

        /// <summary>
        /// Chk Filter Click routine
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void chkFilter_Click(object sender, EventArgs e)
        {
            // Click is raised after the box has toggled, so Checked is the new state. Unchecking
            // also clears both range boxes.
            CheckFilter(chkFilter.Checked);
        }

        /// <summary>
        /// This method will call when the grid last updated time changes
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="LastUpdatedTimeEventArgs" /> instance containing the event data.</param>
        private void mostActiveFilterView_onLastUpDatedTime(object sender, EltaDor.Framework.Views.LastUpdatedTimeEventArgs e)
        {
            // Only timestamps for the "MF" packet type, the one this view was created with in
            // InitializeView, update the caption.
            if (e.PacketType.Equals("MF"))
            {
                SetCaption(e.GetDateTime);
            }
        }

        /// <summary>
        /// This method will call when a context menu item of the grid is clicked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EltaDorMenuItemClickEventArgs" /> instance containing the event data.</param>
        private void mostActiveFilterView_OnUserMenuItemClicked(object sender, EltaDor.Framework.Views.EltaDorMenuItemClickEventArgs e)
        {
            // The menu item is matched by its ID string; any other ID is ignored here.
            if (e.MnuDesc.ID.Equals("mnuCreateProfile"))
            {
                CreateProfile();
            }
        }

        /// <summary>
        /// This method ICustomize method implementation
        /// </summary>
        /// <param name="customizeDO">Customization data object</param>
        public void Customize(CustomizeDO customizeDO)
        {
            // The false flag differs from the true passed on Load. The grid is then refreshed so
            // the new settings show.
            formCustomize(_mostActiveFilterView.Name, false);
            _mostActiveFilterView.RefreshGrid();
        }

        /// <summary>
        /// Save Workspace Details routine
        /// </summary>
        /// <returns>.</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // These three keys are the ones LoadWorkspaceDetails looks for. Renaming one on either
            // side silently drops that setting on restore.
            Hashtable wspTable = new Hashtable();

            wspTable.Add("GridBackColor", _mostActiveFilterView.BackGroundColor);
            wspTable.Add("GridForeColor", _mostActiveFilterView.ForeGroundColor);
            wspTable.Add("SelectedColumn", _mostActiveFilterView.SelectedColumns);
            return wspTable;
        }

        /// <summary>
        /// Sets the saved workspace details.
        /// </summary>
        /// <param name="wspTable">The Workspace Table.</param>
        /// <param name="mainFormInstance">The main Form Instance.</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Showing the form first raises its Load handler, so the defaults and the first
            // BindGrid run before the saved colours and columns are applied on top.
            MdiParent = mainFormInstance;
            Show();
            // Each key is optional, and a missing one keeps the value set in InitializeView. The
            // casts expect the types that SaveWorkspaceDetails stored.
            if (wspTable.ContainsKey("GridBackColor"))
            {
                _mostActiveFilterView.BackGroundColor = (System.Drawing.Color)wspTable["GridBackColor"];
            }

            if (wspTable.ContainsKey("GridForeColor"))
            {
                _mostActiveFilterView.ForeGroundColor = (System.Drawing.Color)wspTable["GridForeColor"];
            }

            if (wspTable.ContainsKey("SelectedColumn"))
            {
                _mostActiveFilterView.SelectedColumns = (ArrayList)wspTable["SelectedColumn"];
            }
        }

        /// <summary>
        /// This method intializes Grid View
        /// </summary>
        private void InitializeView()
        {
            // "MF" is the packet type checked later in mostActiveFilterView_onLastUpDatedTime. The
            // last argument is the view name that applyLayout and formCustomize receive.
            _mostActiveFilterView = new VirtualGridDataView(grdVSecuritiesorContractMASF, cxtMostActiveFilter, "MF", "MostActiveSecuritiesWithFilter");
            _mostActiveFilterView.onLastUpDatedTime += new LastUpdatedTime(mostActiveFilterView_onLastUpDatedTime);
            _mostActiveFilterView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(mostActiveFilterView_OnUserMenuItemClicked);
            _mostActiveFilterView.ShowGrid = false;
            _mostActiveFilterView.CanMoveColumn = true;
            _mostActiveFilterView.BackGroundColor = System.Drawing.Color.White;
            _mostActiveFilterView.ForeGroundColor = System.Drawing.Color.Black;
            _mostActiveFilterView.CanShowRowHeader = false;
            // The grid draws from the view, so the view is set as DataSource before the first
            // RefreshGrid.
            grdVSecuritiesorContractMASF.DataSource = _mostActiveFilterView;
            _mostActiveFilterView.RefreshGrid();
        }

        /// <summary>
        /// Registering Control Events
        /// </summary>
        private void RegisteringControlEvents()
        {
            btnRefresh.Click += new EventHandler(btnRefresh_Click);
            // The count box gets the numeric key filter and the range boxes the price key filter.
            // All three numeric boxes also get the mouse-up paste check.
            txtSecurityCnt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            txtSecurityCnt.MouseUp += new System.Windows.Forms.MouseEventHandler(EltaDor.UI.Utility.CommonUtility.NumericTextPasteValidation_MouseUp);

            txtRangeFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.PriceTextBox_KeyPress);
            txtRangeFrom.MouseUp += new System.Windows.Forms.MouseEventHandler(EltaDor.UI.Utility.CommonUtility.NumericTextPasteValidation_MouseUp);
            txtRangeTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.PriceTextBox_KeyPress);
            txtRangeTo.MouseUp += new System.Windows.Forms.MouseEventHandler(EltaDor.UI.Utility.CommonUtility.NumericTextPasteValidation_MouseUp);
            txtGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.UpperCaseTextBox_KeyPress);
            chkFilter.Click += new EventHandler(chkFilter_Click);
            cboExchange.SelectedIndexChanged += new EventHandler(cboExchange_SelectedIndexChanged);
            // Closing the form also closes the view created in InitializeView.
            FormClosed += (sender, e) => 
            {
                _mostActiveFilterView.CloseView();
            };
            // Items[2] is enabled only while the view holds rows, so an empty grid disables it.
            // This assumes the menu already has at least three items when it opens.
            cxtMostActiveFilter.Opening += (sender,e) => 
            {
                if (_mostActiveFilterView != null && _mostActiveFilterView.RowCount > 0)
                    cxtMostActiveFilter.Items[2].Enabled = true;
                else
                    cxtMostActiveFilter.Items[2].Enabled = false;
            };
        }

        /// <summary>
        /// This method will load the comboexchange, Instrument
        /// </summary>
        private void LoadCombo()
        {
            // BindGrid and EnableDisable compare the selection against these exact exchange and
            // instrument texts.
            cboExchange.Items.Add("NSE");
            cboExchange.Items.Add("BSE");
            cboInstrument.Items.Add("E");
            cboInstrument.Items.Add("F");
            cboInstrument.Items.Add("O");

            // With DropDownList style, setting Text selects an item only when its text matches one
            // of the two codes added above.
            cboExchange.Text = PreferencesController.PreferredExchange;
        }

        /// <summary>
        /// This method will Set Default values for controls
        /// </summary>
        private void SetDefault()
        {
            // Index 0 of each combo is the first item added in LoadCombo.
            cboExchange.SelectedIndex = 0;
            cboInstrument.SelectedIndex = 0;
            rdbVolume.Checked = true;
            // Ten securities are requested by default; Validate allows 1 to 200.
            txtSecurityCnt.Text = "10";
            // The range boxes start disabled and empty, matching the unchecked filter box.
            CheckFilter(false);
        }

        /// <summary>
        /// This method will do validation for each control values
        /// </summary>
        /// <returns>A value indicating whether field validation is done or not</returns>
        private bool Validate()
        {
            // ShowMsg always returns false, so each failed check both shows a message and ends
            // validation.
            if (string.IsNullOrEmpty(txtSecurityCnt.Text) || txtSecurityCnt.Text.Equals("0"))
            {
                return ShowMsg("Invalid Security Count");
            }

            // Int16 is wide enough because the box is limited to three characters, so the largest
            // input is 999.
            if (Convert.ToInt16(txtSecurityCnt.Text) > 200)
            {
                return ShowMsg("Maximum 200 Securities can be requested");
            }

            if (chkFilter.Checked)
            {
                // When filtering, Max must be present and above zero, while an empty Min is
                // allowed and btnRefresh_Click treats it as zero. Example: Min 50 with Max 20 is
                // rejected, and Min 20 with Max 20 passes.
                if (string.IsNullOrEmpty(txtRangeTo.Text) || Convert.ToDouble(txtRangeTo.Text) <= 0)
                {
                    return ShowMsg("Max cannot be zero");
                }
                else if (!string.IsNullOrEmpty(txtRangeFrom.Text) && Convert.ToDouble(txtRangeFrom.Text) > Convert.ToDouble(txtRangeTo.Text))
                {
                    return ShowMsg("Min Cannot be greater than Max");
                }
            }

            return true;
        }

        /// <summary>
        /// Show a message on particular validation faliure
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>
        /// Returns the value of message
        /// </returns>
        private bool ShowMsg(string message)
        {
            EltaDor.UI.Utility.CommonUtility.ShowMessage(message, FTIMessage.FTIMessageDetails.FINDER, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return false;
        }

        /// <summary>
        /// This method will Enable-Diisable Instrument, Group TextBox on ExchangeChange
        /// </summary>
        /// <param name="Exchange">Selected Exchange Value</param>
        private void EnableDisable(string Exchange)
        {
            txtGroup.Enabled = false;
            // Every exchange change resets instrument to the first item and clears the group; BSE
            // enables the group and NSE enables the instrument.
            cboInstrument.SelectedIndex = 0;
            cboInstrument.Enabled = Exchange.Equals("NSE");
            txtGroup.Clear();

            // ExchangeType.BSE.ToString() yields the member name "BSE", the same text added to the
            // combo.
            if (Exchange.Equals(ExchangeType.BSE.ToString()))
            {
                txtGroup.Enabled = true;
            }
        }

        /// <summary>
        /// This method will Enable-Diisable Both Range TextBox on Checking the chkFilter
        /// </summary>
        /// <param name="isEnable">True / False</param>
        private void CheckFilter(bool isEnable)
        {
            txtRangeFrom.Enabled = isEnable;
            txtRangeTo.Enabled = isEnable;

            // Turning the filter off also clears both bounds, so checking it again starts empty
            // and btnRefresh_Click fills Min with 0.
            if (isEnable.Equals(false))
            {
                txtRangeFrom.Clear();
                txtRangeTo.Clear();
            }
        }

        /// <summary>
        /// This method will Bind the Grid_Virtual with the Required Values
        /// </summary>
        /// <param name="min">minimum Value</param>
        /// <param name="max">Maximum Value</param>
        /// <param name="isFliter">Is Filter Values</param>
        private void BindGrid(double min, double max, bool isFliter)
        {
            string filterType = string.Empty;
            string[][] scripArray = null;
            string[] scripDetails = null;
            int i = default;

            // If no list comes back, the bind ends and the grid stays as it was.
            ArrayList watchListData = EltaDorApplication.WatchController.GetRegisteredSecurities("Market Watch");

            if (watchListData == null)
            {
                return;
            }

            using (IndexDAL indexDAL = new IndexDAL())
            {
                // Index tokens are read once per form and then cached. If the lookup returns null,
                // _idxTable stays null and the next bind queries again.
                if (_idxTable == null)
                {
                    _idxTable = indexDAL.GetIndexInformation("All");
                    tempIdxToken = new ArrayList();

                    if (_idxTable != null && _idxTable.Rows.Count > 0)
                    {
                        foreach (DataRow idxRow in _idxTable.Rows)
                        {
                            tempIdxToken.Add(idxRow["Token"].ToString());
                        }
                    }
                }
            }

            // Both arrays are sized for every registered security. Only the first i slots get
            // filled; the rest stay null or zero and lie outside the sort range.
            scripArray = new string[watchListData.Count][];
            double[] rankValues = new double[watchListData.Count];
            foreach (QuotePacket quotePacket in watchListData)
            {
                // tempIdxToken is empty when the index table has no rows, so nothing is skipped
                // then. Index tokens are skipped so only tradable securities are ranked.
                if (!tempIdxToken.Contains(quotePacket.Umc) && cboExchange.Text.Equals(quotePacket.SourceName))
                {
                    // For BSE an empty group means all groups. For NSE the instrument type must
                    // always match the combo, which EnableDisable leaves on its first item.
                    if (cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtGroup.Text))
                    {
                        if (!txtGroup.Text.Equals(quotePacket.LookUpObject.GetFieldValue("Group")))
                        {
                            continue;
                        }
                    }
                    else if (cboExchange.Text.Equals("NSE") && !cboInstrument.Text.Equals(quotePacket.InstrumentType))
                    {
                        continue;
                    }

                    if (rdbValue.Checked)
                    {
                        filterType = "TTV";
                        double value = default;
                        // TTV is divided by 100000 before ranking and before the range check, so
                        // the range boxes use that unit: a TTV of 2500000 becomes 25. A missing
                        // field counts as zero.
                        value = string.IsNullOrEmpty(quotePacket.getFieldValue("TTV")) ? value : Convert.ToDouble(quotePacket.getFieldValue("TTV")) / 100000;
                        // rankValues[i] is written before the range check. When the security is
                        // then skipped, i does not advance, so the next candidate overwrites the
                        // slot and rankValues stays aligned with scripArray.
                        rankValues[i] = value;

                        if (isFliter)
                        {
                            // Both bounds are inclusive: with From 10 and To 25, the values 10 and
                            // 25 are kept and 25.5 is dropped.
                            if (value >= Convert.ToDouble(txtRangeFrom.Text) && value <= Convert.ToDouble(txtRangeTo.Text))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Without a filter, securities with no traded value are left out.
                            if (value == 0)
                            {
                                continue;
                            }
                        }
                    }
                    else if (rdbVolume.Checked)
                    {
                        filterType = "TTQ";
                        double value = 0;
                        // TTQ is divided by 1000, so 15000 becomes 15, and the range boxes are
                        // compared in that unit.
                        value = string.IsNullOrEmpty(quotePacket.getFieldValue("TTQ")) ? value : Convert.ToDouble(quotePacket.getFieldValue("TTQ")) / 1000;
                        rankValues[i] = value;

                        if (isFliter)
                        {
                            if (value >= Convert.ToDouble(txtRangeFrom.Text) && value <= Convert.ToDouble(txtRangeTo.Text))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (value == 0)
                            {
                                continue;
                            }
                        }
                    }

                    // These five fields, in this order, form the row layout given to AddScrips;
                    // CreateProfile builds the same layout.
                    scripDetails = new string[5];
                    scripDetails[0] = quotePacket.SourceName;
                    scripDetails[1] = quotePacket.ScripCode;
                    scripDetails[2] = quotePacket.Umc;
                    scripDetails[3] = quotePacket.ShortName;
                    scripDetails[4] = quotePacket.LongName;

                    scripArray[i] = scripDetails;
                    i++;
                }
            }

            // Matches are ranked by the selected measure, highest first, and only the requested
            // count is kept.
            int count = Convert.ToInt16(txtSecurityCnt.Text);
            // Sort orders the first i rank values ascending and moves the scripArray entries with
            // them, then Reverse puts the highest first. Example: values 3, 8, 1, 5, 2 with a
            // count of 3 sort to 1, 2, 3, 5, 8, reverse to 8, 5, 3, 2, 1, and the loop below nulls
            // the last two.
            Array.Sort(rankValues, scripArray, 0, i);
            Array.Reverse(scripArray, 0, i);
            // If fewer than count securities matched, the loop does not run and every match is
            // kept.
            for (int k = count; k < i; k++)
            {
                scripArray[k] = null;
            }

            _mostActiveFilterView.AddScrips(scripArray);
            // The measure name passed here is the same field, TTV or TTQ, that was used for
            // ranking.
            _mostActiveFilterView.ApplyFilter(filterType, false);

            // The caption time is set only when rows are shown; an empty result keeps the earlier
            // caption.
            if (_mostActiveFilterView.RowCount > 0)
            {
                SetCaption(DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// This method will Set Grid Caption
        /// </summary>
        /// <param name="dateTime">Grid Last Updated DateTime</param>
        private void SetCaption(string dateTime)
        {
            // Any error, such as text without a parsable time part, is swallowed by the empty
            // catch and the caption stays unchanged.
            try
            {
                // Everything up to and including the first space is removed, leaving the time
                // part. Example: "<date> 14:07:09" leaves "14:07:09", shown as "02:07:09 PM" with
                // the 12 hour setting and as "14:07:09" otherwise.
                string toTime = dateTime.Remove(0, dateTime.IndexOf(" ", 0) + 1);
                DateTime getTime = Convert.ToDateTime(toTime);

                string timeFormat = PreferencesController.TimeFormat;
                if (timeFormat.Equals("12"))
                {
                    toTime = getTime.ToString("hh:mm:ss tt");
                }
                else
                {
                    toTime = getTime.ToString("HH:mm:ss");
                }

                // When called off the UI thread, the caption is not changed.
                if (!this.InvokeRequired)
                {
                    Text = "Most Active Securities - " + cboExchange.Text + " - Last Update Time: " + toTime;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method will Create Profile for MostActiveSecuritiesForm
        /// </summary>
        private void CreateProfile()
        {
            string[][] mgInstance = null;
            string[] scripDetails = null;
            int i = 0;

            // Rows come from the view's current quote packets, so the profile holds whatever the
            // grid shows at that moment.
            ArrayList arr = _mostActiveFilterView.GetQuotePacketData();

            if (arr == null)
            {
                return;
            }

            // The new window gets the flag before ShowMe and shares this form's MDI parent. Its
            // title records whether value or volume ranking was used.
            MarketWatchForm mi = new MarketWatchForm();
            mi._CreateProfileCall = true;
            mi.ShowMe(MdiParent);
            mi.Text = "Most Active securities with Filter - By " + (rdbValue.Checked ? "Value" : "Volume");

            // Unlike BindGrid there is no filtering here, so every packet fills a slot and the
            // array has no null entries.
            mgInstance = new string[arr.Count][];

            foreach (QuotePacket quotePacket in arr)
            {
                scripDetails = new string[5];
                scripDetails[0] = quotePacket.SourceName;
                scripDetails[1] = quotePacket.ScripCode;
                scripDetails[2] = quotePacket.Umc;
                scripDetails[3] = quotePacket.ShortName;
                scripDetails[4] = quotePacket.LongName;

                mgInstance[i] = scripDetails;
                i++;
            }

            mi.ViewInstance.AddScrips(mgInstance);
        }
    }
}
