/*
 * Shows the live picture of one scrip: a best bid and offer grid, labelled figures, a caption
 * built from the instrument, and label layouts that depend on the exchange. InitialiseView creates
 * the two views the rest depends on, the grid view _bestBuySell and the field view
 * _marketPictureView, and binds each figure label to a field. SetCaption and
 * EnableOrDisableControls read the exchange and instrument type, change only captions, texts and
 * visibility, and swallow any exception. IsNumber, CalculateQuantityPrice and GetSelectedPacket
 * all use _bestBuySell, so InitialiseView has to run first. Before that, IsNumber falls back to a
 * plain conversion and the other two throw.
 */
namespace EltaDor.UI.Forms.Market
{
    #region USING DIRECTIVES

    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using EltaDor.CustomControls;
    using EltaDor.DataFeed;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Views;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Forms.Orders;
    using EltaDor.UI.Forms.Trade;
    using EltaDor.UI.ObjectStore;
    using EltaDor.UI.Utility;
    using EltaDor.Utility;
    using EltaDor.Utility.Enums;
    using Syncfusion.Windows.Forms.Tools;

    #endregion

    /// <summary>
    /// Class To display The MarketPicture.
    /// </summary>
    public partial class MarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        #region PRIVATE METHODS

        /// <summary>
        /// Initialise View for market picture
        /// </summary>
        private void InitialiseView()
        {
            // Opened from the dashboard, the window hides its control panel and shows only the
            // figures.
            if (_IsThisOpenFromDashBoard)
            {
                // Only the control panel is hidden. The grid view and all the label bindings below
                // are still set up, so the figures keep their bindings in dashboard mode.
                pnlControls.Visible = false;
            }
            // The "MP" and "BESTBIDOFFER" strings identify this grid view to VirtualGridDataView.
            _bestBuySell = new VirtualGridDataView(grdBidOfferInfo, ctxtMenuMarketPicture, "MP", "BESTBIDOFFER");
            // White background, blue text and solid borders. Row headers are off, the grid view's
            // own grid display is off, and columns cannot be moved by the user.
            _bestBuySell.BackGroundColor = System.Drawing.Color.White;
            _bestBuySell.ForeGroundColor = System.Drawing.Color.Blue;
            _bestBuySell.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            _bestBuySell.CanShowRowHeader = false;
            _bestBuySell.CanSelectDeactiveGrid = true;
            _bestBuySell.ShowGrid = false;
            _bestBuySell.CanMoveColumn = false;


            // The view is assigned as the grid's data source only after its display settings are
            // in place.
            this.grdBidOfferInfo.DataSource = _bestBuySell;
            // The first five rows and first three columns stay fixed while the grid scrolls.
            this.grdBidOfferInfo.Model.Rows.FrozenCount = 5;
            // Freezing rows and columns depends on the Model, which the grid has once the data
            // source is assigned above.
            this.grdBidOfferInfo.Model.Cols.FrozenCount = 3;

            // The field view has to exist before the AddControl calls below. It receives the
            // "MARKETPICTURE" name and this form.
            _marketPictureView = new MarketPictureView("MARKETPICTURE", this);
            // When the preference is set, the plain value and BPL labels are shown and the
            // chart-side copies are hidden. When it is not set, the reverse applies.
            if (PreferencesController.ViewChartInMarketPicture)
            {
                // Chart preference on: the chart-side BPL and net labels are hidden.
                lblBPLChart.Visible = false;
                lblBPLValueChart.Visible = false;
                lblNetChart.Visible = false;
                lblNetValueChart.Visible = false;
                label1.Visible = true;
                lblBplValue.Visible = true;
                lblValue.Visible = true;
                lblValueData.Visible = true;
            }
            else

            {
                // Chart preference off: the chart-side BPL and net labels carry the figures and
                // the plain labels are hidden.
                lblBPLChart.Visible = true;
                lblBPLValueChart.Visible = true;
                lblNetChart.Visible = true;
                lblNetValueChart.Visible = true;
                label1.Visible = false;
                lblBplValue.Visible = false;
                lblValue.Visible = false;
                lblValueData.Visible = false;


            }
            // Each AddControl pairs a FieldEnum value, cast to int, with the control that shows
            // it. Every label is registered whatever the chart preference, so hidden labels stay
            // bound as well.
            _marketPictureView.AddControl((int)FieldEnum.LTQ, lblLTQValue);
            _marketPictureView.AddControl((int)FieldEnum.LTT, lblLTTValue);
            _marketPictureView.AddControl((int)FieldEnum.VOL, lblVolValue);
            // VALUE, and BPL below, are each bound to two labels, one per layout, so whichever
            // pair is visible receives the updates.
            _marketPictureView.AddControl((int)FieldEnum.VALUE, lblValueData);
            _marketPictureView.AddControl((int)FieldEnum.VALUE, lblNetValueChart);
            _marketPictureView.AddControl((int)FieldEnum.ATP, lblATPValue);
            _marketPictureView.AddControl((int)FieldEnum.PERCENT, lblPercentValue);
            _marketPictureView.AddControl((int)FieldEnum.OPEN, lblOpenValue);
            _marketPictureView.AddControl((int)FieldEnum.HIGH, lblHighValue);
            _marketPictureView.AddControl((int)FieldEnum.LOW, lblLowValue);
            _marketPictureView.AddControl((int)FieldEnum.CLOSE, lblCloseValue);
            _marketPictureView.AddControl((int)FieldEnum.WK_HIGH, lbl52WHValue);
            _marketPictureView.AddControl((int)FieldEnum.WK_LOW, lbl52WLvalue);
            _marketPictureView.AddControl((int)FieldEnum.DPR, lblDPRValue);
            _marketPictureView.AddControl((int)FieldEnum.QTY, lblQtyValue);
            _marketPictureView.AddControl((int)FieldEnum.VALUEINLAC, lblValueInLacsData);
            _marketPictureView.AddControl((int)FieldEnum.GAINLOSS, lblGainLossValue);
            _marketPictureView.AddControl((int)FieldEnum.BPL, lblBplValue);
            _marketPictureView.AddControl((int)FieldEnum.BPL, lblBPLValueChart);
            _marketPictureView.AddControl((int)FieldEnum.MTM, lblMTMPosValue);
            // The total buy and sell order number fields are bound to the labels named for total
            // quantities.
            _marketPictureView.AddControl((int)FieldEnum.TOTBUYORDNUM, lblTotalBuyQuantity);
            _marketPictureView.AddControl((int)FieldEnum.TOTSELLORDNUM, lblTotalSellQuantity);
            _marketPictureView.AddControl((int)FieldEnum.OI, lblOIValue);
            _marketPictureView.AddControl((int)FieldEnum.OIPERCHNG, lblPercentOIValue);
            // The trend indicator is a picture box, not a label, registered under the same
            // AddControl call.
            _marketPictureView.AddControl((int)FieldEnum.MKTIND, picTrendIndicator);
            // LASTTRADETIME is a separate field from LTT above, and each has its own label.
            _marketPictureView.AddControl((int)FieldEnum.LASTTRADETIME, lblLastUpdateTimeValue);
            _marketPictureView.AddControl((int)FieldEnum.MKTTYPE, lblMarketType);
            _marketPictureView.AddControl((int)FieldEnum.PRCNG, lblChangeValue);
            _marketPictureView.AddControl((int)FieldEnum.MKTWI, lblM2MValue);
            _marketPictureView.AddControl((int)FieldEnum.VOLINLOT, lblVolInLotValue);
            // The pending buy and sell quantities are registered through this form's fields like
            // the other labels.
            _marketPictureView.AddControl((int)FieldEnum.PENDINGBUYQTY, this.lblPendingBuyQty);
            _marketPictureView.AddControl((int)FieldEnum.PENDINGSELLQTY, this.lblPendingSellQty);
            // TODAYCLOSE has its own label, separate from CLOSE, which goes to lblCloseValue.
            _marketPictureView.AddControl((int)FieldEnum.TODAYCLOSE, lblTodayCloseValue);
        }

