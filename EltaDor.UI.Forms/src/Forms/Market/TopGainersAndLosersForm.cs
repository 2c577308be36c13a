/*
 * Shows a ranked list of gaining or losing instruments for a chosen exchange and segment in a
 * read-only virtual grid, fetched on demand from a feed API. Loading fills the exchange combo,
 * whose selection cascades into the segment list and, for NSE or BSE equity, a fetched list of
 * user sets. SetCategory then turns those selections and the record count into a query, reshapes
 * the returned table and hands it to the grid view. The refresh button is held disabled for a few
 * seconds through a background thread that sets a flag and a one-second timer that polls it.
 * Window geometry, border style and grid colour round-trip through a Hashtable for workspaces,
 * grid rows can be sent to a new market watch form, and a second, text-based feed path parses
 * '#'-separated messages into the same grid.
 */
namespace EltaDor.UI.Forms.Market
{
    #region USING DIRECTIVES

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.Framework.Trading;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Forms.Market;
    using EltaDor.UI.Utility;
    using EltaDor.Framework.Views;
    using EltaDor.Utility;
    using EltaDor.Utility.Logging;
    using Newtonsoft.Json;
    using System.Web.Script.Serialization;
    #endregion

    /// <summary>
    /// FORM TO VIEW THE TOP GAINERS AND LOOSERS
    /// </summary>
    public partial class TopGainersAndLosersForm : BaseForm, ICustomize, IWorkspace
    {
        #region DELEGATE

        //ADD DATA TO GRID
        private delegate void AddDatatoGrid(string UrlData);

        //INVOKER
        private delegate void Invoker();

        #endregion

        #region VARIABLES

        /// <summary>
        /// Static, so a single lock object is shared by every instance of this form.
        /// </summary>
        private static readonly object _locker = new object();
        /// <summary>
        /// Set to true by the worker thread in DissableBtn after its delay, and cleared by
        /// timer1_Tick once the refresh button is enabled again.
        /// </summary>
        private bool run;
        /// <summary>
        /// Cleared while cboExchange_SelectedIndexChanged resets the dependent controls, and set
        /// back to true when that handler finishes.
        /// </summary>
        private bool Lock = true;
        /// <summary>
        /// Backing field for IsLoadingFromWorkspace, which LoadWorkspaceDetails sets to true.
        /// </summary>
        private bool _isLoadingFromWorkspace;

        //COLLECTION CLASS OBJECT
        private VirtualGridDataView _grdGainerLoser;
        //MESSAGE STRING CONSTANT
        private readonly string strMessageString = "Forms.Market.TopGainersAndLosersForm.";

        //WIDTH DEFINATIONS
        private int PAGE = 3;
        private int GainLoss = 1; // 1 FOR GAINERS,2 FOR LOSERS

        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// INITIALIZE THE COMPONENTS AND CONTROLS
        /// </summary>
        public TopGainersAndLosersForm()
        {
            // InitializeComponent must run first because every later line reads controls it
            // creates; the designer leaves rdbGainers checked, so a new form takes the Gainers
            // title.
            InitializeComponent();
            if (rdbGainers.Checked)
            {
                Text = "Top Gainers/Losers - Gainers";
            }
            else
            {
                Text = "Top Gainers/Losers - Losers";
            }
            // The data view wraps the grid and its context menu and holds the rows shown; later
            // code hands it whole tables through AddCompleted after clearing its column lists.
            this._grdGainerLoser = new VirtualGridDataView(grdTopGainersTgl, ctxtMenuTopGainers, "DS", "TopGainers");
            // Menu clicks routed through the view reach view_OnUserMenuItemClicked, which handles
            // the create-profile entry.
            this._grdGainerLoser.OnUserMenuItemClicked += this.view_OnUserMenuItemClicked;
            this._grdGainerLoser.CanShowRowHeader = false;
            this._grdGainerLoser.ShowGrid = PreferencesController.ShowGrid;
            // With sorting off, rows stay in the order they were added to the view.
            this._grdGainerLoser.CanSort = false;
            ContextMenuStrip = ctxtMenuTopGainers;
            // The grid draws from the view, so anything added to or cleared from _grdGainerLoser
            // shows up in grdTopGainersTgl.
            this.grdTopGainersTgl.DataSource = this._grdGainerLoser;

        }

        #endregion

        #region "ICustomize Members"

        /// <summary>
        /// CUSTIMIZE
        /// </summary>
        /// <param name="customizeDO">Customize objects</param>
        public void Customize(CustomizeDO customizeDO)
        {
            // Reapplies the stored customization for this grid by the view's name and redraws; the
            // CustomizeDO argument itself is not read here.
            this.formCustomize(this._grdGainerLoser.Name, false);
            this._grdGainerLoser.RefreshGrid();
        }

        #endregion
        #region Interface Implemetation


        /// <summary>
        /// CREATE WORKSPACE DETAILS
        /// </summary>
        /// <returns>WORKSPACE DETAILS</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // The keys written here are the ones LoadWorkspaceDetails looks for, so the two
            // methods must change together.
            var hashIndividual = new Hashtable();

            hashIndividual["GridBackColor"] = this._grdGainerLoser.BackGroundColor;
            hashIndividual.Add("Top", Top);
            hashIndividual.Add("Left", Left);
            hashIndividual.Add("Width", Size.Width);
            hashIndividual.Add("Height", Size.Height);
            // The border style is stored as the enum value itself, which LoadWorkspaceDetails
            // casts straight back.
            hashIndividual.Add("TitleBar", FormBorderStyle);
            return hashIndividual;
        }

        /// <summary>
        /// LOAD WORKSPACE DETAILS
        /// </summary>
        /// <param name="wspTable">WORKSPACE DETAILS</param>
        /// <param name="mainFormInstance">MAIN FORM INSTANCE</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The form is attached to the main form and shown before its geometry is applied, so
            // the stored Top, Left and size override whatever position Show chose.
            this.IsLoadingFromWorkspace = true;
            MdiParent = mainFormInstance;
            Show();
            
