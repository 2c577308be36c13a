/*
 * Holds the values of one risk-management request as a map from column definition ID to value, and
 * turns them into a delimited request string. A constructor sets the request type, rebuilds the
 * shared key-to-ID map from the application's column definitions, and picks the ordered column
 * definitions for that type. The first constructor then fills placeholders and session details for
 * those columns. Callers change values with SetValue and read them by ID or by key, and
 * GetRequestString walks the chosen definitions in order to emit each key and value. Binary
 * serialization writes the values, the chosen definitions, the message type, the delimiters and
 * the request type; cloning uses that same round trip.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;


using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.TradeAPI.Entity;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility.Logging;


using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Action = EltaDor.Utility.Enums.Action;
namespace EltaDor.Framework.Trading
{
	/// <summary>
	/// this class is using for binanary serialization hence please add namespace alias if want to change any field and also update virable serialization and deserialization code.
	/// </summary>
	
	[Serializable]
	public class RMSObjects : ITradingObject, ITrade, ICloneable, ISerializable
	{
		#region Constants
		public const Int32 COLUMNDEFID_RMS_EXCHANGE = 164;
		public const Int32 COLUMNDEFID_RMS_CLIENTCODE = 174;
		public const Int32 COLUMNDEFID_RMS_TRADINGACCOUNT = 177;
		public const Int32 COLUMNDEFID_RMS_USERREMARKS = 238;
		public const Int32 COLUMNDEFID_RMS_INSTRUMENTNAME = 235;
		public const Int32 COLUMNDEFID_RMS_SYMBOL = 222;
		public const Int32 COLUMNDEFID_RMS_SERIES = 223;
		public const Int32 COLUMNDEFID_RMS_EXPIRYDATE = 789;
		public const Int32 COLUMNDEFID_RMS_STRIKEPRICE = 224;
		public const Int32 COLUMNDEFID_RMS_OPTIONTYPE = 225;
		public const Int32 COLUMNDEFID_RMS_CODE = 221;
		public const Int32 COLUMNDEFID_RMS_RefCode = 4067;
		public const Int32 COLUMNDEFID_RMS_SOURCE = 610;
		public const Int32 COLUMNDEFID_RMS_SESSIONNO = 611;
		public const Int32 COLUMNDEFID_RMS_ORDERPLACEDBY = 627;
		public const Int32 COLUMNDEFID_RMS_ACTION = 632;
		public const Int32 COLUMNDEFID_RMS_PASSWORD = 778;
		public const Int32 COLUMNDEFID_RMS_NEWPASSWORD = 4062;
		public const Int32 COLUMNDEFID_RMS_CHEQUEAMOUNT = 1036;
		public const Int32 COLUMNDEFID_RMS_BANKBRANCH = 1037;
		public const Int32 COLUMNDEFID_RMS_BANKNAME = 1038;
		public const Int32 COLUMNDEFID_RMS_CHEQUENO = 1039;
		public const Int32 COLUMNDEFID_RMS_MICRCODE = 1040;
		public const Int32 COLUMNDEFID_RMS_CHEQUEDATE = 1041;
		public const Int32 COLUMNDEFID_RMS_ACCOUNTNO = 1042;
		public const Int32 COLUMNDEFID_RMS_STOCKTYPE = 1068;
		public const Int32 COLUMNDEFID_RMS_INTRODUCTORYID = 1069;
		public const Int32 COLUMNDEFID_RMS_REQUESTEDBY = 1070;
		public const Int32 COLUMNDEFID_RMS_PARAMETERLIST = 4063;
		public const Int32 COLUMNDEFID_RMS_TYPE = 916;
		public const Int32 COLUMNDEFID_RMS_BROADCASTMESSAGE = 4064;
		public const Int32 COLUMNDEFID_RMS_ADDREMOVE = 4065;
		public const Int32 COLUMNDEFID_RMS_INLCOREXCLINTRADAY = 4066;
		public const Int32 COLUMNDEFID_RMS_BRANCH = 4068;
		public const Int32 COLUMNDEFID_RMS_ROWID = 4069;
		public const Int32 COLUMNDEFID_RMS_NEWTRADEPASSWORD = 4070;
		public const Int32 COLUMNDEFID_RMS_CLIENTLOCK = 4074;
		public const Int32 COLUMNDEFID_RMS_CLIENTSUSPEND = 4075;
		public const Int32 COLUMNDEFID_RMS_TOSQUAREOFFMODE = 4076;
		public const Int32 COLUMNDEFID_RMS_SEGMENTACCOUNT = 2052;
		public const Int32 COLUMNDEFID_RMS_ADHOCCASH = 4077;
		public const Int32 COLUMNDEFID_RMS_CASH = 4078;
		public const Int32 COLUMNDEFID_RMS_ADDITIONALSHARE = 4079;
		public const Int32 COLUMNDEFID_RMS_CNCLIMITFNO = 4080;
		public const Int32 COLUMNDEFID_RMS_MULTIPLIER = 4081;
		public const Int32 COLUMNDEFID_RMS_FNOCAP = 4082;
		public const Int32 COLUMNDEFID_RMS_COMBINATIONLIMIT = 4083;
		public const Int32 COLUMNDEFID_RMS_TURNOVERLIMIT = 4084;
		public const Int32 COLUMNDEFID_RMS_PROFIT = 4085;
		public const Int32 COLUMNDEFID_RMS_DEBITLOSS = 4086;
		public const Int32 COLUMNDEFID_RMS_MRVQTY = 4087;
		public const Int32 COLUMNDEFID_RMS_MRVVALUE = 4088;
		public const Int32 COLUMNDEFID_RMS_CREDITPREMIUM = 4089;
		public const Int32 COLUMNDEFID_RMS_ADHOCREMARKS = 1032;
		public const Int32 COLUMNDEFID_RMS_CREDITCASHM2M = 4091;
		public const Int32 COLUMNDEFID_RMS_CREDITFNOM2M = 4092;
		public const Int32 COLUMNDEFID_RMS_ALLOWBTST = 4093;
		public const Int32 COLUMNDEFID_RMS_ADDCFS = 4094;
		public const Int32 COLUMNDEFID_RMS_OPTIONSELL = 4095;
		public const Int32 COLUMNDEFID_RMS_BROKERAGESTYLE = 4096;
		public const Int32 COLUMNDEFID_RMS_BROKERAGE = 4097;
		public const Int32 COLUMNDEFID_RMS_BROKERAGEPERCENTAGE = 4098;
		public const Int32 COLUMNDEFID_RMS_COLLATERALRATIO = 4099;
		public const Int32 COLUMNDEFID_RMS_CFSPERCENTAGE = 4100;
		public const Int32 COLUMNDEFID_RMS_RMSTYPE = 4101;
		public const Int32 COLUMNDEFID_RMS_COMBINATIONID = 4102;
		public const Int32 COLUMNDEFID_RMS_PENDINGORDERVALUE = 4103;
		public const Int32 COLUMNDEFID_RMS_CASHMULTIPLIER = 5031;
		public const Int32 COLUMNDEFID_RMS_M2MMULTIPLIER = 5032;
		public const Int32 COLUMNDEFID_RMS_STATUS = 4999;
		public const Int32 COLUMNDEFID_RMS_SEGMENT = 1072;
		public const Int32 COLUMNDEFID_RMS_CASHREQUEST = 1073;
		public const Int32 COLUMNDEFID_RMS_ADHOCREQUEST = 1074;
		public const Int32 COLUMNDEFID_RMS_ISCLIENTSUSPENDED = 1075;
		public const Int32 COLUMNDEFID_RMS_ISCLIENTLOCKED = 1076;
		public const Int32 COLUMNDEFID_RMS_SQUAREOFFMODE = 1077;
		public const Int32 COLUMNDEFID_RMS_ISPROFILE = 5000;
		public const Int32 COLUMNDEFID_RMS_ISALLCLIENT = 5010;
		public const Int32 COLUMNDEFID_RMS_ISALLCLIENTMRV = 5011;
		public const Int32 COLUMNDEFID_RMS_REPLACECASH = 5071;
		public const Int32 COLUMNDEFID_RMS_REPLACEADHOCCASH = 5072;
		public const Int32 COLUMNDEFID_RMS_TOKENLIST = 5020;
		public const Int32 COLUMNDEFID_RMS_ALERTLEVEL = 4029;
		public const Int32 COLUMNDEFID_RMS_M2MPER = 4005;
		public const Int32 COLUMNDEFID_RMS_M2M = 3028;
		public const Int32 COLUMNDEFID_RMS_SERVICENAME = 6000;
		public const Int32 COLUMNDEFID_RMS_LIMITTYPE = 6001;
		public const Int32 COLUMNDEFID_RMS_USERCODE = 6002;
		public const Int32 COLUMNDEFID_RMS_CREDITPREMIUMPREV = 5065;
		public const Int32 COLUMNDEFID_RMS_BRANCHNAME = 4027;
		public const Int32 COLUMNDEFID_RMS_MARGINTYPE = 6025;
		public const Int32 COLUMNDEFID_RMS_ISMTMCashLimit = 6026;
		public const Int32 COLUMNDEFID_RMS_MTMCashLimit = 6027;
		public const Int32 COLUMNDEFID_RMS_OrderId = 661;
		public const Int32 COLUMNDEFID_RMS_ExchangeOrderNumber = 1710;
		public const Int32 COLUMNDEFID_RMS_BrokerTranId = 234;
		#endregion  Constants
		/// <summary>
		/// Selects which column definitions are chosen and which defaults are written; only REMARKS
		/// and REFUNDREQUEST have cases in the switches below.
		/// </summary>
		private RMSRequestType _requestType;
		/// <summary>
		/// Static, so one map is shared by every instance; each normal constructor replaces it, and
		/// the deserialization constructor leaves it as it is.
		/// </summary>
		private static Dictionary<string, int> _columnDefinitionMapping; // Formed For Mapping between TWS keys to ColumnDefinitions(To avoid key mismatch between DAL and TWS)
		/// <summary>
		/// Ordered list of the column definitions emitted by GetRequestString; the order of the
		/// Adds in fillTOColumnDefsOfRMSObjectParameter is the field order of the request string.
		/// </summary>
		private ArrayList _RMSRequestParametercolumnDefs;
		/// <summary>
		/// Values keyed by column definition ID; SetValue stores them as strings, while the
		/// defaults and dealer values are written as given.
		/// </summary>
		private Dictionary<int, object> _data;
		private TradingType _messageType;
		private Action _action;
		private CommandContextSender _sender;
		private IList _optionTypeList;
		private IList _strikePriceList;
		private IList _expiryDateList;
		/// <summary>
		/// Key/value separator, used only for the ACTION, SERVICENAME and PARAMETERLIST keys; other
		/// keys use '#' and end with '|'.
		/// </summary>
		private string _valueDelimeter = "=";
		/// <summary>
		/// Ends the ACTION and SERVICENAME entries; PARAMETERLIST gets no ending delimiter at all.
		/// </summary>
		private string _fieldDelimeter = "$";

		/// <summary>
		/// Dictionary'll represent column definition id as key and corresponding value of the columndefinition  as Value
		/// </summary>
		public Dictionary<int, object> Data
		{
			get { return _data; }
			set { _data = value; }
		}

		/// <summary>
		/// gets or sets the rms request type
		/// </summary>
		public RMSRequestType RequestType
		{
			get { return _requestType; }
			set { _requestType = value; }
		}

		/// <summary>
		/// Parametrized constructor for client only
		/// </summary>
		/// <param name="requestType"></param>
		/// <param name="data"></param>
		public RMSObjects(RMSRequestType requestType, Object data)
		{
			_data = new Dictionary<int, object>();
			this._RMSRequestParametercolumnDefs = new ArrayList();
			this.RequestType = requestType;
			// Rebuilds the shared key map before any value is read by key, so GetValue(string)
			// sees the current column definitions.
			_columnDefinitionMapping = FillColumnDefinitionKeyIdMapping();
			// Must run after RequestType is set, because it switches on RequestType to choose the
			// columns.
			fillTOColumnDefsOfRMSObjectParameter();
			this.SetDefaultValues(RequestType);

		}

		/// <summary>
		/// Parametrized constructor for client only
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="action"></param>
		/// <param name="rmsType"></param>
		/// <param name="data"></param>
		public RMSObjects(CommandContextSender sender, Action action, RMSRequestType rmsType, Object data)
		{
			this._data = new Dictionary<int, object>();
			this._RMSRequestParametercolumnDefs = new ArrayList();
			this._sender = sender;
			this._action = action;
			this._requestType = rmsType;
			_columnDefinitionMapping = FillColumnDefinitionKeyIdMapping();
			this.fillTOColumnDefsOfRMSObjectParameter();
			// Unlike the first constructor, this one does not call SetDefaultValues, so _data
			// starts empty and GetRequestString substitutes placeholders for every missing value.
			IntializeValues(_action, data, _requestType);
		}

		/// <summary>
		/// Maps each column definition key whose Source is "TO" to its ID, for lookups in
		/// GetValue(string). Definitions of other sources and items that are not ColumnDefinition
		/// are skipped. A duplicate key makes Add throw, and the empty catch then ends the scan and
		/// returns only the entries gathered so far.
		/// </summary>
		private Dictionary<string, int> FillColumnDefinitionKeyIdMapping()
		{
			Dictionary<string, int> columnKeyIdMapping = new Dictionary<string, int>();
			try
			{
				for (int i = 0; i < EltaDorApplication.ColumnDefinitions.Count; i++)
				{
					ColumnDefinition columnDefinition = EltaDorApplication.ColumnDefinitions[i] as ColumnDefinition;
					if (columnDefinition != null && columnDefinition.Source == "TO")
					{
						columnKeyIdMapping.Add(columnDefinition.Key.ToString(), columnDefinition.ID);
					}
				}
			}
			catch
			{ }
			return columnKeyIdMapping;
		}

	
		/// <summary>
		/// Request types other than REMARKS and REFUNDREQUEST add nothing, so their request string
		/// is empty.
		/// </summary>
		private void fillTOColumnDefsOfRMSObjectParameter()
		{
			switch (this.RequestType)
			{
				case RMSRequestType.REMARKS:

					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_ACTION)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_PARAMETERLIST)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_SESSIONNO)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_SOURCE)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_REQUESTEDBY)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_USERREMARKS)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_CLIENTCODE)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_OrderId)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_ExchangeOrderNumber)]);
					break;

				case RMSRequestType.REFUNDREQUEST:

					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_ACTION)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_PARAMETERLIST)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_SESSIONNO)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_SOURCE)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_REQUESTEDBY)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_CLIENTCODE)]);
					this._RMSRequestParametercolumnDefs.Add(EltaDorApplication.ColumnDefinitions[EltaDorApplication.ColumnDefinitions.IndexOf((int)COLUMNDEFID_RMS_RefCode)]);
					break;

			}

		}

		/// <summary>
		/// Writes a placeholder for each column chosen for the request type, then, once the dealer
		/// is logged in, overwrites session number and requested-by with the dealer's values and
		/// also stores the password.
		/// </summary>
		private void SetDefaultValues(RMSRequestType requestType)
		{
			RMSRequestType RMSRequestParameterType = requestType;
			switch (RMSRequestParameterType)
			{
				case RMSRequestType.REMARKS:
					this._data[COLUMNDEFID_RMS_ACTION] = "UPDATEREMARKS";
					this._data[COLUMNDEFID_RMS_PARAMETERLIST] = "";
					this._data[COLUMNDEFID_RMS_SESSIONNO] = "";
					this._data[COLUMNDEFID_RMS_SOURCE] = "66";
					// A single space rather than an empty string; a String column emits a space
					// for blank values anyway, so the output is the same.
					this._data[COLUMNDEFID_RMS_REQUESTEDBY] = " ";
					this._data[COLUMNDEFID_RMS_USERREMARKS] = "";
					this._data[COLUMNDEFID_RMS_CLIENTCODE] = "";
					this._data[COLUMNDEFID_RMS_OrderId] = "";
					this._data[COLUMNDEFID_RMS_ExchangeOrderNumber] = "";
					break;
				case RMSRequestType.REFUNDREQUEST:
					this._data[COLUMNDEFID_RMS_ACTION] = "OREWITHDRAWUPDATE";
					this._data[COLUMNDEFID_RMS_PARAMETERLIST] = "";
					this._data[COLUMNDEFID_RMS_SESSIONNO] = "";
					this._data[COLUMNDEFID_RMS_SOURCE] = "6";
					this._data[COLUMNDEFID_RMS_REQUESTEDBY] = " ";
					this._data[COLUMNDEFID_RMS_CLIENTCODE] = "";
					this._data[COLUMNDEFID_RMS_RefCode] = "";
					break;
			}

			// Runs for every request type, including those with no case above. The password is
			// stored under its own ID, but that ID is not in the chosen column list, so
			// GetRequestString never emits it.
			if (EltaDorApplication.DealerInfo.IsLoginSuccess)
			{
				this._data[COLUMNDEFID_RMS_SESSIONNO] = EltaDorApplication.DealerInfo.SessionNo;
				this._data[COLUMNDEFID_RMS_REQUESTEDBY] = EltaDorApplication.DealerInfo.ClientCode;
				this._data[COLUMNDEFID_RMS_PASSWORD] = EltaDorApplication.DealerInfo.Password;
			}

		}

		#region GetFieldValue

		/// <summary>
		/// Returns newValue when the two IDs are equal, otherwise the stored value as text. For
		/// example, GetFieldValue(611, 611, "X") gives "X", while GetFieldValue(611, 174, "X")
		/// gives the text stored for 174. Indexing _data throws when the field ID has no stored
		/// value.
		/// </summary>
		private string GetFieldValue(Int32 changedColumnDefinitionID, Int32 fieldColumnDefinitionID, string newValue)
		{
			string fieldValue;
			if (changedColumnDefinitionID == fieldColumnDefinitionID)
			{
				fieldValue = newValue;
			}
			else
			{
				fieldValue = this._data[fieldColumnDefinitionID].ToString();
			}
			return fieldValue;
		}

		#endregion

		#region Rules
		/// <summary>
		/// Returns true for null or empty text, and otherwise only when every character satisfies
		/// Char.IsNumber, which also accepts Unicode numeric characters beyond ASCII digits. For
		/// example, "123" gives true and "12a" gives false.
		/// </summary>
		public static bool IsNumeric(string text)
		{
			if (!String.IsNullOrEmpty(text))
			{
				foreach (char c in text.ToCharArray())
				{
					if (!Char.IsNumber(c))
						return false;
				}
			}

			return true;
		}
		/// <summary>
		/// Like IsNumeric but also accepts '.', checked per character: "12.50" and ".5" pass, "1,5"
		/// fails, and null or empty returns true.
		/// </summary>
		public static bool IsNumericOrDouble(string text)
		{
			if (!String.IsNullOrEmpty(text))
			{
				char[] ch = text.ToCharArray();
				for (int l = 0; l < ch.Length; l++)
				{
					if (!Char.IsNumber(ch[l]) && ch[l] != '.')
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Checks the form according to the rules
		/// </summary>
		/// <returns></returns>
		public string RunRules()
		{
			// Session No should not be Empty
			if (String.IsNullOrEmpty(this._data[COLUMNDEFID_RMS_SESSIONNO].ToString()))
			{
				return COLUMNDEFID_RMS_SESSIONNO.ToString() + "~Invalid Session ID!";
			}
			return "";
		}

		#endregion

		/// <summary>
		/// Stores the value as given under the column ID; the local list built first is not read
		/// afterwards.
		/// </summary>
		private void RebindAllList(Int32 columnDefinitionID, string newValue)
		{
			ArrayList columnDefinitionIDList = new ArrayList();
			columnDefinitionIDList.Add(columnDefinitionID);

			this._data[columnDefinitionID] = newValue;
		}

		
		/// <summary>
		/// Encodes the password to MD5 strength
		/// </summary>
		/// <param name="password"></param>
		/// <returns></returns>
		public string EncodePassword(string password)
		{
			System.Security.Cryptography.MD5 objCryptoServiceProvider = new System.Security.Cryptography.MD5CryptoServiceProvider();
			byte[] b;
			byte[] arrHash;
			b = (Encoding.Default.GetBytes(password));
			arrHash = objCryptoServiceProvider.ComputeHash(b);
			return (System.BitConverter.ToString(arrHash));
		}

		private void IntializeValues(Action action, Object selectedData, RMSRequestType rmsType)
		{
		}

		/// <summary>
		/// Appends one entry per chosen column definition, in list order. Missing or null values
		/// become "". Blank values are replaced by type: String gives a single space, Int gives
		/// "0", Money gives "0.00", and any other type emits the blank text unchanged. Non-blank
		/// values are emitted untrimmed. For example, a String column keyed ACTION holding
		/// "UPDATEREMARKS" gives "ACTION=UPDATEREMARKS$", and an empty Int column keyed K gives
		/// "K#0|". On an exception the error is logged and the text built so far is returned.
		/// </summary>
		public string GetRequestString()
		{
			StringBuilder builder = new StringBuilder();

			try
			{
				foreach (ColumnDefinition item in _RMSRequestParametercolumnDefs)
				{
					object valueStr;
					// TryGetValue leaves valueStr null for an ID with no entry, and the null check
					// turns that into "".
					this._data.TryGetValue(item.ID, out valueStr);
					if (valueStr == null)
					{
						valueStr = "";
					}
					#region ACTION
					if (item.Key.Equals("ACTION"))
					{
						builder.AppendFormat("{0}{1}{2}{3}", item.Key, _valueDelimeter, (item.ColumnType.Equals(ColumnType.String)) ? ((String.IsNullOrEmpty(valueStr.ToString().Trim())) ? " " : valueStr.ToString()) : ((item.ColumnType.Equals(ColumnType.Int)) ? ((String.IsNullOrEmpty(valueStr.ToString().Trim())) ? "0" : valueStr.ToString()) : (((item.ColumnType.Equals(ColumnType.Money)) ? ((String.IsNullOrEmpty(valueStr.ToString().Trim())) ? "0.00" : valueStr.ToString()) : valueStr.ToString()))), _fieldDelimeter);
					}
					#endregion
					#region SERVICENAME
					else if (item.Key.Equals("SERVICENAME"))
					{
						builder.AppendFormat("{0}{1}{2}{3}", item.Key, _valueDelimeter, (item.ColumnType.Equals(ColumnType.String)) ? ((String.IsNullOrEmpty(valueStr.ToString().Trim())) ? " " : valueStr.ToString()) : ((item.ColumnType.Equals(ColumnType.Int)) ? ((String.IsNullOrEmpty(valueStr.ToString().Trim())) ? "0" : valueStr.ToString()) : (((item.ColumnType.Equals(ColumnType.Money)) ? ((String.IsNullOrEmpty(valueStr.ToString().Trim())) ? "0.00" : valueStr.ToString()) : valueStr.ToString()))), _fieldDelimeter);
					}
					#endregion
					#region PARAMETERLIST
					else if (item.Key.Equals("PARAMETERLIST"))
					{
						// Writes only the key and '='; the value and the field delimiter are left
						// out, so the next column's "key#value|" entry follows directly after the
						// '='.
						builder.AppendFormat("{0}{1}", item.Key, _valueDelimeter);
					}
					#endregion
					#region COMMON
					else
					{
						// Every other key is written as key#value| rather than with the instance
						// delimiters.
						builder.AppendFormat("{0}{1}{2}{3}", item.Key, "#", (item.ColumnType.Equals(ColumnType.String)) ? ((String.IsNullOrEmpty(valueStr.ToString().Trim())) ? " " : valueStr.ToString()) : ((item.ColumnType.Equals(ColumnType.Int)) ? ((String.IsNullOrEmpty(valueStr.ToString().Trim())) ? "0" : valueStr.ToString()) : (((item.ColumnType.Equals(ColumnType.Money)) ? ((String.IsNullOrEmpty(valueStr.ToString().Trim())) ? "0.00" : valueStr.ToString()) : valueStr.ToString()))), "|");
					}
					#endregion
				}
			}
			catch (Exception ex)
			{

				ErrorLogger.Errorlog(ex.Message + " M2M Square Off " + ex.StackTrace);
			}
			return builder.ToString();

		}

		public string GetRequestParameters()
		{
			return null;
		}


		#region ITradingObject Members

		public void SetResponseString(string responseString)
		{
		}

		public TradingType MessageType
		{
			get
			{
				return this._messageType;
			}
			set
			{
				_messageType = value;
			}
		}

		/// <summary>
		/// Returns null when the ID has no stored value, so callers cannot tell a missing value
		/// from a stored null.
		/// </summary>
		public object GetValue(int columnDefinitionID)
		{
			if (this._data.ContainsKey(columnDefinitionID))
			{
				return this._data[columnDefinitionID];
			}
			return null;
		}


		#endregion
		/// <summary>
		/// Setting Vaule With Column Definition ID
		/// </summary>
		/// <param name="columnDefinitionID"></param>
		/// <param name="value"></param>
		public void SetValue(Int32 columnDefinitionID, Object value)
		{


			try
			{
				if (value == null)
				{
					value = "";
				}
				// The short-circuit avoids indexing a missing key; a stored null would make
				// ToString throw, and the catch below logs it.
				if (!_data.ContainsKey(columnDefinitionID) || !value.Equals(_data[columnDefinitionID].ToString()))
				{
					RebindAllList(columnDefinitionID, value.ToString());
				}
			}
			catch (Exception exec)
			{
				ErrorLogger.Errorlog("RMS Object SetValue : \n " + exec.Message + "\n " + exec.StackTrace);
			}

		}

		/// <summary>
		/// Getting Value With Column Definition key
		/// </summary>
		/// <param name="columnDefinitionKey"></param>
		/// <returns></returns>
		public Object GetValue(String columnDefinitionKey)
		{
			Object columndefinitionvalue = null;
			string key = columnDefinitionKey.ToUpper().Trim();
			if (_columnDefinitionMapping.ContainsKey(key) && _data.ContainsKey(_columnDefinitionMapping[key]))
			{
				columndefinitionvalue = _data[_columnDefinitionMapping[key]];
				return columndefinitionvalue;
			}

			return columndefinitionvalue;
		}

		#region Clone RMS Objects
		/// <summary>
		/// Deep-copies the object by serializing it through GetObjectData and reading it back
		/// through the deserialization constructor. As a result, only the serialized fields carry
		/// over, and the sender and action fields come back with default values.
		/// </summary>
		public object Clone()
		{
			//copy passed object into stream
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			MemoryStream memoryStream = new MemoryStream();
			binaryFormatter.Serialize(memoryStream, this);

			//cast return object to return type and return it
			memoryStream.Seek(0, SeekOrigin.Begin);
			return (RMSObjects)binaryFormatter.Deserialize(memoryStream);
		}

		#endregion

		#region ISerailize Members
		/// <summary>
		/// GetObjectData is a method invoked by the Serialization infrastructure during serialization operation.
		/// </summary>
		/// <param name="info">The SerializationInfo to populate with data.</param>
		/// <param name="context">The destination (see StreamingContext) for this serialization..</param>
		/// <remarks>It is crucially important for this to be public else there'll be Serialization Exception.</remarks>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this._data != null)
			{
				BinaryFormatter formatter = new BinaryFormatter();
				MemoryStream ms = new MemoryStream();
				formatter.Serialize(ms, this._data);
				info.AddValue("isData", true);
				info.AddValue("_data", ms, ms.GetType());
			}
			else
			{
				info.AddValue("isData", false);
			}
			if (this._RMSRequestParametercolumnDefs != null)
			{
				BinaryFormatter formatter = new BinaryFormatter();
				MemoryStream ms = new MemoryStream();
				formatter.Serialize(ms, this._RMSRequestParametercolumnDefs);
				info.AddValue("isRMSRequestParametercolumnDefs", true);
				info.AddValue("_RMSRequestParametercolumnDefs", ms, ms.GetType());
			}
			else
			{
				info.AddValue("isRMSRequestParametercolumnDefs", false);
			}

			// The enum is stored with its runtime type, so it is read back as TradingType.
			info.AddValue("_messageType", this._messageType, this._messageType.GetType());
			info.AddValue("_valueDelimeter", this._valueDelimeter);
			info.AddValue("_fieldDelimeter", this._fieldDelimeter);
			info.AddValue("_requestType", this._requestType, this._requestType.GetType());
		}

		/// <summary>
		/// Constructor with implementation for de-Serialization to work.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public RMSObjects(SerializationInfo info, StreamingContext context)
		{
			if (info.GetBoolean("isData"))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				MemoryStream ms = info.GetValue("_data", typeof(MemoryStream)) as MemoryStream;
				if (ms != null) ms.Seek(0, SeekOrigin.Begin);
				this._data = formatter.Deserialize(ms) as Dictionary<int, object>;
			}
			if (info.GetBoolean("isRMSRequestParametercolumnDefs"))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				MemoryStream ms = info.GetValue("_RMSRequestParametercolumnDefs", typeof(MemoryStream)) as MemoryStream;
				if (ms != null) ms.Seek(0, SeekOrigin.Begin);
				this._RMSRequestParametercolumnDefs = formatter.Deserialize(ms) as ArrayList;
			}
			// Calling GetType on the still-default field yields the TradingType enum type, which
			// is the type GetValue needs to convert the stored entry.
			this._messageType = (TradingType)info.GetValue("_messageType", this._messageType.GetType());
			this._valueDelimeter = info.GetString("_valueDelimeter");
			this._fieldDelimeter = info.GetString("_fieldDelimeter");
			this._requestType = (RMSRequestType)info.GetValue("_requestType", typeof(RMSRequestType));

		}
		#endregion
	}
}