        /// <summary>
        /// Set the headertext as the caption of MarketPicture.
        /// </summary>
        /// <param name="exchange">Current Exchange</param>
        /// <param name="InstrumentType">Instrument Type</param>
        /// <param name="InstrumentName">InstrumentName</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="Series">Series</param>
        /// <param name="ExpiryDate">Expiry Date</param>
        /// <param name="StrikePrice">Strike Price</param>
        /// <param name="OptionType">Option Type</param>
        private void SetCaption(string exchange, string InstrumentType, string InstrumentName, string Symbol, string Series, string ExpiryDate, string StrikePrice, string OptionType)
        {
            // Every step sits inside one try with an empty catch. Any exception, such as a null
            // argument reaching Equals or StartsWith, ends the method silently and leaves the
            // caption as far as it had been built.
            try
            {
                // The caption and the month labels are reset on every call, so nothing from the
                // previous instrument stays visible. This matters for exchanges no branch handles,
                // such as NCDEX, which end up with only the suffix.
                this.Text = "";
                lblFarMonth.Visible = false;
                lblFarMonthValue.Visible = false;
                lblNearMonth.Visible = false;
                lblNearMonthValue.Visible = false;
                // The switch near the end always replaces this empty value with one of the two
                // suffixes.
                string strQtyInLotOrTrdValue = string.Empty;

                // A numeric strike is shown with two decimals, for example "2500" becomes
                // "2500.00". A value that is not numeric is kept as it was passed in.
                double strikePrice;
                if (IsNumber(StrikePrice, out strikePrice))
                {
                    // The "0.00" format uses the current culture's decimal separator, so the
                    // formatted strike follows the machine's settings.
                    StrikePrice = strikePrice.ToString("0.00");
                }

                // These exchange names are compared case-sensitively. "OFSNSE" is captioned the
                // same way as NSE and BSE.
                if (exchange.Equals(ExchangeType.BSE.ToString()) || exchange.Equals(ExchangeType.NSE.ToString()) || exchange.Equals("OFSNSE"))
                {
                    #region NSE/BSE
                    // Instrument types are matched by prefix, so any type starting with COM, FUT
                    // or OPT takes that branch. The order of the tests decides which branch wins.
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.COM.ToString()))
                    {
                        // Without a long name, the caption is only the form name, in every
                        // exchange branch.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            // _formName and the rest of the caption are joined with no separator
                            // added here.
                            this.Text = this._formName;
                        }
                        else
                        {
                            // For a COM instrument with _longName "ABC" and Series "EQ", the
                            // caption becomes _formName followed by "ABC EQ".
                            this.Text = this._formName + _longName + " " + Series;
                        }

                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FUT.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            // The expiry is passed through
                            // DateFormatUtility.ConvertRequiredDateFmt with the "ddMMMyyyy" format
                            // and appended after the instrument name and long name.
                            this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            // Options append the strike, already formatted to two decimals above,
                            // and the option type after the expiry.
                            this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice + " " + OptionType;
                        }
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        // Types starting with "S" that did not match COM, FUT or OPT first get a
                        // caption built like a future.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }

