using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Day-wise price history of the selected scrip (open, high, low, close, volume, trades), as
    /// the chart data url gives it through MarketMovementView.
    /// </summary>
    public partial class HistoricalMarketMovement : BaseForm
    {
        private ScripDetails _scripDetails;

        public HistoricalMarketMovement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True for the equity window, false for the derivatives one.
        /// </summary>
        public bool IsMarketMovementEquityForm { get; set; }

        /// <summary>
        /// Loads the movement of the scrip now selected.
        /// </summary>
        public void getFormInstance()
        {
            IPacket packet = EltaDorApplication.ApplicationController.SelectedPacket;
            if (packet == null)
                return;
            _scripDetails = new ScripDetails
            {
                Exchange = packet.SourceName, ScriptSymbol = packet.ShortName, ShortName = packet.ShortName, Series = packet.Series,
                InstrumentType = packet.InstrumentType, ScripCode = packet.ScripCode, Umc = packet.Umc, LongName = packet.LongName
            };
            lblScrip.Text = packet.SourceName + " : " + packet.ShortName;
            LoadMovement();
        }

        private void LoadMovement()
        {
            if (_scripDetails != null && !bgwLoad.IsBusy)
            {
                btnRefresh.Enabled = false;
                bgwLoad.RunWorkerAsync(_scripDetails);
            }
        }

        private void HistoricalMarketMovement_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            getFormInstance();
        }

        /// <summary>
        /// Refresh takes the scrip selected now, which may differ from the one shown.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            getFormInstance();
        }

        private void bgwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = new MarketMovementView((ScripDetails)e.Argument, "HistoricalMarketMovement").tableURLData;
        }

        private void bgwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnRefresh.Enabled = true;
            if (e.Error != null)
                ErrorLogger.Errorlog("HistoricalMarketMovement: " + e.Error.Message);
            else
                grdMovement.DataSource = (DataTable)e.Result;
        }
    }
}
