/*
 * Shows one grid; when the form loads, the grid is wrapped in a VirtualGridDataView with a white
 * background and black text, and then ApplyTheam is called with the form's name and the open
 * forms.
 */
using System;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Views;
using System.Windows.Forms;


namespace EltaDor.UI.Forms.View
{
    public partial class MarketExposure : BaseForm
    {
        private string strMessageString = "Forms.View.MarketExposure.";
       

        #region Constructor
       
        public MarketExposure()
        {
            this.InitializeComponent();            
           
        }
        #endregion

        #region Events

        private void MarketExposure_Load(object sender, EventArgs e)
        {
            try
            {
               

                this._marketExposureView = new VirtualGridDataView(grdMarketExposure, null);
                this._marketExposureView.BackGroundColor = System.Drawing.Color.White;
                this._marketExposureView.ForeGroundColor = System.Drawing.Color.Black;
               
                ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            }
            catch (Exception ex)
            {

                // Load errors are logged under the key "Forms.View.MarketExposure.1", which is
                // built from strMessageString.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("MarketExposure_Load", ex, this.strMessageString + "1");

            }
        }
        #endregion
    }
}
