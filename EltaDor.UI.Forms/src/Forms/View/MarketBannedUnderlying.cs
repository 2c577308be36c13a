/*
 * Fetches the list of market-banned underlyings from a remote service and shows it in a read-only
 * grid that can be filtered by exchange. RefreshGrid runs on load and on the refresh button. It
 * posts a JSON request through WebRequestProcessor, loads the reply's Data field into
 * dtBannedUnderlying and rebuilds the exchange combo. Changing the combo rebinds the grid to
 * either that table or a filtered copy of it. Escape closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Utility.Logging;
using EltaDor.UI.Forms.Base;
using Newtonsoft.Json;
using EltaDor.Framework.Services;

namespace EltaDor.UI.Forms.View
{
    public partial class MarketBannedUnderlying : BaseForm
    {
        public MarketBannedUnderlying()
        {
            InitializeComponent();
            applyLayout("MarketBannedUnderlying");
        }

        /// <summary>
        /// Holds the rows from the latest refresh. The exchange filter always reads from this
        /// table, so choosing ALL again brings back every row.
        /// </summary>
        DataTable dtBannedUnderlying = new DataTable();

        #region Form Events

        private void MagnifyingViewOfClientMarging_Load(object sender, EventArgs e)
        {
            RefreshGrid();
            this.Text = "Market Banned Underlying";
        }

        private void MagnifyingViewOfClientMarging_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("MagnifyingViewOfClientMarging_KeyDown", ex, "4");
            }
        }

        private void MagnifyingViewOfClientMarging_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unbinds the grid so it no longer references the table after closing.
                dgvClientMarginView.DataSource = null;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("MagnifyingViewOfClientMarging_FormClosing", ex, "2");
            }
        }

        #endregion

        #region User Defined Method

        public void RefreshGrid()
        {
            try
            {
                // The button is re-enabled after the catch block, so a failed request still leaves
                // it usable.
                btnRefresh.Enabled = false;
                string requestData = "";
                // The combo is rebuilt on every refresh, with ALL always at index 0.
                cboExchange.Items.Clear();
                cboExchange.Items.Add("ALL");

                // Builds key#value pairs joined by pipes, for example
                // SESSIONNO#s|SOURCE#x|RequestedBy#u.
                requestData = "SESSIONNO#" + EltaDorApplication.DealerInfo.SessionNo + "|SOURCE#" + EltaDorApplication.DealerInfo.Source + "|RequestedBy#" + EltaDorApplication.DealerInfo.UserID;

                Dictionary<string, string> RequestObject = new Dictionary<string, string>();
                RequestObject.Add("ParameterList", requestData);
                RequestObject.Add("ServiceName", "MarketBannedUnderlying");

                string requestString = JsonConvert.SerializeObject(RequestObject);

                string WServiceUrl = "/TradingAPI/Services.ProcessRequest";
                WebRequestProcessor reqProcessorOrd = new WebRequestProcessor(WServiceUrl, "POST", requestString, "DownloadRMSReport", "RMSService");

                // A reply without a Data key makes the indexer below throw, which ends in the
                // message box.
                Dictionary<string, object> response = reqProcessorOrd.FetchedData;

                // When Data is empty the table is reset so no rows from the previous refresh are shown.
                if (!string.IsNullOrEmpty(Convert.ToString(response["Data"])))
                {
                    dtBannedUnderlying = JsonConvert.DeserializeObject<DataTable>(response["Data"].ToString());
                }
                else
                {
                    dtBannedUnderlying = new DataTable();
                }

                if (dtBannedUnderlying != null && dtBannedUnderlying.Rows.Count > 0)
                {
                    dgvClientMarginView.DataSource = dtBannedUnderlying;
                    // Column 0 exists here because the table has rows, but the third column might
                    // not, hence the count check.
                    dgvClientMarginView.Columns[0].Width = 70;
                    if (dgvClientMarginView.ColumnCount > 2)
                        dgvClientMarginView.Columns[2].Width = 180;

                    // Adds each distinct exchange in order of first appearance. Rows NSE, BSE, NSE
                    // give ALL, NSE, BSE.
                    foreach (DataRow dr in dtBannedUnderlying.Rows)
                    {
                        if (!cboExchange.Items.Contains(dr["Exchange"].ToString()))
                        {
                            cboExchange.Items.Add(dr["Exchange"].ToString());
                        }
                    }
                }
                else
                {
                    dgvClientMarginView.DataSource = null;
                }
                // Clear reset the index to -1, so setting it to 0 raises SelectedIndexChanged,
                // which rebinds the grid to the whole table.
                cboExchange.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Market Banned Underlying");
            }
            btnRefresh.Enabled = true;
        }
        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // RefreshGrid reports its own errors in a message box.
                RefreshGrid();
            }
            catch
            {
            }
        }

        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboExchange.Text.Equals("ALL"))
                    dgvClientMarginView.DataSource = dtBannedUnderlying;
                else
                {
                    // Single quotes are doubled so a value like O'X stays valid inside the filter
                    // expression. ToTable copies the matching rows, leaving dtBannedUnderlying
                    // unchanged.
                    DataView dv = new DataView(dtBannedUnderlying, "Exchange = '" + cboExchange.Text.Replace("'", "''") + "'", null, DataViewRowState.CurrentRows);
                    dgvClientMarginView.DataSource = dv.ToTable();
                }
            }
            catch
            { }
        }
    }
}
