/*
 * Holds one dealer's login state. It turns credentials and configuration flags into a
 * "$"-separated "key=value" request, then parses the server's reply back into its own fields, into
 * ConfigurationService and PreferencesController settings, and into local tables. Callers set
 * MessageType and the credential properties, call GetRequestString, and pass the reply to
 * SetResponseString, directly or through GetLoginResponse. Replies are applied field by field
 * through SetResponseStringToDealerClass, so later fields can rely on earlier ones, such as
 * M2MOptionB using the super leverage accounts gathered from TradingAccountExchangeList. A
 * SubClientDetails field switches parsing to rows, each becoming a DealerClientMap insert. Reset
 * and ReloginSessionID park and restore the session number between logins.
 */
#region using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using EltaDor.DAL;
using EltaDor.TradeAPI.Manager;
using EltaDor.TradeAPI.Entity;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Controllers;

#endregion

namespace EltaDor.Framework.Services
{
	/// <summary>
	/// DealerClass contains the Dealer details
	/// Implements interface ITradingObject
	/// </summary>
	public class DealerClass : ITradingObject, ITrade
	{
		#region Private Variable Declaration

		/// <summary>
		/// Credentials and plain request fields that GetRequestString reads. SetValue can also set
		/// UserID, Password and NewPassword from column definitions, and there a non-string value
		/// is stored as null.
		/// </summary>
		private
        string _userID = "", _password = "", _passwordII = "",_newPassowrd = "",_NewTradepassword = "",_ipAddress = "";
		/// <summary>
		/// Selects which request layout GetRequestString builds. That method also rewrites it for
		/// Login and RESETPASSWORD, and a type with no branch there yields an empty request.
		/// </summary>
		private TradingType _messageType;
		private string _tradePassowrd = "";
        /// <summary>
        /// Sent as Source and VERSIONNO in the login-type request layouts.
        /// </summary>
        private string _currentVersion = "", _source = "";
		/// <summary>
		/// _action decides how SetResponseString treats a reply. LOGIN, TRADEPASSWORD and
		/// GeneratePassword are matched exactly and case-sensitively, and any other value is parsed
		/// like a full login reply.
		/// </summary>
		private string _action = "", _executionClass = "";
		private string _clientCode = "", _clientName = "";
		/// <summary>
		/// _introductoryID comes from the IntroductoryID reply field, but Reset also overwrites it
		/// to park the session number. A non-empty _sessionNo turns a Login request into a relogin
		/// or reset.
		/// </summary>
		private string _introductoryID = "", _sessionNo = "";
		/// <summary>
		/// _clientType is set from the ClientType reply field, where "V" is mapped to "A", or
		/// directly by SetClientType.
		/// </summary>
		private string _clientType = "", _activeClient = "",
					   _activeClientname = "";
		/// <summary>
		/// _onlyIVR is true only when the last ClientType field was "V", and _IsArbitrage follows
		/// the isArbitrage field. The two trade flags are set by SetResponseString for each action
		/// and through their properties.
		/// </summary>
		private bool _onlyIVR, _isTradeLoginSuccess, _isTradePasswordGenerated, _IsArbitrage;
		/// <summary>
		/// Filled from the Message, LoginMessage and "Error Code" reply fields. TRADEPASSWORD and
		/// GeneratePassword replies put their whole text, minus "Message = ", into _loginMessage.
		/// </summary>
		private string _message = "", _loginMessage = "", _errorCode = "";
		/// <summary>
		/// _delivery and _amo come from the Delivery and AMO fields. _clientCall is only set
		/// through ClientCall, and GetClientCall does not read it.
		/// </summary>
		private string _delivery = "", _amo = "", _clientCall = "";
        private string _TradePasswordMessage = "";
        /// <summary>
        /// Stays empty unless the reply carries a non-empty BrokerClientID.
        /// </summary>
        private string _brokerClientID = string.Empty;
		/// <summary>
		/// Set from CustomerName: it is true only when that value ends in "^1".
		/// </summary>
		private bool _MarketOrderPriceProtection;
        public bool RefreshFullGrid;
        public int OrderId = 0;

        /// <summary>
        /// Starts as the construction time. It is replaced by the server TimeStamp field when one
        /// is present and parses.
        /// </summary>
        private DateTime _loggedInTime = DateTime.Now;

		/// <summary>
		/// Caret-joined account reference codes from the AccRefCodeList field. A UserType of "1"
		/// can append "^MYBOOK" to it.
		/// </summary>
		private string _accRefCodeList = "";

		/// <summary>
		/// Becomes true as soon as a reply reaches SetResponseString, even one whose fields later
		/// fail to parse. Only Reset clears it.
		/// </summary>
		private bool _isLoginSuccess;
        private bool _IsRelogin = false;

        /// <summary>
        /// Validity days. It keeps 1 unless a non-empty numeric VTDValidityDays field arrives.
        /// </summary>
        private int _VTDays = 1;
        /// <summary>
        /// Kept as this text until a VTDAllowedToProducts field replaces it.
        /// </summary>
        private string _VTDTradingAccountList = "NOTIMPLEMENTATED";
        private bool _IsExplicitReLogin = false;

        /// <summary>
        /// _exchangeList, _exchangeNameList and _exchangeSearchList are rebuilt together by
        /// GetExchangeList. _marginPlusTradingAccountList holds accounts whose product is MPT, with
        /// no duplicates.
        /// </summary>
        private List<string> _exchangeList = new List<string>();
        private string _exchangeNameList = string.Empty;
        private string _exchangeSearchList = string.Empty;
        private List<string> _marginPlusTradingAccountList = new List<string>();

        /// <summary>
        /// Keyed by "EXCHANGE#SEGMENT" with "account,product" strings; each
        /// TradingAccountExchangeList field swaps in a new dictionary. _tradingAccountExchangeWise
        /// is keyed by exchange alone and is cleared on the same rebuild.
        /// </summary>
        private Dictionary<string, string[]> _tradingAccountExchangeList = new Dictionary<string, string[]>();
        private Dictionary<string, string[]> _tradingAccountExchangeWise = new Dictionary<string, string[]>();
        /// <summary>
        /// These lookup maps are only added to and are never cleared here. On a later reply in the
        /// same instance, a key that is already present keeps its first array.
        /// </summary>
        private Dictionary<string, string[]> _exchangeMarketSegmentList = new Dictionary<string, string[]>();
        private Dictionary<string, string[]> _exchangeDeliveryTermsList = new Dictionary<string, string[]>();
        private Dictionary<string, string[]> _exchangeTermsList = new Dictionary<string, string[]>();
        private Dictionary<string, string[]> _exchangeCurrencyList = new Dictionary<string, string[]>();
        private Dictionary<string, string[]> _exchangeInstrumentList = new Dictionary<string, string[]>();
        private Dictionary<string, string[]> _exchangeOptionTypeList = new Dictionary<string, string[]>();

        /// <summary>
        /// Used both for building requests and for parsing replies: "=" splits a key from its
        /// value, and "$" ends each field.
        /// </summary>
        private string _valueDelimeter = "=";
        private string _fieldDelimeter = "$";

        /// <summary>
        /// _enableIVR, _isTransaction and _isMarginComputation are parsed from "0"/"1" fields.
        /// _reportFor starts at "0" and changes only through ReportFor.
        /// </summary>
        private bool _enableIVR;
        private bool _isTransaction;
        private string _reportFor = "0";
        private bool _isMarginComputation;
        /// <summary>
        /// Holds the raw UserType value, but only when the trading source is "7".
        /// </summary>
        private string _ClientUserType = string.Empty;

