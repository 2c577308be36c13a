/*
 * Fills the order-entry form from a selected trading row and keeps its NSE/BSE quote panel
 * current. SetDataToForm copies the row into _orderEntryView, sets the buy or sell colours and the
 * form's MDI placement, and for ADDORDER picks the exchange radio buttons, sets getdpr and starts
 * tmr. On each tick of tmr, GetLTPInfofromServiceServer_Timer asks the feed API for quotes on both
 * exchanges and passes the parsed prices to SetUrlDetail. On the first tick after a load, it also
 * looks up the counterpart exchange's symbol by ISIN. SetDPROHLC writes a '|'-separated tick into
 * the price band and day range labels on the UI thread. The workspace methods save and restore
 * side, action, size and position, and the activation handlers toggle the view's handler and may
 * show a financing disclosure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using System.Timers;
using EltaDor.Utility.Logging;
using System.Web;
using Action = EltaDor.Utility.Enums.Action;



namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Summary description for SLBMNOrderEntry.
    /// </summary>
    public partial class SLBMNOrderEntry: BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region Set Form when called upon from other form
        /// <summary>
        /// method tat is used to intialize the object where in the buy or sell is captured
        /// </summary>
        /// <param name="buyOrSell">captures the values of buyorsell</param>
        /// <param name="data"> values of selcted row</param>
        /// <param name="action"> values of action</param>
        /// <param name="sender"> values of sender</param>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, Action action, string sender)
        {
            // Resets per-order state and stops tmr before anything else, so no new quote ticks
            // start for the previous order while the form is reloaded. The exchange labels and
            // price band text are blanked until a tick fills them again.
            BestPriceExecution = string.Empty;
            // Keeps only the caption text before the first '*', trimmed, so "X * Y" becomes "X".
            Text = Text.Split('*')[0].Trim();
            tmr.Enabled = false;
            tmr.Stop();
            lblNSE.Text = "&NSE";
            lblBSE.Text = "&BSE";
            lbldpr.Text = "";
            lblDayHighLow.Text = "";
            Exch2 = string.Empty;
            ISINCode = string.Empty;
            _action = action;
            _data = data;
            _sender = sender;
            cboEquityExch.Visible = false;
            // Only a non-empty TradingObject array is read. Its first element is loaded into
            // _orderEntryView, and every GetValue below reads from that element.
            if (data != null && ((TradingObject[])data).Length > 0)
            {
                _orderEntryView.SetValue(((TradingObject[])data)[0]);

                // _Scrip and _Series come from the view's keys 662 and 168. _client and
                // _tradingaccount are taken from what the controls hold at this moment.
                _Scrip = _orderEntryView.GetValue(662).ToString();
                _Series = _orderEntryView.GetValue(168).ToString();
                _client = txtClient.Text.Trim();
                _tradingaccount = cboProductType.Text.Trim();               
                
                // Quantity and price are parsed only when their boxes are non-empty, so blank
                // boxes leave the previous _Qty and _Price in place.
                if (!string.IsNullOrEmpty(txtTotalQty.Text))
                    _Qty = Convert.ToInt32(txtTotalQty.Text.Trim());
                
                if (!string.IsNullOrEmpty(txtPrice.Text))
                    _Price = Convert.ToDecimal(txtPrice.Text.Trim());

                // For a new order the radio matching cboExchange is checked first, because the
                // NSESymbol/BSESymbol choice just below depends on rdbNSE.
                if (Action.Equals("ADDORDER"))
                {
                    if (cboExchange.Text.Equals("BSE"))
                        rdbBSE.Checked = true;

                    if (cboExchange.Text.Equals("NSE"))
                        rdbNSE.Checked = true;

                    // TmSymbol, TmSeries and TmExchange are what the quote timer reads to build
                    // its ticker request.
                    TmSymbol = _orderEntryView.GetValue(167).ToString();
                    TmSeries = _Series;
                    TmExchange = _orderEntryView.GetValue(164).ToString();

                    // The loaded symbol goes to the side of the checked radio. The other side's
                    // symbol is filled later by the timer's ISIN lookup.
                    if (rdbNSE.Checked)
                        NSESymbol = TmSymbol;
                    else
                        BSESymbol = TmSymbol;

                    GetLatestMarketPrice(cboExchange.Text, _Scrip);                    

                }

                // Focus moves to txtTotalQty and then btnSubmit before SelectTotalQty runs. The
                // status text from key 323 is matched later against "Square-Off Order" and
                // "Product Conversion".
                txtTotalQty.Focus();
                btnSubmit.Focus();
                SelectTotalQty();
                toolStripOrderStatusLabel.ForeColor = Color.Black;
                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
            }
            // Trailing stop-loss is unticked and the trigger and price boxes go back to white on
            // every call, whether or not data was given.
            chkTrailingSL.Checked = false;
            txtTrigPrice.BackColor = Color.White;
            txtMpLoPrice.BackColor = Color.White;
            // The button caption and BuySellCaption change only while btnSubmit is visible; a
            // hidden button keeps its old text.
            if (btnSubmit.Visible && buyOrSell == BuyOrSellType.Buy)
            {
                btnSubmit.Text = "BUY";
                BuySellCaption = "BUY";
            }
            if (btnSubmit.Visible && buyOrSell == BuyOrSellType.Sell)
            {
                btnSubmit.Text = "SELL";
                BuySellCaption = "SELL";
            }

            // An auction row (key 916 equal to "AU(Auction)") is always handled as a sell,
            // overriding the buyOrSell argument. Otherwise the argument decides. Sell gets a dark
            // red panel (125,25,25) and buy a dark blue one (25,25,125).
            if (data != null && ((TradingObject[])data).Length > 0 && ((TradingObject[])data)[0].GetValue(916).ToString().Equals("AU(Auction)"))
            {
                isSell = true;
                _buyOrSell = BuyOrSellType.Sell;
                applyColor(OrderEntryType.ToString());
                pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
            }
            else if (buyOrSell.Equals(BuyOrSellType.Sell))
            {
                isSell = true;
                _buyOrSell = BuyOrSellType.Sell;
                applyColor(OrderEntryType.ToString());
                pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
            }
            else
            {
                isSell = false;
                _buyOrSell = BuyOrSellType.Buy;
                applyColor(OrderEntryType.ToString());
                pnlCombinedPrice.BackColor = Color.FromArgb(25, 25, 125);
            }
            
            // The margin requirement button is shown here only when that preference is on. The
            // margin analysis and status checks below can hide it again.
            Refresh();
            if (PreferencesController.IsMarginReq)
                btnMarginReq.Visible = true;


            #region MarginAnalysisStartup
            // Margin analysis replaces the margin requirement button. CallMarginAnalysis runs only
            // for trading source "7", or for client type "A" with an active client set.
            if (PreferencesController.IsMarginAnalysis)
            {
                btnMarginReq.Visible = false;                
                if (ConfigurationService.getTradingSource().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !String.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                    CallMarginAnalysis();
            }
            #endregion

            // Orders raised from Excel open outside the main window, and the "[OutSide] " prefix
            // is added only once even if the form is reused. For other senders, AboveAll decides
            // whether the form floats or becomes an MDI child of the main form.
            if (sender.Equals("EXCEL"))
            {
                MdiParent = null;

                if (!Text.StartsWith("[OutSide]"))
                    Text = "[OutSide] " + Text;
            }
            else
            {
                if (AboveAll)
                    MdiParent = null;
                else
                    MdiParent = MainFormController._mainForm;
            }


            #region DPR Text

            // With no scrip loaded, the exchange labels and band text are put back to their blank
            // state.
            if (string.IsNullOrEmpty(_Scrip))
            {
                lblNSE.Text = "&NSE";
                lblBSE.Text = "&BSE";
                lbldpr.Text = "";
                lblDayHighLow.Text = "";
            }

            // Square-off and product conversion orders never show the margin requirement button,
            // even if the preference turned it on above.
            if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
            {
                btnMarginReq.Visible = false;
            }

            // For OFSNSE the combined price panel is hidden and the method returns here. The timer
            // stopped at the top is not restarted, and the product conversion exchange box below
            // is never shown.
            if (cboExchange.Text.Equals("OFSNSE"))
            {
                pnlCombinedPrice.Visible = false;
                return;
            }         

            #endregion

                // For a new order the NSE/BSE panel is rebuilt from scratch: both exchanges are
                // shown, the ISIN is re-read from key 20050, and the timer is primed to fetch
                // quotes.
                if (Action.Equals("ADDORDER"))
                {
                    pnlCombinedPrice.Visible = true;

                    ISINCode = string.Empty;

                    lblNSE.Visible = true;
                    rdbNSE.Visible = true;
                    lblBSE.Visible = true;
                    rdbBSE.Visible = true;

                    lblNSE.Text = "&NSE";
                    lblBSE.Text = "&BSE";


                    if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(20050))))
                    {
                        ISINCode = Convert.ToString(_orderEntryView.GetValue(20050));
                    }

                    // Records whether the single-exchange case below has already settled the radio
                    // buttons.
                    bool exchangeChosen = false;

                    if (!string.IsNullOrEmpty(txtSymbol.Text))
                    {
                        // When a symbol is loaded and either there is no ISIN or key 178 holds a
                        // value, the order is bound to cboExchange alone. Its radio is checked and
                        // the other exchange's label and radio are hidden. This test upper-cases
                        // and trims, so "bse " with no ISIN checks rdbBSE and hides the NSE
                        // controls.
                        if (string.IsNullOrEmpty(ISINCode) || !string.IsNullOrEmpty(_orderEntryView.GetValue(178).ToString()))
                        {
                            if (cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                            {
                                rdbNSE.Checked = true;

                                lblBSE.Visible = false;
                                rdbBSE.Visible = false;
                            }
                            else if (cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                            {
                                rdbBSE.Checked = true;

                                lblNSE.Visible = false;
                                rdbNSE.Visible = false;
                            }
                            exchangeChosen = true;
                        }
                    }                    

                    // Otherwise the radio follows an exact "BSE" or "NSE" match on cboExchange,
                    // and both exchanges stay visible so the panel can show both quotes.
                    if (!exchangeChosen)
                    {
                        if (cboExchange.Text.Equals("BSE"))
                            rdbBSE.Checked = true;

                        if (cboExchange.Text.Equals("NSE"))
                            rdbNSE.Checked = true;
                    }

                    // A filled auction number switches the panel to a darker red (125,0,0),
                    // replacing the buy or sell colour set earlier.
                    if (!string.IsNullOrEmpty(txtAucNo.Text))
                    {
                        pnlCombinedPrice.BackColor = Color.FromArgb(125, 0, 0);
                    }

                    // The selected exchange's label is drawn white and the other one yellow.
                    if (cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                    {
                        lblNSE.ForeColor = Color.White;
                        lblBSE.ForeColor = Color.Yellow;
                        rdbNSE.BackColor = Color.Transparent;
                        rdbBSE.BackColor = Color.Transparent;
                    }
                    else if (cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                    {
                        lblBSE.ForeColor = Color.White;
                        lblNSE.ForeColor = Color.Yellow;
                        rdbNSE.BackColor = Color.Transparent;
                        rdbBSE.BackColor = Color.Transparent;
                    }
           
                    if (Action.Equals("ADDORDER"))
                        pnlCombinedPrice.Visible = true;
                    else
                        pnlCombinedPrice.Visible = false;

                    // Setting getdpr makes the next tick add the band and OHLC columns and run the
                    // ISIN lookup once. The 1 ms interval makes that first tick fire almost at
                    // once; the tick handler then sets its own interval.
                    getdpr = true;
                    tmr.Interval = 1;

                    // The timer is started only for a plain NSE or BSE exchange, and only if it is
                    // not already running.
                    if (!tmr.Enabled)
                    {
                        if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("NSE"))
                        {
                            tmr.Start();
                        }
                    }
                }
                else
                {
                    // Other actions hide the panel and clear its texts. tmr stays stopped from the
                    // reset at the top.
                    pnlCombinedPrice.Visible = false;
                    lblNSE.Text = "&NSE";
                    lblBSE.Text = "&BSE";
                    lbldpr.Text = "";
                    lblDayHighLow.Text = "";
                }
           
            // A product conversion opened from the combined net position shows cboEquityExch
            // locked to "EQUITY" and brought in front of overlapping controls.
            if (_sender.Equals("COMBINEDNETPOSITION") && toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
            {
                cboEquityExch.Visible = true;
                cboEquityExch.Enabled = false;
                cboEquityExch.Text = "EQUITY";
                cboEquityExch.BringToFront();
            }
        }

        /// <summary>
        /// Fills lbldpr and lblDayHighLow from one '|'-separated tick record. Any exception is
        /// swallowed, so a malformed record raises no error.
        /// </summary>
        private void SetDPROHLC(string tickDetails)
        {
            try
            {
                // Calls from another thread are re-dispatched to the UI thread through Invoke with
                // the same string, since the labels may only be changed there.
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay del = new delMarginAnalysisDisplay(SetDPROHLC);
                    this.Invoke(del, new object[] { tickDetails });
                }
                else
                {
                    // At least 7 fields are needed, otherwise nothing changes. Fields 3 and 2 form
                    // the DPR range, 6 is the close, and 4 and 5 are the day high and low. E.g.
                    // "x|y|110|90|105|95|100" gives " [ DPR : 90 ~ 110 ] Close: 100" and "Day
                    // High: 105 Low: 95". An empty band keeps the old DPR text, while an empty
                    // high or low clears the day text.
                    string[] tickFields = tickDetails.Split('|');
                    if (tickFields.Length >= 7)
                    {
                        if ((!string.IsNullOrEmpty(Convert.ToString(tickFields[2])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[3]))))
                        {
                            lbldpr.Text = " [ DPR : " + Convert.ToString(tickFields[3]) + " ~ " + Convert.ToString(tickFields[2]) + " ] Close: " + Convert.ToString(tickFields[6]);
                        }

                        if ((!string.IsNullOrEmpty(Convert.ToString(tickFields[4])) && !string.IsNullOrEmpty(Convert.ToString(tickFields[5]))))
                        {
                            lblDayHighLow.Text = "Day High: " + Convert.ToString(tickFields[4]) + " Low: " + Convert.ToString(tickFields[5]);
                        }
                        else
                        {
                            lblDayHighLow.Text = "";
                        }
                        
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #region IWorkspace Members
        /// <summary>
        /// Saving the WorkSpace Data Table
        /// </summary>
        /// <returns></returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // Stores side, display flags, order entry type, action, size and position under fixed
            // key names. LoadWorkspaceDetails reads the same names back, so a rename here must be
            // matched there. The order data in _data is not stored.
            var dataTable = new Hashtable();
            dataTable["IsSell"] = isSell;
            dataTable["TitleBar"] = TitleBar;
            dataTable["LabelOn"] = IsLabelOn;
            dataTable["StatusBar"] = IsStatusBarEnable;
            dataTable["OrderEntryType"] = OrderEntryType;
            dataTable["Action"] = _action;
            dataTable["BuyOrSell"] = _buyOrSell;
            dataTable["CurrentSize"] = Size;
            dataTable["Top"] = Top;
            dataTable["Left"] = Left;

            return dataTable;
        }

        /// <summary>
        /// Loading the Data Table from File
        /// </summary>
        /// <param name="wspTable"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Attaches the form to the given main window and raises IsLoadIngFromWorkSpace before
            // any value is applied. Each key is applied only if present, so a table missing some
            // keys leaves those members unchanged.
            MdiParent = mainFormInstance;

            IsLoadIngFromWorkSpace = true;

            // Values are unboxed with direct casts, so each stored object must have exactly the
            // type that was saved (Boolean, the enums, Size). Top and Left go through
            // Convert.ToInt32 instead and accept any convertible number.
            if (wspTable.ContainsKey("TitleBar"))
                TitleBar = (Boolean)wspTable["TitleBar"];

            if (wspTable.ContainsKey("LabelOn"))
                IsLabelOn = (Boolean)wspTable["LabelOn"];


            if (wspTable.ContainsKey("StatusBar"))
                IsStatusBarEnable = (Boolean)wspTable["StatusBar"];

            if (wspTable.ContainsKey("IsSell"))
                isSell = (bool)wspTable["IsSell"];

            if (wspTable.ContainsKey("OrderEntryType"))
                OrderEntryType = (OrderEntryType)wspTable["OrderEntryType"];

            if (wspTable.ContainsKey("Action"))
                _action = (Action)wspTable["Action"];

            if (wspTable.ContainsKey("BuyOrSell"))
                _buyOrSell = (BuyOrSellType)wspTable["BuyOrSell"];

            if (wspTable.ContainsKey("CurrentSize"))
                Size = (Size)wspTable["CurrentSize"];

            if (wspTable.ContainsKey("Top"))
                Top = Convert.ToInt32(wspTable["Top"]);


           
            if (wspTable.ContainsKey("Left"))
                Left = Convert.ToInt32(wspTable["Left"]);

            // The view is rebuilt from the restored action and side, using whatever _data the form
            // already holds, and the form is then shown.
            IntializeView(_action, _buyOrSell, _data);
            Show();

           
        }

        #endregion

        #region Events
        /// <summary>
        /// When the form loses focus, the view's handler is switched off via SetHandler(false), if
        /// a view exists.
        /// </summary>
        private void OrderEntry_Deactivate(object sender, EventArgs e)
        {
            if (_orderEntryView != null)
                _orderEntryView.SetHandler(false);
        }

        private void OrderEntry_Activated(object sender, EventArgs e)
        {

            // Each activation resets ConfigurationService.isCloseForm to false.
            ConfigurationService.isCloseForm = false;

            #region Binding Data and Event Handling

            if (_orderEntryView != null)
            {
                // For a new order flagged by key 123456, focus goes to the field for key 166. If
                // that field already has a value, the code box's selection is collapsed so its
                // text is not left selected.
                if (_orderEntryView.GetValue(632).ToString().Equals("ADDORDER"))
                {
                    if (Convert.ToBoolean(_orderEntryView.GetValue(123456)))
                    {
                        _orderEntryView.SetFocus(166);
                    }
                }

                if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(166))))
                {
                    txtCode.SelectionLength = 0;
                }
                // Any exception in this block, for instance from the casts into _data's first row,
                // is swallowed and activation carries on.
                try
                {
                    // The leverage disclosure appears only for trading source "7" with the
                    // Company_SCSI member id, on a new MTF order (key 619 "MTF", key 632 ADDORDER)
                    // whose key 5004 is empty. Because it runs on every activation, it returns
                    // each time the form regains focus while these hold. Answering No clears the
                    // view.
                    if(ConfigurationService.getTradingSource().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI) 
                        && ((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[619]).Equals("MTF")
                        && ((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[632]).Equals(EltaDor.Utility.Enums.Action.ADDORDER.ToString()) 
                        && string.IsNullOrEmpty(((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[5004].ToString()))
                    {
                        DialogResult Reconfirm = MessageBox.Show("The risk of using leverage financing to purchase investments is in addition to the inherent risk associated with such investments. If you have used leverage, a relatively small movement in market or prices will have a significantly larger impact on the investment and your returns. This may work for you as well as against you." +
                                                           "\n\n I have read and understood the above disclosure. \n\n\n" +
                                                           "                                               Yes, Procced for MTF       No, Cancel for MTF", "Market Pulse: MTF Note",
                                                           MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                        if (Reconfirm.Equals(DialogResult.No))
                        {
                            _orderEntryView.Clear();
                        }
                    }

                    // OFSNSE keeps the combined price panel hidden on every activation, matching
                    // SetDataToForm.
                    if(cboExchange.Text.Equals("OFSNSE"))
                    {
                        pnlCombinedPrice.Visible = false;
                    }
                }
                catch { }
            }
                #endregion
        }

        /// <summary>
        /// Guards istimmerrunning. System.Timers.Timer raises Elapsed on thread pool threads, so
        /// ticks can overlap, and this lock makes the claim on the flag atomic.
        /// </summary>
        private readonly object _tickGuardLock = new object();

        /// <summary>
        /// Each tick first resets the interval: 2000 ms for a new order, 500000 ms otherwise. Only
        /// the tick that claims the flag fetches quotes.
        /// </summary>
        private void GetLTPInfofromServiceServer_Timer(object sender, ElapsedEventArgs e)
        {
            if (Action.Equals("ADDORDER"))
            {
                tmr.Interval = 2000;
            }
            else
            {
                tmr.Interval = 500000;
            }

            // The flag is tested and set inside the lock, so two overlapping ticks cannot both
            // claim it.
            bool claimedTick = false;
            lock (_tickGuardLock)
            {
                if (!istimmerrunning)
                {
                    istimmerrunning = true;
                    claimedTick = true;
                }
            }
            if (claimedTick)
            {
                try
                {
                    {
                        string NSESymbolstr = string.Empty;
                        string BSESymbolstr = string.Empty;
                        string itambLst = string.Empty;


                        // Quotes are fetched only for a non-empty symbol without '~' whose
                        // exchange is NSE or BSE.
                        if (!String.IsNullOrEmpty(TmSymbol) && !TmSymbol.Contains("~"))
                        {
                            if (TmExchange.Equals("BSE") || TmExchange.Equals("NSE"))
                            {
                                string NSEltp = string.Empty;
                                string BSEltp = string.Empty;

                                // The price column matches the side: a sell asks for the bid and a
                                // buy for the offer, each followed by ltp. On the first tick the
                                // band and OHLC columns are appended, so a buy asks for
                                // "OfferPrice,ltp,UPPERCKTLIMIT,LOWERCKTLIMIT,High,Low,Close".
                                if (_buyOrSell.ToString().ToUpper().Equals("SELL"))
                                    itambLst = "BidPrice,ltp";
                                else
                                    itambLst = "OfferPrice,ltp";

                                if (getdpr == true)
                                {
                                    itambLst = itambLst + ",UPPERCKTLIMIT,LOWERCKTLIMIT,High,Low,Close";
                                }

                                NSESymbolstr = String.Empty;
                                BSESymbolstr = String.Empty;

                                // On the first tick only, the ISIN is looked up on the other
                                // exchange: BSE for an NSE order, NSE otherwise. ElementObject is
                                // a member, so later ticks reuse that result.
                                if (!string.IsNullOrEmpty(ISINCode) && getdpr == true)
                                {
                                    ElementObject = null;
                                    if (TmExchange.ToString().Equals("NSE"))
                                    {
                                        ElementObject = LookUpService.GetLookUpValue("BSE", "E", null, ISINCode, null, null, "", null, null,
                                                        null, null, true);
                                    }
                                    else
                                    {
                                        ElementObject = LookUpService.GetLookUpValue("NSE", "E", null, ISINCode, null, null, "", null, null,
                                                                                        null, null, true);
                                    }
                                }

                                // Without an ISIN there is no counterpart, so the lookup result
                                // and Exch2 are cleared.
                                if (string.IsNullOrEmpty(ISINCode))
                                {
                                    ElementObject = null;
                                    Exch2 = string.Empty;
                                }

                                // The counterpart's exchange goes into Exch2, and its short name
                                // fills the symbol for the side whose radio is not checked.
                                if (ElementObject != null)
                                {
                                    Exch2 = ElementObject.GetFieldValue("Exchange").ToString();
                                    if (rdbNSE.Checked)
                                    {
                                        BSESymbol = ElementObject.GetFieldValue("ShortName").ToString();
                                    }
                                    else
                                    {
                                        NSESymbol = ElementObject.GetFieldValue("ShortName").ToString();
                                    }
                                }

                                // Cleared here so later ticks skip the lookup and the extra
                                // columns. SetDataToForm sets it again for the next order.
                                getdpr = false;

                                // Each ticker is "EXCHANGE.SYMBOL" with the symbol URL-encoded;
                                // NSE appends the series and BSE does not. E.g. NSE symbol ABC
                                // with series EQ gives "NSE.ABCEQ". An exchange missing from the
                                // dealer's ExchangeList gets no ticker.
                                if (EltaDorApplication.DealerInfo.ExchangeList.Contains(TmExchange))
                                {
                                    if (TmExchange.Equals("NSE"))
                                    {
                                        NSESymbolstr = TmExchange + "." + HttpUtility.UrlEncode(TmSymbol + TmSeries);
                                    }
                                    else
                                    {
                                        BSESymbolstr = TmExchange + "." + HttpUtility.UrlEncode(TmSymbol);
                                    }
                                }

                                // If no permitted counterpart exists, the other slot gets a bare
                                // "BSE." or "NSE." so the request still names two tickers, e.g.
                                // "Tickers=NSE.ABCEQ,BSE.&Columns=OfferPrice,ltp". The parsing
                                // below reads quotes[0] and quotes[1].
                                if (!string.IsNullOrEmpty(Exch2) && EltaDorApplication.DealerInfo.ExchangeList.Contains(Exch2))
                                {
                                    if (Exch2.Equals("NSE"))
                                    {
                                        NSESymbolstr = Exch2 + "." + HttpUtility.UrlEncode(ElementObject.GetFieldValue("ShortName").ToString() + ElementObject.GetFieldValue("Series").ToString());
                                    }
                                    else
                                    {
                                        BSESymbolstr = Exch2 + "." + HttpUtility.UrlEncode(ElementObject.GetFieldValue("ShortName").ToString());
                                    }
                                }
                                else
                                {
                                    if (TmExchange.Equals("NSE"))
                                    {
                                        BSESymbolstr = "BSE.";
                                    }
                                    else if (TmExchange.Equals("BSE"))
                                    {
                                        NSESymbolstr = "NSE.";
                                    }
                                }

                                //REQUEST to GET NEW DATA
                                string fdata = "Tickers=" + NSESymbolstr + "," + BSESymbolstr + "&Columns=" + itambLst;

                                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                                // The query goes to the API server's FeedAPI GetSpecifiedQuote
                                // endpoint and is sent synchronously through WebRequestProcessor.
                                string strurl = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + fdata;

                                WebRequestProcessor webRequestProcessor = new WebRequestProcessor(strurl);
                                
                                string resdate = webRequestProcessor.GetResponse();

                                // The response is a JSON object whose "data" entry is itself a
                                // JSON string holding a list of quote objects, hence the second
                                // Deserialize. A null result leaves resraw empty and nothing is
                                // updated. A missing "data" key or fewer than two quotes throws
                                // and is logged by the catch below.
                                Dictionary<string, string> valuesresdate = serializer.Deserialize<Dictionary<string, string>>(resdate);

                                string[] resraw = new string[0];
                                string[] respipe = new string[0];
                                if (valuesresdate != null)
                                {
                                    var quotes = serializer.Deserialize<List<Dictionary<string, string>>>(valuesresdate["data"].ToString());
                                    // resraw flattens each quote into "key:value, key:value" text
                                    // in the dictionary's order; the price parsing below picks
                                    // entries from it by position.
                                    resraw = new[] { string.Join(", ", quotes[0].Select(kvp => kvp.Key + ":" + kvp.Value)), string.Join(", ", quotes[1].Select(kvp => kvp.Key + ":" + kvp.Value)) };
                                    // SetUrlDetail reads '|'-separated records whose field 0 is the
                                    // "EXCHANGE.TICKER" key, so the first two values are joined by '.'.
                                    respipe = new[] { quotes[0].Values.First() + "." + string.Join("|", quotes[0].Values.Skip(1)), quotes[1].Values.First() + "." + string.Join("|", quotes[1].Values.Skip(1)) };
                                }

                                // Each price is entry 2 or 3 of the comma list, taking the text
                                // after its first ':'. E.g. "a:NSE, b:ABCEQ, c:101.5, d:101.4"
                                // gives " c:101.5" at entry 2, so the value is "101.5". Going by
                                // the Columns order, entries 2 and 3 are the bid or offer price
                                // and the ltp.
                                if (resraw.Length >= 2)
                                {
                                    // With the preference off, the bid or offer (entry 2) is used
                                    // when present and non-zero, otherwise the ltp (entry 3); an
                                    // offer of "0" falls back to the ltp. NSEltp comes from
                                    // quotes[0] when NSE is permitted. BSEltp comes from quotes[1]
                                    // when both exchanges are permitted or NSE is not.
                                    if (!PreferencesController.OrderFormNSEBSEltpElseTouchline)
                                    {
                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            if (!String.IsNullOrEmpty(Convert.ToString(resraw[0].ToString().Split(',')[2].Split(':')[1]))
                                                && !Convert.ToDouble(Convert.ToString(resraw[0].ToString().Split(',')[2].Split(':')[1])).Equals(0))
                                            {
                                                NSEltp = Convert.ToString(resraw[0].ToString().Split(',')[2].Split(':')[1]);
                                            }
                                            else
                                            {
                                                NSEltp = Convert.ToString(resraw[0].ToString().Split(',')[3].Split(':')[1]);
                                            }
                                        }

                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                                        {
                                            if (!String.IsNullOrEmpty(Convert.ToString(resraw[1].ToString().Split(',')[2].Split(':')[1]))
                                                && !Convert.ToDouble(Convert.ToString(resraw[1].ToString().Split(',')[2].Split(':')[1])).Equals(0))
                                            {
                                                BSEltp = Convert.ToString(resraw[1].ToString().Split(',')[2].Split(':')[1]);
                                            }
                                            else
                                            {
                                                BSEltp = Convert.ToString(resraw[1].ToString().Split(',')[3].Split(':')[1]);
                                            }
                                        }

                                        if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            if (!String.IsNullOrEmpty(Convert.ToString(resraw[1].ToString().Split(',')[2].Split(':')[1]))
                                                && !Convert.ToDouble(Convert.ToString(resraw[1].ToString().Split(',')[2].Split(':')[1])).Equals(0))
                                            {
                                                BSEltp = Convert.ToString(resraw[1].ToString().Split(',')[2].Split(':')[1]);
                                            }
                                            else
                                            {
                                                BSEltp = Convert.ToString(resraw[1].ToString().Split(',')[3].Split(':')[1]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With the preference on, the ltp (entry 3) is always
                                        // used. NSEltp is read when BSE is not permitted or both
                                        // are, and BSEltp when both are or NSE is not.
                                        if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                                        {
                                            NSEltp = Convert.ToString(resraw[0].ToString().Split(',')[3].Split(':')[1]);
                                        }
                                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                                        {
                                            NSEltp = Convert.ToString(resraw[0].ToString().Split(',')[3].Split(':')[1]);
                                            BSEltp = Convert.ToString(resraw[1].ToString().Split(',')[3].Split(':')[1]);                                            
                                        }
                                        if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                                        {
                                            BSEltp = Convert.ToString(resraw[1].ToString().Split(',')[3].Split(':')[1]);
                                        }
                                    }

                                    // SetUrlDetail receives both pipe records and the chosen
                                    // prices; an exchange not read above passes an empty string.
                                    SetUrlDetail(respipe, NSEltp, BSEltp);

                                }
                            }
                        }
                    }
                }
                catch (Exception idn)
                {
                    // Any failure in the request or parsing is logged and ends the fetch; the flag
                    // is still released below.
                    ErrorLogger.HandleError("autoCloseTimer_Tick() : ", idn);
                }

                // Released after the catch so the next tick can fetch again even when this one
                // failed.
                lock (_tickGuardLock)
                {
                    istimmerrunning = false;
                }
            }
            else
            {
                // A tick that found another fetch running retries after 10 ms instead of waiting
                // the full interval set at the top.
                tmr.Interval = 10;
            }
        }
        #endregion
    }
}
