/*
 * Hosts six report forms inside tabs, shows the details of one client, and draws a doughnut chart
 * of margin exposure for each of that client's segment accounts. The client code comes from the
 * constructor, the text box, or dealer settings read in Load. FetchAllDetail acts only when the
 * code differs from the last one handled; it then looks up the client, rebuilds the chart and
 * passes the code to every embedded report through SetFilterFromDashboard. The raw margin rows are
 * kept in dtClientMarginChartdata, so RefreshForm can patch a single segment account from a live
 * update and redraw without querying again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Tools;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.Utility.Logging;
using EltaDor.UI.Forms.Base;


namespace EltaDor.UI.Forms.View
{
    public partial class ClientDashboard : BaseForm , IRefreshForm
    {
        #region Data Member
        /// <summary>
        /// Prefix for the method names passed to ErrorLogger.HandleError, so each logged error
        /// names this form and the handler that failed.
        /// </summary>
        string strMessageString = "Forms.View.ClientDashboard.";
        string _clientCode = "";
        /// <summary>
        /// Last code that FetchAllDetail acted on. Repeated Leave or Enter events with the same
        /// text return early instead of querying and refiltering every report again.
        /// </summary>
        string _prevClientCode = "";
        /// <summary>
        /// Each report is created once with the same first argument and lives for the whole form.
        /// LoadReports embeds it in a tab, and FetchAllDetail later passes it the client code.
        /// </summary>
        OrdersBookForm objOrdersBookForm = new OrdersBookForm("1=2", true);
        TradesForm objTradesForm = new TradesForm("1=2", true);
        ClientMarginReportForm objClientMarginReportForm = new ClientMarginReportForm("1=2", true);
        DPHoldingReport objDPHoldingReport = new DPHoldingReport("1=2", true);
        NetPositionIntegratedForm objNetPositionIntegratedForm = new NetPositionIntegratedForm("1=2", "ClientDashboard");
        MessageLog objMessageLog = new MessageLog("1=2", true);
        /// <summary>
        /// Raw margin rows for the current client, as returned by the DAL. It is null when nothing
        /// was found. PopulateChart replaces it and RefreshForm edits its rows in place.
        /// </summary>
        DataTable dtClientMarginChartdata = new DataTable();
        /// <summary>
        /// One font shared by every chart title. Titles are rebuilt on each redraw, so the font is
        /// disposed only in FormClosed.
        /// </summary>
        Font chartTitleFont = new Font("Verdana", 8, FontStyle.Bold);

        /// <summary>
        /// Lets RefreshForm call itself again through Invoke when an update arrives on a thread
        /// other than the UI thread.
        /// </summary>
        private delegate void RefreshFormCallBack(string reportName, object returnRow);

        #endregion Data Member

        #region Constructor
        /// <summary>
        /// Used when no client is known yet. The dashboard opens empty until a code is typed or
        /// supplied by the dealer settings in Load.
        /// </summary>
        public ClientDashboard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The code is only stored here. Lookup and filtering wait for Load, because the report
        /// forms are not yet embedded at this point.
        /// </summary>
        public ClientDashboard(string clientCode)
        {
            InitializeComponent();
            _clientCode = clientCode;
        }
        #endregion Constructor

        #region This is Load Event Function

        /// <summary>
        /// Order matters here: handlers are wired first, then the reports are embedded, and only
        /// then is a client fetched. The trading-source and active-client checks run after that and
        /// can each replace the client shown.
        /// </summary>
        private void ClientDashboard_Load(object sender, EventArgs e)
        {
            try
            {
                ConfigurationService.NPMarketWatchFilter = string.Empty;

                pnlChartSeriesToolTip.Paint += new PaintEventHandler(pnlChartSeriesToolTip_Paint);
                lblMsgInvalidClient.Text = "";
                tabControlAdvReports.SelectedIndexChanged += new EventHandler(tabControlAdvReports_SelectedIndexChanged);
                tabControlAdvReports.Enter += new EventHandler(tabControlAdvReports_Enter);
                tabControlAdvReports.KeyDown += new KeyEventHandler(tabControlAdvReports_KeyDown);
                tabControlAdvReports.PreviewKeyDown += new PreviewKeyDownEventHandler(tabControlAdvReports_PreviewKeyDown);
                txtClientCode.Leave += new EventHandler(txtClientCode_Leave);
                txtClientCode.KeyDown += new KeyEventHandler(txtClientCode_KeyDown);
                pieChart1.GetToolTipText += new EventHandler<ToolTipEventArgs>(chart1_GetToolTipText);
                
                // The text box has no text yet, so this call only clears the chart and returns.
                PopulateChart();
                
                txtClientCode.Text = _clientCode;
                LoadReports();
                
                if (!string.IsNullOrEmpty(_clientCode))
                {
                    // Runs after LoadReports, so each report is already shown in its tab when it
                    // receives the client filter.
                    FetchAllDetail();
                }

                this.applyLayout("ClientDashBoard");

                // When the trading source reports "7", the dealer's own client code is loaded
                // through the same path as leaving the text box.
                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    txtClientCode.Text = EltaDorApplication.DealerInfo.ClientCode;
                    txtClientCode_Leave(sender, e);
                }

                // An active client set on the dealer replaces any code given earlier, including
                // one from the constructor.
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    _clientCode = EltaDorApplication.DealerInfo.ActiveClient;
                    txtClientCode.Text = _clientCode;
                    txtClientCode_Leave(sender, e);
                }


                #region // For Single Client Explorer
                // For type "A" dealers without access to all clients' data, the text box is locked
                // so they cannot switch away from the client loaded above.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData)
                {
                    txtClientCode.Enabled = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "ClientDashboard_Load", ex, "");
            }
            finally
            {
                // Sits in finally, so the embedded net-position form's counter is increased even
                // when loading fails part way.
                objNetPositionIntegratedForm.NPCount = objNetPositionIntegratedForm.NPCount + 1;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Shortens a number with Indian-style units. For example, 2500 gives "2.5K", 250000 gives
        /// "2.5L", 30000000 gives "3Cr" and -1500 gives "-1.5K". Values between -1000 and 1000
        /// exclusive, and values at or below -1000000000, get four decimals, so 500 gives
        /// "500.0000".
        /// </summary>
        private string ConvertText(double textvalue)
        {
            if (textvalue >= 1000 && textvalue < 100000)
            {
                double val = (textvalue / 1000);
                return val.ToString() + "K";
            }
            else if (textvalue >= 100000 && textvalue < 10000000)
            {
                double val = (textvalue / 100000);
                return val.ToString() + "L";
            }
            else if (textvalue >= 10000000)
            {
                double val = (textvalue / 10000000);
                return val.ToString() + "Cr";
            }
            else if (textvalue <= -1000 && textvalue > -100000)
            {
                double val = (textvalue / 1000);
                return val.ToString() + "K";
            }
            else if (textvalue <= -100000 && textvalue > -10000000)
            {
                double val = (textvalue / 100000);
                return val.ToString() + "L";
            }
            else if (textvalue <= -10000000 && textvalue > -1000000000)
            {
                double val = (textvalue / 10000000);
                return val.ToString() + "Cr";
            }
            else
            {
                return String.Format("{0:F4}", Convert.ToDouble(textvalue));
            }
        }
        /// <summary>
        /// Only fills the tabs. The tab order comes from the designer, which is why the order of
        /// calls here differs from the order of the tabs.
        /// </summary>
        private void LoadReports()
        {
            AddReportInTab(tabPageAdvReportOrder, objOrdersBookForm);
            AddReportInTab(tabPageAdvReportTrade, objTradesForm);

            objClientMarginReportForm.TitleBar = false;
            AddReportInTab(tabPageAdvReportMargin, objClientMarginReportForm);
            objDPHoldingReport.TitleBar = false;
            AddReportInTab(tabPageAdvDPHolding, objDPHoldingReport);
            objNetPositionIntegratedForm.TitleBar = false;
            AddReportInTab(tabPageAdvReportNetPosition, objNetPositionIntegratedForm);

            AddReportInTab(tabPageAdvReportMessage, objMessageLog);
             
        }
        /// <summary>
        /// A Form has to stop being top-level before WinForms lets it be added to another control's
        /// Controls. Dropping the border and docking with Fill make it look like part of the tab
        /// page.
        /// </summary>
        private void AddReportInTab(TabPageAdv tbp, Form frm)
        {
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.TopLevel = false;
            frm.Dock = DockStyle.Fill;
            tbp.Controls.Add(frm);
            frm.Show();
        }


        #endregion Private Methods

        #region Control Events
        /// <summary>
        /// The button is enabled only after FetchClientDetail finds the client. The square-off
        /// window opens as an MDI sibling of the dashboard, not as a child of it.
        /// </summary>
        private void btnSquareOffWithdraw_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtClientCode.Text))
            {
                PanicWithdrawalForm objPanicWithdrawalForm = new PanicWithdrawalForm(Commands.SquareOff, txtClientCode.Text);
                objPanicWithdrawalForm.Text = "SquareOff - [ClientCode = " + txtClientCode.Text + "]";
                objPanicWithdrawalForm.MdiParent = this.MdiParent;
                objPanicWithdrawalForm.ShowInTaskbar = false;
                objPanicWithdrawalForm.Show();
            }
            else
            {
                MessageBox.Show("Client Required...", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Detaches the handlers wired in Load and disposes the title font shared by all chart
        /// titles. This runs after FormClosing has already closed the embedded reports.
        /// </summary>
        private void ClientDashboard_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                txtClientCode.Leave -= new EventHandler(txtClientCode_Leave);
                txtClientCode.KeyDown -= new KeyEventHandler(txtClientCode_KeyDown);
                pieChart1.GetToolTipText -= new EventHandler<ToolTipEventArgs>(chart1_GetToolTipText);
                chartTitleFont.Dispose();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "FormClosed", ex, "");
            }
        }

        /// <summary>
        /// Each embedded report is the first control on its tab page, so closing it here lets every
        /// report run its own closing logic before the dashboard goes away.
        /// </summary>
        private void ClientDashboard_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                int tabCnt = this.tabControlAdvReports.TabPages.Count;
                for (int i = 0; i < tabCnt; i++)
                {
                    if (tabControlAdvReports.TabPages[i].Controls.Count > 0 && tabControlAdvReports.TabPages[i].Controls[0] != null)
                    {
                        ((Form)tabControlAdvReports.TabPages[i].Controls[0]).Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "FormClosing", ex, "");
            }
        }
        
        /// <summary>
        /// The trimmed text goes through OpenClientMapForm, and its result replaces the text before
        /// the fetch, so the client actually loaded is the one that call returns.
        /// </summary>
        private void txtClientCode_Leave(object sender, EventArgs e)
        {
            try
            {
                txtClientCode.Text = EltaDorApplication.MainFormController.OpenClientMapForm(txtClientCode.Text.Trim().ToString(), "");
                FetchAllDetail();
                txtClientCode.TabStop = false;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "txtClientCode_Leave", ex, "");
            }
        }

        /// <summary>
        /// Enter fetches the typed code directly, without the OpenClientMapForm step used on Leave.
        /// </summary>
        private void txtClientCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    FetchAllDetail();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "txtClientCode_KeyDown", ex, "");
            }
        }

        /// <summary>
        /// _prevClientCode is stored before FetchClientDetail rewrites the text. The chart and the
        /// report filters read the text after that rewrite, so an invalid code leads to an empty
        /// chart and an empty filter being sent to every report.
        /// </summary>
        private void FetchAllDetail()
        {
            if (!_prevClientCode.Equals(txtClientCode.Text))
            {
                _prevClientCode = txtClientCode.Text;
                _clientCode = txtClientCode.Text;

                FetchClientDetail();
                PopulateChart();

                objOrdersBookForm.SetFilterFromDashboard(txtClientCode.Text.Trim());
                objTradesForm.SetFilterFromDashboard(txtClientCode.Text.Trim());
                objClientMarginReportForm.SetFilterFromDashboard(txtClientCode.Text.Trim());
                objDPHoldingReport.SetFilterFromDashboard(txtClientCode.Text.Trim());
                objNetPositionIntegratedForm.SetFilterFromDashboard(txtClientCode.Text.Trim());
                objMessageLog.SetFilterFromDashboard(txtClientCode.Text.Trim());
            }
        }

        /// <summary>
        /// The message is cleared and square-off is disabled first, so any path that does not find
        /// the client leaves the button off. Only the first returned row is used.
        /// </summary>
        private void FetchClientDetail()
        {
            lblMsgInvalidClient.Text = "";
            btnSquareOffWithdraw.Enabled = false;

            using (MapClientDAL objMapClient = new MapClientDAL())
            {
                DataSet ds = objMapClient.GetMapClientDetails(txtClientCode.Text);

                if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow drMapClient = ds.Tables[0].Rows[0];

                    // The text box takes the stored ClientID, which may differ in form from what
                    // was typed.
                    txtClientCode.Text = drMapClient["ClientID"].ToString();
                    txtClientName.Text = drMapClient["ClientName"].ToString().ToUpper();
                    txtClientCategory.Text = drMapClient["ClientCategory"].ToString().ToUpper();
                    txtClientType.Text = drMapClient["ClientType"].ToString().ToUpper();
                    string tradingAccountList = drMapClient["TAList"].ToString(); ;

                    txtAssignedTradingAccountList.Text = GetTradingAccountList(tradingAccountList);
                    try
                    {
                        // Puts the caret at the end of the replaced text. Any exception from this
                        // is ignored so the button below is still enabled.
                        txtClientCode.SelectionStart = txtClientCode.Text.Length;
                    }
                    catch
                    {
                    }

                    btnSquareOffWithdraw.Enabled = true;

                }
                else
                {
                    txtClientCode.Text = "";
                    txtClientName.Text = "";
                    txtClientName.Text = "";
                    txtClientCategory.Text = "";
                    txtClientType.Text = "";
                    txtAssignedTradingAccountList.Text = "";
                    lblMsgInvalidClient.Text = "Invalid Client...";
                }
            }
        }

        /// <summary>
        /// Groups "Exchange#Account" entries by exchange, for display in the multiline text box.
        /// For example, "NSE#A1,BSE#B2,NSE#C3" gives "BSE - (B2)", a new line, then "NSE - (A1,
        /// C3)" and a new line. The output always follows the fixed exchange order below, whatever
        /// the input order. On any exception, the text built so far is returned.
        /// </summary>
        private string GetTradingAccountList(string TAList)
        {
            string retVal = "";
            try
            {
                string BSE = string.Empty;
                string NSE = string.Empty;
                string CDBSE = string.Empty;
                string CDNSE = string.Empty;
                string FOBSE = string.Empty;
                string FONSE = string.Empty;
                string MCX = string.Empty;
                string MCXSX = string.Empty;
                string NCDEX = string.Empty;
                string TradingAccountSegment = "";

                string[] TradingAccountList = TAList.Split(',');
                List<string> listExchange = new List<string>();

                foreach (string TA in TradingAccountList)
                {
                    // Entries without '#' are skipped. For an entry with more than one '#', only
                    // the part after the first '#' is kept as the account.
                    if (TA.Contains("#"))
                    {
                        TradingAccountSegment = TA.Split('#')[1].ToString().Trim();
                        string Exchange = TA.Split('#')[0].ToString().Trim();

                        // Exchanges not listed here fall to the default case and are left out of
                        // the output.
                        switch (Exchange)
                        {
                            case "BSE":
                                // The first account for an exchange becomes its text, and each
                                // later account is appended after ", ".
                                BSE = (!string.IsNullOrEmpty(BSE)) ? BSE += ", " + TradingAccountSegment : BSE = TradingAccountSegment;
                                break;
                            case "NSE":
                                NSE = (!string.IsNullOrEmpty(NSE)) ? NSE += ", " + TradingAccountSegment : NSE = TradingAccountSegment;
                                break;
                            case "CDBSE":
                                CDBSE = (!string.IsNullOrEmpty(CDBSE)) ? CDBSE += ", " + TradingAccountSegment : CDBSE = TradingAccountSegment;
                                break;
                            case "CDNSE":
                                CDNSE = (!string.IsNullOrEmpty(CDNSE)) ? CDNSE += ", " + TradingAccountSegment : CDNSE = TradingAccountSegment;
                                break;
                            case "FOBSE":
                                FOBSE = (!string.IsNullOrEmpty(FOBSE)) ? FOBSE += ", " + TradingAccountSegment : FOBSE = TradingAccountSegment;
                                break;
                            case "FONSE":
                                FONSE = (!string.IsNullOrEmpty(FONSE)) ? FONSE += ", " + TradingAccountSegment : FONSE = TradingAccountSegment;
                                break;
                            case "MCX":
                                MCX = (!string.IsNullOrEmpty(MCX)) ? MCX += ", " + TradingAccountSegment : MCX = TradingAccountSegment;
                                break;
                            case "MCXSX":
                                MCXSX = (!string.IsNullOrEmpty(MCXSX)) ? MCXSX += ", " + TradingAccountSegment : MCXSX = TradingAccountSegment;
                                break;
                            case "NCDEX":
                                NCDEX = (!string.IsNullOrEmpty(NCDEX)) ? NCDEX += ", " + TradingAccountSegment : NCDEX = TradingAccountSegment;
                                break;
                            default:
                                break;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(BSE))
                {
                    retVal += "BSE - (" + BSE + ")" + Environment.NewLine;
                }

                if (!string.IsNullOrEmpty(NSE))
                {
                    retVal += "NSE - (" + NSE + ")" + Environment.NewLine;
                }

                if (!string.IsNullOrEmpty(CDBSE))
                {
                    retVal += "CDBSE - (" + CDBSE + ")" + Environment.NewLine;
                }

                if (!string.IsNullOrEmpty(CDNSE))
                {
                    retVal += "CDNSE - (" + CDNSE + ")" + Environment.NewLine;
                }

                if (!string.IsNullOrEmpty(FOBSE))
                {
                    retVal += "FOBSE - (" + FOBSE + ")" + Environment.NewLine;
                }

                if (!string.IsNullOrEmpty(FONSE))
                {
                    retVal += "FONSE - (" + FONSE + ")" + Environment.NewLine;
                }

                if (!string.IsNullOrEmpty(MCX))
                {
                    retVal += "MCX - (" + MCX + ")" + Environment.NewLine;
                }

                if (!string.IsNullOrEmpty(MCXSX))
                {
                    retVal += "MCXSX - (" + MCXSX + ")" + Environment.NewLine;
                }

                if (!string.IsNullOrEmpty(NCDEX))
                {
                    // NCDEX is last in the output, so it gets no trailing new line.
                    retVal += "NCDEX - (" + NCDEX + ")";
                }
            }
            catch
            {
                return retVal;
            }
            return retVal;
        }

        /// <summary>
        /// The field is set to null first, so a failed or empty query leaves no data. PopulateChart
        /// and RefreshForm both rely on that null check.
        /// </summary>
        private void GetClientMarginDataForChart(string clientcode)
        {
            dtClientMarginChartdata = null;

            using (NetPositionDAL objDAL = new NetPositionDAL())
            {
                DataSet ds = objDAL.GeMarginValueClientDetails(clientcode);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    dtClientMarginChartdata = ds.Tables[0];
                }
            }
        }

        /// <summary>
        /// Turns each raw margin row into four percentage slices (available, used, BPL loss, M2M
        /// loss) that add up to 100, along with the amounts shown in tooltips. If anything throws,
        /// it returns null, and DrawChart then draws no chart areas.
        /// </summary>
        private DataTable PrepareChartData(DataTable dtMarginChartdata)
        {
            DataTable dtChartdata = new DataTable();
            dtChartdata.Columns.Add(new DataColumn("SegmentAccount", typeof(string)));
            dtChartdata.Columns.Add(new DataColumn("CashAvailablePer", typeof(double)));
            dtChartdata.Columns.Add(new DataColumn("CashUsedPer", typeof(double)));
            dtChartdata.Columns.Add(new DataColumn("M2MLossPer", typeof(double)));
            dtChartdata.Columns.Add(new DataColumn("BPLLossPer", typeof(double)));

            dtChartdata.Columns.Add(new DataColumn("CashAvailable", typeof(double)));
            dtChartdata.Columns.Add(new DataColumn("CashUsed", typeof(double)));
            dtChartdata.Columns.Add(new DataColumn("M2M", typeof(double)));
            dtChartdata.Columns.Add(new DataColumn("BPL", typeof(double)));

            try
            {
                string trd = "";
                double CashUsed = 0;
                double CashAvailable = 0;
                double CashAvailablePer = 0;
                double CashUsedPer = 0;
                double M2MLossPer = 0;
                double multiplier = 1;

                double M2M = 0;
                double BPL = 0;
                double BPLLossPer = 0;

                if (dtMarginChartdata != null && dtMarginChartdata.Rows.Count > 0)
                {
                    foreach (DataRow drChartdata in dtMarginChartdata.Rows)
                    {
                        CashAvailablePer = 0;
                        CashUsedPer = 0;
                        M2MLossPer = 0;
                        BPLLossPer = 0;
                        multiplier = 1;

                        trd = drChartdata["SegmentAccount"].ToString();
                        // The exposure is scaled back by the ratio of net used exposure to cash
                        // used. For example, NetUsedExposure 500 and CashUsed 100 give a
                        // multiplier of 5. A 0/0 ratio (NaN) or a negative ratio falls back to 1.
                        multiplier = Math.Round((Convert.ToDouble(drChartdata["NetUsedExposure"]) / Convert.ToDouble(drChartdata["CashUsed"])), 2);
                        if (Double.IsNaN(multiplier) || multiplier < 0)
                        {
                            multiplier = 1;
                        }
                        // Continuing the example: GrossAllocatedExposure 10000 / 5 gives 2000
                        // available, and GrossUsedExposure 1000 / 5 gives 200 used.
                        CashAvailable = Convert.ToDouble(drChartdata["GrossAllocatedExposure"]) / multiplier;
                        CashUsed = Convert.ToDouble(drChartdata["GrossUsedExposure"]) / multiplier;
                        M2M = Convert.ToDouble(drChartdata["M2M"]);
                        BPL = Convert.ToDouble(drChartdata["BPL"]);

                        // Losses count only when negative and are shown as positive shares. In the
                        // example, CashUsedPer is 10, M2M -300 gives 15, and BPL -100 gives 5.
                        // With nothing available, all three stay 0, so the whole ring becomes
                        // available.
                        if (CashAvailable > 0)
                        {
                            CashUsedPer = ((CashUsed * 100) / CashAvailable);
                            if (M2M < 0)
                            {
                                M2MLossPer = ((M2M * -1) * 100) / CashAvailable;
                            }
                            if (BPL < 0)
                            {
                                BPLLossPer = ((BPL * -1) * 100) / CashAvailable;
                            }
                        }
                        // When the shares add up to more than 100, available drops to 0. Used
                        // exposure is kept whole, BPL gets the room left over, and M2M gets
                        // whatever remains after that. For example, used 80, BPL 30 and M2M 10
                        // become 80, 20 and 0. Used 60, BPL 20 and M2M 40 become 60, 20 and 20.
                        if (CashUsedPer + M2MLossPer + BPLLossPer > 100)
                        {
                            CashAvailablePer = 0;

                            if (CashUsedPer > 100)
                            {
                                M2MLossPer = 0;
                                BPLLossPer = 0;
                            }
                            else
                            {
                                if (CashUsedPer + BPLLossPer > 100)
                                {
                                    M2MLossPer = 0;
                                    BPLLossPer = (100 - CashUsedPer);
                                }
                                if (CashUsedPer + BPLLossPer + M2MLossPer > 100)
                                {
                                    M2MLossPer = (100 - (CashUsedPer + BPLLossPer));
                                }
                            }
                        }
                        else
                        {
                            // In the example, 100 - (10 + 5 + 15) gives 70 percent available.
                            CashAvailablePer = 100 - (CashUsedPer + BPLLossPer + M2MLossPer);
                        }

                        // Accounts with no exposure at all are left out of the chart.
                        if (CashAvailable + CashUsed > 0)
                        {
                            DataRow dr = dtChartdata.NewRow();
                            dr["SegmentAccount"] = trd;
                            dr["CashAvailablePer"] = Math.Round(CashAvailablePer, 2);
                            dr["CashUsedPer"] = Math.Round(CashUsedPer, 2);
                            dr["M2MLossPer"] = Math.Round(M2MLossPer, 2);
                            dr["BPLLossPer"] = Math.Round(BPLLossPer, 2);

                            // The stored amount is what remains (2000 - 200 = 1800 in the
                            // example), clamped at 0. The percentages above were already taken
                            // from the gross figure.
                            CashAvailable = CashAvailable - CashUsed;
                            if (Double.IsNaN(CashAvailable) || CashAvailable < 0)
                            {
                                CashAvailable = 0;
                            }
                            dr["CashAvailable"] = Math.Round(CashAvailable, 2);
                            dr["CashUsed"] = Math.Round(CashUsed, 2);
                            dr["M2M"] = Math.Round(M2M, 2);
                            dr["BPL"] = Math.Round(BPL, 2);
                            dtChartdata.Rows.Add(dr);
                        }
                    }
                }
            }
            catch (Exception)
            {
                dtChartdata = null;
            }
            return dtChartdata;
        }

        /// <summary>
        /// The chart is cleared before the empty-code check, so clearing the client also empties
        /// the chart.
        /// </summary>
        private void PopulateChart()
        {
            dtClientMarginChartdata = null;
            ClearChartData();
            if (string.IsNullOrEmpty(txtClientCode.Text.Trim()))
            {
                return;
            }
            GetClientMarginDataForChart(txtClientCode.Text.Trim());
            DrawChart(dtClientMarginChartdata);
        }

        /// <summary>
        /// DrawChart adds areas, series and titles named after each segment account, and names must
        /// be unique within the chart's collections, so everything is cleared before each redraw.
        /// </summary>
        private void ClearChartData()
        {
            pieChart1.DataBindings.Clear();
            pieChart1.Controls.Clear();
            pieChart1.Series.Clear();
            pieChart1.Legends.Clear();
            pieChart1.Titles.Clear();
            pieChart1.ChartAreas.Clear();
        }

        /// <summary>
        /// Builds one 3D doughnut per segment account, each with its own chart area, series and
        /// title. The legend is added even when there is no data.
        /// </summary>
        private void DrawChart(DataTable dtMarginChartdata)
        {
            DataTable dtChartdata = PrepareChartData(dtMarginChartdata);
            if (dtChartdata != null && dtChartdata.Rows.Count > 0)
            {
                double CashAvailablePer = 0;
                double CashUsedPer = 0;
                double M2MLossPer = 0;
                double BPLLossPer = 0;

                double CashAvailable = 0;
                double CashUsed = 0;
                double M2MLoss = 0;
                double BPLLoss = 0;

                string trd = "";
                string ca = "";
                int cnt = 0;
                bool isSelected = false;
                foreach (DataRow drChartdata in dtChartdata.Rows)
                {
                    cnt++;
                    // Every series has the same four legend texts, so only the first series shows
                    // in the legend. Otherwise each entry would repeat once per account.
                    if (cnt.Equals(1))
                    {
                        isSelected = true;
                    }
                    else
                    {
                        isSelected = false;
                    }

                    trd = drChartdata["SegmentAccount"].ToString();
                    CashAvailablePer = Convert.ToDouble(drChartdata["CashAvailablePer"]);
                    CashUsedPer = Convert.ToDouble(drChartdata["CashUsedPer"]);
                    M2MLossPer = Convert.ToDouble(drChartdata["M2MLossPer"]);
                    BPLLossPer = Convert.ToDouble(drChartdata["BPLLossPer"]);

                    CashAvailable = Convert.ToDouble(drChartdata["CashAvailable"]);
                    CashUsed = Convert.ToDouble(drChartdata["CashUsed"]);
                    M2MLoss = Convert.ToDouble(drChartdata["M2M"]);
                    BPLLoss = Convert.ToDouble(drChartdata["BPL"]);

                    // The "CA" prefix keeps the area name separate from the series name, which is
                    // the bare segment account.
                    ca = "CA" + trd;
                    ChartArea chartArea = new ChartArea();
                    chartArea.Name = ca;
                    chartArea.Area3DStyle.Enable3D = true;
                    chartArea.Area3DStyle.Inclination = 50;

                    chartArea.BackColor = System.Drawing.Color.Transparent;

                    Series series = new Series
                    {
                        Name = trd,
                        IsVisibleInLegend = isSelected,
                        Color = Color.Green,
                        ChartType = SeriesChartType.Doughnut,
                        ChartArea = ca,
                        CustomProperties = "PieLabelStyle=Ellipse",
                        BorderWidth = 3,
                    };



                    // Points are added in the order available, used, BPL loss, M2M loss. Each Tag
                    // holds the amount text that chart1_GetToolTipText shows.
                    DataPoint pointAvailable = series.Points.Add(CashAvailablePer);
                    pointAvailable.AxisLabel = CashAvailablePer.ToString() + "%";
                    pointAvailable.Tag = CashAvailable.ToString("0.00");
                    pointAvailable.LegendText = "Available Exposure";
                    pointAvailable.LabelForeColor = Color.White;
                    pointAvailable.Color = Color.FromArgb(0, 125, 125);
                    // Labels on zero-percent slices are turned off so empty slices do not leave
                    // stray "0%" labels.
                    if (CashAvailablePer.Equals(0))
                    {
                        pointAvailable["PieLabelStyle"] = "Disabled";
                    }


                    DataPoint pointUsed = series.Points.Add(CashUsedPer);
                    pointUsed.AxisLabel = CashUsedPer.ToString() + "%";
                    pointUsed.Tag = CashUsed.ToString("0.00");
                    pointUsed.LegendText = "Used Exposure";
                    pointUsed.LabelForeColor = Color.White;
                    pointUsed.Color = Color.FromArgb(150, 0, 0);
                    if (CashUsedPer.Equals(0))
                    {
                        pointUsed["PieLabelStyle"] = "Disabled";
                    }

                    DataPoint pointBPLLossPer = series.Points.Add(BPLLossPer);
                    pointBPLLossPer.AxisLabel = BPLLossPer.ToString() + "%";
                    pointBPLLossPer.Tag = BPLLoss.ToString("0.00");
                    pointBPLLossPer.LegendText = "BPL Loss";
                    pointBPLLossPer.LabelForeColor = Color.White;
                    pointBPLLossPer.Color = Color.FromArgb(200, 25, 100);
                    if (BPLLossPer.Equals(0))
                    {
                        pointBPLLossPer["PieLabelStyle"] = "Disabled";
                    }

                    DataPoint pointM2M = series.Points.Add(M2MLossPer);
                    pointM2M.AxisLabel = M2MLossPer.ToString() + "%";
                    pointM2M.Tag = M2MLoss.ToString("0.00");
                    pointM2M.LegendText = "M2M Loss";
                    pointM2M.LabelForeColor = Color.White;
                    pointM2M.Color = Color.FromArgb(255, 50, 100);
                    if (M2MLossPer.Equals(0))
                    {
                        pointM2M["PieLabelStyle"] = "Disabled";
                    }
                    pieChart1.Series.Add(series);

                    Title title = new Title(trd + Environment.NewLine, Docking.Top, chartTitleFont, Color.Yellow);
                    title.DockedToChartArea = chartArea.Name;
                    pieChart1.Titles.Add(title);
                    pieChart1.ChartAreas.Add(chartArea);
                }
            }
            // Runs before the legend is added, and also when no area was drawn.
            ResizeChartArea();
            Legend legend1 = new Legend
            {
                Name = "Legend1",
                BackColor = Color.Transparent,
                ForeColor = Color.Black,
                Title = ""
            };
            legend1.Docking = Docking.Bottom;
            pieChart1.Legends.Add(legend1);
        }

        /// <summary>
        /// Positions are percentages of the chart. Two areas sit at X 1 and 53, each 50 wide. Three
        /// sit at X 1, 34 and 67, each 32 wide. With one area, it sits at X 15. With four or more,
        /// the chart keeps its automatic layout.
        /// </summary>
        private void ResizeChartArea()
        {
            int noofit = pieChart1.ChartAreas.Count;
            int inc = 0;
            for (int i = 0; i < noofit; i++)
            {
                if (noofit.Equals(1))
                {
                    inc = 22;
                    pieChart1.ChartAreas[i].Position.X = (15);
                    pieChart1.ChartAreas[i].Position.Y = 2;
                    pieChart1.ChartAreas[i].Position.Width = 50;
                    pieChart1.ChartAreas[i].Position.Height = 85;
                }
                else if (noofit.Equals(2))
                {
                    inc = 52;
                    pieChart1.ChartAreas[i].Position.X = (1 + (inc * i));
                    pieChart1.ChartAreas[i].Position.Y = 2;
                    pieChart1.ChartAreas[i].Position.Width = 50;
                    pieChart1.ChartAreas[i].Position.Height = 85;
                }
                else if (noofit.Equals(3))
                {
                    inc = 33;
                    pieChart1.ChartAreas[i].Position.X = (1 + (inc * i));
                    pieChart1.ChartAreas[i].Position.Y = 2;
                    pieChart1.ChartAreas[i].Position.Width = 32;
                    pieChart1.ChartAreas[i].Position.Height = 80;
                }
            }
        }

        /// <summary>
        /// The built-in tooltip is replaced by a floating panel. Its text is "(account) slice name:
        /// amount", taken from the point's Tag, and its back color matches the slice.
        /// </summary>
        void chart1_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            try
            {
                if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
                {
                    if (e.HitTestResult.PointIndex >= 0)
                    {
                        lblChartSeriesToolTip.Text = "(" + e.HitTestResult.Series.Name + ") " + Convert.ToString(e.HitTestResult.Series.Points[e.HitTestResult.PointIndex].LegendText) + ": " + ((DataPoint)(e.HitTestResult.Object)).Tag.ToString();

                        int pos = 0;
                        // Within 100 pixels of the right edge, the panel sits fully to the left of
                        // the cursor. Otherwise it is centered on the cursor. Either way it is
                        // clamped at X 0 and placed 30 pixels above the cursor.
                        if (pieChart1.Width - e.X < 100)
                        {
                            pos = (e.X - lblChartSeriesToolTip.Width);
                        }
                        else
                        {
                            pos = (e.X - lblChartSeriesToolTip.Width / 2);
                        }

                        pnlChartSeriesToolTip.Location = new Point(pos < 0 ? 0 : pos, e.Y - 30);
                        pnlChartSeriesToolTip.Visible = true;
                        pnlChartSeriesToolTip.BackColor = e.HitTestResult.Series.Points[e.HitTestResult.PointIndex].Color;
                        // The extra 10 pixels cover the panel's 5-pixel padding on each side.
                        pnlChartSeriesToolTip.Width = lblChartSeriesToolTip.Width + 10;
                    }
                    else
                    {
                        pnlChartSeriesToolTip.Visible = false;
                    }
                }
                else
                {
                    pnlChartSeriesToolTip.Visible = false;
                }
            }
            catch
            {
                pnlChartSeriesToolTip.Visible = false;
            }
        }

        /// <summary>
        /// Draws a white border around the panel, since a plain Panel has none.
        /// </summary>
        void pnlChartSeriesToolTip_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, pnlChartSeriesToolTip.ClientRectangle, Color.White, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// PreviewKeyDown leaves a Tab with Ctrl held to this handler, so Ctrl+Tab does not move
        /// the tab a second time.
        /// </summary>
        void tabControlAdvReports_KeyDown(object sender, KeyEventArgs e)
        {
            //shift + tab
            //else tab
            if (e.KeyCode == Keys.Tab)
            {
                // Only Shift alone counts as backward. Any other modifier mix moves forward.
                if (e.Modifiers == Keys.Shift)
                {
                    TabChangeOnShiftTabPress();
                }
                else
                {
                    TabChangeOnTabPress();
                }
            }
        }

        /// <summary>
        /// Handles Tab without Ctrl before the tab control's own key processing. Shift alone moves
        /// back to the previous tab; everything else moves forward.
        /// </summary>
        void tabControlAdvReports_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && !e.Control)
            {
                if (e.Modifiers == Keys.Shift)
                {
                    TabChangeOnShiftTabPress();
                }
                else
                {
                    TabChangeOnTabPress();
                }
            }
        }

        /// <summary>
        /// Moving back from the first tab leaves the tab control and returns focus to the client
        /// code box.
        /// </summary>
        private void TabChangeOnShiftTabPress()
        {
            if (tabControlAdvReports.SelectedIndex == 0)
            {
                this.txtClientCode.Focus();
            }
            else
            {
                tabControlAdvReports.SelectedIndex = tabControlAdvReports.SelectedIndex - 1;
            }
        }

        /// <summary>
        /// Wraps around. With six tabs, Tab on index 5 selects index 0 and moves focus back to the
        /// client code box.
        /// </summary>
        private void TabChangeOnTabPress()
        {
            if (tabControlAdvReports.SelectedIndex < tabControlAdvReports.TabPages.Count - 1)
            {
                tabControlAdvReports.SelectedIndex = tabControlAdvReports.SelectedIndex + 1;
            }
            else
            {
                tabControlAdvReports.SelectedIndex = 0;
                this.txtClientCode.Focus();
            }
        }

        private void tabControlAdvReports_Enter(object sender, EventArgs e)
        {
            SetFocusToInnerPageGrid();
        }

        private void tabControlAdvReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFocusToInnerPageGrid();
        }

        /// <summary>
        /// The indices follow the order in which the designer adds the tab pages: order book, net
        /// position, trades, margin, assets, message. The default case covers the message tab and
        /// any other index.
        /// </summary>
        private void SetFocusToInnerPageGrid()
        {
            switch (tabControlAdvReports.SelectedIndex)
            {
                case 0:
                    objOrdersBookForm.setFocusFromDashboard();
                    break;
                case 1:
                    objNetPositionIntegratedForm.setFocusFromDashboard();
                    break;
                case 2:
                    objTradesForm.setFocusFromDashboard();
                    break;
                case 3:
                    objClientMarginReportForm.setFocusFromDashboard();
                    break;
                case 4:
                    objDPHoldingReport.setFocusFromDashboard();
                    break;
                default:
                    //default Message Log
                    objMessageLog.setFocusFromDashboard();
                    break;
            }
        }
        #endregion Control Events

        #region ## Margine Live refresh methos ##
        /// <summary>
        /// Live margin update for one segment account. reportName is not used. returnRow must be a
        /// DataRow, and only the first row of its table is read. Updates for another client, or
        /// those arriving before any margin data was loaded, are ignored.
        /// </summary>
        public void RefreshForm(string reportName, object returnRow)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the calling thread until the UI thread has applied the update.
                    this.Invoke(new RefreshFormCallBack(this.RefreshForm), new object[] { reportName, returnRow });
                }
                else
                {
                    DataTable dt = ((DataRow)returnRow).Table;

                    if (dt != null && dtClientMarginChartdata != null && dt.Rows.Count > 0)
                    {
                        if (dt.Rows[0]["ClientCode"].ToString().ToUpper().Equals(txtClientCode.Text.ToUpper().Trim()))
                        {

                            DataRow receivedRow = dt.Rows[0];
                            string cc = receivedRow["ClientCode"].ToString();
                            string sa = receivedRow["SegmentAccount"].ToString();

                            foreach (DataRow drCl in dtClientMarginChartdata.Rows)
                            {
                                // Only accounts already in the loaded data are updated. An unknown
                                // account in an update does not add a new ring. String values are
                                // converted to each column's type by the DataTable.
                                if (drCl["SegmentAccount"].ToString().ToUpper().Equals(sa.ToUpper()))
                                {
                                    drCl["CashDeposited"] = receivedRow["CashDeposited"].ToString();
                                    drCl["CashUsed"] = receivedRow["CashUsed"].ToString();
                                    drCl["GrossAllocatedExposure"] = receivedRow["GrossAllocatedExposure"].ToString();
                                    drCl["GrossUsedExposure"] = receivedRow["GrossUsedExposure"].ToString();
                                    drCl["NetAllocatedExposure"] = receivedRow["NetAllocatedExposure"].ToString();
                                    drCl["NetUsedExposure"] = receivedRow["NetUsedExposure"].ToString();
                                    drCl["M2M"] = receivedRow["M2M"].ToString();
                                    drCl["BPL"] = receivedRow["BPL"].ToString();
                                }
                            }

                            // The chart is rebuilt from the patched raw rows, so PrepareChartData
                            // recomputes every percentage.
                            ClearChartData();
                            DrawChart(dtClientMarginChartdata);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "RefreshForm", ex, "");
            }
        }

        /// <summary>
        /// The button text is the toggle state. The expanded height of 163 is the bottom of the
        /// client details group box (top 20 plus height 143). The minimum size set on expand stays
        /// in place after collapse.
        /// </summary>
        private void btnfilterbar_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnfilterbar.Text.Equals("Expand"))
                {
                    this.MinimumSize = new System.Drawing.Size(500, 250);
                    panel1.Height = 163;
                    btnfilterbar.Text = "Collapse";
                }
                else
                {
                    panel1.Height = 25;
                    btnfilterbar.Text = "Expand";
                }
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Parameterless refresh used through IRefreshForm. Only the assets report is refreshed,
        /// and any exception from it is ignored.
        /// </summary>
        public void RefreshForm()
        {
            try
            {
                objDPHoldingReport.RefreshForm();
            }
            catch { }
            
        }

    }
}
