using System;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Trading session status of each market segment of an exchange, as the broadcast feed
    /// reports it. The BroadcastController keeps the view filled.
    /// </summary>
    public partial class MarketStatus : BaseForm
    {
        private VirtualGridDataView _marketStatusView;

        public MarketStatus()
        {
            InitializeComponent();
            // The markets by the names MarketStatusData knows them (it maps each to the key the
            // BroadcastController files the market's statuses under).
            cboExchange.Items.AddRange(new object[] { "NSE Equities", "NSE Derivatives", "BSE Equities", "MCX", "NCDEX" });
            cboExchange.SelectedIndex = 0;
            _marketStatusView = new VirtualGridDataView(grdMarketStatus, ctxtMenuMarketStatus, "MS", "MarketStatus", "", cboExchange.Text);
            grdMarketStatus.DataSource = _marketStatusView;
            cboExchange.SelectedIndexChanged += cboExchange_SelectedIndexChanged;
        }

        private void MarketStatus_Load(object sender, EventArgs e)
        {
            formCustomize(_marketStatusView.Name, false);
        }

        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            _marketStatusView.ChangeCategory(cboExchange.Text);
            _marketStatusView.RefreshGrid();
        }

        private void MarketStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            EltaDorApplication.BroadcastController.RemoveCategory(_marketStatusView, "MarketStatus");
            _marketStatusView.CloseView();
        }
    }
}
