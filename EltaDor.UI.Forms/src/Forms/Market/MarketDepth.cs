using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// The mini market depth in its own window: best buy and sell of the scrip selected for quick
    /// depth, with the last traded quantity. It is the undocked form of the mini depth panel of
    /// the main window.
    /// </summary>
    public partial class MarketDepth : BaseForm
    {
        private string strMessageString = "EltaDor.UI.Forms.Market.MarketDepth.";
        private VirtualGridDataView _bestBuy;
        private MarketPictureView _marketPictureView;
        private string _currentUmc = string.Empty;
        /// <summary>
        /// Set when a dashboard hosts the depth; it then shows only the scrips the dashboard adds.
        /// </summary>
        private bool _isFromDashBoard;

        public MarketDepth()
        {
            InitializeComponent();
            _bestBuy = new VirtualGridDataView(grdBuySellInfo, ctxtMenuMarketDepth, "MP", "BESTBUYSELL");
            _bestBuy.BackGroundColor = Color.White;
            _bestBuy.ForeGroundColor = Color.Blue;
            _bestBuy.DefaultGridBorderStyle = GridBorderStyle.None;
            _bestBuy.CanShowRowHeader = false;
            _bestBuy.CanSelectDeactiveGrid = true;
            _bestBuy.ShowGrid = true;
            _bestBuy.CanMoveColumn = false;
            _bestBuy.OnUserMenuItemClicked += _bestBuy_OnUserMenuItemClicked;
            grdBuySellInfo.DataSource = _bestBuy;
            _marketPictureView = new MarketPictureView("MARKETDEPTH", this);
            // 73 is the field id of the last traded quantity in the depth packets.
            _marketPictureView.AddControl(73, lblLTQValue);
            applyLayout("MarketDepth");
        }

        /// <summary>
        /// The depth hosted by a dashboard (hostName names it) instead of following the quick-depth
        /// selection.
        /// </summary>
        public MarketDepth(string hostName, bool isFromDashBoard)
            : this()
        {
            _isFromDashBoard = isFromDashBoard;
        }

        /// <summary>
        /// The UMC of the scrip shown.
        /// </summary>
        public string CurrentMDepth_UMC
        {
            get { return _currentUmc; }
        }

        private void MarketDepth_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            if (!_isFromDashBoard)
                OpenMDepthForDifferentScrip();
        }

        /// <summary>
        /// Shows the scrip now selected for quick depth.
        /// </summary>
        /// <summary>
        /// Works out the quantity and price of the order the depth opens from its best buy/sell
        /// rows; BuySellForm is "BUY" or "SELL".
        /// </summary>
        public void CalculateQuantityPrice(string BuySellForm)
        {
            _bestBuy.CalculateMPQtyPrice(BuySellForm);
        }

        public void OpenMDepthForDifferentScrip()
        {
            IPacket packet = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth;
            if (packet != null)
                AddScrip(packet.SourceName, null, packet.Umc, packet.ShortName, null, packet.InstrumentType);
        }

        /// <summary>
        /// Looks the scrip up in the masters and subscribes its depth; the UMC is the scrip code
        /// of the lookup.
        /// </summary>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName, string InstrumentType)
        {
            try
            {
                if (!string.IsNullOrEmpty(InstrumentType) && InstrumentType.Length > 2)
                    InstrumentType = InstrumentType.Equals("SPREAD") ? "S" : InstrumentType.Equals("SPOT") ? "ST" : InstrumentType.Substring(0, 1);
                ExternalFields externalFields = LookUpService.GetLookUpValue(sourceName, InstrumentType, Umc, null, shortName, null, "", string.Empty, null, null, null, true);
                _marketPictureView.ClearData();
                _bestBuy.ClearData();
                if (externalFields == null)
                    return;
                string dfcScripCode = externalFields.GetFieldValue("DFCSCRIPCODE").ToString();
                _currentUmc = externalFields.GetFieldValue("TOKEN").ToString();
                string symbol = externalFields.GetFieldValue("ShortName").ToString();
                string companyName = externalFields.GetFieldValue("COMPANYNAME").ToString();
                Text = sourceName + ": " + dfcScripCode;
                _marketPictureView.AddScrip(sourceName, dfcScripCode, _currentUmc, symbol, companyName);
                _bestBuy.AddScripMarketDepth(sourceName, dfcScripCode, _currentUmc, symbol, companyName, true);
                EltaDorApplication.MarketPicPrice = 0;
                EltaDorApplication.MarketPicQuantity = 0;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "AddScrip()", ex, "1");
            }
        }

        private void _bestBuy_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            switch (((ToolStripItem)sender).Name.ToUpper())
            {
                case "SIZETOFIT":
                    _bestBuy.SizeToFitBestView(grdBuySellInfo);
                    break;
                case "MNUMINIMDEPTHDOCK":
                    // Docking moves the depth into the panel of the main window and keeps it
                    // there on the next start.
                    ConfigurationService.DockMiniDepth = true;
                    Close();
                    EltaDorApplication.MainFormController.OpenMarketDepth();
                    using (PreferencesDAL preferencesDAL = new PreferencesDAL())
                        preferencesDAL.UpdateMktOpenWithTab("update GeneralPreferences set DockMiniDepth=1 WHERE IsDefault = 0;");
                    break;
                case "MNUBUYORDER":
                    MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");
                    break;
                case "MNUSELLORDER":
                    MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
                    break;
            }
        }

        private void MarketDepth_FormClosing(object sender, FormClosingEventArgs e)
        {
            _marketPictureView.ClearData();
            _bestBuy.ClearData();
            _bestBuy.CloseView();
        }
    }
}
