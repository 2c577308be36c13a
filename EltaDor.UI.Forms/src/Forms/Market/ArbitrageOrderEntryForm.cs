using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Order entry for the legs of an arbitrage: one row per quote packet with the side its watch
    /// gave it. Each leg is an order of its own, placed through a DataEntryView built from the
    /// packet, as an order form opened from a watch would.
    /// </summary>
    public partial class ArbitrageOrderEntryForm : BaseForm
    {
        private readonly Dictionary<QuotePacket, string> _packets;
        private readonly List<DataEntryView> _legViews = new List<DataEntryView>();

        public ArbitrageOrderEntryForm(Dictionary<QuotePacket, string> packets, string sourceFormName)
        {
            InitializeComponent();
            _packets = packets ?? new Dictionary<QuotePacket, string>();
            Text = "Arbitrage Order Entry - " + sourceFormName;
            cboProCli.Items.AddRange(new object[] { "CLI", "PRO" });
            cboProCli.SelectedIndex = 0;
            foreach (KeyValuePair<QuotePacket, string> leg in _packets)
            {
                BuyOrSellType side = Side(leg.Value);
                // A buy is priced at the best offer, a sell at the best bid.
                string price = leg.Key.getFieldValue(side == BuyOrSellType.Sell ? "BidPrice" : "offerPrice");
                grdLegs.Rows.Add(leg.Key.SourceName, leg.Key.ShortName, side == BuyOrSellType.Sell ? "SELL" : "BUY", string.Empty, price);
                _legViews.Add(new DataEntryView(this, Action.ADDORDER, side, new TradeOrderType(), leg.Key));
            }
        }

        private static BuyOrSellType Side(string buySell)
        {
            return !string.IsNullOrEmpty(buySell) && buySell.Trim().ToUpper().StartsWith("S") ? BuyOrSellType.Sell : BuyOrSellType.Buy;
        }

        /// <summary>
        /// Every leg needs a whole positive quantity and a price before any leg is sent.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (ConfigurationService.isGuestLogin)
            {
                CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                return;
            }
            grdLegs.EndEdit();
            for (int i = 0; i < grdLegs.Rows.Count; i++)
            {
                int qty;
                double price;
                if (!int.TryParse(Convert.ToString(grdLegs.Rows[i].Cells[colQty.Index].Value), out qty) || qty <= 0
                    || !double.TryParse(Convert.ToString(grdLegs.Rows[i].Cells[colPrice.Index].Value), out price))
                {
                    lblStatus.Text = "Enter quantity and price for " + grdLegs.Rows[i].Cells[colSymbol.Index].Value;
                    grdLegs.CurrentCell = grdLegs.Rows[i].Cells[colQty.Index];
                    return;
                }
            }
            if (string.IsNullOrEmpty(txtClient.Text.Trim()) && cboProCli.Text == "CLI")
            {
                lblStatus.Text = "Enter the client code.";
                txtClient.Focus();
                return;
            }
            try
            {
                for (int i = 0; i < _legViews.Count; i++)
                {
                    _legViews[i].SetValue(169, Convert.ToString(grdLegs.Rows[i].Cells[colQty.Index].Value));
                    _legViews[i].SetValue(170, Convert.ToString(grdLegs.Rows[i].Cells[colPrice.Index].Value));
                    _legViews[i].SetValue(172, cboProCli.Text);
                    _legViews[i].SetValue(174, txtClient.Text.Trim());
                    _legViews[i].SubmitOrder();
                }
                lblStatus.Text = _legViews.Count + " leg(s) submitted.";
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ArbitrageOrderEntryForm.Submit", ex, "1");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
