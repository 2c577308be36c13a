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
        /// <summary>
        /// Key prefix under which the BroadcastController files each exchange's statuses.
        /// </summary>
        private const string CategoryPrefix = "MARKETSTATUS$";
        private VirtualGridDataView _marketStatusView;

        public MarketStatus()
        {
            InitializeComponent();
            cboExchange.Items.AddRange(new object[] { "NSE", "FONSE", "BSE", "MCX", "NCDEX" });
            cboExchange.SelectedIndex = 0;
            _marketStatusView = new VirtualGridDataView(grdMarketStatus, ctxtMenuMarketStatus, "MS", "MarketStatus", "", CategoryPrefix + cboExchange.Text);
            grdMarketStatus.DataSource = _marketStatusView;
            cboExchange.SelectedIndexChanged += cboExchange_SelectedIndexChanged;
        }

        private void MarketStatus_Load(object sender, EventArgs e)
        {
            formCustomize(_marketStatusView.Name, false);
        }

        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            _marketStatusView.ChangeCategory(CategoryPrefix + cboExchange.Text);
            _marketStatusView.RefreshGrid();
        }

        private void MarketStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            EltaDorApplication.BroadcastController.RemoveCategory(_marketStatusView, "MarketStatus");
            _marketStatusView.CloseView();
        }
    }
}
