/*
 * Lists each exchange of the logged-in dealer with a trading status and a feed status, shown green
 * when connected and red otherwise. Load labels both server endpoints and fills the list once,
 * each timer tick rebuilds it from the current ConfigurationService flags, and closing disables
 * the timer. Every row shows the same two flags, since they are not read per exchange.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Utility;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Shows, for each exchange of the logged-in dealer, whether orders (trading server) and
    /// prices (broadcast feed) reach it now. The view refreshes every second.
    /// </summary>
    public partial class ExchangeConnectionStatusForm : BaseForm
    {
        public ExchangeConnectionStatusForm()
        {
            InitializeComponent();
        }

        private void ExchangeConnectionStatusForm_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            lblTradingServer.Text = "Trading Server : " + ConfigurationService.TradingServerIPAddress + ":" + ConfigurationService.TradingServerPortNumber;
            lblFeedServer.Text = "Broadcast Server : " + ConfigurationService.ServerIPAddress + ":" + ConfigurationService.ServerPortNumber;
            RefreshStatus();
        }

        private void RefreshStatus()
        {
            // Clearing and refilling happen between BeginUpdate and EndUpdate, so the list is not
            // repainted row by row on each rebuild.
            lstStatus.BeginUpdate();
            lstStatus.Items.Clear();
            foreach (string exchange in EltaDorApplication.DealerInfo.ExchangeList)
            {
                ListViewItem item = new ListViewItem(exchange);
                // Without this, the list view ignores the subitem colors set in AddStatus and
                // draws them in the item's style.
                item.UseItemStyleForSubItems = false;
                // The trading flag is added before the feed flag, so it fills the first status
                // subitem.
                AddStatus(item, ConfigurationService.IsTradingConnected);
                AddStatus(item, ConfigurationService.IsFeedConnected);
                lstStatus.Items.Add(item);
            }
            lstStatus.EndUpdate();
        }

        private static void AddStatus(ListViewItem item, bool connected)
        {
            ListViewItem.ListViewSubItem subItem = item.SubItems.Add(connected ? "Connected" : "Disconnected");
            subItem.ForeColor = connected ? Color.Green : Color.Red;
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            RefreshStatus();
        }

        private void ExchangeConnectionStatusForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmrRefresh.Enabled = false;
        }
    }
}
