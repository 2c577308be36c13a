using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaDor;
using EltaDor.Framework;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Controllers;
using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Controllers;
using EltaDor.DAL;
using EltaDor.UI.Forms.View;
using EltaDor.UI.CustomControls;
namespace EltaDor.UI.Forms.View
{
    public class ContractInformationForm : BaseForm, ICustomize, IWorkspace, ISecurityToolbar
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the context menu, which is created with this container, so disposing the container
        /// in Dispose also releases the menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblExchCF;
        private System.Windows.Forms.Label lbllblInstrumentTypeCI;
        private System.Windows.Forms.Label lblCodeCI;
        private System.Windows.Forms.Label lblInstrumentNameCI;
        private System.Windows.Forms.Label lblSymbolCI;
        private System.Windows.Forms.Label lblExpiryDateCI;
        private System.Windows.Forms.Label lblStrikePriceCI;
        private System.Windows.Forms.Label lblOptTypeCI;
        private System.Windows.Forms.ComboBox cboExchangeCI;
        private System.Windows.Forms.ComboBox cboInstrTypeCI;
        private System.Windows.Forms.ComboBox cboExpiryDateCI;
        private System.Windows.Forms.TextBox txtCodeCI;
        private System.Windows.Forms.TextBox txtInstrNameCI;
        private System.Windows.Forms.TextBox txtSymbolCI;
        /// <summary>
        /// The strike and option-type drop-downs start disabled; the exchange and type handlers
        /// enable them when options can be chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStrikePriceCI;
        private System.Windows.Forms.ComboBox cboOptTypeCI;
        private System.Windows.Forms.Label lblSecurityNameCI;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuContractInformation;
        private System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpContractInformation;
        private System.Windows.Forms.Label lblDeliveryUnitCI;
        private System.Windows.Forms.Label lblPriceQuotationCI;
        private System.Windows.Forms.Label lblQtyUnitCI;
        private System.Windows.Forms.Label lblRangeCI;
        private System.Windows.Forms.Label lblULAssetCI;
        private System.Windows.Forms.Label lblPriceTickCI;
        private System.Windows.Forms.Label lblMarginCI;
        private System.Windows.Forms.Label lblMarketLotCI;
        private System.Windows.Forms.GroupBox grpContract;
        private System.Windows.Forms.Label lblMaxOrderCI;
        private System.Windows.Forms.Label lblMaxSizeCI;
        private System.Windows.Forms.Label lblExDateCI;
        private System.Windows.Forms.Label lblExpMultiplierCI;
        private System.Windows.Forms.Label lblIPDateCI;
        private System.Windows.Forms.Label lblCorpAdjCI;
        private System.Windows.Forms.Label lblMaturityCI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// The labels ending in Value are the ones the lookup and ClearFields write; the other
        /// labels are fixed captions set only in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label lblQtyUnitValue;
        private System.Windows.Forms.Label lblMarginValue;
        private System.Windows.Forms.Label lblULAssetValue;
        private System.Windows.Forms.Label lblDeliveryUnitValue;
        private System.Windows.Forms.Label lblPriceQuotationValue;
        private System.Windows.Forms.Label lblRangeValue;
        private System.Windows.Forms.Label lblPriceTickValue;
        private System.Windows.Forms.Label lblMarketLotValue;
        private System.Windows.Forms.Label lblExpMultiplierValue;
        private System.Windows.Forms.Label lblMaxOrderValue;
        private System.Windows.Forms.Label lblMaxSizeValue;
        private System.Windows.Forms.Label lblExDateValue;
        private System.Windows.Forms.Label lblIpDateValue;
        private System.Windows.Forms.Label lblCorpAdjValue;
        private System.Windows.Forms.Label lblMaturityValue;
        private System.Windows.Forms.Label lblSecurityNameValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblAdditionalMargin;
        private System.Windows.Forms.Label lblExposureMargin;
        private System.Windows.Forms.Label lblExposureMarginValue;
        private System.Windows.Forms.Label lblAdditionalMarginValue;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose; with disposing false, managed
            // objects are left alone and only the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, places it, and wires the event handlers the rest of the form
        /// depends on. Layout is suspended while the group boxes and two table panels are filled,
        /// and resumed at the end. Settings the handlers rely on: the name box upper-cases input
        /// and takes at most 6 characters, and the symbol box upper-cases and takes at most 10. All
        /// five drop-downs accept only listed items. KeyPreview is on so the form sees Escape, and
        /// one context menu serves both the form and the upper group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblExchCF = new System.Windows.Forms.Label();
            this.lbllblInstrumentTypeCI = new System.Windows.Forms.Label();
            this.lblCodeCI = new System.Windows.Forms.Label();
            this.lblInstrumentNameCI = new System.Windows.Forms.Label();
            this.lblSymbolCI = new System.Windows.Forms.Label();
            this.lblExpiryDateCI = new System.Windows.Forms.Label();
            this.lblStrikePriceCI = new System.Windows.Forms.Label();
            this.lblOptTypeCI = new System.Windows.Forms.Label();
            this.cboExchangeCI = new System.Windows.Forms.ComboBox();
            this.cboInstrTypeCI = new System.Windows.Forms.ComboBox();
            this.cboExpiryDateCI = new System.Windows.Forms.ComboBox();
            this.txtCodeCI = new System.Windows.Forms.TextBox();
            this.txtInstrNameCI = new System.Windows.Forms.TextBox();
            this.txtSymbolCI = new System.Windows.Forms.TextBox();
            this.cboStrikePriceCI = new System.Windows.Forms.ComboBox();
            this.cboOptTypeCI = new System.Windows.Forms.ComboBox();
            this.lblSecurityNameCI = new System.Windows.Forms.Label();
            this.ctxtMenuContractInformation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpContractInformation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblExposureMarginValue = new System.Windows.Forms.Label();
            this.lblAdditionalMarginValue = new System.Windows.Forms.Label();
            this.lblQtyUnitValue = new System.Windows.Forms.Label();
            this.lblULAssetValue = new System.Windows.Forms.Label();
            this.lblMarketLotValue = new System.Windows.Forms.Label();
            this.lblMarginValue = new System.Windows.Forms.Label();
            this.lblRangeValue = new System.Windows.Forms.Label();
            this.lblPriceTickValue = new System.Windows.Forms.Label();
            this.lblDeliveryUnitValue = new System.Windows.Forms.Label();
            this.lblPriceQuotationValue = new System.Windows.Forms.Label();
            this.lblMarginCI = new System.Windows.Forms.Label();
            this.lblULAssetCI = new System.Windows.Forms.Label();
            this.lblDeliveryUnitCI = new System.Windows.Forms.Label();
            this.lblPriceQuotationCI = new System.Windows.Forms.Label();
            this.lblQtyUnitCI = new System.Windows.Forms.Label();
            this.lblPriceTickCI = new System.Windows.Forms.Label();
            this.lblMarketLotCI = new System.Windows.Forms.Label();
            this.lblRangeCI = new System.Windows.Forms.Label();
            this.lblAdditionalMargin = new System.Windows.Forms.Label();
            this.lblExposureMargin = new System.Windows.Forms.Label();
            this.grpContract = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMaxSizeValue = new System.Windows.Forms.Label();
            this.lblExpMultiplierValue = new System.Windows.Forms.Label();
            this.lblMaxSizeCI = new System.Windows.Forms.Label();
            this.lblMaxOrderValue = new System.Windows.Forms.Label();
            this.lblCorpAdjValue = new System.Windows.Forms.Label();
            this.lblMaturityValue = new System.Windows.Forms.Label();
            this.lblIPDateCI = new System.Windows.Forms.Label();
            this.lblExDateValue = new System.Windows.Forms.Label();
            this.lblCorpAdjCI = new System.Windows.Forms.Label();
            this.lblMaxOrderCI = new System.Windows.Forms.Label();
            this.lblIpDateValue = new System.Windows.Forms.Label();
            this.lblExDateCI = new System.Windows.Forms.Label();
            this.lblExpMultiplierCI = new System.Windows.Forms.Label();
            this.lblMaturityCI = new System.Windows.Forms.Label();
            this.lblSecurityNameValue = new System.Windows.Forms.Label();
            this.ctxtMenuContractInformation.SuspendLayout();
            this.grpContractInformation.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grpContract.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExchCF
            // 
            this.lblExchCF.AutoSize = true;
            this.lblExchCF.Location = new System.Drawing.Point(7, 13);
            this.lblExchCF.Name = "lblExchCF";
            this.lblExchCF.Size = new System.Drawing.Size(55, 13);
            this.lblExchCF.TabIndex = 0;
            this.lblExchCF.Text = "&Exchange";
            // 
            // lbllblInstrumentTypeCI
            // 
            this.lbllblInstrumentTypeCI.AutoSize = true;
            this.lbllblInstrumentTypeCI.Location = new System.Drawing.Point(78, 13);
            this.lbllblInstrumentTypeCI.Name = "lbllblInstrumentTypeCI";
            this.lbllblInstrumentTypeCI.Size = new System.Drawing.Size(57, 13);
            this.lbllblInstrumentTypeCI.TabIndex = 2;
            this.lbllblInstrumentTypeCI.Text = "Instr. &Type";
            // 
            // lblCodeCI
            // 
            this.lblCodeCI.AutoSize = true;
            this.lblCodeCI.Location = new System.Drawing.Point(160, 13);
            this.lblCodeCI.Name = "lblCodeCI";
            this.lblCodeCI.Size = new System.Drawing.Size(32, 13);
            this.lblCodeCI.TabIndex = 4;
            this.lblCodeCI.Text = "&Code";
            // 
            // lblInstrumentNameCI
            // 
            this.lblInstrumentNameCI.AutoSize = true;
            this.lblInstrumentNameCI.Location = new System.Drawing.Point(235, 13);
            this.lblInstrumentNameCI.Name = "lblInstrumentNameCI";
            this.lblInstrumentNameCI.Size = new System.Drawing.Size(61, 13);
            this.lblInstrumentNameCI.TabIndex = 6;
            this.lblInstrumentNameCI.Text = "Instr. &Name";
            // 
            // lblSymbolCI
            // 
            this.lblSymbolCI.AutoSize = true;
            this.lblSymbolCI.Location = new System.Drawing.Point(312, 13);
            this.lblSymbolCI.Name = "lblSymbolCI";
            this.lblSymbolCI.Size = new System.Drawing.Size(41, 13);
            this.lblSymbolCI.TabIndex = 8;
            this.lblSymbolCI.Text = "&Symbol";
            // 
            // lblExpiryDateCI
            // 
            this.lblExpiryDateCI.AutoSize = true;
            this.lblExpiryDateCI.Location = new System.Drawing.Point(509, 13);
            this.lblExpiryDateCI.Name = "lblExpiryDateCI";
            this.lblExpiryDateCI.Size = new System.Drawing.Size(61, 13);
            this.lblExpiryDateCI.TabIndex = 10;
            this.lblExpiryDateCI.Text = "Expiry &Date";
            // 
            // lblStrikePriceCI
            // 
            this.lblStrikePriceCI.AutoSize = true;
            this.lblStrikePriceCI.Location = new System.Drawing.Point(610, 13);
            this.lblStrikePriceCI.Name = "lblStrikePriceCI";
            this.lblStrikePriceCI.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePriceCI.TabIndex = 12;
            this.lblStrikePriceCI.Text = "Strike &Price";
            // 
            // lblOptTypeCI
            // 
            this.lblOptTypeCI.AutoSize = true;
            this.lblOptTypeCI.Location = new System.Drawing.Point(687, 13);
            this.lblOptTypeCI.Name = "lblOptTypeCI";
            this.lblOptTypeCI.Size = new System.Drawing.Size(51, 13);
            this.lblOptTypeCI.TabIndex = 14;
            this.lblOptTypeCI.Text = "&Opt.Type";
            // 
            // cboExchangeCI
            // 
            this.cboExchangeCI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboExchangeCI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExchangeCI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchangeCI.FormattingEnabled = true;
            this.cboExchangeCI.Location = new System.Drawing.Point(4, 33);
            this.cboExchangeCI.MaxDropDownItems = 3;
            this.cboExchangeCI.Name = "cboExchangeCI";
            this.cboExchangeCI.Size = new System.Drawing.Size(69, 21);
            this.cboExchangeCI.TabIndex = 1;
            this.cboExchangeCI.SelectedIndexChanged += new System.EventHandler(this.cboExchangeCI_SelectedIndexChanged);
            this.cboExchangeCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboExchangeCI_MouseClick);
            // 
            // cboInstrTypeCI
            // 
            this.cboInstrTypeCI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboInstrTypeCI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboInstrTypeCI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrTypeCI.FormattingEnabled = true;
            this.cboInstrTypeCI.Location = new System.Drawing.Point(76, 33);
            this.cboInstrTypeCI.Name = "cboInstrTypeCI";
            this.cboInstrTypeCI.Size = new System.Drawing.Size(73, 21);
            this.cboInstrTypeCI.TabIndex = 3;
            this.cboInstrTypeCI.SelectedIndexChanged += new System.EventHandler(this.cboInstrTypeCI_SelectedIndexChanged);
            this.cboInstrTypeCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboInstrTypeCI_MouseClick);
            // 
            // cboExpiryDateCI
            // 
            this.cboExpiryDateCI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryDateCI.FormattingEnabled = true;
            this.cboExpiryDateCI.ItemHeight = 13;
            this.cboExpiryDateCI.Location = new System.Drawing.Point(512, 34);
            this.cboExpiryDateCI.Name = "cboExpiryDateCI";
            this.cboExpiryDateCI.Size = new System.Drawing.Size(88, 21);
            this.cboExpiryDateCI.TabIndex = 11;
            this.cboExpiryDateCI.SelectedIndexChanged += new System.EventHandler(this.cboExpiryDateCI_SelectedIndexChanged);
            this.cboExpiryDateCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboExpiryDateCI_MouseClick);
            // 
            // txtCodeCI
            // 
            this.txtCodeCI.Location = new System.Drawing.Point(151, 34);
            this.txtCodeCI.Name = "txtCodeCI";
            this.txtCodeCI.Size = new System.Drawing.Size(74, 20);
            this.txtCodeCI.TabIndex = 5;
            this.txtCodeCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtCodeCI_MouseClick);
            // 
            // txtInstrNameCI
            // 
            this.txtInstrNameCI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrNameCI.Location = new System.Drawing.Point(231, 34);
            this.txtInstrNameCI.MaxLength = 6;
            this.txtInstrNameCI.Name = "txtInstrNameCI";
            this.txtInstrNameCI.Size = new System.Drawing.Size(69, 20);
            this.txtInstrNameCI.TabIndex = 7;
            this.txtInstrNameCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtInstrNameCI_MouseClick);
            this.txtInstrNameCI.Leave += new System.EventHandler(this.txtInstrNameCI_Leave);
            this.txtInstrNameCI.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtInstrNameCI_PreviewKeyDown);
            // 
            // txtSymbolCI
            // 
            this.txtSymbolCI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbolCI.Location = new System.Drawing.Point(306, 34);
            this.txtSymbolCI.MaxLength = 10;
            this.txtSymbolCI.Name = "txtSymbolCI";
            this.txtSymbolCI.Size = new System.Drawing.Size(200, 20);
            this.txtSymbolCI.TabIndex = 9;
            this.txtSymbolCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSymbolCI_MouseClick);
            this.txtSymbolCI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbolCI_KeyDown);
            this.txtSymbolCI.Leave += new System.EventHandler(this.txtSymbolCI_Leave);
            this.txtSymbolCI.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSymbolCI_PreviewKeyDown);
            // 
            // cboStrikePriceCI
            // 
            this.cboStrikePriceCI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrikePriceCI.Enabled = false;
            this.cboStrikePriceCI.FormattingEnabled = true;
            this.cboStrikePriceCI.ItemHeight = 13;
            this.cboStrikePriceCI.Location = new System.Drawing.Point(606, 34);
            this.cboStrikePriceCI.Name = "cboStrikePriceCI";
            this.cboStrikePriceCI.Size = new System.Drawing.Size(65, 21);
            this.cboStrikePriceCI.TabIndex = 13;
            this.cboStrikePriceCI.SelectedIndexChanged += new System.EventHandler(this.cboStrikePriceCI_SelectedIndexChanged);
            this.cboStrikePriceCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboStrikePriceCI_MouseClick);
            // 
            // cboOptTypeCI
            // 
            this.cboOptTypeCI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptTypeCI.Enabled = false;
            this.cboOptTypeCI.FormattingEnabled = true;
            this.cboOptTypeCI.ItemHeight = 13;
            this.cboOptTypeCI.Location = new System.Drawing.Point(677, 34);
            this.cboOptTypeCI.Name = "cboOptTypeCI";
            this.cboOptTypeCI.Size = new System.Drawing.Size(61, 21);
            this.cboOptTypeCI.TabIndex = 15;
            this.cboOptTypeCI.SelectedIndexChanged += new System.EventHandler(this.cboOptTypeCI_SelectedIndexChanged);
            this.cboOptTypeCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboOptTypeCI_MouseClick);
            // 
            // lblSecurityNameCI
            // 
            this.lblSecurityNameCI.AutoSize = true;
            this.lblSecurityNameCI.Location = new System.Drawing.Point(6, 61);
            this.lblSecurityNameCI.Name = "lblSecurityNameCI";
            this.lblSecurityNameCI.Size = new System.Drawing.Size(85, 13);
            this.lblSecurityNameCI.TabIndex = 16;
            this.lblSecurityNameCI.Text = "Security Name  :";
            // 
            // ctxtMenuContractInformation
            // 
            this.ctxtMenuContractInformation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleBarToolStripMenuItem,
            this.toolStripSeparator1,
            this.customizeToolStripMenuItem});
            this.ctxtMenuContractInformation.Name = "ctxtMenuContractInformation";
            this.ctxtMenuContractInformation.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctxtMenuContractInformation.Size = new System.Drawing.Size(140, 54);
            // 
            // titleBarToolStripMenuItem
            // 
            this.titleBarToolStripMenuItem.Checked = true;
            this.titleBarToolStripMenuItem.CheckOnClick = true;
            this.titleBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.titleBarToolStripMenuItem.Name = "titleBarToolStripMenuItem";
            this.titleBarToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.titleBarToolStripMenuItem.Text = "Title Bar";
            this.titleBarToolStripMenuItem.Click += new System.EventHandler(this.titleBarToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(136, 6);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.customizeToolStripMenuItem.Text = "Customize...";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // grpContractInformation
            // 
            this.grpContractInformation.ContextMenuStrip = this.ctxtMenuContractInformation;
            this.grpContractInformation.Controls.Add(this.tableLayoutPanel3);
            this.grpContractInformation.Location = new System.Drawing.Point(3, 72);
            this.grpContractInformation.Name = "grpContractInformation";
            this.grpContractInformation.Size = new System.Drawing.Size(742, 78);
            this.grpContractInformation.TabIndex = 22;
            this.grpContractInformation.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 10;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.41935F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.58065F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel3.Controls.Add(this.lblExposureMarginValue, 9, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblAdditionalMarginValue, 9, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblQtyUnitValue, 7, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblULAssetValue, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblMarketLotValue, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblMarginValue, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblRangeValue, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblPriceTickValue, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblDeliveryUnitValue, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblPriceQuotationValue, 7, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblMarginCI, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblULAssetCI, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblDeliveryUnitCI, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblPriceQuotationCI, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblQtyUnitCI, 6, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblPriceTickCI, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblMarketLotCI, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblRangeCI, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblAdditionalMargin, 8, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblExposureMargin, 8, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 16);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54.54546F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.45454F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(733, 52);
            this.tableLayoutPanel3.TabIndex = 40;
            // 
            // lblExposureMarginValue
            // 
            this.lblExposureMarginValue.AutoSize = true;
            this.lblExposureMarginValue.Location = new System.Drawing.Point(661, 28);
            this.lblExposureMarginValue.Name = "lblExposureMarginValue";
            this.lblExposureMarginValue.Size = new System.Drawing.Size(0, 13);
            this.lblExposureMarginValue.TabIndex = 42;
            // 
            // lblAdditionalMarginValue
            // 
            this.lblAdditionalMarginValue.AutoSize = true;
            this.lblAdditionalMarginValue.Location = new System.Drawing.Point(661, 1);
            this.lblAdditionalMarginValue.Name = "lblAdditionalMarginValue";
            this.lblAdditionalMarginValue.Size = new System.Drawing.Size(0, 13);
            this.lblAdditionalMarginValue.TabIndex = 41;
            // 
            // lblQtyUnitValue
            // 
            this.lblQtyUnitValue.AutoSize = true;
            this.lblQtyUnitValue.Location = new System.Drawing.Point(487, 28);
            this.lblQtyUnitValue.Name = "lblQtyUnitValue";
            this.lblQtyUnitValue.Size = new System.Drawing.Size(0, 13);
            this.lblQtyUnitValue.TabIndex = 38;
            // 
            // lblULAssetValue
            // 
            this.lblULAssetValue.AutoSize = true;
            this.lblULAssetValue.Location = new System.Drawing.Point(181, 28);
            this.lblULAssetValue.Name = "lblULAssetValue";
            this.lblULAssetValue.Size = new System.Drawing.Size(0, 13);
            this.lblULAssetValue.TabIndex = 36;
            // 
            // lblMarketLotValue
            // 
            this.lblMarketLotValue.AutoSize = true;
            this.lblMarketLotValue.Location = new System.Drawing.Point(65, 1);
            this.lblMarketLotValue.Name = "lblMarketLotValue";
            this.lblMarketLotValue.Size = new System.Drawing.Size(0, 13);
            this.lblMarketLotValue.TabIndex = 31;
            // 
            // lblMarginValue
            // 
            this.lblMarginValue.AutoSize = true;
            this.lblMarginValue.Location = new System.Drawing.Point(315, 28);
            this.lblMarginValue.Name = "lblMarginValue";
            this.lblMarginValue.Size = new System.Drawing.Size(0, 13);
            this.lblMarginValue.TabIndex = 37;
            // 
            // lblRangeValue
            // 
            this.lblRangeValue.AutoSize = true;
            this.lblRangeValue.Location = new System.Drawing.Point(181, 1);
            this.lblRangeValue.Name = "lblRangeValue";
            this.lblRangeValue.Size = new System.Drawing.Size(0, 13);
            this.lblRangeValue.TabIndex = 33;
            // 
            // lblPriceTickValue
            // 
            this.lblPriceTickValue.AutoSize = true;
            this.lblPriceTickValue.Location = new System.Drawing.Point(65, 28);
            this.lblPriceTickValue.Name = "lblPriceTickValue";
            this.lblPriceTickValue.Size = new System.Drawing.Size(0, 13);
            this.lblPriceTickValue.TabIndex = 32;
            // 
            // lblDeliveryUnitValue
            // 
            this.lblDeliveryUnitValue.AutoSize = true;
            this.lblDeliveryUnitValue.Location = new System.Drawing.Point(315, 1);
            this.lblDeliveryUnitValue.Name = "lblDeliveryUnitValue";
            this.lblDeliveryUnitValue.Size = new System.Drawing.Size(0, 13);
            this.lblDeliveryUnitValue.TabIndex = 35;
            // 
            // lblPriceQuotationValue
            // 
            this.lblPriceQuotationValue.AutoSize = true;
            this.lblPriceQuotationValue.Location = new System.Drawing.Point(487, 1);
            this.lblPriceQuotationValue.Name = "lblPriceQuotationValue";
            this.lblPriceQuotationValue.Size = new System.Drawing.Size(0, 13);
            this.lblPriceQuotationValue.TabIndex = 34;
            // 
            // lblMarginCI
            // 
            this.lblMarginCI.AutoSize = true;
            this.lblMarginCI.Location = new System.Drawing.Point(238, 30);
            this.lblMarginCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblMarginCI.Name = "lblMarginCI";
            this.lblMarginCI.Size = new System.Drawing.Size(70, 13);
            this.lblMarginCI.TabIndex = 18;
            this.lblMarginCI.Text = "Span Margin ";
            this.lblMarginCI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblULAssetCI
            // 
            this.lblULAssetCI.AutoSize = true;
            this.lblULAssetCI.Location = new System.Drawing.Point(117, 30);
            this.lblULAssetCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblULAssetCI.Name = "lblULAssetCI";
            this.lblULAssetCI.Size = new System.Drawing.Size(58, 13);
            this.lblULAssetCI.TabIndex = 22;
            this.lblULAssetCI.Text = "U/L Asset  ";
            this.lblULAssetCI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDeliveryUnitCI
            // 
            this.lblDeliveryUnitCI.AutoSize = true;
            this.lblDeliveryUnitCI.Location = new System.Drawing.Point(238, 3);
            this.lblDeliveryUnitCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblDeliveryUnitCI.Name = "lblDeliveryUnitCI";
            this.lblDeliveryUnitCI.Size = new System.Drawing.Size(73, 24);
            this.lblDeliveryUnitCI.TabIndex = 30;
            this.lblDeliveryUnitCI.Text = "Delivery Unit      ";
            this.lblDeliveryUnitCI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPriceQuotationCI
            // 
            this.lblPriceQuotationCI.AutoSize = true;
            this.lblPriceQuotationCI.Location = new System.Drawing.Point(373, 3);
            this.lblPriceQuotationCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblPriceQuotationCI.Name = "lblPriceQuotationCI";
            this.lblPriceQuotationCI.Size = new System.Drawing.Size(83, 13);
            this.lblPriceQuotationCI.TabIndex = 28;
            this.lblPriceQuotationCI.Text = "Price Quotation ";
            this.lblPriceQuotationCI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQtyUnitCI
            // 
            this.lblQtyUnitCI.AutoSize = true;
            this.lblQtyUnitCI.Location = new System.Drawing.Point(373, 30);
            this.lblQtyUnitCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblQtyUnitCI.Name = "lblQtyUnitCI";
            this.lblQtyUnitCI.Size = new System.Drawing.Size(74, 13);
            this.lblQtyUnitCI.TabIndex = 26;
            this.lblQtyUnitCI.Text = "Quantity Unit  ";
            this.lblQtyUnitCI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPriceTickCI
            // 
            this.lblPriceTickCI.AutoSize = true;
            this.lblPriceTickCI.Location = new System.Drawing.Point(1, 30);
            this.lblPriceTickCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblPriceTickCI.Name = "lblPriceTickCI";
            this.lblPriceTickCI.Size = new System.Drawing.Size(58, 13);
            this.lblPriceTickCI.TabIndex = 20;
            this.lblPriceTickCI.Text = "Price Tick ";
            this.lblPriceTickCI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMarketLotCI
            // 
            this.lblMarketLotCI.AutoSize = true;
            this.lblMarketLotCI.Location = new System.Drawing.Point(1, 3);
            this.lblMarketLotCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblMarketLotCI.Name = "lblMarketLotCI";
            this.lblMarketLotCI.Size = new System.Drawing.Size(60, 17);
            this.lblMarketLotCI.TabIndex = 16;
            this.lblMarketLotCI.Text = "Market Lot  ";
            this.lblMarketLotCI.UseCompatibleTextRendering = true;
            // 
            // lblRangeCI
            // 
            this.lblRangeCI.AutoSize = true;
            this.lblRangeCI.Location = new System.Drawing.Point(117, 3);
            this.lblRangeCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblRangeCI.Name = "lblRangeCI";
            this.lblRangeCI.Size = new System.Drawing.Size(45, 13);
            this.lblRangeCI.TabIndex = 24;
            this.lblRangeCI.Text = "Range  ";
            this.lblRangeCI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdditionalMargin
            // 
            this.lblAdditionalMargin.AutoSize = true;
            this.lblAdditionalMargin.Location = new System.Drawing.Point(558, 3);
            this.lblAdditionalMargin.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblAdditionalMargin.Name = "lblAdditionalMargin";
            this.lblAdditionalMargin.Size = new System.Drawing.Size(88, 13);
            this.lblAdditionalMargin.TabIndex = 39;
            this.lblAdditionalMargin.Text = "Additional Margin";
            // 
            // lblExposureMargin
            // 
            this.lblExposureMargin.AutoSize = true;
            this.lblExposureMargin.Location = new System.Drawing.Point(558, 30);
            this.lblExposureMargin.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblExposureMargin.Name = "lblExposureMargin";
            this.lblExposureMargin.Size = new System.Drawing.Size(86, 13);
            this.lblExposureMargin.TabIndex = 40;
            this.lblExposureMargin.Text = "Exposure Margin";
            // 
            // grpContract
            // 
            this.grpContract.Controls.Add(this.tableLayoutPanel2);
            this.grpContract.Location = new System.Drawing.Point(3, 150);
            this.grpContract.Name = "grpContract";
            this.grpContract.Size = new System.Drawing.Size(742, 76);
            this.grpContract.TabIndex = 23;
            this.grpContract.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.41463F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.58537F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tableLayoutPanel2.Controls.Add(this.lblMaxSizeValue, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblExpMultiplierValue, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblMaxSizeCI, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblMaxOrderValue, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCorpAdjValue, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblMaturityValue, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblIPDateCI, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblExDateValue, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCorpAdjCI, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblMaxOrderCI, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblIpDateValue, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblExDateCI, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblExpMultiplierCI, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblMaturityCI, 0, 0);
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(732, 50);
            this.tableLayoutPanel2.TabIndex = 34;
            // 
            // lblMaxSizeValue
            // 
            this.lblMaxSizeValue.AutoSize = true;
            this.lblMaxSizeValue.Location = new System.Drawing.Point(438, 25);
            this.lblMaxSizeValue.Name = "lblMaxSizeValue";
            this.lblMaxSizeValue.Size = new System.Drawing.Size(0, 13);
            this.lblMaxSizeValue.TabIndex = 31;
            // 
            // lblExpMultiplierValue
            // 
            this.lblExpMultiplierValue.AutoSize = true;
            this.lblExpMultiplierValue.Location = new System.Drawing.Point(237, 25);
            this.lblExpMultiplierValue.Name = "lblExpMultiplierValue";
            this.lblExpMultiplierValue.Size = new System.Drawing.Size(0, 13);
            this.lblExpMultiplierValue.TabIndex = 33;
            // 
            // lblMaxSizeCI
            // 
            this.lblMaxSizeCI.AutoSize = true;
            this.lblMaxSizeCI.Location = new System.Drawing.Point(344, 25);
            this.lblMaxSizeCI.Name = "lblMaxSizeCI";
            this.lblMaxSizeCI.Size = new System.Drawing.Size(82, 13);
            this.lblMaxSizeCI.TabIndex = 24;
            this.lblMaxSizeCI.Text = "Max Order Size ";
            // 
            // lblMaxOrderValue
            // 
            this.lblMaxOrderValue.AutoSize = true;
            this.lblMaxOrderValue.Location = new System.Drawing.Point(615, 1);
            this.lblMaxOrderValue.Name = "lblMaxOrderValue";
            this.lblMaxOrderValue.Size = new System.Drawing.Size(0, 13);
            this.lblMaxOrderValue.TabIndex = 32;
            // 
            // lblCorpAdjValue
            // 
            this.lblCorpAdjValue.AutoSize = true;
            this.lblCorpAdjValue.Location = new System.Drawing.Point(62, 25);
            this.lblCorpAdjValue.Name = "lblCorpAdjValue";
            this.lblCorpAdjValue.Size = new System.Drawing.Size(0, 13);
            this.lblCorpAdjValue.TabIndex = 28;
            // 
            // lblMaturityValue
            // 
            this.lblMaturityValue.AutoSize = true;
            this.lblMaturityValue.Location = new System.Drawing.Point(62, 1);
            this.lblMaturityValue.Name = "lblMaturityValue";
            this.lblMaturityValue.Size = new System.Drawing.Size(0, 13);
            this.lblMaturityValue.TabIndex = 27;
            // 
            // lblIPDateCI
            // 
            this.lblIPDateCI.AutoSize = true;
            this.lblIPDateCI.Location = new System.Drawing.Point(154, 1);
            this.lblIPDateCI.Name = "lblIPDateCI";
            this.lblIPDateCI.Size = new System.Drawing.Size(49, 13);
            this.lblIPDateCI.TabIndex = 18;
            this.lblIPDateCI.Text = "IP Date  ";
            // 
            // lblExDateValue
            // 
            this.lblExDateValue.AutoSize = true;
            this.lblExDateValue.Location = new System.Drawing.Point(438, 1);
            this.lblExDateValue.Name = "lblExDateValue";
            this.lblExDateValue.Size = new System.Drawing.Size(0, 13);
            this.lblExDateValue.TabIndex = 30;
            // 
            // lblCorpAdjCI
            // 
            this.lblCorpAdjCI.AutoSize = true;
            this.lblCorpAdjCI.Location = new System.Drawing.Point(4, 25);
            this.lblCorpAdjCI.Name = "lblCorpAdjCI";
            this.lblCorpAdjCI.Size = new System.Drawing.Size(50, 24);
            this.lblCorpAdjCI.TabIndex = 15;
            this.lblCorpAdjCI.Text = "Corp.Adj. :";
            // 
            // lblMaxOrderCI
            // 
            this.lblMaxOrderCI.AutoSize = true;
            this.lblMaxOrderCI.Location = new System.Drawing.Point(516, 1);
            this.lblMaxOrderCI.Name = "lblMaxOrderCI";
            this.lblMaxOrderCI.Size = new System.Drawing.Size(89, 13);
            this.lblMaxOrderCI.TabIndex = 26;
            this.lblMaxOrderCI.Text = "Max Order Value ";
            // 
            // lblIpDateValue
            // 
            this.lblIpDateValue.AutoSize = true;
            this.lblIpDateValue.Location = new System.Drawing.Point(237, 1);
            this.lblIpDateValue.Name = "lblIpDateValue";
            this.lblIpDateValue.Size = new System.Drawing.Size(0, 13);
            this.lblIpDateValue.TabIndex = 29;
            // 
            // lblExDateCI
            // 
            this.lblExDateCI.AutoSize = true;
            this.lblExDateCI.Location = new System.Drawing.Point(344, 1);
            this.lblExDateCI.Name = "lblExDateCI";
            this.lblExDateCI.Size = new System.Drawing.Size(51, 13);
            this.lblExDateCI.TabIndex = 22;
            this.lblExDateCI.Text = "Ex Date  ";
            // 
            // lblExpMultiplierCI
            // 
            this.lblExpMultiplierCI.AutoSize = true;
            this.lblExpMultiplierCI.Location = new System.Drawing.Point(154, 25);
            this.lblExpMultiplierCI.Name = "lblExpMultiplierCI";
            this.lblExpMultiplierCI.Size = new System.Drawing.Size(72, 13);
            this.lblExpMultiplierCI.TabIndex = 20;
            this.lblExpMultiplierCI.Text = "Exp.Multiplier ";
            // 
            // lblMaturityCI
            // 
            this.lblMaturityCI.AutoSize = true;
            this.lblMaturityCI.Location = new System.Drawing.Point(4, 1);
            this.lblMaturityCI.Name = "lblMaturityCI";
            this.lblMaturityCI.Size = new System.Drawing.Size(50, 13);
            this.lblMaturityCI.TabIndex = 14;
            this.lblMaturityCI.Text = "Maturity  ";
            // 
            // lblSecurityNameValue
            // 
            this.lblSecurityNameValue.AutoSize = true;
            this.lblSecurityNameValue.Location = new System.Drawing.Point(93, 61);
            this.lblSecurityNameValue.Name = "lblSecurityNameValue";
            this.lblSecurityNameValue.Size = new System.Drawing.Size(0, 13);
            this.lblSecurityNameValue.TabIndex = 25;
            // 
            // ContractInformationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(754, 241);
            this.ContextMenuStrip = this.ctxtMenuContractInformation;
            this.Controls.Add(this.lblSecurityNameValue);
            this.Controls.Add(this.grpContract);
            this.Controls.Add(this.lblSecurityNameCI);
            this.Controls.Add(this.cboExchangeCI);
            this.Controls.Add(this.grpContractInformation);
            this.Controls.Add(this.cboStrikePriceCI);
            this.Controls.Add(this.txtInstrNameCI);
            this.Controls.Add(this.cboOptTypeCI);
            this.Controls.Add(this.txtSymbolCI);
            this.Controls.Add(this.txtCodeCI);
            this.Controls.Add(this.cboInstrTypeCI);
            this.Controls.Add(this.lblOptTypeCI);
            this.Controls.Add(this.cboExpiryDateCI);
            this.Controls.Add(this.lblStrikePriceCI);
            this.Controls.Add(this.lblExpiryDateCI);
            this.Controls.Add(this.lblSymbolCI);
            this.Controls.Add(this.lblInstrumentNameCI);
            this.Controls.Add(this.lblCodeCI);
            this.Controls.Add(this.lbllblInstrumentTypeCI);
            this.Controls.Add(this.lblExchCF);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ContractInformationForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Contract Information For NSE FUTURES";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ContractInformationForm_FormClosed);
            this.Load += new System.EventHandler(this.ContractInformationForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContractInformationForm_KeyDown);
            this.ctxtMenuContractInformation.ResumeLayout(false);
            this.grpContractInformation.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.grpContract.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Private Variables

        private string strMessageString = "Forms.View.ContractInformationForm.";

        /// <summary>
        /// Symbol last seen when a text box was left, or when Tab was pressed in the symbol box.
        /// The Tab handlers compare against it without regard to case; it starts empty, so the
        /// first Tab with a symbol always runs a lookup.
        /// </summary>
        private string _currentSymbol = string.Empty;
        /// <summary>
        /// Instrument name cached alongside the symbol. An empty value counts as changed, so
        /// clearing it, as the type handler does, forces the next Tab to run a lookup.
        /// </summary>
        private string _currentInstrumentName = string.Empty;
        /// <summary>
        /// Cleared when an instrument name conflicts with the selected type. While it is false,
        /// leaving the name box clears that box and refocuses it.
        /// </summary>
        private bool _isTabPressed = true;
        /// <summary>
        /// Instrument type found for the market-watch row during load; only "F" and "O" lead to a
        /// prefill.
        /// </summary>
        private string _instrument = string.Empty;
        /// <summary>
        /// Maps each expiry's display text (ddMMMyyyy) to the raw date the lookup service expects.
        /// </summary>
        private Hashtable _hashTableDate = new Hashtable();
        /// <summary>
        /// While false, these three flags stop the matching drop-down handler from running a
        /// lookup, so selections made in code do not start recursive queries.
        /// </summary>
        private bool _expiryDateIndexChange = true;
        /// <summary>
        /// The strike and option flags are always cleared and restored together: during load, and
        /// while the lookup fills both drop-downs.
        /// </summary>
        private bool _strikePriceIndexChange = true;
        private bool _optionTypeIndexChange = true;
        #endregion

        #region "Constructor"
        /// <summary>
        /// Constructor
        /// </summary>
        public ContractInformationForm()
        {
            this.InitializeComponent();
            // The saved layout is applied after the controls exist, keyed by the form name.
            this.applyLayout(this.Name);
        }

        /// <summary>
        /// Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContractInformationForm_Load(object sender, EventArgs e)
        {
            // An exception that escapes the inner prefill block is logged, and the steps after it
            // are then skipped, including restoring the lookup flags, reattaching the type handler
            // and applying saved settings.
            try
            {
                // The exchange and type lists must be bound before anything is selected from them.
                cboExchangeCI.DataSource = ListService.GetListValue("ContractInfoExchange");
                // Both lists come from ListService under fixed keys. Binding the exchange list can
                // select its first entry and run the exchange handler before anything else here.
                cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrument");
                // Expiry lookups stay off while the defaults and the market-watch contract are
                // applied. They are turned back on at the end of the load.
                _expiryDateIndexChange = false;
                // Selecting the preferred exchange runs the exchange handler when the selection
                // changes; that handler clears the fields and sets the type, enabled states and
                // title for the exchange. The expiry flag is already off, so any expiry change it
                // causes starts no lookup.
                this.cboExchangeCI.SelectedItem = PreferencesController.PreferredExchange;
                // The type handler is detached so that choosing the first type here does not clear
                // the fields and reset the title. It is attached again after the prefill.
                this.cboInstrTypeCI.SelectedIndexChanged -= new System.EventHandler(this.cboInstrTypeCI_SelectedIndexChanged);
                // With the handler detached, this picks the first type without clearing fields or
                // retitling. The list must hold at least one item, or Items[0] throws and the
                // outer catch ends the load.
                this.cboInstrTypeCI.SelectedItem = cboInstrTypeCI.Items[0];
                // Strike and option lookups are held off for the same prefill as the expiry flag.
                _optionTypeIndexChange = false;
                _strikePriceIndexChange = false;

                // Adds a shared key-press handler from CommonUtility to the name box; it is
                // attached here each time the form loads.
                this.txtInstrNameCI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);

                IPacket marketWatchDO = null;
                string strUmc;
                // Read before any prefill, so it is whatever the name box holds at this moment. It
                // is passed to the lookup as the instrument name, and the lookup then replaces the
                // box's text from the record.
                string strToken = this.txtInstrNameCI.Text.Trim();
                // A failing prefill is logged; the handler, the lookups and the settings below are
                // still applied.
                try
                {
                    // Uses the parent window's active child, so this form must be opened as an MDI
                    // child. The prefill happens only when that child is a market watch with a row
                    // selected.
                    Form activeChildForm = this.MdiParent.ActiveMdiChild;
                    if (activeChildForm != null && activeChildForm is MarketWatchForm)
                    {
                        // The selected row's packet supplies the exchange (SourceName), the code
                        // (Umc), the symbol (ShortName) and the security name (LongName) used
                        // below.
                        marketWatchDO = ((MarketWatchForm)activeChildForm).GetSelectedPacket();
                    }
                    if (marketWatchDO != null)
                    {
                        strUmc = marketWatchDO.Umc;
                        // Instrument type for the row, looked up by exchange and code; its value
                        // decides below whether the form is prefilled at all.
                        this._instrument = LookUpService.GetInstrumentType(marketWatchDO.SourceName, strUmc);
                        // Only futures and options are prefilled; any other instrument leaves the form
                        // at its defaults.
                        if (this._instrument == "F" || this._instrument == "O")
                        {
                            // The exchange is set first because choosing a different exchange runs
                            // the exchange handler, which empties the code, symbol and name boxes.
                            // The values written next therefore come after that reset and survive
                            // it.
                            cboExchangeCI.Text = marketWatchDO.SourceName;
                            txtCodeCI.Text = marketWatchDO.Umc;
                            txtSymbolCI.Text = marketWatchDO.ShortName;
                            lblSecurityNameValue.Text = marketWatchDO.LongName;
                            // Looked up with the same exchange and code as the type stored above;
                            // only its first letter is used.
                            string _inst = LookUpService.GetInstrumentType(marketWatchDO.SourceName, marketWatchDO.Umc);
                            if (this._instrument == "F") //Future
                            {
                                // The type handler is still detached, so selecting the type here
                                // keeps the values just written instead of clearing them.
                                cboInstrTypeCI.Text = "FUTURES";
                            }
                            else //Option
                            {
                                cboInstrTypeCI.Text = "OPTIONS";
                                cboStrikePriceCI.Enabled = true;
                                cboOptTypeCI.Enabled = true;
                            }
                            // The first letter of the looked-up type is passed as the instrument type.
                            // The expiry, strike and option values are still empty at this point.
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, _inst.Substring(0, 1), txtCodeCI.Text, txtSymbolCI.Text, strToken, cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    FileLogger.logMessage("ContractInformationForm_Load " + ex.Message + " : " + ex.StackTrace);
                }
                // Turned back on whether or not the prefill ran. When a lookup ran it has already
                // restored them, so these lines matter for the paths without one.
                _expiryDateIndexChange = true;
                _optionTypeIndexChange = true;
                _strikePriceIndexChange = true;
                // Reattached only now, so from here on a type the user picks clears the form and
                // retitles the window.
                this.cboInstrTypeCI.SelectedIndexChanged += new System.EventHandler(this.cboInstrTypeCI_SelectedIndexChanged);
                // The code box is read-only in effect: it is filled only by lookups.
                this.txtCodeCI.Enabled = false;

                // Matches the form's Name set in InitializeComponent, the same key that Customize
                // and the constructor use through this.Name.
                string keyToSearch = "ContractInformationForm";
                // Applies the saved settings for this form and then matches the Title Bar menu
                // tick to the resulting border.
                formCustomize(keyToSearch, false);
                if (FormBorderStyle == FormBorderStyle.None)
                {
                    titleBarToolStripMenuItem.Checked = false;
                }
                else
                {
                    titleBarToolStripMenuItem.Checked = true;
                }
                // Strike and option type always start disabled, even after an option prefill. They
                // are enabled again when the instrument type changes to OPTIONS.
                cboOptTypeCI.Enabled = false;
                cboStrikePriceCI.Enabled = false;
                // The same menu was assigned in InitializeComponent; this sets it again after the
                // saved settings have been applied.
                this.ContextMenuStrip = this.ctxtMenuContractInformation;
                // Rebuilds the title from the inputs left by the prefill; for an exchange outside
                // DisplayText's list the title set earlier stays.
                this.DisplayText();
                //Added On 22-Mar-2016 to load saved Theme.
                ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (System.Exception ex)
            {
                // Uses the same message prefix as the inner catch, so the log text alone does not
                // tell the two stages apart.
                FileLogger.logMessage("ContractInformationForm_Load " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Event will be fired by clicking Titlebar menu item in context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void titleBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu item toggles its own tick on click. A ticked item means a sizable
                // border with a title bar; unticked means no border.
                if (this.titleBarToolStripMenuItem.Checked)
                {
                    // Sizable is the value SaveWorkspaceDetails then stores under TitleBar; Load
                    // ticks this item from the same border style.
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                }
                else
                {
                    this.FormBorderStyle = FormBorderStyle.None;
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("titleBarToolStripMenuItem_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Event will be fired by clicking Customize menu item in context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the shared customize dialog keyed by this form's name; Customize below
                // re-reads the saved settings under that same key.
                CommonServiceUtility.OpenCustomizeDialog(this.Name, this);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("customizeToolStripMenuItem_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs the symbol lookup when Tab is pressed in the symbol box, before focus leaves it; an
        /// empty symbol clears the form instead. An exception from the lookup is logged and the
        /// symbol box keeps its text.
        /// </summary>
        private void txtSymbolCI_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                /*Condition modified to search instrument on tab pressed on 12-Sep-2013 for bug id 17*/
                if ((sender is TextBox) && (e.KeyCode == Keys.Tab))
                {
                    /*Condition modified to search instrument on tab pressed on 16-Sep-2013 for Bug id 40*/
                    if (txtSymbolCI.Text.Trim().Length != 0)
                    {
                        // The current name is sent with the symbol, and the code is sent as null,
                        // so the contract is chosen by symbol and name.
                        string strToken = txtInstrNameCI.Text.Trim();
                        // A new lookup runs only when the symbol or the instrument name differs,
                        // ignoring case, from the values saved when the boxes were last left.
                        // Tabbing out again without changes does not query again.
                        if ((_currentSymbol == null || _currentSymbol.Trim().Length <= 0 || !txtSymbolCI.Text.ToUpper().Equals(_currentSymbol.ToUpper()))
                            || (_currentInstrumentName == null || _currentInstrumentName.Trim().Length <= 0 || !txtInstrNameCI.Text.ToUpper().Equals(_currentInstrumentName.ToUpper())))
                        {
                            // Expiry lookups are suppressed while this lookup fills the
                            // drop-downs. The symbol box's Leave handler turns them back on.
                            _expiryDateIndexChange = false;
                            // Null expiry, strike and option type let the lookup pick the contract
                            // itself. OnLoad true means the inputs are used as given and the
                            // expiry map is cleared first.
                            bool isDataExist = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text.Substring(0, 1), null, txtSymbolCI.Text, strToken, null, null, null, true);
                            // The title is rebuilt whether or not a contract was found.
                            this.DisplayText();
                            // An unknown symbol is cleared so the user can type again.
                            if (!isDataExist)
                            {
                                txtSymbolCI.Text = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        // A Tab in an empty or space-only symbol box resets every field, even if
                        // nothing else changed.
                        ClearFields();
                    }
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("txtSymbolCI_PreviewKeyDown " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Checks the instrument name against the selected type on Tab and runs the matching
        /// lookup. The Leave handler that follows acts on the _isTabPressed value set here.
        /// </summary>
        private void txtInstrNameCI_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Tab)
                {
                    if (txtInstrNameCI.Text.Trim().Length != 0)
                    {
                        // The first letter picks which lookups run below. A name starting with any
                        // letter other than F, O or S matches neither check, so _isTabPressed
                        // keeps its previous value and no lookup runs.
                        string _instType = txtInstrNameCI.Text.Trim().Substring(0, 1);
                        // An instrument name whose first letter conflicts with the selected type
                        // is marked invalid here. The Leave handler then clears the box and keeps
                        // focus on it.
                        if ((txtInstrNameCI.Text.StartsWith("O") && cboInstrTypeCI.Text.StartsWith("F")) || (txtInstrNameCI.Text.StartsWith("F") && cboInstrTypeCI.Text.StartsWith("O")))
                        {
                            // For example, a name starting with F while OPTIONS is selected lands
                            // here. The check below fails too, so no lookup runs and Leave then
                            // empties the box.
                            _isTabPressed = false;
                        }

                        // Names starting with "S" are accepted only with FUTURES.
                        if ((txtInstrNameCI.Text.StartsWith("F") && cboInstrTypeCI.Text.StartsWith("F")) ||
                            (txtInstrNameCI.Text.StartsWith("O") && cboInstrTypeCI.Text.StartsWith("O")) ||
                            (txtInstrNameCI.Text.StartsWith("S") && cboInstrTypeCI.Text.StartsWith("F")))
                        {
                            // A name that passes clears any earlier rejection, so Leave keeps the
                            // text.
                            _isTabPressed = true;
                            string strToken = txtInstrNameCI.Text.Trim();
                            // For names not starting with "O", the symbol is cleared and a lookup
                            // runs only when the name changed since the last Leave.
                            if (!_instType.Equals("O"))
                            {
                                // Compared without regard to case with the name cached on Leave.
                                // Tabbing out of an unchanged F or S name therefore runs no query
                                // in this block.
                                if (_currentInstrumentName == null || _currentInstrumentName.Trim().Length <= 0 || !txtInstrNameCI.Text.ToUpper().Equals(_currentInstrumentName.ToUpper()))
                                {
                                    // The symbol is emptied so the lookup goes by name alone; on
                                    // success the lookup writes the record's symbol back into the
                                    // box.
                                    txtSymbolCI.Text = string.Empty;
                                    bool isDataExist = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text.Substring(0, 1), null, txtSymbolCI.Text, strToken, null, null, null, true);
                                    this.DisplayText();
                                    if (!isDataExist)
                                    {
                                        // An unknown name is removed; _isTabPressed stays true, so
                                        // Leave does not pull focus back.
                                        txtInstrNameCI.Text = string.Empty;
                                    }
                                }
                            }

                            // Names not starting with "F" always run a lookup, even when
                            // unchanged. Names starting with "S" therefore run both lookups.
                            if (!_instType.Equals("F"))
                            {
                                // The return value is not checked here; when nothing is found, the
                                // lookup itself has already blanked the boxes, the name box
                                // included.
                                SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text.Substring(0, 1), null, txtSymbolCI.Text, strToken, null, null, null, true);
                                this.DisplayText();
                            }
                        }
                    }
                    else
                    {
                        // An empty name releases any lock left by an earlier rejection.
                        _isTabPressed = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("txtInstrNameCI_PreviewKeyDown " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void txtSymbolCI_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both values are cached, as txtInstrNameCI_Leave does, so each Tab handler
                // compares against the pair as it stood when focus last left either box.
                _currentSymbol = txtSymbolCI.Text.Trim();
                _currentInstrumentName = txtInstrNameCI.Text.Trim();
                // Turns expiry lookups back on; the symbol Tab lookup turned them off.
                _expiryDateIndexChange = true;
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("txtSymbolCI_Leave " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void txtInstrNameCI_Leave(object sender, EventArgs e)
        {

            try
            {
                // Handles a rejected name from the Tab check. The box is cleared and focus is kept
                // on it until a valid name is entered or another control is clicked.
                if (!_isTabPressed)
                {
                    txtInstrNameCI.Text = string.Empty;
                    // Focus is pulled back into the name box from inside its own Leave event. The
                    // mouse-click handlers of the other controls release this once the box is
                    // empty.
                    txtInstrNameCI.Focus();
                }
                // Saves the values that the Tab handlers compare against, to decide whether a new
                // lookup is needed.
                _currentSymbol = txtSymbolCI.Text.Trim();
                // After a rejection this caches an empty name, so the next Tab with any name
                // counts as changed and runs a lookup.
                _currentInstrumentName = txtInstrNameCI.Text.Trim();
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("txtInstrNameCI_Leave " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void txtSymbolCI_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                /*Condition Added To Clear all fields when symbol textbox is blank for issue 40 on 16-Sep-2013*/
                if (e.KeyCode == Keys.Tab && (String.IsNullOrEmpty(txtSymbolCI.Text)))
                {
                    // IsNullOrEmpty does not trim, so a symbol box holding only spaces is not
                    // cleared here; the PreviewKeyDown handler, which trims, clears that case.
                    ClearFields();
                }
                // Cached on Tab only: any other key is seen here before it changes the text, so
                // caching then would make PreviewKeyDown skip the lookup of an edited symbol.
                if (e.KeyCode == Keys.Tab)
                    _currentSymbol = txtSymbolCI.Text.Trim();
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("txtSymbolCI_KeyDown " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Retitles the window for the exchange and type. For OPTIONS or FUTURES it then sets which
        /// drop-downs are usable and clears the form; any other type, such as EQUITIES, only
        /// changes the title. If no type is selected, SelectedItem is null, the Equals call throws,
        /// the catch logs it and the second title step is skipped.
        /// </summary>
        private void cboInstrTypeCI_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                /*Exchange Added on 15-Sep-2014 for Bug ID 19346: MCDX*/
                if (cboExchangeCI.Text.Equals("NSE"))
                {
                    // Exchanges outside this chain, such as MCX and NCDEX, keep the title the
                    // exchange handler gave them.
                    this.Text = "Contract Information FOR NSE " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("BSE"))
                {
                    this.Text = "Contract Information FOR BSE " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("CDNSE"))
                {
                    this.Text = "Contract Information FOR CDNSE " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("MCXSX"))
                {
                    this.Text = "Contract Information FOR MCXSX " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("MCXSXEQ"))
                {
                    this.Text = "Contract Information FOR MCXSXEQ " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("MCXSXFO"))
                {
                    this.Text = "Contract Information FOR MCXSXFO " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("COMNSE"))
                {
                    this.Text = "Contract Information FOR COMNSE " + this.cboInstrTypeCI.Text.ToString();
                }
                /*Added on 12-Sep-2013 for bug id 18*/
                if (this.cboInstrTypeCI.SelectedItem.Equals("OPTIONS"))
                {
                    // Options need a strike and an option type, so all three drop-downs are
                    // enabled.
                    this.cboStrikePriceCI.Enabled = true;
                    this.cboExpiryDateCI.Enabled = true;
                    this.cboOptTypeCI.Enabled = true;

                    // Emptying the cached name makes the next Tab in the name box count as
                    // changed, so the new type gets a fresh lookup.
                    this._currentInstrumentName = "";
                    ClearFields();
                }
                else if (this.cboInstrTypeCI.SelectedItem.Equals("FUTURES"))
                {

                    this.cboStrikePriceCI.Enabled = false;
                    this.cboExpiryDateCI.Enabled = true;
                    this.cboOptTypeCI.Enabled = false;

                    this._currentInstrumentName = "";
                    ClearFields();
                }

                /*Condition added for contract information Title on 26-Sep-2013*/
                if (cboExchangeCI.Text.Equals("NSE"))
                {
                    // The title is set again after ClearFields, with the same text as the first
                    // step.
                    this.Text = "Contract Information FOR NSE " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("BSE"))
                {
                    this.Text = "Contract Information FOR BSE " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("CDNSE"))
                {
                    this.Text = "Contract Information FOR CDNSE " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("MCXSX"))
                {
                    this.Text = "Contract Information FOR MCXSX " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("MCXSXEQ"))
                {
                    this.Text = "Contract Information FOR MCXSXEQ " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("MCXSXFO"))
                {
                    this.Text = "Contract Information FOR MCXSXFO " + this.cboInstrTypeCI.Text.ToString();
                }
                else if (cboExchangeCI.Text.Equals("COMNSE"))
                {
                    this.Text = "Contract Information FOR COMNSE " + this.cboInstrTypeCI.Text.ToString();
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("cboInstrTypeCI_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }

        }

        /// <summary>
        /// Resets the form when the exchange changes and sets which inputs are usable. MCX, NCDEX
        /// and COMNSE lock the type, name, strike and option inputs, and MCXSXEQ enables those but
        /// disables expiry. Every other exchange enables them and falls back to the first type.
        /// </summary>
        private void cboExchangeCI_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new exchange always starts from a blank contract.
                ClearFields();

                // MCX, NCDEX and COMNSE are futures-only, so the type and instrument name are
                // fixed and locked.
                if (cboExchangeCI.Text.Equals("MCX"))
                {
                    cboInstrTypeCI.Enabled = false;
                    txtInstrNameCI.Enabled = false;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    cboInstrTypeCI.Text = string.Empty;
                    txtInstrNameCI.Text = string.Empty;
                    // Assigning the type text selects FUTURES, which runs the type handler when
                    // the selection changes; that handler clears the fields and enables the expiry
                    // drop-down.
                    cboInstrTypeCI.Text = "FUTURES";
                    // Set after the type change, so this is the title the MCX branch ends with.
                    this.Text = "Contract Information FOR MCX FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("NCDEX"))
                {
                    cboInstrTypeCI.Enabled = false;
                    txtInstrNameCI.Enabled = false;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    cboInstrTypeCI.Text = string.Empty;
                    txtInstrNameCI.Text = string.Empty;
                    cboInstrTypeCI.Text = "FUTURES";
                    this.Text = "Contract Information FOR NCDEX FUTURES";
                }
                    /*Condition Added on 16-Sep-2014 for Bug ID 19346: COMNSE*/
                else if (cboExchangeCI.Text.Equals("COMNSE"))
                {
                    cboInstrTypeCI.Enabled = false;
                    txtInstrNameCI.Enabled = false;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    cboInstrTypeCI.Text = string.Empty;
                    txtInstrNameCI.Text = string.Empty;
                    cboInstrTypeCI.Text = "FUTURES";
                    this.Text = "Contract Information FOR COMNSE FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("MCXSXEQ"))
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = true;
                    cboStrikePriceCI.Enabled = true;
                    cboOptTypeCI.Enabled = true;
                    /*Condition Added On 18-Sep-2014, For Bug ID 19350: MCDX FINAL PASS, For Disabling Expiry Date for MCDEQ Exchange.*/
                    cboExpiryDateCI.Enabled = false;
                    // Selecting EQUITIES runs only the title part of the type handler, since
                    // EQUITIES is neither OPTIONS nor FUTURES; the line below sets the same title
                    // again.
                    cboInstrTypeCI.Text = "EQUITIES";
                    this.Text = "Contract Information FOR MCXSXEQ EQUITIES";
                }
                else
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = true;
                    cboStrikePriceCI.Enabled = true;
                    cboOptTypeCI.Enabled = true;

                    // Other exchanges fall back to the first instrument type. The index is set
                    // only if the list has items, because an empty list would throw.
                    if (cboInstrTypeCI.Items.Count > 0)
                    {
                        // Setting index 0 runs the type handler when the selection changes, so the
                        // checks below read whatever type is selected afterwards.
                        cboInstrTypeCI.SelectedIndex = 0;
                    }

                    if (cboInstrTypeCI.Text.Equals("FUTURES"))
                    {
                        cboStrikePriceCI.Enabled = false;
                        cboOptTypeCI.Enabled = false;
                    }
                    else if (cboInstrTypeCI.Text.Equals("OPTIONS"))
                    {
                        cboStrikePriceCI.Enabled = true;
                        cboOptTypeCI.Enabled = true;
                    }

                    // Only four exchanges are retitled here, and always with FUTURES; for other
                    // exchanges the title keeps what the type handler set.
                    if (cboExchangeCI.Text.Equals("NSE"))
                    {
                        this.Text = "Contract Information FOR NSE FUTURES";
                    }
                    else if (cboExchangeCI.Text.Equals("BSE"))
                    {
                        this.Text = "Contract Information FOR BSE FUTURES";
                    }
                    else if (cboExchangeCI.Text.Equals("CDNSE"))
                    {
                        this.Text = "Contract Information FOR CDNSE FUTURES";
                    }
                    else if (cboExchangeCI.Text.Equals("MCXSX"))
                    {
                        this.Text = "Contract Information FOR MCXSX FUTURES";
                    }
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("cboExchangeCI_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs a lookup for the expiry the user picks. For futures it then blanks strike and
        /// option type, and it always rebuilds the title while lookups are on.
        /// </summary>
        private void cboExpiryDateCI_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Off while code fills the drop-down. Only a selection the user makes runs a
                // lookup.
                if (_expiryDateIndexChange)
                {
                    // The maturity label shows the chosen expiry at once; the lookup writes it
                    // again from the selected text at its end.
                    lblMaturityValue.Text = cboExpiryDateCI.Text;
                    string strToken = txtInstrNameCI.Text.Trim();
                    if ((cboInstrTypeCI.Text.Trim().Length != 0) && (cboExpiryDateCI.Text.Trim().Length != 0))
                    {
                        // Only option and future types are looked up; other types, such as
                        // EQUITIES, only refresh the title.
                        if (cboInstrTypeCI.Text.Substring(0, 1).Equals("O") || cboInstrTypeCI.Text.Substring(0, 1).Equals("F"))
                        {
                            bool isDataExist = false;
                            // OnLoad false makes the lookup treat the inputs as drop-down values
                            // and turn the shown expiry text back into the raw date through
                            // _hashTableDate.
                            isDataExist = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text.Substring(0, 1),
                                                                           null, txtSymbolCI.Text, strToken, cboExpiryDateCI.Text.Trim().ToString(), null, null, false);
                            if (!isDataExist)
                            {
                                // On no match the lookup has already blanked the form; the name
                                // box is emptied here as well.
                                txtInstrNameCI.Text = string.Empty;
                            }
                        }

                        // Futures have no strike or option type, so both are blanked after the
                        // lookup.
                        if (cboInstrTypeCI.Text.Substring(0, 1).Equals("F"))
                        {
                            // Runs after the lookup whether or not it found a contract, so a
                            // futures selection never keeps strike or option text.
                            cboOptTypeCI.Text = string.Empty;
                            cboStrikePriceCI.Text = string.Empty;
                        }
                    }
                    this.DisplayText();
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("cboExpiryDateCI_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs a lookup for the strike the user picks, together with the current expiry and option
        /// type, and rebuilds the title.
        /// </summary>
        private void cboStrikePriceCI_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_strikePriceIndexChange)
                {
                    string strToken = txtInstrNameCI.Text.Trim();
                    // A lookup runs only once a strike is chosen and an instrument type is set.
                    if ((cboStrikePriceCI.Text.Trim().Length != 0) && (cboInstrTypeCI.Text.Trim().Length > 0))
                    {
                        // The strike is sent as shown, with two decimals; the lookup cuts it to
                        // its whole-number part before querying.
                        bool isDataExist = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text.Substring(0, 1),
                                                                       null, txtSymbolCI.Text, strToken, cboExpiryDateCI.Text.Trim(),
                                                                       cboStrikePriceCI.Text.Trim(), cboOptTypeCI.Text.Trim(), false);
                        if (!isDataExist)
                        {
                            txtInstrNameCI.Text = string.Empty;
                        }
                    }
                    this.DisplayText();
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("cboStrikePriceCI_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs a lookup for the option type the user picks. It checks that option types are loaded
        /// rather than that one is chosen, so an empty option text can be sent.
        /// </summary>
        private void cboOptTypeCI_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_optionTypeIndexChange)
                {
                    // Refreshed before the lookup, as in the expiry handler; the lookup sets it
                    // again at its end.
                    lblMaturityValue.Text = cboExpiryDateCI.Text;
                    string strToken = txtInstrNameCI.Text.Trim();
                    // A lookup runs only when option types are loaded and an instrument type is
                    // set.
                    if (cboOptTypeCI.Items.Count > 0 && cboInstrTypeCI.Text.Trim().Length > 0)
                    {
                        // The expiry text is sent untrimmed and the option type with trailing
                        // spaces removed; the lookup maps the expiry through _hashTableDate.
                        bool isDataExist = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text.Substring(0, 1),
                                                                       null, txtSymbolCI.Text, strToken, cboExpiryDateCI.Text.ToString(),
                                                                       cboStrikePriceCI.Text.Trim(), cboOptTypeCI.Text.TrimEnd(), false);
                        if (!isDataExist)
                        {
                            txtInstrNameCI.Text = string.Empty;
                        }
                    }
                    this.DisplayText();
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("cboOptTypeCI_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Only an OPTIONS name with an empty symbol box is reset; in any other state a click
        /// leaves the box alone.
        /// </summary>
        private void txtInstrNameCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking the name box while an option name is present but no symbol is found
                // resets the form for new input.
                if (!txtInstrNameCI.Text.Equals(string.Empty) && cboInstrTypeCI.Text.Equals("OPTIONS") && txtSymbolCI.Text.Trim().Length == 0)
                {
                    txtInstrNameCI.Text = string.Empty;
                    ClearFields();
                    this.DisplayText();
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("txtInstrNameCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void txtSymbolCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                // Clicking another control releases the lock set by a rejected instrument name,
                // but only once that name box is empty.
                if (!_isTabPressed)
                {
                    if (txtInstrNameCI.Text.Equals(string.Empty))
                    {
                        _isTabPressed = true;
                        txtSymbolCI.Focus();
                    }
                }
                // Focus goes to the symbol box on every click, whether or not a lock was released.
                txtSymbolCI.Focus();
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("txtSymbolCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same release as the symbol box, but focus is moved only when the lock is actually
        /// released.
        /// </summary>
        private void cboExpiryDateCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!_isTabPressed)
                {
                    if (txtInstrNameCI.Text.Equals(string.Empty))
                    {
                        _isTabPressed = true;
                        cboExpiryDateCI.Focus();
                    }
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("cboExpiryDateCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Clicking the exchange list releases the name-box lock in the same way, once that box is
        /// empty.
        /// </summary>
        private void cboExchangeCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!_isTabPressed)
                {
                    if (txtInstrNameCI.Text.Equals(string.Empty))
                    {
                        _isTabPressed = true;
                        cboExchangeCI.Focus();
                    }
                }

            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("cboExchangeCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The type list releases the lock under the same empty-name rule; while the name box still
        /// holds text, the click changes nothing.
        /// </summary>
        private void cboInstrTypeCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!_isTabPressed)
                {
                    if (txtInstrNameCI.Text.Equals(string.Empty))
                    {
                        _isTabPressed = true;
                        cboInstrTypeCI.Focus();
                    }
                }

            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("cboInstrTypeCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }
        private void txtCodeCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!_isTabPressed)
                {
                    if (txtInstrNameCI.Text.Equals(string.Empty))
                    {
                        _isTabPressed = true;
                        txtCodeCI.Focus();
                    }
                }
                txtCodeCI.Focus();
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("txtCodeCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Strike clicks follow the same empty-name rule as the other controls.
        /// </summary>
        private void cboStrikePriceCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!_isTabPressed)
                {
                    if (txtInstrNameCI.Text.Equals(string.Empty))
                    {
                        _isTabPressed = true;
                        cboStrikePriceCI.Focus();
                    }
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("cboStrikePriceCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Option-type clicks follow the same rule, releasing the lock only when the name box is
        /// empty.
        /// </summary>
        private void cboOptTypeCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!_isTabPressed)
                {
                    if (txtInstrNameCI.Text.Equals(string.Empty))
                    {
                        _isTabPressed = true;
                        cboOptTypeCI.Focus();
                    }
                }
            }
            catch (System.Exception ex)
            {
                FileLogger.logMessage("cboOptTypeCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void ContractInformationForm_KeyDown(object sender, KeyEventArgs e)
        {
            // This works from any focused control because KeyPreview is on.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        #endregion

        private void ContractInformationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #region "Customize"
        #region ICustomize Members

        /// <summary>
        /// To Load the customize Ui
        /// </summary>
        /// <param name="customizeDO"></param>
        public void Customize(CustomizeDO customizeDO)
        {
            // The settings object passed in is not read; the saved settings are loaded again by
            // form name, as in Load, but the Title Bar tick is not updated here.
            string KeyToSearch = this.Name;
            this.formCustomize(KeyToSearch, false);
        }

        /// <summary>
        /// To Get the color
        /// </summary>
        public void GetColors()
        {

        }

        /// <summary>
        /// To Get the font
        /// </summary>
        public void GetFonts()
        {

        }

        #endregion
        #endregion

        #region IWorkspace  Members

        /// <summary>
        /// SaveWorkspaceDetails
        /// </summary>
        /// <returns></returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // Saves only the border style, which records whether the title bar is shown, and the
            // window position.
            return new Hashtable()
      {
        { "TitleBar", this.FormBorderStyle },
        { "Top", this.Top },
        { "Left", this.Left }
      };
        }

        /// <summary>
        /// Function to LoadWorkspaceDetails
        /// </summary>
        /// <param name="wspTable"></param>
        /// <param name="mainFormInstance"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The form is attached and shown before it is moved, so the saved position is applied
            // to the visible window. Missing keys leave that coordinate as it is. The saved border
            // style is not read back here.
            this.MdiParent = mainFormInstance;
            // Show raises Load on the first showing, so the lists, saved settings and prefill are
            // applied before the saved position is set.
            this.Show();
            if (wspTable.ContainsKey("Top"))
            {
                // Convert.ToInt32 accepts the boxed int that SaveWorkspaceDetails stores, as well
                // as a numeric string.
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
        }
        #endregion

        #region "Methods"

        /// <summary>
        /// Looks up one contract and fills every field, drop-down and label on the form from it.
        /// Returns true when a record is found, and false after blanking the form when none is
        /// found. With OnLoad true the inputs are taken as given and the display-to-raw expiry map
        /// is emptied first. With OnLoad false the inputs come from the drop-downs, so they are
        /// first converted back into lookup form.
        /// </summary>
        private bool SecurityInformationDataSingleInstance(string Exchange, string InstrumentType, string ScripCode, string Symbol, string InstrumentName, string ExpiryDate, string StrikePrice, string OptionType, bool OnLoad)
        {
            // Receives the parsed strike from IsNumber and also holds each parsed value while the
            // strike list is filled; both indexes start at 0.
            double strikePrice;
            int expiryDateIndex = 0;
            int strikePriceIndex = 0;
            char[] charSept;
            if (!OnLoad)
            {
                // The drop-down handlers already pass a single letter, so this leaves their value
                // as it is.
                if ((InstrumentType != null) && (InstrumentType.Trim().Length > 0))
                {
                    // Only the first letter of the instrument type is sent to the lookup, e.g.
                    // "OPTIONS" becomes "O".
                    InstrumentType = InstrumentType.Substring(0, 1);
                }

                if ((StrikePrice != null) && (StrikePrice.Trim().Length > 0))
                {
                    charSept = new char[] { '.' };
                    // The strike drop-down shows two decimals, but the lookup takes the
                    // whole-number part. For example "2500.00" becomes "2500", and "2500.50" also
                    // becomes "2500".
                    StrikePrice = StrikePrice.Split(charSept)[0].ToString();
                }
                // The expiry drop-down shows dates in ddMMMyyyy form. This map turns the shown
                // text back into the raw date the lookup expects. The indexer returns null for a
                // text that is not in the map, so ToString then throws and the handler's catch
                // logs it.
                if (_hashTableDate.Count > 0)
                {
                    ExpiryDate = _hashTableDate[ExpiryDate].ToString();
                }
            }
            else
            {
                // On a fresh lookup the old display-to-raw expiry pairs no longer apply.
                _hashTableDate.Clear();
            }

            //Changed for MCX related implementation
            //changed on 19-Sep-2013 for MCX,COMDTY and NCDEX and also for issue no 43 : Contract information issue related mapping of exchange-cdnse, drop down list values

            ExternalFields result = null;
            // For MCX, NCDEX and COMNSE the lookup takes only exchange, type, code, symbol and
            // expiry. Instrument name, strike and option type are not sent, and both branches make
            // the same call.
            if (Exchange.Equals("MCX") || Exchange.Equals("NCDEX") || Exchange.Equals("COMNSE"))
            {
                if (InstrumentType.StartsWith("F"))
                {
                    result = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, "", "", null, ExpiryDate, null, null, true);
                }
                else
                {
                    result = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, "", "", null, ExpiryDate, null, null, true);
                }
            }
            else
            {
                // Other exchanges also send the instrument name, strike and option type; the two
                // positions sent as empty strings for the futures-only exchanges are null here.
                result = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, null, null, InstrumentName, ExpiryDate, StrikePrice, OptionType, true);
            }

            // A null result means no contract matched; the code after this block then blanks the
            // form.
            if (result != null)
            {
                // Setting these selections can raise the drop-downs' change handlers. The expiry,
                // strike and option flags decide whether those handlers run another lookup.
                cboExchangeCI.SelectedItem = result.GetFieldValue("EXCHANGE").ToString();
                cboInstrTypeCI.SelectedItem = result.GetFieldValue("INSTRUMENTTYPE").ToString();
                //Added for MCX implementation on 07-08-2013
                if (Exchange.Equals("MCX") || Exchange.Equals("NCDEX") || Exchange.Equals("COMNSE"))
                {
                    // Contracts on these three exchanges are always shown as FUTURES, whatever
                    // type the record holds.
                    cboInstrTypeCI.SelectedItem = "FUTURES";
                }

                // Security name and tick come straight from the record; for MCX, NCDEX and COMNSE
                // the tick is overwritten further down with TickSize.
                lblSecurityNameValue.Text = result.GetFieldValue("ScripName").ToString();
                lblPriceTickValue.Text = result.GetFieldValue("PriceTick").ToString();
                if (Exchange.Equals("MCX"))
                {
                    lblMarketLotValue.Text = result.GetFieldValue("MARKETLOT").ToString();
                }
                else if (Exchange.Equals("MCXSX"))
                {
                    // MCXSX records carry the lot in LOTSIZE. Every other exchange reads
                    // MARKETLOT.
                    lblMarketLotValue.Text = result.GetFieldValue("LOTSIZE").ToString();
                }
                else
                {
                    lblMarketLotValue.Text = result.GetFieldValue("MARKETLOT").ToString();
                }

                /*Added to avoid marketlot null on 18-sep-2013 for Issue ID: 87*/
                if (lblMarketLotValue.Text == "")
                {
                    lblMarketLotValue.Text = "0.00";
                }
                // Shown as low and high joined by " - ", for example "100 - 120"; MCX, NCDEX and
                // COMNSE replace it below with their circuit limits.
                lblRangeValue.Text = result.GetFieldValue("LowPriceRange").ToString() + " - " + result.GetFieldValue("HighPriceRange").ToString();
                // Fields the record does not supply are reset here, so no value from a previous
                // contract is left on screen.
                lblULAssetValue.Text = string.Empty;
                lblPriceQuotationValue.Text = string.Empty;
                lblQtyUnitValue.Text = string.Empty;
                lblDeliveryUnitValue.Text = string.Empty;
                lblMaxOrderValue.Text = string.Empty;
                // The corporate-adjustment field is shown exactly as stored.
                lblCorpAdjValue.Text = result.GetFieldValue("IsCorpAdjusted").ToString();
                lblMaxSizeValue.Text = string.Empty;
                lblMarginValue.Text = string.Empty;
                lblAdditionalMarginValue.Text = string.Empty;
                lblExposureMarginValue.Text = string.Empty;
                lblExpMultiplierValue.Text = result.GetFieldValue("ExposureMultiplier").ToString();
                // A blank multiplier is shown as "0.00", matching the lot default.
                if (lblExpMultiplierValue.Text.Equals(string.Empty))
                {
                    lblExpMultiplierValue.Text = "0.00";
                }
                // A blank expiry, as an equity record has, is not converted.
                DateTime expiryDate = result.GetFieldValue("EXPIRYDATE").ToString().Trim().Length > 0 ? Convert.ToDateTime(result.GetFieldValue("EXPIRYDATE").ToString()) : DateTime.MinValue;
                // On a found contract the Ex Date label always reads "--"; only the no-match
                // branch and ClearFields blank it.
                lblExDateValue.Text = "--";
                lblIpDateValue.Text = string.Empty;
                // The interest-payment date is optional. It is parsed and shown as dd/MM/yyyy only
                // when the record holds a non-blank value; otherwise the label stays empty.
                if (result.GetFieldValue("INTERESTPAYMENTDATE").ToString().Trim().Length > 0)
                {
                    // Parsed with Convert.ToDateTime, so the stored text must be readable under
                    // the current culture; text that is not throws, and the caller's catch logs
                    // it.
                    DateTime interestDate = Convert.ToDateTime(result.GetFieldValue("INTERESTPAYMENTDATE").ToString());
                    string interestPaymentDate = interestDate.ToString("dd/MM/yyyy");
                    lblIpDateValue.Text = interestPaymentDate;
                }
                // The text boxes are overwritten with the record's own values, so they match the
                // contract found rather than what was typed.
                txtSymbolCI.Text = result.GetFieldValue("ShortName").ToString();
                // The code box receives the record's TOKEN field.
                txtCodeCI.Text = result.GetFieldValue("TOKEN").ToString();
                txtInstrNameCI.Text = result.GetFieldValue("InstrumentName").ToString();
                // The parameter is replaced by the record's instrument name. The expiry and option
                // steps below test this name, not the caller's input.
                InstrumentName = result.GetFieldValue("InstrumentName").ToString();
                // The drop-downs are emptied before refilling so no entries from the previous
                // symbol remain.
                cboExpiryDateCI.Items.Clear();
                cboOptTypeCI.Items.Clear();
                cboStrikePriceCI.Items.Clear();
                //Added for handling null and empty values for marginPercentage
                /*Condition added on 20-09-2013 for Issue ID 91(margin per issue)*/
                if (!string.IsNullOrEmpty(result.GetFieldValue("MarginPercentage").ToString()))
                {
                    // Rounded to two places, e.g. "12.3456" is shown as "12.35". No percent sign
                    // is added on this path, unlike the default.
                    lblMarginValue.Text = Convert.ToString(Math.Round(Convert.ToDouble(result.GetFieldValue("MarginPercentage").ToString()), 2));
                }
                else
                {
                    lblMarginValue.Text = "0.00 %";
                }
                lblAdditionalMarginValue.Text = result.GetFieldValue("ADDITIONALMARGIN").ToString();
                // Blank or "0" is shown as "0.00 %". Any other value is shown exactly as stored.
                if (lblAdditionalMarginValue.Text == "" || lblAdditionalMarginValue.Text == "0")
                {
                    lblAdditionalMarginValue.Text = "0.00 %";
                }
                //ADDED ON 6-2-2014 FOR EXPOSURE MARGIN
                lblExposureMarginValue.Text = result.GetFieldValue("EXPOSUREMARGIN").ToString();
                if (lblExposureMarginValue.Text == "" || lblExposureMarginValue.Text == "0")
                {
                    lblExposureMarginValue.Text = "0.00 %";
                }
                //Changed for MCX,COMDTY and NCDEX related implementation
                if (Exchange.Equals("MCX") || Exchange.Equals("NCDEX") || Exchange.Equals("COMNSE"))
                {
                    // These exchanges take tick, quotation, range and order limits from their own
                    // fields, overwriting the values set above.
                    lblPriceTickValue.Text = result.GetFieldValue("TickSize").ToString();
                    lblPriceQuotationValue.Text = result.GetFieldValue("PriceQuotation").ToString();
                    lblRangeValue.Text = result.GetFieldValue("LowerCktLimit").ToString() + " - " + result.GetFieldValue("UpperCktLimit").ToString();
                    lblMaxOrderValue.Text = result.GetFieldValue("MaxOrdervalue").ToString();
                    lblMaxSizeValue.Text = result.GetFieldValue("MaxOrderSize").ToString();
                }
                // Every distinct expiry for the symbol is fetched, not just the current
                // contract's, so the user can switch between them.
                List<string> expiryDates = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "ExpiryDate", txtSymbolCI.Text, null, -1);
                // Expiries are listed only when an instrument name is present; InstrumentName now
                // holds the record's value.
                if (InstrumentName != null)
                {
                    // The map is rebuilt from this list so that each shown date points back to its
                    // raw form.
                    _hashTableDate.Clear();
                    string expDate;
                    if (expiryDates != null)
                    {
                        foreach (string exdate in expiryDates)
                        {
                            // Each raw date is converted to ddMMMyyyy for display. The map is
                            // keyed by the displayed text and holds the raw date as its value.
                            expDate = DateFormatUtility.ConvertRequiredDateFmt(exdate, "ddMMMyyyy", false);
                            // Expiries are listed only for instrument names containing FUT, OPT or
                            // SPR. For any other name the expiry drop-down stays empty.
                            if (InstrumentName.Contains("FUT") || InstrumentName.Contains("OPT") || InstrumentName.Contains("SPR"))
                            {
                                // Two raw dates can format to the same display text. Only the
                                // first one is kept, so each shown date appears once.
                                if (!cboExpiryDateCI.Items.Contains(expDate))
                                {
                                    cboExpiryDateCI.Items.Add(expDate);
                                    if (!_hashTableDate.Contains(exdate))
                                    {
                                        _hashTableDate.Add(expDate, exdate);
                                    }
                                }
                                // The expiry handler is suppressed while the index is set in code;
                                // otherwise the selection would start a second lookup. The flag is
                                // restored at the end of the method.
                                _expiryDateIndexChange = false;
                                // The selection moves to the contract's own expiry once it appears
                                // in the list. Until then it falls back to the first entry.
                                expiryDateIndex = cboExpiryDateCI.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(result.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                                // For example, with raw dates A, B and C returned and the contract
                                // expiring on C, the passes for A and B select index 0 and the
                                // pass for C selects index 2.
                                if (expiryDateIndex > -1)
                                {
                                    cboExpiryDateCI.SelectedIndex = expiryDateIndex;
                                }
                                else
                                {
                                    // The list has at least one entry here, because the current
                                    // date was either just added or already present, so index 0
                                    // exists.
                                    cboExpiryDateCI.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                }
                // Strikes and option types are loaded only for option instruments.
                if (InstrumentName.Contains("OPT"))
                {
                    // Strike prices are fetched for the selected expiry.
                    List<string> strikePrices = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "StrikePrice", txtSymbolCI.Text, _hashTableDate[cboExpiryDateCI.Text.Trim()].ToString());
                    // Option types are fetched for the symbol without an expiry filter, unlike the
                    // strikes.
                    List<string> optionType = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "OptionType", txtSymbolCI.Text, null);
                    foreach (string strikeprices in strikePrices)
                    {
                        // Each strike string is parsed as a number under the current culture
                        // before it is formatted.
                        strikePrice = Convert.ToDouble(strikeprices);
                        // Strikes are formatted as "0.00", e.g. "2500" becomes "2500.00". The
                        // IndexOf below must use the same format to find a match.
                        cboStrikePriceCI.Items.Add(strikePrice.ToString("0.00"));
                    }

                    foreach (string optiontype in optionType)
                    {
                        this.cboOptTypeCI.Items.Add(optiontype);
                    }
                    // Both option handlers stay suppressed until the selections below are made in
                    // code.
                    _optionTypeIndexChange = false;
                    _strikePriceIndexChange = false;
                }
                // If the record's strike is not numeric, no strike is selected.
                if (cboStrikePriceCI.Items.Count > 0 && IsNumber(result.GetFieldValue("StrikePrice").ToString(), out strikePrice))
                {
                    // For example, a record strike of 2500 formats to "2500.00" and is found in
                    // the list; a strike missing from the list falls back to the first entry.
                    strikePriceIndex = cboStrikePriceCI.Items.IndexOf(strikePrice.ToString("0.00"));
                    if (strikePriceIndex > -1)
                    {
                        cboStrikePriceCI.SelectedIndex = strikePriceIndex;
                    }
                    else
                    {
                        cboStrikePriceCI.SelectedIndex = 0;
                    }
                }
                // If the record's option type is not in the list, IndexOf gives -1 and the option
                // drop-down is left with nothing selected.
                cboOptTypeCI.SelectedIndex = cboOptTypeCI.Items.IndexOf(result.GetFieldValue("OPTIONTYPE").ToString());
                // All three handlers are turned back on, so a selection the user makes after this
                // runs a new lookup.
                _expiryDateIndexChange = true;
                _strikePriceIndexChange = true;
                _optionTypeIndexChange = true;
                // The maturity label shows the selected expiry text, which is empty when no expiry
                // was listed.
                lblMaturityValue.Text = cboExpiryDateCI.Text;
                return true;
            }
            // No record was found: every value, text box and drop-down is blanked. Callers then
            // also empty the field the user typed into.
            lblSecurityNameValue.Text = string.Empty;
            lblPriceTickValue.Text = string.Empty;
            lblMarketLotValue.Text = string.Empty;
            lblRangeValue.Text = string.Empty;
            lblULAssetValue.Text = string.Empty;
            lblPriceQuotationValue.Text = string.Empty;
            lblQtyUnitValue.Text = string.Empty;
            lblDeliveryUnitValue.Text = string.Empty;
            lblMaturityValue.Text = string.Empty;
            lblIpDateValue.Text = string.Empty;
            lblMaxOrderValue.Text = string.Empty;
            lblCorpAdjValue.Text = string.Empty;
            lblMaxSizeValue.Text = string.Empty;
            lblExDateValue.Text = string.Empty;
            lblMarginValue.Text = string.Empty;
            lblExposureMarginValue.Text = string.Empty;
            lblAdditionalMarginValue.Text = string.Empty;
            lblExpMultiplierValue.Text = string.Empty;
            txtSymbolCI.Text = string.Empty;
            txtCodeCI.Text = string.Empty;
            txtInstrNameCI.Text = string.Empty;
            cboExpiryDateCI.Items.Clear();
            cboOptTypeCI.Items.Clear();
            cboStrikePriceCI.Items.Clear();
            cboStrikePriceCI.Text = string.Empty;
            cboOptTypeCI.Text = string.Empty;
            cboExpiryDateCI.Text = string.Empty;
            return false;
        }

        /// <summary>
        /// Method to clear fields when exchange,instrument,symbol not found in data
        /// </summary>
        private void ClearFields()
        {
            // Blanks the text boxes, value labels and the three dependent drop-downs in the same
            // way as the lookup's no-match branch. It leaves the exchange and type selections,
            // _hashTableDate and the three lookup flags as they are.
            txtCodeCI.Text = string.Empty;
            txtInstrNameCI.Text = string.Empty;
            txtSymbolCI.Text = string.Empty;
            lblSecurityNameValue.Text = string.Empty;
            lblMarketLotValue.Text = string.Empty;
            lblPriceTickValue.Text = string.Empty;
            lblRangeValue.Text = string.Empty;
            lblMarginValue.Text = string.Empty;
            lblExposureMarginValue.Text = string.Empty;
            lblAdditionalMarginValue.Text = string.Empty;
            lblULAssetValue.Text = string.Empty;
            lblPriceQuotationValue.Text = string.Empty;
            lblQtyUnitValue.Text = string.Empty;
            lblDeliveryUnitValue.Text = string.Empty;
            lblMaturityValue.Text = string.Empty;
            lblIpDateValue.Text = string.Empty;
            lblExDateValue.Text = string.Empty;
            lblMaxOrderValue.Text = string.Empty;
            lblCorpAdjValue.Text = string.Empty;
            lblExpMultiplierValue.Text = string.Empty;
            lblMaxSizeValue.Text = string.Empty;
            // Items are removed from the last index down, so the indexes still to be removed do
            // not shift.
            for (int i = cboExpiryDateCI.Items.Count - 1; i >= 0; i--)
            {
                cboExpiryDateCI.Items.RemoveAt(i);
            }
            for (int i = cboStrikePriceCI.Items.Count - 1; i >= 0; i--)
            {
                cboStrikePriceCI.Items.RemoveAt(i);
            }
            for (int i = cboOptTypeCI.Items.Count - 1; i >= 0; i--)
            {
                cboOptTypeCI.Items.RemoveAt(i);
            }
            // Text is reset after the items are gone, so no stale selection text remains in the
            // drop-downs.
            cboExpiryDateCI.Text = string.Empty;
            cboStrikePriceCI.Text = string.Empty;
            cboOptTypeCI.Text = string.Empty;
        }

        /// <summary>
        /// Returns false with result 0 when the text cannot be converted to a number. A null string
        /// converts to 0 and counts as a number.
        /// </summary>
        private bool IsNumber(string valueToCheck, out double result)
        {
            try
            {
                result = Convert.ToDouble(valueToCheck);
                return true;
            }
            catch
            {
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Builds the window title from exchange, type, instrument name, symbol, expiry, strike and
        /// option type. Exchanges other than the six listed keep their previous title.
        /// </summary>
        private void DisplayText()
        {
            if (cboExchangeCI.Text.Equals("NSE"))
            {
                // For example, NSE, OPTIONS, name N, symbol S, expiry E, strike 2500.00 and type T
                // give "Contract Information FOR NSE OPTIONS N S E 2500.00 T"; empty parts leave
                // extra spaces.
                this.Text = "Contract Information FOR NSE " + this.cboInstrTypeCI.Text.ToString() + " " + this.txtInstrNameCI.Text.ToString() + " " + this.txtSymbolCI.Text.ToString() + " " + this.cboExpiryDateCI.Text.ToString() + " " + this.cboStrikePriceCI.Text.ToString() + " " + this.cboOptTypeCI.Text.ToString();
            }
            else if (cboExchangeCI.Text.Equals("MCX"))
            {
                this.Text = "Contract Information FOR MCX " + this.cboInstrTypeCI.Text.ToString() + " " + this.txtInstrNameCI.Text.ToString() + " " + this.txtSymbolCI.Text.ToString() + " " + this.cboExpiryDateCI.Text.ToString() + " " + this.cboStrikePriceCI.Text.ToString() + " " + this.cboOptTypeCI.Text.ToString();
            }
            else if (cboExchangeCI.Text.Equals("COMNSE"))
            {
                this.Text = "Contract Information FOR COMNSE " + this.cboInstrTypeCI.Text.ToString() + " " + this.txtInstrNameCI.Text.ToString() + " " + this.txtSymbolCI.Text.ToString() + " " + this.cboExpiryDateCI.Text.ToString() + " " + this.cboStrikePriceCI.Text.ToString() + " " + this.cboOptTypeCI.Text.ToString();
            }
            else if (cboExchangeCI.Text.Equals("NCDEX"))
            {
                this.Text = "Contract Information FOR NCDEX " + this.cboInstrTypeCI.Text.ToString() + " " + this.txtInstrNameCI.Text.ToString() + " " + this.txtSymbolCI.Text.ToString() + " " + this.cboExpiryDateCI.Text.ToString() + " " + this.cboStrikePriceCI.Text.ToString() + " " + this.cboOptTypeCI.Text.ToString();
            }
            else if (cboExchangeCI.Text.Equals("BSE"))
            {
                this.Text = "Contract Information FOR BSE " + this.cboInstrTypeCI.Text.ToString() + " " + this.txtInstrNameCI.Text.ToString() + " " + this.txtSymbolCI.Text.ToString() + " " + this.cboExpiryDateCI.Text.ToString() + " " + this.cboStrikePriceCI.Text.ToString() + " " + this.cboOptTypeCI.Text.ToString();
            }
            else if (cboExchangeCI.Text.Equals("MCXSXEQ"))
            {
                this.Text = "Contract Information FOR MCXSXEQ " + this.cboInstrTypeCI.Text.ToString() + " " + this.txtInstrNameCI.Text.ToString() + " " + this.txtSymbolCI.Text.ToString() + " " + this.cboExpiryDateCI.Text.ToString() + " " + this.cboStrikePriceCI.Text.ToString() + " " + this.cboOptTypeCI.Text.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Fills the form from an instrument passed in by another window. Only futures and options
        /// are looked up. Each type starting with "F" qualifies, but for options only an exact "O".
        /// </summary>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // This local variable hides the field of the same name, so the field is not changed
            // here.
            string _instrument = "";

            // The type is found from the source name and the Umc code; Umc is also passed to the
            // lookup as the scrip code.
            _instrument = LookUpService.GetInstrumentType(sourceName, Umc);
            if (_instrument.StartsWith("F") || _instrument.Equals("O"))
            {
                // The instrument type is also passed as the instrument name. The lookup then
                // replaces that name with the record's own value.
                SecurityInformationDataSingleInstance(sourceName, _instrument, Umc, shortName, _instrument, null, null, null, true);
            }
            // The title is rebuilt even when the type did not qualify and no lookup ran, so it
            // reflects whatever the form already holds.
            this.DisplayText();
        }
    }
}
