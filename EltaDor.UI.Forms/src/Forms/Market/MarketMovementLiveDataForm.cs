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
    /// Today's market movement of the selected scrip, by time interval, as the feed API gives it
    /// through MarketMovementView. One window is kept for equity and one for derivatives.
    /// </summary>
    public partial class MarketMovementLiveDataForm : BaseForm
    {
        private ScripDetails _scripDetails;

        public MarketMovementLiveDataForm()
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
            // The movement is asked by symbol for an equity and by contract for a derivative.
            _scripDetails = new ScripDetails
            {
                Exchange = packet.SourceName, ScriptSymbol = packet.InstrumentType == "E" ? packet.ShortName : packet.ScripCode, ShortName = packet.ShortName, Series = packet.Series,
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

        private void MarketMovementLiveDataForm_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadMovement();
        }

        private void bgwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = new MarketMovementView((ScripDetails)e.Argument, true).tableURLData;
        }

        private void bgwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnRefresh.Enabled = true;
            if (e.Error != null)
                ErrorLogger.Errorlog("MarketMovementLiveDataForm: " + e.Error.Message);
            else
                grdMovement.DataSource = (DataTable)e.Result;
        }
    }
}
