using System;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Derivative chain of an underlying: its futures (and options, with the include-other
    /// preference) from the exchange's derivative master, with live quotes. At most five are open.
    /// </summary>
    public partial class DerivativeWatchForm : BaseForm, ISecurityToolbar, ISelectedPacket
    {
        /// <summary>
        /// Derivative watches open at present, shared by every instance; the opener raises it.
        /// </summary>
        private static int _derivativeWatchFormCount;
        private VirtualGridDataView myView;
        /// <summary>
        /// Set by a window that opens the chain and adds its scrip itself.
        /// </summary>
        public bool _isFromOtherForm = false;

        public DerivativeWatchForm()
        {
            InitializeComponent();
            myView = new VirtualGridDataView(grdDerivativeWatch, cxtMenuDerivativeWatch, "QP", "Derivative Watch");
            applyLayout(myView.Name);
            myView.ShowGrid = PreferencesController.ShowGrid;
            grdDerivativeWatch.DataSource = myView;
        }

        public int DerivativeWatchFormCount
        {
            get { return _derivativeWatchFormCount; }
            set { _derivativeWatchFormCount = value; }
        }

        private void DerivativeWatchForm_Load(object sender, EventArgs e)
        {
            formCustomize(myView.Name, false);
            // Opened from the menu, the chain is that of the scrip selected in the active window.
            IPacket packet = EltaDorApplication.ApplicationController.SelectedPacket;
            if (!_isFromOtherForm && packet != null)
                AddScrip(packet.SourceName, packet.ScripCode, packet.Umc, packet.ShortName, packet.LongName);
        }

        /// <summary>
        /// Shows the derivative chain of the underlying with this short name.
        /// </summary>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            myView.ClearData();
            Text = "Derivative Chain - " + sourceName + " " + shortName;
            EltaDorApplication.WatchController.AddDerivativeChain(myView, sourceName, shortName, string.Empty);
        }

        public IPacket GetSelectedPacket()
        {
            return myView.GetSelectedItem() as IPacket;
        }

        private void grdDerivativeWatch_CellClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            IPacket packet = GetSelectedPacket();
            if (packet != null)
                EltaDorApplication.ApplicationController.SelectedPacket = packet;
        }

        private void grdDerivativeWatch_CellDoubleClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            if (e.RowIndex > 0)
                MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");
        }

        private void DerivativeWatchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            myView.CloseView();
            if (_derivativeWatchFormCount > 0)
                _derivativeWatchFormCount--;
        }
    }
}
