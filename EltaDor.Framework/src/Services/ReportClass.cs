/*
 * Holds the settings of one outgoing request and turns them into flat text made of key=value
 * pairs, each ended by "$", with the field list chosen by ReportName. A caller sets the properties
 * and then calls GetRequestString. Many properties start with defaults, such as "ALL" for
 * Exchange, Group, Scrip and TradingAccount and today's date for both dates. GetRequestString
 * checks specific report names first and falls back to a general report layout, and names
 * containing "OnlineBackup" get a layout of their own. Several layouts ignore this instance's
 * SessionNo and RequestedBy and read them from EltaDorApplication.DealerInfo instead. The
 * DealerClientMap layout also sets ConfigurationService.isDealerClientMapFullDownload as a side
 * effect.
 */
using System;
using System.Text;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;
namespace EltaDor.Framework.Services
{
    public class ReportClass:ITradingObject
    {

        #region ***********  Private Variables ********************
        
        private string _reportName = "";
        /// <summary>
        /// Sent as DataFormat by every report layout and the service layout; LiveChat,
        /// SIPADD/SIPModify and updateSIP do not send it.
        /// </summary>
        private int _dataFormat = 2;
        /// <summary>
        /// Sent only when the report name contains "ClientwiseNetPosition".
        /// </summary>
        private int _periodicity = 2;
        private string _sessionNo = "";
        private string _clientcode = "";
        private string _exchange = "ALL";
        private string _group = "ALL";
        private string _scrip = "ALL";
        private string _orderBy = "Scrip";
        private string _requestedBy = "";
        /// <summary>
        /// Read from ConfigurationService once, when the object is created, so an existing instance
        /// keeps that value unless Source is set.
        /// </summary>
        private string _source = ConfigurationService.getTradingSource();
        private string _period = "DAY";
        private string _reportType = "3";
        private string _tradingAccount = "ALL";
        private string _orderCategory = "ALL";
        private TradingType _messageType = TradingType.ReportRequest;
        private string _action = "REPORT";
        /// <summary>
        /// Both dates are today's date as ddMMyyyy, taken when the object is built, so an instance
        /// kept past midnight still sends the earlier day unless they are set; only the
        /// TradeLogHistory layout sends them.
        /// </summary>
        private string _formDate = DateTime.Today.ToString("ddMMyyyy");
        private string _toDate = DateTime.Today.ToString("ddMMyyyy");
        /// <summary>
        /// Starts as a single space and is sent only by the TradeLogHistory layout.
        /// </summary>
        private string _orderNumber = " ";
        /// <summary>
        /// Stays at year 1 (DateTime's default) until set; GetDateTime turns that into 1900-01-01
        /// for DealerClientMap.
        /// </summary>
        private DateTime _timeStamp;
        private string _serviceName = "";
        private string _dealerName = "";
        /// <summary>
        /// Replaces ReportType when the upper-cased report name is MTFPOSITION.
        /// </summary>
        private string _reportFor = "0";
        /// <summary>
        /// Every pair is key, this "=", value, then the field delimiter below; the LiveChat layout
        /// afterwards turns each "$" into "^".
        /// </summary>
        private string _valueDelimeter = "=";
        private string _fieldDelimeter = "$";
        private DateTime _brokerOrderDate;
        private int _userRemarks;
        private DateTime _brokerOrderTime;
        private string _sipName;
        private int _sipFrequency;
        private string _sipStartDate;
        private string _sipEndDate;
        private int _sipQuantity;
        private int _sipWeightedPercent;
        private string _sipCode;
        private int _status;
        private string _type;
        private string _SipTypeOrder = string.Empty;
        private string _sipAmount;
        private string _OrderType = string.Empty;
        private string _sipDetails;
        private string _IsClient = string.Empty;
        private string _message = string.Empty;
        private DateTime _exchangeTradeDate;
        /// <summary>
        /// These three ints are sent only in the OnlineBackup layout, as Ucc, Pro and DealerWise,
        /// and are 0 unless set.
        /// </summary>
        private int _ucc;
        private int _proclient;
        private int _dealerwise;
        private string _sipNextTriggerDate;
        private DateTime _exchangeTradeTime;
        #endregion