                        // This check upper-cases the symbol, so "~s:" and "~S:" both match here.
                        // The NFO, MCX, COMNSE and forex branches below test only the lower-case
                        // "~s:".
                        if (Symbol.ToUpper().Contains("~S:"))
                        {
                            // All four month labels are shown together, because the block at the
                            // top hid them for every call.
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;

                            // A symbol such as "X~s:ABC-DEF" splits on ':' and '-' into ["X~s",
                            // "ABC", "DEF"]. Index 1 is the near month and index 2 is the far
                            // month.
                            string[] farCurNearMonths = Symbol.Split(new char[] { ':', '-' });
                            // Symbol contains ':' here, so Split returns at least two parts and
                            // index 1 always exists.
                            lblNearMonthValue.Text = farCurNearMonths[1];
                            // A symbol with no third part leaves the far-month label empty.
                            lblFarMonthValue.Text = farCurNearMonths.Length > 2 ? farCurNearMonths[2] : string.Empty;
                        }
                    }
                    #endregion
                }
                // This test starts a new if/else-if chain instead of continuing the NSE/BSE one
                // above, so the NFO, MCX, COMNSE and CDNSE branches below are tested only when the
                // exchange is not NSEAU or BSEAU. It upper-cases the exchange first, while the
                // other branches compare the exact case.
                if (exchange.ToUpper().Equals("NSEAU") || exchange.ToUpper().Equals("BSEAU"))
                {
                    #region NSEAU/ BSEAU
                    // NSEAU and BSEAU build captions like NSE and BSE for COM, FUT and OPT, but
                    // have no "S" branch and no month labels.
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.COM.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + _longName + " " + Series;
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FUT.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice + " " + OptionType;
                        }
                    }
                    #endregion
                }
                else if (exchange.Equals(ExchangeType.NFO.ToString()))
                {
                    #region NFO

                    // Declared for the whole NFO block, but only the "S" branch assigns and reads
                    // it.
                    string[] farCurNearMonths;

                    // Unlike NSE and BSE, an NFO COM caption leaves out the series.
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.COM.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + _longName;
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FUT.ToString()) || InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        // FUT and OPT share one caption here, with no strike price or option type.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith("C"))
                    {
                        // COM is tested earlier, so only types that start with "C" but not with
                        // COM reach this branch.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + InstrumentName + " " + _longName;
                        }
                    }
                    else if (InstrumentType.StartsWith("IN"))
                    {
                        // Types starting with "IN" show only the long name, after a space, with no
                        // instrument name or expiry.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + " " + _longName;
                        }
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        // The "S" branch is tested last, so a type starting with COM, FUT, OPT, C
                        // or IN never reaches it.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }


                        // This test is case-sensitive, so a symbol holding "~S:" sets no month
                        // labels on NFO.
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;

                            // As in the NSE branch, index 2 is read only when a third part
                            // exists.
                            farCurNearMonths = Symbol.Split(new char[] { ':', '-' });
                            // As above, the ':' in "~s:" guarantees at least two parts, so index 1
                            // is always present.
                            lblNearMonthValue.Text = farCurNearMonths[1];
                            lblFarMonthValue.Text = farCurNearMonths.Length > 2 ? farCurNearMonths[2] : string.Empty;
                        }
                    }

                    #endregion
                }
                else if (exchange.Equals("MCX"))
                {
                    #region MCX
                    // MCX starts with the same COM test as NFO, but checks OPT before FUT and
                    // guards both with an expiry check.
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.COM.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + _longName;
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        // When ExpiryDate is null, the caption stays empty and ends up holding
                        // only the lot or quantity suffix.
                        if (ExpiryDate != null)
                        {
                            // A present expiry with an empty _longName still yields just the form
                            // name.
                            if (string.IsNullOrEmpty(_longName))
                            {
                                this.Text = this._formName;
                            }
                            else
                            {
                                this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                            }
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FUT.ToString()))
                    {
                        // FUT is guarded the same way: a null ExpiryDate leaves the caption empty.
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                            {
                                this.Text = this._formName;
                            }
                            else
                            {
                                this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                            }
                        }
                    }
                    else if (InstrumentType.StartsWith("C"))
                    {
                        // On MCX, types starting with "C" but not COM get the instrument name and
                        // long name with no expiry.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + InstrumentName + " " + _longName;
                        }
                    }
                    else if (InstrumentType.StartsWith("IN"))
                    {
                        // Types starting with "IN" show only a space and the long name after the
                        // form name.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + " " + _longName;
                        }
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        // The expiry check covers only the caption. The month labels below are set
                        // even when ExpiryDate is null.
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                            {
                                this.Text = this._formName;
                            }
                            else
                            {
                                this.Text = this._formName + InstrumentName + " " + _longName + " " +
                                        DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate,
                                                                             "ddMMMyyyy",
                                                                             false);
                            }
                        }
                        // Case-sensitive match, as in the NFO branch.
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;

                            string[] farCurNearMonths = Symbol.Split(new char[] { ':', '-' });
                            lblNearMonthValue.Text = farCurNearMonths[1];
                            lblFarMonthValue.Text = farCurNearMonths.Length > 2 ? farCurNearMonths[2] : string.Empty;
                        }
                    }
                    #endregion
                }
                else if (exchange.Equals("COMNSE") || exchange.Equals("COMBSE"))
                {
                    #region COMNSE
                    // COMNSE and COMBSE are handled with exactly the same rules as MCX.
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.COM.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + _longName;
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        // A null ExpiryDate leaves the caption empty, so only the lot suffix is
                        // shown.
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                            {
                                this.Text = this._formName;
                            }
                            else
                            {
                                this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                            }
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FUT.ToString()))
                    {
                        // Same null-expiry guard for futures.
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                            {
                                this.Text = this._formName;
                            }
                            else
                            {
                                this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);

                            }
                        }
                    }
                    else if (InstrumentType.StartsWith("C"))
                    {
                        // Types starting with "C" but not COM show the instrument name and long
                        // name.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + InstrumentName + " " + _longName;
                        }
                    }
                    else if (InstrumentType.StartsWith("IN"))
                    {
                        // Types starting with "IN" show only a space and the long name.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + " " + _longName;
                        }
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        // As on MCX, the expiry check does not stop the month labels below.
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                            {
                                this.Text = this._formName;
                            }
                            else
                            {
                                this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                            }
                        }
                        // Case-sensitive "~s:" test, so "~S:" leaves the month labels hidden here.
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;

                            // The split gives at least two parts because the symbol contains ':'.
                            string[] farCurNearMonths = Symbol.Split(new char[] { ':', '-' });
                            lblNearMonthValue.Text = farCurNearMonths[1];
                            lblFarMonthValue.Text = farCurNearMonths.Length > 2 ? farCurNearMonths[2] : string.Empty;
                        }
                    }
                    #endregion
                }
                else if (exchange.Equals("CDNSE") || exchange.Equals("CDBSE") || exchange.Equals("MCXSX"))
                {
                    #region FOREX,MCXSX
                    // CDNSE, CDBSE and MCXSX have no COM, C or IN branches. Those types end with
                    // only the suffix, and the FUT and OPT captions here have no null-expiry
                    // guard.
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.FUT.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.OPT.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            // The option caption matches the NSE one: name, long name, expiry,
                            // strike and option type.
                            this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice + " " + OptionType;
                        }

                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        // Types starting with "S" get the future-style caption before the month
                        // check.
                        if (string.IsNullOrEmpty(_longName))
                        {
                            this.Text = this._formName;
                        }
                        else
                        {
                            this.Text = this._formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;

                            // The split yields at least two parts, so index 1 exists.
                            string[] farCurNearMonths = Symbol.Split(new char[] { ':', '-' });
                            lblNearMonthValue.Text = farCurNearMonths[1];
                            lblFarMonthValue.Text = farCurNearMonths.Length > 2 ? farCurNearMonths[2] : string.Empty;
                        }
                    }
                    #endregion
                }

                // MCX, NCDEX, MCXSX, COMBSE and COMNSE show figures in lots, and every other
                // exchange shows them in quantity. This suffix is added even when no branch above
                // set a caption.
                switch (exchange)
                {
                    case "MCX":
                    case "NCDEX":
                    case "MCXSX":
                    case "COMBSE":
                    case "COMNSE":
                        strQtyInLotOrTrdValue = " ( in Lot ) ";
                        break;
                    default:
                        strQtyInLotOrTrdValue = " ( in Quantity ) ";
                        break;
                }
                // A caption "X" becomes "X ( in Lot ) ", with a trailing space. When no branch set
                // a caption, Text is just " ( in Quantity ) " or " ( in Lot ) ".
                this.Text = this.Text + strQtyInLotOrTrdValue;

                // The "[OutSide]" marker from HeaderText is carried into the rebuilt caption once.
                // The StartsWith test stops it from being doubled, and Trim drops the leading
                // space left when the caption is empty.
                if (this.HeaderText.StartsWith("[OutSide]") && (!this.Text.ToString().StartsWith("[OutSide]")))
                {
                    // With HeaderText starting "[OutSide]" and Text " ( in Lot ) ", Trim removes
                    // both outer spaces and the result is "[OutSide] ( in Lot )".
                    this.Text = "[OutSide] " + this.Text.Trim();
                }

            }
            catch { }
        }


        /// <summary>
        /// Method To disaable or enable the controls.
        /// </summary>
        /// <param name="exchange">Exchange</param>
        /// <param name="instrumentType">Instrument Type</param>
        /// <param name="series">Series</param>
        private void EnableOrDisableControls(string exchange, string instrumentType, string series)
        {
            // Each branch sets only some of the labels, so any label a branch does not touch keeps
            // the state left by the previous call.
            try
            {
                // Only this first branch checks the exchange for null. A null exchange falls
                // through to the Equals calls below, and the catch swallows the resulting
                // exception, so no field visibility changes.
                if (exchange != null && (exchange.Equals(ExchangeType.NSE.ToString()) || exchange.Equals(ExchangeType.BSE.ToString())))
                {
                    // The "DF" series of a COM instrument is laid out like a derivative, with open
                    // interest shown and the 52-week range hidden.
                    if (instrumentType != null && (instrumentType.Equals(InstrumentType.COM.ToString()) && series == "DF"))
                    {
                        this.lbl52WH.Visible = false;
                        this.lbl52WHValue.Visible = false;
                        this.lbl52WL.Visible = false;
                        this.lbl52WLvalue.Visible = false;
                        this.lblOI.Visible = true;
                        this.lblOIValue.Visible = true;
                        this.lblPercentOIValue.Visible = true;
                        this.lblPercentOI.Visible = true;
                        this.lblDPR.Visible = true;
                        this.lblDPRValue.Visible = true;
                        this.lblVolInLotValue.Visible = false;
                        this.lblVolInLot.Visible = false;
                        // The 52-week texts are written back here because the MCX branch renames
                        // these labels to "Life L:" and "Life H:" and the S branch clears them.
                        this.lbl52WL.Text = "52Wk L:";
                        this.lbl52WH.Text = "52Wk H:";
                    }
                    else if (instrumentType != null && (instrumentType.Equals(InstrumentType.COM.ToString())))
                    {
                        // A plain COM instrument shows the 52-week range and hides both open
                        // interest figures.
                        this.lbl52WH.Visible = true;
                        this.lbl52WHValue.Visible = true;
                        this.lbl52WL.Visible = true;
                        this.lbl52WLvalue.Visible = true;
                        this.lblOI.Visible = false;
                        this.lblOIValue.Visible = false;
                        this.lblPercentOI.Visible = false;
                        this.lblPercentOIValue.Visible = false;
                        this.lblDPR.Visible = true;
                        this.lblDPRValue.Visible = true;
                        this.lblVolInLotValue.Visible = false;
                        this.lblVolInLot.Visible = false;
                        this.lbl52WL.Text = "52Wk L:";
                        this.lbl52WH.Text = "52Wk H:";
                    }
                    else if (instrumentType != null && ((instrumentType.Equals(InstrumentType.FUT.ToString()) || instrumentType.Equals(InstrumentType.OPT.ToString()))))
                    {
                        // Here instrument types are compared whole with Equals, not by prefix as
                        // in SetCaption. A type that only starts with FUT or OPT falls to the last
                        // branch, and this is the only NSE/BSE branch that shows volume in lots.
                        this.lbl52WH.Visible = false;
                        this.lbl52WHValue.Visible = false;
                        this.lbl52WL.Visible = false;
                        this.lbl52WLvalue.Visible = false;
                        this.lblOI.Visible = true;
                        this.lblOIValue.Visible = true;
                        this.lblPercentOI.Visible = true;
                        this.lblPercentOIValue.Visible = true;
                        this.lblDPR.Visible = true;
                        this.lblDPRValue.Visible = true;
                        this.lblVolInLotValue.Visible = true;
                        this.lblVolInLot.Visible = true;
                        this.lbl52WL.Text = "52Wk L:";
                        this.lbl52WH.Text = "52Wk H:";
                    }
                    else if (instrumentType != null && instrumentType.Equals("S"))
                    {
                        // The "S" type hides the 52-week values and clears their captions, but
                        // leaves the caption labels' visibility, open interest and DPR as they
                        // were.
                        this.lblVolInLotValue.Visible = false;
                        this.lblVolInLot.Visible = false;
                        this.lbl52WLvalue.Visible = false;
                        this.lbl52WHValue.Visible = false;
                        this.lbl52WL.Text = "";
                        this.lbl52WH.Text = "";
                    }

                    else
                    {
                        // Any other NSE/BSE type hides only the volume in lots and restores the
                        // 52-week texts.
                        this.lblVolInLotValue.Visible = false;
                        this.lblVolInLot.Visible = false;
                        this.lbl52WL.Text = "52Wk L:";
                        this.lbl52WH.Text = "52Wk H:";
                    }
                }
                else if (exchange.Equals("MCX") || exchange.Equals("MCXSX"))
                {
                    // MCX and MCXSX show open interest but hide its percentage change. DPR
                    // visibility is left as it was.
                    this.lbl52WH.Visible = true;
                    this.lbl52WHValue.Visible = true;
                    this.lbl52WL.Visible = true;
                    this.lbl52WLvalue.Visible = true;
                    this.lblPercentOIValue.Visible = false;
                    this.lblPercentOI.Visible = false;
                    this.lblVolInLotValue.Visible = false;
                    this.lblVolInLot.Visible = false;
                    // MCX and MCXSX reuse the 52-week labels to show the life high and low.
                    this.lbl52WL.Text = "Life L:"; ;
                    this.lbl52WH.Text = "Life H:";
                    this.lblOI.Visible = true;
                    this.lblOIValue.Visible = true;
                }
                else if (exchange.Equals("NCDEX"))
                {
                    // NCDEX shows open interest but does not touch the 52-week labels' visibility.
                    this.lblOI.Visible = true;
                    this.lblOIValue.Visible = true;
                    this.lblVolInLotValue.Visible = false;
                    this.lblVolInLot.Visible = false;
                    this.lbl52WL.Text = "52Wk L:";
                    this.lbl52WH.Text = "52Wk H:";
                }
                else
                {
                    // Every other exchange, including NFO and the currency exchanges, only hides
                    // the volume in lots and resets the 52-week texts.
                    this.lblVolInLotValue.Visible = false;
                    this.lblVolInLot.Visible = false;
                    this.lbl52WL.Text = "52Wk L:";
                    this.lbl52WH.Text = "52Wk H:";
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns true with the parsed value, or false with result set to 0. Any exception is
        /// turned into false.
        /// </summary>
        private bool IsNumber(string valueToCheck, out double result)
        {
            try
            {
                // Once the grid view exists, its IsNumber gate decides first. Before that, the
                // bare conversion decides, which turns a null string into 0 and returns true.
                if (_bestBuySell != null)
                {
                    // Once the grid view exists, its IsNumber test decides before any conversion
                    // is attempted.
                    if (_bestBuySell.IsNumber(valueToCheck))
                    {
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
                // Any conversion failure, such as a FormatException or an OverflowException, ends
                // here with result 0.
                result = 0;
                return false;
            }
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// The price and quantity are calculated only when the grid view is named "BESTBUYSELL".
        /// For any other name this call does nothing.
        /// </summary>
        public void CalculateQuantityPrice(string BuySellForm)
        {


            // A null view name is replaced with an empty string so the Equals call below cannot
            // throw. The replacement stays on the view.
            if (_bestBuySell.MarketPictureViewname == null)
            {
                // _bestBuySell is dereferenced before this point, so calling this method before
                // InitialiseView throws instead of reaching the name check.
                _bestBuySell.MarketPictureViewname = string.Empty;
            }
            // The comparison is exact and case-sensitive, so "bestbuysell" does not trigger the
            // calculation.
            if (_bestBuySell.MarketPictureViewname.Equals("BESTBUYSELL"))
            {
                // BuySellForm is passed on unchanged to the grid view's calculation.
                _bestBuySell.CalculateMPQtyPrice(BuySellForm);
            }
        }

        /// <summary>
        /// This returns null when nothing is selected or the selected item is not an IPacket. It
        /// throws if InitialiseView has not yet created the view.
        /// </summary>
        public IPacket GetSelectedPacket()
        {
            // The "as" cast gives null for a selection that is not an IPacket instead of throwing.
            return _bestBuySell.GetSelectedItem() as IPacket;
        }
        #endregion

    }
}
