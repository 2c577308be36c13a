/*
 * Shows a market picture for one scrip: a best bid and offer grid fed by a VirtualGridDataView,
 * plus labels and a trend picture that a MarketPictureView fills by numeric field IDs. The
 * constructor sets the log and caption prefixes and then builds both views in InitialiseView,
 * which also hides some analysis tabs and applies a saved layout. SetCaption builds the window
 * title from the exchange and instrument type and picks a lot or quantity suffix.
 * EnableOrDisableControls shows or hides the 52-week, open-interest and volume-in-lot labels for
 * the same inputs. CalculateQuantityPrice and GetSelectedPacket pass through to the grid view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Framework;
using EltaDor.DataFeed;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Views;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using static EltaDor.Utility.Enums;
using EltaDor.CustomControls;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    public partial class AdvanceMarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        /// <summary>
        /// InitializeComponent has to run before InitialiseView, because InitialiseView binds the
        /// grid, context menu, tabs and labels that the designer code creates.
        /// </summary>
        public AdvanceMarketPicture()
        {
            InitializeComponent();
            // strMessageString is the prefix put in front of a method name when an error is
            // logged, as in the catch block of InitialiseView.
            strMessageString = "EltaDor.UI.Forms.Market.AdvanceMarketPicture.";
            // _formName starts every title that SetCaption builds, so changing it changes the
            // caption for every exchange branch.
            _formName = "Market Picture ( Best Five ) - ";
            _fromAuctionWatch = string.Empty;
            // The view setup runs in the constructor, so the grid view and the field map exist
            // before the Load event fires.
            this.InitialiseView();
        }

        /// <summary>
        /// Fills the security boxes from the selected scrip, which shows its picture and best five,
        /// and registers their handlers.
        /// </summary>
        private void AdvanceMarketPicture_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor, so the grid view and the field-to-label map from
            // InitialiseView are already in place when this call runs.
            SecurityUserControl_Load(true);
        }

        /// <summary>
        /// Builds the best bid and offer grid view and the market picture view, hides analysis tabs
        /// when the preference asks for it, and maps field IDs to display controls. The layout is
        /// applied last, after all controls are registered.
        /// </summary>
        private void InitialiseView()
        {
            // The grid view is given the grid, its context menu and two string keys as they stand,
            // and becomes the grid's data source below.
            _bestBuySell = new VirtualGridDataView(grdBidOfferInfo, this.ctxtMenuMarketPicture, "MP", "BESTBIDOFFER");
            _bestBuySell.BackGroundColor = Color.White;
            _bestBuySell.ForeGroundColor = Color.Blue;
            _bestBuySell.DefaultGridBorderStyle = GridBorderStyle.Solid;
            _bestBuySell.CanShowRowHeader = false;
            _bestBuySell.CanSelectDeactiveGrid = true;
            _bestBuySell.ShowGrid = false;
            _bestBuySell.CanMoveColumn = false;
            // The display properties are set before the view is attached, so the grid picks them
            // up when it first binds.
            grdBidOfferInfo.DataSource = _bestBuySell;
            // The first five rows and the first three columns stay fixed while the grid scrolls.
            grdBidOfferInfo.Model.Rows.FrozenCount = 5;
            grdBidOfferInfo.Model.Cols.FrozenCount = 3;

            // The form is passed to the view, so the view is tied to this form for as long as the
            // form exists.
            _marketPictureView = new MarketPictureView("MARKETPICTURE", this);

            // When this preference is on, every tab except the first whose page name is one of the
            // five listed below is hidden.
            if (PreferencesController.F6WithOutMarketAnalysisData)
            {
                try
                {
                    // The tab count is read once, when the loop starts.
                    for (int iCount = tabControlAdvReports.TabPages.Count, iTab = 0; iTab < iCount; iTab++)
                    {
                        // Index 0 is skipped, so the first tab stays visible whatever its name is.
                        if (iTab.Equals(0)) { continue; }

                        // Controls.Owner is the tab page that owns the collection, so each test
                        // compares the page's own designer name.
                        if ((tabControlAdvReports.TabPages[iTab].Controls.Owner.Name.Equals("tabPageAdvStockHistory")) ||
                            tabControlAdvReports.TabPages[iTab].Controls.Owner.Name.Equals("tabPageAdvFinancialData") ||
                            tabControlAdvReports.TabPages[iTab].Controls.Owner.Name.Equals("tabPageAdvNews") ||
                            tabControlAdvReports.TabPages[iTab].Controls.Owner.Name.Equals("tabPageAdvCompareStock") ||
                            tabControlAdvReports.TabPages[iTab].Controls.Owner.Name.Equals("tabPageAdvCompanyResult"))
                        {
                            // TabVisible only hides the tab header. The page stays in TabPages, so
                            // the indexes of later tabs do not shift during the loop.
                            tabControlAdvReports.TabPages[iTab].TabVisible = false;
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The error is logged and swallowed: tabs after the failing one keep their
                    // state and construction goes on to map the controls.
                    ErrorLogger.HandleError(strMessageString + "FormClosing", ex, "");
                }
            }

            // assign control to market pic class
            _marketPictureView.AddControl(73, lblLTQValue); // last traded quantity
            // Each call pairs a numeric field ID with the control that shows that field; IDs with
            // no note are passed as they stand.
            _marketPictureView.AddControl(21, lblLTTValue); // last traded time

            _marketPictureView.AddControl(878, lblVolValue); // volume
            _marketPictureView.AddControl(825, lblValueData); // value

            _marketPictureView.AddControl(26, lblATPValue); // average traded price
            _marketPictureView.AddControl(25, lblPercentValue); // percent

            _marketPictureView.AddControl(29, lblOpenValue); // open
            _marketPictureView.AddControl(27, lblHighValue); // high
            _marketPictureView.AddControl(28, lblLowValue); // low
            _marketPictureView.AddControl(30, lblCloseValue); // close

            _marketPictureView.AddControl(861, lbl52WHValue); // 52 week high
            _marketPictureView.AddControl(862, lbl52WLvalue); // 52 week low

            _marketPictureView.AddControl(22, lblDPRValue); // price range
            // This ID is paired with its label as it stands, like the other IDs below that have no
            // note.
            _marketPictureView.AddControl(826, lblQtyValue);

            _marketPictureView.AddControl(879, lblValueInLacsData);
            _marketPictureView.AddControl(827, lblGainLossValue);

            _marketPictureView.AddControl(828, lblMTMPosValue);

            _marketPictureView.AddControl(31, lblTotalBuyQuantity); // total buy quantity
            _marketPictureView.AddControl(32, lblTotalSellQuantity); // total sell quantity

            _marketPictureView.AddControl(33, lblOIValue); // open interest
            _marketPictureView.AddControl(1102, lblPercentOIValue); // percent change in open interest

            // AddControl takes a picture box here as well as labels, so the view must handle
            // controls other than Label.
            _marketPictureView.AddControl(20, picTrendIndicator); // trend indicator

            _marketPictureView.AddControl(34, lblLastUpdateTimeValue); // last update time

            _marketPictureView.AddControl(2, lblMarketType); // market state

            _marketPictureView.AddControl(36, lblChangeValue); // change

            _marketPictureView.AddControl(3062, lblM2MValue); // Mark To Market at closing price.
            _marketPictureView.AddControl(1104, lblVolInLotValue); // volume in lot
            _marketPictureView.AddControl(3195, this.lblCASPrice);
            _marketPictureView.AddControl(3190, this.lblTodayCloseValue);

            // The layout is applied only after every field control is registered with the view.
            applyLayout("SCRIPDASHBOARD");
        }

        #region User defined fuctions

        /// <summary>
        /// Builds the window title from the scrip's fields for the exchange and instrument type,
        /// then appends a lot or quantity suffix and keeps any "[OutSide]" header prefix. Any
        /// exception leaves the title as far as it got.
        /// </summary>
        private void SetCaption( string exchange, string InstrumentType, string InstrumentName,
                                 string Symbol, string Series, string ExpiryDate,
                                 string StrikePrice, string OptionType)
        {
            try
            {
                // The title and the near/far month labels are reset, so nothing from the previous
                // scrip remains. Only the branches for types starting with "S" show those labels
                // again.
                this.Text = string.Empty;
                lblFarMonth.Visible = false;
                lblFarMonthValue.Visible = false;
                lblNearMonth.Visible = false;
                lblNearMonthValue.Visible = false;

                string actionString = String.Empty;

                double dValue;
                // A numeric strike is shown with two decimals, e.g. "1500" becomes "1500.00"; a
                // value that fails the check is shown unchanged.
                if (IsNumber(StrikePrice, out dValue))
                {
                    StrikePrice = dValue.ToString("0.00");
                }

                // This test stands alone and is not part of the chain below. None of the later
                // exchange tests match NSE, BSE or OFSNSE, so a title set here is not overwritten.
                if (exchange.Equals(ExchangeType.NSE.ToString()) ||
                    exchange.Equals(ExchangeType.BSE.ToString()) || exchange.Equals("OFSNSE"))
                {

                    // Matching uses StartsWith, so any type code that begins with the enum name
                    // takes this branch. Equity titles use the long name and series, with no
                    // instrument name.
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.EQ.ToString()))
                    {
                        this.Text = _formName + _longName + " " + Series;
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FT.ToString()))
                    {
                        // The expiry goes through DateFormatUtility with the "ddMMMyyyy" pattern,
                        // as in every other branch that shows an expiry.
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " "
                            + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice
                            + " " + OptionType;
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        // In this branch the symbol is upper-cased before the "~S:" test, so the
                        // match ignores case. The branches for the other exchanges test only
                        // lowercase "~s:".
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        if (Symbol.ToUpper().Contains("~S:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;
                            // The symbol is known to contain ':', so the split gives at least two
                            // parts and index 1 always exists.
                            String[] splitSymbol = Symbol.Split(':', '-');
                            lblNearMonthValue.Text = splitSymbol[1];
                            // The far-month value is cleared when the split yields no third part.
                            lblFarMonthValue.Text = splitSymbol.Length > 2 ? splitSymbol[2] : string.Empty;

                        }
                    }

                }

                // Only these two names are upper-cased before comparing. The NFO, MCX, COM and CD
                // tests later in this chain are case-sensitive.
                if (exchange.ToUpper().Equals("NSEAU") || exchange.ToUpper().Equals("BSEAU"))
                {

                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.EQ.ToString()))
                    {
                        this.Text = _formName + _longName + " " + Series;
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FT.ToString()))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice
                            + " " + OptionType;
                    }
                }
                else if (exchange.Equals(ExchangeType.NFO.ToString()))
                {
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.EQ.ToString()))
                    {
                        // NFO equity titles carry only the prefix and long name, with no series.
                        this.Text = _formName + _longName;
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()) ||
                               InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FT.ToString()))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " "
                            + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                    }
                    else if (InstrumentType.StartsWith("C"))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("IN"))
                    {
                        this.Text = _formName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        // The title is set before the "~s:" test, so it holds whether or not the
                        // near/far labels appear.
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;
                            String[] splitSymbol = Symbol.Split(':', '-');
                            // Because count is  "nsefo~s:OPTSTK-28Jul2011-29Sep2011~~28JUL2011-0.00"
                            // changed to
                            // "nsefo~s:OPTSTK-28Jul2011-29Sep2011~01AUG2011-31AUG2011~~28JUL2011-0.00"
                            lblNearMonthValue.Text = splitSymbol[1];
                            // As in the NSE branch, the far month is cleared when no third part
                            // exists.
                            lblFarMonthValue.Text = splitSymbol.Length > 2 ? splitSymbol[2] : string.Empty;
                        }
                    }

                }
                else if (exchange.Equals("MCX"))
                {
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.EQ.ToString()))
                    {
                        this.Text = _formName + _longName;
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        // When the expiry is null, the title stays empty from the reset, and only
                        // the unit suffix is added below.
                        if (null != ExpiryDate)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " "
                                            + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FT.ToString()))
                    {
                        if (null != ExpiryDate)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " "
                                            + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith("C"))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("IN"))
                    {
                        this.Text = _formName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        if (null != ExpiryDate)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " "
                                            + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }

                        // The "~s:" test runs even when a null expiry left the title empty.
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;
                            String[] splitSymbol = Symbol.Split(':', '-');
                            // Because count is  "nsefo~s:OPTSTK-28Jul2011-29Sep2011~~28JUL2011-0.00"
                            // changed to
                            // "nsefo~s:OPTSTK-28Jul2011-29Sep2011~01AUG2011-31AUG2011~~28JUL2011-0.00"
                            lblNearMonthValue.Text = splitSymbol[1];
                            // Reading index 2 only when the split gave more than two parts keeps a
                            // short symbol from throwing.
                            lblFarMonthValue.Text = splitSymbol.Length > 2 ? splitSymbol[2] : string.Empty;
                        }
                    }
                }
                else if (exchange.Equals("COMNSE") || exchange.Equals("COMBSE"))
                {
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.EQ.ToString()))
                    {
                        this.Text = _formName + _longName;
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        if (null != ExpiryDate)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " "
                                            + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FT.ToString()))
                    {
                        if (null != ExpiryDate)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " "
                                            + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith("C"))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("IN"))
                    {
                        this.Text = _formName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        if (null != ExpiryDate)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " "
                                            + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }

                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;
                            String[] splitSymbol = Symbol.Split(':', '-');
                            // Because count is  "nsefo~s:OPTSTK-28Jul2011-29Sep2011~~28JUL2011-0.00"
                            // changed to
                            // "nsefo~s:OPTSTK-28Jul2011-29Sep2011~01AUG2011-31AUG2011~~28JUL2011-0.00"
                            lblNearMonthValue.Text = splitSymbol[1];
                            // As in the MCX branch, the far-month label is cleared when the split
                            // gives only two parts.
                            lblFarMonthValue.Text = splitSymbol.Length > 2 ? splitSymbol[2] : string.Empty;
                        }
                    }
                }
                else if (exchange.Equals("CDNSE") || exchange.Equals("CDBSE") || exchange.Equals("MCXSX"))
                {
                    // This exchange group has no equity branch, so an equity type leaves the title
                    // empty apart from the suffix.
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FT.ToString()))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " "
                            + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " "
                            + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice
                            + " " + OptionType;
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;
                            String[] splitSymbol = Symbol.Split(':', '-');
                            // Because count is  "nsefo~s:OPTSTK-28Jul2011-29Sep2011~~28JUL2011-0.00"
                            // changed to
                            // "nsefo~s:OPTSTK-28Jul2011-29Sep2011~01AUG2011-31AUG2011~~28JUL2011-0.00"
                            lblNearMonthValue.Text = splitSymbol[1];
                            // The far-month label is cleared instead of read when the symbol split
                            // gives fewer than three parts.
                            lblFarMonthValue.Text = splitSymbol.Length > 2 ? splitSymbol[2] : string.Empty;
                        }
                    }
                }
                // The suffix is added whether or not a branch above set a title, so an exchange
                // that no branch matches gets only " ( in Quantity ) " or " ( in Lot ) ".
                switch (exchange)
                {
                    case "MCX":
                    case "NCDEX":
                    case "MCXSX":
                    case "COMBSE":
                    case "COMNSE":
                        actionString = " ( in Lot ) ";
                        break;
                    default:
                        actionString = " ( in Quantity ) ";
                        break;
                }
                this.Text += actionString;
                // The second test stops the prefix being doubled when the title already starts
                // with it. Trim removes the leading space an empty title plus suffix would leave.
                if (this.HeaderText.StartsWith("[OutSide]") && !(this.Text.ToString().StartsWith("[OutSide]")))
                {
                    this.Text = "[OutSide] " + this.Text.Trim();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows or hides the 52-week, open-interest, price-range and volume-in-lot labels and sets
        /// the 52-week captions. A label that a branch does not touch keeps its earlier state, and
        /// a null exchange changes nothing. Exceptions are swallowed.
        /// </summary>
        private void EnableOrDisableControls(string exchange, string instrumentType, string series)
        {
            try
            {
                // This unbraced if governs the whole if/else chain that follows.
                if (exchange != null)
                    if (exchange.Equals(ExchangeType.NSE.ToString()) || exchange.Equals(ExchangeType.BSE.ToString()))
                    {

                        // Here the type must equal "EQ" exactly, unlike the StartsWith tests in
                        // SetCaption. The series "DF" swaps the 52-week labels for open interest.
                        if (instrumentType != null && instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.EQ.ToString()) && series == "DF")
                        {
                            lbl52WH.Visible = false;
                            lbl52WHValue.Visible = false;
                            lbl52WL.Visible = false;
                            lbl52WLvalue.Visible = false;
                            lblOI.Visible = true;
                            lblOIValue.Visible = true;
                            lblPercentOIValue.Visible = true;
                            lblPercentOI.Visible = true;
                            lblDPR.Visible = true;
                            lblDPRValue.Visible = true;

                            lblVolInLotValue.Visible = false;
                            lblVolInLot.Visible = false;
                            lbl52WL.Text = "52 Week Low :";
                            lbl52WH.Text = "52 Week High :";
                        }
                        else if (instrumentType != null && instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.EQ.ToString()))
                        {
                            lbl52WH.Visible = true;
                            lbl52WHValue.Visible = true;
                            lbl52WL.Visible = true;
                            lbl52WLvalue.Visible = true;
                            lblOI.Visible = false;
                            lblOIValue.Visible = false;
                            lblPercentOI.Visible = false;
                            lblPercentOIValue.Visible = false;
                            lblDPR.Visible = true;
                            lblDPRValue.Visible = true;

                            lblVolInLotValue.Visible = false;
                            lblVolInLot.Visible = false;
                            lbl52WL.Text = "52 Week Low :";
                            lbl52WH.Text = "52 Week High :";
                        }

                        else if (instrumentType != null && (instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.FT.ToString())
                                                            || instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.OPT.ToString())))
                        {
                            // Futures and options show open interest and volume in lot; the
                            // 52-week labels are hidden but their captions are still reset.
                            lbl52WH.Visible = false;
                            lbl52WHValue.Visible = false;
                            lbl52WL.Visible = false;
                            lbl52WLvalue.Visible = false;
                            lblOI.Visible = true;
                            lblOIValue.Visible = true;
                            lblPercentOI.Visible = true;
                            lblPercentOIValue.Visible = true;
                            lblDPR.Visible = true;
                            lblDPRValue.Visible = true;

                            lblVolInLotValue.Visible = true;
                            lblVolInLot.Visible = true;

                            lbl52WL.Text = "52 Week Low :";
                            lbl52WH.Text = "52 Week High :";
                        }
                        else if (instrumentType != null && instrumentType.Equals("S"))
                        {

                            // For type "S", the 52-week value labels are hidden and their captions
                            // blanked, but the caption labels themselves keep whatever visibility
                            // they had.
                            lblVolInLotValue.Visible = false;
                            lblVolInLot.Visible = false;
                            lbl52WLvalue.Visible = false;
                            lbl52WHValue.Visible = false;
                            lbl52WL.Text = "";
                            lbl52WH.Text = "";


                        }
                        else
                        {
                            // For any other type, only the volume-in-lot labels and the 52-week
                            // captions are reset; all other visibility stays as it was.
                            lblVolInLotValue.Visible = false;
                            lblVolInLot.Visible = false;
                            lbl52WL.Text = "52 Week Low :";
                            lbl52WH.Text = "52 Week High :";

                        }
                    }
                    else if (exchange.Equals("MCX") || exchange.Equals("MCXSX"))
                    {
                        // MCX and MCXSX reuse the 52-week labels to show life-time high and low,
                        // and hide the percent change in open interest.
                        lbl52WH.Visible = true;
                        lbl52WHValue.Visible = true;
                        lbl52WL.Visible = true;
                        lbl52WLvalue.Visible = true;
                        lblPercentOIValue.Visible = false;
                        lblPercentOI.Visible = false;
                        lblVolInLotValue.Visible = false;
                        lblVolInLot.Visible = false;
                        lbl52WL.Text = "Life Time Low :";
                        lbl52WH.Text = "Life Time High :";
                        lblOI.Visible = true;
                        lblOIValue.Visible = true;
                    }
                    else if (exchange.Equals("NCDEX"))
                    {
                        // NCDEX shows open interest but does not touch the 52-week or percent
                        // labels.
                        lblOI.Visible = true;
                        lblOIValue.Visible = true;
                        lblVolInLotValue.Visible = false;
                        lblVolInLot.Visible = false;
                        lbl52WL.Text = "52 Week Low :";
                        lbl52WH.Text = "52 Week High :";
                    }
                    else
                    {
                        // Any other exchange only hides volume in lot and restores the 52-week
                        // captions.
                        lblVolInLotValue.Visible = false;
                        lblVolInLot.Visible = false;
                        lbl52WL.Text = "52 Week Low :";
                        lbl52WH.Text = "52 Week High :";
                    }
            }
            catch
            {
            }
        }

        private bool IsNumber(string valueToCheck, out double result)
        {
            try
            {
                if (_bestBuySell != null)
                {
                    if (_bestBuySell.IsNumber(valueToCheck))
                    {
                        result = Convert.ToDouble(valueToCheck);
                        return true;
                    }
                    // A value the grid check rejects gives false and 0 without trying a
                    // conversion.
                    result = 0;
                    return false;
                }
                result = Convert.ToDouble(valueToCheck);
                return true;
            }
            catch
            {
                result = 0;
                return false;
            }
        }

        #endregion Functions

        /// <summary>
        /// Forwards a quantity and price calculation to the grid view, but only when the view's
        /// name is "BESTBUYSELL".
        /// </summary>
        public void CalculateQuantityPrice(string BuySellForm)
        {
            if (_bestBuySell.MarketPictureViewname == null)
            {
                // A null view name is replaced with an empty string so the Equals test below
                // cannot throw. That empty name then skips the calculation.
                _bestBuySell.MarketPictureViewname = string.Empty;
            }

            if (_bestBuySell.MarketPictureViewname.Equals("BESTBUYSELL"))
            {
                _bestBuySell.CalculateMPQtyPrice(BuySellForm);
            }
        }

        #region interface function
        
        /// <summary>
        /// Returns the grid's selected item as an IPacket; the "as" cast gives null when the item
        /// is null or is not an IPacket.
        /// </summary>
        public IPacket GetSelectedPacket()
        {
            return this._bestBuySell.GetSelectedItem() as IPacket;
        }
        #endregion
    }
}
