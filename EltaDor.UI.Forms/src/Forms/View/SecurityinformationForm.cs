/*
 * Looks up one equity scrip on an exchange and shows its reference details, such as lot size,
 * tick, face value, book closure and ND dates, margin, corporate-action purposes and remarks, in a
 * fixed-size MDI child window. The user picks an exchange and types a code, a symbol or a series.
 * Pressing Tab in one of those boxes calls SecurityInformationData, which queries LookUpService.
 * On a match it fills the labels and rewrites the input boxes. Otherwise it blanks them. Three
 * remembered fields hold the last code, symbol and series so that tabbing over an unchanged scrip
 * skips the lookup. On Load the form takes its scrip from the row selected in the active Market
 * Watch or Market Picture window, and it saves and restores its scrip, size, position and border
 * through a Hashtable that LoadWorkspaceDetails reads back.
 */
#region System.

using System;
using System.Windows.Forms;
using System.Collections;

#endregion

#region EltaDor.Framework.

using static EltaDor.Framework.EltaDorApplication;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Controllers;
using EltaDor.DataFeed;


#endregion

#region EltaDor.

using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Market;

#endregion

namespace EltaDor.UI.Forms.View
{

    /// <summary>
    /// Class for Security Information Form
    /// </summary>
    public class SecurityInformationForm : BaseForm, ICustomize, IWorkspace, ISecurityToolbar
    {
        #region Designer Variables

        /// <summary>
        /// Owns the context menu created in InitializeComponent, and is disposed by Dispose when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblExchSI;
        private System.Windows.Forms.Label lblCodeSI;
        private System.Windows.Forms.Label lblSymbolOrScrpIDSI;
        private System.Windows.Forms.Label lblSrOrGrpSI;
        private System.Windows.Forms.ComboBox cboExchSI;
        private System.Windows.Forms.TextBox txtCodeSI;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtSeriesSI;
        private System.Windows.Forms.Label lblNDFlag;
        private System.Windows.Forms.Label lblScripNameValue;
        private System.Windows.Forms.Label lblISINSI;
        private System.Windows.Forms.Label lblISINValue;
        private System.Windows.Forms.Label lblInstrumentTypeSI;
        private System.Windows.Forms.Label lblInstrumentTypeValue;
        private System.Windows.Forms.Label lblMarginPercent;
        private System.Windows.Forms.Label lblmargin;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuSecurityInformation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        private System.Windows.Forms.Label lblNDFlagValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblScripName;
        private System.Windows.Forms.Label lblRemarksValue;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        internal System.Windows.Forms.Label lblPurposeValue;
        private System.Windows.Forms.Label lblPurposeSI;
        private System.Windows.Forms.Label lblEndDateSI;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblIssueStartDateValue;
        private System.Windows.Forms.Label lblMarketLotSI;
        private System.Windows.Forms.Label lblMarketLotValue;
        private System.Windows.Forms.Label lblPriceTickSI;
        private System.Windows.Forms.Label lblPriceTickValue;
        private System.Windows.Forms.Label lblFaceValueData;
        private System.Windows.Forms.Label lblIssuedCapitalSI;
        private System.Windows.Forms.Label lblFaceValueSI;
        private System.Windows.Forms.Label lblIssuedCapitalValue;
        private System.Windows.Forms.Label lblNDStartDate;
        private System.Windows.Forms.Label lblNDStartDateValue;
        private System.Windows.Forms.Label lblNDEndDate;
        private System.Windows.Forms.Label lblNDEndDateValue;
        private System.Windows.Forms.Label lblIssueStartDate;
        private System.Windows.Forms.Label lblStrtDateSI;
        private System.Windows.Forms.Label lblQtyFreezeSI;
        private System.Windows.Forms.Label lblExDateSI;
        private System.Windows.Forms.Label lblQtyFreezeValue;
        private System.Windows.Forms.Label lblExDateValue;
        private System.Windows.Forms.Label lblBCEndDateValue;
        private System.Windows.Forms.Label lblBCStartDateValue;

        #endregion

        #region Private Variables

