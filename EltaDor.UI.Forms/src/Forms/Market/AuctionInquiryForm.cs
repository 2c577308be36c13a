using System;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Auctions running on NSE, from the feed's auction chain, with live quotes. The WatchController adds the
    /// packets of source "NSEAU" to the view.
    /// </summary>
    public partial class AuctionInquiryForm : BaseForm, ISelectedPacket
    {
        private VirtualGridDataView _view;

        public AuctionInquiryForm()
        {
            InitializeComponent();
            _view = new VirtualGridDataView(grdData, ctxtMenuData, "AU", "AuctionInquiry");
            _view.ShowGrid = PreferencesController.ShowGrid;
            grdData.DataSource = _view;
        }

        private void AuctionInquiryForm_Load(object sender, EventArgs e)
        {
            formCustomize(_view.Name, false);
            EltaDorApplication.WatchController.AddAuctionChain(_view, "NSEAU");
        }

        public IPacket GetSelectedPacket()
        {
            return _view.GetSelectedItem() as IPacket;
        }

        private void grdData_CellClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            IPacket packet = GetSelectedPacket();
            if (packet != null)
                EltaDorApplication.ApplicationController.SelectedPacket = packet;
        }

        /// <summary>
        /// Double-click opens a sell order, the side an auction takes from a member.
        /// </summary>
        private void grdData_CellDoubleClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            if (e.RowIndex > 0)
                MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
        }

        private void AuctionInquiryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _view.CloseView();
        }
    }
}
