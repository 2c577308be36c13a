/*
 * Shows contract details for the scrip picked in the security toolbar, as a grid of field names
 * and values. The constructor subscribes to the toolbar's BindData and SetCaption events. BindData
 * maps BSEAU and NSEAU to BSE and NSE and hands the scrip to FetchURLData. FetchURLData calls the
 * feed API, flattens its JSON "data" string into "name:value^name:value" text, and parses it into
 * a two-column table. That table is then folded into four columns of alternating name and value
 * rows, bound to the grid, and used to size the form. _CreateColumnsWithDataType is shared between
 * the parser overloads and lasts for a single parse.
 */
namespace EltaDor.UI.Forms.View
{
    #region NameSpaces

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using EltaDor.DataFeed;
    using EltaDor.UI.CustomControls.SecurityToolbar;
    using EltaDor.UI.Forms.Base;

    using Syncfusion.Windows.Forms.Grid;
    
    using System.Text;
    using System.Web.Script.Serialization;

    #endregion

    public partial class CommContractInformationForm : BaseForm, Framework.Interfaces.ICustomize, Utility.IWorkspace, Framework.Interfaces.ISecurityToolbar
    {

      #region "Private Data Members"
        
        string strMessageString = "Forms.View.CommContractInformationForm.";

        /// <summary>
        /// Holds the result of the single-argument ParseCSVFile, which both stores it here and
        /// returns it.
        /// </summary>
        string[] _splittedUrlData;

        /// <summary>
        /// The folded four-column table from the last fetch. It is null before any fetch and after
        /// a parse that failed, and is exposed through tableURLData.
        /// </summary>
        DataTable _tableURLData;
        /// <summary>
        /// Read by the three-argument ParseCSVFile to choose typed columns. The four- and
        /// five-argument overloads set it just before parsing, and the parser's finally block
        /// resets it to false, so it applies to one parse only.
        /// </summary>
        bool _CreateColumnsWithDataType;
        /// <summary>
        /// StringBuilder for all data
        /// </summary>
        StringBuilder AllStringData = new StringBuilder();

        #endregion

        #region Constructor

        public CommContractInformationForm()
        {
            // InitializeComponent must run first because it creates securityUserControl1;
            // subscribing to its events before that would throw.
            InitializeComponent();
            applyLayout(this.Name);
            // When the toolbar raises this event, BindData loads the grid for the chosen scrip.
            securityUserControl1.SecurityUserControl_BindData += new EltaDor.UI.CustomControls.SecurityToolbar.BindData(BindData);
            securityUserControl1.SecurityUserControl_SetCaption += new EltaDor.UI.CustomControls.SecurityToolbar.SetCaption(SetCaption);

        #endregion
        }

      #region Event Handler

      // Public Methods

        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // The lookup's result is discarded, and scripCode, shortName and longName are not
            // used.
            EltaDor.Framework.Services.LookUpService.GetInstrumentType(sourceName, Umc);
        }

        #endregion

        #region OverRide Method 