        /// <summary>
        /// Set to true only by LoadWorkspaceDetails, before it calls Show, and never set back to
        /// false. Load reads it to skip the default customization.
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Prefix for the error-logging key. Each handler appends its own number, so a failure in
        /// Load is logged under "Forms.View.SecurityinformationForm.7" and one in the symbol Leave
        /// handler under "...10".
        /// </summary>
        private string strMessageString = "Forms.View.SecurityinformationForm.";
        /// <summary>
        /// The symbol, series and code as last remembered by the Leave and KeyDown handlers. The
        /// Tab handlers compare the boxes against them, ignoring case, to decide whether a new
        /// lookup is needed. Because they start empty, the first Tab in a non-empty box always runs
        /// a lookup.
        /// </summary>
        private string _CurrentSymbol = "";
        private string _CurrentSeries = "";
        private string _CurrentCode = "";

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityInformationForm"/> class.
        /// </summary>
        public SecurityInformationForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // txtSymbol_KeyDown is also attached in InitializeComponent, so it runs twice for each
            // key press. Each run stores the same trimmed symbol.
            this.txtSymbol.KeyDown += new KeyEventHandler(txtSymbol_KeyDown);            
            // Called after InitializeComponent, because it passes this.Name, which
            // InitializeComponent sets to "SecurityInformationForm".
            applyLayout(this.Name);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and not from a finalizer, as
            // the disposing flag requires.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes the child controls themselves.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblExchSI = new System.Windows.Forms.Label();
            this.lblCodeSI = new System.Windows.Forms.Label();
            this.lblSymbolOrScrpIDSI = new System.Windows.Forms.Label();
            this.lblSrOrGrpSI = new System.Windows.Forms.Label();
            this.cboExchSI = new System.Windows.Forms.ComboBox();
            this.txtCodeSI = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtSeriesSI = new System.Windows.Forms.TextBox();
            this.lblNDFlag = new System.Windows.Forms.Label();
            this.lblScripNameValue = new System.Windows.Forms.Label();
            this.lblISINSI = new System.Windows.Forms.Label();
            this.lblISINValue = new System.Windows.Forms.Label();
            this.lblInstrumentTypeSI = new System.Windows.Forms.Label();
            this.lblInstrumentTypeValue = new System.Windows.Forms.Label();
            this.lblMarginPercent = new System.Windows.Forms.Label();
            this.lblmargin = new System.Windows.Forms.Label();
            this.ctxtMenuSecurityInformation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblNDFlagValue = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblQtyFreezeValue = new System.Windows.Forms.Label();
            this.lblStrtDateSI = new System.Windows.Forms.Label();
            this.lblPurposeValue = new System.Windows.Forms.Label();
            this.lblPurposeSI = new System.Windows.Forms.Label();
            this.lblQtyFreezeSI = new System.Windows.Forms.Label();
            this.lblEndDateSI = new System.Windows.Forms.Label();
            this.lblRemarksValue = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblIssueStartDateValue = new System.Windows.Forms.Label();
            this.lblMarketLotSI = new System.Windows.Forms.Label();
            this.lblMarketLotValue = new System.Windows.Forms.Label();
            this.lblPriceTickSI = new System.Windows.Forms.Label();
            this.lblPriceTickValue = new System.Windows.Forms.Label();
            this.lblExDateSI = new System.Windows.Forms.Label();
            this.lblFaceValueData = new System.Windows.Forms.Label();
            this.lblIssuedCapitalSI = new System.Windows.Forms.Label();
            this.lblFaceValueSI = new System.Windows.Forms.Label();
            this.lblIssuedCapitalValue = new System.Windows.Forms.Label();
            this.lblNDStartDate = new System.Windows.Forms.Label();
            this.lblNDStartDateValue = new System.Windows.Forms.Label();
            this.lblNDEndDate = new System.Windows.Forms.Label();
            this.lblNDEndDateValue = new System.Windows.Forms.Label();
            this.lblIssueStartDate = new System.Windows.Forms.Label();
            this.lblScripName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblExDateValue = new System.Windows.Forms.Label();
            this.lblBCEndDateValue = new System.Windows.Forms.Label();
            this.lblBCStartDateValue = new System.Windows.Forms.Label();
            this.ctxtMenuSecurityInformation.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExchSI
            // 
            this.lblExchSI.AutoSize = true;
            this.lblExchSI.Location = new System.Drawing.Point(22, 17);
            this.lblExchSI.Name = "lblExchSI";
            this.lblExchSI.Size = new System.Drawing.Size(55, 17);
            this.lblExchSI.TabIndex = 0;
            this.lblExchSI.Text = "&Exchange";
            this.lblExchSI.UseCompatibleTextRendering = true;
            // 
            // lblCodeSI
            // 
            this.lblCodeSI.AutoSize = true;
            this.lblCodeSI.Location = new System.Drawing.Point(130, 17);
            this.lblCodeSI.Name = "lblCodeSI";
            this.lblCodeSI.Size = new System.Drawing.Size(59, 13);
            this.lblCodeSI.TabIndex = 2;
            this.lblCodeSI.Text = "Scrip &Code";
            // 
            // lblSymbolOrScrpIDSI
            // 
            this.lblSymbolOrScrpIDSI.AutoSize = true;
            this.lblSymbolOrScrpIDSI.Location = new System.Drawing.Point(256, 17);
            this.lblSymbolOrScrpIDSI.Name = "lblSymbolOrScrpIDSI";
            this.lblSymbolOrScrpIDSI.Size = new System.Drawing.Size(82, 13);
            this.lblSymbolOrScrpIDSI.TabIndex = 4;
            this.lblSymbolOrScrpIDSI.Text = "&Symbol/Scrip Id";
            // 
            // lblSrOrGrpSI
            // 
            this.lblSrOrGrpSI.AutoSize = true;
            this.lblSrOrGrpSI.Location = new System.Drawing.Point(387, 17);
            this.lblSrOrGrpSI.Name = "lblSrOrGrpSI";
            this.lblSrOrGrpSI.Size = new System.Drawing.Size(70, 13);
            this.lblSrOrGrpSI.TabIndex = 6;
            this.lblSrOrGrpSI.Text = "Series/&Group";
            // 
            // cboExchSI
            // 
            this.cboExchSI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboExchSI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExchSI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchSI.FormattingEnabled = true;
            this.cboExchSI.ItemHeight = 13;
            this.cboExchSI.Items.AddRange(new object[] {
            "NSE",
            "BSE"});
            this.cboExchSI.Location = new System.Drawing.Point(17, 35);
            this.cboExchSI.MaxDropDownItems = 2;
            this.cboExchSI.Name = "cboExchSI";
            this.cboExchSI.Size = new System.Drawing.Size(103, 21);
            this.cboExchSI.TabIndex = 1;
            this.cboExchSI.SelectedIndexChanged += new System.EventHandler(this.cboExchSI_SelectedIndexChanged);
            // 
            // txtCodeSI
            // 
            this.txtCodeSI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodeSI.Location = new System.Drawing.Point(126, 35);
            this.txtCodeSI.MaxLength = 10;
            this.txtCodeSI.Name = "txtCodeSI";
            this.txtCodeSI.Size = new System.Drawing.Size(121, 20);
            this.txtCodeSI.TabIndex = 3;
            this.txtCodeSI.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCodeSI_PreviewKeyDown);
            this.txtCodeSI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodeSI_KeyDown);
            this.txtCodeSI.Leave += new System.EventHandler(this.txtCodeSI_Leave);
            this.txtCodeSI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodeSI_KeyPress);
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(253, 35);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(128, 20);
            this.txtSymbol.TabIndex = 5;
            this.txtSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSecurityInformation_PreviewKeyDown);
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // txtSeriesSI
            // 
            this.txtSeriesSI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeriesSI.Location = new System.Drawing.Point(391, 35);
            this.txtSeriesSI.MaxLength = 2;
            this.txtSeriesSI.Name = "txtSeriesSI";
            this.txtSeriesSI.Size = new System.Drawing.Size(91, 20);
            this.txtSeriesSI.TabIndex = 7;
            this.txtSeriesSI.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSeries_PreviewKeyDown);
            this.txtSeriesSI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeriesSI_KeyDown);
            this.txtSeriesSI.Leave += new System.EventHandler(this.txtSeriesSI_Leave);
            // 
            // lblNDFlag
            // 
            this.lblNDFlag.AutoSize = true;
            this.lblNDFlag.Location = new System.Drawing.Point(195, 90);
            this.lblNDFlag.Name = "lblNDFlag";
            this.lblNDFlag.Size = new System.Drawing.Size(52, 13);
            this.lblNDFlag.TabIndex = 8;
            this.lblNDFlag.Text = "ND Flag :";
            // 
            // lblScripNameValue
            // 
            this.lblScripNameValue.AutoSize = true;
            this.lblScripNameValue.Location = new System.Drawing.Point(268, 71);
            this.lblScripNameValue.Name = "lblScripNameValue";
            this.lblScripNameValue.Size = new System.Drawing.Size(0, 13);
            this.lblScripNameValue.TabIndex = 10;
            // 
            // lblISINSI
            // 
            this.lblISINSI.AutoSize = true;
            this.lblISINSI.Location = new System.Drawing.Point(16, 73);
            this.lblISINSI.Name = "lblISINSI";
            this.lblISINSI.Size = new System.Drawing.Size(34, 13);
            this.lblISINSI.TabIndex = 11;
            this.lblISINSI.Text = "ISIN :";
            // 
            // lblISINValue
            // 
            this.lblISINValue.AutoSize = true;
            this.lblISINValue.Location = new System.Drawing.Point(50, 73);
            this.lblISINValue.Name = "lblISINValue";
            this.lblISINValue.Size = new System.Drawing.Size(0, 13);
            this.lblISINValue.TabIndex = 12;
            // 
            // lblInstrumentTypeSI
            // 
            this.lblInstrumentTypeSI.AutoSize = true;
            this.lblInstrumentTypeSI.Location = new System.Drawing.Point(16, 90);
            this.lblInstrumentTypeSI.Name = "lblInstrumentTypeSI";
            this.lblInstrumentTypeSI.Size = new System.Drawing.Size(89, 13);
            this.lblInstrumentTypeSI.TabIndex = 13;
            this.lblInstrumentTypeSI.Text = "Instrument Type :";
            // 
            // lblInstrumentTypeValue
            // 
            this.lblInstrumentTypeValue.AutoSize = true;
            this.lblInstrumentTypeValue.Location = new System.Drawing.Point(104, 90);
            this.lblInstrumentTypeValue.Name = "lblInstrumentTypeValue";
            this.lblInstrumentTypeValue.Size = new System.Drawing.Size(0, 13);
            this.lblInstrumentTypeValue.TabIndex = 14;
            // 
            // lblMarginPercent
            // 
            this.lblMarginPercent.AutoSize = true;
            this.lblMarginPercent.Location = new System.Drawing.Point(394, 73);
            this.lblMarginPercent.Name = "lblMarginPercent";
            this.lblMarginPercent.Size = new System.Drawing.Size(56, 13);
            this.lblMarginPercent.TabIndex = 18;
            this.lblMarginPercent.Text = "Margin % :";
            // 
            // lblmargin
            // 
            this.lblmargin.AutoSize = true;
            this.lblmargin.Location = new System.Drawing.Point(462, 73);
            this.lblmargin.Name = "lblmargin";
            this.lblmargin.Size = new System.Drawing.Size(0, 13);
            this.lblmargin.TabIndex = 19;
            // 
            // ctxtMenuSecurityInformation
            // 
            this.ctxtMenuSecurityInformation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleBarToolStripMenuItem,
            this.toolStripSeparator1,
            this.customizeToolStripMenuItem});
            this.ctxtMenuSecurityInformation.Name = "ctxtMenuSecurityInformation";
            this.ctxtMenuSecurityInformation.Size = new System.Drawing.Size(156, 51);
            // 
            // titleBarToolStripMenuItem
            // 
            this.titleBarToolStripMenuItem.Checked = true;
            this.titleBarToolStripMenuItem.CheckOnClick = true;
            this.titleBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.titleBarToolStripMenuItem.Name = "titleBarToolStripMenuItem";
            this.titleBarToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.titleBarToolStripMenuItem.Text = "Title Bar";
            this.titleBarToolStripMenuItem.Click += new System.EventHandler(this.titleBarToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(152, 3);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.customizeToolStripMenuItem.Text = "Customize . . .";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click_1);
            // 
            // lblNDFlagValue
            // 
            this.lblNDFlagValue.AutoSize = true;
            this.lblNDFlagValue.Location = new System.Drawing.Point(253, 90);
            this.lblNDFlagValue.Name = "lblNDFlagValue";
            this.lblNDFlagValue.Size = new System.Drawing.Size(0, 13);
            this.lblNDFlagValue.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Controls.Add(this.lblRemarksValue);
            this.panel1.Controls.Add(this.lblRemarks);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.lblScripName);
            this.panel1.Controls.Add(this.lblmargin);
            this.panel1.Controls.Add(this.lblISINValue);
            this.panel1.Controls.Add(this.lblMarginPercent);
            this.panel1.Controls.Add(this.lblISINSI);
            this.panel1.Controls.Add(this.lblNDFlagValue);
            this.panel1.Controls.Add(this.lblInstrumentTypeValue);
            this.panel1.Controls.Add(this.lblNDFlag);
            this.panel1.Controls.Add(this.lblExchSI);
            this.panel1.Controls.Add(this.lblCodeSI);
            this.panel1.Controls.Add(this.lblInstrumentTypeSI);
            this.panel1.Controls.Add(this.lblSymbolOrScrpIDSI);
            this.panel1.Controls.Add(this.lblSrOrGrpSI);
            this.panel1.Controls.Add(this.cboExchSI);
            this.panel1.Controls.Add(this.txtCodeSI);
            this.panel1.Controls.Add(this.txtSymbol);
            this.panel1.Controls.Add(this.txtSeriesSI);
            this.panel1.Controls.Add(this.lblScripNameValue);
            this.panel1.Location = new System.Drawing.Point(12, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(673, 228);
            this.panel1.TabIndex = 21;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.71901F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.28099F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel2.Controls.Add(this.lblQtyFreezeValue, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblStrtDateSI, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblPurposeValue, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblPurposeSI, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblQtyFreezeSI, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblEndDateSI, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblBCEndDateValue, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblBCStartDateValue, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 184);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(651, 32);
            this.tableLayoutPanel2.TabIndex = 27;
            // 
            // lblQtyFreezeValue
            // 
            this.lblQtyFreezeValue.AutoSize = true;
            this.lblQtyFreezeValue.Location = new System.Drawing.Point(67, 1);
            this.lblQtyFreezeValue.Name = "lblQtyFreezeValue";
            this.lblQtyFreezeValue.Size = new System.Drawing.Size(0, 13);
            this.lblQtyFreezeValue.TabIndex = 25;
            // 
            // lblStrtDateSI
            // 
            this.lblStrtDateSI.AutoSize = true;
            this.lblStrtDateSI.Location = new System.Drawing.Point(122, 1);
            this.lblStrtDateSI.Name = "lblStrtDateSI";
            this.lblStrtDateSI.Size = new System.Drawing.Size(49, 26);
            this.lblStrtDateSI.TabIndex = 0;
            this.lblStrtDateSI.Text = "BC Start Date  ";
            // 
            // lblPurposeValue
            // 
            this.lblPurposeValue.AutoSize = true;
            this.lblPurposeValue.Location = new System.Drawing.Point(526, 1);
            this.lblPurposeValue.Name = "lblPurposeValue";
            this.lblPurposeValue.Size = new System.Drawing.Size(0, 13);
            this.lblPurposeValue.TabIndex = 24;
            // 
            // lblPurposeSI
            // 
            this.lblPurposeSI.AutoSize = true;
            this.lblPurposeSI.Location = new System.Drawing.Point(447, 1);
            this.lblPurposeSI.Name = "lblPurposeSI";
            this.lblPurposeSI.Size = new System.Drawing.Size(58, 13);
            this.lblPurposeSI.TabIndex = 18;
            this.lblPurposeSI.Text = "Purpose    ";
            // 
            // lblQtyFreezeSI
            // 
            this.lblQtyFreezeSI.AutoSize = true;
            this.lblQtyFreezeSI.Location = new System.Drawing.Point(4, 1);
            this.lblQtyFreezeSI.Name = "lblQtyFreezeSI";
            this.lblQtyFreezeSI.Size = new System.Drawing.Size(53, 26);
            this.lblQtyFreezeSI.TabIndex = 12;
            this.lblQtyFreezeSI.Text = "Qty. Freeze%  ";
            // 
            // lblEndDateSI
            // 
            this.lblEndDateSI.AutoSize = true;
            this.lblEndDateSI.Location = new System.Drawing.Point(279, 1);
            this.lblEndDateSI.Name = "lblEndDateSI";
            this.lblEndDateSI.Size = new System.Drawing.Size(75, 13);
            this.lblEndDateSI.TabIndex = 20;
            this.lblEndDateSI.Text = "BC End Date  ";
            // 
            // lblRemarksValue
            // 
            this.lblRemarksValue.AutoSize = true;
            this.lblRemarksValue.Location = new System.Drawing.Point(462, 90);
            this.lblRemarksValue.Name = "lblRemarksValue";
            this.lblRemarksValue.Size = new System.Drawing.Size(0, 13);
            this.lblRemarksValue.TabIndex = 29;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(394, 90);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(55, 13);
            this.lblRemarks.TabIndex = 28;
            this.lblRemarks.Text = "Remarks :";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.90071F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.09929F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel1.Controls.Add(this.lblIssueStartDateValue, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMarketLotSI, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMarketLotValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPriceTickSI, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPriceTickValue, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblExDateSI, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFaceValueData, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblIssuedCapitalSI, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFaceValueSI, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblIssuedCapitalValue, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNDStartDate, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNDStartDateValue, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNDEndDate, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNDEndDateValue, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblIssueStartDate, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblExDateValue, 7, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 124);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.81967F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.18033F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(651, 62);
            this.tableLayoutPanel1.TabIndex = 26;
            // 
            // lblIssueStartDateValue
            // 
            this.lblIssueStartDateValue.AutoSize = true;
            this.lblIssueStartDateValue.Location = new System.Drawing.Point(526, 31);
            this.lblIssueStartDateValue.Name = "lblIssueStartDateValue";
            this.lblIssueStartDateValue.Size = new System.Drawing.Size(0, 13);
            this.lblIssueStartDateValue.TabIndex = 15;
            // 
            // lblMarketLotSI
            // 
            this.lblMarketLotSI.AutoSize = true;
            this.lblMarketLotSI.Location = new System.Drawing.Point(4, 1);
            this.lblMarketLotSI.Name = "lblMarketLotSI";
            this.lblMarketLotSI.Size = new System.Drawing.Size(43, 26);
            this.lblMarketLotSI.TabIndex = 0;
            this.lblMarketLotSI.Text = "Market Lot  ";
            // 
            // lblMarketLotValue
            // 
            this.lblMarketLotValue.AutoSize = true;
            this.lblMarketLotValue.Location = new System.Drawing.Point(68, 1);
            this.lblMarketLotValue.Name = "lblMarketLotValue";
            this.lblMarketLotValue.Size = new System.Drawing.Size(0, 13);
            this.lblMarketLotValue.TabIndex = 1;
            // 
            // lblPriceTickSI
            // 
            this.lblPriceTickSI.AutoSize = true;
            this.lblPriceTickSI.Location = new System.Drawing.Point(122, 1);
            this.lblPriceTickSI.Name = "lblPriceTickSI";
            this.lblPriceTickSI.Size = new System.Drawing.Size(61, 13);
            this.lblPriceTickSI.TabIndex = 4;
            this.lblPriceTickSI.Text = "Price Tick  ";
            // 
            // lblPriceTickValue
            // 
            this.lblPriceTickValue.AutoSize = true;
            this.lblPriceTickValue.Location = new System.Drawing.Point(199, 1);
            this.lblPriceTickValue.Name = "lblPriceTickValue";
            this.lblPriceTickValue.Size = new System.Drawing.Size(0, 13);
            this.lblPriceTickValue.TabIndex = 5;
            // 
            // lblExDateSI
            // 
            this.lblExDateSI.AutoSize = true;
            this.lblExDateSI.Location = new System.Drawing.Point(447, 1);
            this.lblExDateSI.Name = "lblExDateSI";
            this.lblExDateSI.Size = new System.Drawing.Size(48, 13);
            this.lblExDateSI.TabIndex = 22;
            this.lblExDateSI.Text = "Ex Date ";
            // 
            // lblFaceValueData
            // 
            this.lblFaceValueData.AutoSize = true;
            this.lblFaceValueData.Location = new System.Drawing.Point(68, 31);
            this.lblFaceValueData.Name = "lblFaceValueData";
            this.lblFaceValueData.Size = new System.Drawing.Size(0, 13);
            this.lblFaceValueData.TabIndex = 3;
            // 
            // lblIssuedCapitalSI
            // 
            this.lblIssuedCapitalSI.AutoSize = true;
            this.lblIssuedCapitalSI.Location = new System.Drawing.Point(279, 1);
            this.lblIssuedCapitalSI.Name = "lblIssuedCapitalSI";
            this.lblIssuedCapitalSI.Size = new System.Drawing.Size(79, 13);
            this.lblIssuedCapitalSI.TabIndex = 8;
            this.lblIssuedCapitalSI.Text = "Issued Capital  ";
            // 
            // lblFaceValueSI
            // 
            this.lblFaceValueSI.AutoSize = true;
            this.lblFaceValueSI.Location = new System.Drawing.Point(4, 31);
            this.lblFaceValueSI.Name = "lblFaceValueSI";
            this.lblFaceValueSI.Size = new System.Drawing.Size(37, 26);
            this.lblFaceValueSI.TabIndex = 2;
            this.lblFaceValueSI.Text = "Face Value ";
            // 
            // lblIssuedCapitalValue
            // 
            this.lblIssuedCapitalValue.AutoSize = true;
            this.lblIssuedCapitalValue.Location = new System.Drawing.Point(368, 1);
            this.lblIssuedCapitalValue.Name = "lblIssuedCapitalValue";
            this.lblIssuedCapitalValue.Size = new System.Drawing.Size(0, 13);
            this.lblIssuedCapitalValue.TabIndex = 9;
            // 
            // lblNDStartDate
            // 
            this.lblNDStartDate.AutoSize = true;
            this.lblNDStartDate.Location = new System.Drawing.Point(122, 31);
            this.lblNDStartDate.Name = "lblNDStartDate";
            this.lblNDStartDate.Size = new System.Drawing.Size(51, 26);
            this.lblNDStartDate.TabIndex = 6;
            this.lblNDStartDate.Text = "ND Start Date";
            // 
            // lblNDStartDateValue
            // 
            this.lblNDStartDateValue.AutoSize = true;
            this.lblNDStartDateValue.Location = new System.Drawing.Point(199, 31);
            this.lblNDStartDateValue.Name = "lblNDStartDateValue";
            this.lblNDStartDateValue.Size = new System.Drawing.Size(0, 13);
            this.lblNDStartDateValue.TabIndex = 7;
            // 
            // lblNDEndDate
            // 
            this.lblNDEndDate.Location = new System.Drawing.Point(279, 31);
            this.lblNDEndDate.Name = "lblNDEndDate";
            this.lblNDEndDate.Size = new System.Drawing.Size(79, 26);
            this.lblNDEndDate.TabIndex = 10;
            this.lblNDEndDate.Text = "ND End Date";
            // 
            // lblNDEndDateValue
            // 
            this.lblNDEndDateValue.AutoSize = true;
            this.lblNDEndDateValue.Location = new System.Drawing.Point(368, 31);
            this.lblNDEndDateValue.Name = "lblNDEndDateValue";
            this.lblNDEndDateValue.Size = new System.Drawing.Size(0, 13);
            this.lblNDEndDateValue.TabIndex = 11;
            // 
            // lblIssueStartDate
            // 
            this.lblIssueStartDate.AutoSize = true;
            this.lblIssueStartDate.Location = new System.Drawing.Point(447, 31);
            this.lblIssueStartDate.Name = "lblIssueStartDate";
            this.lblIssueStartDate.Size = new System.Drawing.Size(60, 26);
            this.lblIssueStartDate.TabIndex = 14;
            this.lblIssueStartDate.Text = "Issue Start Date";
            // 
            // lblScripName
            // 
            this.lblScripName.AutoSize = true;
            this.lblScripName.Location = new System.Drawing.Point(196, 70);
            this.lblScripName.Name = "lblScripName";
            this.lblScripName.Size = new System.Drawing.Size(68, 13);
            this.lblScripName.TabIndex = 25;
            this.lblScripName.Text = "Scrip Name :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 16);
            this.label2.TabIndex = 22;
            this.label2.Text = "Security Information";
            // 
            // lblExDateValue
            // 
            this.lblExDateValue.AutoSize = true;
            this.lblExDateValue.Location = new System.Drawing.Point(526, 1);
            this.lblExDateValue.Name = "lblExDateValue";
            this.lblExDateValue.Size = new System.Drawing.Size(0, 13);
            this.lblExDateValue.TabIndex = 23;
            // 
            // lblBCEndDateValue
            // 
            this.lblBCEndDateValue.AutoSize = true;
            this.lblBCEndDateValue.Location = new System.Drawing.Point(368, 1);
            this.lblBCEndDateValue.Name = "lblBCEndDateValue";
            this.lblBCEndDateValue.Size = new System.Drawing.Size(0, 13);
            this.lblBCEndDateValue.TabIndex = 26;
            // 
            // lblBCStartDateValue
            // 
            this.lblBCStartDateValue.AutoSize = true;
            this.lblBCStartDateValue.Location = new System.Drawing.Point(199, 1);
            this.lblBCStartDateValue.Name = "lblBCStartDateValue";
            this.lblBCStartDateValue.Size = new System.Drawing.Size(0, 13);
            this.lblBCStartDateValue.TabIndex = 27;
            // 
            // SecurityInformationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(697, 282);
            this.ContextMenuStrip = this.ctxtMenuSecurityInformation;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(707, 325);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(707, 250);
            this.Name = "SecurityInformationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Security Information";
            this.Load += new System.EventHandler(this.SecurityInformationForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SecurityInformationForm_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SecurityInformationForm_KeyDown);
            this.ctxtMenuSecurityInformation.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Handles the Load event of the Form control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SecurityInformationForm_Load(object sender, System.EventArgs e)
        {
            // Any exception here is logged under key "7", and the form still opens with whatever
            // was set before the failure.
            try
            {
                //Set the value to NSE for commodity exchanges
                if (!PreferencesController.PreferredExchange.Equals("NCDEX") && !PreferencesController.PreferredExchange.Equals("MCX"))
                {
                    // The exchange list holds only NSE and BSE, so a preferred exchange of NCDEX
                    // or MCX is replaced by NSE in the else branch.
                    this.cboExchSI.Text = PreferencesController.PreferredExchange;
                }
                else
                {
                    this.cboExchSI.Text = "NSE";
                }

                // packet stays null when there is no active child or when the child is neither a
                // Market Watch nor a Market Picture. In that case the boxes keep their defaults
                // and no lookup runs.
                IPacket packet = null;
                // MdiParent is assumed to be set before Load runs, because ActiveMdiChild is read
                // from it without a null check. It is also assumed that the active child is still
                // the window the user was using when this form was opened.
                Form childForm = this.MdiParent.ActiveMdiChild;

                // ActiveMdiChild can be null when no child window is active, for example when this
                // is the only window being opened.
                if (childForm != null)
                {
                    //to set the focus of that selected row from Market Watch Form
                    if (childForm is MarketWatchForm)
                    {
                        // Market Watch supplies its own selected row.
                        packet = ((MarketWatchForm)childForm).GetSelectedPacket();
                    }

                    //to set the focus of that selected row from Market Picture
                    if (childForm is MarketPicture)
                    {
                        // Market Picture has no per-window accessor here, so the application-wide
                        // SelectedPacket is used instead.
                        packet = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket;
                    }
                }

                // The packet's values fill the boxes first. SecurityInformationData then either
                // overwrites them with what the lookup found or blanks them all.
                if (packet != null)
                {
                    // The exchange is set before the code, symbol and series. A change of
                    // selection raises cboExchSI_SelectedIndexChanged, which blanks the symbol and
                    // the other fields, so setting it later would wipe the packet values.
                    this.cboExchSI.Text = packet.SourceName;
                    this.txtCodeSI.Text = packet.Umc;
                    this.txtSymbol.Text = packet.ShortName;
                    this.txtSeriesSI.Text = packet.Series;
                    // LongName is only provisional. A successful lookup replaces it with
                    // COMPANYNAME, and a failed one blanks it.
                    this.lblScripNameValue.Text = packet.LongName;
                    // All four values are passed, so NSE and other exchanges can match on code,
                    // symbol and series together. The result is ignored, so Load shows no warning
                    // when the scrip is not found.
                    SecurityInformationData(this.cboExchSI.Text, this.txtCodeSI.Text, this.txtSymbol.Text, this.txtSeriesSI.Text);
                }

                // Customization is skipped when restoring from a workspace, because
                // LoadWorkspaceDetails applies its own saved layout.
                if (!_isLoadingFromWorkspace)
                {
                    //Customization
                    string exchangeName = "SecurityInformationForm";
                    // The second argument is false. The same name string is then kept in Tag.
                    this.formCustomize(exchangeName, false);
                    this.Tag = exchangeName;
                    //End Customization
                }
                // Keeps the Title Bar menu check in step with the current border, because the
                // designer sets it checked regardless of the border.
                if (this.FormBorderStyle != FormBorderStyle.None)
                {
                    this.titleBarToolStripMenuItem.Checked = true;
                }
                else
                {
                    this.titleBarToolStripMenuItem.Checked = false;
                }

                // Called last, after the fields are filled, with the list of every open form.
                ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("SecurityInformationForm_Load", ex, strMessageString + "7");
            }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the txtCodeSI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void txtCodeSI_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Errors here are logged under key "1". The key press itself still goes through.
            try
            {
                // Tab out of a non-empty code box runs a lookup by code only, passing null for
                // symbol and series. It does so only when the code or the symbol differs,
                // case-insensitively, from the values remembered by the Leave and KeyDown
                // handlers, so tabbing again over the same scrip does not repeat the lookup or the
                // warning.
                if (e.KeyCode == Keys.Tab && this.txtCodeSI.Text.Trim().Length != 0)
                {
                    // Example: if the remembered code is "500325" and the box holds "500325", and
                    // the symbol box matches the remembered symbol, the lookup is skipped. A blank
                    // remembered code or symbol always forces the lookup.
                    if (this._CurrentCode == null || this._CurrentCode.Trim().Length <= 0
                        || !this.txtCodeSI.Text.ToUpper().Equals(this._CurrentCode.ToUpper())
                        || this._CurrentSymbol == null || this._CurrentSymbol.Trim().Length <= 0
                        || !this.txtSymbol.Text.ToUpper().Equals(this._CurrentSymbol.ToUpper()))
                    {
                        // On success the lookup rewrites the symbol and series boxes from its
                        // result, so later comparisons see the found values.
                        bool isValid = SecurityInformationData(this.cboExchSI.Text, this.txtCodeSI.Text, null, null);

                        // A failed lookup has already blanked every input box, including the code
                        // just typed, before this warning is shown.
                        if (!isValid)
                        {
                            //Invalid or Blank
                            CommonUtility.ShowMessage("Scrip Code Does Not Exist", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtCodeSI_PreviewKeyDown", ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the txtSecurityInformation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void txtSecurityInformation_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Errors here are logged under key "2".
            try
            {
                // Tab with an empty symbol clears everything. Otherwise a lookup by symbol and
                // series runs, but only when either differs from the remembered values.
                if (e.KeyCode == Keys.Tab)
                {
                    // Only a symbol that is non-empty after trimming starts a lookup.
                    if (this.txtSymbol.Text.Trim().Length != 0)
                    {
                        // The series is trimmed before the lookup, but the symbol is passed as
                        // typed.
                        string series = this.txtSeriesSI.Text.Trim();
                        //to add instrument to the fields
                        if (this._CurrentSymbol == null || this._CurrentSymbol.Trim().Length <= 0
                        || !this.txtSymbol.Text.ToUpper().Equals(this._CurrentSymbol.ToUpper())
                        || this._CurrentSeries == null || this._CurrentSeries.Trim().Length <= 0
                        || !this.txtSeriesSI.Text.ToUpper().Equals(this._CurrentSeries.ToUpper()))
                        {
                            // The code is passed as null, so a code left over from an earlier
                            // scrip does not constrain the match.
                            bool isValid = SecurityInformationData(this.cboExchSI.Text, null, this.txtSymbol.Text, series);

                            if (!isValid)
                            {
                                // As with the code box, the inputs are already blank by the time
                                // this message shows.
                                CommonUtility.ShowMessage("Invalid Security", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                    }
                    else
                    {
                        // ClearFields empties the code and series boxes as well, leaving only the
                        // exchange selection.
                        ClearFields();
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtSecurityInformation_PreviewKeyDown", ex, strMessageString + "2");
            }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the txtSeries control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void txtSeries_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Errors here are logged under key "3".
            try
            {
                // Tab with an empty series does nothing, so the details already shown stay on
                // screen.
                if (e.KeyCode == Keys.Tab && this.txtSeriesSI.Text.Trim().Length != 0)
                {
                    // Only the series is compared here. A changed symbol with the same series does
                    // not start a lookup from this box.
                    if (this._CurrentSeries == null || this._CurrentSeries.Trim().Length <= 0
                        || !this.txtSeriesSI.Text.ToUpper().Equals(this._CurrentSeries.ToUpper()))
                    {
                        // Unlike the symbol handler, this passes the series untrimmed, and the
                        // code is passed as null.
                        bool isValid = SecurityInformationData(this.cboExchSI.Text, null, this.txtSymbol.Text, this.txtSeriesSI.Text);

                        if (!isValid)
                        {
                            // The warning follows the blanking done by the failed lookup.
                            CommonUtility.ShowMessage("Series/Group does not exist !", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtSeries_PreviewKeyDown", ex, strMessageString + "3");
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the txtCodeSI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtCodeSI_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Errors here are logged under key "4".
            try
            {
                //Ascii value of 8 means backspace
                if ((e.KeyChar < '0' || e.KeyChar > '9') & (e.KeyChar != 8))
                {
                    // Rejects every typed character except the digits 0 to 9 and backspace.
                    // KeyPress sees only typed characters, so text set from code, such as the
                    // lookup's TOKEN, is not filtered.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtCodeSI_KeyPress", ex, strMessageString + "4");
            }
        }

        /// <summary>
        /// Handles the Click event of the titleBarToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void titleBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Errors here are logged under key "5".
            try
            {
                // The item is CheckOnClick, so Checked already holds the new state when Click
                // runs.
                if (this.titleBarToolStripMenuItem.Checked)
                {
                    // Turning the title bar back on gives a Sizable border, not the designer's
                    // Fixed3D, so hiding and then showing it changes the border style.
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                }
                else
                {
                    // None removes the caption. Escape and the context menu still work, because
                    // KeyPreview is on and the menu belongs to the form.
                    this.FormBorderStyle = FormBorderStyle.None;
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("titleBarToolStripMenuItem_Click", ex, strMessageString + "5");
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboExchSI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboExchSI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler also runs when code sets cboExchSI.Text to a different item, as Load
            // and SecurityInformationData do.
            try
            {
                // Changing the exchange blanks the symbol and every displayed value, so details
                // from one exchange are never shown against another.
                this.txtSymbol.Text = "";
                // ClearFields empties the code and series boxes as well as every value label.
                ClearFields();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("cboExchSI_SelectedIndexChanged", ex, strMessageString + "6");
            }
        }

        /// <summary>
        /// Handles the Click event of the customizeToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void customizeToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            //Customize the Theme and Fonts
            try
            {
                // Passes both the form name and the instance. The CustomizeDO-based Customize
                // method on this form is empty.
                Controllers.CommonServiceUtility.OpenCustomizeDialog(this.Name, this);
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("OpenCustomizeDialog", ex, strMessageString + "8");
            }
        }

        /// <summary>
        /// Applies the given customization settings.
        /// </summary>
        /// <param name="customizeDO">Instance of CustomizeDO</param>
        public void Customize(CustomizeDO customizeDO)
        {

        }

        /// <summary>
        /// Retrieves the colors and loads on to the form on the application start.
        /// </summary>
        public void GetColors()
        {

        }

        /// <summary>
        /// Retrieves the fonts and loads on to the form on the application start.
        /// </summary>
        public void GetFonts()
        {

        }
        #endregion

        /// <summary>
        /// Remembers the current code, symbol and series when the symbol box is left.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            // The three Leave handlers take the same snapshot. Whichever box loses focus last
            // decides the remembered code, symbol and series.
            try
            {
                // Values are trimmed here. The Tab handlers compare them against untrimmed box
                // text, so a box with a trailing space differs from its remembered value and
                // triggers a lookup.
                this._CurrentCode = this.txtCodeSI.Text.Trim();
                this._CurrentSymbol = this.txtSymbol.Text.Trim();
                this._CurrentSeries = this.txtSeriesSI.Text.Trim();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtSymbol_Leave", ex, strMessageString + "10");
            }
        }

        /// <summary>
        /// Same snapshot as the symbol and code Leave handlers. Errors are logged under key "11".
        /// </summary>
        private void txtSeriesSI_Leave(object sender, EventArgs e)
        {
            try
            {
                this._CurrentCode = this.txtCodeSI.Text.Trim();
                this._CurrentSymbol = this.txtSymbol.Text.Trim();
                this._CurrentSeries = this.txtSeriesSI.Text.Trim();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtSeriesSI_Leave", ex, strMessageString + "11");
            }
        }

        /// <summary>
        /// Same snapshot again. Errors are logged under key "12".
        /// </summary>
        private void txtCodeSI_Leave(object sender, EventArgs e)
        {
            try
            {
                this._CurrentCode = this.txtCodeSI.Text.Trim();
                this._CurrentSymbol = this.txtSymbol.Text.Trim();
                this._CurrentSeries = this.txtSeriesSI.Text.Trim();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtCodeSI_Leave", ex, strMessageString + "12");
            }
        }

        /// <summary>
        /// KeyDown runs before the key changes the text, so this stores the code as it was before
        /// this key. For example, with "50" in the box, typing "0" stores "50".
        /// </summary>
        private void txtCodeSI_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the code is refreshed here, so the remembered symbol and series keep their
                // last Leave values.
                this._CurrentCode = this.txtCodeSI.Text.Trim();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtCodeSI_KeyDown", ex, strMessageString + "13");
            }
        }

        /// <summary>
        /// Errors here are logged under key "14".
        /// </summary>
        private void txtSeriesSI_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete or Backspace in the series box clears the code, series and every
                // displayed value, so the details never stay on screen for a series being edited.
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    ClearFields();
                }
                // This runs after any ClearFields call, so after Delete or Backspace the
                // remembered series becomes empty, and the next Tab with a series typed always
                // runs a lookup.
                this._CurrentSeries = this.txtSeriesSI.Text.Trim();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtSeriesSI_KeyDown", ex, strMessageString + "14");
            }
        }

        /// <summary>
        /// Runs twice per key because the handler is attached twice. Like the code handler, it
        /// stores the text as it was before the key takes effect.
        /// </summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the symbol is refreshed. The remembered code and series are left as they
                // were.
                this._CurrentSymbol = this.txtSymbol.Text.Trim();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("txtSymbol_KeyDown", ex, strMessageString + "15");
            }
        }

        /// <summary>
        /// Event to Close the Form when Escape is PRessed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SecurityInformationForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled. Other keys continue to the focused control.
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview is enabled, so Escape closes the form even while a text box has
                // focus.
                this.Close();
            }
        }

       

        /// <summary>
        /// Errors here are logged under key "16".
        /// </summary>
        private void SecurityInformationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The border is reset to Sizable on close.
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("SecurityInformationForm_FormClosed", ex, strMessageString + "16");
            }
        }



        #region Workspace Code

        /// <summary>
        /// Summary description for Saving form Details.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // Sizes and positions are stored as boxed ints and the border as a boxed
            // FormBorderStyle. LoadWorkspaceDetails reads back every key except Series.
            Hashtable controlConfiguration =
                new Hashtable
                {
                    {"Exchange", this.cboExchSI.Text},
                    {"Code", this.txtCodeSI.Text},
                    {"Symbol", this.txtSymbol.Text},
                    {"Series", this.txtSeriesSI.Text},
                    {"SizeWidth", this.Size.Width},
                    {"SizeHeight", this.Size.Height},
                    {"TitleBar", this.FormBorderStyle},
                    {"Top", this.Top},
                    {"Left",this.Left}
                };

            // The caller owns the returned table, and a new table is built on each call.
            return controlConfiguration;
        }

        /// <summary>
        /// Summary description for Loading form Details.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Must come before Show, because Show raises Load, which reads this flag.
            _isLoadingFromWorkspace = true;
            // MdiParent is set before Show, because the Load handler reads
            // MdiParent.ActiveMdiChild without a null check.
            this.MdiParent = mainFormInstance;
            // Show raises Load while _isLoadingFromWorkspace is already true, so the Load handler
            // skips the default customization. The saved size, position and border style are
            // applied after Show, so they replace whatever Load set.
            this.Show();

            // Both dimensions are needed. A table with only one of them leaves the size unchanged.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                // Convert.ToInt32 accepts the boxed int written by SaveWorkspaceDetails and also a
                // numeric string.
                int width = Convert.ToInt32(wspTable["SizeWidth"]);
                int height = Convert.ToInt32(wspTable["SizeHeight"]);
                this.Size = new System.Drawing.Size(width, height);
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                // The stored value is the enum boxed by SaveWorkspaceDetails, so this cast relies
                // on the table holding a FormBorderStyle, not an int or a string. A value of None
                // also clears the Title Bar menu check below.
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }

            // Keeps the menu check consistent with the border just restored, or with the one Load
            // left when TitleBar is absent.
            if (this.FormBorderStyle != FormBorderStyle.None)
            {
                this.titleBarToolStripMenuItem.Checked = true;
            }
            else
            {
                this.titleBarToolStripMenuItem.Checked = false;
            }

            // An Exchange entry with neither Code nor Symbol is ignored, so the combo keeps the
            // value Load gave it.
            if (wspTable.ContainsKey("Exchange"))
            {
                if (wspTable.ContainsKey("Code") || wspTable.ContainsKey("Symbol"))
                {
                    // The exchange is set before the code and symbol, because a change of
                    // selection runs ClearFields and blanks the symbol, code and series boxes.
                    this.cboExchSI.Text = (string)wspTable["Exchange"];
                    // Hashtable returns null for an absent key, and the cast of null to string is
                    // allowed. A table with Symbol but no Code therefore sets the code box to
                    // null, which a TextBox shows as empty.
                    this.txtCodeSI.Text = (string)wspTable["Code"];
                    // An absent Symbol key gives null here, in the same way as Code above.
                    this.txtSymbol.Text = (string)wspTable["Symbol"];
                

                    // The lookup runs when either code or symbol is set. Series is passed as null,
                    // so the lookup resolves the scrip from exchange with code and/or symbol
                    // alone, and the saved series is ignored.
                    if (!this.txtSymbol.Text.Equals(String.Empty) || !this.txtCodeSI.Text.Equals(String.Empty))
                    {
                        // The result is ignored, so a saved scrip that no longer resolves leaves
                        // blank fields and shows no message.
                        SecurityInformationData(this.cboExchSI.Text, this.txtCodeSI.Text, this.txtSymbol.Text, null);
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the security information of the given scrip.
        /// </summary>
        public void AddScrip(String sourceName, String scripCode, String Umc, String shortName, String longName)
        {
            // The code lookup uses Umc. The scripCode and longName arguments are not used.
            SecurityInformationData(sourceName, Umc, shortName, null);
        }

        /// <summary>
        /// Gives a date field of the lookup result as dd/MM/yyyy, or an empty string when the
        /// field is empty. An unparsable value throws.
        /// </summary>
        private static string LookUpDateText(ExternalFields scriptLookUpFields, string fieldName)
        {
            // The field object is turned into text first, so the same empty-string test works
            // whatever type the lookup returns.
            string value = scriptLookUpFields.GetFieldValue(fieldName).ToString();
            // Parsing uses the current culture, and the "/" in the format is the culture's date
            // separator, so the output matches dd/MM/yyyy only where that separator is a slash.
            return string.IsNullOrEmpty(value) ? string.Empty : Convert.ToDateTime(value).ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Updates the form with Security Information
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="ScripCode">Scrip Code</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="Series">Series</param>
        private bool SecurityInformationData(String Exchange, String ScripCode, String Symbol, String Series)
        {
            // Holds the lookup result. It is null when nothing matched and otherwise is read field
            // by field by name.
            ExternalFields scriptLookUpFields;

            // NSE uses the short lookup overload. Every other exchange goes through the long
            // overload with instrument group "E", so the lookup asks for equities only.
            if (Exchange.ToUpper().ToString().Equals("NSE"))
            {
                //For NSE
                scriptLookUpFields = Framework.Services.LookUpService.GetLookUpValue(Exchange, ScripCode, Symbol, Series, true);
            }
            else
            {
                //For other exchanges
                scriptLookUpFields = Framework.Services.LookUpService.GetLookUpValue(Exchange, "E", ScripCode, Symbol, Series, null, null, null, null, null, true);
            }

            // A result is accepted only when its InstrumentGroup is "E". A non-equity match falls
            // through to the blanking branch and returns false, the same as no match.
            if (scriptLookUpFields != null && scriptLookUpFields.GetFieldValue("InstrumentGroup").ToString().Equals("E"))
            {
                // Setting the combo to a different exchange raises SelectedIndexChanged and runs
                // ClearFields. That happens here before any label or box is filled, so the clear
                // cannot wipe the new values.
                this.cboExchSI.Text = Exchange;
                // The scrip name label shows COMPANYNAME, replacing the LongName Load may have put
                // there.
                this.lblScripNameValue.Text = scriptLookUpFields.GetFieldValue("COMPANYNAME").ToString();
                // The tick is round-tripped through double, so "0.0500" is shown as "0.05".
                // Conversion uses the current culture.
                this.lblPriceTickValue.Text = Convert.ToDouble(scriptLookUpFields.GetFieldValue("TICKSIZE").ToString()).ToString();
                // Lot size and ISIN are shown exactly as returned.
                this.lblMarketLotValue.Text = scriptLookUpFields.GetFieldValue("LOTSIZE").ToString();
                this.lblISINValue.Text = scriptLookUpFields.GetFieldValue("ISINCODE").ToString();
                // Only NDEDATE is tested. NDSDATE is converted whenever NDEDATE is non-empty.
                if (!string.IsNullOrEmpty(scriptLookUpFields.GetFieldValue("NDEDATE").ToString()))
                {
                    this.lblNDEndDateValue.Text = Convert.ToDateTime(scriptLookUpFields.GetFieldValue("NDEDATE").ToString()).ToString("dd/MM/yyyy");
                    this.lblNDStartDateValue.Text = Convert.ToDateTime(scriptLookUpFields.GetFieldValue("NDSDATE").ToString()).ToString("dd/MM/yyyy");
                }
                else
                {
                    this.lblNDEndDateValue.Text = string.Empty;
                    this.lblNDStartDateValue.Text = string.Empty;
                }
                // Holds the face value before it is formatted to two decimals.
                double faceValue;
                // Checks that the text is non-empty before converting it.
                if (scriptLookUpFields.GetFieldValue("FaceValue").ToString().Length != 0)
                {
                    // An empty face value is shown as 0.00 instead of failing to convert. For
                    // example, "10" is shown as "10.00".
                    faceValue = Convert.ToDouble(scriptLookUpFields.GetFieldValue("FaceValue").ToString());
                }
                else
                {
                    faceValue = 0.0;
                }
                // "F2" gives two decimals in the current culture. For example, 5.5 is shown as
                // "5.50".
                this.lblFaceValueData.Text = faceValue.ToString("F2");
                
                // The freeze percent is shown exactly as returned, with no "%" added.
                this.lblQtyFreezeValue.Text = scriptLookUpFields.GetFieldValue("FREEZEPERCENT").ToString();
                // Fetched once for the length test and fetched again when it is cut.
                string strIssueCapital = scriptLookUpFields.GetFieldValue("IssueCapital").ToString();
                // Issued capital is cut to its first 10 characters so it fits the table cell. For
                // example, "123456789012" is shown as "1234567890". Strings of 10 characters or
                // fewer are shown unchanged.
                if (strIssueCapital.Length > 10 && !strIssueCapital.Equals(String.Empty))
                {
                    this.lblIssuedCapitalValue.Text = scriptLookUpFields.GetFieldValue("IssueCapital").ToString().Substring(0, 10);
                }
                else
                {
                    this.lblIssuedCapitalValue.Text = strIssueCapital;
                }

                // The book closure start and end dates and the expiry date are shown blank when
                // empty, like the ND dates above. An unparsable value throws
                // here, and the exception reaches the caller's catch.
                this.lblBCStartDateValue.Text = LookUpDateText(scriptLookUpFields, "BOOKCLSSTARTDATE");
                // Same helper, same blank-or-dd/MM/yyyy rule as the book closure start date.
                this.lblBCEndDateValue.Text = LookUpDateText(scriptLookUpFields, "BOOKCLSENDDATE");
                // EXPIRYDATE fills the label captioned "Ex Date".
                this.lblExDateValue.Text = LookUpDateText(scriptLookUpFields, "EXPIRYDATE");
               

                // This compare is case-sensitive, while the overload choice above upper-cases
                // first. An exchange of "nse" would use the NSE lookup but take the non-NSE
                // display branch.
                if (Exchange.Equals("NSE"))
                {
                    // Only NSE shows the instrument type from the lookup and an issue start date.
                    this.lblInstrumentTypeValue.Text = scriptLookUpFields.GetFieldValue("InstrumentType").ToString();

                    this.lblIssueStartDateValue.Text = LookUpDateText(scriptLookUpFields, "ISSUESTARTDATE");
                    // NSE shows no ND flag and no margin.
                    this.lblNDFlagValue.Text = string.Empty;
                    this.lblmargin.Text = string.Empty;
                }
                else
                {
                    // Read only for non-NSE exchanges.
                    string ndFlag = scriptLookUpFields.GetFieldValue("NDFLAG").ToString();
                    // The ND flag is inverted for display: "0" is shown as "Y" and "1" as "N". Any
                    // other value leaves the label blank.
                    if (ndFlag.Equals("0"))
                    {
                        this.lblNDFlagValue.Text = "Y";
                    }
                    else if (ndFlag.Equals("1"))
                    {
                        this.lblNDFlagValue.Text = "N";
                    }
                    else
                    {
                        this.lblNDFlagValue.Text = "";
                    }
                    // The raw margin is written first and then replaced when it is empty or "0".
                    this.lblmargin.Text = scriptLookUpFields.GetFieldValue("MarginPercentage").ToString();
                    // An empty or "0" margin is shown as "0.00 %". Any other value is shown
                    // exactly as the lookup returned it, with no percent sign added.
                    if (this.lblmargin.Text == "" || this.lblmargin.Text.Equals("0"))
                    {
                        this.lblmargin.Text = "0.00 %";
                    }

                    
                    // Fixed text for every non-NSE exchange, consistent with the lookup accepting
                    // only group "E".
                    this.lblInstrumentTypeValue.Text = "Equity";
                    // This blank is later turned into "0.00" by the check below, so non-NSE
                    // exchanges always show "0.00" here.
                    this.lblIssueStartDateValue.Text = string.Empty;
                }


                // The purposes are joined with commas in the fixed order EGM, AGM, INTEREST,
                // BONUS, RIGHTS, DIVIDENDS. For example, AGM and DIVIDENDS both true gives
                // "AGM,DIVIDENDS". A comma is added only when something is already present, so the
                // text never starts with one. When no flag is true the text is empty.
                string msgPurpose = String.Empty;


                // Both sides are upper-cased, so "true", "True" and "TRUE" all match. Any other
                // text, including "1", counts as false.
                if (scriptLookUpFields.GetFieldValue("EGM").ToString().ToUpper() == "True".ToUpper())
                {
                    msgPurpose = "EGM";
                }
                if (scriptLookUpFields.GetFieldValue("AGM").ToString().ToUpper() == "True".ToUpper())
                {

                    if (!msgPurpose.Equals(String.Empty))
                        msgPurpose += ",";
                    msgPurpose += "AGM";
                }
                if (scriptLookUpFields.GetFieldValue("INTEREST").ToString().ToUpper() == "True".ToUpper())
                {
                    if (!msgPurpose.Equals(String.Empty))
                        msgPurpose += ",";
                    msgPurpose += "INTEREST";
                }
                if (scriptLookUpFields.GetFieldValue("BONUS").ToString().ToUpper() == "True".ToUpper())
                {
                    if (!msgPurpose.Equals(String.Empty))
                        msgPurpose += ",";
                    msgPurpose += "BONUS";
                }
                if (scriptLookUpFields.GetFieldValue("RIGHTS").ToString().ToUpper() == "True".ToUpper())
                {
                    if (!msgPurpose.Equals(String.Empty))
                        msgPurpose += ",";
                    msgPurpose += "RIGHTS";
                }
                if (scriptLookUpFields.GetFieldValue("DIVIDENDS").ToString().ToUpper() == "True".ToUpper())
                {
                    if (!msgPurpose.Equals(String.Empty))
                        msgPurpose += ",";
                    msgPurpose += "DIVIDENDS";
                }
                // Empty when no purpose flag was true.
                this.lblPurposeValue.Text = msgPurpose;
                // Remarks are shown exactly as returned.
                this.lblRemarksValue.Text = scriptLookUpFields.GetFieldValue("REMARKS").ToString();

                // Any blank issue start date, from an NSE field that was empty or from the non-NSE
                // branch, is shown as "0.00".
                if (this.lblIssueStartDateValue.Text == "")
                    this.lblIssueStartDateValue.Text = "0.00";

                // The input boxes are overwritten with the values found by the lookup, so the
                // code, symbol and series fields show what was actually found rather than what was
                // typed.
                this.txtSymbol.Text = scriptLookUpFields.GetFieldValue("ShortName").ToString();
                // The code box receives TOKEN, which can differ from the code that was typed.
                this.txtCodeSI.Text = scriptLookUpFields.GetFieldValue("TOKEN").ToString();
                this.txtSeriesSI.Text = scriptLookUpFields.GetFieldValue("SERIES").ToString();
                // GROUP, when not empty, is written after SERIES into the same box, so the value
                // shown is GROUP when present.
                if (scriptLookUpFields.GetFieldValue("GROUP").ToString().Length != 0)
                    this.txtSeriesSI.Text = scriptLookUpFields.GetFieldValue("GROUP").ToString();

                // The boxes now hold the lookup's values. The remembered fields are updated only
                // when the boxes later raise Leave or KeyDown.
                return true;

            }

            // On no match or a non-equity match, the displayed values and all three input boxes
            // are blanked before returning false. The ISIN and ND flag labels are not cleared on
            // this path.
            this.lblInstrumentTypeValue.Text = string.Empty;
            // The failure path clears most value labels, much as ClearFields does, except that
            // ISIN and the ND flag keep what a previous match set.
            this.lblScripNameValue.Text = string.Empty;
            this.lblPriceTickValue.Text = string.Empty;
            this.lblMarketLotValue.Text = string.Empty;
            this.lblExDateValue.Text = string.Empty;
            this.lblNDEndDateValue.Text = string.Empty;
            this.lblNDStartDateValue.Text = string.Empty;
            this.lblFaceValueData.Text = string.Empty;
            this.lblIssuedCapitalValue.Text = string.Empty;
            this.lblQtyFreezeValue.Text = string.Empty;
            this.lblmargin.Text = string.Empty;
            this.lblBCStartDateValue.Text = string.Empty;
            this.lblBCEndDateValue.Text = string.Empty;
            this.lblPurposeValue.Text = string.Empty;
            this.lblIssueStartDateValue.Text = string.Empty;
            // The symbol box is blanked too, unlike ClearFields. The next Leave therefore
            // remembers empty values, and the next Tab with new text always runs a lookup.
            this.txtSymbol.Text = string.Empty;
            this.txtCodeSI.Text = string.Empty;
            this.txtSeriesSI.Text = string.Empty;
            this.txtSeriesSI.Text = string.Empty;
            this.txtSeriesSI.Text = string.Empty;
            this.lblRemarksValue.Text = string.Empty;

            // Callers use false to show their own warning. Load and LoadWorkspaceDetails ignore
            // it.
            return false;


        }

        /// <summary>
        /// Clears the values displayed in form
        /// </summary>
        private void ClearFields()
        {
            //clear the Code
            this.txtCodeSI.Text = "";
            //clear the Series
            this.txtSeriesSI.Text = "";
            // ClearFields leaves the symbol box and the exchange selection unchanged. Callers
            // blank the symbol themselves where needed, as the exchange handler does.
            this.lblMarketLotValue.Text = "";
            this.lblFaceValueData.Text = "";
            this.lblPriceTickValue.Text = "";
            this.lblNDStartDateValue.Text = "";
            this.lblIssuedCapitalValue.Text = "";
            this.lblNDEndDateValue.Text = "";
            this.lblQtyFreezeValue.Text = "";
            this.lblIssueStartDateValue.Text = "";
            this.lblmargin.Text = "";
            this.lblScripNameValue.Text = "";
            // Unlike the lookup's failure path, this clears the ISIN and the ND flag as well.
            this.lblISINValue.Text = "";
            this.lblInstrumentTypeValue.Text = "";
            this.lblBCStartDateValue.Text = "";
            this.lblBCEndDateValue.Text = "";
            this.lblExDateValue.Text = "";
            this.lblPurposeValue.Text = "";
            this.lblRemarksValue.Text = "";
            // The remembered code, symbol and series are not reset here. They change only through
            // the Leave and KeyDown handlers.
            this.lblNDFlagValue.Text = "";


        }


        #endregion

    }
}
