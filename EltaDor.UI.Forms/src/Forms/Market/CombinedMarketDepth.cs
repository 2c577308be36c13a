using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Best five buy and sell levels of one symbol on two exchanges merged into one depth, best
    /// rate first. The feed builds the merged tables while ConfigurationService.IsCMD is set for
    /// the symbol; the two "CMP" views show them.
    /// </summary>
    public partial class CombinedMarketDepth : BaseForm
    {
        private VirtualGridDataView _buyView;
        private VirtualGridDataView _sellView;
        /// <summary>
        /// Exchange to the feed scrip code and UMC found for the symbol there.
        /// </summary>
        private Dictionary<string, string[]> _scrips = new Dictionary<string, string[]>();

        public CombinedMarketDepth()
        {
            InitializeComponent();
            cboExchangePair.Items.AddRange(new object[] { "NSE/BSE", "CDNSE/MCXSX", "MCX/NCDEX", "MCX/COMNSE" });
            cboExchangePair.SelectedIndex = 0;
            _buyView = new VirtualGridDataView(grdBuy, ctxtMenuBuy, "CMP", "COMBINEDBESTBUY");
            _sellView = new VirtualGridDataView(grdSell, ctxtMenuSell, "CMP", "COMBINEDBESTSELL");
            // Both views take their columns from the one CMP source: each pane offers and shows its own side's, the
            // fields of its table, and no row header repeating its first column.
            foreach (VirtualGridDataView view in new[] { _buyView, _sellView })
            {
                string side = view == _buyView ? "BUY" : "SELL";
                view.ViewColumnProfile.AvailableColumnList = new ArrayList(view.ViewColumnProfile.AvailableColumnList.Cast<ColumnDefinition>().Where(c => c.Key.ToUpper().Contains(side)).ToArray());
                view.ViewColumnProfile.SelectedColumnList = new ArrayList(view.ViewColumnProfile.SelectedColumnList.Cast<ColumnDefinition>().Where(c => c.Key.ToUpper().Contains(side)).ToArray());
                view.CanShowRowHeader = false;
            }
            grdBuy.DataSource = _buyView;
            grdSell.DataSource = _sellView;
        }

        /// <summary>
        /// Built inside another window (the client dashboard), without border and search bar.
        /// </summary>
        public CombinedMarketDepth(string callingForm, bool isEmbedded) : this()
        {
            if (isEmbedded)
            {
                TopLevel = false;
                FormBorderStyle = FormBorderStyle.None;
                pnlTop.Visible = false;
            }
        }

        private void CombinedMarketDepth_Load(object sender, EventArgs e)
        {
            formCustomize(_buyView.Name, false);
        }

        /// <summary>
        /// Shows the combined depth of this NSE/BSE symbol, as the dashboard asks.
        /// </summary>
        public void SetFilterfromDashboard(string symbol)
        {
            cboExchangePair.SelectedIndex = 0;
            txtSymbol.Text = symbol;
            ShowDepth();
        }

        public void setFocusFromDashboard()
        {
            grdBuy.Focus();
        }

        /// <summary>
        /// Makes the scrip of the exchange in the selected buy ("BUY") or sell row the selected
        /// packet, so the order windows open for it.
        /// </summary>
        public void SetSelectedPacket(string side)
        {
            bool buy = side.ToUpper().Equals("BUY");
            DataTable table = buy ? ConfigurationService.dtCMPBuy : ConfigurationService.dtCMPSell;
            if (table == null || table.Rows.Count == 0)
                return;
            int row = Math.Min(Math.Max(VirtualGridDataView._CombineDepthRowIndex, 0), table.Rows.Count - 1);
            string exchange = Convert.ToString(table.Rows[row][buy ? "BuyExchange" : "SellExchange"]);
            string[] scrip;
            if (!_scrips.TryGetValue(exchange, out scrip))
                return;
            IPacket packet = EltaDorApplication.ApplicationController.GetQuotePacket(exchange, scrip[0]) ?? EltaDorApplication.ApplicationController.GetMDepthPacket(exchange, scrip[0]);
            if (packet != null)
                EltaDorApplication.ApplicationController.SelectedPacket = packet;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (txtSymbol.Text.Trim().Length == 0)
            {
                CommonUtility.ShowMessage("Symbol should not be empty", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ShowDepth();
        }

        /// <summary>
        /// Looks the symbol up on both exchanges of the pair and subscribes their depth.
        /// </summary>
        private void ShowDepth()
        {
            string symbol = txtSymbol.Text.Trim().ToUpper();
            string[] exchanges = cboExchangePair.Text.Split('/');
            _buyView.ClearData();
            _sellView.ClearData();
            _scrips.Clear();
            ConfigurationService.InitializeCMDDataTable(exchanges[0], exchanges[1]);
            ConfigurationService.CMDSymbol = symbol;
            ConfigurationService.IsCMD = true;
            foreach (string exchange in exchanges)
            {
                try
                {
                    // The lookup needs the instrument type: equities on the NSE/BSE pair, futures on the others.
                    string instrumentType = exchanges[0].Equals("NSE") ? "E" : "F";
                    ExternalFields fields = LookUpService.GetLookUpValue(exchange, instrumentType, null, null, symbol, null, "", null, null, null, null, true);
                    if (fields == null)
                        continue;
                    string scripCode = fields.GetFieldValue("DFCSCRIPCODE").ToString();
                    string umc = fields.GetFieldValue("TOKEN").ToString();
                    string shortName = fields.GetFieldValue("ShortName").ToString();
                    string longName = fields.GetFieldValue("COMPANYNAME").ToString();
                    _scrips[exchange] = new string[] { scripCode, umc };
                    _buyView.AddScripMarketDepth(exchange, scripCode, umc, shortName, longName, true);
                    _sellView.AddScripMarketDepth(exchange, scripCode, umc, shortName, longName, false);
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("CombinedMarketDepth.ShowDepth " + exchange + " " + symbol, ex, "1");
                }
            }
            if (_scrips.Count == 0)
                CommonUtility.ShowMessage(symbol + " not found on " + cboExchangePair.Text, "EltaDor");
            // The views record the clicked row only while the caption names the window.
            Text = "Combined Market Depth - " + cboExchangePair.Text + " " + symbol;
        }

        private void CombinedMarketDepth_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConfigurationService.IsCMD = false;
            ConfigurationService.CMDSymbol = string.Empty;
            _buyView.CloseView();
            _sellView.CloseView();
        }
    }
}
