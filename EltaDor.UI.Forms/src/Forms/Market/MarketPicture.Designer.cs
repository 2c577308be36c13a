using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using Syncfusion.Windows.Forms.Grid;


namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// This class is used show the market picture
    /// </summary>
    public partial class MarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        #region Methods


        #region Private Methods

        /// <summary>
        /// Adding the controls to the market picture view
        /// </summary>
        private void InitialiseView()
        {
            if (_IsThisOpenFromDashBoard)
                pnlControls.Visible = false;
            
            // Intilaising the best buy sell
            _bestBuySell = new VirtualGridDataView(grdBidOfferInfo, ctxtMenuMarketPicture, "MP", "BESTBIDOFFER");
            _bestBuySell.BackGroundColor = Color.White;
            _bestBuySell.ForeGroundColor = Color.Blue;
            _bestBuySell.DefaultGridBorderStyle = GridBorderStyle.None;
            _bestBuySell.CanShowRowHeader = false;
            _bestBuySell.CanSelectDeactiveGrid = true;
            _bestBuySell.ShowGrid = false;
            _bestBuySell.CanMoveColumn = false;
            grdBidOfferInfo.DataSource = _bestBuySell;
            grdBidOfferInfo.Model.Rows.FrozenCount = 5;
            grdBidOfferInfo.Model.Cols.FrozenCount = 3;
            // Intialising the view that has to show all the necessary gainloss infromation
            _marketPictureView = new MarketPictureView("MARKETPICTURE", this);

            if (PreferencesController.ViewChartInMarketPicture)
            {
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
                lblBPLChart.Visible = true;
                lblBPLValueChart.Visible = true;
                lblNetChart.Visible = true;
                lblNetValueChart.Visible = true;
                label1.Visible = false;
                lblBplValue.Visible = false;
                lblValue.Visible = false;
                lblValueData.Visible = false;

            }
            _marketPictureView.AddControl(73, lblLTQValue);
            _marketPictureView.AddControl(21, lblLTTValue);
            _marketPictureView.AddControl(878, lblVolValue);
            _marketPictureView.AddControl(825, lblValueData);
            _marketPictureView.AddControl(825, lblNetValueChart);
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
            _marketPictureView.AddControl(830, lblBplValue);
            _marketPictureView.AddControl(830, lblBPLValueChart);
            _marketPictureView.AddControl(828, lblMTMPosValue);
            _marketPictureView.AddControl(31, lblTotalBuyQuantity);
            _marketPictureView.AddControl(32, lblTotalSellQuantity);
            _marketPictureView.AddControl(33, lblOIValue);
            _marketPictureView.AddControl(1102, lblPercentOIValue);
            _marketPictureView.AddControl(20, picTrendIndicator);
            _marketPictureView.AddControl(34, lblLastUpdateTimeValue);
            _marketPictureView.AddControl(2, lblMarketType);
            _marketPictureView.AddControl(36, lblChangeValue);
            _marketPictureView.AddControl(3062, lblM2MValue);
            _marketPictureView.AddControl(1104, lblVolInLotValue);
            _marketPictureView.AddControl(933, lblPendingBuyQty);
            _marketPictureView.AddControl(943, lblPendingSellQty);
            _marketPictureView.AddControl(3195, lblCASPrice);
            _marketPictureView.AddControl(3190, lblTodayCloseValue);
        }

        /// <summary>
        /// Sets the caption.
        /// </summary>
        /// <param name="exchange">Exchange Name</param>
        /// <param name="InstrumentType">Type of the Instrument</param>
        /// <param name="InstrumentName">Name of the Instrument</param>
        /// <param name="Series">Series of the Instrument</param>
        /// <param name="ExpiryDate">Expiry Date</param>
        /// <param name="StrikePrice">Strike Price</param>
        /// <param name="OptionType">Option Type </param>
        /// <param name="Symbol">Symbol name</param>
        private void SetCaption(string exchange, string InstrumentType, string InstrumentName, string Symbol, string Series, string ExpiryDate, string StrikePrice, string OptionType)
        {
            try
            {
                this.Text = "";

                string strOption = string.Empty;
                lblFarMonth.Visible = false;
                lblFarMonthValue.Visible = false;
                lblNearMonth.Visible = false;
                lblNearMonthValue.Visible = false;
                if (IsNumber(StrikePrice, out double strikeprice))
                {
                    StrikePrice = strikeprice.ToString("0.00");
                }

                if (exchange.Equals(ExchangeType.BSECASH.ToString()) || exchange.Equals(ExchangeType.NSECASH.ToString()) || exchange.Equals("OFSNSE"))
                {
                    if(InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Cash.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                            
                        else
                            this.Text =  _formName + _longName + " " + Series;
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Future.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                            
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);

                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Option.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice + " " + OptionType;    
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text = _formName;

                        else
                            this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);

                        if (Symbol.ToUpper().Contains("~S:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;
                            string[] ssplits = Symbol.Split(':', '-');
                            lblNearMonthValue.Text = ssplits[1];
                            lblFarMonthValue.Text = ssplits.Length > 2 ? ssplits[2] : string.Empty;
                        }

                    }
                }

                if (exchange.ToUpper().Equals("NSEAU") || exchange.ToUpper().Equals("BSEAU"))
                {
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Cash.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                            
                        else
                            this.Text =  _formName + _longName + " " + Series; 
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Future.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Option.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice + " " + OptionType;
                    }
                }
                else if (exchange.Equals(ExchangeType.NSEFO.ToString()))
                {
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Cash.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + _longName; 
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Future.ToString()) || InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Option.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    else if (InstrumentType.StartsWith("C"))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("IN"))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;
                            string[] ssplits = Symbol.Split(':', '-');
                            lblNearMonthValue.Text = ssplits[1];
                            lblFarMonthValue.Text = ssplits.Length > 2 ? ssplits[2] : string.Empty;
                        }
                    }   
                }
                else if (exchange.Equals("MCX"))
                {
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Cash.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        else
                            this.Text =  _formName + _longName;
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Option.ToString()))
                    {
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                                this.Text =  _formName;
                            
                            else
                                this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Future.ToString()))
                    {
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                                this.Text =  _formName;
                            
                            else
                                this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith("C"))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("IN"))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                                this.Text =  _formName;
                            
                            else
                                this.Text = _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;
                            string[] ssplits = Symbol.Split(':', '-');
                            lblNearMonthValue.Text = ssplits[1];
                            lblFarMonthValue.Text = ssplits.Length > 2 ? ssplits[2] : string.Empty;
                        }
                    }  
                }
                else if (exchange.Equals("COMNSE") || exchange.Equals("COMBSE"))
                {
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Cash.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                            
                        else
                            this.Text =  _formName + _longName;
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Option.ToString()))
                    {
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                                this.Text =  _formName;
                            
                            else
                                this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Future.ToString()))
                    {
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                                this.Text =  _formName;
                            else
                                this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                    }
                    else if (InstrumentType.StartsWith("C"))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("IN"))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + " " + _longName;
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        if (ExpiryDate != null)
                        {
                            if (string.IsNullOrEmpty(_longName))
                                this.Text =  _formName;
                            
                            else
                                this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        }
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;
                            string[] ssplits = Symbol.Split(':', '-');
                            lblNearMonthValue.Text = ssplits[1];
                            lblFarMonthValue.Text = ssplits.Length > 2 ? ssplits[2] : string.Empty;
                        }
                    }  
                }
                else if (exchange.Equals("CDNSE") || exchange.Equals("CDBSE") || exchange.Equals("MCXSX"))
                {
                    if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Future.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                    }
                    else if (InstrumentType.StartsWith(EltaDor.Utility.Enums.InstrumentType.Option.ToString()))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false) + " " + StrikePrice + " " + OptionType;
                    }
                    else if (InstrumentType.StartsWith("S"))
                    {
                        if (string.IsNullOrEmpty(_longName))
                            this.Text =  _formName;
                        
                        else
                            this.Text =  _formName + InstrumentName + " " + _longName + " " + DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                        
                        if (Symbol.Contains("~s:"))
                        {
                            lblFarMonth.Visible = true;
                            lblNearMonth.Visible = true;
                            lblNearMonthValue.Visible = true;
                            lblFarMonthValue.Visible = true;
                            string[] ssplits = Symbol.Split(':', '-');
                            lblNearMonthValue.Text = ssplits[1];
                            lblFarMonthValue.Text = ssplits.Length > 2 ? ssplits[2] : string.Empty;
                        }
                    }
                }
                switch (exchange)
                {
                    case "MCX":
                    case "NCDEX":
                    case "MCXSX":
                    case "COMBSE":
                    case "COMNSE": strOption = " ( in Lot ) "; break;
                    default: strOption = " ( in Quantity ) "; break;
                }

                this.Text += strOption;
                if (HeaderText.StartsWith("[OutSide]") && !this.Text.ToString().StartsWith("[OutSide]"))
                {
                    this.Text = "[OutSide] " + this.Text.Trim();
                }
            }
            catch { }
        }

        /// <summary>
        /// Set controls visible property based on the instrument
        /// </summary>
        /// <param name="exchange">Exchange Name</param>
        /// <param name="instrumentType">Type of the Instrument</param>
        /// <param name="series">Series of the Instrument</param>
        private void EnableOrDisableControls(string exchange, string instrumentType, string series)
        {
            try
            {
                if (exchange == ExchangeType.NSECASH.ToString() || exchange == ExchangeType.BSECASH.ToString())
                {
                    if (instrumentType != null && instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.Cash.ToString()) && series == "DF")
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
                        lbl52WL.Text = "52Wk L:";
                        lbl52WH.Text = "52Wk H:";

                    }
                    else if (instrumentType != null && instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.Cash.ToString()))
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
                        lbl52WL.Text = "52Wk L:";
                        lbl52WH.Text = "52Wk H:";
                    }
                    else if (instrumentType != null && (instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.Future.ToString()) || instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.Option.ToString())))
                    {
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
                        lbl52WL.Text = "52Wk L:";
                        lbl52WH.Text = "52Wk H:";
                    }
                    else if (instrumentType != null && instrumentType.Equals("S"))
                    {
                        lblVolInLotValue.Visible = false;
                        lblVolInLot.Visible = false;
                        lbl52WLvalue.Visible = false;
                        lbl52WHValue.Visible = false;
                        lbl52WL.Text = "";
                        lbl52WH.Text = "";
                    }
                    else
                    {
                        lblVolInLotValue.Visible = false;
                        lblVolInLot.Visible = false;
                        lbl52WL.Text = "52Wk L:";
                        lbl52WH.Text = "52Wk H:";
                    }

                }
                else if (exchange.Equals("MCX") || exchange.Equals("MCXSX"))
                {
                    lbl52WH.Visible = true;
                    lbl52WHValue.Visible = true;
                    lbl52WL.Visible = true;
                    lbl52WLvalue.Visible = true;
                    lblPercentOIValue.Visible = false;
                    lblPercentOI.Visible = false;
                    lblVolInLotValue.Visible = false;
                    lblVolInLot.Visible = false;
                    lbl52WL.Text = "Life L:";
                    lbl52WH.Text = "Life H:";
                    lblOI.Visible = true;
                    lblOIValue.Visible = true;
                }
                else if (exchange.Equals("NCDEX"))
                {
                    lblOI.Visible = true;
                    lblOIValue.Visible = true;
                    lblVolInLotValue.Visible = false;
                    lblVolInLot.Visible = false;
                    lbl52WL.Text = "52Wk L:";
                    lbl52WH.Text = "52Wk H:";
                }
                else
                {
                    lblVolInLotValue.Visible = false;
                    lblVolInLot.Visible = false;
                    lbl52WL.Text = "52Wk L:";
                    lbl52WH.Text = "52Wk H:";
                }
            }
            catch { }
        }
        #endregion Private Methods

        /// <summary>
        /// Returns Numeric value if it is of numerical cell data
        /// </summary>
        /// <param name="valueToCheck">Value to check string object</param>
        /// <param name="result">Returns the numeric value</param>
        /// <returns>Returns the numeric value</returns>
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
                    result = 0;
                    return false;
                }
                else
                {
                    result = Convert.ToDouble(valueToCheck);
                    return true;
                }
                
            }
            catch
            {
                result = 0;
                return false;
            }
        }
        #endregion Methods

        public void CalculateQuantityPrice(string BuySellForm)
        {
            if (_bestBuySell.MarketPictureViewname == null)
                _bestBuySell.MarketPictureViewname = string.Empty;

            if (_bestBuySell.MarketPictureViewname.Equals("BESTBUYSELL"))
            {
                _bestBuySell.CalculateMPQtyPrice(BuySellForm);
            }
        }

        /// <summary>
        /// Get the selected packet from market picture.
        /// </summary>
        /// <returns>Returns the sellacted packet</returns>
        public IPacket GetSelectedPacket()
        {
            return _bestBuySell.GetSelectedItem() as IPacket;
        }
    }
}