        /// <summary>
        /// Load Data from Workspace hashtable
        /// </summary>
        /// <param name="wspTable">Hashtable Reference</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            //To show top of main form set MdiParent main form instance
            this.MdiParent = mainFormInstance;
            // The form is shown before the saved Top and Left are applied. Keys that are absent
            // leave the position set by the designer, where StartPosition is Manual at 10,10.
            this.Show();
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
        }

        /// <summary>
        /// Save Data to Workspace Hashtable
        /// </summary>
        /// <returns>Hashtable</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // TitleBar is saved here but LoadWorkspaceDetails reads only Top and Left.
            Hashtable wspTable = new Hashtable();
            wspTable.Add("TitleBar", this.FormBorderStyle);
            wspTable.Add("Top", this.Top);
            wspTable.Add("Left", this.Left);
            return wspTable;
        }

        /// <summary>
        /// Apply Customization on Window based on Xml
        /// </summary>
        /// <param name="customizeDO">CustomizeDO from Customize window</param>
        public void Customize(Framework.Trading.CustomizeDO customizeDO)
        {
            // customizeDO is not read; customization goes only by this form's name.
            formCustomize(this.Name, false);
        }

        public void GetColors()
        {
        }

        public void GetFonts()
        {
        }
        #endregion
        #region "Private Event Methods"
        /// <summary>
        /// Form Closed event for Security Information
        /// </summary>
        /// <param name="sender">Object Containing event detail</param>
        /// <param name="e">FormClosedEventArgs Containing Event Information</param>
        private void CommContractInformationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void CommContractInformationForm_Load(object sender, EventArgs e)
        {
        }
        #endregion
        #region "Public Properties"
        /// <summary>
        /// Public Properties to Get tableURLData object
        /// </summary>
        public DataTable tableURLData
        {
            get
            {
                return _tableURLData;
            }
        }
        #endregion

        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches this handler even while the grid has
        /// focus.
        /// </summary>
        private void CommContractInformationForm_KeyDown(object sender, KeyEventArgs e)
        {
            // close on escape
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// ISINNo and Series never appear in the caption. An exchange outside the listed names
        /// leaves the caption unchanged, and a null exchange throws on Equals.
        /// </summary>
        private void SetCaption(string exchange, string InstrumentType, string InstrumentName, string ISINNo, string Symbol, string Series, string ExpiryDate, string StrikePrice, string OptionType)
        {
            string captionPrefix = "Security/Contract Information FOR ";
            if (exchange.Equals("NSE"))
            {
                // For example, NSE with fields A, B, C, D, E, F, G gives "Security/Contract
                // Information FOR NSE A B C D E F G". Empty fields still add their separating
                // space.
                this.Text = captionPrefix + exchange + " " + InstrumentType + " " + InstrumentName + " " + Symbol + " " + ExpiryDate + " " + StrikePrice + " " + OptionType;
            }
            else if (exchange.Equals("MCX"))
            {
                this.Text = captionPrefix + exchange + " " + InstrumentType + " " + InstrumentName + " " + Symbol + " " + ExpiryDate + " " + StrikePrice + " " + OptionType;
            }
            else if (exchange.Equals("NCDEX"))
            {
                this.Text = captionPrefix + exchange + " " + InstrumentType + " " + InstrumentName + " " + Symbol + " " + ExpiryDate + " " + StrikePrice + " " + OptionType;
            }
            else if (exchange.Equals("BSE"))
            {
                this.Text = captionPrefix + exchange + " " + InstrumentType + " " + InstrumentName + " " + Symbol + " " + ExpiryDate + " " + StrikePrice + " " + OptionType;
            }
            else if (exchange.Equals("MCXSX"))
            {
                this.Text = captionPrefix + exchange + " " + InstrumentType + " " + InstrumentName + " " + Symbol + " " + ExpiryDate + " " + StrikePrice + " " + OptionType;
            }
            else if (exchange.Equals("CDNSE"))
            {
                this.Text = captionPrefix + exchange + " " + InstrumentType + " " + InstrumentName + " " + Symbol + " " + ExpiryDate + " " + StrikePrice + " " + OptionType;
            }
            else if (exchange.Equals("CDBSE"))
            {
                this.Text = captionPrefix + exchange + " " + InstrumentType + " " + InstrumentName + " " + Symbol + " " + ExpiryDate + " " + StrikePrice + " " + OptionType;
            }
            else if (exchange.Equals("ACE"))
            {
                this.Text = captionPrefix + exchange + " " + InstrumentType + " " + InstrumentName + " " + Symbol + " " + ExpiryDate + " " + StrikePrice + " " + OptionType;
            }        
            else if (exchange.Equals("MCXSXEQ"))
            {
                this.Text = captionPrefix + exchange + " " + InstrumentType + " " + InstrumentName + " " + Symbol + " " + ExpiryDate + " " + StrikePrice + " " + OptionType;
            }
            else if (exchange.Equals("COMNSE"))
            {
                this.Text = captionPrefix + exchange + " " + InstrumentType + " " + InstrumentName + " " + Symbol + " " + ExpiryDate + " " + StrikePrice + " " + OptionType;
            }

        }


        #region "Security Toolbar Interface"
        /// <summary>
        /// handler for publishing scrip information events for  FEED
        /// </summary>
        /// <param name="exchange">Name of Exchange</param>
        /// <param name="scripCode">Scrip code</param>
        /// <param name="shortName">Short Name</param>
        /// <param name="longName">Long Name</param>
        private void BindData(string DfcScipcode, string exchange, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType, string series)
        {
            // Any failure while binding is swallowed, so the window stays open. A failed fetch
            // clears the grid.
            try
            {
                // The AU variants are sent to the API under their base exchange names.
                if (exchange.Equals("BSEAU"))
                {
                    exchange = "BSE";
                }
                else if (exchange.Equals("NSEAU"))
                {
                    exchange = "NSE";
                }

                // An empty scrip code clears the grid without calling the API.
                if (DfcScipcode.Equals(String.Empty))
                {
                    grdCommContract.DataSource = null;
                }
                else
                {
                    FetchURLData(DfcScipcode, exchange);
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Fetch URL data from URL string and bind to Grid
        /// </summary>
        /// <param name="Scrip">Scripcode</param>
        /// <param name="exchange">Exchange</param>
        private void FetchURLData(string Scrip, string exchange)
        {
            try
            {
                string data = String.Empty;
                // Clears the buffer shared across fetches, so text from the previous scrip isn't
                // appended to the new one.
                AllStringData.Length = 0;

                // The values are appended as given. For example, exchange NSE and scrip 12345 give
                // "Exchange=NSE&Scrip=12345".
                string message = "Exchange=" + exchange + "&Scrip=" + Scrip;

                JavaScriptSerializer json_serializer = new JavaScriptSerializer();

                // The base address comes from configuration, and the path and query are appended
                // to it.
                string ContractInformation = EltaDor.Utility.ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.getCompanyInformation?" + message;
                Framework.Services.WebRequestProcessor processRequestor = new Framework.Services.WebRequestProcessor(ContractInformation);
                string filecontent = processRequestor.GetResponse();
                // The response must be a JSON object read as string keys and string values. A body
                // that can't be read that way throws, and the outer catch logs it and clears the
                // grid.
                Dictionary<string, string> URLmap = json_serializer.Deserialize<Dictionary<string, string>>(filecontent);

                if (URLmap != null)
                {
                    try
                    {
                        // Indexing a missing "data" or "ErrorCode" key throws
                        // KeyNotFoundException, which the inner catch logs before clearing the
                        // grid.
                        if (URLmap["data"] != null)
                        {

                            // A non-zero ErrorCode skips all binding, so the grid keeps whatever
                            // it showed before.
                            if (Convert.ToInt32(URLmap["ErrorCode"].ToString()).Equals(0))
                            {
                                // The payload is flattened into a "name:value^name:value" string.
                                // Brackets, braces and quotes are stripped, and each comma that
                                // precedes a quoted name and a colon becomes the "^" pair
                                // separator, so commas inside values are kept.
                                string Jsondata = System.Text.RegularExpressions.Regex.Replace(URLmap["data"].Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", ""), ",(?=\\s*\"[^\"]*\"\\s*:)", "^").Replace("\"", "");

                                AllStringData.Append(Jsondata);

                                if (AllStringData.Length > 0)
                                {
                                    // The header gives the parser its column names. For example, a
                                    // data string of [{"Name":"ABC","Lot":"10"}] flattens to
                                    // Name:ABC^Lot:10 and becomes "Fields:Values^Name:ABC^Lot:10",
                                    // which parses to columns Fields and Values with rows (Name,
                                    // ABC) and (Lot, 10).
                                    data = "Fields:Values^";
                                    data = data + AllStringData;
                                }

                                if (data != "")
                                    _tableURLData = ParseCSVFile(data, "^", ":", false, true);
                                // If parsing returned null, reading Rows throws and the inner
                                // catch clears the grid.
                                if (_tableURLData.Rows.Count > 0)
                                {
                                    grdCommContract.DataSource = _tableURLData;
                                    // The folded table always has exactly four columns, so these
                                    // four indexes exist whenever it has rows.
                                    grdCommContract.Columns[0].Width = 190;
                                    grdCommContract.Columns[1].Width = 190;
                                    grdCommContract.Columns[2].Width = 190;
                                    grdCommContract.Columns[3].Width = 190;

                                    if (_tableURLData.Rows.Count > 0)
                                    {
                                        // Each display row takes 29 pixels, and the form adds 115
                                        // for the toolbar and window frame. For example, 6 fields
                                        // fold into 4 display rows, giving a grid 116 high and a
                                        // form 231 high. The designer's MinimumSize and
                                        // MaximumSize bound the size that is finally used.
                                        grdCommContract.Height = (_tableURLData.Rows.Count) * 29;
                                        int height = (_tableURLData.Rows.Count) * 29 + 115;
                                        this.Size = new System.Drawing.Size(780, height);
                                    }

                                    // Names sit on even rows and values on odd rows, so this
                                    // colours every name row dark grey and every value row white.
                                    grdCommContract.DefaultCellStyle.BackColor = System.Drawing.Color.DarkGray;
                                    grdCommContract.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.White;
                                }
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        // Each log line is the current time followed by the exception message.
                        EltaDor.Utility.Logging.ErrorLogger.Errorlog(System.DateTime.Now.ToString() + " " + ex.Message);
                        grdCommContract.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog(System.DateTime.Now.ToString() + " " + ex.Message);
                grdCommContract.DataSource = null;
            }
        }

        /// <summary>
        /// Fills the $Scrip$ and $Exchange$ placeholders of a configured template. On any exception
        /// it logs the URL built so far and returns an empty string.
        /// </summary>
        private string BuildContractInformationURLMAp(string Scrip, string exchange)
        {
            string url = string.Empty;

            try
            {
                url = EltaDor.Utility.ConfigurationService.getNCDEXDataURLForContractInformation();
                url = url.Replace("$Scrip$", Scrip);
                url = url.Replace("$Exchange$", exchange);
            }
            catch
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog(System.DateTime.Now.ToString() + " URL: " + url);

                return "";
            }

            return url;
        }

        public string[] ParseCSVFile(string urlData)
        {
            // The separators are newline and space.
            string[] SplitChararray = { "\n", " " };

            if (urlData == null || urlData.Length == 0)
            {
                _splittedUrlData = new string[0];
            }
            else
            {
                // No empty entries are removed, so adjacent separators yield empty strings. For
                // example, "a  b\nc" gives "a", "", "b", "c".
                _splittedUrlData = urlData.Split(Convert.ToChar(SplitChararray[0]), Convert.ToChar(SplitChararray[1]));
            }
            return _splittedUrlData;
        }

        public DataTable ParseCSVFile(string urlData, string dataSep, string colSep, Boolean bCreateDataColumns)
        {
            try
            {
                // Any exception is rethrown unchanged. The three-argument overload catches its own
                // errors and returns null, so failures mostly surface as a null table.
                _CreateColumnsWithDataType = bCreateDataColumns;
                return ParseCSVFile(urlData, dataSep, colSep);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public DataTable ParseCSVFile(string urlData, string dataSep, string colSep, Boolean bCreateDataColumns, Boolean bCreateHorizontalDataSet)
        {
            try
            {
                System.Data.DataTable dtTemp = null;
                System.Data.DataTable dt = null;

                // False returns the vertical two-column table as parsed. True folds it four fields
                // to a group.
                if (bCreateHorizontalDataSet == false)
                {
                    _CreateColumnsWithDataType = bCreateDataColumns;
                    return ParseCSVFile(urlData, dataSep, colSep);
                }
                else
                {
                    _CreateColumnsWithDataType = bCreateDataColumns;
                    // A null result here makes dtTemp.Rows throw below, and the exception is
                    // rethrown to the caller.
                    dtTemp = this.ParseCSVFile(urlData, dataSep, colSep);
                    dt = new System.Data.DataTable();
                    System.Data.DataRow drTemp = null;

                    int iRowCount = 0;
                    dt.Columns.Add("col1");
                    dt.Columns.Add("col2");
                    dt.Columns.Add("col3");
                    dt.Columns.Add("col4");

                    // Ceiling division by four. For example, 6 fields give 2 groups and 8 fields
                    // give 2 groups.
                    if (dtTemp.Rows.Count % 4 != 0)
                    {
                        iRowCount = dtTemp.Rows.Count / 4 + 1;
                    }
                    else
                    {
                        iRowCount = dtTemp.Rows.Count / 4;
                    }

                    //Added the rows
                    for (int iNRows = 0; iNRows < (2 * iRowCount); iNRows++)
                    {
                        // Each group needs two display rows, one for names and one for values.
                        drTemp = dt.NewRow();
                        dt.Rows.Add(drTemp);
                    }
                    //Add data from the Temporary Row to the Columns
                    int RowStep = 0;

                    for (int iRow = 0; iRow < iRowCount; iRow++)
                    {
                        // Group i fills rows 2i for names and 2i+1 for values, taking fields 4i to
                        // 4i+3 into columns 0 to 3.
                        RowStep = iRow * 2;

                        // These guards handle a last group with fewer than four fields. For
                        // example, with 6 fields, group 1 fills only columns 0 and 1, and columns
                        // 2 and 3 stay empty.
                        if (dtTemp.Rows.Count > (4 * iRow))
                        {
                            // A colon is appended to each name for display. The value row gets the
                            // value unchanged.
                            dt.Rows[RowStep][0] = Convert.ToString(dtTemp.Rows[(4 * iRow)][0] + ":");
                            dt.Rows[RowStep + 1][0] = Convert.ToString(dtTemp.Rows[(4 * iRow)][1]);
                        }

                        if (dtTemp.Rows.Count > (1 + 4 * iRow))
                        {
                            dt.Rows[RowStep][1] = Convert.ToString(dtTemp.Rows[(1 + 4 * iRow)][0] + ":");
                            dt.Rows[RowStep + 1][1] = Convert.ToString(dtTemp.Rows[(1 + 4 * iRow)][1]);
                        }

                        if (dtTemp.Rows.Count > (2 + 4 * iRow))
                        {
                            dt.Rows[RowStep][2] = Convert.ToString(dtTemp.Rows[(2 + 4 * iRow)][0] + ":");
                            dt.Rows[RowStep + 1][2] = Convert.ToString(dtTemp.Rows[(2 + 4 * iRow)][1]);
                        }

                        if (dtTemp.Rows.Count > (3 + 4 * iRow))
                        {
                            dt.Rows[RowStep][3] = Convert.ToString(dtTemp.Rows[(3 + 4 * iRow)][0] + ":");
                            dt.Rows[RowStep + 1][3] = Convert.ToString(dtTemp.Rows[(3 + 4 * iRow)][1]);
                        }
                    }

                    return dt;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The order of the checks matters. "123" passes both IsNumber and IsAlpha, and becomes
        /// double because IsNumber is checked first. A value matching none of the checks keeps
        /// DataColumn's default type, string.
        /// </summary>
        private DataColumn TypeConverter(string val)
        {
            DataColumn dtCol = new DataColumn();

            if (IsNumber(val) == true)
            {
                dtCol.DataType = typeof(double);
            }
            else if (IsAlpha(val) == true)
            {
                dtCol.DataType = typeof(string);
            }
            else if (IsDateTime(val) == true)
            {
                dtCol.DataType = typeof(System.DateTime);
            }
            return dtCol;
        }

        public Boolean IsNumber(string strNumber)
        {
            System.Text.RegularExpressions.Regex objNotNumberPattern = new System.Text.RegularExpressions.Regex("[^0-9.-]");
            System.Text.RegularExpressions.Regex objTwoDotPattern = new System.Text.RegularExpressions.Regex("[0-9]*[.][0-9]*[.][0-9]*");
            System.Text.RegularExpressions.Regex objTwoMinusPattern = new System.Text.RegularExpressions.Regex("[0-9]*[-][0-9]*[-][0-9]*");
            string strValidRealPattern = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string strValidIntegerPattern = "^([-]|[0-9])[0-9]*$";
            System.Text.RegularExpressions.Regex objNumberPattern = new System.Text.RegularExpressions.Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");

            // The non-short-circuit & evaluates all four patterns. The input must use only digits,
            // "." and "-", with at most one of each, and must fit the real or integer shape. For
            // example, "-12.5" and "42" pass, while "1.2.3" and "5-3" fail.
            return !objNotNumberPattern.IsMatch(strNumber) & !objTwoDotPattern.IsMatch(strNumber) & !objTwoMinusPattern.IsMatch(strNumber) & objNumberPattern.IsMatch(strNumber);
        }

        public Boolean IsAlpha(string strToCheck)
        {
            System.Text.RegularExpressions.Regex objAlphaPattern = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");
            // True when every character is an ASCII letter or digit. The empty string also returns
            // true, because nothing can match.
            return !objAlphaPattern.IsMatch(strToCheck);
        }

        public Boolean IsDateTime(string strDateFormat)
        {
            System.Text.RegularExpressions.Regex objTimeSpanPatternYMD = new System.Text.RegularExpressions.Regex("^([0-9]{4,4})-([0-9]{1,2})-([0-9]{1,2})$");
            System.Text.RegularExpressions.Regex objTimeSpanPatternDMY = new System.Text.RegularExpressions.Regex("^([0-9]{1,2})-([0-9]{1,2})-([0-9]{4,4})$");
            System.Text.RegularExpressions.Regex objTimeSpanPatternDMYWM = new System.Text.RegularExpressions.Regex("^([0-9]{1,2})-([a-zA-Z]{1,3})-([0-9]{4,4})$");
            System.Text.RegularExpressions.Regex objTimeSpanPatternDMYWM2 = new System.Text.RegularExpressions.Regex("^([0-9]{1,2})/([a-zA-Z]{1,3})/([0-9]{4,4})$");
            System.Text.RegularExpressions.Regex objTimeSpanPatternDMYWM2TS = new System.Text.RegularExpressions.Regex("^([0-9]{1,2})/([a-zA-Z]{1,3})/([0-9]{2,4})$");
            System.Text.RegularExpressions.Regex objTimeSpanPatternDMYWM3TS = new System.Text.RegularExpressions.Regex("^([0-9]{1,2})-([a-zA-Z]{1,3})-([0-9]{2,4})$");

            // Accepts year-month-day and day-month-year with dashes and a four-digit year, and
            // day, one-to-three-letter month and year with dashes or slashes and a
            // two-to-four-digit year. No time part is accepted.
            return objTimeSpanPatternYMD.IsMatch(strDateFormat) || objTimeSpanPatternDMY.IsMatch(strDateFormat) || objTimeSpanPatternDMYWM.IsMatch(strDateFormat) || objTimeSpanPatternDMYWM2.IsMatch(strDateFormat) || objTimeSpanPatternDMYWM2TS.IsMatch(strDateFormat) || objTimeSpanPatternDMYWM3TS.IsMatch(strDateFormat);
        }

        /// <summary>
        /// Parse CSV data with Sepecified Data Separator and Colomn Separator in Vertical Data Set
        /// </summary>
        /// <param name="urlData">URL data in CSV seperated</param>
        /// <param name="dataSep">String Data Seperator</param>
        /// <param name="colSep">Coloumn Seperator</param>
        /// <returns>Data Table in vertical Form</returns>
        public DataTable ParseCSVFile(string urlData, string dataSep, string colSep)
        {
            System.Data.DataTable dt = null;

            try
            {
                // Null or empty input skips parsing and returns null.
                if (!string.IsNullOrEmpty(urlData))
                {
                    //splited data by column seperator
                    char[] splitWith = { Convert.ToChar(colSep) };
                    // Only the first slot of this array is set, and Split uses it as the row
                    // separator.
                    string[] rowfilter = new string[dataSep.Length];
                    rowfilter[0] = dataSep;

                    //duplicate url data
                    string dublicateData = urlData.Substring(0, urlData.IndexOf(dataSep));
                    // The text before the first row separator is the header, whose names become
                    // the columns. Input without a separator makes IndexOf return -1, Substring
                    // throws, and the method returns null.
                    string[] splittedData = dublicateData.Split(splitWith);
                    // Only the leading header text is removed. Trim then drops surrounding
                    // whitespace.
                    urlData = urlData.Substring(dublicateData.Length).Trim();

                    //splited data by data seperator
                    string[] formatedrows = urlData.Split(rowfilter, StringSplitOptions.RemoveEmptyEntries);

                    dt = new System.Data.DataTable();

                    // The first data row is used only for typing columns. Input with a header but
                    // no data rows throws here and returns null.
                    string[] ArrData = formatedrows[0].Split(splitWith[0]);

                    int count = 0;

                    System.Data.DataColumn dc = new System.Data.DataColumn();
                    //add column in datatable 
                    foreach (string col in splittedData)
                    {
                        // A typed column takes its type from the entry at the same position in the
                        // first data row. A later value that can't convert to that type throws
                        // when assigned, and the method returns null.
                        if (_CreateColumnsWithDataType)
                        {
                            dc = TypeConverter(ArrData[count]);
                            dc.ColumnName = col;
                        }
                        else
                        {
                            dc = new System.Data.DataColumn();
                            dc.ColumnName = col;
                        }
                        dt.Columns.Add(dc);
                        count++;
                    }

                    //add data form in data table
                    foreach (string row in formatedrows)
                    {
                        // There is room for only two values, so a header with more than two names
                        // makes dr[2] throw and the method returns null. With a one-name header,
                        // the value half is dropped.
                        string[] strData = new string[2];

                        if (!string.IsNullOrEmpty(row))
                        {
                            // A row is split at its first colon only. The name is everything
                            // before it, and the value keeps any later colons. A row without a
                            // colon makes IndexOf return -1, Substring throws, and the catch below
                            // then returns null.
                            strData[0] = row.Substring(0, row.IndexOf(":"));
                            strData[1] = row.Substring(row.IndexOf(":") + 1);
                        }
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            dr[i] = strData[i];
                        }

                        dt.Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here, so callers get null instead of an error or a
                // partly filled table.
                ex.Message.ToString();
                dt = null;
            }
            finally
            {
                // The reset runs even on failure, so a typed request never carries over to the
                // next parse.
                _CreateColumnsWithDataType = false;
            }
            return dt;
        }


    }    

}
