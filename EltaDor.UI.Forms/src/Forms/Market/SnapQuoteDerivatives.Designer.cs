using System.ComponentModel;
using System.Windows.Forms;
using EltaDor.UI.CustomControls;
using System;


namespace EltaDor.UI.Forms.Market
{
    public partial class SnapQuoteDerivatives
    {
      
        private TextBox txtLastTradePrice;
        private TextBox txtSellQty;
        private TextBox txtSellPrice;
        private TextBox txtBuyerQty;
        private TextBox txtMarketType;
        private TextBox txtBuyerPrice;
        private ComboBox cboExchange;
        private ToolTip SnapQuoteToolTip;
        private IContainer components;
        private ComboBox cboStrikePrice;
        private ComboBox cboOptionType;
        private TextBox txtSymbol;
        private TextBox txtInstrumentName;
        private ComboBox cboExpDate;
        private ToolTip toolTipSnapQuoteCxt;

        private EltaDor.Framework.Views.MarketPictureView _snapQuoteView;
        private ContextMenuStrip _mnuContextMenu;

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
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.SnapQuoteToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.txtLastTradePrice = new System.Windows.Forms.TextBox();
            this.txtSellQty = new System.Windows.Forms.TextBox();
            this.txtSellPrice = new System.Windows.Forms.TextBox();
            this.txtBuyerQty = new System.Windows.Forms.TextBox();
            this.txtMarketType = new System.Windows.Forms.TextBox();
            this.txtBuyerPrice = new System.Windows.Forms.TextBox();
            this.cboStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboOptionType = new System.Windows.Forms.ComboBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtInstrumentName = new System.Windows.Forms.TextBox();
            this.cboExpDate = new System.Windows.Forms.ComboBox();
            this.toolTipSnapQuoteCxt = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cboExchange
            // 
            this.cboExchange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboExchange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExchange.BackColor = System.Drawing.SystemColors.Window;
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(8, 8);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(65, 21);
            this.cboExchange.TabIndex = 0;
            this.SnapQuoteToolTip.SetToolTip(this.cboExchange, "Select Exchange");
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // SnapQuoteToolTip
            // 
            this.SnapQuoteToolTip.AutomaticDelay = 200;
            // 
            // txtLastTradePrice
            // 
            this.txtLastTradePrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtLastTradePrice.Location = new System.Drawing.Point(782, 8);
            this.txtLastTradePrice.Name = "txtLastTradePrice";
            this.txtLastTradePrice.ReadOnly = true;
            this.txtLastTradePrice.Size = new System.Drawing.Size(70, 20);
            this.txtLastTradePrice.TabIndex = 15;
            this.txtLastTradePrice.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtLastTradePrice, "Last Traded  Price");
            // 
            // txtSellQty
            // 
            this.txtSellQty.BackColor = System.Drawing.SystemColors.Control;
            this.txtSellQty.ForeColor = System.Drawing.Color.Red;
            this.txtSellQty.Location = new System.Drawing.Point(708, 8);
            this.txtSellQty.Name = "txtSellQty";
            this.txtSellQty.ReadOnly = true;
            this.txtSellQty.Size = new System.Drawing.Size(70, 20);
            this.txtSellQty.TabIndex = 14;
            this.txtSellQty.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtSellQty, "Sell Quantity");
            // 
            // txtSellPrice
            // 
            this.txtSellPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtSellPrice.ForeColor = System.Drawing.Color.Red;
            this.txtSellPrice.Location = new System.Drawing.Point(634, 8);
            this.txtSellPrice.Name = "txtSellPrice";
            this.txtSellPrice.ReadOnly = true;
            this.txtSellPrice.Size = new System.Drawing.Size(70, 20);
            this.txtSellPrice.TabIndex = 13;
            this.txtSellPrice.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtSellPrice, "Sell Price");
            // 
            // txtBuyerQty
            // 
            this.txtBuyerQty.BackColor = System.Drawing.SystemColors.Control;
            this.txtBuyerQty.ForeColor = System.Drawing.Color.Blue;
            this.txtBuyerQty.Location = new System.Drawing.Point(518, 8);
            this.txtBuyerQty.Name = "txtBuyerQty";
            this.txtBuyerQty.ReadOnly = true;
            this.txtBuyerQty.Size = new System.Drawing.Size(47, 20);
            this.txtBuyerQty.TabIndex = 11;
            this.txtBuyerQty.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtBuyerQty, "Buy Quantity");
            // 
            // txtMarketType
            // 
            this.txtMarketType.BackColor = System.Drawing.SystemColors.Control;
            this.txtMarketType.Location = new System.Drawing.Point(492, 8);
            this.txtMarketType.Name = "txtMarketType";
            this.txtMarketType.ReadOnly = true;
            this.txtMarketType.Size = new System.Drawing.Size(22, 20);
            this.txtMarketType.TabIndex = 10;
            this.txtMarketType.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtMarketType, "Market Type");
            // 
            // txtBuyerPrice
            // 
            this.txtBuyerPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtBuyerPrice.ForeColor = System.Drawing.Color.Blue;
            this.txtBuyerPrice.Location = new System.Drawing.Point(569, 8);
            this.txtBuyerPrice.Name = "txtBuyerPrice";
            this.txtBuyerPrice.ReadOnly = true;
            this.txtBuyerPrice.Size = new System.Drawing.Size(61, 20);
            this.txtBuyerPrice.TabIndex = 12;
            this.txtBuyerPrice.TabStop = false;
            this.SnapQuoteToolTip.SetToolTip(this.txtBuyerPrice, "Buy Price");
            // 
            // cboStrikePrice
            // 
            this.cboStrikePrice.BackColor = System.Drawing.SystemColors.Control;
            this.cboStrikePrice.FormattingEnabled = true;
            this.cboStrikePrice.Location = new System.Drawing.Point(353, 8);
            this.cboStrikePrice.Name = "cboStrikePrice";
            this.cboStrikePrice.Size = new System.Drawing.Size(80, 21);
            this.cboStrikePrice.TabIndex = 4;
            this.SnapQuoteToolTip.SetToolTip(this.cboStrikePrice, "Select Strike Price");
            this.cboStrikePrice.SelectedIndexChanged += new System.EventHandler(this.cboExpDate_SelectedIndexChanged);
            this.cboStrikePrice.TextChanged += new System.EventHandler(this.cboStrikePrice_TextChanged);
            // 
            // cboOptionType
            // 
            this.cboOptionType.BackColor = System.Drawing.SystemColors.Control;
            this.cboOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptionType.Enabled = false;
            this.cboOptionType.FormattingEnabled = true;
            this.cboOptionType.Location = new System.Drawing.Point(437, 8);
            this.cboOptionType.Name = "cboOptionType";
            this.cboOptionType.Size = new System.Drawing.Size(51, 21);
            this.cboOptionType.TabIndex = 5;
            this.SnapQuoteToolTip.SetToolTip(this.cboOptionType, "Select Option Type");
            this.cboOptionType.SelectedIndexChanged += new System.EventHandler(this.cboExpDate_SelectedIndexChanged);
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(140, 8);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(117, 20);
            this.txtSymbol.TabIndex = 2;
            this.SnapQuoteToolTip.SetToolTip(this.txtSymbol, "Enter Symbol");
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // txtInstrumentName
            // 
            this.txtInstrumentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrumentName.Location = new System.Drawing.Point(77, 8);
            this.txtInstrumentName.Name = "txtInstrumentName";
            this.txtInstrumentName.Size = new System.Drawing.Size(60, 20);
            this.txtInstrumentName.TabIndex = 1;
            this.SnapQuoteToolTip.SetToolTip(this.txtInstrumentName, "Enter Instrument ");
            this.txtInstrumentName.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            this.txtInstrumentName.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // cboExpDate
            // 
            this.cboExpDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDate.FormatString = "dMMMyyyy";
            this.cboExpDate.FormattingEnabled = true;
            this.cboExpDate.Location = new System.Drawing.Point(263, 7);
            this.cboExpDate.Name = "cboExpDate";
            this.cboExpDate.Size = new System.Drawing.Size(84, 21);
            this.cboExpDate.TabIndex = 3;
            this.SnapQuoteToolTip.SetToolTip(this.cboExpDate, "Select Expiry Date");
            this.cboExpDate.SelectedIndexChanged += new System.EventHandler(this.cboExpDate_SelectedIndexChanged);
            // 
            // SnapQuoteDerivatives
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 34);
            this.Controls.Add(this.cboExpDate);
            this.Controls.Add(this.txtInstrumentName);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.txtLastTradePrice);
            this.Controls.Add(this.txtSellQty);
            this.Controls.Add(this.txtSellPrice);
            this.Controls.Add(this.txtBuyerQty);
            this.Controls.Add(this.txtMarketType);
            this.Controls.Add(this.txtBuyerPrice);
            this.Controls.Add(this.cboOptionType);
            this.Controls.Add(this.cboStrikePrice);
            this.Controls.Add(this.cboExchange);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnapQuoteDerivatives";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Derivatives Snap Quote";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SnapQuoteDerivatives_FormClosed);
            this.Load += new System.EventHandler(this.SnapQuoteDerivatives_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SnapQuoteDerivatives_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