        /// <summary>
        /// Stays -1 until a non-empty ScripAllowedForSIP field is parsed.
        /// </summary>
        public int _scripAllowedForSIP = -1;
        /// <summary>
        /// Entries are "EXCHANGE~account" strings, gathered in SetTradingAccountExchange for MARSL
        /// accounts outside NSE and BSE. InsertSuperLeverageTradingAccount writes them to the
        /// table.
        /// </summary>
        private ArrayList _SuperLeverageTAList = new ArrayList();

        /// <summary>
        /// Starts true, and only its property changes it.
        /// </summary>
        private bool _isSendToExchange = true;

        #endregion

        #region Public Property

        public bool IsSendToExchange
        {
            get { return _isSendToExchange; }
            set { _isSendToExchange = value; }
        }

        public string UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        public string ClientUserType
        {
            get { return _ClientUserType; }
            set { _ClientUserType = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public string PasswordII
        {
            get { return _passwordII; }
            set { _passwordII = value; }
        }

        public string NewPassowrd
        {
            get { return _newPassowrd; }
            set { _newPassowrd = value; }
        }

        public string CurrentVersion
        {
            get { return _currentVersion; }
            set { _currentVersion = value; }
        }

        public string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }

        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public string ExecutionClass
        {
            get { return _executionClass; }
            set { _executionClass = value; }
        }
        /// <summary>
        /// ClientCode, ClientName, IntroductoryID, SessionNo and ClientType have no setters. Only
        /// reply parsing, Reset, ReloginSessionID and SetClientType change their fields.
        /// </summary>
        public string ClientCode
        {
            get { return _clientCode; }
        }

        public string ClientName
        {
            get { return _clientName; }
        }

        public string IntroductoryID
        {
            get { return _introductoryID; }
        }

        public string SessionNo
        {
            get { return _sessionNo; }
        }

        public string ClientType
        {
            get { return _clientType; }
        }

        /// <summary>
        /// Sent as TradePassword in login requests when trade-password change after login is on. It
        /// is sent as TRADEPASSWORD in GeneratePassword and TradePassword requests.
        /// </summary>
        public string TradePassowrd
        {
            get { return _tradePassowrd; }
            set { _tradePassowrd = value; }
        }

        public string NewTradePassowrd
        {
            get { return _NewTradepassword; }
            set { _NewTradepassword = value; }
        }

        public string ActiveClient
        {
            get { return _activeClient; }
            set { _activeClient = value; }
        }

        public bool OnlyIVR
        {
            get { return _onlyIVR; }
            set { _onlyIVR = value; }
        }

        public string ActiveClientName
        {
            get { return _activeClientname; }
            set { _activeClientname = value; }
        }

        public string Message
        {
            get { return _message; }
        }

        public string LoginMessage
        {
            get { return _loginMessage; }
            set { _loginMessage = value; }
        }

        /// <summary>
        /// Filled from the reply field named "Error Code", with the space.
        /// </summary>
        public string ErrorCode
        {
            get { return _errorCode; }
        }

        public string Delivery
        {
            get { return _delivery; }
        }

        public string Amo
        {
            get { return _amo; }
        }

        public string ClientCall
        {
            get { return _clientCall; }
            set { _clientCall = value; }
        }

        /// <summary>
        /// Returned upper-cased; the stored value keeps its case.
        /// </summary>
        public string AccRefCodeList
        {
            get { return _accRefCodeList.ToUpper(); }
            set { _accRefCodeList = value; }
        }

        /// <summary>
        /// Upper-cased on every read, while the stored text keeps its case.
        /// </summary>
        public string VTDTradingAccountList
        {
            get { return _VTDTradingAccountList.ToUpper(); }            
        }

		public int VTDays
		{
			get { return _VTDays; }
		}

		public bool MarketOrderPriceProtection
		{
			get { return _MarketOrderPriceProtection; }
		}

        /// <summary>
        /// Returns the live list, which GetExchangeList clears and refills in place, so a reference
        /// held by a caller sees each rebuild.
        /// </summary>
        public List<string> ExchangeList
        {
            get { return _exchangeList; }
        }

        /// <summary>
        /// Comma-joined exchange names, e.g. "NSE,BSE". It is empty when there are no trading
        /// accounts.
        /// </summary>
        public string ExchangeNameList
        {
            get { return _exchangeNameList; }
        }

        /// <summary>
        /// The same names quoted for an SQL IN list, e.g. "'NSE','BSE'".
        /// </summary>
        public string ExchangeSearchList
        {
            get { return _exchangeSearchList; }
        }

        public DateTime LoggedInTime
        {
            get { return _loggedInTime; }
        }

        public bool IsArbitrage
        {
            get { return _IsArbitrage; }
            set { _IsArbitrage = value; }
        }

        /// <summary>
        /// Live list that SetTradingAccountExchange clears and refills in place.
        /// </summary>
        public List<string> MarginPlusTradingAccountList
        {
            get { return _marginPlusTradingAccountList; }
        }

        /// <summary>
        /// Quoted, comma-joined margin plus accounts for an SQL IN list, e.g. "'TA1','TA2'"; empty
        /// when there are none. Reads the list through EltaDorApplication.DealerInfo.
        /// </summary>
        public string MarginPlusTradingAccountListQuery
        {
            get
            {
                // Each account is trimmed and blanks are skipped, so [" TA1", "", "TA2"] gives
                // "'TA1','TA2'". If an exception occurs, it is logged and the text built so far is
                // returned.
                string query = "";
                
                try
                {
                    List<string> MarginPlusTAList = EltaDorApplication.DealerInfo.MarginPlusTradingAccountList;

                    foreach (string ta in MarginPlusTAList)
                    {
                        if (!String.IsNullOrEmpty(ta.Trim()))
                        {
                            if (String.IsNullOrEmpty(query))
                            {
                                query = "'" + ta.Trim() + "'";
                            }
                            else
                            {
                                query = query + ",'" + ta.Trim() + "'";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("DealerClass-GetWithoutMarginPlusQuery()", ex, "");
                }

                return query;               
            }
        }

        /// <summary>
        /// Returns the dictionary current at the time of the call. A later
        /// TradingAccountExchangeList field swaps in a new one, so a reference held from before
        /// keeps the old accounts.
        /// </summary>
        public Dictionary<string, string[]> TradingAccountExchangeList
        {
            get { return _tradingAccountExchangeList; }
        }

        /// <summary>
        /// Maps each exchange to its account ids, taken from the first segment of that exchange
        /// only.
        /// </summary>
        public Dictionary<string, string[]> TradingAccountExchangeWise
        {
            get { return _tradingAccountExchangeWise; }
        }

        public Dictionary<string, string[]> ExchangeMarketSegmentList
        {
            get { return _exchangeMarketSegmentList; }
        }

        public Dictionary<string, string[]> ExchangeDeliveryTermsList
        {
            get { return _exchangeDeliveryTermsList; }
        }

        public Dictionary<string, string[]> ExchangeTermsList
        {
            get { return _exchangeTermsList; }
        }

        public Dictionary<string, string[]> ExchangeCurrencyList
        {
            get { return _exchangeCurrencyList; }
        }

        public Dictionary<string, string[]> ExchangeInstrumentList
        {
            get { return _exchangeInstrumentList; }
        }

        public Dictionary<string, string[]> ExchangeOptionTypeList
        {
            get { return _exchangeOptionTypeList; }
        }

        /// <summary>
        /// Set by SetResponseString and cleared by Reset; there is no public setter.
        /// </summary>
        public bool IsLoginSuccess
        {
            get { return _isLoginSuccess; }
        }

		public string BrokerClientID
		{
			get { return _brokerClientID; }
		}

		public string ReportFor
		{
			get { return _reportFor; }
			set { _reportFor = value; }
		}

        public bool IsRelogin
        {
            get { return _IsRelogin; }
            set { _IsRelogin = value; }
        }

        public bool IsExplicitReLogin
        {
            get { return _IsExplicitReLogin; }
            set { _IsExplicitReLogin = value; }
        }

        public bool EnableIVR
        {
            get { return _enableIVR; }
            set { _enableIVR = value; }
        }

        public bool IsTransaction
        {
            get { return _isTransaction; }
            set { _isTransaction = value; }
        }

        public bool IsMarginComputation
        {
            get { return _isMarginComputation; }
            set { _isMarginComputation = value; }
        }

        public string TradePasswordMessage
        {
            get { return _TradePasswordMessage; }
            set { _TradePasswordMessage = value; }
        }

        public bool IsTradeLoginSuccess
        {
            get 
            { 
                return _isTradeLoginSuccess;
            }

            set 
            { 
                _isTradeLoginSuccess = value; 
            }
        }

        public bool IsTradePasswordGenerated
        {
            get 
            { 
                return _isTradePasswordGenerated; 
            }

            set 
            { 
                _isTradePasswordGenerated = value; 
            }
        }	
       
       
        
       
        #endregion

        /// <summary>
        /// Builds "key=value$" pairs for the current MessageType; for LOGIN and RESETPASSWORD it
        /// also switches MessageType as a side effect, so the type read after this call can differ
        /// from the one set before it.
        /// </summary>
        public string GetRequestString()
        {
            // Each pair is appended through GetFormatString, so every field, including the last,
            // ends in "$".
            StringBuilder requestString = new StringBuilder();
            // Login and RESETPASSWORD share one layout. The new-password and session values then
            // decide whether MessageType holds Login, RESETPASSWORD or RELOGIN afterwards.
            if ( _messageType == TradingType.Login || _messageType == TradingType.RESETPASSWORD )
            {
                // A guest login sends the user id "Guest" in place of _userID, here and in the
                // relogin layout.
                if (ConfigurationService.isGuestLogin)
                {
                    requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("UserID", "Guest"));
                }
                else
                {
                    requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("UserID", _userID));
                }

                // With trade-password change after login, the login password fields are sent empty
                // and the trade password pair is sent instead.
                if ( ConfigurationService._changeTradePasswordAfterLogin)
                {
                    requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Password", ""));
                    requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("NewPassword", ""));
                    requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("TradePassword", _tradePassowrd));
                    requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("NewTradePassword", _NewTradepassword));
                }
                else
                {
                    if (ConfigurationService.isGuestLogin)
                    {
                        requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Password", "password1"));
                    }
                    else
                    {
                        requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Password", _password));
                    }
                    requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("NewPassword", _newPassowrd));
                }
                // These five fields follow the password fields in every Login/RESETPASSWORD
                // request.
                requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Source", _source));
                requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("Action", _action));
                requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("IPAddress", _ipAddress));
                requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("ExecutionClassName", _executionClass));
                requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("VERSIONNO", _currentVersion));
                // PasswordII is sent only for trading source "7" when the member id equals
                // ConfigurationService.Company_MELVATOR.
                if ( ConfigurationService.getTradingSource().Equals( "7" )
                    && ConfigurationService.GetMemberId().Equals( ConfigurationService.Company_MELVATOR ) )
                    requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("PasswordII", _passwordII));
                // With password change after login on, empty trade password fields are appended
                // after the common fields.
                if ( ConfigurationService._changePasswordAfterLogin )
                {
                    requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("TradePassword", ""));
                    requestString.AppendFormat("{0}{1}{2}{3}", GetFormatString("NewTradePassword", ""));
                }
                // Neither a new password nor a session number means a plain login; a new password
                // alone means a password reset; a session number is sent and makes this a reset
                // when a change-after-login flag is set, otherwise a relogin.
                if ( _newPassowrd.Trim().Equals( string.Empty ) && _sessionNo.Trim().Equals( string.Empty ) )
                {
                    _messageType = TradingType.Login;
                }
                else if ( !_newPassowrd.Trim().Equals( string.Empty ) && _sessionNo.Trim().Equals( string.Empty ) )
                {
                    _messageType = TradingType.RESETPASSWORD;
                }
                else if ( !_sessionNo.Trim().Equals( string.Empty ) )
                {
                    // E.g. with no new password, session "123" and both change-after-login flags
                    // off, "SessionNo=123$" is appended. MessageType then becomes RELOGIN, so the
                    // next call builds the short relogin layout.
                    requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("SessionNo", _sessionNo));

                    if ( ConfigurationService._changePasswordAfterLogin || ConfigurationService._changeTradePasswordAfterLogin )
                    {
                        _messageType = TradingType.RESETPASSWORD;
                    }
                    else
                    {
                        _messageType = TradingType.RELOGIN;

                    }
                }
            }
            else if ( _messageType == TradingType.RELOGIN )
            {
                // A relogin sends only the user, source, action and the session number kept from
                // the previous login.
                if ( ConfigurationService.isGuestLogin )
                {
                    // E.g. user "abc", Source "S", Action "A" and session "9" give
                    // "UserID=abc$Source=S$Action=A$SessionNo=9$".
                    requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("UserID", "Guest"));
                }
                else
                {
                    requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("UserID", _userID));
                }
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("Source", _source));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("Action", _action));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("SessionNo", _sessionNo));
            }
            else if ( _messageType == TradingType.GeneratePassword )
            {
                // GeneratePassword and TradePassword send the same nine fields in the same order,
                // with the upper-case key TRADEPASSWORD. Neither branch changes MessageType.
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("UserID", _userID));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("Password", _password));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("NewPassword", _newPassowrd));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("IPAddress", _ipAddress));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("Source", _source));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("VERSIONNO", _currentVersion));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("Action", _action));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("SessionNo", _sessionNo));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("TRADEPASSWORD", _tradePassowrd));
            }
            else if ( _messageType == TradingType.TradePassword )
            {
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("UserID", _userID));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("Password", _password));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("NewPassword", _newPassowrd));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("IPAddress", _ipAddress));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("Source", _source));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("VERSIONNO", _currentVersion));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("Action", _action));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("SessionNo", _sessionNo));
                requestString.AppendFormat("{0}{1}{2}{3}",GetFormatString("TRADEPASSWORD", _tradePassowrd));
            }
            // Any other MessageType falls through every branch and returns an empty string.
            return requestString.ToString();
        }

        public Dictionary<string, string> GetAPIRequestDic()
        {
            Dictionary<string, string> _requestDic = new Dictionary<string, string>();
            return _requestDic;
        }

        public string GetRequestParameters()
        {
            throw new Exception( "The method or operation is not implemented." );
        }

        public void SetResponseString(string responseString)
        {
            try
            {
                // Holds the raw TradingAccountExchangeList value, kept only for trading source
                // "7", for the single-client insert after the loop.
                string tradingAccountExchangeList = ""; 

                // LOGIN parses the full reply below; TRADEPASSWORD and GeneratePassword replies
                // are only a message, so they return before any parsing.
                if (Action == "LOGIN")
                {
                    // A LOGIN reply clears the trade-login flag. Within this method, only a
                    // TRADEPASSWORD reply sets it back to true.
                    _isTradeLoginSuccess = false;
                    _isLoginSuccess = true;
                }
                else if (Action == "TRADEPASSWORD")
                {
                    _isLoginSuccess = true;
                    _isTradeLoginSuccess = true;
                    // "Message = " is removed so only the server text reaches the login message.
                    _loginMessage = responseString.Replace("Message = ", "");
                    // TradePasswordMessage keeps the full text, with the prefix still in it.
                    TradePasswordMessage = responseString;
                    return;
                }
                else if ( Action == "GeneratePassword" )
                {
                    _isLoginSuccess = true;
                    _isTradeLoginSuccess = false;
                    _loginMessage = responseString.Replace( "Message = ", "" );
                    return;
                }

                // Any action other than the three above also reaches this point and is parsed as a
                // full login reply.
                _isLoginSuccess = true;
                // The response is a "$"-separated list of "key=value" fields, each handed to
                // SetResponseStringToDealerClass in arrival order, so later fields can depend on
                // state set by earlier ones.
                Tokenizer responseAttributes = new Tokenizer(responseString, _fieldDelimeter);
                // The field count is read once, and each pass consumes one token with NextToken.
                int responseCount = responseAttributes.Count;
                for (int i = 0; i < responseCount; i++)
                {
                    // Only the key is taken here. The value is read later because, for
                    // SubClientDetails, the rest of the raw string is split again instead.
                    Tokenizer attribute = new Tokenizer(responseAttributes.NextToken(), _valueDelimeter);
                    string[] element = new string[2];
                    element[0] = attribute.NextToken();

                    if ( element[0].Equals( "SubClientDetails" ) )
                    {
                        // 17 is the length of "SubClientDetails=", so the tokenizer gets
                        // everything after that marker, split into rows on newlines; the fields
                        // after it are never read by the outer loop.
                        Tokenizer MultiLevelSingleRow = new Tokenizer(responseString.Substring(responseString.IndexOf("SubClientDetails=") + 17), "\n");

                        // With no rows, this break also leaves the outer field loop.
                        if ( MultiLevelSingleRow.Count <= 0 )
                            break;

                        // Every row but the last is one sub-client and is written to
                        // DealerClientMap; the last row carries the dealer's own "$"/"=" fields.
                        for ( int i1 = 0; i1 < MultiLevelSingleRow.Count; i1++ )
                         {
                             if ( MultiLevelSingleRow.Count - 1 == i1 )
                             {
                                 #region//For the last STRING Set Dealer Values

                                 // The last row is split with the same "$" and "=" delimiters as
                                 // the top-level reply. Its count is read once, and fields with an
                                 // empty key are skipped.
                                 Tokenizer DealerInfo = new Tokenizer(MultiLevelSingleRow.NextToken(), _fieldDelimeter);
                                 int InfoCount = DealerInfo.Count;
                                 for ( int j1 = 0; j1 < InfoCount; j1++ )
                                 {
                                     Tokenizer RespToken = new Tokenizer(DealerInfo.NextToken(), _valueDelimeter);
                                     string[] element1 = new string[2];
                                     element1[0] = RespToken.NextToken();
                                     element1[1] = RespToken.NextToken();

                                     if ( !String.IsNullOrEmpty( element1[0] ) )
                                         SetResponseStringToDealerClass( element1 );
                                 }
                                 #endregion
                             }
                             else
                             {
                                 #region//For Rows First set Client Details

                                 // Set before each sub-client row is written.
                                 ConfigurationService.MultiLevelClient = true;
                                 //Set the values for the fields 
                                 SetMultiLevelClientResponseString( MultiLevelSingleRow.NextToken() );
                                 #endregion
                             }
                         }
                        // The SubClientDetails branch has already used up the rest of the
                        // response, so the outer loop stops here.
                        break;
                    }
                    else
                    {
                        // The second token is the value. An empty key matches no case in
                        // SetResponseStringToDealerClass and is ignored there.
                        element[1] = attribute.NextToken();
                        // TradingAccountExchangeList is kept aside only for trading source "7"; it
                        // is stored as a single-client map after the loop, and only when no
                        // sub-client rows were seen.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (element[0].Equals("TradingAccountExchangeList"))
                            {
                                tradingAccountExchangeList = element[1];
                            }
                        }

                        // Applied in arrival order. For trading source "7", the
                        // TradingAccountExchangeList field is both recorded above and parsed here.
                        SetResponseStringToDealerClass(element);
                    }
                }

                // MultiLevelClient is a ConfigurationService setting that nothing here sets back
                // to false. Once any reply has carried sub-client rows, later single-client
                // replies also skip this insert.
                if (!String.IsNullOrEmpty(tradingAccountExchangeList) && !ConfigurationService.MultiLevelClient)
                {
                    SetMapClientTAListForSingleClient(tradingAccountExchangeList);
                }

                // Market watch details are requested only when the plain UDP feed is off.
                if (!EltaDorApplication.DataFeed.PlainUDPOn)
                {
                    // Runs after all fields are applied, so _userID may already hold the LoginId
                    // sent in the reply.
                    EltaDorApplication.ApplicationController.GetMarketWatchDetails(_userID);
                }
            }
            catch (Exception ex)
            {
                // Parsing stops at the failing step, and fields applied before it stay set.
                // Nothing is rethrown, so GetLoginResponse's caller gets no exception from
                // parsing.
                ErrorLogger.Errorlog(ex.Message + " - Set Login Response string -" + ex.StackTrace );
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, e.g. O'Neil becomes
        /// O''Neil; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        //This is executed when the login is not multi level client
        private void SetMapClientTAListForSingleClient(string ClientTAList)
        {
            try
            {
                string strTAList = "";
                string InsertQuery = string.Empty;
                string exchangeName = "";

                // E.g. "NSE#EQUITY|TA1~TA2^BSE#EQUITY|TA3" builds "NSE#TA1||NSE#TA2||BSE#TA3". A
                // segment other than EQUITY keeps its "SEGMENT|" text, so "MCX#COMM|TA4" stays as
                // it is.
                string[] arrTAList = ClientTAList.Split( new char[] { '^' } );
                for ( int i = 0; i < arrTAList.Length; i++ )
                {
                    exchangeName = arrTAList[i].Split( new char[] { '#' } )[0];
                    // Each "~" starts another account of the same exchange, so the exchange prefix
                    // is repeated before it; a "||" is appended after every entry and the final
                    // one removed below.
                    strTAList = strTAList + arrTAList[i].Replace( "~", "||" + exchangeName + "#" ).Replace( "EQUITY|", "" ) + "||";
                }

                if ( strTAList.EndsWith( "||" ) )
                    strTAList = strTAList.Substring( 0, strTAList.Length - 2 );

                // Only SQL Express and MySQL get an insert statement; with any other provider the
                // query stays empty.
                if ( ConfigurationService.IsDataBaseProviderSqlExpress )
                    InsertQuery = " Insert Into DealerClientMap(ClientId, ClientName, ClientCategory, TAList, ClientType, TimeStamp, DPIDList, CustodianName) Values ('" +
                        EscapeSqlValue( _clientCode ) + "','" + EscapeSqlValue( _clientName ) + "','','" + EscapeSqlValue( strTAList ) + "','SELF', '" + System.DateTime.Now + "' , '','')";
                else if ( ConfigurationService.IsDataBaseProviderMySql )
                    InsertQuery = " Insert Into DealerClientMap(ClientId, ClientName, ClientCategory, TAList, ClientType, TimeStamp, DPIDList, CustodianName) Values ('" +
                        EscapeSqlValue( _clientCode ) + "','" + EscapeSqlValue( _clientName ) + "','','" + EscapeSqlValue( strTAList ) + "','SELF', Now() , '','')";

                // Runs after the whole field loop, so _clientCode and _clientName hold whatever
                // the reply carried. SQL Express receives the local time as text in the current
                // culture's format, while MySQL uses its own Now().
                MapClientDAL DAL = new MapClientDAL();

                try
                {
                    DAL.InsertMutiLevelClientDetail( InsertQuery );
                }
                finally
                {
                    // Disposed in finally, so the DAL is released even when the insert throws. The
                    // error then reaches the outer catch and is logged.
                    if ( DAL != null )
                        ( (IDisposable)DAL ).Dispose();
                }

            }

            catch (Exception ex)
            {
                ErrorLogger.Errorlog(ex.Message + " - Set single Client Response in Map Client -" + ex.StackTrace );
            }
        }

        /// <summary>
        /// A sub-client row is "@"-separated: position 0 is the login id, 1 the trading account
        /// list and 17 the customer name; other positions are ignored.
        /// </summary>
        private void SetMultiLevelClientResponseString(string MultiLevelClient)
        {
            try
            {
                // The row is split on "@" into positional columns. E.g. a row with only two
                // columns stores an empty customer name.
                Tokenizer MultiLevelSingleRow = new Tokenizer(MultiLevelClient, "@");

                string strTAList = "";
                string strLoginId = "";
                string strCustomerName = "";
                string InsertQuery = string.Empty;

                // A row with no tokens writes nothing.
                if ( MultiLevelSingleRow.Count > 0 )
                {
                    for (int i = 0; i < MultiLevelSingleRow.Count; i++)
                    {
                        String arrResponse = MultiLevelSingleRow.NextToken();
                        if ( i == 0 )
                            strLoginId = arrResponse;
                        else if ( i == 1 ) // TA List is in 1 position
                        {
                            string tempTAString = "";
                            string[] arrTAList = arrResponse.Split( new char[] { '^' } );
                            // Entries are joined with "||" only between them, so no trailing
                            // separator needs trimming afterwards.
                            for ( int j = 0; j < arrTAList.Length; j++ )
                            {
                                // Here the exchange name is separated by "$" rather than "#", e.g.
                                // "NSE$EQUITY|TA1~TA2" becomes "NSE#TA1||NSE#TA2".
                                tempTAString = arrTAList[j].Split( new char[] { '$' } )[0];
                                strTAList = strTAList + ( strTAList.Length > 0 ? "||" : "" ) + arrTAList[j].Replace( "~", "||" + tempTAString + "#" ).Replace( "$EQUITY|", "#" );
                            }
                        }
                        else if ( i == 17 )
                            strCustomerName = arrResponse;
                    }

                    // Each sub-client row is written with ClientType 'SELF', using the same
                    // provider split as the single-client insert.
                    if ( ConfigurationService.IsDataBaseProviderSqlExpress )
                        InsertQuery = " Insert Into DealerClientMap(ClientId, ClientName, ClientCategory, TAList, ClientType, TimeStamp, DPIDList, CustodianName) Values ('" +
                        EscapeSqlValue( strLoginId ) + "','" + EscapeSqlValue( strCustomerName ) + "','','" + EscapeSqlValue( strTAList ) + "','SELF', '" + System.DateTime.Now + "' , '','')";
                    else if ( ConfigurationService.IsDataBaseProviderMySql )
                        InsertQuery = " Insert Into DealerClientMap(ClientId, ClientName, ClientCategory, TAList, ClientType, TimeStamp, DPIDList, CustodianName) Values ('" +
                        EscapeSqlValue( strLoginId ) + "','" + EscapeSqlValue( strCustomerName ) + "','','" + EscapeSqlValue( strTAList ) + "','SELF', Now() , '','')";

                    // One DAL is created per row and disposed in finally.
                    MapClientDAL DAL = new MapClientDAL();

                    try
                    {
                        DAL.InsertMutiLevelClientDetail( InsertQuery );
                    }
                    finally
                    {
                        if ( DAL != null )
                            ( (IDisposable)DAL ).Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(ex.Message + " - Set Multi Level Client Response string -" + ex.StackTrace );
            }
        }

	    /// <summary>
	    /// Returns the constant "RL"; the value stored through ClientCall is not used.
	    /// </summary>
	    public string GetClientCall()
	    {
			return "RL";
		}

        /// <summary>
        /// Plain accessor over _messageType. Apart from this setter, GetRequestString is the only
        /// method here that writes it.
        /// </summary>
        public TradingType MessageType
        {
            get
            {
                return _messageType;
            }
            set
            {
                _messageType = value;
            }
        }

        /// <summary>
        /// Returns the four format arguments for "{0}{1}{2}{3}", e.g. ("UserID", "abc") gives
        /// "UserID=abc$".
        /// </summary>
        private object[] GetFormatString(string key, object value)
        {
            return new object[4] { key, _valueDelimeter, value, _fieldDelimeter };
        }

        /// <summary>
        /// Applies one "key=value" pair to dealer state or to ConfigurationService and
        /// PreferencesController; any exception is logged and the field is skipped, so one bad
        /// value does not stop the rest of the response.
        /// </summary>
        private void SetResponseStringToDealerClass(string[] element)
        {
            try
            {
                // Keys are trimmed and matched case-sensitively, and unknown keys are ignored. A
                // null value throws at the first Trim in cases that do not check for null, which
                // skips just that field.
                switch (element[0].Trim())
                {
                    case "ClientCode":
                        _clientCode = element[1].Trim();
                        break;
                    case "ClientName":
                        _clientName = element[1].Trim();
                        break;
                    case "IntroductoryID":
                        _introductoryID = element[1].Trim();
                        break;
                    case "SessionNo":
                        _sessionNo = element[1].Trim();
                        break;
                    case "ClientType":
                        // "V" is stored as client type "A" with IVR-only set; ConfigurationService
                        // still receives the raw "V".
                        if (element[1].Trim().Equals("V"))
                        {
                            _clientType = "A";
                            _onlyIVR = true;
                        }
                        else
                        {
                            _onlyIVR = false;
                            _clientType = element[1].Trim();
                        }

                        // Client type "C" always means transaction; IsTransaction below keeps this
                        // rule when it arrives later.
                        if (_clientType.ToUpper().Trim().Equals("C"))
                        {
                            _isTransaction = true;
                        }

                        EltaDor.Utility.ConfigurationService.ClientType = string.IsNullOrEmpty(element[1]) ? string.Empty : element[1].Trim();  
                        break;
                    case "AMO":
                        _amo = element[1].Trim();
                        break;
                    case "Delivery":
                        _delivery = element[1].Trim();
                        break;
                    // The key contains a space, so it must match "Error Code" exactly as sent.
                    case "Error Code":
                        _errorCode = element[1].Trim();
                        break;
                    case "Message":
                        _message = element[1].Trim();
                        break;

                    case "LoginMessage":
                        _loginMessage = element[1].Trim();
                        break;

                    case "TimeStamp":
                        try
                        {
                            if (!String.IsNullOrEmpty(element[1].Trim()))
                            {
                                // The server time is in MM/dd/yyyy form; it replaces the local
                                // login time and, when server time sync is on, is pushed to the
                                // trade controller.
                                _loggedInTime = Convert.ToDateTime(EltaDor.Utility.ConversionUtility.ConvertDateTimeTypeFromMMDDYYYY(element[1].Trim()));
                                if (PreferencesController.SyncServerTime)
                                {
                                    EltaDorApplication.TradeController.SetLoginTime();
                                }
                            }
                            break;
                        }
                        catch (FormatException)
                        {
                            // A date the local regional settings cannot parse is shown to the
                            // user, and the thrown exception is then logged by the catch at the
                            // end of this method.
                            string sErrMsg = "The regional settings for date format on your computer are incorrect. Change them to MM/dd/yyyy \n Restart the Application";
                            FileLogger.ShowError(sErrMsg);
                            throw (new NullReferenceException());
                        }

                    case "TradingAccountExchangeList":

                        // A fresh dictionary replaces the previous one so accounts from an earlier
                        // login do not remain; the exchange list is rebuilt from it right after.
                        _tradingAccountExchangeList = new Dictionary<string, string[]>();

                        SetTradingAccountExchange(_tradingAccountExchangeList, element[1].Trim());

                        //Get Exchange List
                        GetExchangeList();

                        break;
                    case "ExchangeMarketSegmentList":
                        // These lists use the alternating "key^a~b" form. Keys already present are
                        // kept, since SetListValues only adds.
                        SetListValues(_exchangeMarketSegmentList, element[1].Trim());
                        break;
                    case "ExchangeDeliveryTermsList":
                        SetListValues(_exchangeDeliveryTermsList, element[1].Trim());
                        break;
                    case "ExchangeTermsList":
                        SetListValues(_exchangeTermsList, element[1].Trim());
                        break;
                    case "ExchangeCurrencyList":
                        // A value containing "^RUPEE^" is in the alternating key/value form;
                        // anything else is in the "exchange~a,b" form.
                        if (element[1].Contains("^RUPEE^"))
                        {
                            SetListValues(_exchangeCurrencyList, element[1].Trim());
                        }
                        else
                        {
                            SetSegmentExchangeListValues(_exchangeCurrencyList, element[1].Trim());
                        }
                        break;
                    case "ExchangeInstrumentsList":
                        SetListValues(_exchangeInstrumentList, element[1].Trim());
                        break;
                    case "ExchangeOptionTypesList":
                        SetListValues(_exchangeOptionTypeList, element[1].Trim());
                        break;
                    case "BrokerClientID":
						_brokerClientID = string.IsNullOrEmpty( element[1] ) ? string.Empty : element[1].Trim();  
                        break;

					case "isArbitrage":
						// Sent as "0" or "1", possibly padded with null characters; empty means
						// false.
						_IsArbitrage = string.IsNullOrEmpty(element[1].TrimEnd('\0').Trim()) ? false : Convert.ToBoolean(Convert.ToInt32(element[1].TrimEnd('\0').Trim()));
						break;

					case "AccRefCodeList":
						// Assigning through the property and reading it back returns the text
						// upper-cased, so the marker checks below match whatever case the server
						// used.
						AccRefCodeList = string.IsNullOrEmpty(element[1]) ? string.Empty : element[1].Trim(); 
						if (AccRefCodeList.ToUpper().Contains("ASSETAVGPRICE"))
						{
							// These ConfigurationService flags are only ever set to true here. A
							// reply without a marker leaves an earlier true in place.
							EltaDor.Utility.ConfigurationService.AssetAvgPrice = true;
						}

						if (AccRefCodeList.ToUpper().Contains("TRAILINGSTOPLOSS"))
						{
							EltaDor.Utility.ConfigurationService.AdvancingStopLoss = true;
						}

						if (AccRefCodeList.ToUpper().Contains("PREFERREDEXCHANGE"))
						{
							// The exchange follows the PREFERREDEXCHANGE marker up to the next
							// "^", with dashes removed, e.g. "PREFERREDEXCHANGE-NSE^X" gives
							// "NSE"; it is also saved to generalpreferences.
							string sPreferredExchange = AccRefCodeList.Split(new string[] { "PREFERREDEXCHANGE" }, StringSplitOptions.None)[1];
							string sExchange = sPreferredExchange.Split('^')[0].Replace("-", "");
							EltaDor.Framework.Controllers.PreferencesController.PreferredExchange = sExchange;
							PreferencesDAL objPreferencesDal = new PreferencesDAL();                                                                      
							try
							{
							 // The update has no WHERE clause, so it sets Exchange on every
							 // generalpreferences row.
							 objPreferencesDal.UpdateMktOpenWithTab("Update generalpreferences set Exchange = '" + EscapeSqlValue(sExchange) + "'");
							}
							finally
							{
							 if (objPreferencesDal != null)
							  ((IDisposable)objPreferencesDal).Dispose();
							}
							// When a preferred exchange is present, this break skips the
							// CombinedNetpositionM2MSqrOffBestLTP setting below.
							break;
						}
                        
                        // Reached only when no PREFERREDEXCHANGE marker is present, which includes
                        // an empty code list.
                        EltaDor.Framework.Controllers.PreferencesController.CombinedNetpositionM2MSqrOffBestLTP = true;
						break;

                    case "EnableIVR":
                        // Flags arrive as "0" or "1"; a non-numeric value throws and the field is
                        // skipped by the catch at the end.
                        if (element[1] != null)
                        {
                            _enableIVR = Convert.ToBoolean(Convert.ToInt32(element[1].Trim()));
                        }
                        else
                        {
                            _enableIVR = false;                        
                        }
                        break;
                    case "IsTransaction":
                        if (element[1] != null)
                        {
                            // E.g. "0" with client type "C" still ends as true, and a null value
                            // also means true.
                            _isTransaction = Convert.ToBoolean(Convert.ToInt32(element[1].Trim()));
                            if ( _clientType.ToUpper().Trim().Equals( "C" ) )
                            {
                                _isTransaction = true;
                            }
                        }
                        else
                        {
                            _isTransaction = true;
                        }
                        break;

                    case "IVRPort":
                            if (element[1] != null)
                            {
                                // A null value gives "0", an empty string gives an empty port, and
                                // anything else is stored trimmed.
                                EltaDor.Utility.ConfigurationService.IVRPort = string.IsNullOrEmpty(element[1]) ? string.Empty: element[1].Trim(); 
                            }
                            else
                            {
                                EltaDor.Utility.ConfigurationService.IVRPort = "0";
                            }
                        break;

                    case "ViewDynamicDealerData":
                            if (element[1] != null)
                            {
                                EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData = Convert.ToBoolean(Convert.ToInt32(element[1].Trim()));
                            }
                            else
                            {
                                // A null value turns this setting on, unlike EnableIVR and
                                // UseMarginComputation, which default to false.
                                EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData = true;
                            }
                        break;

                    case "VTDValidityDays":
                        // An empty value keeps the previous count, which is 1 by default.
                        // Non-numeric text throws and the field is skipped.
                        if (!String.IsNullOrEmpty(element[1].Trim()))
                        {
                            _VTDays = Convert.ToInt32(element[1].Trim());
                        }
                        break;

                    case "VTDAllowedToProducts":
                        // Stored as sent; VTDTradingAccountList upper-cases it on read.
                        _VTDTradingAccountList = Convert.ToString(element[1].Trim());
                        break;

                    case "CustomerName":
                        // A trailing "^1" on the customer name turns on market order price
                        // protection, and "1" as the text after the first "-" turns on AutoAsset;
                        // AutoAsset is never cleared here.
                        if (Convert.ToString(element[1].Trim()).EndsWith("^1"))
                        {
                            _MarketOrderPriceProtection = true;
                        }
                        else
                        {
                            _MarketOrderPriceProtection = false;
                        }

                        try
                        {
                            // E.g. "ABC-1" turns AutoAsset on and leaves price protection off,
                            // while "ABC-0^1" turns protection on and leaves AutoAsset as it was.
                            // This field never sets _clientName.
                            if (!String.IsNullOrEmpty(element[1]) && element[1].Contains("-"))
                            {
                                // Only the text between the first and second "-" is compared, so
                                // "ABC-1-X" also turns AutoAsset on. A failure here is ignored
                                // without logging.
                                string AutoAsset = element[1].Trim().Split('-')[1];

                                if (AutoAsset.Equals("1"))
                                {

                                    EltaDor.Utility.ConfigurationService.AutoAsset = true;
                                }
                            }
                        }
                        catch { }
                        break;

                    case "UseMarginComputation":
                        if (element[1] != null)
                        {
                            // A null value gives false; otherwise the value is read as "0"/"1",
                            // like EnableIVR.
                            _isMarginComputation = Convert.ToBoolean(Convert.ToInt32(element[1].Trim()));
                        }
                        else
                        {
                            _isMarginComputation = false;
                        }
                        break;
                    case "ScripAllowedForSIP":
                        if (!String.IsNullOrEmpty(element[1]))
                        {
                            // Non-numeric text throws, and the field keeps -1 or its earlier
                            // value.
                            _scripAllowedForSIP = Convert.ToInt32(element[1].Trim());
                        }
                        break;
                    case "DealerWiseReport":
                        if (!String.IsNullOrEmpty(element[1]))
                        {
                            // Non-numeric text throws and is skipped, keeping the previous value.
                            _dealerWiseRMS = Convert.ToInt32(element[1].Trim());
                        }
                        break;
                    case "UserType":
                        try
                        {
                            // The raw value is stored only for trading source "7", while the RMS
                            // check below runs for every source.
                            if ( ConfigurationService.getTradingSource().Equals( "7" ) )
                                _ClientUserType = element[1].ToString();

                            // User type "1" marks an RMS user, appends "^MYBOOK" to the account
                            // reference codes once, and opens My Net Position.
                            if (element[1].Trim().Equals("1"))
                            {
                                ConfigurationService.RMSUserType = Convert.ToBoolean(Convert.ToInt32(element[1].Trim()));
                                // Because AccRefCodeList reads back upper-cased, the stored list
                                // becomes upper-case here. If AccRefCodeList arrives after
                                // UserType, its assignment replaces the list and the "^MYBOOK"
                                // suffix is lost.
                                if (!AccRefCodeList.Contains("MYBOOK"))
                                    AccRefCodeList = AccRefCodeList + "^MYBOOK";

                                PreferencesController.IsMyNetPositionOpen = true;
                            }
                            else
                            {
                                ConfigurationService.RMSUserType = false;
                            }
                        }
                        catch { }
                        break;

                    case "M2MOptionB":
                        // Uses the super leverage accounts collected from
                        // TradingAccountExchangeList, so that field must come earlier in the
                        // response.
                        InsertSuperLeverageTradingAccount(element[1].Trim());
                        break;
                        
                    case "LoginId":
                        // Overwrites UserID, which later requests send. An empty value keeps the
                        // current one.
                        if ( !String.IsNullOrEmpty( element[1] ) )
                            UserID = element[1].Trim();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, without the key, and parsing moves on to the next
                // field.
                ErrorLogger.Errorlog("SetResponseStringToDealerClass: " + ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds SuperLeverageTAList: the table is always truncated, and rows are inserted only
        /// when the flag is "1" and accounts were collected. Each entry "MCX~TA1" becomes one
        /// select joined by UNION ALL.
        /// </summary>
        private void InsertSuperLeverageTradingAccount(string MTMOptionBuySL)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                try
                {
                     if ( !String.IsNullOrEmpty( MTMOptionBuySL ) && MTMOptionBuySL.Trim().Equals( "1" ) && _SuperLeverageTAList != null && _SuperLeverageTAList.Count > 0 )
                    {
                        foreach ( string TA in _SuperLeverageTAList )
                        {
                            int Length = sb.Length;
                            // The first account opens the INSERT and each later one is joined by
                            // UNION ALL, giving one multi-row statement.
                            if ( Length.Equals( 0 ) )
                                sb.AppendLine( "Insert into SuperLeverageTAList" );
                            else
                                sb.AppendLine( " Union All " );
                            // E.g. ["MCX~TA1","NCDEX~TA2"] with flag "1" builds "Insert into
                            // SuperLeverageTAList select 'MCX','TA1' Union All select
                            // 'NCDEX','TA2'", with each part on its own line.
                            sb.AppendLine(" select '" + EscapeSqlValue(TA.Split('~')[0]) + "','" + EscapeSqlValue(TA.Split('~')[1]) + "'");
                        }
                    }
                }
                catch { }

                    OrdersBookDAL objOrderBookDAL = new OrdersBookDAL();
                    try
                    {
                        objOrderBookDAL.ExecuteNonQuery( "Truncate Table SuperLeverageTAList" );
                        if ( !sb.Length.Equals( 0 ) )
                            objOrderBookDAL.ExecuteNonQuery( sb.ToString() );
                    }
                    finally
                    {
                        // Disposed in finally. A failed truncate or insert is logged by the outer
                        // catch.
                        if ( objOrderBookDAL != null )
                            ( (IDisposable)objOrderBookDAL ).Dispose();
                    }
                
            }

            catch (Exception ex)
            {
                ErrorLogger.HandleError("DealerClass.cs - InsertSuperLeverageTradingAccount() : ", ex, "1");
            }
        }

        /// <summary>
        /// Reads the dictionary through EltaDorApplication.DealerInfo, not this instance. Example:
        /// keys "NSE#EQUITY" and "BSE#EQUITY" give the name list "NSE,BSE" and search list
        /// "'NSE','BSE'".
        /// </summary>
        private void GetExchangeList()
        {
            // Cleared first, so a second TradingAccountExchangeList field does not append to the
            // previous result.
            _exchangeList.Clear();
            _exchangeNameList = string.Empty;
            _exchangeSearchList = string.Empty;

            string[] exchanges;

            // Exchanges are not de-duplicated: keys "NSE#EQUITY" and "NSE#FO" put "NSE" into all
            // three lists twice.
            foreach (KeyValuePair<string, string[]> kvPair in EltaDorApplication.DealerInfo.TradingAccountExchangeList)
            {
                // Only the part before "#" is used, and a key without "#" is used whole.
                exchanges = kvPair.Key.ToString().Split('#');

                _exchangeList.Add(exchanges[0]);

                _exchangeNameList = _exchangeNameList + exchanges[0] + ",";
                _exchangeSearchList = _exchangeSearchList + "'" + exchanges[0] + "',";
            }

            // Removes the trailing comma; with no keys both lists stay empty.
            if (!_exchangeNameList.Equals(""))
            {
                // Remove drops the last character, which is always the comma appended in the loop.
                _exchangeNameList = _exchangeNameList.Remove(_exchangeNameList.Length - 1);
                _exchangeSearchList = _exchangeSearchList.Remove(_exchangeSearchList.Length - 1);
            }
        }

        /// <summary>
        /// Tokens alternate key then value; a value is a "~" list, e.g. "NSE^A~B^BSE^C" gives NSE →
        /// [A,B], BSE → [C]. The first entry for a key wins.
        /// </summary>
        private void SetListValues(Dictionary<string, string[]> variable, string values)
        {
            // Values are split on "^" and then on "~", so a single value cannot itself contain
            // either character.
            Tokenizer TAValues = new Tokenizer(values, "^");

            string value = "";
            string key = "";
            string[] arrValues = new string[1];

            //Iterate values
            for (int j = 0, Count = TAValues.Count; j < Count; j++)
            {
                // Even positions are keys and odd positions are values. With an odd token count,
                // the last key has no value and is never added.
                if ((j % 2) == 0)
                {
                    key = "";
                    key = TAValues.NextToken();
                }
                else
                {
                    value = TAValues.NextToken();

                    // An empty value leaves arrValues as it was, so the key gets the array of the
                    // previous key (or a one-element null array for the first).
                    if (!value.Equals(""))
                    {
                        Tokenizer Products = new Tokenizer(value, "~");
                        arrValues = new string[Products.Count];
                        for (int i = 0, TACount = Products.Count; i < TACount; i++)
                        {
                            arrValues[i] = Products.NextToken();
                        }
                    }

                    if (!variable.ContainsKey(key))
                    {
                        variable.Add(key, arrValues);
                    }
                }
            }
        }

        /// <summary>
        /// Each "^" entry is "exchange~a,b,c"; entries whose list contains BSESTAR are skipped, and
        /// a malformed entry ends the loop quietly, dropping any that follow.
        /// </summary>
        private void SetSegmentExchangeListValues(Dictionary<string, string[]> variable, string values)
        {

            try
            {
                // A trailing "^" produces an empty last entry, which throws at the missing "~"
                // part only after all real entries have been added.
                string[] arrExchanges = values.Split('^');
                string[] arrSegments;
                foreach (string exchange in arrExchanges)
                {
                    // E.g. "NSE~INR,USD^BSE~INR" gives NSE → [INR,USD] and BSE → [INR].
                    arrSegments = exchange.Split('~');
                    if (!variable.ContainsKey(arrSegments[0].ToString()) && !arrSegments[1].Contains("BSESTAR"))
                        variable.Add(arrSegments[0].ToString(), arrSegments[1].Split(','));
                }
            }
            catch { }
        }

        /// <summary>
        /// Each "^" token is "EXCHANGE#SEGMENT|TA1,PROD~TA2,PROD". Example:
        /// "MCX#EQUITY|TA1,MARSL~TA2,MPT" gives key "MCX#EQUITY" → ["TA1,MAR","TA2,MPT"],
        /// TradingAccountExchangeWise "MCX" → ["TA1","TA2"], super leverage "MCX~TA1" and margin
        /// plus "TA2".
        /// </summary>
        private void SetTradingAccountExchange(Dictionary<string, string[]>variable,string values)
        {
            // The side lists are cleared first because they are rebuilt from this one value.
            _SuperLeverageTAList.Clear();
            _tradingAccountExchangeWise.Clear();
            _marginPlusTradingAccountList.Clear();

            Tokenizer TAValues = new Tokenizer(values, "^");

            string value = "";
            string key = "";
            string exchange = "";

            //Iterate values
            for (int TradingAccountCount = TAValues.Count, i = 0; i < TradingAccountCount; i++)
            {
                // Fresh arrays are made for each token. A token with no "|" part keeps a
                // one-element null array, e.g. "NSE#EQUITY" alone maps to [null] in both
                // dictionaries.
                string[] arrValues = new string[1];
                string[] arrExchange = new string[1];

                exchange = TAValues.NextToken();
                //Added function if MCO is added in TAList, it does'nt display in the order book
                exchange = exchange.ToUpper();

                Tokenizer TAExchangeValues = new Tokenizer(exchange, "|");

                for (int j = 0, TradingAccountExchangeValueCount = TAExchangeValues.Count; j < TradingAccountExchangeValueCount; j++)
                {
                    if (j == 0)
                    {
                        value = TAExchangeValues.NextToken();
                        // key is the exchange alone, while value keeps "EXCHANGE#SEGMENT" and
                        // becomes the dictionary key.
                        key = value.Split('#')[0].ToString();
                    }
                    else if (j == 1)
                    {
                        Tokenizer Products = new Tokenizer(TAExchangeValues.NextToken(), "~");
                        arrValues = new string[Products.Count];
                        arrExchange = new string[Products.Count];

                        for (int iProductQty = 0, ProductCount = Products.Count; iProductQty < ProductCount; iProductQty++)
                        {
                            string TAProduct = Products.NextToken();
                            // MARSL is shown as MAR on every exchange, but only non-NSE/BSE
                            // accounts are recorded as super leverage.
                            if ( key.Equals( "NSE" ) || key.Equals( "BSE" ) )
                            {
                                TAProduct = TAProduct.Replace( "MARSL", "MAR" );
                            }
                            else
                            {
                                if (TAProduct.Contains(",MARSL"))
                                {
                                    // E.g. on MCX, "TA1,MARSL" records "MCX~TA1" and is stored as
                                    // "TA1,MAR". On NSE the same text becomes "TA1,MAR" with
                                    // nothing recorded.
                                    _SuperLeverageTAList.Add(key + "~" + TAProduct.Split(',')[0].ToString());
                                    TAProduct = TAProduct.Replace("MARSL", "MAR");
                                }

                            }

                            arrValues[iProductQty] = TAProduct;
                            // The account id is the text before the comma, and it feeds
                            // TradingAccountExchangeWise.
                            arrExchange[iProductQty] = arrValues[iProductQty].ToString().Split(',')[0].ToString();

                            try
                            {
                                // An account without a product after the comma throws here; it is
                                // logged and that account is not added to the margin plus list.
                                if ( arrValues[iProductQty].ToString().Split( ',' )[1].ToString().Equals( "MPT" ) )
                                {
                                    string MPlusTAList = arrValues[iProductQty].ToString().Split( ',' )[0].ToString();

                                    // Checked with Contains, so an account listed under several
                                    // exchanges appears only once.
                                    if ( !_marginPlusTradingAccountList.Contains( MPlusTAList ) )
                                    {
                                        _marginPlusTradingAccountList.Add( MPlusTAList );
                                    }
                                }
                            }
                            catch ( Exception ex )
                            {
                                ErrorLogger.HandleError( "DealerClass-SetTradingAccountExchange() exception at the time of MarginPulsTradingAccount collection creation :", ex, "" );
                            }
                        }
                    }
                }

                //Added to check if the exchange list is empty for a particular key - Dealerscreens were coming blank
                if (!value.Equals(""))
                {
                    // The first token for an EXCHANGE#SEGMENT key wins, and later duplicates are
                    // dropped.
                    if (!variable.ContainsKey(value))
                    {
                        variable.Add(value, arrValues);
                    }

                    // Keyed by exchange only, so a second segment of the same exchange is not
                    // added. E.g. "NSE#EQUITY|TA1^NSE#FO|TA2" gives NSE → [TA1] here, while both
                    // segment keys go into the main dictionary.
                    if (!_tradingAccountExchangeWise.ContainsKey(key))
                    {
                        _tradingAccountExchangeWise.Add(key, arrExchange);
                    }
                }
            }
        }
        public object GetValue(int columnDefinitionID)
        {
            return null;
        }

        public object GetValue(string columnDefinitionKey)
        {
            return null;
        }

        /// <summary>
        /// Only the UserID, Password and NewPassword column keys are applied; other keys and
        /// unknown ids are ignored.
        /// </summary>
        public void SetValue(int columnDefinitionID, object value)
        {
            // The id indexes EltaDorApplication.ColumnDefinitions. An entry that is not a
            // ColumnDefinition leaves every field unchanged.
            ColumnDefinition colDef = EltaDorApplication.ColumnDefinitions[columnDefinitionID] as ColumnDefinition;
            if (colDef != null)
            {
                switch (colDef.Key.Trim())
                {
                    case "UserID":
                        // value as string stores null when the value is not a string.
                        _userID = value as string;
                        break;
                    case "Password":
                        _password = value as string;
                        break;
                    case "NewPassword":
                        _newPassowrd = value as string;
                        break;
                }
            }
        }

        /// <summary>
        /// Hands the reply to SetResponseString, which logs its own parsing errors instead of
        /// throwing.
        /// </summary>
        public void GetLoginResponse(string responseString)
        {
            try
            {
                SetResponseString(responseString);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Parks the current session number in the introductory id so ReloginSessionID(true) can
        /// restore it.
        /// </summary>
        public void Reset() 
        {
            try
            {
                // An empty session number leaves the previous introductory id in place, so a
                // second Reset does not wipe the parked copy.
                if (!String.IsNullOrEmpty(_sessionNo))
                {
                    _introductoryID = _sessionNo;
                }
                _isLoginSuccess = false;
                _sessionNo = "";
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// true restores the parked session number for a relogin and clears the parked copy; false
        /// drops the session number.
        /// </summary>
        public void ReloginSessionID(bool set) 
        {
            try
            {
                if (set)
                {
                    // Without a prior Reset, this copies the server's IntroductoryID value into
                    // the session number. The next Login request then appends SessionNo and
                    // switches MessageType to RELOGIN or RESETPASSWORD.
                    _sessionNo = _introductoryID;
                    _introductoryID = string.Empty;
                }
                else
                {
                    _sessionNo = string.Empty;
                }
            }
            catch { }
        }

        public void SetClientType(string type) 
        {
            try
            {
                // Sets the type directly. Unlike the ClientType reply field, it does no "V"
                // mapping and leaves _onlyIVR, _isTransaction and ConfigurationService.ClientType
                // unchanged.
                _clientType = type;
            }
            catch { }
        }

		public int _OrderBookRowIndex;
		/// <summary>
		/// Written by the DealerWiseReport reply field and 0 until that field arrives.
		/// </summary>
		public int _dealerWiseRMS;
    }
}