        /// <summary>
        /// Sent as DeliveryTerms in the SIPADD and SIPModify layouts.
        /// </summary>
        public string SIPDetail
        {
            get { return _sipDetails; }
            set { _sipDetails = value; }
        }
        /// <summary>
        /// Sent as Price in the SIPADD and SIPModify layouts.
        /// </summary>
        public string SIPAmount
        {
            get { return _sipAmount; }
            set { _sipAmount = value; }
        }
        /// <summary>
        /// Sent only for ADHOCCASHREQUESTREPORT and BUYINGPOWERREPORT, in the place where other
        /// layouts put ReportName.
        /// </summary>
        public string ServiceName
        {
            get { return _serviceName; }
            set { _serviceName = value; }
        }
        public DateTime BrokerOrderDate
        {
            get { return _brokerOrderDate; }
            set { _brokerOrderDate = value; }
        }
        public DateTime BrokerOrderTime
        {
            get { return _brokerOrderTime; }
            set { _brokerOrderTime = value; }
        }
        /// <summary>
        /// Sent as M2MBPLFor in the SIP report layouts, and twice, as BuySellType and as
        /// OrdinalIgnoreCase, in SIPADD/SIPModify.
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Sent as Status in the SIP report layouts and as isSquareOff in updateSIP.
        /// </summary>
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Sent as TriggerPrice in SIPADD/SIPModify.
        /// </summary>
        public int WeightedPercent
        {
            get { return _sipWeightedPercent; }
            set { _sipWeightedPercent = value; }
        }
        /// <summary>
        /// Sent as Quantity in SIPADD/SIPModify.
        /// </summary>
        public int SIPQuantity
        {
            get { return _sipQuantity; }
            set { _sipQuantity = value; }
        }
        /// <summary>
        /// Sent as ReportType in the SIP report layouts, as OriginalRemainingQty in
        /// SIPADD/SIPModify and as MatchInd in updateSIP.
        /// </summary>
        public string SIPCODE
        {
            get { return _sipCode; }
            set { _sipCode = value; }
        }
        /// <summary>
        /// Sent as ToDate in the SIP report layouts and as BuySellIndicator in SIPADD/SIPModify;
        /// unlike ToDate it has no default and stays null until set.
        /// </summary>
        public string EndDate
        {
            get { return _sipEndDate; }
            set { _sipEndDate = value; }
        }
        /// <summary>
        /// Sent as FromDate in the SIP report layouts and as CounterPartyBrokerId in
        /// SIPADD/SIPModify; it has no default.
        /// </summary>
        public string StartDate
        {
            get { return _sipStartDate; }
            set { _sipStartDate = value; }
        }
        /// <summary>
        /// Sent as FrequencyID in the SIP report layouts and as DisclosedQuantity in
        /// SIPADD/SIPModify.
        /// </summary>
        public int FrequencyID
        {
            get { return _sipFrequency; }
            set { _sipFrequency = value; }
        }
        /// <summary>
        /// Sent as AuctionNo in SIPADD/SIPModify.
        /// </summary>
        public string SIPName
        {
            get { return _sipName; }
            set { _sipName = value; }
        }
        /// <summary>
        /// Chooses the layout in GetRequestString; matching is case-sensitive except for
        /// MTFPOSITION, which is compared upper-cased.
        /// </summary>
        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }
        public int DataFormat
        {
            get { return _dataFormat; }
            set { _dataFormat = value; }
        }
        public int Periodicity
        {
            get { return _periodicity; }
            set { _periodicity = value; }
        }
        /// <summary>
        /// Sent by the TradeLogHistory, service, general and OnlineBackup layouts; the SIP,
        /// ClientList and updateSIP layouts send DealerInfo.SessionNo instead.
        /// </summary>
        public string SessionNo
        {
            get { return _sessionNo; }
            set { _sessionNo = value; }
        }
        /// <summary>
        /// SIPTransaction, SIPDetails and ClientList send "ALL" in its place, BhavCopyReport puts
        /// Exchange under the ClientCode key, and SIPADD/SIPModify also send it as OrderPlacedBy.
        /// </summary>
        public string ClientCode
        {
            get { return _clientcode; }
            set { _clientcode = value; }
        }
        /// <summary>
        /// ExerciseReport sends "FONSE" whatever this holds.
        /// </summary>
        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }
        public string Group
        {
            get { return _group; }
            set { _group = value; }
        }
        public string Scrip
        {
            get { return _scrip; }
            set { _scrip = value; }
        }
        public string OrderBy
        {
            get { return _orderBy; }
            set { _orderBy = value; }
        }
        /// <summary>
        /// LiveChat sends it as UserId; the SIP and ClientList layouts send DealerInfo.ClientCode
        /// instead.
        /// </summary>
        public string RequestedBy
        {
            get { return _requestedBy; }
            set { _requestedBy = value; }
        }
        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }
        public string Period
        {
            get { return _period; }
            set { _period = value; }
        }
        public string ReportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }
        public string TradingAccount
        {
            get { return _tradingAccount; }
            set { _tradingAccount = value; }
        }
        public string OrderCategory
        {
            get { return _orderCategory; }
            set { _orderCategory = value; }
        }
        /// <summary>
        /// Shares _messageType with MessageType, so setting either one changes both.
        /// </summary>
        public TradingType messageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }
        /// <summary>
        /// The service layout sends "SERVICES" whatever this holds; in LiveChat it is compared
        /// upper-cased with "MESSAGE" to choose between the Message and IsClient fields.
        /// </summary>
        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }
        /// <summary>
        /// Sent by LiveChat only when Action, upper-cased, is not "MESSAGE".
        /// </summary>
        public string IsClient
        {
            get { return _IsClient; }
            set { _IsClient = value; }
        }
        /// <summary>
        /// Any "$" in the text is turned into "^" along with the field ends, because that
        /// replacement runs over the whole LiveChat text.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        public string FormDate
        {
            get { return _formDate; }
            set { _formDate = value; }
        }
        public string ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }
        public string OrderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }
        /// <summary>
        /// Read only for DealerClientMap; an unset value is replaced with 1900-01-01 the first time
        /// GetDateTime runs.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        public string DealerName
        {
            get { return _dealerName; }
            set { _dealerName = value; }
        }
        public string ReportFor
        {
            get { return _reportFor; }
            set { _reportFor = value; }
        }
        /// <summary>
        /// User remarks Code
        /// </summary>
        public int UserRemarks
        {
            get { return _userRemarks; }
            set { _userRemarks = value; }
        }

        /// <summary>
        /// exchange trade date
        /// </summary>
        public DateTime ExchangeTradeDate
        {
            get { return _exchangeTradeDate; }
            set { _exchangeTradeDate = value; }
        }
        public DateTime ExchangeTradeTime
        {
            get { return _exchangeTradeTime; }
            set { _exchangeTradeTime = value; }
        }

        /// <summary>
        /// UCC code
        /// </summary>
        public int UCC
        {
            get { return _ucc; }
            set { _ucc = value; }
        }
        public int ProClient
        {
            get { return _proclient; }
            set { _proclient = value; }
        }
        /// <summary>
        /// Sent as DealerWise in the OnlineBackup layout.
        /// </summary>
        public int DealerCode
        {
            get { return _dealerwise; }
            set { _dealerwise = value; }
        }
        /// <summary>
        /// Sent as OrderType in SIPADD/SIPModify.
        /// </summary>
        public string SipTypeOrder
        {
            get
            {
                return _SipTypeOrder;
            }
            set
            {
                _SipTypeOrder = value;
            }
        }
        /// <summary>
        /// Sent as isSquareOff in SIPADD/SIPModify.
        /// </summary>
        public string OrderType
        {
            get
            {
                return _OrderType;
            }
            set
            {
                _OrderType = value;
            }
        }
        /// <summary>
        /// Sent as Warehouse in SIPADD/SIPModify.
        /// </summary>
        public string NextTriggerDate
        {
            get
            {
                return _sipNextTriggerDate;
            }
            set
            {
                _sipNextTriggerDate = value;
            }
        }


        /// <summary>
        /// Appends one key=value$ pair per call through GetFormatString, so every pair, the last
        /// included, ends with the field delimiter. For example, TradeLogHistory with the defaults
        /// starts as "Action=REPORT$ReportName=TradeLogHistory$DataFormat=2$". The first matching
        /// branch wins.
        /// </summary>
        public string GetRequestString()
        {
            StringBuilder rString = new StringBuilder();
            // An ordinal, case-sensitive comparison, like the Equals calls below.
            if (_reportName == "TradeLogHistory")
            {
                // The four slots are filled from the array GetFormatString returns, which
                // AppendFormat takes as its params argument list.
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", _action));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportName", _reportName));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("DataFormat", _dataFormat));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("SessionNo", _sessionNo));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", _clientcode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Exchange", _exchange));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("RequestedBy", _requestedBy));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Source", _source));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportType", _reportType));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("FromDate", _formDate));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ToDate", _toDate));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Scrip", _scrip));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Group", _group));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("TradingAccount", _tradingAccount));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Period", _period));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("OrderBy", _orderBy));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("OrderNumber", _orderNumber));

            }
            else if (_reportName.Equals("ADHOCCASHREQUESTREPORT") || _reportName.Equals("BUYINGPOWERREPORT"))
            {

                // Action is fixed here, whatever the Action property holds.
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", "SERVICES"));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ServiceName", _serviceName));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("DataFormat", _dataFormat));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("SessionNo", _sessionNo));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", _clientcode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("RequestedBy", _requestedBy));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Source", _source));
            }
            else if (_reportName.Equals("SIPMASTER") || _reportName.Equals("SIPTransaction") || _reportName.Equals("SIPDetails"))
            {

                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", _action));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportName", _reportName));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("DataFormat", _dataFormat));
                // Session and requester come from the logged-in DealerInfo, not from SessionNo or
                // RequestedBy.
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("SessionNo", EltaDorApplication.DealerInfo.SessionNo));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Source", _source));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("RequestedBy", EltaDorApplication.DealerInfo.ClientCode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportType", _sipCode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("M2MBPLFor", _type));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("FrequencyID", _sipFrequency));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("FromDate", _sipStartDate));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ToDate", _sipEndDate));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Status", _status));
                if (_reportName.Equals("SIPMASTER"))
                {
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", _clientcode));
                }
                else
                {
                    // SIPTransaction and SIPDetails always ask for "ALL" clients; only SIPMASTER
                    // sends ClientCode.
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", "ALL"));
                }
            }
            else if (_reportName.Equals("SIPRejectedReport"))
            {

                // Sends the same fields as the SIP reports above but always with this instance's
                // ClientCode.
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", _action));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportName", _reportName));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("DataFormat", _dataFormat));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("SessionNo", EltaDorApplication.DealerInfo.SessionNo));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Source", _source));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("RequestedBy", EltaDorApplication.DealerInfo.ClientCode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportType", _sipCode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("M2MBPLFor", _type));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("FrequencyID", _sipFrequency));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("FromDate", _sipStartDate));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ToDate", _sipEndDate));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Status", _status));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", _clientcode));
            }
            else if (_reportName.Equals("ClientList"))
            {

                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", _action));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportName", _reportName));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("DataFormat", _dataFormat));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("SessionNo", EltaDorApplication.DealerInfo.SessionNo));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Source", _source));
                // Exchange, TradingAccount and SegmentAccount are sent empty and OrderType is
                // fixed; only Action, ReportName, DataFormat and Source come from this instance.
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Exchange", ""));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("TradingAccount", ""));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("OrderType", "FrequencyCodeList"));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("RequestedBy", EltaDorApplication.DealerInfo.ClientCode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("SegmentAccount", ""));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", "ALL"));
            }
            else if (_reportName.Equals("SIPADD") || _reportName.Equals("SIPModify"))
            {

                // The keys here are order-style names while the values are SIP properties, so
                // changing a pairing changes what is sent under that key.
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", _action));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Source", _source));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("OrderType", _SipTypeOrder));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("SessionNo", EltaDorApplication.DealerInfo.SessionNo));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("AccRefCode", EltaDorApplication.DealerInfo.ClientCode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("AuctionNo", _sipName));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", _clientcode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("DisclosedQuantity", _sipFrequency));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("CounterPartyBrokerId", _sipStartDate));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("BuySellIndicator", _sipEndDate));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Price", _sipAmount));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Quantity", _sipQuantity));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("BuySellType", _type));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("TriggerPrice", _sipWeightedPercent));
                // Always 1, whatever this instance holds.
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("MinQuantity", 1));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("OrderPlacedBy", _clientcode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("DeliveryTerms", _sipDetails));
                // Carries DealerInfo.IPAddress under this key.
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("isinNo", EltaDorApplication.DealerInfo.IPAddress));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("isSquareOff", _OrderType));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("OrdinalIgnoreCase", _type));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("OriginalRemainingQty", _sipCode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Warehouse", _sipNextTriggerDate));
            }
            else if (_reportName.Equals("updateSIP"))
            {
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", _action));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("SessionNo", EltaDorApplication.DealerInfo.SessionNo));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("OrderPlacedBy", EltaDorApplication.DealerInfo.ClientCode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("OrderType", "UpdateSIP"));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Source", _source));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", _clientcode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("MatchInd", _sipCode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("isSquareOff", _status));
            }
            else if (_reportName.Equals("LiveChat"))
            {
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", _action));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("UserId", _requestedBy));
                // ToUpper makes the check ignore case, so "message" also selects the Message
                // field.
                if (_action.ToUpper().Equals("MESSAGE"))
                {
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Message", _message));
                }
                else
                {
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("IsClient", _IsClient));
                }
                // This runs after all pairs are added, so it swaps both the field delimiter and
                // any "$" inside the values; StringBuilder.Replace changes the builder in place
                // and returns it.
                rString = rString.Replace("$", "^");
            }
            else if (!_reportName.Contains("OnlineBackup"))
            {
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", _action));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportName", _reportName));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("DataFormat", _dataFormat));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("SessionNo", _sessionNo));
                if (_reportName.Equals("BhavCopyReport"))
                {
                    // BhavCopyReport sends Exchange under the ClientCode key.
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", _exchange));
                }
                else
                {
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", _clientcode));
                }
                if (_reportName.Equals("ExerciseReport"))
                {
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Exchange", "FONSE"));
                }
                else
                {
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Exchange", _exchange));
                }
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Scrip", _scrip));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("RequestedBy", _requestedBy));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Source", _source));
                // Upper-cased, so any casing of MTFPOSITION sends ReportFor as ReportType.
                if (_reportName.ToUpper().Equals("MTFPOSITION"))
                {
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportType", _reportFor));
                }
                else
                {
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportType", _reportType));
                    
                }
                if (_reportName.Equals("DealerClientMap"))
                {
                    // A TimeStamp never set, or set to exactly 1900-01-01 at midnight, yields the
                    // sentinel text and marks a full download; any other time marks an incremental
                    // one.
                    string dt = GetDateTime();
                    if (dt.Equals("01-01-1900 00:00:00"))
                    {
                        ConfigurationService.isDealerClientMapFullDownload = true;
                    }
                    else
                    {
                        ConfigurationService.isDealerClientMapFullDownload = false;
                    }
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("TIMESTAMP", dt));
                }
                else
                {
                    // Every other report sends the same fixed sentinel time.
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("TIMESTAMP", "01-01-1900 00:00:00"));
                }
                // Contains, so any name that includes ClientwiseNetPosition also sends
                // Periodicity.
                if (_reportName.Contains("ClientwiseNetPosition"))
                {
                    rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Periodicity", _periodicity));
                }
            }
            else
            {
                // Names containing "OnlineBackup" send UserRemarks, DealerWise, Ucc and Pro from
                // the int properties, which are 0 unless set.
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", _action));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportName", _reportName));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("DataFormat", _dataFormat));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("SessionNo", _sessionNo));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Exchange", _exchange));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("RequestedBy", _requestedBy));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Source", _source));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ReportType", _reportType));

                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("UserRemarks", _userRemarks));


                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("DealerWise", _dealerwise));

                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Ucc", _ucc));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ClientCode", _clientcode));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Scrip", _scrip));
                rString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Pro", _proclient));
            }
            return rString.ToString();
        }

        public string GetRequestParameters()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetResponseString(string responseString)
        {
            
        }

        public EltaDor.TradeAPI.Entity.TradingType MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        /// <summary>
        /// Returns the four parts of one pair for the format "{0}{1}{2}{3}"; AppendFormat formats
        /// the boxed value, so ints and strings both work, and a null value is written as empty.
        /// </summary>
        private object[] GetFormatString(string key,object value)
        {
            return new object[]{key,_valueDelimeter,value,_fieldDelimeter};
        }

        /// <summary>
        /// An unset time (year 1) is replaced in the field itself with 1900-01-01, then formatted
        /// month-day-year. An unset value therefore gives "01-01-1900 00:00:00", the exact text
        /// DealerClientMap compares against.
        /// </summary>
        private string GetDateTime()
        {
            if (_timeStamp.Year==1)
            {
                _timeStamp = new DateTime(1900, 1, 1);
            }
            return _timeStamp.ToString("MM-dd-yyyy HH:mm:ss");
        }
    }
}
