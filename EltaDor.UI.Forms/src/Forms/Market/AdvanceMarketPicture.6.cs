/*
 * Sets up and drives the scrip market-picture form. InitialiseView builds the best bid/offer grid
 * view, may hide report tabs depending on a preference, and registers value labels with a
 * MarketPictureView under numeric keys before applying a named layout. SetCaption builds the
 * window title from the exchange, instrument type and contract details, shows near/far month
 * labels for spread symbols, and appends a lot-or-quantity suffix. EnableOrDisableControls
 * switches which statistic labels are visible for each exchange and instrument. IsNumber,
 * CalculateQuantityPrice and GetSelectedPacket all work through the _bestBuySell field, so
 * InitialiseView has to run before the last two are called.
 */
namespace EltaDor.UI.Forms.Market
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using EltaDor.CustomControls;
    using EltaDor.DataFeed;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Enums;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Views;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Utility;
    using EltaDor.Utility.Enums;
    using EltaDor.Utility.Logging;
    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms.Tools;
    using InstrumentTypes = EltaDor.Utility.Enums.InstrumentType;

    /// <summary>
    /// Market Picture Form Class
    /// </summary>
    public partial class AdvanceMarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        /// <summary>
        /// This method will be used to InitialiseView of this form
        /// </summary>
        private void InitialiseView()
        {
            // The grid data view is created once here and kept in _bestBuySell. IsNumber,
            // CalculateQuantityPrice and GetSelectedPacket all read this field afterwards.
            _bestBuySell = new VirtualGridDataView(grdBidOfferInfo, ctxtMenuMarketPicture, "MP", "BESTBIDOFFER");

            _bestBuySell.BackGroundColor = Color.White;
            _bestBuySell.ForeGroundColor = Color.Blue;
            _bestBuySell.DefaultGridBorderStyle = GridBorderStyle.Solid;
            _bestBuySell.CanShowRowHeader = false;
            _bestBuySell.CanSelectDeactiveGrid = true;
            _bestBuySell.ShowGrid = false;
            _bestBuySell.CanMoveColumn = false;

            // The grid is bound to the view only after the view's display options are set. The
            // frozen counts that follow pin the first 5 rows and the first 3 columns so they stay
            // in place when the grid scrolls.
            grdBidOfferInfo.DataSource = _bestBuySell;
            grdBidOfferInfo.Model.Rows.FrozenCount = 5;
            grdBidOfferInfo.Model.Cols.FrozenCount = 3;
            // The view is created with this form, and the AddControl calls below fill it with the
            // controls it writes values into.
            _marketPictureView = new MarketPictureView("MARKETPICTURE", this);

            // When this preference is on, some report tabs are hidden. Any exception is logged and
            // swallowed, so the control registrations and the layout call below still run.
            if (PreferencesController.F6WithOutMarketAnalysisData )
            {
                try
                {
                    // The count is taken once. Hiding a tab only clears TabVisible and does not
                    // remove the page, so the count and the indexes stay valid for the whole loop.
                    int TabCount = tabControlAdvReports.TabPages.Count;


                    for (int i = 0; i < TabCount; i++)
                    {
                        // Index 0 is skipped, so the first tab page is never hidden, whatever its
                        // name is.
                        if (!i.Equals(0))
                        {

                            // Controls.Owner of a tab page's control collection is the page
                            // itself, so this compares the page's own name against the five listed
                            // names.
                            if (tabControlAdvReports.TabPages[i].Controls.Owner.Name.Equals("tabPageAdvStockHistory")
                                || tabControlAdvReports.TabPages[i].Controls.Owner.Name.Equals("tabPageAdvFinancialData")
                                || tabControlAdvReports.TabPages[i].Controls.Owner.Name.Equals("tabPageAdvNews")
                                || tabControlAdvReports.TabPages[i].Controls.Owner.Name.Equals("tabPageAdvCompareStock")
                                || tabControlAdvReports.TabPages[i].Controls.Owner.Name.Equals("tabPageAdvCompanyResult")

                                )
                            {

                                // Matching pages are hidden rather than removed, so they can still
                                // be reached by index later.
                                tabControlAdvReports.TabPages[i].TabVisible=false;
                            }
                        }

                    }

                }
                catch (Exception ex)
                {
                    // The failure is only logged. Any tabs already hidden before the exception
                    // stay hidden.
                    ErrorLogger.HandleError(strMessageString + "FormClosing", ex, "");
                }
            }


            /*setting data by controlName*/

            _marketPictureView.AddControl(73, lblLTQValue);
            // Each AddControl call pairs a numeric key with the control that shows that value. The
            // keys are used exactly as written here.
            _marketPictureView.AddControl(21, lblLTTValue);
            _marketPictureView.AddControl(878, lblVolValue);


        
            _marketPictureView.AddControl(825, lblValueData);
            _marketPictureView.AddControl(26, lblATPValue);
            _marketPictureView.AddControl(25, lblPercentValue);
            _marketPictureView.AddControl(29, lblOpenValue);
            _marketPictureView.AddControl(27, lblHighValue);
            _marketPictureView.AddControl(28, lblLowValue);
            _marketPictureView.AddControl(30, lblCloseValue);
            _marketPictureView.AddControl(861, lbl52WHValue);
            _marketPictureView.AddControl(862, lbl52WLvalue);
            _marketPictureView.AddControl(22, lblDPRValue);
            _marketPictureView.AddControl(826, lblQtyValue);
            _marketPictureView.AddControl(879, lblValueInLacsData);
            _marketPictureView.AddControl(827, lblGainLossValue);
            _marketPictureView.AddControl(828, lblMTMPosValue);
          
            _marketPictureView.AddControl(31, lblTotalBuyQuantity);
            _marketPictureView.AddControl(32, lblTotalSellQuantity);
            _marketPictureView.AddControl(33, lblOIValue);
            _marketPictureView.AddControl(1102, lblPercentOIValue);
            // The trend picture box is registered through the same call as the labels.
            _marketPictureView.AddControl(20, picTrendIndicator);
            _marketPictureView.AddControl(34, lblLastUpdateTimeValue);
            _marketPictureView.AddControl(2, lblMarketType);
            _marketPictureView.AddControl(36, lblChangeValue);
            _marketPictureView.AddControl(3062, lblM2MValue);
            _marketPictureView.AddControl(1104, lblVolInLotValue);
            _marketPictureView.AddControl(3190, lblTodayCloseValue);

            // The layout is applied only after every control has been registered with the view.
            applyLayout("SCRIPDASHBOARD");
        }


       

        /// <summary>
        /// Used to set the Caption of the MP Form
        /// </summary>
        /// <param name="exchange">exchange is matched to get the exchanageType</param>
        /// <param name="InstrumentType">Instrumentype is used to set Caption according to instType</param>
        /// <param name="InstrumentName">InstrumentName is used to set Caption</param>
        /// <param name="Symbol">Symbol is used to set Caption</param>
        /// <param name="Series">Series is used to set Caption</param>
        /// <param name="ExpiryDate">ExpiryDate is used to set Caption</param>
        /// /// <param name="StrikePrice">Strikeprice is used to set Caption</param>
        /// /// <param name="OptionType">OptionType is used to set Caption</param>
        private void SetCaption(string exchange, string InstrumentType, string InstrumentName, string Symbol, string Series, string ExpiryDate,
            string StrikePrice, string OptionType)
        {

            // The whole body is wrapped in a try with an empty catch. If any step throws, the
            // exception is swallowed and Text keeps whatever had been built so far, which can be
            // empty because Text is cleared first.
            try
            {
                // Text is cleared at the start. Any exchange or instrument that no branch below
                // handles therefore ends up with only the lot/quantity suffix as its title.
                this.Text = string.Empty;

                // The four spread labels are hidden on every call. Only the spread branches make
                // them visible again, so moving from a spread to a plain contract hides them.
                lblFarMonth.Visible = false;
                lblFarMonthValue.Visible = false;
                lblNearMonth.Visible = false;
                lblNearMonthValue.Visible = false;

                string CaptionWithLot = string.Empty;

                double result;

                // to check whether the strickprice is in Numeric
                if (IsNumber(StrikePrice, out result))
                {
                    // A numeric strike is rewritten with two decimals, for example "24500" becomes
                    // "24500.00". A value that is not numeric is kept as given.
                    StrikePrice = result.ToString("0.00");

                }
                // This group covers NSE, DEFAULT and OFSNSE. It is a separate if from the chain
                // that starts at the NSEAU/BSEAU test, and none of those later names can match
                // these, so nothing overwrites the title built here.
                if (exchange.Equals(ExchangeType.NSE.ToString()) || exchange.Equals(ExchangeType.DEFAULT.ToString()) || exchange.Equals("OFSNSE"))
                {

                    // Instrument types are matched by prefix, so any type that begins with EQ
                    // falls into this branch. Equity titles add the series after the long name.
                    if (InstrumentType.StartsWith(InstrumentTypes.EQ.ToString()))
                    {
                        this.Text = _formName + _longName + " " + Series;
                    }
                    else if (InstrumentType.StartsWith(InstrumentTypes.FU.ToString()))
                    {
                        // Futures titles are built as form name, instrument name, long name, then
                        // the expiry converted by DateFormatUtility with the ddMMMyyyy pattern.
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.
                                ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                    }
                    // for option exchange
                    else if (InstrumentType.StartsWith(InstrumentTypes.OP.ToString()))
                    {
                        // Options titles are the futures title followed by the two-decimal strike
                        // and the option type.
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.
                                ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice + " " + OptionType;
                    }
                    // for option indicies
                    else if (InstrumentType.StartsWith("S"))
                    {
                        // Types that begin with S get the futures-style title. A spread symbol
                        // then also fills in the month labels.
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.
                                   ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);

                        // This branch upper-cases the symbol before testing for "~S:", so either
                        // letter case matches here. The other exchange branches test for "~s:"
                        // against the symbol exactly as given.
                        if (Symbol.ToUpper().Contains("~S:"))
                        {

                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;

                            // this part of code we are writing for spread type(ie: in case of DEFAULT, NSE FUT)
                            string[] strSplits = Symbol.Split(':', '-');
                            // The symbol is split on both ':' and '-'. For example,
                            // "ABC~S:JAN-FEB" gives ["ABC~S", "JAN", "FEB"], so the near month is
                            // "JAN" and the far month is "FEB".
                            lblNearMonthValue.Text = strSplits[1];

                            // The far month is filled in only when a third part exists. Otherwise
                            // the far month label is shown empty.
                            lblFarMonthValue.Text = strSplits.Length > 2 ? strSplits[2] : string.Empty;


                        }

                    }

                }

                // NSEAU and BSEAU are compared after upper-casing, so their case does not matter.
                // Every exchange name in the rest of this chain is matched exactly.
                if (exchange.ToUpper().Equals("NSEAU") || exchange.ToUpper().Equals("BSEAU"))
                {

                    if (InstrumentType.StartsWith(InstrumentTypes.EQ.ToString()))
                    {
                        this.Text = _formName + _longName + " " + Series;
                    }
                    else if (InstrumentType.StartsWith(InstrumentTypes.FU.ToString()))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.
                                ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                    }
                    // for option exchange
                    else if (InstrumentType.StartsWith(InstrumentTypes.OP.ToString()))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.
                                ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice + " " + OptionType;
                    }
                }
                else if (exchange.Equals(ExchangeType.BSE.ToString()))
                {

                    if (InstrumentType.StartsWith(InstrumentTypes.EQ.ToString()))
                    {
                        // BSE equity titles are only the form name and the long name, with no
                        // series.
                        this.Text = _formName + _longName;
                    }
                    else if (InstrumentType.StartsWith(InstrumentTypes.FU.ToString()) || InstrumentType.StartsWith(InstrumentTypes.OP.ToString()))
                    {
                        // BSE futures and options share the expiry-only title. The strike and
                        // option type are not added.
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.
                                ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                    }
                    else if (InstrumentType.StartsWith("C"))
                    {
                        // Types that begin with C get the instrument name and the long name, with
                        // no expiry.
                        this.Text = _formName + InstrumentName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("IN"))
                    {
                        // Types that begin with IN get a space between the form name and the long
                        // name, and no instrument name.
                        this.Text = _formName + " " + _longName;
                    }
                    // for option indicies
                    else if (InstrumentType.StartsWith("S"))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.
                                   ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);

                        // This is a case-sensitive test, so an upper-case "~S:" in the symbol does
                        // not show the month labels for BSE.
                        if (Symbol.Contains("~s:"))
                        {

                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;

                            // this part of code we are writing for spread type(ie: in case of DEFAULT, NSE FUT)
                            string[] strSplits = Symbol.Split(':', '-');
                            // This branch and the ones like it below read index 2 only when a
                            // third part exists, as in the NSE branch.
                            lblNearMonthValue.Text = strSplits[1];
                            lblFarMonthValue.Text = strSplits.Length > 2 ? strSplits[2] : string.Empty;
                        }

                    }


                }
                else if (exchange.Equals("MCX"))
                {

                    if (InstrumentType.StartsWith(InstrumentTypes.EQ.ToString()))
                    {
                        this.Text = _formName + _longName;
                    }
                    else if (InstrumentType.StartsWith(InstrumentTypes.OP.ToString()))
                    {
                        // MCX options and futures titles are set only when ExpiryDate is not null.
                        // With a null expiry, Text stays empty and only the suffix is added.
                        if (ExpiryDate != null)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " " +
                           DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith(InstrumentTypes.FU.ToString()))
                    {
                        if (ExpiryDate != null)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " " +
                            DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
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
                    // for option indicies
                    else if (InstrumentType.StartsWith("S"))
                    {
                        // The S-type title also depends on a non-null expiry. The spread check
                        // below runs either way.
                        if (ExpiryDate != null)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " " +
                   DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                        if (Symbol.Contains("~s:"))
                        {

                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;

                            // this part of code we are writing for spread type(ie: in case of DEFAULT, NSE FUT)
                            string[] strSplits = Symbol.Split(':', '-');
                            lblNearMonthValue.Text = strSplits[1];
                            lblFarMonthValue.Text = strSplits.Length > 2 ? strSplits[2] : string.Empty;
                        }

                    }

                }
                else if (exchange.Equals("COMNSE") || exchange.Equals("COMBSE"))
                {

                    // COMNSE and COMBSE follow the same rules as MCX, including the null-expiry
                    // guards.
                    if (InstrumentType.StartsWith(InstrumentTypes.EQ.ToString()))
                    {
                        this.Text = _formName + _longName;
                    }
                    else if (InstrumentType.StartsWith(InstrumentTypes.OP.ToString()))
                    {
                        if (ExpiryDate != null)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " " +
                           DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith(InstrumentTypes.FU.ToString()))
                    {
                        if (ExpiryDate != null)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " " +
                            DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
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
                    // for option indicies
                    else if (InstrumentType.StartsWith("S"))
                    {
                        if (ExpiryDate != null)
                        {
                            this.Text = _formName + InstrumentName + " " + _longName + " " +
                   DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                        if (Symbol.Contains("~s:"))
                        {

                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;

                            // this part of code we are writing for spread type(ie: in case of DEFAULT, NSE FUT)
                            string[] strSplits = Symbol.Split(':', '-');
                            lblNearMonthValue.Text = strSplits[1];
                            lblFarMonthValue.Text = strSplits.Length > 2 ? strSplits[2] : string.Empty;
                        }

                    }

                }
                else if (exchange.Equals("CDNSE") || exchange.Equals("CDBSE") || exchange.Equals("MCXSX"))
                {

                    // CDNSE, CDBSE and MCXSX have no equity, C or IN branch, so those types leave
                    // Text empty before the suffix is added.
                    if (InstrumentType.StartsWith(InstrumentTypes.FU.ToString()))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.
                                ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                    }
                    else if (InstrumentType.StartsWith(InstrumentTypes.OP.ToString()))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.
                                ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice + " " + OptionType;
                    }
                    // for option indicies
                    else if (InstrumentType.StartsWith("S"))
                    {
                        this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.
                                ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);

                        if (Symbol.Contains("~s:"))
                        {

                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;

                            // this part of code we are writing for spread type(ie: in case of DEFAULT, NSE FUT)
                            string[] strSplits = Symbol.Split(':', '-');
                            lblNearMonthValue.Text = strSplits[1];
                            lblFarMonthValue.Text = strSplits.Length > 2 ? strSplits[2] : string.Empty;
                        }


                    }


                }

                // for lot caption
                switch (exchange)
                {
                    // The listed commodity exchanges get the "( in Lot )" suffix and every other
                    // exchange gets "( in Quantity )". NCDEX is in this list even though no title
                    // branch above handles it, so its title is the suffix alone.
                    case "MCX":
                    case "NCDEX":
                    case "MCXSX":
                    case "COMBSE":
                    case "COMNSE":

                        {
                            CaptionWithLot = " ( in Lot ) ";
                        } break;
                    default:
                        {
                            CaptionWithLot = " ( in Quantity ) ";
                        } break;
                }
                // The suffix is added even when no branch set a title.
                this.Text = this.Text + CaptionWithLot;

                // When HeaderText starts with "[OutSide]", that marker is put back at the front of
                // the rebuilt title. The StartsWith test stops it from being added twice, and Trim
                // removes leading spaces left from an empty title.
                if (HeaderText.StartsWith("[OutSide]") && !this.Text.ToString().StartsWith("[OutSide]"))
                {
                    this.Text = "[OutSide] " + this.Text.Trim();
                }
            

            }
            catch
            {
            }
        }

        /// <summary>
        /// Used to enable and disable lots in each exchange and InstrumentType
        /// </summary>
        /// <param name="exchange">exchange is Matched </param>
        /// <param name="instrumentType">instrumentType is Matched for disabling lots for each </param>
        /// <param name="series">series is Matched for disabling lots for each </param>
        private void EnableOrDisableControls(string exchange, string instrumentType, string series)
        {

            // The body is wrapped in an empty catch. A null exchange skips the first branch, then
            // throws on the first Equals call in the chain, which leaves every label as it was.
            try
            {
                // Visibility builds up across calls. Several branches below set only some of the
                // labels, so the rest keep whatever an earlier call gave them.
                if (exchange != null && (exchange.Equals(ExchangeType.DEFAULT.ToString()) || exchange.Equals(ExchangeType.NSE.ToString())))
                {
                    // Instrument types here are compared exactly, unlike SetCaption's prefix
                    // tests. An EQ instrument with series "DF" shows open interest and hides the
                    // 52-week values, which is the opposite of the other EQ series.
                    if (instrumentType != null && instrumentType.Equals(InstrumentTypes.EQ.ToString()) && series == "DF")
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
                    else if (instrumentType != null && instrumentType.Equals(InstrumentTypes.EQ.ToString()))
                    {
                        // For any other EQ series, the 52-week values are shown and the
                        // open-interest labels are hidden. The price-band label stays visible.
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
                    else if (instrumentType != null && (instrumentType.Equals(InstrumentTypes.FU.ToString()) || instrumentType.Equals(InstrumentTypes.OP.ToString())))
                    {
                        // Futures and options hide the 52-week values and show open interest,
                        // percent open interest and volume in lots.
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

                    // for Indices instrument 

                    else if (instrumentType != null && instrumentType.Equals("S"))
                    {
                        // An instrument type of exactly "S" hides only the lot volume and the
                        // 52-week value labels. It blanks the 52-week captions instead of hiding
                        // them.
                        lblVolInLotValue.Visible = false;
                        lblVolInLot.Visible = false;

                        lbl52WLvalue.Visible = false;
                        lbl52WHValue.Visible = false;

                        lbl52WL.Text = "";
                        lbl52WH.Text = "";
                    }
                    else
                    {
                        // Any other instrument type only hides the lot volume and resets the
                        // captions. Its other labels keep their previous visibility.
                        lblVolInLotValue.Visible = false;
                        lblVolInLot.Visible = false;
                        lbl52WL.Text = "52 Week Low :";
                        lbl52WH.Text = "52 Week High :";

                    }
                }
                else if (exchange.Equals("MCX") || exchange.Equals("MCXSX"))
                {
                    // MCX and MCXSX show the 52-week labels but rename them "Life Time Low :" and
                    // "Life Time High :". They show open interest but hide percent open interest.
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
                    // NCDEX only turns open interest on. The 52-week and percent-OI labels keep
                    // their previous visibility.
                    lblOI.Visible = true;
                    lblOIValue.Visible = true;


                    lblVolInLotValue.Visible = false;
                    lblVolInLot.Visible = false;
                    lbl52WL.Text = "52 Week Low :";
                    lbl52WH.Text = "52 Week High :";

                }
                else
                {
                    // Every remaining exchange only hides the lot volume and resets the 52-week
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

        /// <summary>
        /// Used to Check wheather the given value is in A Number or not 
        /// </summary>
        /// <param name="valueToCheck"> This is the Value which user suppies to convert to number</param>
        /// /// <param name="result"> This is the Converted Value of valueToCheck</param>
        /// <reTurns>Bool value</reTurns>
        private bool IsNumber(string valueToCheck, out double result)
        {
            try
            {
                if (_bestBuySell != null)
                {
                    if (_bestBuySell.IsNumber(valueToCheck))
                    {                      
                        
                        // The conversion can still throw after the check has passed. In that case
                        // the catch below returns false with a result of 0.
                        result = Convert.ToDouble(valueToCheck);
                        return true;
                    }
                    else
                    {
                        result = 0;
                        return false;
                    }
                }
                else
                {
                    result = Convert.ToDouble(valueToCheck);
                    return true;
                }
            }
            catch
            {
                // Every path has to assign the out parameter. A value that fails to convert always
                // comes back as 0 with false.
                result = 0;
                return false; // not a number
            }
        }

        /// <summary>
        /// Used to caluclate the Quantity for the price entered in the right click on Grid
        /// </summary>
        /// <param name="BuySellForm">BuySellForm is the Strring which is used to Call Buy and Sell Dialog form</param>
        public void CalculateQuantityPrice(string BuySellForm)
        {
            // A null view name is replaced with an empty string so the Equals call below cannot
            // throw. The calculation is forwarded only when the name is exactly "BESTBUYSELL".
            if (_bestBuySell.MarketPictureViewname == null)
            {
                _bestBuySell.MarketPictureViewname = string.Empty;
            }
            if (_bestBuySell.MarketPictureViewname.Equals("BESTBUYSELL"))
            {
                _bestBuySell.CalculateMPQtyPrice(BuySellForm);
            }
        }

        /// <summary>
        /// Gets the SelectedItem as IPacket
        /// </summary>
        /// <returns>IPacket</returns>
        public IPacket GetSelectedPacket()
        {
            // The as cast returns null when nothing is selected or when the selected item is not
            // an IPacket.
            return (_bestBuySell.GetSelectedItem() as IPacket);
        }
    }
}
