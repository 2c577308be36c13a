/*
 * Shows one client's margin figures for one segment account in a read-only six-column grid, laid
 * out as three side-by-side label/value pairs. The data comes either from a table passed in
 * through the constructor or RefreshGrid, or from a report that btnRefresh_Click downloads and
 * reshapes from one wide row into pairs. The client code and segment are kept in fields parsed
 * from a caption of the form "... : client Segment : segment", which is the same shape
 * btnRefresh_Click writes into the form title. Load wires the client-code box handlers that
 * FormClosed removes, fills the filter bar, and then lets the parsed caption values override those
 * defaults. Each rebind is followed by ApplyColumnLayout, and the form height is recomputed from
 * the row count at 23 pixels a row.
 */
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using EltaDor.Framework.Services;
using System.Drawing;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Magnifying view of ClientMargin.
    /// </summary>
    public class SegmentWiseMarginView : BaseForm
    {

        #region Private Variables
        System.ComponentModel.IContainer components;
        System.Windows.Forms.DataGridView dgvClientMarginView;
        private Panel pnlfilterbar;
        private Button btnRefresh;
        private ComboBox cboSegmentAccount;
        private Label lblSegment;
        private Label lblClient;
        private Panel pnlGrid;
        private TextBox txtClientCode;
        /// <summary>
        /// Starts as an empty table, so a form built with the parameterless constructor takes
        /// Load's empty-grid branch.
        /// </summary>
        DataTable dtclientmargin = new DataTable();
        /// <summary>
        /// Caption the form shows after Load; it is also the text the client code and segment were
        /// parsed from.
        /// </summary>
        private string _clientname = string.Empty;
        private string _ClientCode = string.Empty;
        private string _Segment = string.Empty;
        #endregion

        #region constructor & Load Functions
        /// <summary>
        /// constructor
        /// </summary>
        public SegmentWiseMarginView()
        {
            InitializeComponent();
            applyLayout("ClientMarginDetail");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:SegmentWiseMarginView"/> class.
        /// </summary>
        /// <param name="dt">The dt.</param>
        public SegmentWiseMarginView(DataTable dt, string ClientName)
        {

            InitializeComponent();          
            applyLayout("ClientMarginDetail");
            dtclientmargin = dt;
            _clientname = ClientName;
            // Example with the caption "Margin Detail for Client : ABC Segment : XYZ": the split
            // gives "Margin Detail for Client ", " ABC Segment " and " XYZ". The second part loses
            // " Segment" and is trimmed to "ABC", and the third part is kept as it is. A caption
            // with fewer than two colons throws here, and nothing in the constructor catches it.
            string[] captionParts = ClientName.Split(':');
            _Segment = captionParts[2].ToString();
            _ClientCode = captionParts[1].ToString().Replace(@" Segment", "").Trim();
        }

        /// <summary>
        /// Sets the widths of the six grid columns and their shading. Load and btnRefresh_Click
        /// call it after binding, because a rebind recreates the auto-generated columns.
        /// </summary>
        private void ApplyColumnLayout()
        {
            // Indexes 0 to 5 require the bound table to have at least six columns, or this throws;
            // every table this form builds itself has exactly six. Label columns, at even indexes,
            // are wider and shaded, and value columns are white.
            dgvClientMarginView.Columns[0].Width = 160;
            dgvClientMarginView.Columns[1].Width = 120;
            dgvClientMarginView.Columns[2].Width = 160;
            dgvClientMarginView.Columns[3].Width = 120;
            dgvClientMarginView.Columns[4].Width = 160;
            dgvClientMarginView.Columns[5].Width = 120;

            dgvClientMarginView.Columns[0].DefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
            dgvClientMarginView.Columns[2].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 200, 150);//Orange shade color
            dgvClientMarginView.Columns[4].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            dgvClientMarginView.Columns[1].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            dgvClientMarginView.Columns[3].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            dgvClientMarginView.Columns[5].DefaultCellStyle.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Handles the Load event of the MagnifyingViewOfClientMarging control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MagnifyingViewOfClientMarging_Load(object sender, EventArgs e)
        {
            // Hooked here rather than in InitializeComponent; SegmentWiseMarginView_FormClosed
            // removes exactly these two handlers.
            txtClientCode.Leave += new EventHandler(txtClientCode_Leave);
            txtClientCode.KeyDown += new KeyEventHandler(txtClientCode_KeyDown);

            if ((dtclientmargin != null) && (dtclientmargin.Rows.Count > 0))
            {
                // The caller's table is shown as it is, so it also needs at least six columns for
                // ApplyColumnLayout.
                dgvClientMarginView.DataSource = dtclientmargin;

                ApplyColumnLayout();
           

                if (dtclientmargin.Rows.Count > 0)
                {
                    // Example with 3 rows: the grid height is 69 and the form height is 69 + 15 +
                    // 26 = 110, at a fixed width of 857.
                    int iNewHeight = 64;
                    dgvClientMarginView.Height = dtclientmargin.Rows.Count * 23;
                    iNewHeight = (dtclientmargin.Rows.Count * 23) + 15 + 26;
                    this.Size = new System.Drawing.Size(857, iNewHeight);
                }
            }
            else
            {
                // Six empty string columns give ApplyColumnLayout the column indexes it needs when
                // there is nothing to show.
                DataTable Dt = new DataTable();
                Dt.Columns.Add("col1", typeof(string));
                Dt.Columns.Add("col2", typeof(string));
                Dt.Columns.Add("col3", typeof(string));
                Dt.Columns.Add("col4", typeof(string));
                Dt.Columns.Add("col5", typeof(string));
                Dt.Columns.Add("col6", typeof(string));

                dgvClientMarginView.DataSource = Dt;
                ApplyColumnLayout();
             

            }

            // FillCombo and FillSegmentCombo first set defaults from the dealer and the database.
            // The block below then replaces them with the values parsed from the caption, so this
            // order matters.
            FillCombo();
            FillSegmentCombo();
            if (!string.IsNullOrEmpty(_ClientCode))
            {
                txtClientCode.Text = _ClientCode;
                cboSegmentAccount.Text = _Segment;
            }
            // An empty caption from the parameterless constructor falls back to the fixed title
            // below.
            this.Text = string.Empty;
            this.Text = _clientname;

            if (string.IsNullOrEmpty(this.Text))
            {
                this.Text = "Margin Details";
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the MagnifyingViewOfClientMarging control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void MagnifyingViewOfClientMarging_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in InitializeComponent, so Escape reaches the form even when a
                // child control has focus.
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
        /// Handles the FormClosing event of the MagnifyingViewOfClientMarging control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void MagnifyingViewOfClientMarging_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unbinds the grid from whichever table it was showing while the form closes.
                dgvClientMarginView.DataSource = null;
            }
            catch (Exception ex)
            {
           ErrorLogger.HandleError("MagnifyingViewOfClientMarging_FormClosing", ex, "2");
           }

        }

        /// <summary>
        /// Refreshes the grid.
        /// </summary>
        /// <param name="dt">The dt.</param>
        public void RefreshGrid(DataTable dt, string Client)
        {

            try
            {
                // Binds without calling ApplyColumnLayout, so the caller's table keeps the grid's
                // default column widths and colours. A null table throws on the next line, and the
                // empty catch below ends the method quietly.
                dgvClientMarginView.DataSource = dt;

                if (dt.Rows.Count > 0)
                {
                    int iOldHeight = this.Height;
                    dgvClientMarginView.Height = dt.Rows.Count * 23;
                    int iNewHeight = (dt.Rows.Count * 23) + 15 + 26;

                    this.Size = new System.Drawing.Size(857, iNewHeight);
                }

                // Parsed the same way as in the two-argument constructor. A caption with fewer
                // than two colons throws, leaving the grid rebound but the title and filter fields
                // unchanged.
                string[] arg = Client.Split(':');
            _Segment = arg[2].ToString();
            _ClientCode = arg[1].ToString().Replace(@" Segment", "").Trim();
            // Fills the filter bar only once, when it is visible and the segment list has not been
            // loaded yet.
            if (pnlfilterbar.Visible && cboSegmentAccount.DataSource==null && cboSegmentAccount.Items.Count==0)
            { 
                FillCombo();
                FillSegmentCombo();
            }
            txtClientCode.Text = _ClientCode;
            cboSegmentAccount.Text = _Segment;

            this.Text = string.Empty;
            this.Text = Client;
            _clientname = Client;
            }
            catch
            {
                
            }
        }

       
        private void FillSegmentCombo()
        {
            using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
            {
                // Lists every distinct segment account found in the ClientMargin table, in sorted
                // order; the using block disposes the data access object afterwards.
                DataTable dtdata = ordersBookDAL.GetOrdersDetails("select DISTINCT SegmentAccount from ClientMargin order by SegmentAccount", "", "");

                // Cleared first so that a second call does not duplicate entries.
                cboSegmentAccount.Items.Clear();

                if (dtdata != null && dtdata.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtdata.Rows)
                    {

                        cboSegmentAccount.Items.Add(dr["SegmentAccount"].ToString());

                    }

                    // Selects the first account. When the query returns nothing, the list stays
                    // empty and the Refresh button will refuse to run unless text is typed in.
                    cboSegmentAccount.SelectedIndex = 0;
                }
            }
        }

        private void FillCombo()
        {
            // Despite its name, this sets the client-code text box, not a combo. Trading source
            // "7" without multi-level clients locks the box to the dealer's own client code and
            // skips the rules below.
            if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
            {
                txtClientCode.Text = EltaDorApplication.DealerInfo.ClientCode;
                txtClientCode.Enabled = false;
                return;
            }

            // Type "A" dealers get the box disabled unless dynamic all-client data is switched on.
            // In every branch, a non-empty active client becomes the starting text.
            if (EltaDorApplication.DealerInfo.ClientType == "A")
            {
                if (!ConfigurationService.DynamicDealerAllClientsData)
                {
                   txtClientCode.Enabled = false;
                }
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    txtClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                  
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    txtClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                   
                }
            }
       
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // All checks run before the button is disabled, so returning from any of them
                // leaves it usable.
                if (EltaDorApplication.DealerInfo.ClientType == "A" && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData)
                {
                    FileLogger.ShowInfomartion("Please select ActiveClientCode before download.");
                    return;
                }

                // Only type "A" dealers without dynamic all-client data skip the client-code
                // check, since their box holds the active client set by FillCombo.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    if (ConfigurationService.DynamicDealerAllClientsData)
                    {
                        if (txtClientCode.Text.Equals("ALL") || txtClientCode.Text.Equals(string.Empty))
                        {
                            MessageBox.Show("Please enter Client for margin detail.", "EltaDor");
                            return;
                        }
                    }
                }
                else
                {
                    if (txtClientCode.Text.Equals("ALL") || txtClientCode.Text.Equals(""))
                    {
                        MessageBox.Show("Please enter Client for margin detail.", "EltaDor");
                        return;
                    }
                }

                // "ALL" is refused because the report covers one segment account at a time.
                if (cboSegmentAccount.Text.Equals("ALL") || cboSegmentAccount.Text.Equals(""))
                {
                    MessageBox.Show("Please select Segment Account for margin detail.", "EltaDor");
                    return;
                }

                // Disabled while the request runs; the last line re-enables it whether the
                // download succeeded or the catch ran.
                btnRefresh.Enabled = false;

                // The request fields are serialized together as one JSON object and posted to the
                // report service path below.
                Dictionary<string, string> dictRequest = new Dictionary<string, string>();

                dictRequest.Add("Source", EltaDorApplication.DealerInfo.Source);
                dictRequest.Add("ReportName", "CLIENTMARGINDETAILS");
                dictRequest.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                dictRequest.Add("ClientCode", txtClientCode.Text.Trim());
                dictRequest.Add("RequestedBy", EltaDorApplication.DealerInfo.UserID);
                dictRequest.Add("SegmentAccount", cboSegmentAccount.Text.Trim());
                dictRequest.Add("MarginType", "Margin");

                string strJsonString = JsonConvert.SerializeObject(dictRequest);

                string strUrl = "/TradingAPI/Services.ProcessRequest";

                WebRequestProcessor wrp = new WebRequestProcessor(strUrl, "POST", strJsonString, "DownloadReport", "Report");
                Dictionary<string, object> dctInput = wrp.FetchedData;

                // The response must carry a "reportTable" entry holding a JSON table. A missing
                // key throws, and the catch below logs it and tells the user.
                DataTable dt = JsonConvert.DeserializeObject<DataTable>(dctInput["reportTable"].ToString());

                if (dt != null)
                {

                    // The report arrives as one wide row. This table lays its columns out again as
                    // label/value pairs in three blocks, one block for each pair of grid columns.
                    DataTable marginTable = new DataTable();
                    DataRow objRow = null;
                    int rows = 0;
                    marginTable.Columns.Add("col1");
                    marginTable.Columns.Add("col2");
                    marginTable.Columns.Add("col3");
                    marginTable.Columns.Add("col4");
                    marginTable.Columns.Add("col5");
                    marginTable.Columns.Add("col6");

                    //Columns.Count % 6 => remaining column count for another block.

                    if (dt.Columns.Count % 6 != 0)
                    {
                        rows = (dt.Columns.Count / 6) + 1;
                    }
                    else
                    {
                        rows = dt.Columns.Count / 6;
                    }

                    // The rows value is the source column count divided by 6, rounded up. Twice
                    // that many grid rows means each block holds 2*rows source columns, and the
                    // three blocks together hold 6*rows, which is never less than the column
                    // count. Example: 17 columns give rows 3, six grid rows and six source columns
                    // per block.
                    for (int i = 0; i < 2 * rows; i++)
                    {
                        objRow = marginTable.NewRow();
                        marginTable.Rows.Add(objRow);
                    }
                    //to get count of rows for marginTable
                    int iRow = 0;
                    int iCol = 0;
                    // iCount is the block height. Block i starts at source column iCount*i and
                    // writes the label in grid column 2i and the value in grid column 2i+1.
                    int iCount = marginTable.Rows.Count;
                    //for loops to traverse through columns
                    for (int i = 0; i < 3; i++)
                    {
                        iRow = 0;
                        // Example with 17 source columns and iCount 6: block 0 takes columns 0 to
                        // 5, block 1 takes columns 6 to 11, and block 2 takes columns 12 to 16,
                        // leaving the last row of grid columns 4 and 5 empty.
                        iCol = i * 2;
                        // Each step writes offset k of the block only while that source column
                        // exists and k is below iCount. The steps stop at offset 13, so at most 14
                        // rows per block are filled. With more than 42 source columns, rows past
                        // 13 stay blank and those source columns are not shown.
                        if (dt.Columns.Count > (iCount * i) && iCount > iRow)
                        {
                            // The label is the source column's name followed by " :".
                            marginTable.Rows[iRow][iCol] = Convert.ToString(dt.Columns[(iCount * i)] + " :");
                            // Only the first report row is read. An empty report table throws here
                            // and lands in the catch, which tells the user; the grid keeps what it
                            // showed before.
                            marginTable.Rows[iRow][iCol + 1] = Convert.ToString(dt.Rows[0][(iCount * i)]);
                        }

                        if (dt.Columns.Count > (1 + iCount * i) && iCount > (iRow + 1))
                        {
                            marginTable.Rows[iRow + 1][iCol] = Convert.ToString(dt.Columns[1 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 1][iCol + 1] = Convert.ToString(dt.Rows[0][1 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (2 + iCount * i) && iCount > (iRow + 2))
                        {
                            marginTable.Rows[iRow + 2][iCol] = Convert.ToString(dt.Columns[2 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 2][iCol + 1] = Convert.ToString(dt.Rows[0][2 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (3 + iCount * i) && iCount > (iRow + 3))
                        {
                            marginTable.Rows[iRow + 3][iCol] = Convert.ToString(dt.Columns[3 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 3][iCol + 1] = Convert.ToString(dt.Rows[0][3 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (4 + iCount * i) && iCount > (iRow + 4))
                        {
                            marginTable.Rows[iRow + 4][iCol] = Convert.ToString(dt.Columns[4 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 4][iCol + 1] = Convert.ToString(dt.Rows[0][4 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (5 + iCount * i) && iCount > (iRow + 5))
                        {
                            marginTable.Rows[iRow + 5][iCol] = Convert.ToString(dt.Columns[5 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 5][iCol + 1] = Convert.ToString(dt.Rows[0][5 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (6 + iCount * i) && iCount > (iRow + 6))
                        {
                            marginTable.Rows[iRow + 6][iCol] = Convert.ToString(dt.Columns[6 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 6][iCol + 1] = Convert.ToString(dt.Rows[0][6 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (7 + iCount * i) && iCount > (iRow + 7))
                        {
                            marginTable.Rows[iRow + 7][iCol] = Convert.ToString(dt.Columns[7 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 7][iCol + 1] = Convert.ToString(dt.Rows[0][7 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (8 + iCount * i) && iCount > (iRow + 8))
                        {
                            marginTable.Rows[iRow + 8][iCol] = Convert.ToString(dt.Columns[8 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 8][iCol + 1] = Convert.ToString(dt.Rows[0][8 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (9 + iCount * i) && iCount > (iRow + 9))
                        {
                            marginTable.Rows[iRow + 9][iCol] = Convert.ToString(dt.Columns[9 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 9][iCol + 1] = Convert.ToString(dt.Rows[0][9 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (10 + iCount * i) && iCount > (iRow + 10))
                        {
                            marginTable.Rows[iRow + 10][iCol] = Convert.ToString(dt.Columns[10 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 10][iCol + 1] = Convert.ToString(dt.Rows[0][10 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (11 + iCount * i) && iCount > (iRow + 11))
                        {
                            marginTable.Rows[iRow + 11][iCol] = Convert.ToString(dt.Columns[11 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 11][iCol + 1] = Convert.ToString(dt.Rows[0][11 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (12 + iCount * i) && iCount > (iRow + 12))
                        {
                            marginTable.Rows[iRow + 12][iCol] = Convert.ToString(dt.Columns[12 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 12][iCol + 1] = Convert.ToString(dt.Rows[0][12 + (iCount * i)]);
                        }

                        if (dt.Columns.Count > (13 + iCount * i) && iCount > (iRow + 13))
                        {
                            marginTable.Rows[iRow + 13][iCol] = Convert.ToString(dt.Columns[13 + (iCount * i)] + " :");

                            marginTable.Rows[iRow + 13][iCol + 1] = Convert.ToString(dt.Rows[0][13 + (iCount * i)]);
                        }

                    }

                    dgvClientMarginView.DataSource = marginTable;
                    ApplyColumnLayout();

                    if (marginTable.Rows.Count > 0)
                    {

                        // Example: 17 source columns give 6 rows, a grid height of 138 and a form
                        // height of 179. With no source columns, the table has no rows and the
                        // form keeps its size.
                        dgvClientMarginView.Height = marginTable.Rows.Count * 23;
                        int iNewHeight = (marginTable.Rows.Count * 23) + 15 + 26;

                        this.Size = new System.Drawing.Size(857, iNewHeight);
                    }

                }
                else
                {
                    // Reached only when deserialization yields null. The widths here are 170 for
                    // labels with no shading, unlike ApplyColumnLayout.
                    DataTable Dt = new DataTable();
                    Dt.Columns.Add("col1", typeof(string));
                    Dt.Columns.Add("col2", typeof(string));
                    Dt.Columns.Add("col3", typeof(string));
                    Dt.Columns.Add("col4", typeof(string));
                    Dt.Columns.Add("col5", typeof(string));
                    Dt.Columns.Add("col6", typeof(string));

                    dgvClientMarginView.DataSource = Dt;
                    dgvClientMarginView.Columns[0].Width = 170;
                    dgvClientMarginView.Columns[1].Width = 120;
                    dgvClientMarginView.Columns[2].Width = 170;
                    dgvClientMarginView.Columns[3].Width = 120;
                    dgvClientMarginView.Columns[4].Width = 170;
                    dgvClientMarginView.Columns[5].Width = 120;
                   

                }

                // This title has the shape that the two-argument constructor and RefreshGrid split
                // on ':', so it can be passed back to them as a caption.
                this.Text = "Margin Detail for Client : " + txtClientCode.Text + " Segment : " + cboSegmentAccount.Text;
            }
            catch (Exception ex)
            {
                // Any failure, from the request through the reshaping, lands here. Because the
                // grid is rebound only at the end of the try block, it keeps its previous content.
                ErrorLogger.Errorlog("btnRefresh_Click " + ex.Message);
                MessageBox.Show("Margin detail could not be downloaded for the selected client and segment.", "EltaDor");
            }
            btnRefresh.Enabled = true;

        }

        private void txtClientCode_Leave(object sender, EventArgs e)
        {
            try
            {
                // Replaces the typed text with whatever OpenClientMapForm returns for it, passing
                // an empty string as the second argument.
                txtClientCode.Text = EltaDorApplication.MainFormController.OpenClientMapForm(txtClientCode.Text.Trim().ToString(), "");
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("txtClientCode_Leave " + ex.Message);
            }

        }
        private void SegmentWiseMarginView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a new delegate for the same method and instance detaches the handler that
            // Load added.
            txtClientCode.Leave -= new EventHandler(txtClientCode_Leave);
            txtClientCode.KeyDown -= new KeyEventHandler(txtClientCode_KeyDown);

        }
        private void txtClientCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter resolves the code the same way as leaving the box does, then runs the
                    // same download as the Refresh button.
                    txtClientCode.Text = EltaDorApplication.MainFormController.OpenClientMapForm(txtClientCode.Text.Trim().ToString(), "");
                    btnRefresh_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("txtClientCode_KeyDown" + ex.Message);
            }
        }



        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, with column and row headers hidden, so the label/value cells make
        /// up the whole view. KeyPreview lets the form's KeyDown handler see Escape.
        /// </summary>
        void InitializeComponent()
        {
         
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SegmentWiseMarginView));
            this.dgvClientMarginView = new System.Windows.Forms.DataGridView();
            this.pnlfilterbar = new System.Windows.Forms.Panel();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cboSegmentAccount = new System.Windows.Forms.ComboBox();
            this.lblSegment = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.pnlGrid = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClientMarginView)).BeginInit();
            this.pnlfilterbar.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvClientMarginView
            // 
            this.dgvClientMarginView.AllowUserToAddRows = false;
            this.dgvClientMarginView.AllowUserToDeleteRows = false;
            this.dgvClientMarginView.AllowUserToOrderColumns = true;
            this.dgvClientMarginView.AllowUserToResizeColumns = false;
            this.dgvClientMarginView.AllowUserToResizeRows = false;
            this.dgvClientMarginView.CausesValidation = false;
            this.dgvClientMarginView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dgvClientMarginView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClientMarginView.ColumnHeadersVisible = false;
            resources.ApplyResources(this.dgvClientMarginView, "dgvClientMarginView");
            this.dgvClientMarginView.MultiSelect = false;
            this.dgvClientMarginView.Name = "dgvClientMarginView";
            this.dgvClientMarginView.ReadOnly = true;
            this.dgvClientMarginView.RowHeadersVisible = false;
            this.dgvClientMarginView.ShowCellErrors = false;
            this.dgvClientMarginView.ShowCellToolTips = false;
            this.dgvClientMarginView.ShowEditingIcon = false;
            this.dgvClientMarginView.ShowRowErrors = false;
            this.dgvClientMarginView.TabStop = false;
            // 
            // pnlfilterbar
            // 
            this.pnlfilterbar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlfilterbar.Controls.Add(this.txtClientCode);
            this.pnlfilterbar.Controls.Add(this.btnRefresh);
            this.pnlfilterbar.Controls.Add(this.cboSegmentAccount);
            this.pnlfilterbar.Controls.Add(this.lblSegment);
            this.pnlfilterbar.Controls.Add(this.lblClient);
            resources.ApplyResources(this.pnlfilterbar, "pnlfilterbar");
            this.pnlfilterbar.Name = "pnlfilterbar";
            // 
            // txtClientCode
            // 
            resources.ApplyResources(this.txtClientCode, "txtClientCode");
            this.txtClientCode.Name = "txtClientCode";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cboSegmentAccount
            // 
            this.cboSegmentAccount.FormattingEnabled = true;
            resources.ApplyResources(this.cboSegmentAccount, "cboSegmentAccount");
            this.cboSegmentAccount.Name = "cboSegmentAccount";
            // 
            // lblSegment
            // 
            resources.ApplyResources(this.lblSegment, "lblSegment");
            this.lblSegment.Name = "lblSegment";
            // 
            // lblClient
            // 
            resources.ApplyResources(this.lblClient, "lblClient");
            this.lblClient.Name = "lblClient";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.dgvClientMarginView);
            resources.ApplyResources(this.pnlGrid, "pnlGrid");
            this.pnlGrid.Name = "pnlGrid";
            // 
            // SegmentWiseMarginView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlfilterbar);
            this.KeyPreview = true;
            this.Name = "SegmentWiseMarginView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MagnifyingViewOfClientMarging_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SegmentWiseMarginView_FormClosed);
            this.Load += new System.EventHandler(this.MagnifyingViewOfClientMarging_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MagnifyingViewOfClientMarging_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvClientMarginView)).EndInit();
            this.pnlfilterbar.ResumeLayout(false);
            this.pnlfilterbar.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