            // Each key is optional and a missing entry leaves that property as it is; Width and
            // Height are applied only as a pair.
            if (wspTable.ContainsKey("GridBackColor"))
            {
                // The direct cast needs the stored value to be a boxed Color, as
                // SaveWorkspaceDetails writes it.
                var keyValue1 = (Color)wspTable["GridBackColor"];
                this._grdGainerLoser.BackGroundColor = keyValue1;
            }
            if (wspTable.ContainsKey("Top"))
            {
                Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
            {
                Size = new Size(Convert.ToInt32(
                        wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
            // The menu entry found by the name mnuTitleBar is ticked whenever the form has any
            // border style other than None.
            if (FormBorderStyle == System.Windows.Forms.FormBorderStyle.None)
            {
                ((ToolStripMenuItem)(ctxtMenuTopGainers.Items["mnuTitleBar"])).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)(ctxtMenuTopGainers.Items["mnuTitleBar"])).Checked = true;
            }

        }

        #endregion
        #region OTHER EVENTS
        /// <summary>
        /// TOP GAINERS LOSSERS FORM LOAD EVENT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopGainersAndLosersForm_Load(object sender, EventArgs e)
        {

            //FILL THE CONTROLS
            try
            {
                // FillCombos sets the exchange text, which raises the exchange and segment change
                // handlers, so the segment list and user sets are in place before the first
                // request below.
                FillCombos();
                 // The stored layout, customization and theme are applied to the grid before any
                 // data arrives.
                 applyLayout("TopGainers");
            this.formCustomize(this._grdGainerLoser.Name, false);
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            this._grdGainerLoser.RefreshGrid();
                // The count box accepts only numeric keystrokes and has pasted text checked on
                // mouse-up; with its three-character limit this keeps the value below 1000 for
                // ValidateRange.
                this.txtSecurityCnt.KeyPress += EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress;
                this.txtSecurityCnt.MouseUp += EltaDor.UI.Utility.CommonUtility.NumericTextPasteValidation_MouseUp;
                // The opening handler offers Size To Fit only when the view holds rows.
                this.ctxtMenuTopGainers.Opening += this.ctxtMenuTopGainers_Opening;
                chkLTPFilter.Checked = false;
                // The option-type list holds ALL, CE and PE; the segment handler enables it only
                // for the OPTION segment.
                cboOptionType.Items.Add("ALL");
                cboOptionType.Items.Add("CE");
                cboOptionType.Items.Add("PE");
                // The range boxes start disabled and then follow chkLTPFilter through its two
                // handlers.
                txtRangeFrom.Enabled = false;
                txtRangeTo.Enabled = false;
                // The selected radio button is marked with a light-blue background and bold font;
                // the radio handlers move this highlight later.
                if (rdbGainers.Checked)
                {
                    rdbGainers.BackColor = Color.LightBlue;
                    rdbGainers.Font = new Font(this.Font, FontStyle.Bold);
                }
                else
                {
                    rdbLosers.BackColor = Color.LightBlue;
                    rdbLosers.Font = new Font(this.Font, FontStyle.Bold);
                }
                // When windows are not opened at login time, the filter bar starts expanded to 70
                // pixels and the button text switches so that btnfilterbar_Click collapses it
                // next.
                if (!EltaDor.Utility.ConfigurationService.IsOpenwindowatlogintime)
                {
                    panel1.Height = 70;
                    btnfilterbar.Text = "Minimize Filter Bar";
                }
                // The first fetch runs only for a valid record count, and any exception from
                // validation or the request is swallowed so the form still opens.
                try
                {
                    if (ValidateRange())
                        this.SetCategory();
                }
                catch
                {

                }
            }
            catch (Exception ex)
            {
                // Failures in the setup steps above are logged with message key suffix 1 instead
                // of stopping the load.
                ErrorLogger.HandleError("TopGainersAndLosersForm_Load", ex, strMessageString + "1");
            }
        }
        /// <summary>
        /// MOUSE DOWN
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopGainersAndLosersForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Wired to the grid's MouseDown in the designer; on a right click it disables the
            // context-menu entries at positions 2, 5 and 6.
            if ((e.Button == MouseButtons.Right) && ctxtMenuTopGainers != null)
            {
                // The count check guards the fixed indexes, since with six or fewer items index 6
                // would be out of range.
                if (ctxtMenuTopGainers.Items.Count > 6)
                {
                    ctxtMenuTopGainers.Items[2].Enabled = false;
                    ctxtMenuTopGainers.Items[5].Enabled = false;
                    ctxtMenuTopGainers.Items[6].Enabled = false;
                }
            }
        }

