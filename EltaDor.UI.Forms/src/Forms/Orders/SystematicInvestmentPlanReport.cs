/*
 * Shows systematic investment plans from V_SIPDetailMaster in a virtual grid, filtered by
 * frequency, status, client code and an optional date range, and lets the user act on the selected
 * row through a context menu. The constructor fills the filter combos, builds a SQL SELECT in
 * QueryGenerator from their current text, and binds a VirtualGridDataView over that query. Go and
 * Refresh rebuild the query and pass it to ChangeFilter; Refresh first sends a SIPMASTER request
 * through the application controller. The menu's Opening handler enables items by the selected
 * row's SIPStatus and client code, Start, Stop and Cancel confirm and then send an updateSIP
 * request with a status code, and Modify, Assign, View Portfolio and SIPDetails open other forms
 * on the selected DataRow. Handlers share one ReportParams instance, so fields a handler does not
 * set keep values from earlier calls.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using EltaDor.DataFeed;


using EltaDor.Framework.Views;
using EltaDor.DAL;
using EltaDor.Framework;
using static EltaDor.Utility.Enums;
using EltaDor.UI.Forms.Base;
using Syncfusion.Windows.Forms.Grid;

using System.Collections.Generic;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.CustomControls;
using System.Linq;
#endregion

namespace EltaDor.UI.Forms.Orders
{
    internal partial class SystematicInvestmentPlanReport : BaseForm, ICustomize
    {
        /// <summary>
        /// Broadcast text formatted in btnRefresh_Click: {0} takes the report name and {1} the
        /// dealer's user ID.
        /// </summary>
        private const string ReportRequestFormat = "Requested to download {0} Report for: {1}";
        int rowindex = 0;
        private string[] subitems;
        private EltaDor.Framework.Views.VirtualGridDataView _sipDataReport;
        EltaDor.Framework.Views.DataEntryView _SIPDataEntry;
        /// <summary>
        /// Holds the last SystematicInvestmentPlan dialog opened by the Modify, Assign or View
        /// Portfolio handlers; each opening replaces it.
        /// </summary>
        public EltaDor.UI.Forms.Orders.SystematicInvestmentPlan objSystematicInvestmentPlan;
        /// <summary>
        /// Holds the last details dialog opened by SIPDetails_Click.
        /// </summary>
        public EltaDor.UI.Forms.Orders.SystemInvestmentPlanDetails objPlanSystemInvestmentPlanDetails;
        /// <summary>
        /// Current grid query, rebuilt by QueryGenerator each time the filters are applied.
        /// </summary>
        private string _query = "";

        #region Constructor

        /// <summary>
        /// Initialise new instance of SystematicInvestmentPlanReport
        /// </summary>
        public SystematicInvestmentPlanReport()
        {
            // The controls must exist before InitializeView fills and reads them.
            this.InitializeComponent();

            InitializeView();
        }
        #endregion


        #region Property
        #region ICustomize Members

        /// <summary>
        /// Initializes the View.
        /// </summary>
        private void InitializeView()
        {
            // The status and client combos are filled before QueryGenerator runs below, because
            // the query is built from their Text.
            FillStatusCombo();
            // chkAll's CheckedChanged handler is wired in InitializeComponent, so turning it on
            // here runs chkAll_CheckedChanged, which disables both pickers and sets them to the
            // current time.
            chkAll.Checked = true;
            dateTimePicker1.Enabled = false;
            dateTimePicker2.Enabled = false;
            dateTimePicker1.Text = "";
            dateTimePicker2.Text = "";
            FillClientCode();
            // cboFrequency is still empty here because FindFrequencyValue runs later, so
            // QueryGenerator takes its else branch: the first query is the bare SELECT with WHERE
            // 1 = 1, plus a ClientCode clause only for a dealer of ClientType "A" with an active
            // client.
            _query = QueryGenerator();
            // The view binds the grid and its context menu to the SIPDetailMaster table through
            // the query just built; ChangeFilter later replaces that query.
            this._sipDataReport = new VirtualGridDataView(grdSIPReport, cxtSIPReport, "RS", "SIPDetailMaster", _query, "");
            this._sipDataReport.DefaultGridBorderStyle = GridBorderStyle.Solid;
            this._sipDataReport.CanMoveColumn = true;
            this._sipDataReport.CanShowRowHeader = false;
            this._sipDataReport.CanShowColumnHeader = true;
            this._sipDataReport.DeleteKeyEnabled = false;
            this._sipDataReport.CanDragRow = false;
            this._sipDataReport.CanSort = true;
            this._sipDataReport.IsSelectLastRow = false;
            this._sipDataReport.CanInsertBlankRow = false;
            // Opening is wired here rather than in InitializeComponent; it sets which menu items
            // are enabled just before the menu shows.
            this.cxtSIPReport.Opening += new System.ComponentModel.CancelEventHandler(cxtSIPReport_Opening);
            this.grdSIPReport.DataSource = _sipDataReport;
            // The custom format affects display only; QueryGenerator formats the picker values
            // itself for each database.
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker2.CustomFormat = "dd/MM/yyyy";
            _SIPDataEntry = new DataEntryView(this, EltaDor.Utility.Enums.Action.Add,BuyOrSellType.None,TradeOrderType.SIP,null);
            // The frequency combo is filled after the first query was built, so frequency
            // filtering starts only with Go or Refresh.
            FindFrequencyValue();
            // formCustomize comes from BaseForm and is keyed on "SIPReport"; the
            // ICustomize.Customize method below is empty.
            formCustomize("SIPReport",true);
        }


        /// <summary>
        /// Finds the frequency value.
        /// </summary>
        private void FindFrequencyValue()
        {
            // The DAL object is disposed at the end of the block after its one query.
            using (OrdersBookDAL _ordersBookDAL = new OrdersBookDAL())
            {
                // The UNION adds a row with FrequencyID -1 and Name 'All'; ordering by Name places
                // 'All' alphabetically among the frequency names, not necessarily first.
                DataTable dt = _ordersBookDAL.GetOrdersDetails("SELECT DISTINCT FrequencyID,Name FROM SIPFrequencyMaster union select -1,'All'  order by Name", "", "");
                // On a null or empty result the combo stays unbound with empty Text, which makes
                // btnRefresh_Click return early and QueryGenerator skip every combo filter.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Clearing DataSource first lets ValueMember and DisplayMember change without
                    // rebinding to the old table.
                    cboFrequency.DataSource = null;
                    cboFrequency.ValueMember = "FrequencyID";
                    cboFrequency.DisplayMember = "Name";
                    cboFrequency.DataSource = dt;
                }
            }
        }
        /// <summary>
        /// Fills the client code.
        /// </summary>
        private void FillClientCode()
        {
            using (OrdersBookDAL _ordersBookDAL = new OrdersBookDAL())
            {
                // order1 is 0 for the 'All' row and 1 for each distinct ClientCode, so 'All' comes
                // first and the codes follow in alphabetical order.
                DataTable dt = _ordersBookDAL.GetOrdersDetails("select ClientCode from (select 'All' as ClientCode ,0 as order1 union select distinct ClientCode,1 as order1 from sipdetailmaster) a order by order1, ClientCode", "", "");
                
                
                if (dt != null && dt.Rows.Count > 0)
                {
                    cboClientCode.DataSource = null;
                    cboClientCode.ValueMember = "ClientCode";
                    cboClientCode.DisplayMember = "ClientCode";
                    cboClientCode.DataSource = dt;
                }
                // The active client's code is put into the combo's Text; the combo is not a
                // DropDownList, so its Text can hold a code that is not in the list.
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                }
                else
                {
                    // Index 0 is the 'All' row given by the query's ordering.
                    cboClientCode.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Fills the status combo.
        /// </summary>
        private void FillStatusCombo()
        {
            // Clearing first lets the method run again without duplicate entries.
            cboStatus.Items.Clear();

            // These texts must match the strings QueryGenerator and btnRefresh_Click compare
            // against, which map NotStarted, Started, Cancelled and Expired to 0 through 3 and All
            // to -1 or to no filter.
            cboStatus.Items.Add("All");
            cboStatus.Items.Add("Started");
            cboStatus.Items.Add("NotStarted");
            cboStatus.Items.Add("Cancelled");
            cboStatus.Items.Add("Expired");
            cboStatus.SelectedIndex = 0;
        }
        #endregion 
        #endregion
        /// <summary>
        /// One ReportParams instance is reused by Modify, the status updates and Refresh; each sets
        /// only some fields, so the others keep values from earlier calls.
        /// </summary>
        private ReportParams reportParams = new ReportParams();

        #region Private Method
        /// <summary>
        /// Runs before the context menu shows and enables items from the selected row: Start,
        /// Modify and Cancel for NotStarted; Stop and Cancel for Started; none of the five action
        /// items for Cancelled or Expired. Save As CSV, View Portfolio and SIPDetails are on
        /// whenever a row is selected, and all eight items are off when none is.
        /// </summary>
        private void cxtSIPReport_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // With no data view bound nothing changes and the items keep their previous
                // Enabled state.
                EltaDor.Framework.Views.VirtualGridDataView viewDataReport = this.grdSIPReport.DataSource;
                if (viewDataReport != null)
                {
                    DataRow drRow = (DataRow)this._sipDataReport.GetSelectedItem();
                    if (drRow != null)
                    {
                        ExceltoolStripMenuItem.Enabled = true;
                        ViewPortfolio.Enabled = true;
                        SIPDetails.Enabled = true;
                        // SIPStatus is the text the query's CASE makes from the numeric Status,
                        // compared here in upper case.
                        if (drRow["SIPStatus"].ToString().ToUpper() == "NOTSTARTED")
                        {
                            startToolStripMenuItem.Enabled = true;
                            stopToolStripMenuItem.Enabled = false;
                            cancelToolStripMenuItem.Enabled = true;
                            toolStripMenuItem1.Enabled = true;
                            assignToolStripMenuItem.Enabled = false;
                        }
                        else if (drRow["SIPStatus"].ToString().ToUpper() == "STARTED")
                        {

                            startToolStripMenuItem.Enabled = false;
                            stopToolStripMenuItem.Enabled = true;
                            cancelToolStripMenuItem.Enabled = true;
                            toolStripMenuItem1.Enabled = false;
                            assignToolStripMenuItem.Enabled = false;
                        }
                        else if (drRow["SIPStatus"].ToString().ToUpper() == "CANCELLED")
                        {
                            startToolStripMenuItem.Enabled = false;
                            stopToolStripMenuItem.Enabled = false;
                            cancelToolStripMenuItem.Enabled = false;
                            toolStripMenuItem1.Enabled = false;
                            assignToolStripMenuItem.Enabled = false;
                        }
                        else if (drRow["SIPStatus"].ToString().ToUpper() == "EXPIRED")
                        {
                            startToolStripMenuItem.Enabled = false;
                            stopToolStripMenuItem.Enabled = false;
                            cancelToolStripMenuItem.Enabled = false;
                            toolStripMenuItem1.Enabled = false;
                            assignToolStripMenuItem.Enabled = false;
                        }

                        // This test runs after the status block and overrides it, so for client
                        // SU001 Assign is the only action item enabled, whatever the status.
                        if (drRow["ClientCode"].ToString().Trim().Equals("SU001"))
                        {
                            startToolStripMenuItem.Enabled = false;
                            stopToolStripMenuItem.Enabled = false;
                            cancelToolStripMenuItem.Enabled = false;
                            toolStripMenuItem1.Enabled = false;
                            assignToolStripMenuItem.Enabled = true;
                        }
                    }
                    else
                    {
                        startToolStripMenuItem.Enabled = false;
                        stopToolStripMenuItem.Enabled = false;
                        cancelToolStripMenuItem.Enabled = false;
                        toolStripMenuItem1.Enabled = false;
                        assignToolStripMenuItem.Enabled = false;
                        ExceltoolStripMenuItem.Enabled = false;
                        ViewPortfolio.Enabled = false;
                        SIPDetails.Enabled = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the assembly title.
        /// </summary>
        /// <value>The assembly title.</value>
        public string AssemblyTitle
        {
            get
            {
                // Falls back to the assembly file name without extension when there is no
                // AssemblyTitle attribute or its title is an empty string.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Gets the assembly version.
        /// </summary>
        /// <value>The assembly version.</value>
        public string AssemblyVersion
        {
            get
            {
                // Version of the executing assembly taken from its name, as
                // major.minor.build.revision.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Gets the assembly description.
        /// </summary>
        /// <value>The assembly description.</value>
        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0) return "";
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        /// <summary>
        /// Gets the assembly product.
        /// </summary>
        /// <value>The assembly product.</value>
        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0) return "";
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        /// <summary>
        /// Gets the assembly copyright.
        /// </summary>
        /// <value>The assembly copyright.</value>
        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0) return "";
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// Gets the assembly company.
        /// </summary>
        /// <value>The assembly company.</value>
        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0) return "";
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        /// <summary>
        /// Called when [click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        ///
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when no row is selected.
                DataRow drRow = (DataRow)this._sipDataReport.GetSelectedItem();
                if (drRow != null)
                {
                    // The prompt names the plan by SIPCode and SIPName with its client; only Yes
                    // continues.
                    if (MessageBox.Show("Are You Sure you Want To Modify this SIPCode " + drRow["SIPCode"].ToString().Trim() + " (" + drRow["SIPName"].ToString().Trim() + ") for " + drRow["ClientCode"].ToString().Trim(), "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    
                    {
                        try
                        {
                            // Fills the shared reportParams from the row; the frequency name is
                            // turned into its numeric value by the DAL lookup below.
                            reportParams.ClientCode = drRow["ClientCode"].ToString();
                            reportParams.SIPName = drRow["SIPNAME"].ToString();
                            using (OrdersBookDAL _ordersBookDAL = new OrdersBookDAL())
                            {
                                reportParams.SIPFrequency = _ordersBookDAL.GetSIPFrequency(drRow["FREQUENCY"].ToString());
                            }
                            reportParams.SIPStartDate = drRow["STARTDATE"].ToString();
                            reportParams.SIPEndDate = drRow["ENDDATE"].ToString();
                            // Convert.ToInt32 throws on an empty or non-integer QUANTITY; the
                            // inner catch swallows it and the dialog is not opened.
                            reportParams.SIPQuantity = Convert.ToInt32(drRow["QUANTITY"].ToString());
                            reportParams.buysell = drRow["SIPTYPE"].ToString();
                            // Weighting is fixed at 100 and the order type at "M" for a
                            // modification.
                            reportParams.WeightedPercent = 100;
                            reportParams.Amount = drRow["AMOUNT"].ToString();
                            reportParams.OrderType = "M";
                            reportParams.SIPCODE = drRow["SIPCode"].ToString();
                            reportParams.SIPType = drRow["SIPTYPE"].ToString();
                            reportParams.SIPDataSet = "";
                            // The dialog gets the selected DataRow and the "SIPModify" mode
                            // string; ShowDialog blocks until it closes.
                            objSystematicInvestmentPlan = new SystematicInvestmentPlan("SIPModify", drRow);
                            objSystematicInvestmentPlan.StartPosition = FormStartPosition.CenterScreen;
                            objSystematicInvestmentPlan.ShowDialog();
                        }
                        catch { }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates the SIP status.
        /// </summary>
        /// <param name="status">The status.</param>
        private void UPdateSIPStatus(int status)
        {
            try
            {
                // The row is not null-checked here; each of the three callers checks it first. Any
                // exception, including one from the DAL or the controller, is shown in a message
                // box.
                DataRow drRow = (DataRow)this._sipDataReport.GetSelectedItem();
                reportParams.ClientCode = drRow["ClientCode"].ToString();
                reportParams.SIPCODE = drRow["SIPCode"].ToString();
                reportParams.SIPType = drRow["SIPTYPE"].ToString();
                using (OrdersBookDAL _ordersBookDAL = new OrdersBookDAL())
                {
                    // The row's frequency name is converted to its numeric value through the DAL.
                    reportParams.SIPFrequency = _ordersBookDAL.GetSIPFrequency(drRow["FREQUENCY"].ToString());
                }
                reportParams.SIPStartDate = drRow["STARTDATE"].ToString();
                reportParams.SIPEndDate = drRow["ENDDATE"].ToString();
                // The codes follow the query's CASE: Start sends 1 (Started), Cancel sends 2
                // (Cancelled) and Stop sends 0, which the grid shows as NotStarted.
                reportParams.Status = status;
                // Sends the update through the application controller under the "updateSIP" type,
                // with client, SIP code, type, frequency, dates and the new status taken from
                // reportParams.
                EltaDorApplication.ApplicationController.GetTradeReport("updateSIP", reportParams);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// Handles the Click event of the startToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow drRow = (DataRow)this._sipDataReport.GetSelectedItem();
                if (drRow != null)
                {
                    // Only a Yes answer changes the status; an exception from a missing column is
                    // swallowed below and nothing is sent.
                    if (MessageBox.Show("Are You Sure you Want To Start this SIPCode " + drRow["SIPCode"].ToString().Trim() + " (" + drRow["SIPName"].ToString().Trim() + ") for " + drRow["ClientCode"].ToString().Trim(), "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        UPdateSIPStatus(1);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles the Click event of the cancelToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cancelToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                DataRow drRow = (DataRow)this._sipDataReport.GetSelectedItem();
                if (drRow != null)
                {
                    if (MessageBox.Show("Are You Sure you Want To Cancel this SIPCode " + drRow["SIPCode"].ToString().Trim() + " (" + drRow["SIPName"].ToString().Trim() + ") for " + drRow["ClientCode"].ToString().Trim(), "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        UPdateSIPStatus(2);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles the Click event of the stopToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow drRow = (DataRow)this._sipDataReport.GetSelectedItem();
                if (drRow != null)
                {
                    if (MessageBox.Show("Are You Sure you Want To Stop this SIPCode " + drRow["SIPCode"].ToString().Trim() + " (" + drRow["SIPName"].ToString().Trim() +") for " + drRow["ClientCode"].ToString().Trim(), "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        UPdateSIPStatus(0);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles the Click event of the assignToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void assignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow drRow = (DataRow)this._sipDataReport.GetSelectedItem();
                // The Opening handler enables this item only for rows whose ClientCode is SU001.
                if (MessageBox.Show("Are You Sure you Want To assign SIP" , "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                      
                        // Opens the plan dialog in "DefaultSIP" mode on the selected row.
                        objSystematicInvestmentPlan = new SystematicInvestmentPlan("DefaultSIP", drRow);
                        objSystematicInvestmentPlan.StartPosition = FormStartPosition.CenterScreen;
                        objSystematicInvestmentPlan.ShowDialog();
                    }
                    catch { }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called when [click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ViewPortfolio_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow drRow = (DataRow)this._sipDataReport.GetSelectedItem();
                if (drRow != null)
                {
                    // Client SU001, matched exactly without trimming, opens the dialog in
                    // "DefaultViewPortfolio" mode; every other client opens it in "ViewPortfolio"
                    // mode.
                    if (drRow["ClientCode"].ToString().Equals("SU001"))
                    {
                        objSystematicInvestmentPlan = new SystematicInvestmentPlan("DefaultViewPortfolio", drRow);
                        objSystematicInvestmentPlan.StartPosition = FormStartPosition.CenterScreen;
                        objSystematicInvestmentPlan.ShowDialog();

                    }
                    else
                    {
                        objSystematicInvestmentPlan = new SystematicInvestmentPlan("ViewPortfolio", drRow);
                        objSystematicInvestmentPlan.StartPosition = FormStartPosition.CenterScreen;
                        objSystematicInvestmentPlan.ShowDialog();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Creates the CSV file.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="strFilePath">The str file path.</param>
        public void CreateCSVFile(EltaDor.Framework.Views.VirtualGridDataView view, string strFilePath)
        {
            try
            {
                // false makes the writer overwrite an existing file; the writer is closed at the
                // end of the try block.
                StreamWriter sw = new StreamWriter(strFilePath, false);
                //headers    
                int iColCount = view.SelectedColumns.Count;
                // Header line: each selected column's DisplayText, comma-separated with no
                // trailing comma, so three columns A, B and C give A,B,C.
                for (int i = 0; i < iColCount; i++)
                {
                    sw.Write(((EltaDor.Framework.ColumnDefinition)(view.SelectedColumns[i])).DisplayText);
                    if (i < iColCount - 1)
                        sw.Write(",");
                }
                sw.Write(sw.NewLine);
                // GetData returns one string array per row; a null result leaves a file with the
                // header line only.
                String[][] viewData = view.GetData();
                if (viewData != null)
                {
                    // The loop starts at index 1, so the first array returned by GetData is not
                    // written.
                    for (int i = 1; i <= viewData.Length - 1; i++)
                    {
                        // Cells are taken by position, reading the first SelectedColumns.Count
                        // entries of each row array in column order.
                        for (int j = 0; j < view.SelectedColumns.Count; j++)
                        {
                            if (!Convert.IsDBNull(viewData[i][j]))
                            {
                                // Each value goes through EventLogger.CsvField before writing; the
                                // comma after each cell is written even when the cell is skipped,
                                // so columns stay aligned.
                                sw.Write(EventLogger.CsvField(viewData[i][j]));
                            }
                            if (j < view.SelectedColumns.Count - 1)
                                sw.Write(",");
                        }
                        sw.Write(sw.NewLine);
                    }
                }
                sw.Close();
            }
            catch (Exception ex)
            {
                // A write failure is reported in a message box and not rethrown.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }
        #endregion

        /// <summary>
        /// Handles the ValueChanged event of the dateTimePicker2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            dateTimePicker2.MinDate = dateTimePicker1.Value;
        }

        /// <summary>
        /// Handles the Click event of the SIPDetails control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SIPDetails_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow drRow = (DataRow)this._sipDataReport.GetSelectedItem();
                objPlanSystemInvestmentPlanDetails = new SystemInvestmentPlanDetails("SIPDetails", drRow);
                objPlanSystemInvestmentPlanDetails.StartPosition = FormStartPosition.CenterScreen;
                objPlanSystemInvestmentPlanDetails.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Handles the Click event of the btnRefresh control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // The date order check applies only with chkAll off, because with it on both
                // pickers hold the current time.
                if ((!chkAll.Checked) && dateTimePicker2.Value < dateTimePicker1.Value)
                {
                    MessageBox.Show("End Date should not be Less than Start Date", "EltaDor");
                    return;
                }
                // An empty frequency combo ends the refresh without sending any request.
                if (string.IsNullOrEmpty(cboFrequency.Text))
                {
                    return;
                }
                // 'All' maps to -1; any other name is looked up through the DAL for its numeric
                // frequency.
                if (cboFrequency.Text.Equals("All"))
                {
                    reportParams.SIPFrequency = -1;
                }
                else
                {
                    using (OrdersBookDAL _ordersBookDAL = new OrdersBookDAL())
                    {
                        reportParams.SIPFrequency = _ordersBookDAL.GetSIPFrequency(cboFrequency.Text);
                    }
                }
                // Type SIPMASTER and SIPCODE "0" go with the request below, and the start and end
                // dates are sent empty.
                reportParams.Type = "SIPMASTER";
                reportParams.SIPCODE = "0";
                if (chkAll.Checked)
                {
                    reportParams.SIPStartDate = "";
                }
                else
                {
                    reportParams.SIPStartDate = "";
                }
                if (chkAll.Checked)
                {
                    reportParams.SIPEndDate = "";
                }
                else
                {
                    reportParams.SIPEndDate = "";
                }
                // Same text-to-code mapping as QueryGenerator: NotStarted 0, Started 1, Cancelled
                // 2, Expired 3, All -1; any other text leaves Status from an earlier call.
                if (cboStatus.Text.Equals("NotStarted"))
                {
                    reportParams.Status = 0;
                }
                else if (cboStatus.Text.Equals("Started"))
                {
                    reportParams.Status = 1;
                }
                else if (cboStatus.Text.Equals("Cancelled"))
                {
                    reportParams.Status = 2;
                }
                else if (cboStatus.Text.Equals("Expired"))
                {
                    reportParams.Status = 3;
                }
                else if (cboStatus.Text.Equals("All"))
                {
                    reportParams.Status = -1;
                }
                // An empty or 'All' client is sent as upper-case "ALL"; any other text is sent as
                // typed.
                if (!string.IsNullOrEmpty(cboClientCode.Text))
                {
                    if (!cboClientCode.Text.Equals("All"))
                    {
                        reportParams.ClientCode = cboClientCode.Text;
                    }
                    else
                    {
                        reportParams.ClientCode = "ALL";
                    }
                }
                else
                {
                    reportParams.ClientCode = "ALL";
                }
                // Posts the request notice carrying the dealer's user ID before the request
                // itself.
                EltaDorApplication.MainFormController.SetBroadcastMessage(String.Format(ReportRequestFormat, "SIP Stock Report", EltaDorApplication.DealerInfo.UserID));
                // The server request goes first; the query is then rebuilt from the current
                // filters and the grid refreshed.
                EltaDorApplication.ApplicationController.GetTradeReport("SIPMASTER", reportParams);
                _query = QueryGenerator();
                // The query is passed with the "^SIPDetailMaster" suffix, the same form
                // FilterRecords uses.
                _sipDataReport.ChangeFilter(_query + "^SIPDetailMaster");
                _sipDataReport.RefreshGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// Handles the Click event of the ExceltoolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ExceltoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when no data view is bound to the grid.
            VirtualGridDataView viewDataReport = this.grdSIPReport.DataSource;
            if (viewDataReport != null)
            {
                SaveFileDialog sdlg = new SaveFileDialog();
                sdlg.Filter = "CSV files (*.csv)|*.csv";
                // Cancelling the dialog ends the export without writing anything.
                if (sdlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string strFilePath = null;
                strFilePath = sdlg.FileName;
                // The extension test ignores case, so "plans.CSV" is kept as is and "plans"
                // becomes "plans.csv".
                if (!strFilePath.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                {
                    strFilePath = strFilePath + ".csv";
                }
                CreateCSVFile(viewDataReport, strFilePath);
            }
        }

        /// <summary>
        /// Handles the Load event of the SystematicInvestmentPlanReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SystematicInvestmentPlanReport_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so the client choice below replaces the one
            // FillClientCode made, but the grid keeps the query built in InitializeView until Go
            // or Refresh.
            chkAll.Checked = true;
            dateTimePicker1.Enabled = false;
            dateTimePicker2.Enabled = false;
            // ClientType "A" with an active client shows that client and locks the combo unless
            // DynamicDealerAllClientsData is on.
            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
            {
                cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                if (!ConfigurationService.DynamicDealerAllClientsData)
                {
                    cboClientCode.Enabled = false;
                }
            }
            else if (EltaDorApplication.DealerInfo.ClientType.Equals("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
            {
                // For ClientType "C" or "M" without MultiLevelClient the combo is locked to the
                // dealer's own ClientCode; with it, the first entry is selected.
                if (!ConfigurationService.MultiLevelClient)
                {
                    cboClientCode.Text = EltaDorApplication.DealerInfo.ClientCode;
                    cboClientCode.Enabled = false;
                }
                else
                {
                    cboClientCode.SelectedIndex = 0;
                }
            }
            else
            {
                // Any other client type starts on the first entry, which FillClientCode orders as
                // 'All'.
                cboClientCode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means no date filter: both pickers are disabled and reset to the current
            // time, and QueryGenerator skips the date clause.
            if (chkAll.Checked)
            {
                dateTimePicker1.Enabled = false;
                dateTimePicker2.Enabled = false;
                dateTimePicker1.Value = System.DateTime.Now;
                dateTimePicker2.Value = System.DateTime.Now;
            }
            else
            {
                // Unchecking enables the pickers with the values they hold; the date range applies
                // on the next Go or Refresh.
                dateTimePicker1.Enabled = true;
                dateTimePicker2.Enabled = true;

            }
        }

        #region ICustomize Members

        /// <summary>
        /// Not used by this form; customization is applied through formCustomize.
        /// </summary>
        /// <param name="customizeDO">the CustomizeDO</param>
        public void Customize(CustomizeDO customizeDO)
        {
        }

        #endregion

        /// <summary>
        /// Handles the Click event of the btnGo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds and applies the query only; no SIPMASTER request is sent, as it is in
                // btnRefresh_Click.
                FilterRecords();
                // With 'All' chosen the client list is reloaded to pick up new codes;
                // FillClientCode then reselects the active client or 'All', so the combo can
                // change after the filter was applied.
                if (cboClientCode.Text.ToUpper().Equals("ALL"))
                {
                    FillClientCode();
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Filters the records.
        /// </summary>
        private void FilterRecords()
        {
            // The query is rebuilt from the current combo, checkbox and picker values before it
            // reaches the data view.
            _query = QueryGenerator();

            _sipDataReport.ChangeFilter(_query + "^SIPDetailMaster");
            _sipDataReport.RefreshGrid();
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL literal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The escaped value.</returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes so the value stays inside its quoted literal: A'B becomes
            // A''B.
            string escaped = value.Replace("'", "''");
            // MySQL also treats a backslash as an escape inside strings, so backslashes are
            // doubled there: a\b becomes a\\b.
            if (ConfigurationService.IsDataBaseProviderMySql)
            {
                escaped = escaped.Replace("\\", "\\\\");
            }
            return escaped;
        }

        /// <summary>
        /// Queries the generator.
        /// </summary>
        /// <returns></returns>
        private string QueryGenerator()
        {
            // Builds the grid query as a provider-specific SELECT ending in "WHERE 1 = 1 AND ",
            // then one clause for each active filter, each ending in AND; the last five characters
            // are cut at the end to drop the final AND.
            string generatedcode = string.Empty;
            string querySelect = string.Empty;
            // The two SELECTs differ only in identifier quoting, [Status] against `Status`; with
            // neither provider flag set querySelect stays empty.
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                // The CASE turns the numeric Status into the SIPStatus text that the Opening
                // handler and the status combo use.
                querySelect ="Select SIPCode, SIPName, ClientCode, TradingAccount, StartDate, EndDate, Amount, Quantity, SIPType, WeightedPercent, PrvTriggerDate, NextTriggerDate, IsActive, Source, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy, Frequency, ClientName, Case When [Status] = 0 Then 'NotStarted' When [Status] = 1 Then 'Started' When [Status] = 2 Then 'Cancelled' When [Status] = 3 Then 'Expired' Else '' End as SIPStatus From V_SIPDetailMaster WHERE 1 = 1 AND ";
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                querySelect ="Select SIPCode, SIPName, ClientCode, TradingAccount, StartDate, EndDate, Amount, Quantity, SIPType, WeightedPercent, PrvTriggerDate, NextTriggerDate, IsActive, Source, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy, Frequency, ClientName, Case When `Status` = 0 Then 'NotStarted' When `Status` = 1 Then 'Started' When `Status` = 2 Then 'Cancelled' When `Status` = 3 Then 'Expired' Else '' End as SIPStatus From V_SIPDetailMaster WHERE 1 = 1 AND ";
            }
            // All combo filters sit inside this test, so an empty frequency combo skips the
            // frequency, status, client and date clauses alike.
            if (!string.IsNullOrEmpty(cboFrequency.Text.Trim()))
            {
                // Frequency is compared by its upper-cased, trimmed display name, escaped for the
                // literal.
                if (cboFrequency.Text.ToUpper().Trim() != "ALL")
                {
                    generatedcode += " Frequency = '" + EscapeSqlValue(cboFrequency.Text.ToUpper().Trim()) + "' AND  ";
                }
                if (cboStatus.Text.ToUpper().Trim() != "ALL")
                {
                    // -1 stays only for a status text outside the four names.
                    int statuscode = -1;
                    if (cboStatus.Text.Equals("NotStarted"))
                    {
                        statuscode = 0;
                    }
                    else if (cboStatus.Text.Equals("Started"))
                    {
                        statuscode = 1;
                    }
                    else if (cboStatus.Text.Equals("Cancelled"))
                    {
                        statuscode = 2;
                    }
                    else if (cboStatus.Text.Equals("Expired"))
                    {
                        statuscode = 3;
                    }
                    generatedcode += " Status = " + statuscode + " AND  ";
                }
                if (cboClientCode.Text.ToUpper().Trim() != "ALL")
                {
                    // The client code is upper-cased and trimmed before escaping, so the clause
                    // compares against the upper-case form.
                    generatedcode += " ClientCode = '" + EscapeSqlValue(cboClientCode.Text.ToUpper().Trim()) + "' AND  ";
                }
                // Dates filter on CStartDate and CEndDate; the SQL Server branch writes day,
                // abbreviated month name and year, and the MySQL branch year/month/day, both with
                // the current culture.
                if (!chkAll.Checked)
                {
                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                    {
                        generatedcode += " CStartDate >= '" + String.Format("{0:dd/MMM/yyyy}", dateTimePicker1.Value) + "' AND CEndDate <= '" + String.Format("{0:dd/MMM/yyyy}", dateTimePicker2.Value) + "' AND ";
                    }
                    if (ConfigurationService.IsDataBaseProviderMySql)
                    {
                        generatedcode += " (CStartDate >= '" + String.Format("{0:yyyy/MM/dd}", dateTimePicker1.Value) + "' AND CEndDate <= '" + String.Format("{0:yyyy/MM/dd}", dateTimePicker2.Value) + "') AND ";
                    }
                }
            }
            else if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
            {
                // Reached only when the frequency combo is empty, as for the first query from
                // InitializeView: a dealer of ClientType "A" with an active client still gets a
                // ClientCode clause.
                generatedcode += " ClientCode = '" + EscapeSqlValue(cboClientCode.Text.ToUpper().Trim()) + "' AND  ";
            }
            if (!string.IsNullOrEmpty(generatedcode))
            {
                generatedcode = querySelect + generatedcode;
            }
            else
            {
                generatedcode = querySelect;
            }
            // Trace: frequency All, status Started, client All and chkAll on give "... WHERE 1 = 1
            // AND  Status = 1 AND  "; cutting five characters leaves "... WHERE 1 = 1 AND  Status
            // = 1 ". With no filters the " AND " after "1 = 1" is cut. The length test keeps
            // Remove from running on an empty string.
            if (generatedcode.Length > 5)
            {
                generatedcode = generatedcode.Remove(generatedcode.Length - 5, 5);
            }
            return generatedcode;
        }
    }
}
