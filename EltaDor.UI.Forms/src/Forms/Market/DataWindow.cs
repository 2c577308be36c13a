/*
 * Shows the live values of one index or scrip. On load it binds each label to a feed field of a
 * MarketPictureView. It then resolves the security: an index through the IndexMapping table, a
 * scrip through the lookup service. Finally it registers the security with the view. LoadExchange,
 * LoadScrip and IsScrip are read only in Load, so they must be set before the form is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Live values of one index (or one scrip) in a small window: value, change, open, high,
    /// low and previous close, updated from the feed through a MarketPictureView.
    /// </summary>
    public partial class DataWindow : BaseForm
    {
        /// <summary>
        /// Created in DataWindow_Load, so it is still null if the form closes before loading;
        /// FormClosing checks for that.
        /// </summary>
        private MarketPictureView _dataView;

        public DataWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// False when LoadScrip names an index of IndexMapping, true for a scrip symbol.
        /// </summary>
        public bool IsScrip { get; set; }

        public string LoadExchange { get; set; }

        public string LoadScrip { get; set; }

        /// <summary>
        /// A failed lookup or query is logged with the exchange and scrip instead of being thrown.
        /// The labels stay bound, but no security is added to the view.
        /// </summary>
        private void DataWindow_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            _dataView = new MarketPictureView("DataWindow", this);
            // Feed field ids of the values each label shows; an index has its own id for the
            // previous close.
            _dataView.AddControl(56, lblValue);
            _dataView.AddControl(36, lblChangeValue);
            _dataView.AddControl(25, lblPercentValue);
            _dataView.AddControl(29, lblOpenValue);
            _dataView.AddControl(27, lblHighValue);
            _dataView.AddControl(28, lblLowValue);
            // This is the only binding that depends on IsScrip: field 30 for a scrip, 65 for an
            // index.
            _dataView.AddControl(IsScrip ? 30 : 65, lblPrevCloseValue);
            _dataView.AddControl(34, lblTimeValue);
            try
            {
                if (IsScrip)
                    AddScrip();
                else
                    AddIndex();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("DataWindow_Load " + LoadExchange + " " + LoadScrip, ex, "1");
            }
        }

        /// <summary>
        /// LoadScrip may be either the display or the trading name of the index. When several rows
        /// match, only the first is used. Its display name is passed to the view as both the short
        /// and the long name.
        /// </summary>
        private void AddIndex()
        {
            DataTable index;
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.AddParameter("@exchange", LoadExchange);
                db.AddParameter("@index", LoadScrip);
                index = db.ExecuteDataTable("select Exchange, TradingIndex, Token, DisplayIndex from IndexMapping where Exchange = @exchange and (DisplayIndex = @index or TradingIndex = @index)");
            }
            // With no match the window stays open and shows a not-found message, with no security
            // added to the view.
            if (index == null || index.Rows.Count == 0)
            {
                lblName.Text = LoadScrip + " : index not found";
                return;
            }
            DataRow row = index.Rows[0];
            lblName.Text = row["DisplayIndex"].ToString().Trim();
            _dataView.AddScrip(row["Exchange"].ToString().Trim(), row["TradingIndex"].ToString().Trim(), row["Token"].ToString().Trim(), lblName.Text, lblName.Text);
        }

        /// <summary>
        /// Looks up the scrip by exchange and symbol. The trading code, token and names sent to the
        /// view come from the returned fields.
        /// </summary>
        private void AddScrip()
        {
            ExternalFields fields = LookUpService.GetLookUpValue(LoadExchange, null, null, null, LoadScrip, null, "", null, null, null, null, true);
            if (fields == null)
            {
                lblName.Text = LoadScrip + " : scrip not found";
                return;
            }
            lblName.Text = fields.GetFieldValue("ShortName").ToString();
            _dataView.AddScrip(LoadExchange, fields.GetFieldValue("DFCSCRIPCODE").ToString(), fields.GetFieldValue("TOKEN").ToString(), lblName.Text, fields.GetFieldValue("COMPANYNAME").ToString());
        }

        /// <summary>
        /// Releases the view created at load. It is null when Load never ran.
        /// </summary>
        private void DataWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_dataView != null)
                _dataView.CloseView();
        }
    }
}
