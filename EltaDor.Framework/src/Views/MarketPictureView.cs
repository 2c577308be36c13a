namespace EltaDor.Framework.Views
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using EltaDor.Collections;
    using EltaDor.DataFeed;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.Utility;
    using static EltaDor.Utility.Enums;
    using EltaDor.Framework.Controllers;
    using System.Globalization;


    /// <summary>
    /// Represents the Quote Packets View with scrip entry allowed. 
    /// Controls placed on the form are mapped in _quoteFieldMap by their field number. All the 
    /// controls with the same field number (like for a field displayed on multiple controls on the form) are mapped in a List,
    /// so an update looks up the list of controls directly and updates all of them with the value.
    /// </summary>
    public class MarketPictureView : IBaseView, ITradeMessageView,  IDisposable
    {
        /// <summary>
        /// Field ids AddControl binds, named as the market snapshot names them. Each takes the id
        /// the market picture binds to the same label (PCP the percent change, LOWERCIRCUIT and
        /// UPPERCIRCUIT the 52-week labels, MARKETLOT the quantity, MARGINMONEY the value in
        /// lacs, MTM the gain/loss, OPENINTERESTVALUE the MTM position, LTP the last price). No
        /// view in the tree binds the best bid and offer, so those four are numbered here.
        /// </summary>
        public enum fields
        {
            TRENDINDICATOR = 20,
            LTT = 21,
            DAILYPRICERANGE = 22,
            PCP = 25,
            VOLUMEWEIGHTEDPRICE = 26,
            HIGH = 27,
            LOW = 28,
            OPEN = 29,
            CLOSE = 30,
            OPENINTEREST = 33,
            LUT = 34,
            LTP = 56,
            LTQ = 73,
            VALUE = 825,
            MARKETLOT = 826,
            MTM = 827,
            OPENINTERESTVALUE = 828,
            UPPERCIRCUIT = 861,
            LOWERCIRCUIT = 862,
            VOLUME = 878,
            MARGINMONEY = 879,
            PCOI = 1102,
            BESTBUY = 4001,
            BESTBUYSIZE = 4002,
            BESTSELL = 4003,
            BESTSELLSIZE = 4004
        }

        #region Private Fields

        /// <summary>
        /// Set at the end of the first Dispose call; later calls find it true and skip CloseView
        /// and the clearing of fields, so Dispose can be called more than once.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// The view name drives several choices: MARKETPICTURE, MARKETSNAPSHOT and MARKETDEPTH
        /// register with TradeController and are the only names for which GetNetPositionData
        /// fetches anything, and MARKETDEPTH and MARKETPICTURE also change text and date formats in
        /// BindData. Every comparison is exact and case-sensitive.
        /// </summary>
        private string _name;                           
        private Form _form;
        /// <summary>
        /// The packet being shown. It is set only in AddCompleted and is set to null by AddScrip,
        /// CloseView, both clear methods and Dispose; while it is null, UpdateView, BindData and
        /// AuctionBindData do nothing.
        /// </summary>
        private QuotePacket _quotePacket;
        /// <summary>
        /// Maps a field id to every control that shows it. During a bind the id is looked up in
        /// EltaDorApplication.ColumnDefinitions, so BindData does not write an id with no
        /// definition, though ClearControls still blanks its controls. Dispose clears the map and
        /// sets it to null.
        /// </summary>
        private Dictionary<int, List<Control>> _quoteFieldMap;
        /// <summary>
        /// Net position figures for the current scrip, filled by GetNetPositionData and read by the
        /// position columns in BindData. It is not reset when the scrip changes, so the previous
        /// scrip's figures stay until the next fetch succeeds.
        /// </summary>
        private NetPositionValues _netPositionValues;
        /// <summary>
        /// Becomes true the first time a trend PictureBox is updated on the form's own thread. That
        /// update also makes the single call to the form's ICustomize.Customize(null), so the form
        /// must implement ICustomize for the cast to succeed.
        /// </summary>
        private bool _isCustomizeLoaded;

        /// <summary>
        /// Trend images start as the shared ImageList entries. Setting TrendUpForeColor or
        /// TrendDownForeColor replaces these fields with recoloured copies, and updateDataValue
        /// shows them for the + and - trend values.
        /// </summary>
        private Image _trendUpImage = EltaDorApplication.ImageList.Images["TREND_up.gif"];
        private Image _trendDownImage = EltaDorApplication.ImageList.Images["TREND_down.gif"];
        /// <summary>
        /// Key of the scrip whose net position was last fetched, built as the exchange name
        /// followed by the Umc, for example FONSE plus the Umc for a tilde scrip on NSE. Together
        /// with _time it decides in BindData whether a fetch is due, and ClearData resets it so the
        /// next bind fetches.
        /// </summary>
        string _Scrip = string.Empty;
        /// <summary>
        /// Deadline for the next net position fetch of the same scrip. Each fetch moves it three
        /// seconds past its previous value, not past the current time, so after an idle spell the
        /// deadline lags the clock and successive binds keep fetching until it catches up. With
        /// _time at T, a bind at T+7s fetches and sets T+3s, a bind at T+8s fetches and sets T+6s,
        /// and a bind at T+8.5s fetches and sets T+9s; binds then skip until T+9s.
        /// </summary>
        private DateTime _time = DateTime.Now;
        /// <summary>
        /// Last-traded price text stored at each non-auction bind; ClearData and
        /// ClearDataMarketPicture reset it. BindData tests it for empty, but both outcomes run the
        /// same throttled fetch and then store the packet's LTP here.
        /// </summary>
        public string MDepthLTP = "";
        /// <summary>
        /// Rebuilt at each non-auction bind from the raw Exchange field, an exclamation mark and
        /// the DFCScripCode field. The exchange here is not remapped to FONSE or FOBSE.
        /// </summary>
        public string MDepthMapKey = "";
        /// <summary>
        /// Fore colours that BindDataToControl gives the position labels: Blue for values above
        /// zero, red for values below zero.
        /// </summary>
        private Color red = Color.FromArgb(225, 0, 0);
        private Color Blue = Color.FromArgb(0, 0, 225);
        #endregion Private Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="MarketPictureView"/> class.
        /// </summary>
        /// <param name="name">View name</param>
        /// <param name="form">Form Instance</param>
        public MarketPictureView(string name, Form form)
        {
            // Every later update is marshalled through this form, so a null form is refused at
            // once.
            if (form == null)
            {
                throw new ArgumentNullException("form", "Form Instance cannot be null.");
            }
           
            // A null name is stored as empty so the Equals calls on _name elsewhere do not throw.
            // An empty name registers with nothing and fetches no net position.
            if (name != null)
            {
                this._name = name;
            }
            else
            {
                this._name = "";
            }

            this._form = form;
            this._quotePacket = null;
            this._quoteFieldMap = new Dictionary<int, List<Control>>();
            this._netPositionValues = new NetPositionValues();

            // Only these three names register with TradeController, and CloseView unregisters
            // under the same test. If Name is changed after construction, CloseView tests the new
            // value.
            if (_name == "MARKETPICTURE" || _name == "MARKETSNAPSHOT" || _name.Equals("MARKETDEPTH"))
            {
                EltaDorApplication.TradeController.AddView(_name, this);
            }
        }
        #endregion Constructors

        #region Public Members
        /// <summary>
        /// Gets or sets the name of the view.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public ContextMenuStrip ContextMenu
        {
            get
            {
                // No context menu is offered; callers receive null.
                return null;
            }
        }

        /// <summary>
        /// Sets the color of the up trend image.
        /// </summary>
        public Color TrendUpForeColor
        {
            set
            {
                // Both colour setters map from black, so GetTranslationColorMatrix takes its
                // zero-sum branch. The matrix is applied to the current field value, so a second
                // set recolours the copy already recoloured, not the ImageList original.
                ImageAttributes iaTrendUp = GetTranslationColorMatrix(Color.Black, value);
                _trendUpImage = GetImage(_trendUpImage, iaTrendUp);
            }
        }

        /// <summary>
        /// Sets the color of the down trend image.
        /// </summary>
        public Color TrendDownForeColor
        {
            set
            {
                // Same steps as TrendUpForeColor, applied to the down image.
                ImageAttributes iaTrendDown = GetTranslationColorMatrix(Color.Black, value);
                _trendDownImage = GetImage(_trendDownImage, iaTrendDown);
            }
        }

        #region ITradeMessageView Implementation

        public void AddScrip(IPacket iPacket)
        {
            // Only a QuotePacket is forwarded; any other packet type is ignored and the view is
            // not cleared.
            if (iPacket is QuotePacket)
                AddScrip(iPacket.SourceName, iPacket.ScripCode, iPacket.Umc, iPacket.ShortName, iPacket.LongName);
        }
        /// <summary>
        /// Subscribes the view to the given scrip, clearing the scrip shown before.
        /// </summary>
        /// <param name="sourceName">Source Name</param>
        /// <param name="scripCode">Scrip Code</param>
        /// <param name="Umc">Umc of the scrip</param>
        /// <param name="shortName">Short Name</param>
        /// <param name="longName">Long Name</param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // Switching scrips first unregisters the view, drops the packet and blanks the
            // controls, so ticks that arrive before AddCompleted bind nothing. _Scrip, _time and
            // MDepthLTP are kept. A different scrip's key does not match _Scrip, so its first bind
            // fetches the net position at once.
            if (_quotePacket != null)
            {
                EltaDorApplication.WatchController.RemoveView(this);
                _quotePacket = null;
                ClearControls();
            }
            // The view is handed to WatchController with the scrip identifiers; _quotePacket is
            // set only when AddCompleted receives the packet.
            EltaDorApplication.WatchController.AddScrip(this, sourceName, scripCode, Umc, shortName, longName);
        }

        public void AddScrips(string[][] mapkeys)
        {

        }

        public void RemoveScrip(string sourceName, string scripCode)
        {
        }

        /// <summary>
        /// Invoked after the scrip was added.
        /// </summary>
        /// <param name="qP">Quote Packet</param>
        public void AddCompleted(IPacket qP)
        {
            // A packet of another type leaves _quotePacket as it was, but the controls are still
            // rebound below from whatever packet is held.
            if (qP is QuotePacket)
            {
                _quotePacket = qP as QuotePacket;

                // MARKETDEPTH views leave the application's selected packet alone and set only the
                // quick depth packet; the other names set both.
                if (!_name.Equals("MARKETDEPTH"))
                {
                    EltaDorApplication.ApplicationController.SelectedPacket = _quotePacket;
                }
                EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = _quotePacket;
            }

            // Binds at once instead of waiting for the first tick.
            PrepareUpdate();
        }

        public void AddCompletedBatch(QuotePacket[] qP)
        {
        }

        /// <summary>
        /// Invoked when there is a tick in the Datafeed
        /// </summary>
        public void Refresh(Int32 sourceNumber,string exchange,string Umc,string scripCode,string shortName,string longName,Boolean Futures,string sID,Object dataPacket)
        {
            // All tick arguments are ignored; every registered field is rebound from the held
            // packet.
            PrepareUpdate();
        }

        public void RefreshMarketPicture(Int32 sourceNumber, string exchange, string Umc, string scripCode, string shortName, string longName, Boolean Futures, string sID, Object dataPacket)
        {
            // Same as Refresh: the arguments are ignored and every registered field is rebound.
            PrepareUpdate();
        }

        /// <summary>
        /// Closes the current view and removes itself from TradeController.
        /// </summary>
        public void CloseView()
        {
            // Unregisters from the feed and drops the packet, but the controls keep their last
            // text; ClearData is the variant that also blanks them.
            EltaDorApplication.WatchController.RemoveView(this);
            _quotePacket = null;
            // Matches the registration test in the constructor, so the view leaves TradeController
            // under the names it joined with.
            if (_name == "MARKETPICTURE" || _name == "MARKETSNAPSHOT" || _name.Equals("MARKETDEPTH"))
            {
                EltaDorApplication.TradeController.RemoveView(this);
            }
            // The application's selected packet is cleared only when this is not a MARKETDEPTH
            // view and ConfigurationService.isOnTopMarketPicture is false.
            if (!(_name.Equals("MARKETDEPTH") || EltaDor.Utility.ConfigurationService.isOnTopMarketPicture))
            {
                EltaDorApplication.ApplicationController.SelectedPacket = null;
            }
        }

        public void ClearData()
        {
            // Clearing _Scrip makes the next bind see a key mismatch and fetch the net position at
            // once, without waiting for _time.
            MDepthLTP = "";
            _Scrip = "";
            // This variant also calls WatchController.RemoveView. ClearDataMarketPicture keeps the
            // view registered; ticks then still reach Refresh but bind nothing while _quotePacket
            // is null.
            EltaDorApplication.WatchController.RemoveView(this);
            _quotePacket = null;
            ClearControls();
        }
        public void ClearDataMarketPicture()
        {
            MDepthLTP = "";
            _Scrip = "";
            _quotePacket = null;
            ClearControls();
        }

        /// <summary>
        /// Updates the View
        /// <para>Fetches the net position values of the current scrip asynchronously and then updates the controls.</para>
        /// </summary>
        /// <param name="updateType">updated type by other entity</param>
        /// <param name="mapkey">map keys of the updated scrips</param>
        public void UpdateView(UpdateType updateType, String[] mapkey)
        {
            // updateType and mapkey are not read. The call only schedules a net position fetch and
            // a rebind for the held packet, and does nothing while no packet is held.
            if (_quotePacket != null)
            {
                string exchange = _quotePacket.SourceName;
                // A scrip code containing a tilde maps NSE to FONSE and BSE to FOBSE. BindData
                // applies the same mapping to the Exchange field, so when SourceName and Exchange
                // agree, the key stored in _Scrip below matches the one BindData builds.
                if (_quotePacket.ScripCode.Contains("~"))
                {
                    if (exchange.Equals("NSE"))
                    {
                        exchange = "FONSE";
                    }
                    else if (exchange.Equals("BSE"))
                    {
                        exchange = "FOBSE";
                    }

                }
                // Claims the fetch window before the fetch starts. A BindData for the same scrip
                // before the new deadline then skips its own synchronous fetch and leaves this
                // asynchronous one to refresh the figures. Convert.ToDateTime on a DateTime
                // returns it unchanged.
                _time = Convert.ToDateTime(_time).AddSeconds(3);
                _Scrip =   exchange + _quotePacket.Umc.ToString();
                AsyncCallGetNetPositionDataAndPrepareUpdate del = new AsyncCallGetNetPositionDataAndPrepareUpdate(GetNetPositionDataAndPrepareUpdate);
                // The delegate's BeginInvoke starts on a thread pool thread, which passes the net
                // position fetch and the binding to the form thread. EndInvoke is never called.
                del.BeginInvoke(_quotePacket.Umc, exchange, null, null);
            }
        }

        private void GetNetPositionDataAndPrepareUpdate(string umc, string exchange)
        {
            // The form is read once into a local, so the null check, the disposed check and
            // BeginInvoke all use the same reference even if Dispose sets the field to null in
            // between.
            Form form = _form;
            // Off the form's thread the method reposts itself with the same arguments and returns.
            // The second run, on the form's thread, does the fetch and the bind, so the
            // ReportDataCache read and every control write happen there. A disposed form drops the
            // request.
            if (form != null && form.InvokeRequired)
            {
                if (!form.IsDisposed)
                    form.BeginInvoke(new AsyncCallGetNetPositionDataAndPrepareUpdate(GetNetPositionDataAndPrepareUpdate), new Object[] { umc, exchange });
                return;
            }
            // Any exception from the fetch or the bind is swallowed, for example Double.Parse on
            // an LTP the current culture cannot read. A fetch that throws also skips the rebind
            // for this call.
            try
            {
                GetNetPositionData(umc, exchange);
                PrepareUpdate();
            }
            catch
            { }
        }

        
        /// <summary>
        /// Signature shared by the pool-thread BeginInvoke in UpdateView and the form BeginInvoke
        /// that moves the work to the form thread.
        /// </summary>
        public delegate void AsyncCallGetNetPositionDataAndPrepareUpdate(string umc, string exchange);

        public void DisplayMessage(string message)
        {
        }
        #endregion ITradeMessageView Implementation

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // CloseView runs first, while _name is still set, so the WatchController and
                // TradeController registrations are removed before the fields are released.
                CloseView();

                if (_form != null)
                {
                    _form = null;
                }

                if (_quotePacket != null)
                {
                    _quotePacket = null;
                }

                // After this the map is null, so AddControl and ClearControls must not be called
                // on a disposed view.
                if (_quoteFieldMap != null)
                {
                    _quoteFieldMap.Clear();
                    _quoteFieldMap = null;
                }
                disposed = true;
            }
        }
        #endregion IDisposable
        #endregion Public Members

        /// <summary>
        /// Used both for whole-form rebinds, where the control is the form and the value is empty,
        /// and for writing one value into one control; updateDataValue tells the two apart by the
        /// control type.
        /// </summary>
        public delegate void UpdateData(Control ctl, string value);

        #region Private Members
        /// <summary>
        /// Add a control to the dictionary based on controls field number
        /// </summary>
        /// <param name="Id">Field number</param>
        /// <param name="control">Control object</param>
        public void AddControl(int Id, Control control)
        {
            // Several controls may share one id, and each is appended to that id's list. A control
            // registered twice is written twice per bind. The id must equal a column definition's
            // id for BindData to fill it.
            List<Control> controlsCollection;

            if (_quoteFieldMap.ContainsKey(Id))
            {
                controlsCollection = _quoteFieldMap[Id];
            }
            else
            {
                controlsCollection = new List<Control>();
                _quoteFieldMap[Id] = controlsCollection;
            }
            controlsCollection.Add(control);
        }

        /// <summary>
        /// Call this method to sync the Packet in EltaDorApplication from recently updated view.
        /// This typically happens when the app starts and no view is updated with the packet.
        /// </summary>
        public void SetQuotePacket()
        {
            // Both application packets are filled only when no packet is selected yet and this
            // view holds one; an existing selection leaves the quick depth packet untouched too.
            if (EltaDorApplication.ApplicationController.SelectedPacket == null && _quotePacket != null)
            {
                EltaDorApplication.ApplicationController.SelectedPacket = _quotePacket;
                EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = _quotePacket;
            }
        }
        /// <summary>
        /// This method validates whether the passed parameter is Integer or not
        /// </summary>
        /// <param name="valueToCheck">valueToCheck is a string parameter</param>
        /// <returns>True on successful validation , otherwise False</returns>
        private bool ISNumeric(string valueToCheck)
        {

            // int.Parse with the current culture accepts surrounding white space and a sign but no
            // decimal point. So "-42" returns true, while "12.5", values beyond Int32 such as
            // "3000000000", null and empty return false.
            try
            {

                int i = int.Parse(valueToCheck);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// This method validates whether the passed parameter is double or not
        /// </summary>
        /// <param name="valuetoCheck">valueToCheck is a string parameter</param>
        /// <returns>True on successful validation , otherwise False</returns>
        private bool ISDouble(string valuetoCheck)
        {
            try
            {
                // The test is left to ConversionUtility.IsNumber; any exception it throws is
                // reported as false.
                return ConversionUtility.IsNumber(valuetoCheck);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// This method validates whether the passed parameter is long or not
        /// </summary>
        /// <param name="valueToCheck">valueToCheck is a string parameter</param>
        /// <returns>True on successful validation , otherwise False</returns>
        private bool ISLong(string valuetoCheck)
        {
            try
            {
                // Despite the name, the check is that the text converts to a double with the
                // current culture, after trailing L characters are trimmed from text that contains
                // an L. "1500L" and "12.5" return true; "1L5" still holds its L after TrimEnd and
                // returns false; null or empty returns false without converting.
                if (!string.IsNullOrEmpty(valuetoCheck))
                {
                    if (valuetoCheck.Contains("L"))
                    {
                        Convert.ToDouble(valuetoCheck.TrimEnd('L'));
                    }
                    else
                    {
                        Convert.ToDouble(valuetoCheck);
                    }
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// This method will start the thread for bind the data in the Control in marketpricture and compact views
        /// </summary>
        private void PrepareUpdate()
        {
            try
            {
                // From a feed or pool thread the bind is posted with BeginInvoke, so the caller
                // does not wait. The form itself is passed as the control, which updateDataValue
                // reads as a request for a full BindData. On the form's thread the bind runs at
                // once, and any exception is swallowed here.
                if (_form.InvokeRequired)
                {
                    UpdateData ud = new UpdateData(updateDataValue);
                    if (_form != null && !_form.IsDisposed)
                        _form.BeginInvoke(ud, new Object[] { _form, "" });
                }
                else
                {
                    updateDataValue(_form, "");
                }
            }
            catch
            { }
        }

        /// <summary>
        /// This method will bind the data to the controls in the auction market Picture Form.
        /// </summary>

        private void AuctionBindData()
        {
            try
            {
                int findIndex = 0, stringLength = 0;
                string decimalValue = string.Empty;
                string value = string.Empty;
                string scripCode = string.Empty;


                string exchange = string.Empty;
                bool IsColorChange = false;
                if (_quotePacket != null)
                {

                    // Unlike BindData, this method does not remap the exchange for tilde scrip
                    // codes. Its only caller, BindData, runs it when the Exchange field reads
                    // NSEAU or BSEAU in any letter case.
                    exchange = _quotePacket.getFieldValue("Exchange");
                    scripCode = _quotePacket.getFieldValue("ScripCode");

                    foreach (int tag in _quoteFieldMap.Keys)
                    {
                        ColumnDefinition cd = null;
                        // A negative index means no column definition carries this id, and the
                        // field is skipped.
                        int index = EltaDorApplication.ColumnDefinitions.IndexOf(tag);
                        if (index >= 0)
                        {
                            cd = (ColumnDefinition)EltaDorApplication.ColumnDefinitions[index];
                        }
                        // Seven keys, the position columns and the 52-week high and low, are
                        // skipped entirely. In auction mode their controls therefore keep the text
                        // they last had instead of being blanked.
                        if (cd != null  && (!cd.Key.ToUpper().Equals("MTMPOS") && !cd.Key.ToUpper().Equals("GAINLOSS") && !cd.Key.ToUpper().Equals("CALCM2M") && !cd.Key.ToUpper().Equals("VALUEINLACS") && !cd.Key.ToUpper().Equals("QUANTITY") && !cd.Key.ToUpper().Equals("52WEEKSLOW") && !cd.Key.ToUpper().Equals("52WEEKSHIGH")))
                        {
                            string dpString = string.Empty;
                            string fieldValue = string.Empty;

                            // Calculated columns read auction fields. NETCHANGE evaluates its own
                            // expression when AUCTIONLTP is present and shows 0.00 otherwise, DPR
                            // is blank, and LTQ and TTQ are evaluated from fixed auction
                            // expressions. Any other calculated key except TTV keeps an empty
                            // string.
                            if (cd.Calculate)
                            {
                                if (!cd.Key.Equals("TTV"))
                                {
                                    if (cd.Key.Equals("NETCHANGE") && !string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONLTP")))
                                    {

                                        dpString = ExpressionEvaluator.ParseEquation(cd.Expression, _quotePacket);

                                    }

                                    else if (cd.Key.Equals("NETCHANGE") && string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONLTP")))
                                    {
                                        dpString = "0.00";
                                    }

                                    else if (!cd.Key.Equals("NETCHANGE"))
                                    {
                                        if (cd.Key.Equals("DPR"))
                                        {
                                            dpString = "";
                                        }
                                        else if (cd.Key.Equals("LTQ"))
                                        {
                                            dpString = ExpressionEvaluator.ParseEquation("{AUCTIONLTQ}  @  {AUCTIONLTP}", _quotePacket);
                                        }
                                        else if (cd.Key.Equals("TTQ"))
                                        {
                                            dpString = ExpressionEvaluator.ParseEquation("{AUCTIONTTQ}", _quotePacket);
                                        }
                                    }
                                }

                                // In auction mode Calculate columns are bound within this block
                                // and end with continue, so the column type formatting below is
                                // skipped for them.
                                if (dpString != null && cd.Expression == "{AUCTIONLTQ}  @  {AUCTIONLTP}")
                                {
                                    // The suffix step here runs only when the column definition's
                                    // own Expression is the auction trade text; an LTQ column with
                                    // another expression binds its evaluated text unchanged.
                                    if (_quotePacket == null)
                                        continue;

                                    //This will be used for exchange based shwoing 2 digits.
                                    if (string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONLTQ")))
                                    {
                                        // With no auction trade quantity the controls are blanked,
                                        // and the rest of the step is skipped.
                                        dpString = string.Empty;
                                        BindDataToControl(_quoteFieldMap[tag], dpString);
                                        continue;
                                    }
                                    // The text after the @ is checked for a decimal point. "100  @
                                    // 2450" leaves "  2450", which has none, so ".00" is appended
                                    // to give "100  @  2450.00"; "100  @  2450.5" is kept as is.
                                    // CDNSE, MCXSX and CDBSE get no suffix here.
                                    stringLength = dpString.Length;
                                    findIndex = dpString.IndexOf("@");
                                    decimalValue = dpString.Substring(findIndex + 1, (stringLength - findIndex) - 1);

                                    if (!(decimalValue.IndexOf(".") >= 0 || exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE")))
                                        dpString += ".00";

                                }
                                else if (cd.Key != null && cd.Key.Equals("TTV") && fieldValue != null && (fieldValue.Length == 0 || fieldValue.Equals("0")))
                                {
                                    double ttvValue = 0;
                                    if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONTTQ")))
                                    {
                                        if (_quotePacket.getFieldValue("AUCTIONTTQ").Contains("L"))
                                        {
                                            string ttqText = _quotePacket.getFieldValue("AUCTIONTTQ");
                                            ttvValue = (ISLong(_quotePacket.getFieldValue("AUCTIONWEIGHTEDAVERAGE")) ? Convert.ToDouble(_quotePacket.getFieldValue("AUCTIONWEIGHTEDAVERAGE")) : 0) * (ISLong(_quotePacket.getFieldValue("AUCTIONTTQ")) ? Convert.ToDouble(ttqText) : 0);
                                        }
                                        else
                                        {
                                            ttvValue = (ISLong(_quotePacket.getFieldValue("AUCTIONWEIGHTEDAVERAGE")) ? Convert.ToDouble(_quotePacket.getFieldValue("AUCTIONWEIGHTEDAVERAGE")) : 0) * (ISLong(_quotePacket.getFieldValue("AUCTIONTTQ")) ? Convert.ToDouble(_quotePacket.getFieldValue("AUCTIONTTQ")) : 0);
                                        }
                                    }


                                    // For CDNSE and CDBSE the TTV column is not bound at all, so
                                    // its controls keep their previous text.
                                    if (exchange == "CDNSE" || exchange.Equals("CDBSE"))
                                        continue;

                                    fieldValue = ttvValue.ToString("0.00");
                                    dpString = fieldValue;
                                }
                                else if (cd.ColumnType == ColumnType.Number && cd.Key != null && cd.Key.Equals("TTQ"))
                                {  
                                    try
                                    {
                                        //Converting dpString to its type 
                                        Decimal dpValue = Convert.ToDecimal(dpString);
                                        long TtqVol = Convert.ToInt64(dpValue);
                                        dpString = TtqVol.ToString();
                                    }
                                    catch
                                    { }

                                }
                                BindDataToControl(_quoteFieldMap[tag], dpString);
                                continue;
                            }

                            else
                            {
                                if (_quotePacket != null)
                                {

                                    // Auction columns are read from the AUCTION-prefixed fields
                                    // where a case exists. Keys with no case here, and CHANGEINOI
                                    // and OPENINTEREST, keep an empty fieldValue. After the type
                                    // step an empty Number column other than OPENINTEREST shows
                                    // 0.00.
                                    switch (cd.Key)
                                    {

                                        case "CHANGEINOI":
                                            break;
                                        case "OPENINTEREST":
                                            break;
                                        case "LASTTRADETIME":
                                            
                                            // The trade time is shown only when it is present and
                                            // does not hold the timestamp checked here. With the
                                            // ASCII feed structure the text is shown as received.
                                            // Otherwise it is parsed with French culture rules,
                                            // day before month, and written as 12-hour time with
                                            // AM or PM, then day, abbreviated month and two-digit
                                            // year in the current culture.
                                            if (_quotePacket.getFieldValue("AUCTIONLASTTRADETIME") != "" && _quotePacket.getFieldValue("AUCTIONLASTTRADETIME") != null && (!_quotePacket.getFieldValue("AUCTIONLASTTRADETIME").Contains("01/01/1980 00:00:00")))
                                            {
                                                if (ConfigurationService.IsAsciiFeedStructure)
                                                {
                                                    fieldValue = _quotePacket.getFieldValue("AUCTIONLASTTRADETIME").ToString();
                                                }
                                                else
                                                {
                                                    IFormatProvider formatProvider = new CultureInfo("fr-FR", true);
                                                    DateTime dt = DateTime.Parse(_quotePacket.getFieldValue("AUCTIONLASTTRADETIME").ToString(), formatProvider, DateTimeStyles.NoCurrentDateDefault);
                                                    fieldValue = dt.ToString("hh:mm:ss tt dd/MMM/yy");
                                                }
                                            }
                                            break;
                                        case "CHANGE":
                                            // The CHANGE column is filled with the auction trade
                                            // time, formatted like LASTTRADETIME but parsed with
                                            // French culture rules whatever the feed structure. It
                                            // stays empty when that time is missing or holds the
                                            // checked timestamp.
                                            if (_quotePacket.getFieldValue("AUCTIONLASTTRADETIME") != "" && _quotePacket.getFieldValue("AUCTIONLASTTRADETIME") != null)
                                            {
                                                if (!_quotePacket.getFieldValue("AUCTIONLASTTRADETIME").Contains("01/01/1980 00:00:00"))
                                                {
                                                    IFormatProvider formatProvider = new CultureInfo("fr-FR", true);
                                                    DateTime dt = DateTime.Parse(_quotePacket.getFieldValue("AUCTIONLASTTRADETIME").ToString(), formatProvider, DateTimeStyles.NoCurrentDateDefault);
                                                    fieldValue = dt.ToString("hh:mm:ss tt dd/MMM/yy");
                                                }
                                                else { fieldValue = ""; }
                                            }
                                            break;
                                        case "WEIGHTEDAVERAGE":
                                            if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONWEIGHTEDAVERAGE")))
                                                fieldValue = _quotePacket.getFieldValue("AUCTIONWEIGHTEDAVERAGE").ToString();
                                            break;
                                        case "TOTALBUYQTY":
                                            if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONTOTALBUYQTY")))
                                                fieldValue = _quotePacket.getFieldValue("AUCTIONTOTALBUYQTY").ToString();
                                            break;
                                        case "TOTALSELLQTY":
                                            if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONTOTALSELLQTY")))
                                                fieldValue = _quotePacket.getFieldValue("AUCTIONTOTALSELLQTY").ToString();
                                            break;
                                        case "DATE":
                                            // DATE comes from the packet's DateStamp property, not
                                            // from an auction field.
                                            fieldValue = _quotePacket.DateStamp;
                                            break;
                                        case "OPEN":
                                            if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONOPEN")))
                                                fieldValue = _quotePacket.getFieldValue("AUCTIONOPEN").ToString();
                                            break;
                                        case "HIGH":
                                            if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONHIGH")))
                                                fieldValue = _quotePacket.getFieldValue("AUCTIONHIGH").ToString();
                                            break;
                                        case "LOW":
                                            if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONLOW")))
                                                fieldValue = _quotePacket.getFieldValue("AUCTIONLOW").ToString();
                                            break;
                                        case "CLOSE":
                                            if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONCLOSE")))
                                                fieldValue = _quotePacket.getFieldValue("AUCTIONCLOSE").ToString();
                                            break;
                                        case "NETCHANGE": 
                                            try
                                            {
                                                // Net change is AUCTIONLTP minus AUCTIONCLOSE, with
                                                // a missing value counted as zero: 105.5 and 100
                                                // give 5.50, and a missing LTP with a close of 100
                                                // gives -100.00. A value that does not convert
                                                // throws inside this case's own try and leaves
                                                // fieldValue empty.
                                                double dbLTP = 0;
                                                double dbClose = 0;

                                                if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONCLOSE")))
                                                {
                                                    dbClose = Convert.ToDouble(_quotePacket.getFieldValue("AUCTIONCLOSE"));
                                                }
                                                else
                                                {
                                                    dbClose = 0;
                                                }
                                                if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONLTP")))
                                                {
                                                    dbLTP = Convert.ToDouble(_quotePacket.getFieldValue("AUCTIONLTP"));
                                                }
                                                else
                                                {
                                                    dbLTP = 0;
                                                }

                                                double dblVal = (dbLTP - dbClose);

                                                fieldValue = dblVal.ToString("0.00");
                                            }
                                            catch { }
                                            break;
                                        case "%CHANGE":
                                            try
                                            {
                                                double dbLTP = 0;
                                                double dbClose = 0;
                                                double netChangepValue = 0;

                                                if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONCLOSE")))
                                                {
                                                    dbClose = Convert.ToDouble(_quotePacket.getFieldValue("AUCTIONCLOSE"));
                                                }
                                                else
                                                {
                                                    dbClose = 0;
                                                }
                                                if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("AUCTIONLTP")))
                                                {
                                                    dbLTP = Convert.ToDouble(_quotePacket.getFieldValue("AUCTIONLTP"));
                                                }
                                                else
                                                {
                                                    dbLTP = 0;
                                                }
                                                // The percentage is set only when both prices are
                                                // above zero, which rules out a division by zero:
                                                // 105.5 against 100 gives (5.5 / 100) × 100 = 5.50.
                                                // Otherwise fieldValue stays empty.
                                                if (dbLTP > 0 && dbClose > 0)
                                                {
                                                    netChangepValue = ((dbLTP - dbClose) / dbClose) * 100;
                                                    fieldValue = netChangepValue.ToString("0.00");
                                                }
                                            }
                                            catch { }
                                            break;
                                        case "MARKETTYPE":
                                            // Market type codes become labels. NCDEX also knows C
                                            // and D and maps G to a two-call auction, while other
                                            // exchanges map G to RETDEBT. A packet of type AU
                                            // shows A-Auction for N and for unknown codes.
                                            if (exchange == "NCDEX")
                                            {
                                                switch (_quotePacket.getFieldValue(cd.Key).ToUpper())
                                                {
                                                    case "N":
                                                        if (_quotePacket.PacketType.Equals("AU"))
                                                        {
                                                            fieldValue = "A-Auction";
                                                        }
                                                        else
                                                        {
                                                            fieldValue = "N-RegularLot";
                                                        }
                                                        break;
                                                    case "S":
                                                        fieldValue = "S-Spot";
                                                        break;
                                                    case "A":
                                                        fieldValue = "A-Auction";
                                                        break;
                                                    case "O":
                                                        fieldValue = "O-OddLot";
                                                        break;
                                                    case "G":
                                                        fieldValue = "G-2CallAuction";
                                                        break;
                                                    case "C":
                                                        fieldValue = "C-1CallAuction";
                                                        break;
                                                    case "D":
                                                        fieldValue = "D-RETDEBT";
                                                        break;
                                                    default:
                                                        if (_quotePacket.PacketType.Equals("AU"))
                                                        {
                                                            fieldValue = "A-Auction";
                                                        }
                                                        else
                                                        {
                                                            fieldValue = "";
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                switch (_quotePacket.getFieldValue(cd.Key).ToUpper())
                                                {
                                                    case "N":
                                                        if (_quotePacket.PacketType.Equals("AU"))
                                                        {
                                                            fieldValue = "A-Auction";
                                                        }
                                                        else
                                                        {
                                                            fieldValue = "N-RegularLot";
                                                        }
                                                        break;
                                                    case "S":
                                                        fieldValue = "S-Spot";
                                                        break;
                                                    case "A":
                                                        fieldValue = "A-Auction";
                                                        break;
                                                    case "O":
                                                        fieldValue = "O-OddLot";
                                                        break;
                                                    case "G":
                                                        fieldValue = "G-RETDEBT";
                                                        break;
                                                    default:
                                                        if (_quotePacket.PacketType.Equals("AU"))
                                                        {
                                                            fieldValue = "A-Auction";
                                                        }
                                                        else
                                                        {
                                                            fieldValue = "";
                                                        }
                                                        break;
                                                }
                                            }

                                            break;

                                    }
                                }
                            }

                            // Null is treated as empty, and surrounding spaces are removed before
                            // formatting.
                            fieldValue = fieldValue ?? "";
                            fieldValue = fieldValue.Trim();
                            // Number columns other than OPENINTEREST are rewritten with fixed
                            // decimals: four on CDNSE, MCXSX and CDBSE, except two for %CHANGE,
                            // MTMPOS, GAINLOSS and VALUEINLACS, and two elsewhere, so "2450"
                            // becomes "2450.00". IsColorChange stays false throughout this method.
                            switch (cd.ColumnType)
                            {
                                case ColumnType.Number:
                                    if (!cd.Key.Equals("OPENINTEREST"))
                                    {
                                        if (fieldValue != null && ISDouble(fieldValue))
                                        {
                                            if (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE"))
                                            {
                                                if (cd.Key != "%CHANGE" && cd.Key != "MTMPOS" && cd.Key != "GAINLOSS" && cd.Key != "VALUEINLACS")
                                                {
                                                    double dblValue = System.Convert.ToDouble(fieldValue);
                                                    dpString = dblValue.ToString("0.0000");
                                                }
                                                else
                                                {
                                                    double dblValue = System.Convert.ToDouble(fieldValue);
                                                    dpString = dblValue.ToString("0.00");
                                                }
                                                if (IsColorChange)
                                                {
                                                    dpString += "*";
                                                }
                                            }
                                            else
                                            {
                                                double dblValue = System.Convert.ToDouble(fieldValue);
                                                dpString = dblValue.ToString("0.00");
                                                if (IsColorChange)
                                                {
                                                    dpString += "*";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // When ISDouble rejects the text, non-empty text on
                                            // CDNSE or CDBSE is converted again to two decimals,
                                            // and on MCXSX to four. Empty text on those three
                                            // gives 0.0000, or 0.00 for the four two-decimal keys.
                                            // On any other exchange the result is 0.00 whatever
                                            // the text was.
                                            if (fieldValue != null && ((exchange == "CDNSE" || exchange.Equals("CDBSE")) && !fieldValue.Equals(string.Empty)))
                                            {                                                
                                                double dblValue = System.Convert.ToDouble(fieldValue);                                               
                                                dpString = dblValue.ToString("0.00");
                                                if (IsColorChange)
                                                {
                                                    dpString += "*";
                                                }
                                            }

                                            else if (!string.IsNullOrEmpty(fieldValue) && (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE")))
                                          {
                                              dpString = System.Convert.ToDouble(fieldValue).ToString("0.0000");
                                              if (IsColorChange)
                                              {
                                                  dpString += "*";
                                              }
                                          }
                                            else if (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE"))
                                          {
                                              if (cd.Key != "%CHANGE" && cd.Key != "MTMPOS" && cd.Key != "GAINLOSS" && cd.Key != "VALUEINLACS")
                                              {
                                                  dpString = "0.0000";
                                                  if (IsColorChange)
                                                  {
                                                      dpString += "*";
                                                  }
                                              }
                                              else
                                              {
                                                  dpString = "0.00";
                                                  if (IsColorChange)
                                                  {
                                                      dpString += "*";
                                                  }
                                              }
                                          }
                                            else
                                            {
                                                dpString = "0.00";
                                                if (IsColorChange)
                                                {
                                                    dpString += "*";
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dpString = fieldValue;
                                    }
                                    break;
                                case ColumnType.String:
                                    dpString = fieldValue;
                                    break;
                                case ColumnType.Integer:
                                    dpString = fieldValue;
                                    break;
                                // Date columns accept only the exact dd/MM/yyyy HH:mm:ss form
                                // through IsValidDate and keep only the 24-hour time; anything
                                // else shows empty.
                                case ColumnType.Date:
                                    DateTime dateTime;
                                    if (fieldValue != null && !string.IsNullOrEmpty(fieldValue) && IsValidDate(fieldValue, out dateTime))
                                    {
                                        dpString = dateTime.ToString("HH:mm:ss");
                                    }
                                    else
                                    {
                                        dpString = string.Empty;
                                    }
                                    break;

                                // Text already holding AM or PM is shown as received. Otherwise a
                                // valid dd/MM/yyyy HH:mm:ss value is converted through
                                // ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY and shown as
                                // 12-hour time with the full date, and an invalid one shows empty.
                                case ColumnType.DateWithDayextAndyearMonthAndTimeAMPM:
                                    //Here CR- Change to display time in AM-PM format.

                                    if (!fieldValue.Contains("AM") && !fieldValue.Contains("PM"))
                                    {
                                        if (!string.IsNullOrEmpty(fieldValue) && IsValidDate(fieldValue, out dateTime))
                                        {
                                            //DateTime CR Requirement
                                            DateTime temp = Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY(fieldValue));
                                            dpString = temp.ToString("hh:mm:ss tt dd/MMM/yyyy");
                                        }
                                        else
                                        {
                                            dpString = string.Empty;
                                        }

                                    }
                                    else
                                    {
                                        dpString = fieldValue;
                                    }
                                    break;
                                case ColumnType.DateWithDayextAndyearMonthAndTime:
                                    // Same conversion as the AM-PM case, but text that fails the
                                    // date check is shown unchanged instead of blanked.
                                    if (!string.IsNullOrEmpty(fieldValue) && IsValidDate(fieldValue, out dateTime))
                                    {
                                        //DateTime CR Requirement
                                        DateTime temp = Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY(fieldValue));
                                        dpString = temp.ToString("hh:mm:ss tt dd/MMM/yyyy");
                                    }
                                    else
                                    {
                                        dpString = fieldValue;
                                    }
                                    break;
                                case ColumnType.Custom:
                                    // Only a DPR custom column gets text here; other custom
                                    // columns bind empty.
                                    if (cd.Key.Equals("DPR"))
                                    {
                                        dpString = "AUCTIONLTP";
                                    }
                                    break;
                            }
                            BindDataToControl(_quoteFieldMap[tag], dpString);
                            // Reset for each field, so the flag does not carry over to the next
                            // column.
                            IsColorChange = false;
                        }
                        
                    }
                }
            }
            catch
            { }
        }
        
        /// <summary>
        /// This method will bind the data to the controls in the market Picture Form.
        /// </summary>
        private void BindData()
        {
            try
            {
                int findIndex = 0, stringLength = 0;
                string decimalValue = string.Empty;
                string scripCode = string.Empty;

                
                string exchange = string.Empty;
                bool IsColorChange = false;
                if (_quotePacket != null)
                {

                    exchange = _quotePacket.getFieldValue("Exchange");
                    scripCode = _quotePacket.getFieldValue("ScripCode");

                    // Same mapping as UpdateView: with a tilde in the scrip code, NSE becomes
                    // FONSE and BSE becomes FOBSE. Every exchange test and the _Scrip key below
                    // use the mapped name.
                    if (scripCode.Contains("~"))
                    {
                        if (exchange.Equals("NSE"))
                        {
                            exchange = "FONSE";
                        }
                        else if (exchange.Equals("BSE"))
                        {
                            exchange = "FOBSE";
                        }

                    }

                    // Auction packets, whose exchange reads NSEAU or BSEAU in any letter case, are
                    // bound by AuctionBindData instead, with no net position fetch.
                    if (exchange.ToUpper().Equals("NSEAU") || exchange.ToUpper().Equals("BSEAU"))
                    {
                        AuctionBindData();
                        return;
                    }

                    // Built from the unmapped Exchange field, so a tilde scrip on NSE still
                    // carries NSE here.
                    if(_quotePacket != null)
                        MDepthMapKey =  _quotePacket.getFieldValue("Exchange") + "!" + _quotePacket.getFieldValue("DFCScripCode");
                    // Both arms of this test run the same steps. The net position is fetched
                    // synchronously on the form's thread when the scrip key differs from _Scrip or
                    // the _time deadline has passed, and the packet's LTP is then stored in
                    // MDepthLTP. Within the deadline, the same scrip reuses the figures from the
                    // last fetch.
                    if (string.IsNullOrEmpty(MDepthLTP))
                    {
                        if (_Scrip.Equals(exchange + _quotePacket.Umc.ToString()))
                        {
                            if (_Scrip.Equals(exchange + _quotePacket.Umc.ToString()) && DateTime.Now.Ticks <= _time.Ticks)
                            {
                            }
                            else
                            {
                                _time = Convert.ToDateTime(_time).AddSeconds(3);
                                _Scrip = exchange + _quotePacket.Umc.ToString();
                                GetNetPositionData(_quotePacket.Umc.ToString(), exchange);
                            }
                        }
                        else
                        {
                            _time = Convert.ToDateTime(_time).AddSeconds(3);
                            _Scrip = exchange + _quotePacket.Umc.ToString();
                            GetNetPositionData(_quotePacket.Umc.ToString(), exchange);
                        }
                        if (_quotePacket != null)
                            MDepthLTP = _quotePacket.getFieldValue("LTP");
                    }
                    else
                    {
                        if (_Scrip.Equals(exchange + _quotePacket.Umc.ToString()))
                        {
                            if (_Scrip.Equals(exchange + _quotePacket.Umc.ToString()) && DateTime.Now.Ticks <= _time.Ticks)
                            {
                            }
                            else
                            {
                                _time = Convert.ToDateTime(_time).AddSeconds(3);
                                _Scrip = exchange + _quotePacket.Umc.ToString();
                                GetNetPositionData(_quotePacket.Umc.ToString(), exchange);
                            }
                        }
                        else
                        {
                            _time = Convert.ToDateTime(_time).AddSeconds(3);
                            _Scrip = exchange + _quotePacket.Umc.ToString();
                            GetNetPositionData(_quotePacket.Umc.ToString(), exchange);
                        }
                        if (_quotePacket != null)
                        MDepthLTP = _quotePacket.getFieldValue("LTP");
                    }

                    // Each registered id is resolved to its column definition and bound on its
                    // own. An exception in any field ends the loop in the outer catch, and the
                    // later fields keep their previous text for this bind.
                    foreach (int tag in _quoteFieldMap.Keys)
                    {
                        ColumnDefinition cd = null;
                        int index = EltaDorApplication.ColumnDefinitions.IndexOf(tag);
                        if (index >= 0)
                        {
                            cd = (ColumnDefinition)EltaDorApplication.ColumnDefinitions[index];
                        }
                        if (cd != null)
                        {
                            string dpString = string.Empty;
                            string fieldValue = string.Empty;

                            // Calculated columns are built from the definition's expression
                            // through ExpressionEvaluator and skip the column-type formatting
                            // further down. NETCHANGE shows empty when the packet has no LTP; TTV
                            // is left out here and computed below.
                            if (cd.Calculate)
                            {
                                if (!cd.Key.Equals("TTV"))
                                {
                                    #region for netchange and netchange %
                                    if (cd.Key.Equals("NETCHANGE") && !string.IsNullOrEmpty(_quotePacket.getFieldValue("LTP")))
                                    {

                                        dpString = ExpressionEvaluator.ParseEquation(cd.Expression, _quotePacket);

                                    }

                                    else if (cd.Key.Equals("NETCHANGE") && string.IsNullOrEmpty(_quotePacket.getFieldValue("LTP")))
                                    {
                                        dpString = "";
                                    }

                                    else if (!cd.Key.Equals("NETCHANGE"))
                                    {
                                        dpString = ExpressionEvaluator.ParseEquation(cd.Expression, _quotePacket);
                                    }

                                    #endregion
                                }

                                // Trade text of the form quantity @ price. Spread instruments and
                                // scrips whose Umc starts with a minus sign keep the evaluated
                                // text, and with no LTQ it becomes empty. A price with no decimal
                                // point gets .00, or .0000 on CDNSE, MCXSX and CDBSE, so "50  @
                                // 1234" becomes "50  @  1234.00".
                                if (cd.ColumnType == ColumnType.Number && dpString != null && cd.Expression == "{LTQ}  @  {LTP}")
                                {
                                    if (_quotePacket != null)
                                    {
                                        //For Spread Market
                                        if (_quotePacket.getFieldValue("InstrumentName") != null && _quotePacket.getFieldValue("InstrumentName").ToUpper().Equals("SPREAD"))
                                        {

                                        }
                                        else
                                        {
                                            if (!_quotePacket.Umc.StartsWith("-"))
                                            {
                                                //This will be used for exchange based shwoing 2 digits.
                                                if (string.IsNullOrEmpty(_quotePacket.getFieldValue("LTQ")))
                                                {
                                                    dpString = string.Empty;
                                                }
                                                else
                                                {
                                                    stringLength = dpString.Length;
                                                    findIndex = dpString.IndexOf("@");
                                                    decimalValue = dpString.Substring(findIndex + 1, (stringLength - findIndex) - 1);
                                                    if (decimalValue.IndexOf(".") >= 0)
                                                    {

                                                    }

                                                    else
                                                    {
                                                        if (!(exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE")))
                                                        {
                                                            dpString += ".00";
                                                        }
                                                        else if (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE"))
                                                        {
                                                            dpString += ".0000";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Depth views collapse each double space once: "50  @
                                    // 1234.00" becomes "50 @ 1234.00".
                                    if (_name.Equals("MARKETDEPTH"))
                                    {
                                        dpString = dpString.Replace("  ", " ");
                                    }

                                }
                                else if (cd.ColumnType == ColumnType.Number && cd.Key != null && cd.Key.Equals("TTV") && fieldValue != null && (fieldValue.Length == 0 || fieldValue.Equals("0")))
                                {
                                    double ttvValue = 0;
                                    // With no TTQ the value stays zero and shows as 0.00, or
                                    // 0.0000 on CDNSE and CDBSE.
                                    if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("TTQ")))
                                    {
                                        // When TTQ contains an L, its first L is removed before
                                        // the multiply: TTQ "1500L" and a weighted average of 20
                                        // give 1500 × 20 = 30000.
                                        if (_quotePacket.getFieldValue("TTQ").Contains("L"))
                                        {
                                            string ttqText = _quotePacket.getFieldValue("TTQ");
                                            ttqText = _quotePacket.getFieldValue("TTQ").Remove(Convert.ToInt32(_quotePacket.getFieldValue("TTQ").IndexOf("L")), 1);
                                            ttvValue = (ISLong(_quotePacket.getFieldValue("WeightedAverage")) ? Convert.ToDouble(_quotePacket.getFieldValue("WeightedAverage")) : 0) * (ISLong(_quotePacket.getFieldValue("TTQ")) ? Convert.ToDouble(ttqText) : 0);
                                        }
                                        else if (exchange == "MCX" || exchange == "NCDEX" || exchange.Equals("MCXSX") || exchange.Equals("CDNSE") || exchange.Equals("CDBSE"))
                                        {
                                            // For MCX, NCDEX, MCXSX, CDNSE and CDBSE the value is
                                            // also multiplied by PQFactor and LOTSIZE, each
                                            // counted as one when missing or not a number:
                                            // weighted average 100, TTQ 20, PQFactor 1 and lot
                                            // size 10 give 20000. A lot size of only spaces trims
                                            // to empty and takes the formula without it, which
                                            // gives the same result as a lot size of one.
                                            string LotSize = string.Empty;
                                            LotSize = _quotePacket.getFieldValue("LOTSIZE");
                                            if (string.IsNullOrEmpty(LotSize))
                                            LotSize = "1";

                                            LotSize = LotSize.Trim();
                                            if (!string.IsNullOrEmpty(LotSize))
                                            {
                                                ttvValue = (ISLong(_quotePacket.getFieldValue("WeightedAverage")) ? Convert.ToDouble(_quotePacket.getFieldValue("WeightedAverage")) : 0) * (ISLong(_quotePacket.getFieldValue("TTQ")) ? Convert.ToDouble(_quotePacket.getFieldValue("TTQ")) : 0) * (ISLong(_quotePacket.getFieldValue("PQFactor")) ? Convert.ToDouble(_quotePacket.getFieldValue("PQFactor")) : 1) * (ISLong(LotSize) ? Convert.ToDouble(LotSize) : 1);
                                            }
                                            else
                                            { ttvValue = (ISLong(_quotePacket.getFieldValue("WeightedAverage")) ? Convert.ToDouble(_quotePacket.getFieldValue("WeightedAverage")) : 0) * (ISLong(_quotePacket.getFieldValue("TTQ")) ? Convert.ToDouble(_quotePacket.getFieldValue("TTQ")) : 0) * (ISLong(_quotePacket.getFieldValue("PQFactor")) ? Convert.ToDouble(_quotePacket.getFieldValue("PQFactor")) : 1); }
                                        }
                                        else
                                        {
                                            // Any other exchange uses the weighted average times
                                            // TTQ alone.
                                            ttvValue = (ISLong(_quotePacket.getFieldValue("WeightedAverage")) ? Convert.ToDouble(_quotePacket.getFieldValue("WeightedAverage")) : 0) * (ISLong(_quotePacket.getFieldValue("TTQ")) ? Convert.ToDouble(_quotePacket.getFieldValue("TTQ")) : 0);
                                        }
                                    }

                                    // CDNSE and CDBSE show four decimals; every other exchange,
                                    // MCXSX included, shows two.
                                    if (exchange == "CDNSE" || exchange.Equals("CDBSE"))
                                    {
                                        fieldValue = ttvValue.ToString("0.0000");
                                        dpString = fieldValue;
                                    }

                                    else
                                    {
                                        fieldValue = ttvValue.ToString("0.00");
                                        dpString = fieldValue;
                                    }
                                }
                                else if (cd.ColumnType == ColumnType.Integer && cd.Key != null && cd.Key.Equals("TTQ"))
                                {
                                    if (!string.IsNullOrEmpty(dpString))
                                    {
                                        try
                                        {
                                            //Converting dpString to its type 
                                            Decimal dpValue = Convert.ToDecimal(dpString);
                                            long TtqVol = Convert.ToInt64(dpValue);
                                            dpString = TtqVol.ToString();
                                        }
                                        catch
                                        { }
                                    }

                                }
                            }

                            else
                            {
                                // Non-calculated columns come from named packet fields or from
                                // _netPositionValues; a key with no case here reads the packet
                                // field named by the key.
                                if (_quotePacket != null)
                                {
                                    switch (cd.Key)
                                    {
                                        case "VOLINLOT":
                                            // Volume in lots exists only for FONSE and FOBSE. It
                                            // is TTQ divided by LOTSIZE in whole numbers with the
                                            // remainder dropped, so 1275 and 50 give 25. Text that
                                            // is not an integer, empty text included, or a lot
                                            // size of zero throws and ends the loop.
                                            if (exchange.ToUpper().ToString().Equals("FONSE") || exchange.ToUpper().ToString().Equals("FOBSE"))
                                            {
                                                int volumeInLots = Convert.ToInt32(_quotePacket.getFieldValue("TTQ")) / Convert.ToInt32(_quotePacket.getFieldValue("LOTSIZE"));

                                                fieldValue = volumeInLots.ToString();
                                            }
                                            else
                                            {
                                                fieldValue = "";
                                            }
                                            break;
                                        case "VALUEINLACS":
                                            // Value in lacs is shown only for a non-zero position
                                            // quantity; with no position the field stays empty. It
                                            // has four decimals on CDNSE and CDBSE and two
                                            // elsewhere.
                                            if (_netPositionValues.quantity != 0)
                                            {
                                                if (exchange.ToUpper().ToString().Equals("NSEAU") || exchange.ToUpper().ToString().Equals("BSEAU"))
                                                {
                                                    fieldValue = "";
                                                }
                                                else if (exchange == "CDNSE" || exchange.Equals("CDBSE"))
                                                {
                                                    fieldValue = _netPositionValues.valueInLacs.ToString("0.0000");
                                                }
                                                else
                                                {
                                                    fieldValue = _netPositionValues.valueInLacs.ToString("0.00");
                                                }
                                            }
                                            break;
                                        case "QUANTITY":
                                            if (exchange.ToUpper().ToString().Equals("NSEAU") || exchange.ToUpper().ToString().Equals("BSEAU"))
                                            {
                                                fieldValue = "";
                                            }
                                            else
                                            {
                                                // The quantity is written with the double's default
                                                // text, for example "100", and is normalised again
                                                // after the type step.
                                                fieldValue = _netPositionValues.quantity.ToString();
                                            }
                                            break;
                                        case "GAINLOSS":
                                            if (exchange.ToUpper().ToString().Equals("NSEAU") || exchange.ToUpper().ToString().Equals("BSEAU"))
                                            {
                                                fieldValue = "";
                                            }
                                            else
                                            {
                                                // Gain or loss, CALCM2M, BPL and MTM position use
                                                // four decimals on CDNSE, MCXSX and CDBSE and two
                                                // elsewhere. A Number column is formatted once more
                                                // below, so on CDNSE a gain of 12.34567 becomes
                                                // "12.3457" here and then "12.35".
                                                if (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE"))
                                                {
                                                    fieldValue = _netPositionValues.gainLoss.ToString("0.0000");
                                                }
                                                else 
                                                {
                                                    fieldValue = _netPositionValues.gainLoss.ToString("0.00");
                                                } 
                                            }
                                            break;

                                        case "CALCM2M":
                                            if (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE"))
                                            {
                                                fieldValue = _netPositionValues.CalcM2M.ToString("0.0000");
                                            }
                                            else
                                            {
                                                fieldValue = _netPositionValues.CalcM2M.ToString("0.00");
                                            }
                                            break;
                                        
                                        case "BPL":
                                            if (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE"))
                                            {
                                                fieldValue = _netPositionValues.BPL.ToString("0.0000");
                                            }
                                            else
                                            {
                                                fieldValue = _netPositionValues.BPL.ToString("0.00");
                                            }
                                            break;
                                            
                                        case "MTMPOS":
                                            if (exchange.ToUpper().ToString().Equals("NSEAU") || exchange.ToUpper().ToString().Equals("BSEAU"))
                                            {
                                                fieldValue = "";
                                            }
                                            else
                                            {
                                                if (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE"))
                                                {

                                                    fieldValue = _netPositionValues.MTMPos.ToString("0.0000");
                                                    
                                                }
                                                else 
                                                {

                                                    fieldValue = _netPositionValues.MTMPos.ToString("0.00");
                                                    
                                                }
                                                
                                            }
                                            break;

                                        case "52WEEKSHIGH":
                                            if (exchange.ToUpper().Equals("NSEAU") || exchange.ToUpper().Equals("BSEAU"))
                                            {
                                                fieldValue = "";
                                            }


                                            else if (string.IsNullOrEmpty(_quotePacket.getFieldValue("HIGH")))
                                            {
                                                fieldValue = _quotePacket.getFieldValue(cd.Key);
                                            }


                                            else
                                            {
                                                double HighValue = 0;
                                                double Week52HighValue = 0;

                                                if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("HIGH")))
                                                {
                                                    HighValue = Convert.ToDouble(_quotePacket.getFieldValue("HIGH"));
                                                }
                                                if (!string.IsNullOrEmpty(_quotePacket.getFieldValue(cd.Key)))
                                                {

                                                    Week52HighValue = Convert.ToDouble((_quotePacket.getFieldValue(cd.Key)).Trim());
                                                }

                                                // When the day's HIGH is above a positive stored
                                                // 52-week high, HIGH is shown instead and
                                                // IsColorChange adds a star: HIGH 520 against 500
                                                // shows "520.00*" in a Number column. With no HIGH
                                                // field, or no new high, the stored value is shown.
                                                if (HighValue > Week52HighValue && Week52HighValue > 0)
                                                {
                                                    fieldValue = _quotePacket.getFieldValue("HIGH");
                                                    IsColorChange = true;
                                                }
                                                else
                                                {
                                                    fieldValue = _quotePacket.getFieldValue(cd.Key);
                                                }


                                            }
                                            break;
                                        case "52WEEKSLOW":
                                            if (exchange.ToUpper().Equals("NSEAU") || exchange.ToUpper().Equals("BSEAU"))
                                            {
                                                fieldValue = "";
                                            }
                                            else if (string.IsNullOrEmpty(_quotePacket.getFieldValue("Low")))
                                            {
                                                fieldValue = _quotePacket.getFieldValue(cd.Key);
                                            }
                                            else
                                            {
                                                double LowValue = 0;
                                                double Week52LowValue = 0;

                                                if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("Low")))
                                                {
                                                    LowValue = Convert.ToDouble(_quotePacket.getFieldValue("Low"));
                                                }
                                                if (!string.IsNullOrEmpty(_quotePacket.getFieldValue(cd.Key)))
                                                {
                                                    Week52LowValue = Convert.ToDouble((_quotePacket.getFieldValue(cd.Key)).Trim());
                                                }
                                                // A positive day low at or below a positive stored
                                                // 52-week low replaces it and is starred: Low 95
                                                // against 100 shows "95.00*", and a Low equal to 100
                                                // is starred too. The day low is read from the field
                                                // named Low.
                                                if (LowValue <= Week52LowValue && Week52LowValue > 0 && LowValue > 0)
                                                {
                                                    fieldValue = _quotePacket.getFieldValue("Low");
                                                    IsColorChange = true;
                                                }
                                                else
                                                {
                                                    fieldValue = _quotePacket.getFieldValue(cd.Key);
                                                }
                                            }
                                            break;
                                        case "CHANGEINOI":
                                            if (string.IsNullOrEmpty(_quotePacket.getFieldValue(cd.Key)))
                                            {
                                                fieldValue = "";
                                            }
                                            else
                                            {
                                                fieldValue = _quotePacket.getFieldValue(cd.Key);

                                            }
                                            break;
                                        case "OPENINTEREST":
                                            if (string.IsNullOrEmpty(_quotePacket.getFieldValue(cd.Key)))
                                            {
                                                fieldValue = "";
                                            }
                                            else
                                            {
                                                // Open interest is rounded to a whole number through
                                                // double. Convert.ToInt64 rounds halves to even, so
                                                // "1234.5" shows "1234" and "1234.6" shows "1235". A
                                                // Number column keeps this text as it is.
                                                double openInterest = System.Convert.ToDouble(Convert.ToString(_quotePacket.getFieldValue(cd.Key)));
                                                long l = System.Convert.ToInt64(openInterest);
                                                fieldValue = l.ToString();
                                            }
                                            break;
                                        case "LASTTRADETIME":
                                            
                                            // Formatting matches the auction trade time but reads
                                            // LastTradeTime. When that field is missing or holds
                                            // the checked timestamp, the packet's previous value
                                            // for id 43 is tried, parsed with French culture
                                            // rules. With neither, the field is empty.
                                            if (_quotePacket.getFieldValue("LastTradeTime") != "" && _quotePacket.getFieldValue("LastTradeTime") != null && (!_quotePacket.getFieldValue("LastTradeTime").Contains("01/01/1980 00:00:00")))
                                            {
                                                if (ConfigurationService.IsAsciiFeedStructure)
                                                {
                                                    fieldValue = _quotePacket.getFieldValue("LastTradeTime").ToString();
                                                }
                                                else
                                                {
                                                    IFormatProvider formatProvider = new CultureInfo("fr-FR", true);
                                                    DateTime dt = DateTime.Parse(_quotePacket.getFieldValue("LastTradeTime").ToString(), formatProvider, DateTimeStyles.NoCurrentDateDefault);
                                                    fieldValue = dt.ToString("hh:mm:ss tt dd/MMM/yy");
                                                }
                                            }
                                            else if (_quotePacket.getPreviousValue(43) != "" && _quotePacket.getPreviousValue(43) != null && (!_quotePacket.getPreviousValue(43).Contains("01/01/1980 00:00:00")))
                                            {
                                                IFormatProvider formatProvider = new CultureInfo("fr-FR", true);
                                                DateTime dt = DateTime.Parse(_quotePacket.getPreviousValue(43).ToString(), formatProvider, DateTimeStyles.NoCurrentDateDefault);
                                                fieldValue = dt.ToString("hh:mm:ss tt dd/MMM/yy");
                                            }
                                            else
                                            {
                                                fieldValue = "";
                                            }
                                            break;
                                        case "CHANGE":
                                            // The CHANGE column shows the last trade time, parsed
                                            // with French culture rules whatever the feed
                                            // structure, as in AuctionBindData.
                                            if (_quotePacket.getFieldValue("LastTradeTime") != "" && _quotePacket.getFieldValue("LastTradeTime") != null)
                                            {
                                                if (!_quotePacket.getFieldValue("LastTradeTime").Contains("01/01/1980 00:00:00"))
                                                {
                                                    IFormatProvider formatProvider = new CultureInfo("fr-FR", true);
                                                    DateTime dt = DateTime.Parse(_quotePacket.getFieldValue("LastTradeTime").ToString(), formatProvider, DateTimeStyles.NoCurrentDateDefault);
                                                    fieldValue = dt.ToString("hh:mm:ss tt dd/MMM/yy");
                                                }
                                                else { fieldValue = ""; }
                                            }
                                            break;
                                        case "BUYQTY":
                                            if (exchange.ToUpper().ToString().Equals("NSEAU") || exchange.ToUpper().ToString().Equals("BSEAU"))
                                            {
                                                fieldValue = "";
                                            }
                                            else
                                            {
                                                // Buy and sell quantities come from the last net
                                                // position fetch.
                                                fieldValue = _netPositionValues.BuyQty.ToString();
                                            }
                                            break;
                                        case "SELLQTY":
                                            if (exchange.ToUpper().ToString().Equals("NSEAU") || exchange.ToUpper().ToString().Equals("BSEAU"))
                                            {
                                                fieldValue = "";
                                            }
                                            else
                                            {
                                                fieldValue = _netPositionValues.SellQty.ToString();
                                            }
                                            break;
                                        case "MARKETTYPE":
                                            // Outside auction mode the market type code is mapped
                                            // without regard to packet type, and unknown codes
                                            // show empty. A null field value makes ToUpper throw,
                                            // which ends the loop.
                                            switch (_quotePacket.getFieldValue(cd.Key).ToUpper())
                                            {
                                                case "N":
                                                    fieldValue = "N-RegularLot";
                                                    break;
                                                case "S":
                                                    fieldValue = "S-Spot";
                                                    break;
                                                case "A":
                                                    fieldValue = "A-Auction";
                                                    break;
                                                case "O":
                                                    fieldValue = "O-OddLot";
                                                    break;
                                                case "G":
                                                    fieldValue = "G-2CallAuction";
                                                    break;
                                                case "C":
                                                    fieldValue = "C-1CallAuction";
                                                    break;
                                                case "D":
                                                    fieldValue = "D-RETDEBT";
                                                    break;
                                                default:
                                                    fieldValue = "";
                                                    break;
                                            }
                                            
                                            break;
                                        default:
                                            // Any other key reads the packet field of the same
                                            // name, so a new column needs no code here when the
                                            // packet carries that field.
                                            fieldValue = _quotePacket.getFieldValue(cd.Key);
                                            break;
                                    }
                                }

                                // Null becomes empty, and spaces are trimmed before the type step.
                                fieldValue = fieldValue ?? "";
                                fieldValue = fieldValue.Trim();
                                switch (cd.ColumnType)
                                {
                                    // Numbers get four decimals on CDNSE, MCXSX and CDBSE, except
                                    // two for %CHANGE, MTMPOS, GAINLOSS and VALUEINLACS there, and
                                    // two on other exchanges. A starred 52-week value gets its
                                    // star after the decimals.
                                    case ColumnType.Number:
                                        if (!cd.Key.Equals("OPENINTEREST"))
                                        {
                                            if (fieldValue != null && ISDouble(fieldValue))
                                            {
                                                if (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE"))
                                                {
                                                    if (cd.Key != "%CHANGE" && cd.Key != "MTMPOS" && cd.Key != "GAINLOSS" && cd.Key != "VALUEINLACS")
                                                    {
                                                        double dblValue = System.Convert.ToDouble(fieldValue);
                                                        dpString = dblValue.ToString("0.0000");
                                                    }
                                                    else
                                                    {
                                                        double dblValue = System.Convert.ToDouble(fieldValue);
                                                        dpString = dblValue.ToString("0.00");
                                                    }
                                                    if (IsColorChange)
                                                    {
                                                        dpString += "*";
                                                    }
                                                }
                                                else
                                                {
                                                    double dblValue = System.Convert.ToDouble(fieldValue);
                                                    dpString = dblValue.ToString("0.00");
                                                    if (IsColorChange)
                                                    {
                                                        dpString += "*";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // This condition is true only for CDNSE and CDBSE.
                                                // A non-empty value that failed ISDouble is converted
                                                // again here, and if it throws, the empty catch stops
                                                // binding the remaining fields.
                                                if (fieldValue != null && ((exchange == "CDNSE" || exchange.Equals("CDBSE")) && !fieldValue.Equals(string.Empty)))
                                                {
                                                    double dblValue = System.Convert.ToDouble(fieldValue);
                                                    dpString = dblValue.ToString("0.00");
                                                    if (IsColorChange)
                                                    {
                                                        dpString += "*";
                                                    }
                                                }
                                                else if (!string.IsNullOrEmpty(fieldValue) && (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE")))
                                                {
                                                    double dblValue = System.Convert.ToDouble(fieldValue);
                                                    dpString = dblValue.ToString("0.0000");
                                                    if (IsColorChange)
                                                    {
                                                        dpString += "*";
                                                    }
                                                }
                                                else if (exchange == "CDNSE" || exchange == "MCXSX" || exchange.Equals("CDBSE"))
                                                {
                                                    if (cd.Key != "%CHANGE" && cd.Key != "MTMPOS" && cd.Key != "GAINLOSS" && cd.Key != "VALUEINLACS")
                                                    {
                                                        dpString = "";
                                                        if (IsColorChange)
                                                        {
                                                            dpString += "*";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        dpString = "";
                                                        if (IsColorChange)
                                                        {
                                                            dpString += "*";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Unlike AuctionBindData, text that ISDouble rejects
                                                    // on other exchanges is shown empty instead of 0.00;
                                                    // only the star is kept when it is set.
                                                    dpString = "";
                                                    if (IsColorChange)
                                                    {
                                                        dpString += "*";
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            dpString = fieldValue;
                                        }
                                        break;
                                    case ColumnType.String:
                                        dpString = fieldValue;
                                        break;
                                    case ColumnType.Integer:
                                        dpString = fieldValue;
                                        break;
                                    // Date columns keep only the 24-hour time of an exact
                                    // dd/MM/yyyy HH:mm:ss value and show empty otherwise.
                                    case ColumnType.Date:
                                        DateTime dateTime;
                                        if (fieldValue != null && !string.IsNullOrEmpty(fieldValue) && IsValidDate(fieldValue, out dateTime))
                                        {
                                            dpString = dateTime.ToString("HH:mm:ss");
                                        }
                                        else
                                        {
                                            dpString = string.Empty;
                                        }
                                        break;

                                    // Text already holding AM or PM is shown as received.
                                    // Otherwise depth views show only the 12-hour time,
                                    // MARKETPICTURE adds day, abbreviated month and year with no
                                    // separators, and other views separate the date parts with
                                    // slashes.
                                    case ColumnType.DateWithDayextAndyearMonthAndTimeAMPM:
                                        //Here CR- Change to display time in AM-PM format.

                                        if (!fieldValue.Contains("AM") && !fieldValue.Contains("PM"))
                                        {
                                            if (!string.IsNullOrEmpty(fieldValue) && IsValidDate(fieldValue, out dateTime))
                                            {
                                                if (_name.Equals("MARKETDEPTH"))
                                                {
                                                    //DateTime CR Requirement
                                                    DateTime temp = Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY(fieldValue));
                                                    dpString = temp.ToString("hh:mm:ss tt");
                                                }
                                                else if (_name.Equals("MARKETPICTURE"))
                                                {
                                                    //DateTime CR Requirement
                                                    DateTime temp = Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY(fieldValue));
                                                    dpString = temp.ToString("hh:mm:ss tt ddMMMyyyy");
                                                }
                                                else
                                                {
                                                    //DateTime CR Requirement
                                                    DateTime temp = Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY(fieldValue));
                                                    dpString = temp.ToString("hh:mm:ss tt dd/MMM/yyyy");
                                                }
                                            }
                                            else
                                            {
                                                dpString = string.Empty;
                                            }

                                        }
                                        else
                                        {
                                            dpString = fieldValue;
                                        }
                                        break;
                                    case ColumnType.DateWithDayextAndyearMonthAndTime:
                                        // Same conversion, but depth views show only the time, and
                                        // text that fails the date check is shown unchanged.
                                        if (!string.IsNullOrEmpty(fieldValue) && IsValidDate(fieldValue, out dateTime))
                                        {
                                            if (_name.Equals("MARKETDEPTH"))
                                            {
                                                //DateTime CR Requirement
                                                DateTime temp = Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY(fieldValue));
                                                dpString = temp.ToString("hh:mm:ss tt");
                                            }
                                            else
                                            {
                                                //DateTime CR Requirement
                                                DateTime temp = Convert.ToDateTime(ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY(fieldValue));
                                                dpString = temp.ToString("hh:mm:ss tt dd/MMM/yyyy");
                                            }
                                        }
                                        else
                                        {
                                            dpString = fieldValue;
                                        }
                                        break;
                                    case ColumnType.Custom:
                                        // Custom columns show the definition's FieldToCompare
                                        // text.
                                        dpString = cd.FieldToCompare;
                                        break;
                                }
                            }
                            // QUANTITY is normalised through double after the type step, so
                            // "100.00" becomes "100" and "12.50" becomes "12.5". A value that does
                            // not convert throws and ends the loop.
                            if (cd.Key == "QUANTITY")
                            {

                                if (!string.IsNullOrEmpty(dpString))
                                {
                                    dpString = Convert.ToDouble(dpString).ToString();
                                }
                            }
                            // Depth views append the packet's Change and %Change to the trade text
                            // with no space: "50 @ 1234.00", "4.50" and "0.37" give "50 @
                            // 1234.00Ch.:4.50(0.37%)". Either part is left out when its field is
                            // empty.
                            if (_name.Equals("MARKETDEPTH") && cd.Key.Equals("LTQ") && _quotePacket != null)
                            {                                
                                string Change = string.Empty;
                                Change = _quotePacket.getFieldValue("Change");

                                if (!string.IsNullOrEmpty(Change))
                                {
                                    dpString = dpString + "Ch.:" + Change;
                                }

                                string PercentChange = string.Empty;
                                PercentChange = _quotePacket.getFieldValue("%Change");                               

                                if (!string.IsNullOrEmpty(PercentChange))
                                {
                                    dpString = dpString + "(" + PercentChange + "%)";
                                }
                            }
                            BindDataToControl(_quoteFieldMap[tag], dpString);
                            // Reset so the star for one column does not reach the next.
                            IsColorChange = false;

                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// A generic binding method which accepts a list set of controls to update with a value. The reason is primarily
        /// because the data map is federated into a list of controls and a single datavalue. 
        /// <para>Also, we need to change the color of the control to give the user cues regarding the motion of the market
        /// price, like whether it is upgradation or downgradation.</para>
        /// </summary>
        /// <param name="controlsCollection">List of controls which needs to be updated</param>
        /// <param name="value">value of the Quote</param>
        private void BindDataToControl(List<Control> controlsCollection, string value)
        {
            foreach (Control control in controlsCollection)
            {
                // Only labels, text boxes and picture boxes are written; any other control type
                // registered with AddControl is skipped.
                if (control is Label || control is TextBox || control is PictureBox)
                {
                    // From another thread the write is sent with Invoke, which waits for the form
                    // thread, and goes through updateDataValue. That method only sets the text or
                    // image, so the label colouring and the one-time Customize call below happen
                    // only when this runs on the control's own thread. A null value is not written
                    // on either path.
                    if (control.InvokeRequired)
                    {                       
                        if (value != null)
                        {
                            // For a picture box the value is replaced by the result of the
                            // packet's CompareCurrentPrev; updateDataValue acts only on a result
                            // of +, - or =.
                            if (control is PictureBox && _quotePacket != null)
                            {
                                value = _quotePacket.CompareCurrentPrev(value, "Number");
                            }
                            UpdateData ud = new UpdateData(updateDataValue);
                            // Invoked on the control, not the form: under Mono a shown form can answer
                            // InvokeRequired false off its thread for a moment, and its Invoke then set the box here
                            if (_form != null && !_form.IsDisposed)
                                control.Invoke(ud, new Object[] { control, value });
                        }
                    }
                    else
                    {
                        if (value != null)
                        {
                            if (control is PictureBox)
                            {
                                if (_quotePacket != null)
                                    value = _quotePacket.CompareCurrentPrev(value, "Number");
                                updateDataValue(control, value);
                                // The first picture-box update on this path also calls
                                // Customize(null) once on the form through ICustomize. If the form
                                // does not implement it, the cast throws into the calling bind's
                                // catch.
                                if (_isCustomizeLoaded == false)
                                {
                                    _isCustomizeLoaded = true;
                                    ((ICustomize)_form).Customize(null);
                                }
                            }
                            else
                            {
                                control.Text = value;

                                if (control.Name.Equals("lblM2MValue") || control.Name.Equals("lblGainLossValue") || control.Name.Equals("lblQtyValue") || control.Name.Equals("lblM2MValue2") || control.Name.Equals("lblGainLossValue2") || control.Name.Equals("lblQtyValue2") || control.Name.Equals("lblBplValue"))
                                {
                                    if (string.IsNullOrEmpty(value))
                                    {
                                        control.ForeColor = Color.Black;
                                    }
                                    else if (System.Convert.ToDouble(value) > 0)
                                    {
                                        control.ForeColor = (Color)Blue;

                                    }
                                    else if (System.Convert.ToDouble(value) < 0)
                                    {
                                        control.ForeColor = (Color)red;
                                    }
                                    else
                                    {
                                        control.ForeColor = Color.Black;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to update the data values.
        /// The method is called from BindDataToControl
        /// </summary>
        /// <param name="ctl">Takes your control</param>
        /// <param name="value">Takes your Value</param>
        private void updateDataValue(Control ctl, string value)
        {
            // The form itself passed as the control is the signal for a full rebind, sent by
            // PrepareUpdate.
            if (ctl is Form)
            {
                BindData();
            }
            else if (ctl is PictureBox)
            {
                // Only +, - and = change the picture. Any other value, including the null that
                // ClearControls sends across threads, leaves the image as it is.
                switch (value)
                {
                    case "+":
                        ((PictureBox)ctl).Image = _trendUpImage;
                        break;
                    case "-":
                        ((PictureBox)ctl).Image = _trendDownImage;
                        break;
                    case "=":
                        ((PictureBox)ctl).Image = EltaDorApplication.ImageList.Images["TREND_eq.bmp"];
                        break;
                }
            }
            else
            {
                // Labels and text boxes take the text as given.
                ctl.Text = value;
            }
        }

        /// <summary>
        /// All the method will clear and reset the value down in the controls.(MarketPicture/Indices window/Snapshot)
        /// </summary>
        private void ClearControls()
        
        {
            // Every registered control is blanked: text is emptied and pictures are removed. From
            // another thread each control is reached through a waiting Invoke. There a picture box
            // receives null, which updateDataValue leaves unchanged, so trend images are removed
            // only by a clear on the form's own thread.
            foreach (List<Control> controlsCollection in _quoteFieldMap.Values)
            {
                foreach (Control control in controlsCollection)
                {
                    if (control is Label || control is TextBox)
                    {
                        if (control.InvokeRequired)
                        {                            
                            UpdateData ud = new UpdateData(updateDataValue);
                            if (_form != null && !_form.IsDisposed)
                                control.Invoke(ud, new Object[] { control, string.Empty });
                        }
                        else
                        {
                            control.Text = string.Empty;
                        }
                    }
                    else if (control is PictureBox)
                    {
                        if (control.InvokeRequired)
                        {                            
                            UpdateData ud = new UpdateData(updateDataValue);
                            if (_form != null && !_form.IsDisposed)
                                control.Invoke(ud, new Object[] { control, null });
                        }
                        else
                        {
                            ((System.Windows.Forms.PictureBox)control).Image = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the color matrix for the trend images.
        /// </summary>
        /// <param name="oldColor">Existing color of the images</param>
        /// <param name="newColor">Color to which the image has to assume</param>
        /// <returns>Image Attribute object</returns>
        /// <example>System.Drawing.Imaging.ImageAttributes iaTrendUp = GetTranslationColorMatrix(oldColor, newColor);</example>
        private ImageAttributes GetTranslationColorMatrix(Color oldColor, Color newColor)
        {
            // Tomato is swapped for Red and LawnGreen for Blue before the matrix is built. The
            // test is on the colour's name, so only the named colours match, not equal values
            // built with FromArgb.
            if (newColor.Name.Equals("Tomato"))
            {
                newColor = Color.Red;
            }
            if (newColor.Name.Equals("LawnGreen"))
            {
                newColor = Color.Blue;
            }
            ColorMatrix cm = new ColorMatrix();
            ImageAttributes ia = new ImageAttributes();


            // Ratio branch: each output channel is the sum of the input channels times the new
            // channel over the old colour's channel sum, applied by GDI+ to channels scaled to
            // 0..1. With old grey 100,100,100 (sum 300) and new red 150 the ratio is 0.5, so a
            // pixel of that grey (0.39 per channel) gives 3 × 0.39 × 0.5 ≈ 0.59, which is the new
            // red 150.
            float oldCM = oldColor.R + oldColor.G + oldColor.B;
            if (oldCM != 0)
            {
                float newRatioR = newColor.R / oldCM;
                float newRatioG = newColor.G / oldCM;
                float newRatioB = newColor.B / oldCM;

                cm.Matrix00 = newRatioR;
                cm.Matrix10 = newRatioR;
                cm.Matrix20 = newRatioR;
                cm.Matrix01 = newRatioG;
                cm.Matrix11 = newRatioG;
                cm.Matrix21 = newRatioG;
                cm.Matrix02 = newRatioB;
                cm.Matrix12 = newRatioB;
                cm.Matrix22 = newRatioB;

                ia.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                return ia;
            }
            else
            {
                // With a black old colour the sum is zero, and the raw channel values 0 to 255
                // become the factors. On any pixel that is not pure black, each non-zero channel
                // of the new colour saturates to full and each zero channel stays zero: with
                // Color.Red a white pixel gives R = 3 × 255, clamped to 1, and G = B = 0. Black
                // pixels stay black, and alpha is kept.
                cm.Matrix00 = newColor.R;
                cm.Matrix10 = newColor.R;
                cm.Matrix20 = newColor.R;
                cm.Matrix01 = newColor.G;
                cm.Matrix11 = newColor.G;
                cm.Matrix21 = newColor.G;
                cm.Matrix02 = newColor.B;
                cm.Matrix12 = newColor.B;
                cm.Matrix22 = newColor.B;

                ia.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                return ia;
            }
        }

        /// <summary>
        /// Gets the color matrix for the image based on newColor
        /// </summary>
        /// <param name="trendImage">Bitmap Image which needs to be drawn</param>
        /// <param name="iaTrend">Color matrix</param>
        /// <returns>Image</returns>
        private Image GetImage(Image trendImage, ImageAttributes iaTrend)
        {
            // The 1x1 bitmap is returned as is when trendImage is null. Otherwise the first
            // Graphics and the 1x1 bitmap are disposed once the sized copy is made.
            Bitmap trendImageBitmap = new Bitmap(1, 1);
            Graphics trendImageGraphics = Graphics.FromImage(trendImageBitmap);

            try
            {
                if (trendImage != null)
                {
                    int width = trendImage.Width;
                    int height = trendImage.Height;

                    Rectangle rect = new Rectangle(0, 0, width, height);
                    Bitmap smallBitmap = trendImageBitmap;
                    trendImageGraphics.Dispose();
                    // The 1x1 bitmap is scaled up to the source size to give a blank canvas, and
                    // the source is drawn onto it through the colour matrix. The source image
                    // passed in is not disposed.
                    trendImageBitmap = new Bitmap(smallBitmap, new Size(width, height));
                    smallBitmap.Dispose();
                    trendImageGraphics = Graphics.FromImage(trendImageBitmap);

                    trendImageGraphics.DrawImage(trendImage, rect, 0, 0, trendImage.Width, trendImage.Height, GraphicsUnit.Pixel, iaTrend);
                }

                return trendImageBitmap;
            }
            finally
            {
                trendImageGraphics.Dispose();
            }


        }

        /// <summary>
        /// To check valid date
        /// </summary>
        /// <param name="date">date if string format</param>
        /// <param name="dateTime">date time out param</param>
        /// <returns>True if its a valid date, otherwise false.</returns>
        private bool IsValidDate(string date, out DateTime dateTime)
        {
            try
            {
                // Only the exact pattern dd/MM/yyyy HH:mm:ss with invariant culture passes: a
                // 24-hour time with seconds, day before month. Text with AM or PM or without
                // seconds fails, and the out value is then DateTime.MinValue.
                if (DateTime.TryParseExact(date, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
                {
                    return true;
                }

                dateTime = DateTime.MinValue;
                return false;
            }
            catch
            {
                dateTime = DateTime.MinValue;
                return false;
            }
        }
        public void GetNetPositionData(string umc, string exchange)
        {
            // An empty or blank Umc leaves the figures as they were.
            if (umc == null || umc.Trim().Length == 0)
            {
                return;
            }
            // Only the three registered view names fetch; for any other name the figures keep
            // their current values.
            if (_name.Equals("MARKETPICTURE") || _name.Equals("MARKETSNAPSHOT") || _name.Equals("MARKETDEPTH"))
            { 
            double[] objArray = null;
            string ltp = "0";
            if (_quotePacket != null)
            {
                ltp = _quotePacket.getFieldValue("LTP");
            }
            // A missing LTP is passed as zero. Other text goes to Double.Parse with the current
            // culture, which throws on text it cannot read.
            if (ltp == null || ltp.Equals(string.Empty))
            {
                ltp = "0";
            }

                // PreferencesController.IsIntegratedNetPosition picks the NetPosition report key;
                // otherwise MyNetPosition is used.
                if (EltaDor.Framework.Controllers.PreferencesController.IsIntegratedNetPosition == true)
                {
                    objArray = EltaDorApplication.ReportDataCache.GetUpdateBPL_ForMD("NetPosition", umc.ToString(), Double.Parse(ltp), exchange);
                } 
                else
                {
                    objArray = EltaDorApplication.ReportDataCache.GetUpdateBPL_ForMD("MyNetPosition", umc.ToString(), Double.Parse(ltp), exchange);
                }
            // The returned array is read by position and needs at least eight entries: 0 CalcM2M,
            // 1 BPL, 2 gain or loss, 3 MTM position, 4 quantity, 5 value in lacs, 6 buy quantity,
            // 7 sell quantity. A null array throws before any copy; a shorter one throws partway,
            // and the fields already copied keep their new values.
            _netPositionValues.CalcM2M = objArray[0];
            _netPositionValues.BPL = objArray[1];

            _netPositionValues.gainLoss = objArray[2];
            _netPositionValues.MTMPos = objArray[3];
            _netPositionValues.quantity = objArray[4];
            _netPositionValues.valueInLacs = objArray[5];
            _netPositionValues.BuyQty = objArray[6];
            _netPositionValues.SellQty = objArray[7];

            }
        }

        /// <summary>
        /// Structure to bind NetPosition Calculated Values
        /// </summary>
        private struct NetPositionValues
        {
            /// <summary>
            /// Every figure starts at zero until the first fetch; a zero quantity keeps the
            /// value-in-lacs column empty in BindData.
            /// </summary>
            public double quantity;
            public double valueInLacs;
            public double gainLoss;
            public double MTMPos;
            public double BPL;
            public double BuyQty;
            public double SellQty;
            public double CalcM2M;
        }
        #endregion Private Methods
    }
}
