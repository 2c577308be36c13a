namespace EltaDor.UI.Forms.View
{
    using EltaDor.DAL;
    using EltaDor.Framework;
    using EltaDor.Framework.Services;
    using EltaDor.UI.Forms.Base;
    using EltaDor.Utility;
    using EltaDor.Utility.Logging;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The class Magnifying view of Client Marging.
    /// </summary>
    public partial class ClientExposureDetails : BaseForm
    {
        /// <summary>
        ///Declare Variable dtclientexposure is System.Data.DataTable
        /// </summary>
        private System.Data.DataTable dtclientexposure = new System.Data.DataTable();

        /// <summary>
        /// Declare string Variable  cname.
        /// </summary>
        private string _clientname = string.Empty;

        /// <summary>
        /// Declare string Variable _ClientCode.
        /// </summary>
        private string _ClientCode = string.Empty;

        /// <summary>
        /// Declare string Variable _Segment.
        /// </summary>
        private string _Segment = string.Empty;     

        /// <summary>
        /// Initializes a new instance of the ClientExposureDetails class.
        /// </summary>
        public ClientExposureDetails()
        {
            this.InitializeComponent();

            this.applyLayout("ClientExposureDetails");
        }

        /// <summary>
        /// Initializes a new instance of the ClientExposureDetails class.
        /// </summary>
        /// <param name="dt">Parameter variable named as <paramref name="dt"/>  is type of System.Data.DataTable.</param>
        /// <param name="header">Parameter variable named as <paramref name="header"/> is type of string.</param>
        public ClientExposureDetails(System.Data.DataTable dt, string header)
        {
            this.InitializeComponent();

            this.applyLayout("ClientExposureDetails");

            // The table is not copied, so the grid shows the caller's rows, and closing the form
            // detaches it from the grid.
            this.dtclientexposure = dt;

            this._clientname = header;
            // The header must hold at least three ':'-separated parts, as in "Margin Utilization
            // for Client : C1  Segment : SEG", which gives code "C1" and segment " SEG". With
            // fewer parts the indexing throws out of the constructor.
            string[] clientname = header.Split(':');
            this._Segment =clientname[2].ToString();
            // The second part still carries the "  Segment" label of the title, so it is removed
            // before trimming. The segment part is left untrimmed.
            this._ClientCode = clientname[1].ToString().Replace(" Segment", "").Trim();
        }

        /// <summary>
        /// This Event handles the Load.
        /// </summary>
        /// <param name="sender">Parameter variable named as <paramref name="sender"/> is type of object.</param>
        /// <param name="e">Parameter variable named as <paramref name="e"/>is type of EventArgs.</param>
        private void MagnifyingViewOfClientMarging_Load(object sender, EventArgs e)
        {
            // These handlers are attached here and removed in FormClosed, so they are hooked only
            // while the form is open.
            this.txtClientCode.Leave += new System.EventHandler(this.txtClientCode_Leave);
            this.txtClientCode.KeyDown += new KeyEventHandler(this.txtClientCode_KeyDown);

            // The first four columns get a grey background, so any table shown here must have at
            // least four columns.
            if (this.dtclientexposure != null && this.dtclientexposure.Rows.Count > 0)
            {
                this.dgvClientMarginView.DataSource = this.dtclientexposure;
                this.dgvClientMarginView.Columns[0].DefaultCellStyle.BackColor = Color.LightGray;
                this.dgvClientMarginView.Columns[1].DefaultCellStyle.BackColor = Color.LightGray;
                this.dgvClientMarginView.Columns[2].DefaultCellStyle.BackColor = Color.LightGray;
                this.dgvClientMarginView.Columns[3].DefaultCellStyle.BackColor = Color.LightGray;
            }
            // FillCombo runs before the header values are applied, so a client code parsed from
            // the header replaces the one taken from dealer info.
            this.FillCombo();
            this.FillSegmentCombo();
            if (!string.IsNullOrEmpty(this._ClientCode))
            {
                this.txtClientCode.Text = this._ClientCode;
                this.cboSegmentAccount.Text = this._Segment;
            }

            // Text is cleared first and then set, which forces the caption to be assigned again
            // even when it is equal to the old value.
            this.Text = string.Empty;
            this.Text = this._clientname;
            // The fallback caption is used when the form was opened without a header.
            if (string.IsNullOrEmpty(this.Text))
            {
                this.Text = "Margin Utilization";
            }
        }

        /// <summary>
        /// This Method handles the KeyDown event.
        /// </summary>
        /// <param name="sender">Parameter variable named as <paramref name="sender"/> is type of object.</param>
        /// <param name="e">Parameter variable named as <paramref name="e"/>is type of KeyEventArgs.</param>
        private void MagnifyingViewOfClientMarging_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("MagnifyingViewOfClientMarging_KeyDown", ex, "4");
            }
        }

        /// <summary>
        /// This Event handles the FormClosing.
        /// </summary>
        /// <param name="sender">Parameter variable named as <paramref name="sender"/> is type of object.</param>
        /// <param name="e">Parameter variable named as <paramref name="e"/> FormClosingEventArgs.</param>
        private void MagnifyingViewOfClientMarging_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unbinding the grid on close releases its hold on the table passed in from
                // outside.
                this.dgvClientMarginView.DataSource = null;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("MagnifyingViewOfClientMarging_FormClosing", ex, "2");
            }
        }
        //fill combo data         
        private void FillSegmentCombo()
        {
            using (OrdersBookDAL ordersDAL = new OrdersBookDAL())
            {
              // The list comes from the distinct SegmentAccount values in ClientMargin, sorted.
              // When the result is empty, the combo stays empty and unselected.
              System.Data.DataTable dt=  ordersDAL.GetOrdersDetails("select DISTINCT SegmentAccount from ClientMargin order by SegmentAccount", "", "");
              this.cboSegmentAccount.Items.Clear();
              if (dt != null && dt.Rows.Count > 0)
              {
                  foreach (System.Data.DataRow dtrow in dt.Rows)
                  {
                      this.cboSegmentAccount.Items.Add(dtrow["SegmentAccount"].ToString());
                  }
                  // The first segment is preselected. Load may later overwrite it with the segment
                  // parsed from the header.
                  this.cboSegmentAccount.SelectedIndex = 0;
              }
            }
        }

        /// <summary>
        /// This Method fill combo.
        /// </summary>
        private void FillCombo()
        {
            // Trading source "7" without multi-level clients pins the box to the dealer's own
            // client code and skips the active-client rules below.
            if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
            {
                this.txtClientCode.Text = EltaDorApplication.DealerInfo.ClientCode;
                this.txtClientCode.Enabled = false;
                return;
            }

            // For type "A" the box is locked unless dynamic all-clients data is enabled. For every
            // type, a set active client prefills the box.
            if (EltaDorApplication.DealerInfo.ClientType == "A")
            {
                if (ConfigurationService.DynamicDealerAllClientsData == false)
                {
                    this.txtClientCode.Enabled = false;
                }
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    this.txtClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    this.txtClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                }
            }
        }

        /// <summary>
        /// This Method Refresh Grid.
        /// </summary>
        /// <param name="dt">Parameter Variable named as <paramref name="dt"/> is type of System.Data.DataTable. </param>
        /// <param name="Client">Parameter Variable named as <paramref name="Client"/> is type of string. </param>
        public void RefreshGrid(System.Data.DataTable dt, string Client)
        {
            try
            {
                this.dgvClientMarginView.DataSource = dt;
                if (dt.Rows.Count > 0)
                {
                    this.dgvClientMarginView.Columns[0].DefaultCellStyle.BackColor = Color.LightGray;
                    this.dgvClientMarginView.Columns[1].DefaultCellStyle.BackColor = Color.LightGray;
                    this.dgvClientMarginView.Columns[2].DefaultCellStyle.BackColor = Color.LightGray;
                    this.dgvClientMarginView.Columns[3].DefaultCellStyle.BackColor = Color.LightGray;
                }
                // This uses the same title format as the constructor. A title with fewer than
                // three parts throws here, and the empty catch drops it after the grid has already
                // been rebound, so the fields and the title keep their old values.
                string[] clientname = Client.Split(':');
                this._Segment = clientname[2].ToString();
                this._ClientCode = clientname[1].ToString().Replace(" Segment", "").Trim();
               
                // The combos are only filled when this runs before Load has filled them. This
                // stops a later refresh from reloading the list and resetting the selection.
                if (this.cboSegmentAccount.DataSource == null && this.cboSegmentAccount.Items.Count == 0)
                {
                    this.FillCombo();
                    this.FillSegmentCombo();
                }
                this.txtClientCode.Text = this._ClientCode;
                // Setting Text on the editable combo shows the segment even when that value is not
                // in the loaded list.
                this.cboSegmentAccount.Text = this._Segment;
                this.Text = string.Empty;
                this.Text = Client;
                this._clientname = Client;
            }
            catch
            {
            }
        }

        /// <summary>
        /// This event handles the Refresh button  
        /// </summary>
        /// <param name="sender">Parameter variable named as <paramref name="sender"/> is type of object.</param>
        /// <param name="e">Parameter variable named as <paramref name="e"/> is type of System.EventArgs.</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // A type "A" login without an active client may only download when dynamic
                // all-clients data is on, because otherwise the client box is disabled and cannot
                // be filled in.
                if (EltaDorApplication.DealerInfo.ClientType == "A" && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData)
                {
                    FileLogger.ShowInfomartion("Please select ActiveClientCode before download.");
                    return;
                }
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    // With dynamic data on, a type "A" login must name one client. "ALL" or blank
                    // is refused. With it off, the box holds the active client.
                    if (ConfigurationService.DynamicDealerAllClientsData == true && (this.txtClientCode.Text.Equals("ALL") || txtClientCode.Text.Equals(string.Empty)))
                    {
                        MessageBox.Show("Please enter Client for margin detail.", "EltaDor");
                        return;
                    }
                }
                else if (this.txtClientCode.Text.Equals("ALL") || this.txtClientCode.Text.Equals(""))
                {
                    MessageBox.Show("Please enter Client for margin detail.", "EltaDor");
                    return;
                }
                // The report needs a single segment account, so "ALL" or an empty selection is
                // refused before any request is sent.
                if (this.cboSegmentAccount.Text.Equals("ALL") || this.cboSegmentAccount.Text.Equals(""))
                {                    
                    MessageBox.Show("Please select Segment Account for margin detail.", "EltaDor");
                    return;
                }

                // The button stays disabled while the request runs so a second click cannot send a
                // duplicate request.
                this.btnRefresh.Enabled = false;
                this.lblLoading.Text = "Report Loading ...";

                Dictionary<string, string> RequestCollections = new Dictionary<string, string>{
                    { "Source", EltaDorApplication.DealerInfo.Source },
                    { "ReportName", "CLIENTMARGINDETAILS" },
                    { "SessionNo", EltaDorApplication.DealerInfo.SessionNo },
                    { "ClientCode",this.txtClientCode.Text.Trim() },
                    { "RequestedBy", EltaDorApplication.DealerInfo.UserID },
                    { "SegmentAccount", this.cboSegmentAccount.Text.Trim() },
                    {"MarginType","Exposure"}
                };

                var req = JsonConvert.SerializeObject(RequestCollections);

                string requestUrl = "/TradingAPI/Services.ProcessRequest";
                WebRequestProcessor RequestProcessor = new WebRequestProcessor(requestUrl, "POST", req, "DownloadReport", "Report");
                Dictionary<string, object> DataFetched = RequestProcessor.FetchedData;

                // If the response has no "reportTable" entry, the indexer throws. The empty catch
                // then leaves the grid and the title unchanged, and the statements after the try
                // still re-enable the button.
                DataTable reportTable =  JsonConvert.DeserializeObject<DataTable>(DataFetched["reportTable"].ToString());

                if (reportTable != null && reportTable.Rows.Count > 0)
                {
                    this.dgvClientMarginView.DataSource = reportTable;
                }
                else
                {
                    this.dgvClientMarginView.DataSource = null;
                }
               
                // The title is rebuilt in the same "Client : X  Segment : Y" form that the
                // constructor and RefreshGrid split on ':'.
                this.Text = "Margin Utilization for Client : " + this.txtClientCode.Text + "  Segment : " + this.cboSegmentAccount.Text;
            }
            catch
            {
            }
            // These lines sit after the try/catch so the button and the loading label are restored
            // whether or not the request fails.
            this.btnRefresh.Enabled = true;
            this.lblLoading.Text = "";
        }

        /// <summary>
        /// This Event handles the Leave of txtClientCode.
        /// </summary>
        /// <param name="sender">Parameter variable named as <paramref name="sender"/> is type of object.</param>
        /// <param name="e">Parameter variable named as <paramref name="e"/>is type of system.EventArgs.</param>
        private void txtClientCode_Leave(object sender, EventArgs e)
        {
            try
            {
                // The typed code is passed through the client map form, and whatever that returns
                // replaces the box text.
                this.txtClientCode.Text = EltaDorApplication.MainFormController.OpenClientMapForm(this.txtClientCode.Text.Trim().ToString(), "");
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("txtClientCode_Leave "+ex.Message);
            }
        }
         /// <summary>
        /// This Event handles the MagnifyingViewOfClientMarging_FormClosed.
        /// </summary>
        /// <param name="sender">Parameter variable named as <paramref name="sender"/> is type of object.</param>
        /// <param name="e">Parameter variable named as <paramref name="e"/>is type of FormClosedEventArgs.</param>
        private void ClientExposureDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This removes the handlers that Load added.
            this.txtClientCode.Leave -= new System.EventHandler(this.txtClientCode_Leave);
            this.txtClientCode.KeyDown -= new KeyEventHandler(this.txtClientCode_KeyDown);
        }

        /// <summary>
        /// This Event handles the txtClientCode_KeyDown.
        /// </summary>
        /// <param name="sender">Parameter variable named as <paramref name="sender"/> is type of object.</param>
        /// <param name="e">Parameter variable named as <paramref name="e"/>is type of KeyEventArgs.</param>
        private void txtClientCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.txtClientCode.Text = EltaDorApplication.MainFormController.OpenClientMapForm(this.txtClientCode.Text.Trim().ToString(), "");
                    // Enter resolves the code first and then runs the same checks and request as
                    // the Refresh button.
                    this.btnRefresh_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("txtClientCode_KeyDown"+ex.Message);
            }
        }
    }
}