        /// <summary>
        /// ENABLES THE MENU
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {

            // Counterpart of the handler above: entry 2 is enabled only when the grid's data
            // source has at least one row, while entries 5 and 6 are always enabled.
            if ((e.Button == MouseButtons.Right) && ctxtMenuTopGainers != null)
            {
                if (ctxtMenuTopGainers.Items.Count > 6)
                {
                    if (grdTopGainersTgl.DataSource != null && grdTopGainersTgl.DataSource.RowCount > 0)
                    {
                        ctxtMenuTopGainers.Items[2].Enabled = true;
                    }
                    else
                    {
                        ctxtMenuTopGainers.Items[2].Enabled = false;
                    }
                    ctxtMenuTopGainers.Items[5].Enabled = true;
                    ctxtMenuTopGainers.Items[6].Enabled = true;
                }
            }
        }
        /// <summary>
        /// CREATE PROFILE 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // Only the mnuCreateProfile entry is handled, and the title of the new market watch
            // follows whichever radio button is checked.
            if (e.MnuDesc.ID == "mnuCreateProfile")
            {
                if (rdbGainers.Checked)
                {
                    this.CreateProfile("Top Gainers and Losers  - Gainers", this._grdGainerLoser);
                }
                else if (rdbLosers.Checked)
                {
                    this.CreateProfile("Top Gainers and Losers  - Losers", this._grdGainerLoser);
                }
            }
        }

        /// <summary>
        /// SETS THE CATAGORY
        /// </summary>
        private void SetCategory()
        {
          
            // instrumentcategory is chosen from the exchange and segment texts; a pair not listed
            // below leaves it empty, and the request is still sent with an empty InstrumentType.
            string instrumentcategory = string.Empty;
            // NSE and NIFTY50 share the equity, future and option mapping, with EQUITY sent as
            // Cash.
            if (cboExchangeTgl.Text.Equals("NSE") || cboExchangeTgl.Text.Equals("NIFTY50"))
            {
                if (cboMarketTGL.Text == "EQUITY")
                {
                    instrumentcategory = "Cash";
                }
                else if (cboMarketTGL.Text == "FUTURE")
                {
                    instrumentcategory = "Future";
                }
                else if (cboMarketTGL.Text == "OPTION")
                {
                    instrumentcategory = "Option";
                }
               
            }
            else  if (cboExchangeTgl.Text.Equals("BSE") || cboExchangeTgl.Text.Equals("BSE100"))
            {
                if (cboMarketTGL.Text == "EQUITY")
                {
                    instrumentcategory = "Cash";
                }
                else if (cboMarketTGL.Text == "FUTURE")
                {
                    instrumentcategory = "Future";
                }
                else if (cboMarketTGL.Text == "OPTION")
                {
                    instrumentcategory = "Option";
                }
               

            }
            else if (cboExchangeTgl.Text == "MCX")
            {
                if (cboMarketTGL.Text == "FUTURE")
                {
                    instrumentcategory = "Future";
                }
                else if (cboMarketTGL.Text == "OPTION")
                {
                    instrumentcategory = "Option";
                }
                
            }
            else if (cboExchangeTgl.Text == "NCDEX")
            {
                if (cboMarketTGL.Text == "FUTURE")
                {
                    instrumentcategory = "Future";
                }
                else if (cboMarketTGL.Text == "OPTION")
                {
                    instrumentcategory = "Option";
                }
                else if (cboMarketTGL.Text == "SPREAD")
                {
                    instrumentcategory = "Spread";
                }
                
            }
            else if (cboExchangeTgl.Text == "CDNSE")
            {
                if (cboMarketTGL.Text == "FUTURE")
                {
                    instrumentcategory = "Future";
                }
                else if (cboMarketTGL.Text == "OPTION")
                {
                    instrumentcategory = "Option";
                }
              
            }
            else if (cboExchangeTgl.Text == "CDBSE")
            {
                if (cboMarketTGL.Text == "FUTURE")
                {
                    instrumentcategory = "Future";
                }
                else if (cboMarketTGL.Text == "OPTION")
                {
                    instrumentcategory = "Option";
                }
                
            }
            else if (cboExchangeTgl.Text == "NSEL")
            {
                // For NSEL the SPREAD segment is sent as Cash, not as Spread.
                if (cboMarketTGL.Text == "SPREAD")
                {
                    instrumentcategory = "Cash";
                }
                
            }
            else if (cboExchangeTgl.Text == "MCXSX")
            {
                if (cboMarketTGL.Text == "FUTURE")
                {
                    instrumentcategory = "Future";
                }
                else if (cboMarketTGL.Text == "OPTION")
                {
                    instrumentcategory = "Option";
                }
                
            }
            else if (cboExchangeTgl.Text == "ACE")
            {
                // ACE maps to Future whatever segment is selected.
                instrumentcategory = "Future";
            }
            else if (cboExchangeTgl.Text == "MCXSXEQ")
            {
                if (cboMarketTGL.Text == "EQUITY")
                {
                    instrumentcategory = "Cash";
                }
                else if (cboMarketTGL.Text == "FUTURE")
                {
                    instrumentcategory = "Future";
                }
                else if (cboMarketTGL.Text == "OPTION")
                {
                    instrumentcategory = "Option";
                }
                
            }
            else if (cboExchangeTgl.Text == "COMNSE")
            {
                if (cboMarketTGL.Text == "FUTURE")
                {
                    instrumentcategory = "Future";
                }
                else if (cboMarketTGL.Text == "OPTION")
                {
                    instrumentcategory = "Option";
                }
                
            }
            // The grid is emptied before the request, so a failed or empty response leaves it
            // blank instead of showing the previous list.
            this._grdGainerLoser.ClearData();

            string reporttype = string.Empty;
            // reporttype follows the radio buttons; with neither checked it stays empty.
            if (rdbGainers.Checked)
            {
                reporttype = "Gainer";
            }
            else if (rdbLosers.Checked)
            {
                reporttype = "Loser";
            }
            string url = string.Empty;
            // Only the Cash category forwards the chosen user set, in the OptionType parameter,
            // and ALL is sent as an empty value. For example, NSE equity gainers with the default
            // count give
            // Exchange=NSE&InstrumentType=Cash&OptionType=&NoOfRecs=10&ReportType=Gainer.
            if (instrumentcategory.Equals("Cash"))
            {
                if (cboUserSet.Text.Equals("ALL"))
                {
                    url = "Exchange=" + cboExchangeTgl.Text + "&InstrumentType=" + instrumentcategory + "&OptionType=" + string.Empty + "&NoOfRecs=" + txtSecurityCnt.Text + "&ReportType=" + reporttype;
                }
                else
                {
                    url = "Exchange=" + cboExchangeTgl.Text + "&InstrumentType=" + instrumentcategory + "&OptionType=" + cboUserSet.Text + "&NoOfRecs=" + txtSecurityCnt.Text + "&ReportType=" + reporttype;
                }
            }
            else
            {
                // Every other category sends an empty OptionType, so the option-type combo does
                // not change the query.
                url = "Exchange=" + cboExchangeTgl.Text + "&InstrumentType=" + instrumentcategory + "&OptionType=" + string.Empty + "&NoOfRecs=" + txtSecurityCnt.Text + "&ReportType=" + reporttype;
            }

            // The query is appended to the configured API server address; GetResponse returns the
            // body as a string before the next line runs, so the form waits on the request.
            String URl = EltaDor.Utility.ConfigurationService.GetAPIServerDetail()+ "/FeedAPI/Services.LoadTopGainerLoser?" + url;
            WebRequestProcessor wop = new WebRequestProcessor(URl);
            string response = wop.GetResponse();
            // The outer reply is read as a flat string dictionary, so its data entry is JSON text
            // holding the table, which Json.NET parses again below.
            JavaScriptSerializer json_ser = new JavaScriptSerializer();
           Dictionary<string, string> values = json_ser.Deserialize<Dictionary<string, string>>(response);
            if (values != null)
            {
                try
                {
                    // Indexing the dictionary throws when data or ErrorCode is missing; that lands
                    // in the catch at the end of this method and is logged.
                    if (values["data"] != null)
                    {


                        // Only ErrorCode 0 is displayed; any other code leaves the cleared grid
                        // empty.
                        int ErrorCode = Convert.ToInt32(values["ErrorCode"].ToString());
                        if (ErrorCode.Equals(0))
                        {
                            DataTable dt = new DataTable();
                            dt = JsonConvert.DeserializeObject<DataTable>(values["data"].ToString());
                            if (dt != null)
                            {
                                // An empty table is not passed to the view, so the grid stays
                                // cleared.
                                if (dt.Rows.Count > 0)
                                {
                                    try
                                    {
                                        // The rename order matters: Volume becomes Turnover first,
                                        // freeing the name for TTQ, because renaming TTQ first
                                        // would clash with the existing Volume column.
                                        if (dt.Columns.Contains("Volume"))
                                            dt.Columns["Volume"].ColumnName = "Turnover";
                                        if (dt.Columns.Contains("TTQ"))
                                            dt.Columns["TTQ"].ColumnName = "Volume";
                                        // Remove throws for an absent column, so the first missing
                                        // name skips every removal after it; the empty catch lets
                                        // the method carry on with whatever columns remain.
                                        dt.Columns.Remove("Exchange");
                                       
                                        dt.Columns.Remove("LogTime");
                                        dt.Columns.Remove("OpenInterest");
                                        dt.Columns.Remove("Instrument");
                                        dt.Columns.Remove("ExchangeGroup");
                                        dt.Columns.Remove("IsIndex");
                                        dt.Columns.Remove("ExpiryDate");
                                       
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {
                                        // Clone copies only the schema, so columns can be
                                        // reordered here and the rows copied in afterwards fill
                                        // the new layout.
                                        DataTable Dt1 = dt.Clone();
                                        Dt1.TableName = "TopGainerLooser";
                                        // LastTradeTime moves to the last position.
                                        Dt1.Columns["LastTradeTime"].SetOrdinal(Dt1.Columns.Count-1);
                                        // Each SetOrdinal below places a column straight after the
                                        // previous one in the chain 52WeekLow, BidQty, OfferQty,
                                        // BidPrice, OfferPrice, TotalBuyQty, TotalSellQty. If a
                                        // column starts before its anchor, taking it out shifts
                                        // the anchor down one, so the anchor's current ordinal is
                                        // already the slot after it. For example, BidQty at 0 and
                                        // 52WeekLow at 2 give SetOrdinal(2), leaving 52WeekLow at
                                        // 1 and BidQty at 2; BidQty at 5 and 52WeekLow at 2 give
                                        // target 3.
                                        Dt1.Columns["BidQty"].SetOrdinal(Dt1.Columns["BidQty"].Ordinal > Dt1.Columns["52WeekLow"].Ordinal ? Dt1.Columns["52WeekLow"].Ordinal + 1 : Dt1.Columns["52WeekLow"].Ordinal);
                                        Dt1.Columns["OfferQty"].SetOrdinal(Dt1.Columns["OfferQty"].Ordinal > Dt1.Columns["BidQty"].Ordinal ? Dt1.Columns["BidQty"].Ordinal + 1 : Dt1.Columns["BidQty"].Ordinal);
                                        Dt1.Columns["BidPrice"].SetOrdinal(Dt1.Columns["BidPrice"].Ordinal > Dt1.Columns["OfferQty"].Ordinal ? Dt1.Columns["OfferQty"].Ordinal + 1 : Dt1.Columns["OfferQty"].Ordinal);
                                        Dt1.Columns["OfferPrice"].SetOrdinal(Dt1.Columns["OfferPrice"].Ordinal > Dt1.Columns["BidPrice"].Ordinal ? Dt1.Columns["BidPrice"].Ordinal + 1 : Dt1.Columns["BidPrice"].Ordinal);
                                        Dt1.Columns["TotalBuyQty"].SetOrdinal(Dt1.Columns["TotalBuyQty"].Ordinal > Dt1.Columns["OfferPrice"].Ordinal ? Dt1.Columns["OfferPrice"].Ordinal + 1 : Dt1.Columns["OfferPrice"].Ordinal);
                                        Dt1.Columns["TotalSellQty"].SetOrdinal(Dt1.Columns["TotalSellQty"].Ordinal > Dt1.Columns["TotalBuyQty"].Ordinal ? Dt1.Columns["TotalBuyQty"].Ordinal + 1 : Dt1.Columns["TotalBuyQty"].Ordinal);
                                        // Rows are imported only after the column order is final.
                                        foreach (DataRow dr in dt.Rows)
                                        {
                                            Dt1.ImportRow(dr);
                                        }
                                        foreach (DataRow rw in Dt1.Rows)
                                        {
                                            // Each row starts with neither price, so one left
                                            // empty or unparsable is not taken from the row before.
                                            float dminlot = float.NaN;
                                            float _close = float.NaN;
                                            try
                                            {
                                                // LTP and Close are parsed separately, each inside
                                                // its own empty catch, so a bad value in one leaves
                                                // only that price as NaN.
                                                if (!string.IsNullOrEmpty(rw["LTP"].ToString()))
                                                    dminlot = float.Parse((rw["LTP"].ToString()));
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                if (!string.IsNullOrEmpty(rw["Close"].ToString()))
                                                    _close = float.Parse((rw["Close"].ToString()));
                                            }
                                            catch
                                            {
                                            }

                                            // Percent change is (LTP - Close) / Close * 100,
                                            // formatted to two decimals. For example, LTP 110 and
                                            // Close 100 give "10.00". A row without both prices,
                                            // or with a Close of 0, keeps the %Change the server
                                            // sent.
                                            if (!float.IsNaN(dminlot) && !float.IsNaN(_close) && _close != 0)
                                                rw["%Change"] = ((dminlot - _close) / _close * 100f).ToString("0.00");
                                        }
                                        // The view's column lists are cleared before AddCompleted
                                        // so the columns of the reshaped table replace those of
                                        // the previous result.
                                        this._grdGainerLoser.AvailableColumns.Clear();
                                        this._grdGainerLoser.SelectedColumns.Clear();
                                        
                                        this._grdGainerLoser.AddCompleted(Dt1);
                                    }
                                    catch
                                    {
                                        // If any reorder step throws, for instance because a
                                        // referenced column is absent, the table is shown as
                                        // renamed and trimmed, without the new order or the
                                        // recomputed %Change.
                                        this._grdGainerLoser.AvailableColumns.Clear();
                                        this._grdGainerLoser.SelectedColumns.Clear();
                                        this._grdGainerLoser.AddCompleted(dt);
                                    }
                                    
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any failure while reading the reply, including a missing key or an ErrorCode
                    // that does not parse, is logged and the grid stays cleared.
                    ErrorLogger.Errorlog("SetMarketStatusLoginTime " + ex + ex.StackTrace);
                }
            }

        }

        /// <summary>
        /// CREATE PROFILE AND ADD DATA
        /// </summary>
        /// <param name="title">TITLE OF THE FORM</param>
        /// <param name="view">INSTANCE OF VIRTUALGRIDDATAVIEW</param>
        private void CreateProfile(string title, VirtualGridDataView view)
        {
            try
            {
                //CREATE NEW INSTANCE OF MARKETWATCH
                MarketWatchForm objMarketWatchForm = new MarketWatchForm();
                // Nothing happens when the market watch limit is already reached; the new form is
                // neither shown nor filled.
                if (!objMarketWatchForm.MWLimitover)
                {
                    objMarketWatchForm._CreateProfileCall = true;
                    // GetData(true) returns the grid as rows of strings with the headers in row 0,
                    // which the ticker search below relies on.
                    string[][] data = view.GetData(true);
                    //SHOW THE FORM
                    objMarketWatchForm.ShowMe(this.MdiParent);
                    objMarketWatchForm.Text = title;
                    int tickerIndex = -1;
                    string tickerVal = string.Empty;
                    // The market watch is already shown at this point, so an empty grid still
                    // opens an empty market watch with the given title.
                    if (data == null || data[0].Length == 0)
                    {
                        return;
                    }
                    for (int index = 0; index < data[0].Length; index++)
                    {
                        // The header match ignores case, and the first column named ticker is
                        // used.
                        if (data[0][index].ToLower().Equals("ticker"))
                        {
                            tickerIndex = index;
                            break;
                        }
                    }

                    // Rows with a non-empty ticker cell are quoted into the list. If no ticker
                    // header is found, tickerIndex is -1, the indexing throws, and the outer catch
                    // ends the method silently.
                    for (int i = 1; i <= data.Length - 1; i++)
                    {
                        if (data[i][tickerIndex] != null)
                        {
                            if (data[i][tickerIndex].Length > 0)
                            {
                                tickerVal = tickerVal + "'" + data[i][tickerIndex] + "',";
                            }
                        }
                    }

                    // Trim affects only the length used, so the Substring below drops the last
                    // character, the trailing comma; for example "'A','B'," becomes "'A','B'".
                    if (tickerVal.Trim().Length > 0)
                    {
                        tickerVal = tickerVal.Substring(0, tickerVal.Trim().Length - 1);

                        // Every scrip-master key is added with null and only the one matching the
                        // exchange and segment receives the ticker list; an exchange not listed
                        // below, such as NSEL or ACE, leaves all entries null.
                        Dictionary<string, string> exchangeSegment = new Dictionary<string, string>();
                        exchangeSegment.Add("NSEScripMaster", null);
                        exchangeSegment.Add("FONSEScripMaster", null);
                        exchangeSegment.Add("BSEScripMaster", null);
                        exchangeSegment.Add("FOBSEScripMaster", null);
                        exchangeSegment.Add("NCDEXScripMaster", null);
                        exchangeSegment.Add("MCXSXScripMaster", null);
                        exchangeSegment.Add("COMNSEScripMaster", null);
                        exchangeSegment.Add("CDNSEScripMaster", null);
                        exchangeSegment.Add("CDBSEScripMaster", null);
                        exchangeSegment.Add("MCXSXEQScripMaster", null);
                        exchangeSegment.Add("MCXSXFOScripMaster", null);
                        exchangeSegment.Add("MCXScripMaster", null);

                        // NSE, NIFTY50, BSE, BSE100 and MCXSXEQ split on EQUITY: equity goes to
                        // the cash master and any other segment to the matching F&O master.
                        if (cboExchangeTgl.Text.Equals("NSE") || cboExchangeTgl.Text.Equals("NIFTY50"))
                        {
                            if (cboMarketTGL.Text.Equals("EQUITY"))
                            {
                                exchangeSegment["NSEScripMaster"] = tickerVal;
                            }
                            else
                            {
                                exchangeSegment["FONSEScripMaster"] = tickerVal;
                            }
                        }
                        else if (cboExchangeTgl.Text.Equals("BSE") || cboExchangeTgl.Text.Equals("BSE100"))
                        {
                            if (cboMarketTGL.Text.Equals("EQUITY"))
                            {
                                exchangeSegment["BSEScripMaster"] = tickerVal;
                            }
                            else
                            {
                                exchangeSegment["FOBSEScripMaster"] = tickerVal;
                            }
                        }
                        else if (cboExchangeTgl.Text.Equals("NCDEX"))
                        {
                            exchangeSegment["NCDEXScripMaster"] = tickerVal;
                        }
                        else if (cboExchangeTgl.Text.Equals("MCX"))
                        {
                            exchangeSegment["MCXScripMaster"] = tickerVal;
                        }
                        else if (cboExchangeTgl.Text.Equals("MCXSX"))
                        {
                            exchangeSegment["MCXSXScripMaster"] = tickerVal;
                        }
                        else if (cboExchangeTgl.Text.Equals("COMNSE"))
                        {
                            exchangeSegment["COMNSEScripMaster"] = tickerVal;
                        }
                        else if (cboExchangeTgl.Text.Equals("CDNSE"))
                        {
                            exchangeSegment["CDNSEScripMaster"] = tickerVal;
                        }
                        else if (cboExchangeTgl.Text.Equals("CDBSE"))
                        {
                            exchangeSegment["CDBSEScripMaster"] = tickerVal;
                        }
                        else if (cboExchangeTgl.Text.Equals("MCXSXEQ"))
                        {
                            if (cboMarketTGL.Text.Equals("EQUITY"))
                            {
                                exchangeSegment["MCXSXEQScripMaster"] = tickerVal;
                            }
                            else
                            {
                                exchangeSegment["MCXSXFOScripMaster"] = tickerVal;
                            }
                        }
                        // The lookup resolves the quoted tickers into scrip records carrying the
                        // fields read below.
                        ExternalFields[] values = LookUpService.PortfolioGetLookUpValueforHeatMapWatchList(exchangeSegment);

                        if (values != null && values.Length > 0)
                        {
                            // Each record becomes a five-field row ordered exchange, scrip code,
                            // token, short name, company name, the layout passed to AddScrips.
                            string[][] screnFields = new string[values.Length][];
                            int counter = 0;
                            foreach (ExternalFields rowSCD in values)
                            {
                                // ToString on a null field value throws, and the outer catch then
                                // ends the method with nothing added.
                                string exch = rowSCD.GetFieldValue("EXCHANGE").ToString();
                                string code = rowSCD.GetFieldValue("DFCSCRIPCODE").ToString();
                                string token = rowSCD.GetFieldValue("TOKEN").ToString();
                                string shortname = rowSCD.GetFieldValue("SHORTNAME").ToString();
                                string companyname = rowSCD.GetFieldValue("COMPANYNAME").ToString();

                                screnFields[counter] = new string[5];
                                screnFields[counter][0] = exch;
                                screnFields[counter][1] = code;
                                screnFields[counter][2] = token;
                                screnFields[counter][3] = shortname;
                                screnFields[counter][4] = companyname;
                                counter++;
                            }



                            if (screnFields.Length > 0)
                            {
                                // Scrips are added in the order the lookup returned them.
                                objMarketWatchForm.ViewInstance.AddScrips(screnFields);
                            }
                        }



                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// CONTEXT MENU OPENING EVENT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctxtMenuTopGainers_Opening(object sender, CancelEventArgs e)
        {
            // Size To Fit, found by the item name SizeToFitColumn, is enabled only when the view
            // holds at least one row.
            if (this._grdGainerLoser.RowCount > 0)
            {
                ctxtMenuTopGainers.Items["SizeToFitColumn"].Enabled = true;
            }
            else
            {
                ctxtMenuTopGainers.Items["SizeToFitColumn"].Enabled = false;
            }
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// GET ALL MESSGAES
        /// </summary>
        /// <param name="readUrl">Url COLLECTION PASSED TO TO READ WEB</param>
        private void GetMessages(string[] readUrl)
        {
            string urlData = string.Empty;
            // A null or empty list returns at once, and only the first URL in the list is
            // downloaded.
            if (readUrl == null || readUrl.Length == 0)
            {
                return;
            }

            try
            {
                // The system default proxy is used with the current user's default credentials.
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                proxy.Credentials = CredentialCache.DefaultCredentials;
                WebClient webClient = new WebClient();
                webClient.Proxy = proxy;
                // DownloadString blocks until the body arrives, and the text then goes straight to
                // AddData on the same thread.
                urlData = webClient.DownloadString(readUrl[0]);
                AddData(urlData);
            }
            catch
            {
                // A failed download leaves the grid as it was, since AddData is not reached.
                urlData = string.Empty;
            }
        }
        /// <summary>
        /// FORMAT URL 
        /// </summary>
        /// <param name="ReadURl">STRING URL TO BE FORMATED</param>
        /// <returns>FORMATED URL</returns>
        private string[] FormatURL(string ReadURl)
        {
            // Returns null for a null or empty input, otherwise one entry for each '^'-separated
            // piece.
            string[] url = null;
            if (!string.IsNullOrEmpty(ReadURl))
            {
                url = ReadURl.Split('^');
                // REPLACE THE DATE WITH AN UPDATED DATE
                for (int i = 0; i < url.Length; i++)
                {
                    // Everything from the first &Date= onward is cut off and replaced by &Date=
                    // plus today's date in ddMMyyyy form, so parameters after the date are
                    // dropped; "x?a=1&Date=D&b=2" becomes "x?a=1&Date=" followed by today's date.
                    if (url[i].Contains("&Date="))
                    {
                        int dateIndex = url[i].IndexOf("&Date=");
                        url[i] = url[i].Remove(dateIndex);
                        // After the truncation the piece no longer contains the marker, so this
                        // test passes and the date goes in at the old position, which is now the
                        // end.
                        if (!url[i].Contains("&Date="))
                        {
                            url[i] = url[i].Insert(dateIndex, "&Date=" + System.DateTime.Today.ToString("ddMMyyyy"));
                        }
                    }
                }
            }
            return url;
        }

        /// <summary>
        /// PASS DATA TO SERVICE
        /// </summary>
        /// <param name="uriToConnect">URI OF BSE SERVICE</param>
        /// <param name="keepAlive">POSSIBLE TO KEEP ALIVE</param>
        /// <returns></returns>
        private HttpWebRequest GetWebRequest(Uri uriToConnect, bool keepAlive)
        {
            // Builds a GET request over HTTP/1.1 with a 10-second timeout, and keep-alive as the
            // caller asks.
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(uriToConnect);
            httpRequest.Method = "GET";
            httpRequest.KeepAlive = keepAlive;
            httpRequest.ProtocolVersion = HttpVersion.Version11;
            httpRequest.Timeout = 10000;
            // The application-wide proxy is attached, and its user credentials are set on the
            // proxy object that GetProxy returned.
            httpRequest.Proxy = EltaDor.Framework.EltaDorApplication.ProxyCredientials.GetProxy();
            httpRequest.Proxy.Credentials = EltaDor.Framework.EltaDorApplication.ProxyCredientials.GetProxyUserCredentials();

            return httpRequest;
        }

        /// <summary>
        /// CALLBACK RESHEDULES WORKER THREAD
        /// </summary>
        /// <param name="state">COMPLETE STATUS REQUEST</param>
        /// <param name="timedOut">TRUE IF TIMEOUT AN OCCURE</param>
        private void ScanTimeoutCallback(Object state, bool timedOut)
        {
            // Only a timed-out wait acts: the request passed as state is aborted, which ends a
            // pending request with a WebException.
            if (timedOut)
            {
                // The state must be the WebRequest itself, because the cast throws for any other
                // type; a null state passes the cast and is skipped.
                WebRequest request = (WebRequest)state;

                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        /// <summary>
        /// GETS THE RESPONSE OF THE ASYNCRONOUS CALL
        /// </summary>
        /// <param name="result">ASYNCRONOUS RESULT</param>
        private void ReadUrl(IAsyncResult result)
        {
            string urlData;
            try
            {
                // The request travels in AsyncState, so BeginGetResponse must be given the request
                // itself as its state.
                HttpWebRequest httpRequest = (HttpWebRequest)result.AsyncState;
                using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.EndGetResponse(result))
                {
                    // A response whose host differs from the requested one, as after a redirect,
                    // shows a network message and returns without touching the grid.
                    if (httpRequest.RequestUri.Host != httpResponse.ResponseUri.Host)
                    {
                        CommonUtility.ShowMessage("Couldn't able to read from Url, Check Network connection");
                        return;
                    }

                    using (Stream rspStream = httpResponse.GetResponseStream())
                    {
                        StreamReader sr = new StreamReader(rspStream);
                        urlData = sr.ReadToEnd();
                        sr.Close();
                    }
                }
            }
            catch (WebException)
            {
                // A WebException, including one from a timeout abort, is silent; both catches pass
                // an empty string on, which AddData turns into an empty table that clears the
                // grid.
                urlData = string.Empty;
             
            }
            catch (Exception ex)
            {
                urlData = string.Empty;
                ErrorLogger.HandleError("GetIndianMarketsURL", ex, strMessageString + "3");
            }
            // The callback can run on a worker thread, so the grid update is marshalled to the UI
            // thread with BeginInvoke when needed.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AddDatatoGrid(this.AddData), new object[] { urlData });
            }
            else
            {
                this.AddData(urlData);
            }
        }
        /// <summary>
        /// ADDS DATA INTO THE GRID
        /// </summary>
        /// <param name="UrlData">ADDS THE DATA INTO THE GRID</param>
        private void AddData(string UrlData)
        {
            try
            {
                // With no text, or text without '#', this empty table still goes to the view and
                // clears the grid.
                DataTable resultTable = new DataTable("MsgTable");
                if (!string.IsNullOrEmpty(UrlData) && UrlData.Contains("#"))
                {
                    // Line breaks become spaces first, so the split that follows cuts only at '#':
                    // piece 1 is the header, and the pieces from 2 up to the second-last are rows.
                    UrlData = UrlData.Replace("\r\n", " ").Replace('\n', ' ');
                    string[] data = UrlData.Split('\n', '#');

                    //GET HEADER TEXT WITHOUT "#" 
                    string[] cols = data[1].Split(',');
                    //LASTTRADETIME CONSIDERED AS A SEPARATE COLUMN
                    int max = cols.Length - 1;

                    // FOR QTYIMB
                    if (!data.Equals(string.Empty) && data.Length > 0)
                    {
                        // Only the first max headers become string columns; the last header field
                        // gets no column.
                        if (data.Length > 3)
                        {
                            for (int x = 0; x < max; x++)
                            {
                                resultTable.Columns.Add(cols[x], typeof(string));
                            }
                        }
                        else
                        {
                            for (int h = 0; h < max; h++)
                            {
                                resultTable.Columns.Add(cols[h], typeof(string));
                            }
                        }
                        if (!data.Equals(string.Empty) && data.Length > 0)
                        {
                            // For example, "#H1,H2,T#!abc,@12,x#" splits into "", "H1,H2,T",
                            // "!abc,@12,x" and "". The three header fields make max 2 and give
                            // columns H1 and H2, and the single row has three fields, equal to max
                            // + 1, so it stores "abc" and "12". The piece after the final '#' is
                            // never read as a row.
                            for (int i = 2; i < data.Length - 1; i++)
                            {
                                string[] row = data[i].Split(',');
                                // Rows with any other field count are skipped.
                                if (row.Length == max + 1)
                                {
                                    DataRow dr = resultTable.NewRow();
                                    for (int j = 0; j < row.Length - 1; j++)
                                    {
                                        // A value is kept only when it starts with '!', '@' or
                                        // '$'; the marker is stripped and the rest trimmed, while
                                        // other fields stay DBNull and the last field is never
                                        // stored.
                                        if (row[j].StartsWith("!") || row[j].StartsWith("@") || row[j].StartsWith("$"))
                                        {
                                            string val = row[j].Substring(1, row[j].Length - 1).Trim();
                                            dr[j] = val;
                                        }
                                    }
                                    resultTable.Rows.Add(dr);
                                }
                            }
                        }
                    }
                }
                // Same column reset as in SetCategory, done before the table reaches the view.
                this._grdGainerLoser.AvailableColumns.Clear();
                this._grdGainerLoser.SelectedColumns.Clear();
                this._grdGainerLoser.AddCompleted(resultTable);

            }
            catch (Exception ex)
            {
                // An exception logs under key suffix 4, and because it is raised before
                // AddCompleted the grid keeps its previous rows.
                ErrorLogger.HandleError("TopGainerAndLosers_Load", ex, strMessageString + "4");
            }
        }
        /// <summary>
        /// FILL COMBOBOXES
        /// </summary>
        private void FillCombos()
        {
            // Exchanges are added in a fixed order, each only if the dealer's exchange list allows
            // it.
            List<string> legalExchange = LookUpService.GetExchangeList();
            if (legalExchange.Contains("BSE"))
            {
                cboExchangeTgl.Items.Add("BSE");
            }
            if (legalExchange.Contains("NSE"))
            {
                cboExchangeTgl.Items.Add("NSE");
            }
            // A dealer holding only the F&O segment still gets the plain BSE or NSE entry; this
            // check and the earlier one cannot both add it, so no duplicate appears.
            if (!legalExchange.Contains("BSE") && legalExchange.Contains("FOBSE"))
            {
                cboExchangeTgl.Items.Add("BSE");
            }
            if (!legalExchange.Contains("NSE") && legalExchange.Contains("FONSE"))
            {
                cboExchangeTgl.Items.Add("NSE");
            }
            if (legalExchange.Contains("MCX"))
            {
                cboExchangeTgl.Items.Add("MCX");
            }
            if (legalExchange.Contains("NCDEX"))
            {
                cboExchangeTgl.Items.Add("NCDEX");
            }
            if (legalExchange.Contains("CDNSE"))
            {
                cboExchangeTgl.Items.Add("CDNSE");
            }
            if (legalExchange.Contains("CDBSE"))
            {
                cboExchangeTgl.Items.Add("CDBSE");
            }
            if (legalExchange.Contains("MCXSX"))
            {
                cboExchangeTgl.Items.Add("MCXSX");
            }
            if (legalExchange.Contains("NSEL"))
            {
                cboExchangeTgl.Items.Add("NSEL");
            }
            if (legalExchange.Contains("COMNSE"))
            {
                cboExchangeTgl.Items.Add("COMNSE");
            }
            if (legalExchange.Contains("MCXSXEQ"))
            {
                cboExchangeTgl.Items.Add("MCXSXEQ");
            }
            // Likewise, MCXSXFO without MCXSXEQ still adds the MCXSXEQ entry.
            if (!legalExchange.Contains("MCXSXEQ") && legalExchange.Contains("MCXSXFO"))
            {
                cboExchangeTgl.Items.Add("MCXSXEQ");
            }

            // The preferred exchange is selected unless it is NCDEX or MCX, in which case NSE is
            // used; in this drop-down list, setting Text to an item selects it and raises
            // cboExchange_SelectedIndexChanged.
            if (!PreferencesController.PreferredExchange.Equals("NCDEX") && !PreferencesController.PreferredExchange.Equals("MCX"))
            {
                cboExchangeTgl.Text = PreferencesController.PreferredExchange;
            }
            else
            {
                cboExchangeTgl.Text = "NSE";
            }
        }

        /// <summary>
        /// CATEGORY
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new exchange resets the count to 10, rebuilds the segment list, empties the grid,
            // and clears the option type and the LTP filter.
            txtSecurityCnt.Text = "10";
            Lock = false;
            // checkForGroup sets the segment selection, which runs
            // cboInstrument_SelectedIndexChanged before the grid is cleared.
            this.checkForGroup();
            // DataSource is the view set in the constructor, so this clears the same rows as
            // _grdGainerLoser.ClearData.
            grdTopGainersTgl.DataSource.ClearData();
            cboOptionType.SelectedIndex = -1;
            chkLTPFilter.Checked = false;
            Lock = true;
        }

        /// <summary>
        /// INSTRUMENT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {

            txtSecurityCnt.Text = "10";
            // SelectedItem is used directly, so this handler expects a segment to be selected; the
            // option-type box is enabled only for OPTION and is otherwise cleared.
            if (cboMarketTGL.SelectedItem.Equals("OPTION"))
            {
                cboOptionType.Enabled = true;
            }
            else
            {
                cboOptionType.Enabled = false;
                cboOptionType.SelectedIndex = -1;
            }

            // For NSE or BSE equity, the label becomes Indices and the user-set box takes the
            // place of the option-type box, which sits at nearly the same spot in the panel; every
            // other pair restores the option-type layout.
            if ((cboExchangeTgl.Text.Equals("BSE")) && (cboMarketTGL.Text.Equals("EQUITY")) || (cboExchangeTgl.Text.Equals("NSE")) && (cboMarketTGL.Text.Equals("EQUITY")))
            {

                lblOptionType.Text = "Indices :";
                cboOptionType.Visible = false;
                cboUserSet.Visible = true;
                string url = string.Empty;
                // Asks for up to 10000 index user sets for the exchange, tagged with the dealer's
                // client code, session number and trading source.
                url = "Category=Indices" + "&MaxRows=" + 10000 + "&Exchange=" + cboExchangeTgl.Text + "&userID=" + EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode + "&SessionNo=" + EltaDor.Framework.EltaDorApplication.DealerInfo.SessionNo + "&Source=" + EltaDor.Utility.ConfigurationService.getTradingSource();
                JavaScriptSerializer json_ser = new JavaScriptSerializer();
                String URl2 = EltaDor.Utility.ConfigurationService.GetAPIServerDetail()+ "/FeedAPI/Services.getUsersetNames?" + url;
                WebRequestProcessor wop = new WebRequestProcessor(URl2);
                // The request runs on the UI thread each time the segment changes to equity on NSE
                // or BSE.
                string result = wop.GetResponse();
                Dictionary<string, string> values = json_ser.Deserialize<Dictionary<string, string>>(result);
                if (values != null)
                {
                    // The data entry is itself JSON text parsed into a table; a reply without a
                    // data key throws out of this handler.
                    DataTable dt = JsonConvert.DeserializeObject<DataTable>(values["data"].ToString());
                    BindUserSet(dt);
                }
                
            }
            else
            {
                lblOptionType.Text = "Option Type";
                cboOptionType.Visible = true;
                cboUserSet.Visible = false;
            }
        }

         /// <summary>
         /// Binds the fetched table to cboUserSet through its UserSetName column and leaves ALL as
         /// the shown text, which SetCategory sends as an empty OptionType.
         /// </summary>
         void BindUserSet(DataTable dt)
        {
           
                cboUserSet.Text = "ALL";
           
            cboUserSet.DisplayMember = "UserSetName";
            cboUserSet.ValueMember = "UserSetName";
            cboUserSet.DataSource = dt;
            // Text is set again after binding, because assigning DataSource can change the
            // displayed selection; only NSE and BSE reach this method.
            if (cboExchangeTgl.Text.Equals("NSE"))
            {
               
                    cboUserSet.Text = "ALL";
              
            }
            else if (cboExchangeTgl.Text.Equals("BSE"))
            {
                    cboUserSet.Text = "ALL";
            }




        }
        /// <summary>
        /// READ URL USED TO GET URL FROM OTHER SERVICES
        /// </summary>
        /// <param name="urlToRead">URL </param>
        /// <returns>REQUEST FORMATED URL</returns>
        public string ReadDataURL(string urlToRead)
        {
            // Returns the body fetched by the DataURL helper with the application's proxy
            // settings, or an empty string on any exception.
            string response = string.Empty;
            try
            {
                DataURL webresponse = new DataURL(urlToRead, null, EltaDor.Framework.EltaDorApplication.ProxyCredientials);
                response = webresponse.ExecuteUrl(false);
            }
            catch
            {
                response = string.Empty;
            }
            return response;
        }

        /// <summary>
        /// CHECK SEGMNET IS NULL WRT EXCHANGE
        /// </summary>
        private void checkForGroup()
        {
            // Segment choices depend on the exchange and on the parts the dealer holds: BSE
            // without FOBSE offers only EQUITY, BSE without the cash segment offers FUTURE and
            // OPTION, and BSE with both offers all three. NSE follows the same rule with FONSE.
            // The first matching branch wins, so a dealer holding neither BSE part sees EQUITY
            // only.
            if ((cboExchangeTgl.Text.Equals("BSE")) && (!EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE")))
            {
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("EQUITY");
                // Setting SelectedIndex to 0 raises cboInstrument_SelectedIndexChanged for the
                // first segment, so the option and user-set controls update at once.
                this.cboMarketTGL.SelectedIndex = 0;
            }
            else if ((cboExchangeTgl.Text.Equals("BSE")) && (!EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE")))
            {
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("FUTURE");
                this.cboMarketTGL.Items.Add("OPTION");
                this.cboMarketTGL.SelectedIndex = 0;
            }
            else if (cboExchangeTgl.Text.Equals("BSE"))
            {
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("EQUITY");
                this.cboMarketTGL.Items.Add("FUTURE");
                this.cboMarketTGL.Items.Add("OPTION");
                this.cboMarketTGL.SelectedIndex = 0;
            }
            else if (cboExchangeTgl.Text.Equals("BSE100"))
            {
                // BSE100 and NIFTY50 offer EQUITY only, whatever the dealer's list holds.
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("EQUITY");
                this.cboMarketTGL.SelectedIndex = 0;
            }
            else if ((cboExchangeTgl.Text.Equals("NSE")) && (!EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE")))
            {
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("EQUITY");
                this.cboMarketTGL.SelectedIndex = 0;
            }
            else if ((cboExchangeTgl.Text.Equals("NSE")) && (!EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE")))
            {
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("FUTURE");
                this.cboMarketTGL.Items.Add("OPTION");
                this.cboMarketTGL.SelectedIndex = 0;
            }
            else if (cboExchangeTgl.Text.Equals("NSE"))
            {
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("EQUITY");
                this.cboMarketTGL.Items.Add("FUTURE");
                this.cboMarketTGL.Items.Add("OPTION");
                this.cboMarketTGL.SelectedIndex = 0;

            }
            else if (cboExchangeTgl.Text.Equals("NIFTY50"))
            {
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("EQUITY");
                this.cboMarketTGL.SelectedIndex = 0;

            }
            else if ((cboExchangeTgl.Text.Equals("MCX")) || (cboExchangeTgl.Text.Equals("COMNSE")))
            {
                // MCX and COMNSE share FUTURE and OPTION, and NCDEX adds SPREAD to those two.
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("FUTURE");
                this.cboMarketTGL.Items.Add("OPTION");
                this.cboMarketTGL.SelectedIndex = 0;
            }
            else if (cboExchangeTgl.Text.Equals("NCDEX"))
            {
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("FUTURE");
                this.cboMarketTGL.Items.Add("OPTION");
                this.cboMarketTGL.Items.Add("SPREAD");
                this.cboMarketTGL.SelectedIndex = 0;
            }
            else if (cboExchangeTgl.Text.Equals("CDNSE"))
            {
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("FUTURE");
                this.cboMarketTGL.Items.Add("OPTION");
                this.cboMarketTGL.SelectedIndex = 0;
            }
            else if (cboExchangeTgl.Text.Equals("CDBSE"))
            {
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("FUTURE");
                this.cboMarketTGL.Items.Add("OPTION");
                this.cboMarketTGL.SelectedIndex = 0;
            }
            else if (cboExchangeTgl.Text.Equals("MCXSX"))
            {
                // An exchange with no branch here, such as NSEL or MCXSXEQ, keeps the segment list
                // of the previous exchange.
                this.cboMarketTGL.Enabled = true;
                this.cboMarketTGL.Items.Clear();
                this.cboMarketTGL.Items.Add("FUTURE");
                this.cboMarketTGL.Items.Add("OPTION");
                this.cboMarketTGL.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// CHECKED CHANGED
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbGainers_CheckedChanged(object sender, EventArgs e)
        {
            // Switching raises both radio handlers, one for the button being cleared and one for
            // the button being set; both reset the count to 10, but only the newly checked one
            // moves the highlight, updates GainLoss and sets the title. Data is not fetched again
            // until Refresh.
            txtSecurityCnt.Text = "10";
            if (rdbGainers.Checked)
            {
                rdbLosers.BackColor = SystemColors.Control;
                rdbLosers.Font = new Font(this.Font, FontStyle.Regular);
                rdbGainers.BackColor = Color.LightBlue;
                rdbGainers.Font = new Font(this.Font, FontStyle.Bold);
                GainLoss = 1;
                this.Text = "Top Gainers/Losers - Gainers";
            }
        }

        /// <summary>
        /// CHECKED CHANGED
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbLosers_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of rdbGainers_CheckedChanged, with GainLoss set to 2 and the Losers title.
            txtSecurityCnt.Text = "10";
            if (rdbLosers.Checked)
            {
                rdbGainers.BackColor = SystemColors.Control;
                rdbGainers.Font = new Font(this.Font, FontStyle.Regular);
                rdbLosers.BackColor = Color.LightBlue;
                rdbLosers.Font = new Font(this.Font, FontStyle.Bold);
                GainLoss = 2;
                this.Text = "Top Gainers/Losers - Losers";
            }
        }
        /// <summary>
        /// REFRSH
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The button stays disabled through the request made by SetCategory and for about five
            // more seconds after it returns.
            btnRefresh.Enabled = false;
            if (ValidateRange())
                this.SetCategory();
            // A worker thread sleeps 5 seconds and then sets run; timer1, ticking every 1000 ms,
            // sees the flag and enables the button again, so it comes back after roughly 5 to 6
            // seconds.
            Thread Thread1 = new Thread(new ThreadStart(DissableBtn));
            Thread1.Start();
            timer1.Enabled = true;
            timer1.Start();
        }
        /// <summary>
        /// FOR DELAY
        /// </summary>
        private void DissableBtn()
        {
            // Only this worker thread waits; the UI thread keeps running.
            Thread.Sleep(5000);
            run = true;
        }
        /// <summary>
        /// CLOSE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Method for getting Scrip Code
        /// </summary>
        /// <param name="exchange">string</param>
        /// <param name="instrumentType">string</param>
        /// <param name="securityName">string</param>
        /// <returns>string</returns>
        private string GetScripCode(string exchange, string instrumentType, string securityName)
        {
            return LookUpService.GetProfileValue(exchange, instrumentType, securityName);
        }

        /// <summary>
        /// CHECK NUMBER
        /// </summary>
        /// <param name="strNumber">NUMBER AS STRING</param>
        /// <returns>RETURNS TRUE IF NUMBER ELSE FALSE</returns>
        public bool IsNumber(string strNumber)
        {
            // FIRST CHECK TO SEE IF THERE ARE ANY BAD CHARACTERS
            Regex notNumberPattern = new Regex("[^0-9.-]");
            // After notNumberPattern rejects any character other than digits, dot and minus, these
            // two reject two dots or two minus signs separated only by digits, as in 1.2.3 or
            // 1-2-3.
            Regex tripleDotPattern = new Regex(@"[0-9]*[.][0-9]*[.][0-9]*");
            Regex tripleMinusPattern = new Regex(@"[0-9]*[-][0-9]*[-][0-9]*");
            string strValidRealPattern = @"^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string strValidIntegerPattern = @"^([-]|[0-9])[0-9]*$";
            // The real form needs a leading '-', '.' or digit, then digits, optional dots and at
            // least one final digit; the integer form is an optional leading minus and digits. So
            // 12.5, -.5 and 42 pass, while 12. fails because a real must end in a digit.
            Regex numberPattern = new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");
            return !notNumberPattern.IsMatch(strNumber) &&
                    !tripleDotPattern.IsMatch(strNumber) &&
                    !tripleMinusPattern.IsMatch(strNumber) &&
                    numberPattern.IsMatch(strNumber);
        }

        /// <summary>
        /// CHECK ALPHA
        /// </summary>
        /// <param name="strToCheck">STRING TO CHECK</param>
        /// <returns>TRUE IF ALPHA ELSE FALSE</returns>
        public bool IsAlpha(string strToCheck)
        {
            // True only when every character is an ASCII letter or digit; an empty string also
            // returns true because nothing is found to fail the match.
            Regex objAlphaPattern = new Regex("[^a-zA-Z0-9]");
            return !objAlphaPattern.IsMatch(strToCheck);
        }

        /// <summary>
        /// CHECK DATE
        /// </summary>
        /// <param name="strDateFormat">STRING AS DATE</param>
        /// <returns>RETURNS TRUE IF DATE ELSE FALSE</returns>
        public bool IsDateTime(string strDateFormat)
        {
            // Six shapes pass: year first with four digits and a numeric month and day, numeric
            // day-month-year, and a day with a one-to-three-letter month separated by '-' or '/',
            // where two of those forms allow a two- to four-digit year. Only separators and digit
            // counts are checked, not whether the values make a real date.
            Regex objDateTimeRegEx = new Regex(@"^([0-9]{4,4})-([0-9]{1,2})-([0-9]{1,2})$");
            Regex objDateTimeRegExTwo = new Regex(@"^([0-9]{1,2})-([0-9]{1,2})-([0-9]{4,4})$");
            Regex objDateTimeRegExThree = new Regex(@"^([0-9]{1,2})-([a-zA-Z]{1,3})-([0-9]{4,4})$");
            Regex objDateTimeRegExFour = new Regex(@"^([0-9]{1,2})/([a-zA-Z]{1,3})/([0-9]{4,4})$");
            Regex objDateTimeRegExFive = new Regex(@"^([0-9]{1,2})/([a-zA-Z]{1,3})/([0-9]{2,4})$");
            Regex objDateTimeRegExSix = new Regex(@"^([0-9]{1,2})-([a-zA-Z]{1,3})-([0-9]{2,4})$");
            return objDateTimeRegEx.IsMatch(strDateFormat) ||
                objDateTimeRegExTwo.IsMatch(strDateFormat) ||
                objDateTimeRegExThree.IsMatch(strDateFormat) ||
                objDateTimeRegExFour.IsMatch(strDateFormat) ||
                objDateTimeRegExFive.IsMatch(strDateFormat) ||
                objDateTimeRegExSix.IsMatch(strDateFormat);
        }

        /// <summary>
        /// CHECK COLUMN NAME WITH TYPE
        /// </summary>
        /// <param name="val">PASSED HEADER VALUE</param>
        /// <returns>DATA TYPE OF PASSED COULMN</returns>
        private DataColumn TypeConverter(string val)
        {
            // IsNumber is tried first because a digits-only value such as 123 would also pass
            // IsAlpha. A value shaped like yyyy-m-d fails IsNumber through the two-minus check and
            // IsAlpha through its dashes, so it reaches IsDateTime. A value matching none keeps
            // the default string type of a new DataColumn, and no column name is set.
            DataColumn dc = new DataColumn();
            //CHECK WITH ALREADY HAVING TYPES
            if (IsNumber(val))
            {
                dc.DataType = typeof(decimal);
            }
            else if (IsAlpha(val))
            {
                dc.DataType = typeof(string);
            }
            else if (IsDateTime(val))
            {
                dc.DataType = typeof(DateTime);
            }
            return dc;
        }

        /// <summary>
        /// CHECK RANGE
        /// </summary>
        /// <returns>RETURNS TRUE IF NUMBER WITHIN RANGE ELSE USER ERROR</returns>
        private bool ValidateRange()
        {
            // Returns true only for a count from 1 to 200; each failure shows a message through
            // ShowMsg and returns false.
            if (txtSecurityCnt.Text.Equals("0"))
            {
                return ShowMsg("Security count should be greater than 0");
            }
            if (string.IsNullOrEmpty(txtSecurityCnt.Text) || (txtSecurityCnt.Text.Equals("0")))
            {
                return ShowMsg("Invalid Security Count");
            }
            else
            {
                // Int16 is wide enough because the box takes at most three characters; 150 returns
                // true and 250 shows the maximum message, while text that is not a number makes
                // the conversion throw.
                return Convert.ToInt16(txtSecurityCnt.Text) <= 200 ? true : ShowMsg("Maximum 200 Records can be requested");
            }
        }
        /// <summary>
        /// SHOW MESSAGE INT CASE OF ERROR
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool ShowMsg(string message)
        {
            // Always returns false, so a caller can return its result directly as the failed
            // check.
            CommonUtility.ShowMessage(message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return false;

        }

        #endregion

        /// <summary>
        /// TIMER TICK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polled once a second while enabled; when run is set it enables Refresh, clears the
            // flag and stops itself, so the next Refresh starts from a clean state.
            if (run == true)
            {
                btnRefresh.Enabled = true;
                run = false;
                timer1.Enabled = false;
                timer1.Stop();
            }
        }
        /// <summary>
        /// IS LOADING FROM WORKSPACE
        /// </summary>
        private bool IsLoadingFromWorkspace
        {
            get
            {
                return this._isLoadingFromWorkspace;
            }
            set
            {
                this._isLoadingFromWorkspace = value;
            }
        }

        /// <summary>
        /// CLICK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLTPFilter_Click(object sender, EventArgs e)
        {
            // A user click also raises CheckedChanged, which does the same enabling; this handler
            // repeats it without clearing the boxes.
            if (chkLTPFilter.Checked)
            {
                txtRangeFrom.Enabled = true;
                txtRangeTo.Enabled = true;
            }
            else
            {
                txtRangeFrom.Enabled = false;
                txtRangeTo.Enabled = false;
            }
        }
        /// <summary>
        /// CHECKED CHANGED
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLTPFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for user clicks and for changes made in code, such as the reset in the exchange
            // handler, and unchecking also clears both range boxes.
            if (chkLTPFilter.Checked)
            {
                txtRangeFrom.Enabled = true;
                txtRangeTo.Enabled = true;
            }
            else
            {
                txtRangeFrom.Enabled = false;
                txtRangeTo.Enabled = false;
                txtRangeFrom.Text = "";
                txtRangeTo.Text = "";
            }
        }

        /// <summary>
        /// filter bar Minimize/Maximize button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnfilterbar_Click(object sender, EventArgs e)
        {
            try
            {
                // The button text carries the state: Maximize expands the filter panel to 70
                // pixels, any other text collapses it to 10, and the text flips to the opposite
                // action; the Load handler may set the expanded text at start-up.
                if (btnfilterbar.Text.Equals("Maximize Filter Bar"))
                {
                    panel1.Height = 70;
                    btnfilterbar.Text = "Minimize Filter Bar";
                }
                else
                {
                    panel1.Height = 10;
                    btnfilterbar.Text = "Maximize Filter Bar";
                }

            }
            catch
            {
            }
        }


    }
}
