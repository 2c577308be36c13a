/*
 * Keeps the latest quote for one instrument as parallel string arrays: currentValues holds each
 * field's latest text and previousValues holds what that slot held before its last write. Live
 * feed messages go through setAllFieldValue and history records through setHistoryFieldValue. Both
 * route slot values through the setters and then call setCalculatedFieldValuesAscii, which derives
 * net change, percent change and trend from the pair, so price slots must be written before it
 * runs. Readers use getFieldValue, CompareCurrentPrev and the three text builders. An attached
 * lookup object overrides instrument details, and the IsAsciiFeedStructure setting decides which
 * arrays exist, so writers and readers must test it the same way.
 */
using System;
using System.Linq;
using System.Text;

using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using System.Globalization;
using EltaDor.Collections;

namespace EltaDor.DataFeed
{
    /// <summary>
    /// Live quote for one instrument. currentValues holds the latest text of each field and
    /// previousValues holds the value each slot had before its last write. Trend and compare
    /// results come from the pair. Auction sources use AuctionValues instead.
    /// </summary>
    [Serializable]
    public class QuotePacket : IPacket
    {
        /// <summary>
        /// Matched case-insensitively by setFieldValue, getFieldValue and CompareCurrentPrev to
        /// reach the scrip code, which lives in its own field rather than in a value slot.
        /// </summary>
        [NonSerialized()]
        public const string SCRIPCODE = "ScripCode";
        /// <summary>
        /// Name that getFieldValue answers with DateStamp and that CompareCurrentPrev always
        /// reports as "=". Both compare it in upper case.
        /// </summary>
        [NonSerialized()]
        public const string DATESTAMP = "Date";
        /// <summary>
        /// Used both to split incoming feed and history text and to join outgoing packet text.
        /// Split receives it as a char array, so its single character is what separates elements.
        /// </summary>
        [NonSerialized()]
        public const string PACKETDELIMITER = "^";

        /// <summary>
        /// Key of the form "&lt;source&gt;!&lt;code&gt;". Equals compares it without regard to
        /// case, and getFieldValue("MAPKEY") returns it with the "&lt;source&gt;!" prefix removed.
        /// </summary>
        private string   mapKey;

        /// <summary>
        /// Compared with exact, case-sensitive Equals in many branches: the auction array choice,
        /// the four-decimal rule and the Open-for-LTP rule. It is also the prefix that
        /// getFieldValue strips from the map key, so its spelling must match the key.
        /// </summary>
        private string sourceName;
        /// <summary>
        /// Read only when no lookup is attached, because ScripCode prefers the lookup's
        /// DFCScripCode. setFieldValue("ScripCode", ...) overwrites it.
        /// </summary>
        private string scripCode;
        /// <summary>
        /// A blank value, or one containing any ASCII letter, counts as unset and is replaced by
        /// the lookup's Token when a lookup is present. The field is public, so code that assigns
        /// it directly skips that rule until Umc or the LookUpObject setter runs.
        /// </summary>
        public string UMCCode;
        /// <summary>
        /// Returned by ShortName only without a lookup. The NSEAU branch of getFieldValue can still
        /// return it when the lookup's short name differs.
        /// </summary>
        private string shortName;
        /// <summary>
        /// Fallback for LongName and the SCRIPNAME field when no lookup is attached.
        /// </summary>
        private string longName;
        /// <summary>
        /// Returned by Series only when no lookup is attached. The setter writes it either way.
        /// </summary>
        private string series ;
        private string ticksize ;
        /// <summary>
        /// Separate from longName. CompanyName reads and writes only this field, while LongName
        /// reads the lookup's "CompanyName" entry.
        /// </summary>
        private string companyname;
        /// <summary>
        /// Fallback for TradingScripCode when no lookup is attached.
        /// </summary>
        private string _tradingscripcode;
        /// <summary>
        /// setHistoryFieldValue leaves this true and setAllFieldValue leaves it false, so it
        /// records which path wrote last.
        /// </summary>
        private bool   updateFromHistory;
        
        /// <summary>
        /// Slots are null until first written. The Ascii setters and the StaticModel QP_ constants
        /// index them from 0, while setFieldValue(int), getCurrentValue and getPreviousValue take a
        /// position from 1, so position n is slot n-1.
        /// </summary>
        private string [] currentValues ;
        /// <summary>
        /// Auction values have no previous copy, so they never enter the trend or compare logic.
        /// When this array is null, getFieldValue returns "" for every auction name.
        /// </summary>
        private string [] AuctionValues ;
        private string [] OFSValues ;
        /// <summary>
        /// Filled only by the setters, each of which copies the old current value into the same
        /// index just before writing.
        /// </summary>
        private string [] previousValues ;
        private bool _isFromFeed;
        /// <summary>
        /// Starts at Int64.MaxValue until a sequence number is assigned.
        /// </summary>
        private long sequenceNumber = Int64.MaxValue;
        /// <summary>
        /// Stays "" until a feed message, a history record or setTimeStamp writes it. String,
        /// ToString and getOptimizedString put it into their headers as is.
        /// </summary>
        private string dateStamp = "";
        /// <summary>
        /// Defaults to "QP". Nothing else in this class reads or changes it.
        /// </summary>
        private string _packetType = "QP";
        /// <summary>
        /// Plain text held for callers through AlertDetails and AlertMessage. No quote logic reads
        /// either field.
        /// </summary>
        string alertdetails = string.Empty;
        string alertemessage = string.Empty;
        /// <summary>
        /// Once set, instrument details such as names, scrip code, series and lot size come from
        /// here in preference to the local fields.
        /// </summary>
        private IExternalFields _lookUpObject = null;   // for NCDEX and MCX instrument specific fields.
        

        /// <summary>
        /// Taken from the constructor and exposed through Clientcode and TradingAccount. No
        /// calculation or serialisation here uses them.
        /// </summary>
        private string clientCode;
        private string tradingAccount;

        /// <summary>
        /// Constructor function for Quote Packet.
        /// </summary>
        /// <param name="numOfFlds">Number of fields in the Packet.</param>
        /// <param name="sourceName">Exchange Name.</param>
        /// <param name="scripCode">Scrip Code of the Packet.</param>
        /// <param name="shortName">Short Name of the Packet.</param>
        /// <param name="longName">Long Name of the Packet.</param>
        /// <param name="umc">Umc Code of the Packet.</param>
        /// <param name="mapkey">Mapkey</param>
        public QuotePacket(int numOfFlds, string umc, string shortName,
            string longName, string sourceName, string scripCode, string mapkey,string ClientCode,string TradingAccount)
        {
            // In the constructor the lookup object is still null, so a blank code or one
            // containing letters leaves UMCCode empty. The LookUpObject setter and the Umc getter
            // fill it from "Token" later.
            if (String.IsNullOrEmpty(umc) || Regex.Matches(umc, "[a-zA-Z]").Count > 0)
            {
                if (_lookUpObject != null)
                    UMCCode = _lookUpObject.GetFieldValue("Token").ToString();
                else
                    UMCCode = "";
            }
            else
                UMCCode = umc;

            // Names are stored as given. Once a lookup is attached, the ShortName and LongName
            // getters ignore them and read the lookup instead.
            this.shortName = shortName;
            this.longName = longName;

            this.sourceName = sourceName;
            this.scripCode = scripCode;

            // Stored without a check. Equals and getFieldValue("MAPKEY") call methods on it, so it
            // must not be null when they run.
            this.mapKey = mapkey;
           
            clientCode = ClientCode;
            tradingAccount = TradingAccount;

            // Under the ASCII structure, auction sources (NSEAU, BSEAU) get only AuctionValues and
            // leave currentValues and previousValues null. Every reader must pick the array the
            // same way or check for null, as getFieldValue does.
            if (EltaDor.Utility.ConfigurationService.IsAsciiFeedStructure == true)
                if (sourceName.Equals("NSEAU") || sourceName.Equals("BSEAU"))
                    AuctionValues = new string[numOfFlds];
                else
                {
                    // previousValues always has the same length as currentValues, because every
                    // setter copies a slot across at the same index.
                    this.currentValues = new string[numOfFlds];
                    this.previousValues = new string[numOfFlds];
                }
            else
            {
                // Without the ASCII structure every source, auction ones included, gets the two
                // quote arrays, and AuctionValues stays null.
                this.currentValues = new string[numOfFlds];
                this.previousValues = new string[numOfFlds];
            }
        }


        #region ASCII TWS FEED

        /// <summary>
        /// Plain storage. No method here reads or advances the value.
        /// </summary>
        public long SequenceNumber
        {
            get
            {
                return sequenceNumber;
            }
            set
            {
                sequenceNumber = value;
            }
        }

        /// <summary>
        /// This method returns packet data as string
        /// </summary>
        public string String
        {
            get
            {
                // Locks on the packet itself while the fields are joined, so the text is built
                // from one consistent pass over the array.
                lock (this)
                {
                    // For example, ScripCode "500", DateStamp "" and values {"12", null} give
                    // "500^" + "^" = "500^^", then "12^", then "^", so the result is "500^^12^^".
                    StringBuilder packetText = new StringBuilder();

                    // Layout is ScripCode^DateStamp^v1^v2^...^vn^, with a delimiter after every
                    // value. Unlike ToString it has no field-count token.
                    packetText.Append(ScripCode + PACKETDELIMITER + DateStamp + PACKETDELIMITER);
                    // This branch choice must match the constructor, or the loop below runs over a
                    // null array.
                    if (EltaDor.Utility.ConfigurationService.IsAsciiFeedStructure == true)
                        if (sourceName.Equals("NSEAU") || sourceName.Equals("BSEAU"))
                        {
                            // Null slots become empty text, so the number of delimiters after the
                            // two header fields always equals the array length and positions stay
                            // aligned.
                            for (int i = 0; i < AuctionValues.Length; i++)
                                packetText.Append((AuctionValues[i] == null ? "" : AuctionValues[i]) + PACKETDELIMITER);
                        }
                        else
                        {
                            for (int i = 0; i < currentValues.Length; i++)
                                packetText.Append((currentValues[i] == null ? "" : currentValues[i]) + PACKETDELIMITER);
                        }
                    else
                    {
                        for (int i = 0; i < currentValues.Length; i++)
                            packetText.Append((currentValues[i] == null ? "" : currentValues[i]) + PACKETDELIMITER);
                    }

                    return packetText.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or Sets UpdateFromHistory value.
        /// </summary>
        public bool UpdateFromHistory
        {
            // Read by callers to tell whether the latest data came from a history record or the
            // live feed.
            get
            {
                return updateFromHistory;
            }
            set
            {
                updateFromHistory = value;
            }
        }

       
        /// <summary>
        /// Date stamp property.
        /// </summary>
        public string DateStamp
        {
            // Read-only outside the class. Only the feed, history and setTimeStamp methods change
            // the stamp.
            get
            {
                return dateStamp;
            }
        }

        public IExternalFields LookUpObject
        {
            get { return _lookUpObject; }
            // A code that is blank or contains letters is replaced by the lookup's "Token" as soon
            // as a lookup is attached. A purely numeric code is kept.
            set 
            {
                // The new lookup is stored before the Token read below, so the code comes from the
                // object just attached. Assigning null keeps the current UMCCode.
                _lookUpObject = value;

                // Example: UMCCode "ABC" plus a lookup whose Token is 1234 gives UMCCode "1234". A
                // code of "1234" stays as it is.
                if (String.IsNullOrEmpty(UMCCode)||Regex.Matches(UMCCode, "[a-zA-Z]").Count > 0)
                {
                    if (_lookUpObject != null)
                        UMCCode = _lookUpObject.GetFieldValue("Token").ToString();
                }
            }
        }

        /// <summary>
        /// Property to Get and Set Packet Type Information
        /// </summary>
        public string PacketType
        {
            // Plain storage with default "QP". Nothing here depends on its value.
            get { return _packetType; }
            set { _packetType = value; }
        }

        /// <summary>
        /// Stores the client code given at construction. Setting it has no effect on quote data.
        /// </summary>
        public string Clientcode
        {
            get 
            {
                return clientCode;
            }
            set
            {
                clientCode = value;
            }
        }

        public string TradingAccount
        {
            get
            {
                return tradingAccount;
            }
            set
            {
                tradingAccount = value;
            }
        }

        /// <summary>
        /// This method sets calculated field values(% and M).
        /// </summary>
        public void setCalculatedFieldValues()
        {
            // Older variant that works on fixed slot numbers rather than StaticModel constants. It
            // reads currentValues directly from 0 but writes through the 1-based
            // setFieldValue(int).
            string currLtp = "";
            string currClosePrice = "";
            string prevLtp = "";
            string Emchange = "";
            float currLtpf = 0;
            float currCloseLtpf = 0;
            // -1 marks "no previous LTP parsed". With that marker the trend is left untouched.
            float prevLtpf = -1;
            // Percent change relative to the close, computed only when both prices parse to
            // positive values.
            float Pchange = 0;

            // currentValues[5], [4] and previousValues[5] are 0-based. The writes below go to
            // positions 68, 21 and 26 of setFieldValue, which land in slots 67, 20 and 25.
            currLtp = currentValues[5];
            currClosePrice = currentValues[4];
            // The previous LTP is whatever slot 5 held before its last write, so the trend
            // compares the last two LTP values written, however long ago that was.
            prevLtp = previousValues[5];

            // A value that does not parse leaves the default: 0 for current and close, which
            // blocks the change calculation, and -1 for the previous LTP, which blocks the trend.
            try
            {
                if (!String.IsNullOrEmpty(currLtp))
                {
                    // float.Parse uses the current culture, so text with a different decimal
                    // separator fails and the default stays.
                    currLtpf = float.Parse(currLtp);
                }
            }
            catch { ;}

            try
            {
                if (!String.IsNullOrEmpty(currClosePrice))
                {
                    currCloseLtpf = float.Parse(currClosePrice);
                }
            }
            catch { ;}

            try
            {
                if (!String.IsNullOrEmpty(prevLtp))
                {
                    prevLtpf = float.Parse(prevLtp);
                }
            }
            catch { ;}

            // calculating netchange and % change values
            try
            {
                // A change is written only when both prices are positive. This also avoids
                // dividing by a zero close.
                if (currLtpf > 0 && currCloseLtpf > 0)
                {
                    // Example: LTP 105 and close 100 give (5 / 100) * 100 = 5, written as net
                    // change "5.00" and percent change "5.00".
                    Pchange = ((currLtpf - currCloseLtpf) / currCloseLtpf) * 100;
                    // Currency derivative sources get four decimals, so a 0.0125 move shows as
                    // "0.0125" instead of being rounded to "0.01".
                    if (sourceName.Equals("CDNSE") || sourceName.Equals("CDBSE") || sourceName.Equals("MCXSX"))
                    {
                        // Each write here goes through setFieldValue(int), so the old net and
                        // percent changes move into previousValues and CompareCurrentPrev can
                        // colour the change itself.
                        setFieldValue(68, (currLtpf - currCloseLtpf).ToString("0.0000"));
                        setFieldValue(21, (Pchange).ToString("0.0000"));
                    }
                    else
                    {
                        setFieldValue(68, (currLtpf - currCloseLtpf).ToString("0.00"));
                        setFieldValue(21, (Pchange).ToString("0.00"));
                    }
                }
            }
            catch { ;}

            //calculating 'm' value
            try
            {
                // Trend is "-" when the price fell, "+" when it rose and "" when it is unchanged.
                // For example, previous 104 and current 105 give "+".
                if (prevLtpf != -1)
                {
                    // The comparison is on parsed floats, so "105" and "105.00" count as
                    // unchanged.
                    if (prevLtpf > currLtpf)
                    {
                        Emchange = "-";
                    }
                    else if (prevLtpf < currLtpf)
                    {
                        Emchange = "+";
                    }
                    else
                    {
                        Emchange = "";
                    }
                    // Runs even for "", so an unchanged price replaces the last arrow with an
                    // empty trend.
                    setFieldValue(26, Emchange);
                }
            }
            catch { ;}
        }

        /// <summary>
        /// ASCII version of the calculation. It uses StaticModel slots (0-based) through
        /// setFieldValueAscii, and then the net change, percent change and trend.
        /// </summary>
        public void setCalculatedFieldValuesAscii()
        {
            // These locals mirror setCalculatedFieldValues. The difference is where the prices are
            // read from and which setter writes the results.
            string currLtp = "";
            string currClosePrice = "";
            string prevLtp = "";
            string Emchange = "";
            float currLtpf = 0;
            float currCloseLtpf = 0;
            float prevLtpf = -1;
            float Pchange = 0;

            // For NSE and BSE entries without "~" in the map key, a High of 0 together with a
            // positive Open means no trade has printed yet. In that case Open stands in for LTP,
            // so the change reads against the opening price.
            if (sourceName.Equals("NSE") || sourceName.Equals("BSE"))
            {
                // Map keys containing "~" skip the Open substitution and always use the LTP slot.
                if (!MapKey.Contains("~"))
                {
                    // Both High and Open must be non-empty before the parse. Otherwise the LTP
                    // slot is used without parsing either value.
                    if (!(string.IsNullOrEmpty(currentValues[StaticModel.QP_High])) && !(string.IsNullOrEmpty(currentValues[StaticModel.QP_Open])))
                    {
                        // float.Parse here is outside any try block, so a non-numeric High or Open
                        // throws out of this method.
                        float QP_High_List = float.Parse(currentValues[StaticModel.QP_High].ToString());
                        // The int 0 converts to float, so this tests for a High of exactly 0.
                        // Example: High "0" and Open "101.5" make currLtp "101.5".
                        if (QP_High_List.Equals(0) && float.Parse(currentValues[StaticModel.QP_Open].ToString()) > 0)
                        {
                            currLtp = currentValues[StaticModel.QP_Open];
                            // The previous value also comes from the Open slot, so in this case
                            // the trend compares consecutive Open values, not LTP values.
                            prevLtp = previousValues[StaticModel.QP_Open];
                        }
                        else
                        {
                            // With a non-zero High, or an Open that is 0 or below, the normal LTP
                            // slot is used.
                            currLtp = currentValues[StaticModel.QP_LTP];
                            prevLtp = previousValues[StaticModel.QP_LTP];
                        }
                    }
                    else
                    {
                        currLtp = currentValues[StaticModel.QP_LTP];
                        prevLtp = previousValues[StaticModel.QP_LTP];
                    }
                }
                else
                {
                    currLtp = currentValues[StaticModel.QP_LTP];
                    prevLtp = previousValues[StaticModel.QP_LTP];
                }
            }
            else
            {
                // Every source other than the two named above always uses the LTP slot.
                currLtp = currentValues[StaticModel.QP_LTP];
                prevLtp = previousValues[StaticModel.QP_LTP];
            }

            // Close is the reference for net change and percent change. For example, LTP 210.50
            // with close 200 gives net change 10.50 and percent change 5.25.
            currClosePrice = currentValues[StaticModel.QP_Close];
            
            try
            {
                // A value containing ":" is a time, not a price, and is skipped so the current LTP
                // stays at 0.
                if (!string.IsNullOrEmpty(currLtp) && !currLtp.Contains(":"))
                    currLtpf = float.Parse(currLtp);
            }
            catch { ;}
            try
            {
                if (!string.IsNullOrEmpty(currClosePrice))
                {
                    // A close that is empty or fails to parse stays 0, which blocks both change
                    // fields below.
                    currCloseLtpf = float.Parse(currClosePrice);
                }
            }
            catch { ;}
            try
            {
                if (!String.IsNullOrEmpty(prevLtp))
                {
                    // An unparsable previous value keeps the -1 marker, so the trend slot is not
                    // written this time.
                    prevLtpf = float.Parse(prevLtp);
                }
            }
            catch { ;}

            // calculating netchange and % change values
            try
            {   
                // Nothing is written unless both prices are above zero, so slots that already hold
                // a net or percent change keep their old values.
                if (currLtpf > 0 && currCloseLtpf > 0)
                {
                    // Example: LTP 210.50 and close 200 give 10.50 / 200 * 100 = 5.25.
                    Pchange = ((currLtpf - currCloseLtpf) / currCloseLtpf) * 100;
                    
                    // Four decimals for currency derivative sources and two for all others. For
                    // example, a change of 0.00375 shows as "0.0038" or "0.00".
                    if (sourceName.Equals("CDNSE") || sourceName.Equals("CDBSE") || sourceName.Equals("MCXSX"))
                    {
                        // setFieldValueAscii takes 0-based StaticModel slots, unlike the 1-based
                        // numbers used by setCalculatedFieldValues.
                        setFieldValueAscii(StaticModel.QP_NetChange, (currLtpf - currCloseLtpf).ToString("0.0000"));
                        setFieldValueAscii(StaticModel.QP_PercentChange, (Pchange).ToString("0.0000"));
                    }
                    else
                    {
                        setFieldValueAscii(StaticModel.QP_NetChange, (currLtpf - currCloseLtpf).ToString("0.00"));
                        setFieldValueAscii(StaticModel.QP_PercentChange, (Pchange).ToString("0.00"));
                    }
                }
            }
            catch { ;}
            //calculating 'm' value
            try
            {
                // The trend compares the previous value in the chosen slot (LTP or Open) with the
                // current one. The previous value is whatever that slot held before its last
                // write.
                if (prevLtpf != -1)
                {
                    // The trend is decided on parsed floats, so formatting differences in the text
                    // do not register as a move.
                    if (prevLtpf > currLtpf)
                    {
                        Emchange = "-";
                    }
                    else if (prevLtpf < currLtpf)
                    {
                        Emchange = "+";
                    }
                    else
                    {
                        Emchange = "";
                    }
                    // An empty trend goes through setFieldValueAscii, which then copies current
                    // into previous and keeps the current text. An unchanged price therefore
                    // leaves the last arrow in the current slot, with previous now equal to it.
                    setFieldValueAscii(StaticModel.QP_Trend, Emchange);
                }
            }
            catch { ;}
        }
        
        /// <summary>
        /// This method sets market timestamp value(date).
        /// </summary>
        /// <param name="fldName"></param>
        /// <param name="fldValue"></param>
        public void setTimeStamp (string fldName, string fldValue)
        {
            // fldName is not used. Only the value is parsed.
            try
            {
                // DateTimeStyles.NoCurrentDateDefault makes a time-only value take the date 1
                // January of year 1 instead of today. For example, "14:05:00" becomes "02:05:00
                // 01/01/0001".
                if(!String.IsNullOrEmpty(fldValue))
                {
                    // Date is parsed of French format
                    IFormatProvider format = new System.Globalization.CultureInfo("fr-FR", true);
                    // fr-FR reads day before month, so "25/12/2011 14:05:00" becomes "02:05:00
                    // 25/12/2011". The "hh" pattern gives a 12-hour clock with no AM/PM marker.
                    // Text that fails to parse leaves the old stamp.
                    dateStamp = DateTime.Parse(fldValue, format, DateTimeStyles.NoCurrentDateDefault).ToString("hh:mm:ss dd/MM/yyyy");
                }
            }
            catch { ;}
        }

      
        // <summary>
        // This method sets specified field value of quote packet by Name.
        // </summary>
        public bool setFieldValue(string fldName, string fldValue)
        {
            // ScripCode and Symbol are kept in their own fields rather than in the value arrays.
            // Any other name is resolved through InterpretQuotes.fieldReference. The method
            // returns false when the name is not known.
            if (fldName.ToUpper().Equals(QuotePacket.SCRIPCODE.ToUpper()))
                scripCode = fldValue;
            else  if (fldName.ToUpper().Equals("SYMBOL"))
                shortName = fldValue;
            else
            {
                object index = null;
                // The position from fieldReference is 1-based and goes to setFieldValue(int),
                // which moves the old value into previousValues before writing.
                if ((index = InterpretQuotes.fieldReference.Get(fldName)) != null)
                    setFieldValue(Convert.ToInt32(index), fldValue);
                else
                    return false;
            }
            // true is also returned when the indexed setter silently ignores an out-of-range
            // position, so true means only that the name was recognised.
            return true;
        }

        /// <summary>
        /// This method sets specified field value of quote packet.
        /// </summary>
        public void setFieldValue(int index, string fldValue)
        {
            // Valid positions are 1 to Length, and position 1 writes slot 0. Any other value
            // returns without a change.
            if (index - 1 < 0 || index > this.currentValues.Length)
                return;

            // The old value is kept first so the trend and compare logic can see what it was.
            previousValues[index - 1] = currentValues[index - 1] ;
            // Null is stored as given. Writing the same value twice makes previous equal current,
            // so CompareCurrentPrev then reports "=" for that field.
            currentValues[index - 1] = fldValue;
        }

        /// <summary>
        /// NCDEX variant that takes a 0-based index and ignores empty values entirely, so
        /// previousValues is not touched either.
        /// </summary>
        public void NCDEXsetFieldValueAscii(int index, string fldValue)
        {
            // Unlike setFieldValueAscii, an empty value returns before previousValues is touched,
            // so a field missing from an NCDEX message keeps its last change visible to the trend
            // and compare logic.
            if (index < 0 || index > this.currentValues.Length || String.IsNullOrEmpty(fldValue))
                return;

            // The previous copy happens only for non-empty values, so previous always holds the
            // last different message's text or an earlier repeat.
            previousValues[index] = currentValues[index];
            currentValues[index] = fldValue;
        }

        /// <summary>
        /// Takes a 0-based StaticModel index.
        /// </summary>
        public void setFieldValueAscii(int index, string fldValue)
        {
            // The index is a 0-based StaticModel constant. No translation from 1-based positions
            // happens here.
            if (index < 0 || index > this.currentValues.Length)
                return;

            // An empty value still copies current into previous but keeps the current value. The
            // slot then reads as "unchanged" and stops showing a stale trend.
            if (String.IsNullOrEmpty(fldValue))
            {
                previousValues[index] = currentValues[index];
                return;
            }

            // Copy first, then overwrite. Reversing the two steps would leave previous equal to
            // current and hide every change.
            previousValues[index] = currentValues[index];
            currentValues[index] = fldValue;
        }

        /// <summary>
        /// Auction slots keep no history. Empty values are skipped, so a field missing from a
        /// message keeps its last value.
        /// </summary>
        public void setFieldValueAuction(int index, string fldValue)
        {
            // The same skip-on-empty rule as the NCDEX setter, but with no previous copy.
            if (index < 0 || index > this.AuctionValues.Length || String.IsNullOrEmpty(fldValue))
                return;
            AuctionValues[index] = fldValue;
        }

        /// <summary>
        /// Same rule as the auction setter, applied to OFSValues: empty values are skipped and
        /// nothing is copied to a previous array.
        /// </summary>
        public void setFieldValueOFS(int index, string fldValue)
        {
            if (index < 0 || index > this.OFSValues.Length || String.IsNullOrEmpty(fldValue))
                return;
            OFSValues[index] = fldValue;
        }
        #endregion ASCII TWS FEED

        #region Binary TWS FEED
        /// <summary>
        /// Expects the fifth '$' section to hold '|'-separated depth levels, each one
        /// "bidPrice^bidQty^?^offerPrice^offerQty". Only the first level is used. A short or
        /// malformed message is silently ignored.
        /// </summary>
        public void SetDepthHistoryFieldValues(string HistoryData)
        {
            try
            {
                // Example: "a$b$c$d$101^5^x^102^7|..." gives section "101^5^x^102^7|...", so the
                // first level is "101^5^x^102^7", the bid quantity "5", the offer quantity "7",
                // the bid price "101" and the offer price "102".
                string[] FullPacket = HistoryData.Split('$');
                string[] MbpPackets = FullPacket[4].Split('|');
                string[] MbpPacketsData = MbpPackets[0].Split('^');
                // Quantities are written before prices. If an element is missing part way through,
                // the slots already written keep their new values while the rest keep the old
                // ones.
                setFieldValueAscii(StaticModel.QP_BidQty, MbpPacketsData[1]);
                setFieldValueAscii(StaticModel.QP_OfferQty, MbpPacketsData[4]);
                setFieldValueAscii(StaticModel.QP_BidPrice, MbpPacketsData[0]);
                setFieldValueAscii(StaticModel.QP_OfferPrice, MbpPacketsData[3]);
            }
            catch
            {

            }
        }
        /// <summary>
        /// This method sets all fields values of quote packet.
        /// </summary>
        public void setHistoryFieldValue(string HistoryData)
        {
            // History records starting with "29." or "31." are auction data and fill AuctionValues
            // only. Everything else fills the normal quote slots and then recalculates the derived
            // fields.
            if (HistoryData.StartsWith("29.") || HistoryData.StartsWith("31."))
            {
                // Splits on '^', so HistoryDataEle indexes follow the StaticModel.HP_* layout.
                string[] HistoryDataEle = HistoryData.Split(PACKETDELIMITER.ToCharArray());
               
                // The log time is copied as raw text, with none of the reformatting that
                // setTimeStamp applies. The HP_ indexes are read without a length check, so a
                // record too short for one of them throws out of this method.
                dateStamp = HistoryDataEle[StaticModel.HP_LogTime];
                // Auction values go through setFieldValueAuction, so empty elements leave the
                // stored auction values unchanged.
                setFieldValueAuction(StaticModel.AU_AuctionNumber, HistoryDataEle[StaticModel.HP_AU_AuctionNumber]);
                
                setFieldValueAuction(StaticModel.AU_AuctionStatus, HistoryDataEle[StaticModel.HP_AU_AuctionStatus]);
                setFieldValueAuction(StaticModel.AU_TotalBuyQty, HistoryDataEle[StaticModel.HP_AU_TotalBuyQty]);
                setFieldValueAuction(StaticModel.AU_BestBuyPrice, HistoryDataEle[StaticModel.HP_AU_BestBuyPrice]);
               
                setFieldValueAuction(StaticModel.AU_TotalSellQty, HistoryDataEle[StaticModel.HP_AU_TotalSellQty]);
                setFieldValueAuction(StaticModel.AU_BestSellPrice, HistoryDataEle[StaticModel.HP_AU_BestSellPrice]);
               
                setFieldValueAuction(StaticModel.AU_AuctionPrice, HistoryDataEle[StaticModel.HP_AU_AuctionPrice]);
                setFieldValueAuction(StaticModel.AU_AuctionQty, HistoryDataEle[StaticModel.HP_AU_AuctionQty]);
               
                setFieldValueAuction(StaticModel.AU_InitiatorType, HistoryDataEle[StaticModel.HP_AU_InitiatorType]);
                setFieldValueAuction(StaticModel.AU_SettlementPeriod, HistoryDataEle[StaticModel.HP_AU_SettlementPeriod]);
               
                setFieldValueAuction(StaticModel.AU_CutOffRate, HistoryDataEle[StaticModel.HP_AU_CutOffRate]);
                setFieldValueAuction(StaticModel.AU_NoticeNumber, HistoryDataEle[StaticModel.HP_AU_NoticeNumber]);
               
                setFieldValueAuction(StaticModel.AU_FloorPrice, HistoryDataEle[StaticModel.HP_AU_FloorPrice]);
                // Records with 15 elements or fewer carry only the basic auction fields. The trade
                // and OHLC part is read only from longer records.
                if (HistoryDataEle.Length > 15)
                {
                    setFieldValueAuction(StaticModel.AU_LTP, HistoryDataEle[StaticModel.HP_AU_LTP]);
                    setFieldValueAuction(StaticModel.AU_LTQ, HistoryDataEle[StaticModel.HP_AU_LTQ]);
                    setFieldValueAuction(StaticModel.AU_LastTradeTime, HistoryDataEle[StaticModel.HP_AU_LastTradeTime]);
                    setFieldValueAuction(StaticModel.AU_TTQ, HistoryDataEle[StaticModel.HP_AU_TTQ]);
                    setFieldValueAuction(StaticModel.AU_WeightedAverage, HistoryDataEle[StaticModel.HP_AU_WeightedAverage]);
                    setFieldValueAuction(StaticModel.AU_BidQty, HistoryDataEle[StaticModel.HP_AU_BidQty]);
                    setFieldValueAuction(StaticModel.AU_OfferQty, HistoryDataEle[StaticModel.HP_AU_OfferQty]);
                    setFieldValueAuction(StaticModel.AU_HIGH, HistoryDataEle[StaticModel.HP_AU_HIGH]);
                    setFieldValueAuction(StaticModel.AU_LOW, HistoryDataEle[StaticModel.HP_AU_LOW]);
                    setFieldValueAuction(StaticModel.AU_OPEN, HistoryDataEle[StaticModel.HP_AU_OPEN]);
                    setFieldValueAuction(StaticModel.AU_CLOSE, HistoryDataEle[StaticModel.HP_AU_CLOSE]);
                }
            }
            else
            {
                // The same '^' split as the auction branch. Here the HP_ indexes map into the
                // quote slots instead.
                string[] HistoryDataEle = HistoryData.Split(PACKETDELIMITER.ToCharArray());
                // Only the HP_LogTime element is taken as the stamp. It is not parsed.
                dateStamp = HistoryDataEle[StaticModel.HP_LogTime];
                // For NCDEX "8.1" records, when quantities are configured as units, lot counts are
                // multiplied by LOTSIZE. For example, 3 lots with a lot size of 10 becomes "30".
                // This needs a lookup object, and a value that is not numeric throws.
                if (HistoryData.StartsWith("8.1")&&EltaDor.Utility.ConfigurationService.IsQty_ForNCDEX)
                {

                    // An empty element maps to "", which setFieldValueAscii treats as "keep
                    // current" while still copying current into previous. LOTSIZE is read again
                    // from the lookup for every quantity.
                    setFieldValueAscii(StaticModel.QP_BidQty, string.IsNullOrEmpty(HistoryDataEle[StaticModel.HP_BidQty]) ? "" : Convert.ToString(Convert.ToInt32(HistoryDataEle[StaticModel.HP_BidQty]) * (Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE")))));

                    setFieldValueAscii(StaticModel.QP_OfferQty, string.IsNullOrEmpty(HistoryDataEle[StaticModel.HP_OfferQty]) ? "" : Convert.ToString(Convert.ToInt32(HistoryDataEle[StaticModel.HP_OfferQty])  * (Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE")))));

                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, string.IsNullOrEmpty(HistoryDataEle[StaticModel.HP_TotalBuyQty]) ? "" : Convert.ToString(Convert.ToInt32(HistoryDataEle[StaticModel.HP_TotalBuyQty]) * (Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE")))));

                    setFieldValueAscii(StaticModel.QP_TotalSellQty, string.IsNullOrEmpty(HistoryDataEle[StaticModel.HP_TotalSellQty]) ? "" : Convert.ToString(Convert.ToInt32(HistoryDataEle[StaticModel.HP_TotalSellQty]) * (Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE")))));
                  }
                else
                {
                    // Without the NCDEX unit conversion, quantities are copied as the record gives
                    // them.
                    setFieldValueAscii(StaticModel.QP_BidQty, HistoryDataEle[StaticModel.HP_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, HistoryDataEle[StaticModel.HP_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, HistoryDataEle[StaticModel.HP_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, HistoryDataEle[StaticModel.HP_TotalSellQty]);
                    
                }
                // Each setFieldValueAscii call here moves the slot's old value into
                // previousValues, so after a history record the trend compares the record's prices
                // with what the packet held before it.
                setFieldValueAscii(StaticModel.QP_BidPrice, HistoryDataEle[StaticModel.HP_BidPrice]);
                setFieldValueAscii(StaticModel.QP_OfferPrice, HistoryDataEle[StaticModel.HP_OfferPrice]);
                // With no last trade time or LTP, the previous close is shown as LTP.
                if (string.IsNullOrEmpty(HistoryDataEle[StaticModel.HP_LastTradeTime]) || string.IsNullOrEmpty(HistoryDataEle[StaticModel.HP_LTP]))
                    setFieldValueAscii(StaticModel.QP_LTP, HistoryDataEle[StaticModel.HP_Close]);
                else
                {
                    // The converted trade time's date part is compared, as text, with today's date
                    // in "dd/MMM/yyyy". A trade from an earlier day shows the close instead of a
                    // stale LTP.
                    string strtime = EltaDor.Utility.ConversionUtility.ConvertDateTimeTypeFromDDMMYYYY(HistoryDataEle[StaticModel.HP_LastTradeTime]).Split(' ')[0];
                    // The comparison is exact text, so the converted date must use the same
                    // dd/MMM/yyyy form and culture as DateTime.Now.ToString for today's LTP to be
                    // used. Any mismatch shows the close.
                    if (!strtime.Equals(DateTime.Now.ToString("dd/MMM/yyyy")))
                        setFieldValueAscii(StaticModel.QP_LTP, HistoryDataEle[StaticModel.HP_Close]);
                    else
                        setFieldValueAscii(StaticModel.QP_LTP, HistoryDataEle[StaticModel.HP_LTP]);
                }
                // The same LOTSIZE multiplication as above, applied to the last traded and total
                // traded quantities.
                if (HistoryData.StartsWith("8.1") && EltaDor.Utility.ConfigurationService.IsQty_ForNCDEX)
                {
                    setFieldValueAscii(StaticModel.QP_LTQ, string.IsNullOrEmpty(HistoryDataEle[StaticModel.HP_LTQ]) ? "" : Convert.ToString(Convert.ToInt32(HistoryDataEle[StaticModel.HP_LTQ]) * (Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE")))));
                    setFieldValueAscii(StaticModel.QP_TTQ, string.IsNullOrEmpty(HistoryDataEle[StaticModel.HP_TTQ]) ? "" : Convert.ToString(Convert.ToInt32(HistoryDataEle[StaticModel.HP_TTQ]) * (Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE")))));
                }
                else
                {
                    setFieldValueAscii(StaticModel.QP_LTQ, HistoryDataEle[StaticModel.HP_LTQ]);
                    setFieldValueAscii(StaticModel.QP_TTQ, HistoryDataEle[StaticModel.HP_TTQ]);
                }
                // Traded value is copied without unit conversion, even for NCDEX records.
                setFieldValueAscii(StaticModel.QP_TTV, HistoryDataEle[StaticModel.HP_TTV]);
                setFieldValueAscii(StaticModel.QP_LastTradeTime, HistoryDataEle[StaticModel.HP_LastTradeTime]);
                // The record's percent change is written first. setCalculatedFieldValuesAscii
                // below overwrites it whenever both LTP and close are positive.
                setFieldValueAscii(StaticModel.QP_PercentChange, HistoryDataEle[StaticModel.HP_PercentChange]);
                setFieldValueAscii(StaticModel.QP_WeightedAverage, HistoryDataEle[StaticModel.HP_WeightedAverage]);
                setFieldValueAscii(StaticModel.QP_OpenInterest, HistoryDataEle[StaticModel.HP_OpenInterest]);
                setFieldValueAscii(StaticModel.QP_ChangeInOI, HistoryDataEle[StaticModel.HP_ChangeInOI]);
                setFieldValueAscii(StaticModel.QP_DayHighOI, HistoryDataEle[StaticModel.HP_DayHighOI]);
                setFieldValueAscii(StaticModel.QP_DayLowOI, HistoryDataEle[StaticModel.HP_DayLowOI]);
                // Open and High are written before the calculation, so its Open-for-LTP rule sees
                // this record's values.
                setFieldValueAscii(StaticModel.QP_Open, HistoryDataEle[StaticModel.HP_Open]);
                setFieldValueAscii(StaticModel.QP_High, HistoryDataEle[StaticModel.HP_High]);
                setFieldValueAscii(StaticModel.QP_Low, HistoryDataEle[StaticModel.HP_Low]);
                // The close written here is also the reference price for the net and percent
                // change computed below.
                setFieldValueAscii(StaticModel.QP_Close, HistoryDataEle[StaticModel.HP_Close]);
                setFieldValueAscii(StaticModel.QP_UpperCKTLimit, HistoryDataEle[StaticModel.HP_UpperCKTLimit]);
                setFieldValueAscii(StaticModel.QP_LowerCKTLimit, HistoryDataEle[StaticModel.HP_LowerCKTLimit]);
                setFieldValueAscii(StaticModel.QP_52WeeksHigh, HistoryDataEle[StaticModel.HP_52WeeksHigh]);
                setFieldValueAscii(StaticModel.QP_52WeeksLow, HistoryDataEle[StaticModel.HP_52WeeksLow]);
                setFieldValueAscii(StaticModel.QP_RefPrice, HistoryDataEle[StaticModel.HP_RefPrice]);
                setFieldValueAscii(StaticModel.QP_MarketCapitalization, HistoryDataEle[StaticModel.HP_MarketCapitalization]);

                // Previous-session prices are copied as plain text and take no part in the
                // calculation.
                setFieldValueAscii(StaticModel.QP_PreviousOpen, HistoryDataEle[StaticModel.HP_PreviousOpen]);
                setFieldValueAscii(StaticModel.QP_PreviousHigh, HistoryDataEle[StaticModel.HP_PreviousHigh]);
                setFieldValueAscii(StaticModel.QP_PreviousLow, HistoryDataEle[StaticModel.HP_PreviousLow]);
                setFieldValueAscii(StaticModel.QP_PreviousClose, HistoryDataEle[StaticModel.HP_PreviousClose]);

                // Only records with more than 33 elements carry today's close.
                if (HistoryDataEle.Length > 33)
                    setFieldValueAscii(StaticModel.QP_TodayClose, HistoryDataEle[StaticModel.HP_TodayClose]);

                //calculating and setting calculated field values
                setCalculatedFieldValuesAscii();
            }
            // Marks the packet as last filled from history. The live feed path clears this flag.
            updateFromHistory = true;
        }

        /// <summary>
        /// Touch-line history is '|'-separated: element 1 is LTP, element 2 is bid and element 3 is
        /// offer. Element 0 is not read.
        /// </summary>
        public void setTouchLineHistoryFieldValue(string HistoryData)
        {
            // Example: "x|105|104.5|105.5" sets LTP "105", bid "104.5" and offer "105.5". Fewer
            // than four elements throws before any slot is written.
            string[] HistoryDataEle = HistoryData.Split('|');
            setFieldValueAscii(StaticModel.QP_LTP, HistoryDataEle[1]);
            setFieldValueAscii(StaticModel.QP_BidPrice, HistoryDataEle[2]);
            setFieldValueAscii(StaticModel.QP_OfferPrice, HistoryDataEle[3]);
            // Only LTP, bid and offer change here, so the change fields are computed against the
            // close already stored.
            setCalculatedFieldValuesAscii();
        }

        /// <summary>
        /// This method sets all fields values of quote packet.
        /// </summary>
        public void setAllFieldValue(string FeedData)
        {            
            // Element 1 selects the layout, and each case reads its own FP_ indexes without a
            // length check. A message too short for its layout throws after the elements before
            // the missing one are written.
            string[] FeedDataEle = FeedData.Split(PACKETDELIMITER.ToCharArray());
            // Set by the full quote message types. It drives the tentative price reset below.
            bool islqp = false;
            // int.Parse throws when element 1 is not a number, so a malformed message aborts
            // before any field is set.
            int FieldSequece = int.Parse(FeedDataEle[1]);
            // A type not listed sets no field, but the calculation still runs and
            // updateFromHistory is cleared.
            switch (FieldSequece)
            {
                // Cases that set islqp are the full quote layouts. They write LTP, quantities,
                // book prices, totals and OHLC in one message.
                case 1:
                    islqp = true;
                    // Each case reads its log time from the same header position, FP_Hd_LogTime,
                    // and stores it unparsed.
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_bse_LTP]);
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_QP_bse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_bse_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_bse_TTQ]);
                    setFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_bse_WeightedAverage]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_bse_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_bse_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_bse_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_bse_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_bse_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_bse_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_bse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_bse_Low]);
                    // Open and High are written before the calculation at the end of the method,
                    // so its Open-for-LTP rule uses this message's values.
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_bse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_bse_Close]);
                    break;

                // Writes OHLC and LTP only. Slots this layout does not name keep their values, and
                // their previous copies stay as they were.
                case 3:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_IP_bse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_IP_bse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_IP_bse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_IP_bse_Close]);
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_IP_bse_LTP]);
                    break;

                // Writes the two circuit limits only, so the calculation afterwards works on the
                // stored prices.
                case 6:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LowerCKTLimit, FeedDataEle[StaticModel.FP_ST_bse_LowerCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_UpperCKTLimit, FeedDataEle[StaticModel.FP_ST_bse_UpperCKTLimit]);
                    break;

                // Type 7 is the BSE auction layout. It writes AuctionValues, so the quote
                // calculation is skipped for it further down.
                case 7:
                    // Auction fields go through setFieldValueAuction, so empty elements keep the
                    // last auction values.
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAuction(StaticModel.AU_AuctionNumber, FeedDataEle[StaticModel.FP_AU_BSE_AuctionNumber]);
                    setFieldValueAuction(StaticModel.AU_NoticeNumber, FeedDataEle[StaticModel.FP_AU_BSE_NoticeNumber]);
                    setFieldValueAuction(StaticModel.AU_AuctionQty, FeedDataEle[StaticModel.FP_AU_BSE_AuctionQty]);
                    setFieldValueAuction(StaticModel.AU_CutOffRate, FeedDataEle[StaticModel.FP_AU_BSE_CutOffRate]);
                    setFieldValueAuction(StaticModel.AU_FloorPrice, FeedDataEle[StaticModel.FP_AU_BSE_FloorPrice]);
                    setFieldValueAuction(StaticModel.AU_BestSellPrice, FeedDataEle[StaticModel.FP_AU_BSE_BestSellPrice]);
                    // AU_TotalSellQty is filled from the element named FP_AU_BSE_BestSellQty.
                    setFieldValueAuction(StaticModel.AU_TotalSellQty, FeedDataEle[StaticModel.FP_AU_BSE_BestSellQty]);
                    break;

                // Full quote layout that also writes open interest and change in OI.
                case 9:
                    islqp = true;
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_fobse_LTP]);
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_QP_fobse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_fobse_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_fobse_TTQ]);
                    setFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_fobse_WeightedAverage]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_fobse_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_fobse_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_fobse_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_fobse_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_fobse_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_fobse_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_fobse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_fobse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_fobse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_fobse_Close]);
                    setFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_QP_fobse_OpenInterest]);
                    setFieldValueAscii(StaticModel.QP_ChangeInOI, FeedDataEle[StaticModel.FP_QP_fobse_ChangeInOI]);
                    break;

                // Full quote layout with the same fields as type 1 and no open interest.
                case 14:
                    islqp = true;
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_nse_LTP]);
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_QP_nse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_nse_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_nse_TTQ]);
                    setFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_nse_WeightedAverage]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_nse_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_nse_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_nse_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_nse_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_nse_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_nse_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_nse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_nse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_nse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_nse_Close]);
                    break;

                // OHLC and LTP, plus 52-week high and low and market capitalisation.
                case 16:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_IP_nse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_IP_nse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_IP_nse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_IP_nse_Close]);
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_IP_nse_LTP]);

                    setFieldValueAscii(StaticModel.QP_52WeeksHigh, FeedDataEle[StaticModel.FP_IP_nse_52WeekHigh]);
                    setFieldValueAscii(StaticModel.QP_52WeeksLow, FeedDataEle[StaticModel.FP_IP_nse_52WeekLow]);
                    setFieldValueAscii(StaticModel.QP_MarketCapitalization, FeedDataEle[StaticModel.FP_IP_nse_MarketCapitalization]);
                    break;

                // Writes only LTQ and LTP. LTQ goes first, so the LTP write is the last one before
                // the calculation.
                case 17:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_TT_nse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_TT_nse_LTP]);
                    break;

                // Circuit limits plus 52-week high and low.
                case 18:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LowerCKTLimit, FeedDataEle[StaticModel.FP_ST_nse_LowerCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_UpperCKTLimit, FeedDataEle[StaticModel.FP_ST_nse_UpperCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_52WeeksHigh, FeedDataEle[StaticModel.FP_ST_nse_52WeekHigh]);
                    setFieldValueAscii(StaticModel.QP_52WeeksLow, FeedDataEle[StaticModel.FP_ST_nse_52WeekLow]);

                    break;

                // Type 19 is the NSE auction layout. It is skipped by the calculation in the same
                // way as type 7.
                case 19:
                    // Only the first ten auction fields are read unconditionally. The trade and
                    // OHLC part depends on the length check below.
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAuction(StaticModel.AU_AuctionNumber, FeedDataEle[StaticModel.FP_AU_NSE_AuctionNumber]);
                    setFieldValueAuction(StaticModel.AU_AuctionStatus, FeedDataEle[StaticModel.FP_AU_NSE_AuctionStatus]);
                    setFieldValueAuction(StaticModel.AU_InitiatorType, FeedDataEle[StaticModel.FP_AU_NSE_InitiatorType]);
                    setFieldValueAuction(StaticModel.AU_TotalBuyQty, FeedDataEle[StaticModel.FP_AU_NSE_TotalBuyQty]);
                    setFieldValueAuction(StaticModel.AU_BestBuyPrice, FeedDataEle[StaticModel.FP_AU_NSE_BestBuyPrice]);
                    setFieldValueAuction(StaticModel.AU_TotalSellQty, FeedDataEle[StaticModel.FP_AU_NSE_TotalSellQty]);
                    setFieldValueAuction(StaticModel.AU_BestSellPrice, FeedDataEle[StaticModel.FP_AU_NSE_BestSellPrice]);
                    setFieldValueAuction(StaticModel.AU_AuctionPrice, FeedDataEle[StaticModel.FP_AU_NSE_AuctionPrice]);
                    setFieldValueAuction(StaticModel.AU_AuctionQty, FeedDataEle[StaticModel.FP_AU_NSE_AuctionQty]);
                    setFieldValueAuction(StaticModel.AU_SettlementPeriod, FeedDataEle[StaticModel.FP_AU_NSE_SettlementPeriod]);
                    
                    // Only longer NSE auction messages, with more than 14 elements, carry trade
                    // and OHLC data.
                    if (FeedDataEle.Length > 14)
                    {
                        setFieldValueAuction(StaticModel.AU_LTP, FeedDataEle[StaticModel.FP_AU_NSE_LTP]);
                        setFieldValueAuction(StaticModel.AU_LTQ, FeedDataEle[StaticModel.FP_AU_NSE_LTQ]);
                        setFieldValueAuction(StaticModel.AU_LastTradeTime, FeedDataEle[StaticModel.FP_AU_NSE_LastTradeTime]);
                        setFieldValueAuction(StaticModel.AU_TTQ, FeedDataEle[StaticModel.FP_AU_NSE_TTQ]);
                        setFieldValueAuction(StaticModel.AU_WeightedAverage, FeedDataEle[StaticModel.FP_AU_NSE_WeightedAverage]);
                        setFieldValueAuction(StaticModel.AU_BidQty, FeedDataEle[StaticModel.FP_AU_NSE_BidQty]);
                        setFieldValueAuction(StaticModel.AU_OfferQty, FeedDataEle[StaticModel.FP_AU_NSE_OfferQty]);
                        setFieldValueAuction(StaticModel.AU_HIGH, FeedDataEle[StaticModel.FP_AU_NSE_HIGH]);
                        setFieldValueAuction(StaticModel.AU_LOW, FeedDataEle[StaticModel.FP_AU_NSE_LOW]);
                        setFieldValueAuction(StaticModel.AU_OPEN, FeedDataEle[StaticModel.FP_AU_NSE_OPEN]);
                        setFieldValueAuction(StaticModel.AU_CLOSE, FeedDataEle[StaticModel.FP_AU_NSE_CLOSE]);
                    }
                    break;

                // Full quote layout with all four open interest fields.
                case 21:
                    islqp = true;
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_fonse_LTP]);
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_QP_fonse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_fonse_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_fonse_TTQ]);
                    setFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_fonse_WeightedAverage]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_fonse_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_fonse_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_fonse_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_fonse_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_fonse_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_fonse_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_fonse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_fonse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_fonse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_fonse_Close]);
                    setFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_QP_fonse_OpenInterest]);
                    setFieldValueAscii(StaticModel.QP_ChangeInOI, FeedDataEle[StaticModel.FP_QP_fonse_ChangeInOI]);
                    setFieldValueAscii(StaticModel.QP_DayHighOI, FeedDataEle[StaticModel.FP_QP_fonse_DayHighOI]);
                    setFieldValueAscii(StaticModel.QP_DayLowOI, FeedDataEle[StaticModel.FP_QP_fonse_DayLowOI]);
                    break;

                // Trade update with LTQ, LTP and all four open interest fields.
                case 23:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_TT_fonse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_TT_fonse_LTP]);
                    setFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_TT_fonse_OpenInterest]);
                    setFieldValueAscii(StaticModel.QP_ChangeInOI, FeedDataEle[StaticModel.FP_TT_fonse_ChangeInOI]);
                    setFieldValueAscii(StaticModel.QP_DayHighOI, FeedDataEle[StaticModel.FP_TT_fonse_DayHighOI]);
                    setFieldValueAscii(StaticModel.QP_DayLowOI, FeedDataEle[StaticModel.FP_TT_fonse_DayLowOI]);
                    break;

                // Circuit limits only.
                case 24:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LowerCKTLimit, FeedDataEle[StaticModel.FP_ST_fonse_LowerCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_UpperCKTLimit, FeedDataEle[StaticModel.FP_ST_fonse_UpperCKTLimit]);
                    break;
                
                // Full quote layout with open interest. Change in OI is not part of it.
                case 25:
                    islqp = true;
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_cdnse_LTP]);
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_QP_cdnse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_cdnse_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_cdnse_TTQ]);
                    setFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_cdnse_WeightedAverage]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_cdnse_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_cdnse_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_cdnse_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_cdnse_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_cdnse_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_cdnse_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_cdnse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_cdnse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_cdnse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_cdnse_Close]);
                    setFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_QP_cdnse_OpenInterest]);
                    // DayHigh and DayLow open interest are present only when the message has more
                    // than 20 elements.
                    if (FeedDataEle.Length > 20)
                    {
                        setFieldValueAscii(StaticModel.QP_DayHighOI, FeedDataEle[StaticModel.FP_QP_cdnse_DayHighOI]);
                        setFieldValueAscii(StaticModel.QP_DayLowOI, FeedDataEle[StaticModel.FP_QP_cdnse_DayLowOI]);
                    }
                    break;
                
                // Trade update with LTQ, LTP, open interest and day high and low OI, but no change
                // in OI.
                case 27:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_TT_cdnse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_TT_cdnse_LTP]);
                    setFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_TT_cdnse_OpenInterest]);
                    setFieldValueAscii(StaticModel.QP_DayHighOI, FeedDataEle[StaticModel.FP_TT_cdnse_DayHighOI]);
                    setFieldValueAscii(StaticModel.QP_DayLowOI, FeedDataEle[StaticModel.FP_TT_cdnse_DayLowOI]);
                    
                    break;

                // Full quote layout with open interest only.
                case 29:
                    islqp = true;
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_mcx_LTP]);
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_QP_mcx_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_mcx_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_mcx_TTQ]);
                    setFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_mcx_WeightedAverage]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_mcx_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_mcx_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_mcx_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_mcx_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_mcx_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_mcx_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_mcx_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_mcx_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_mcx_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_mcx_Close]);
                    setFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_QP_mcx_OpenInterest]);
                    break;

                // Full quote layout with open interest, read from the FP_QP_comnse indexes.
                case 54:
                    islqp = true;
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_comnse_LTP]);
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_QP_comnse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_comnse_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_comnse_TTQ]);
                    setFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_comnse_WeightedAverage]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_comnse_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_comnse_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_comnse_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_comnse_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_comnse_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_comnse_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_comnse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_comnse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_comnse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_comnse_Close]);
                    setFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_QP_comnse_OpenInterest]);
                    break;

                // Full quote layout with open interest, read from the FP_QP_combse indexes.
                case 58:
                    islqp = true;
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_combse_LTP]);
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_QP_combse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_combse_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_combse_TTQ]);
                    setFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_combse_WeightedAverage]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_combse_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_combse_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_combse_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_combse_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_combse_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_combse_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_combse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_combse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_combse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_combse_Close]);
                    setFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_QP_combse_OpenInterest]);
                    break;

                // OHLC plus LTP. LTP is written first here, unlike types 3 and 16.
                case 31:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_IP_mcx_LTP]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_IP_mcx_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_IP_mcx_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_IP_mcx_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_IP_mcx_Close]);
                    break;

                // OHLC plus LTP, read from the FP_IP_comnse indexes.
                case 56:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_IP_comnse_LTP]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_IP_comnse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_IP_comnse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_IP_comnse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_IP_comnse_Close]);
                    break;

                // OHLC plus LTP, read from the FP_IP_combse indexes.
                case 60:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_IP_combse_LTP]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_IP_combse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_IP_combse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_IP_combse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_IP_combse_Close]);
                    break;

                // Circuit limits plus 52-week high and low.
                case 33:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LowerCKTLimit, FeedDataEle[StaticModel.FP_ST_mcx_LowerCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_UpperCKTLimit, FeedDataEle[StaticModel.FP_ST_mcx_UpperCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_52WeeksHigh, FeedDataEle[StaticModel.FP_ST_mcx_52WeekHigh]);
                    setFieldValueAscii(StaticModel.QP_52WeeksLow, FeedDataEle[StaticModel.FP_ST_mcx_52WeekLow]);
                    break;

                // Circuit limits plus 52-week high and low, read from the FP_ST_comnse indexes.
                case 57:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LowerCKTLimit, FeedDataEle[StaticModel.FP_ST_comnse_LowerCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_UpperCKTLimit, FeedDataEle[StaticModel.FP_ST_comnse_UpperCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_52WeeksHigh, FeedDataEle[StaticModel.FP_ST_comnse_52WeekHigh]);
                    setFieldValueAscii(StaticModel.QP_52WeeksLow, FeedDataEle[StaticModel.FP_ST_comnse_52WeekLow]);
                    break;

                // Circuit limits plus 52-week high and low, read from the FP_ST_combse indexes.
                case 61:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LowerCKTLimit, FeedDataEle[StaticModel.FP_ST_combse_LowerCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_UpperCKTLimit, FeedDataEle[StaticModel.FP_ST_combse_UpperCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_52WeeksHigh, FeedDataEle[StaticModel.FP_ST_combse_52WeekHigh]);
                    setFieldValueAscii(StaticModel.QP_52WeeksLow, FeedDataEle[StaticModel.FP_ST_combse_52WeekLow]);
                    break;

                // NCDEX quotes go through NCDEXsetFieldValueAscii, so empty elements leave both
                // the current and the previous value as they were.
                case 34:
                    islqp = true;
                    
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    
                    // LTP is written first, so a message with an empty LTP leaves both current and
                    // previous LTP unchanged and the trend stays as it was.
                    NCDEXsetFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_ncdex_LTP]);
                    
                    // When quantities are configured as units, each lot count is multiplied by
                    // LOTSIZE from the lookup. For example, 4 lots with a lot size of 100 gives
                    // "400". This needs a lookup object.
                    if (EltaDor.Utility.ConfigurationService.IsQty_ForNCDEX)
                    { 
                    // An empty element maps to "", which NCDEXsetFieldValueAscii ignores. A value
                    // that is not an integer, or a lookup missing LOTSIZE, throws out of
                    // setAllFieldValue.
                    NCDEXsetFieldValueAscii(StaticModel.QP_LTQ, string.IsNullOrEmpty(FeedDataEle[StaticModel.FP_QP_ncdex_LTQ]) ? "" : Convert.ToString(Convert.ToInt32(FeedDataEle[StaticModel.FP_QP_ncdex_LTQ]) * Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE"))));
                    NCDEXsetFieldValueAscii(StaticModel.QP_TTQ, string.IsNullOrEmpty(FeedDataEle[StaticModel.FP_QP_ncdex_TTQ]) ? "" : Convert.ToString(Convert.ToInt32(FeedDataEle[StaticModel.FP_QP_ncdex_TTQ]) * Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE"))));
                    NCDEXsetFieldValueAscii(StaticModel.QP_BidQty, string.IsNullOrEmpty(FeedDataEle[StaticModel.FP_QP_ncdex_BidQty]) ? "" : Convert.ToString(Convert.ToInt32(FeedDataEle[StaticModel.FP_QP_ncdex_BidQty]) * Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE"))));
                    NCDEXsetFieldValueAscii(StaticModel.QP_OfferQty, string.IsNullOrEmpty(FeedDataEle[StaticModel.FP_QP_ncdex_OfferQty]) ? "" : Convert.ToString(Convert.ToInt32(FeedDataEle[StaticModel.FP_QP_ncdex_OfferQty]) * Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE"))));
                    NCDEXsetFieldValueAscii(StaticModel.QP_TotalBuyQty, string.IsNullOrEmpty(FeedDataEle[StaticModel.FP_QP_ncdex_TotalBuyQty]) ? "" : Convert.ToString(Convert.ToInt32(FeedDataEle[StaticModel.FP_QP_ncdex_TotalBuyQty]) * Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE"))));
                    NCDEXsetFieldValueAscii(StaticModel.QP_TotalSellQty, string.IsNullOrEmpty(FeedDataEle[StaticModel.FP_QP_ncdex_TotalSellQty]) ? "" : Convert.ToString(Convert.ToInt32(FeedDataEle[StaticModel.FP_QP_ncdex_TotalSellQty]) * Convert.ToInt32(_lookUpObject.GetFieldValue("LOTSIZE"))));
                    }
                    else
                    {
                        // Without unit conversion, lot counts are stored as received. Empty ones
                        // are still skipped.
                        NCDEXsetFieldValueAscii(StaticModel.QP_LTQ,FeedDataEle[StaticModel.FP_QP_ncdex_LTQ]);
                        NCDEXsetFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_ncdex_TTQ]);
                        NCDEXsetFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_ncdex_BidQty]);
                        NCDEXsetFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_ncdex_OfferQty]);
                        NCDEXsetFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_ncdex_TotalBuyQty]);
                        NCDEXsetFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_ncdex_TotalSellQty]);
                    }
                    

                    // Prices and times keep the NCDEX skip-on-empty rule, so partial messages
                    // update only the fields they carry.
                    NCDEXsetFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_ncdex_LastTradeTime]);
                    NCDEXsetFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_ncdex_WeightedAverage]);
                    NCDEXsetFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_ncdex_BidPrice]);
                    NCDEXsetFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_ncdex_OfferPrice]);

                    NCDEXsetFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_ncdex_High]);
                    NCDEXsetFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_ncdex_Low]);
                    NCDEXsetFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_ncdex_Open]);
                    NCDEXsetFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_ncdex_Close]);
                    NCDEXsetFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_QP_ncdex_OpenInterest]);
                    break;

                
                // This layout uses setFieldValueAscii, not the NCDEX variant, so empty elements
                // still move current into previous.
                case 36:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_IP_ncdex_LTP]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_IP_ncdex_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_IP_ncdex_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_IP_ncdex_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_IP_ncdex_Close]);
                    break;

                // Circuit limits plus 52-week high and low.
                case 38:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LowerCKTLimit, FeedDataEle[StaticModel.FP_ST_ncdex_LowerCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_UpperCKTLimit, FeedDataEle[StaticModel.FP_ST_ncdex_UpperCKTLimit]);
                    setFieldValueAscii(StaticModel.QP_52WeeksHigh, FeedDataEle[StaticModel.FP_ST_ncdex_52WeekHigh]);
                    setFieldValueAscii(StaticModel.QP_52WeeksLow, FeedDataEle[StaticModel.FP_ST_ncdex_52WeekLow]);
                    break;

                // Full quote layout with open interest.
                case 39:
                    islqp = true;
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_mcxsx_LTP]);
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_QP_mcxsx_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_mcxsx_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_mcxsx_TTQ]);
                    setFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_mcxsx_WeightedAverage]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_mcxsx_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_mcxsx_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_mcxsx_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_mcxsx_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_mcxsx_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_mcxsx_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_mcxsx_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_mcxsx_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_mcxsx_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_mcxsx_Close]);
                    setFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_QP_mcxsx_OpenInterest]);
                    break;

                // Writes only LTP and close, which is enough for the change calculation that
                // follows.
                case 41:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_SPT_mcxsx_LTP]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_SPT_mcxsx_Close]);
                    break;

                // Writes the book, totals, OHLC without the close, and the reference price. It
                // sets no LTQ and does not count as a full quote for the tentative reset.
                case 44:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_SP_fonse_LTP]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_SP_fonse_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_SP_fonse_TTQ]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_SP_fonse_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_SP_fonse_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_SP_fonse_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_SP_fonse_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_SP_fonse_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_SP_fonse_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_SP_fonse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_SP_fonse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_SP_fonse_Open]);
                    setFieldValueAscii(StaticModel.QP_RefPrice, FeedDataEle[StaticModel.FP_SP_fonse_ReferencePrice]);
                    break;

                // Full quote layout with open interest and change in OI.
                case 46:
                    islqp = true;
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_QP_cdbse_LTP]);
                    setFieldValueAscii(StaticModel.QP_LTQ, FeedDataEle[StaticModel.FP_QP_cdbse_LTQ]);
                    setFieldValueAscii(StaticModel.QP_LastTradeTime, FeedDataEle[StaticModel.FP_QP_cdbse_LastTradeTime]);
                    setFieldValueAscii(StaticModel.QP_TTQ, FeedDataEle[StaticModel.FP_QP_cdbse_TTQ]);
                    setFieldValueAscii(StaticModel.QP_WeightedAverage, FeedDataEle[StaticModel.FP_QP_cdbse_WeightedAverage]);
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_cdbse_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_cdbse_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_cdbse_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_cdbse_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_cdbse_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_cdbse_TotalSellQty]);
                    setFieldValueAscii(StaticModel.QP_High, FeedDataEle[StaticModel.FP_QP_cdbse_High]);
                    setFieldValueAscii(StaticModel.QP_Low, FeedDataEle[StaticModel.FP_QP_cdbse_Low]);
                    setFieldValueAscii(StaticModel.QP_Open, FeedDataEle[StaticModel.FP_QP_cdbse_Open]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_QP_cdbse_Close]);
                    setFieldValueAscii(StaticModel.QP_OpenInterest, FeedDataEle[StaticModel.FP_QP_cdbse_OpenInterest]);
                    setFieldValueAscii(StaticModel.QP_ChangeInOI, FeedDataEle[StaticModel.FP_QP_cdbse_ChangeInOI]);
                    break;

                // Writes only LTP and close.
                case 51:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_LTP, FeedDataEle[StaticModel.FP_SPT_cdnse_LTP]);
                    setFieldValueAscii(StaticModel.QP_Close, FeedDataEle[StaticModel.FP_SPT_cdnse_Close]);
                    break;

                // The NSE OFS layout carries only the book side: prices, quantities and totals,
                // with no LTP.
                case 52:
                    // Sets islqp although it writes no LTP, so with the expiry strategy on it
                    // still resets the tentative price.
                    islqp = true;
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_BidPrice, FeedDataEle[StaticModel.FP_QP_ofsnse_BidPrice]);
                    setFieldValueAscii(StaticModel.QP_OfferPrice, FeedDataEle[StaticModel.FP_QP_ofsnse_OfferPrice]);
                    setFieldValueAscii(StaticModel.QP_BidQty, FeedDataEle[StaticModel.FP_QP_ofsnse_BidQty]);
                    setFieldValueAscii(StaticModel.QP_OfferQty, FeedDataEle[StaticModel.FP_QP_ofsnse_OfferQty]);
                    setFieldValueAscii(StaticModel.QP_TotalBuyQty, FeedDataEle[StaticModel.FP_QP_ofsnse_TotalBuyQty]);
                    setFieldValueAscii(StaticModel.QP_TotalSellQty, FeedDataEle[StaticModel.FP_QP_ofsnse_TotalSellQty]);
                    break;

                // Writes only today's close. The calculation still runs on the stored prices
                // afterwards.
                case 73:
                    dateStamp = FeedDataEle[StaticModel.FP_Hd_LogTime];
                    setFieldValueAscii(StaticModel.QP_TodayClose, FeedDataEle[StaticModel.FP_TodayClose]);
                    break;

            }

            // With the expiry strategy enabled, a full quote update resets the tentative price to
            // "0".
            if (EltaDor.Utility.ConfigurationService.isExpiryStrategyEnable == true)
            {
                // Types that leave islqp false keep the tentative price as it was. The reset
                // happens before the calculation, which does not read it.
                if (islqp == true)
                    setFieldValueAscii(StaticModel.QP_TentativePrice, "0");
            }
            // Auction messages (7 and 19) have no quote prices, so the derived fields are not
            // recalculated for them.
            int data=int.Parse(FeedDataEle[1]);
            // Element 1 already parsed once above, so this parse cannot throw at this point.
            if (!data.Equals(7))
            {
                // Only types 7 and 19 skip the calculation. Every other value, unknown ones
                // included, runs it.
                if (!int.Parse(FeedDataEle[1]).Equals(19))
                    setCalculatedFieldValuesAscii();
            }
            // Marks the latest data as coming from the live feed rather than history.
            updateFromHistory = false;
        }
        #endregion Binary TWS FEED

        /// <summary>
        /// This method returns specified field value of a quote packet by Name.
        /// </summary>
        /// <returns>Field Value</returns>
        public string getFieldValue(string fldName)
        {
            // In the ASCII structure, known names map to fixed StaticModel slots. The other
            // structure resolves names through fieldReference in the else branch.
            if (EltaDor.Utility.ConfigurationService.IsAsciiFeedStructure == true)
            {
                // fldName.ToUpper() runs before the null check in the default branch, so a null
                // name throws here.
                switch (fldName.ToUpper())
                {
                    // Each quote name returns "" when currentValues is null (an auction source),
                    // but a slot that was never written returns null.
                    case "%CHANGE":if (currentValues == null) return ""; return currentValues[StaticModel.QP_PercentChange];
                    case "LASTTRADETIME": if (currentValues == null) return ""; return currentValues[StaticModel.QP_LastTradeTime];
                    case "BIDQTY": if (currentValues == null) return ""; return currentValues[StaticModel.QP_BidQty];
                    case "BIDPRICE": if (currentValues == null) return ""; return currentValues[StaticModel.QP_BidPrice];
                    case "OFFERPRICE": if (currentValues == null) return ""; return currentValues[StaticModel.QP_OfferPrice];
                    case "OFFERQTY": if (currentValues == null) return ""; return currentValues[StaticModel.QP_OfferQty];
                    case "LTQ": if (currentValues == null) return ""; return currentValues[StaticModel.QP_LTQ];
                    case "LTP": if (currentValues == null) return ""; return currentValues[StaticModel.QP_LTP];
                    case "TTQ": if (currentValues == null) return ""; return currentValues[StaticModel.QP_TTQ];
                    case "TTV": if (currentValues == null) return ""; return currentValues[StaticModel.QP_TTV];
                    case "HIGH": if (currentValues == null) return ""; return currentValues[StaticModel.QP_High];
                    case "LOW": if (currentValues == null) return ""; return currentValues[StaticModel.QP_Low];
                    case "OPEN": if (currentValues == null) return ""; return currentValues[StaticModel.QP_Open];
                    case "CLOSE": if (currentValues == null) return ""; return currentValues[StaticModel.QP_Close];
                    case "TOTALBUYQTY": if (currentValues == null) return ""; return currentValues[StaticModel.QP_TotalBuyQty];
                    case "TOTALSELLQTY": if (currentValues == null) return ""; return currentValues[StaticModel.QP_TotalSellQty];
                    case "OPENINTEREST": if (currentValues == null) return ""; return currentValues[StaticModel.QP_OpenInterest];
                    case "CHANGEINOI": if (currentValues == null) return ""; return currentValues[StaticModel.QP_ChangeInOI];
                    case "DAYHIGHOI": if (currentValues == null) return ""; return currentValues[StaticModel.QP_DayHighOI];
                    case "DAYLOWOI": if (currentValues == null) return ""; return currentValues[StaticModel.QP_DayLowOI];
                    case "UPPERCKTLIMIT": if (currentValues == null) return ""; return currentValues[StaticModel.QP_UpperCKTLimit];
                    case "LOWERCKTLIMIT": if (currentValues == null) return ""; return currentValues[StaticModel.QP_LowerCKTLimit];
                    case "52WEEKSHIGH": if (currentValues == null) return ""; return currentValues[StaticModel.QP_52WeeksHigh];
                    case "52WEEKSLOW": if (currentValues == null) return ""; return currentValues[StaticModel.QP_52WeeksLow];
                    case "REFPRICE": if (currentValues == null) return ""; return currentValues[StaticModel.QP_RefPrice];
                    case "WEIGHTEDAVERAGE": if (currentValues == null) return ""; return currentValues[StaticModel.QP_WeightedAverage];
                    case "MARKETCAPITALIZATION": if (currentValues == null) return ""; return currentValues[StaticModel.QP_MarketCapitalization];
                    case "NETCHANGE": if (currentValues == null) return ""; return currentValues[StaticModel.QP_NetChange];
                    case "UNDERLYINGPRICE": if (currentValues == null) return ""; return currentValues[StaticModel.QP_UnderlyingPrice];
                    case "TENTATIVEPRICE": if (currentValues == null) return ""; return currentValues[StaticModel.QP_TentativePrice];
                    case "PREVIOUSOPEN": if (currentValues == null) return ""; return currentValues[StaticModel.QP_PreviousOpen]; 
                    case "PREVIOUSHIGH": if (currentValues == null) return ""; return currentValues[StaticModel.QP_PreviousHigh]; 
                    case "PREVIOUSLOW": if (currentValues == null) return ""; return currentValues[StaticModel.QP_PreviousLow]; 
                    case "PREVIOUSCLOSE": if (currentValues == null) return ""; return currentValues[StaticModel.QP_PreviousClose];
                    // Returns the value with a "Todays Close: " prefix, or "" when there is none,
                    // so callers can show it as is.
                    case "TODAYCLOSE": if (currentValues == null || string.IsNullOrEmpty(currentValues[StaticModel.QP_TodayClose]))   return ""; return "Todays Close: " + currentValues[StaticModel.QP_TodayClose];
                    // Each auction name returns "" when AuctionValues is null, as it is for every
                    // non-auction source.
                    case "AUCTIONNUMBER": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_AuctionNumber];
                    case "AUCTIONSTATUS": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_AuctionStatus];
                    case "AUCTIONTOTALBUYQTY": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_TotalBuyQty];
                    case "BESTBUYPRICE": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_BestBuyPrice];
                    case "AUCTIONTOTALSELLQTY": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_TotalSellQty];
                    case "BESTSELLPRICE": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_BestSellPrice];
                    case "AUCTIONPRICE": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_AuctionPrice];
                    case "AUCTIONQTY": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_AuctionQty];
                    case "INITIATORTYPE": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_InitiatorType];
                    case "SETTLEMENTPERIOD": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_SettlementPeriod];
                    case "CUTOFFRATE": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_CutOffRate];
                    case "NOTICENUMBER": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_NoticeNumber];
                    case "FLOORPRICE": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_FloorPrice];
                    case "AUCTIONLTP": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_LTP];
                    case "AUCTIONLTQ": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_LTQ];
                    case "AUCTIONTTQ": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_TTQ];
                    case "AUCTIONBIDQTY": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_BidQty];
                    case "AUCTIONOFFERQTY": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_OfferQty];
                    case "AUCTIONLASTTRADETIME": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_LastTradeTime];
                    case "AUCTIONWEIGHTEDAVERAGE": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_WeightedAverage];
                    case "AUCTIONHIGH": if (AuctionValues == null) return ""; return  AuctionValues[StaticModel.AU_HIGH];
                    // "AUCTIONOLOW" is accepted as a second name for the auction low.
                    case "AUCTIONLOW": case "AUCTIONOLOW": if (AuctionValues == null) return ""; return  AuctionValues[StaticModel.AU_LOW];
                    case "AUCTIONOPEN": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_OPEN];
                    case "AUCTIONCLOSE": if (AuctionValues == null) return ""; return AuctionValues[StaticModel.AU_CLOSE];
                    default:
                        // An empty name returns "". Reaching the checks below requires a name that
                        // matched no slot case.
                        if (fldName == null || fldName.Length <= 0)
                            return "";

                        fldName = fldName.ToUpper();

                        // Example: map key "NSE!22" with source "NSE" returns "22". A key without
                        // that prefix comes back unchanged.
                        if (fldName.Equals("MAPKEY"))
                        {
                            // Removes the "<source>!" prefix. For example, "NSE!22" with source
                            // "NSE" returns "22".
                            string retvalue = mapKey.Replace(sourceName + "!", "");
                            return retvalue;
                        }
                        if (fldName.Equals(QuotePacket.SCRIPCODE.ToUpper()))
                            return ScripCode;
                        if (fldName.Equals(QuotePacket.DATESTAMP.ToUpper()))
                            return DateStamp;
                        
                        if (fldName.Equals("EXCHANGE"))
                            return sourceName;
                        // Goes through Umc, which may fill UMCCode from the lookup as a side
                        // effect.
                        if (fldName.Equals("CODE"))
                            return Umc;
                        if (fldName.Equals("SCRIPNAME"))
                            return LongName;
                        if (fldName.Equals("SYMBOL"))
                        {
                            // For NSEAU, when the lookup short name differs from the stored one,
                            // the stored one is returned.
                            if (((SourceName.Equals("NSEAU")) && (!shortName.Equals(ShortName))))
                                return shortName;
                            else
                                return ShortName;
                        }
                        // Codes starting with "-" use the instrument type.
                        if (fldName.Equals("INSTRUMENTGROUP") && UMCCode.StartsWith("-"))
                            return InstrumentType;
                        // Any other name goes straight to the lookup. Without a lookup the answer
                        // is null, not "".
                        if (_lookUpObject != null) 
                            return _lookUpObject.GetFieldValue(fldName).ToString();
                        return null;
                }
            }
            else
            {
                // Unlike the ASCII branch, a null name is checked before ToUpper, so it returns ""
                // here.
                if (fldName == null || fldName.Length <= 0)
                    return "";

                fldName = fldName.ToUpper();

                if (fldName.Equals("MAPKEY"))
                {
                    string retvalue = mapKey.Replace(sourceName + "!", "");
                    return retvalue;
                }
                if (fldName.Equals(QuotePacket.SCRIPCODE.ToUpper()))
                    return ScripCode;
                if (fldName.Equals(QuotePacket.DATESTAMP.ToUpper()))
                    return DateStamp;
                if (fldName.Equals("EXCHANGE"))
                    return sourceName;
                // Same as the ASCII branch: reading CODE can replace a blank or lettered UMCCode
                // with the lookup's Token.
                if (fldName.Equals("CODE"))
                    return Umc;
                if (fldName.Equals("SCRIPNAME"))
                    return LongName;
                // This branch has no NSEAU special case and always returns ShortName.
                if (fldName.Equals("SYMBOL"))
                    return ShortName;
                if (fldName.Equals("INSTRUMENTGROUP") && UMCCode.StartsWith("-"))
                    return InstrumentType;

                // SEREXPSORT comes from the lookup when one is attached. Without a lookup, SEREXP
                // and SEREXPSORT are both read from the EXPIRYDATE field.
                if (fldName.Equals("SEREXPSORT"))
                {
                    // With a lookup, SEREXPSORT returns here and never reaches the slot lookup.
                    if (_lookUpObject != null)
                        return _lookUpObject.GetFieldValue(fldName).ToString();
                }
                if (_lookUpObject == null)
                {
                    // Example: with no lookup, "SEREXP" becomes "EXPIRYDATE", so the reply is the
                    // compacted expiry date from the slot.
                    if (fldName.Equals("SEREXP") || fldName.Equals("SEREXPSORT"))
                        fldName = "EXPIRYDATE";
                }

                object index = null;
                // Only this branch resolves names through fieldReference. The ASCII branch uses
                // fixed StaticModel slots for the same names.
                if ((index = InterpretQuotes.fieldReference.Get(fldName)) != null)
                {
                    // The index from fieldReference is 1-based and goes through getCurrentValue. A
                    // null slot falls back to the lookup value when a lookup is attached.
                    string currValue = getCurrentValue((Int32)index);
                    if (currValue == null)
                    {
                        if (_lookUpObject != null)
                            return _lookUpObject.GetFieldValue(fldName).ToString();
                    }
                    // Expiry dates are returned compacted. For example, "28-MAY-11" becomes
                    // "28MAY2011".
                    if (fldName.Equals("EXPIRYDATE") && !String.IsNullOrEmpty(currValue))
                    {
                        currValue = SetDateFormat(currValue);
                    }

                    // MARKETTYPE gets "" only when both the slot and the lookup are missing. Other
                    // names in that case return null.
                    if (fldName.Equals("MARKETTYPE") && currValue == null && _lookUpObject == null)
                        return "";

                    return currValue;  
                }
                else
                {
                    // Names unknown to fieldReference fall back to the lookup. Without one, the
                    // method ends with null.
                    if (_lookUpObject != null) 
                        return _lookUpObject.GetFieldValue(fldName).ToString();
                }
                
            }
            return null;
        }

        /// <summary>
        /// This method returns current field value of quote packet.
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>Field Value</returns>
        public string getCurrentValue(Int32 index)
        {
            // The index is 1-based: index 1 reads slot 0 and index Length reads the last slot.
            // Negative or larger values give null.
            if (index < 0 || index > this.currentValues.Length)
                return null;

            return currentValues[index - 1];
        }

        /// <summary>
        /// This method returns previous field value of quote packet.
        /// </summary>
        /// <param name="index">Index of the field</param>
        /// <returns>Field Value</returns>
        public string getPreviousValue(int index)
        {
            // Same 1-based rule as getCurrentValue, applied to previousValues.
            if (index < 0 || index > this.previousValues.Length)
                return null;

            return previousValues[index - 1];
        }

        /// <summary>
        /// This method compare the current and the previous field value of quote packet.
        /// </summary>
        /// <param name="fldName">Name of the field</param>
        /// <param name="fldType">Type of the field</param>
        /// <returns>Compare value</returns>
        public string CompareCurrentPrev(string fldName, string fldType)
        {
            // A missing name counts as unchanged, so callers get "=" rather than an error.
            if (fldName == null || fldName.Length <= 0)
                return "=";

            fldName = fldName.ToUpper();

            if (fldName.Equals(QuotePacket.SCRIPCODE.ToUpper()))
                return "=";
            if (fldName.Equals(QuotePacket.DATESTAMP.ToUpper()))
                return "=";
            
            if (fldName.Equals("EXCHANGE"))
                return "=";
            if (fldName.Equals("CODE"))
                return "=";
            // The name matched here is "SCRIP NAME", with a space.
            if (fldName.Equals("SCRIP NAME"))
                return "=";
            if (fldName.Equals("SYMBOL"))
                return "=";
         
            object index = null;
            // Only names known to fieldReference are compared. Unknown names fall through to "="
            // at the end.
            if ((index = InterpretQuotes.fieldReference.Get(fldName)) != null)
            {
                // Both reads go through the 1-based getters, so the position from fieldReference
                // is used unchanged.
                string currentValue = getCurrentValue((int)index);
                string prevValue = getPreviousValue((int)index);

                // A side that was never written gives "", so no direction is reported.
                if (currentValue == null || prevValue == null)
                    return "";

                // Stays -1 unless fldType is "Number" and both values parse, so any other type or
                // a parse failure returns "-".
                int val = -1;
                switch (fldType)
                {
                    case "Number":
                        try
                        {
                            // An empty value on either side gives "", so no trend arrow is shown
                            // for it.
                            if (currentValue == "" || prevValue == "")
                                return "";

                            // Example: current "105" and previous "104" give CompareTo 1 and so
                            // "+". double.Parse uses the current culture, and a failure leaves val
                            // at -1, which reads as "-".
                            val = double.Parse(currentValue).CompareTo(double.Parse(prevValue));
                        }
                        catch { };
                        break;
                }

                // With equal numbers val is 0, which gives "=". After the same value was written
                // twice, previous and current match and this branch is taken.
                if (val == 0)
                    return "=";
                else if (val > 0)
                    return "+";
                else
                    return "-";
            }
            else
            {
                // Names with no slot, such as those served only by the lookup, always compare as
                // unchanged.
                return "=";
            }
        }

        /// <summary>
        /// This method returns all field values of quote packet as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // Unlike String, this adds the array length after the header and takes no lock.
            StringBuilder packetText = new StringBuilder();
            if (EltaDor.Utility.ConfigurationService.IsAsciiFeedStructure == true)
                if (sourceName.Equals("NSEAU") || sourceName.Equals("BSEAU"))
                {
                    // Example: ScripCode "500", DateStamp "" and AuctionValues {"a", null} give
                    // "500^^2^" then "a^" then "^", so the result is "500^^2^a^^".
                    packetText.Append(ScripCode + PACKETDELIMITER + DateStamp + PACKETDELIMITER + AuctionValues.Length + PACKETDELIMITER);
                
                    for (int i = 0; i < AuctionValues.Length; i++)
                        packetText.Append((AuctionValues[i] == null ? "" : AuctionValues[i]) + PACKETDELIMITER);
                }
                else
                {
                    // The length token lets a reader know how many values follow before it splits
                    // the rest.
                    packetText.Append(ScripCode + PACKETDELIMITER + DateStamp + PACKETDELIMITER + currentValues.Length + PACKETDELIMITER);

                    for (int i = 0; i < currentValues.Length; i++)
                        packetText.Append((currentValues[i] == null ? "" : currentValues[i]) + PACKETDELIMITER);
                }
            else
            {
                packetText.Append(ScripCode + PACKETDELIMITER + DateStamp + PACKETDELIMITER + currentValues.Length + PACKETDELIMITER);

                for (int i = 0; i < currentValues.Length; i++)
                    packetText.Append((currentValues[i] == null ? "" : currentValues[i]) + PACKETDELIMITER);
            }
            return packetText.ToString();
        }

        /// <summary>
        /// A packet equals another packet, or a plain string, whose map key matches ignoring case.
        /// GetHashCode is not overridden.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A string argument is compared with the full map key, source prefix included. For
            // example, "nse!22" equals a packet whose key is "NSE!22".
            if (obj.GetType().Equals(typeof(string)))
            {
                return obj.ToString().ToUpper().Equals(this.mapKey.ToUpper());
            }

            // Any other type of object is never equal. Map keys that differ only in case are
            // equal.
            return (obj is QuotePacket) && ((QuotePacket)obj).MapKey.ToUpper() == this.mapKey.ToUpper();
        }

        /// <summary>
        /// This method returns quote packet optimized fields according to user prefernce
        /// </summary>
        /// <param name="packetArray">Saved Fields Array</param>
        /// <param name="opt">Optimize or not</param>
        public string getOptimizedString(string sID, int[] packetArray, bool opt)
        {
            // i walks the requested fields, and index is the 0-based slot for the current request.
            int i, index;
            // The header puts DateStamp before ScripCode, the reverse of String and ToString. sID
            // is included only when it is not null.
            string retValue = DateStamp + PACKETDELIMITER + ScripCode + PACKETDELIMITER;

            if (sID != null)
            {
                retValue += sID + PACKETDELIMITER;
            }

            // packetArray[0] holds the count and the entries after it are 1-based positions. For
            // example, {2, 6, 22} emits slots 5 and 21.
            for (i = 0; i < packetArray[0]; i++)
            {
                // Positions are turned into 0-based slots here, so a position of 0 or beyond
                // Length would fall outside the array.
                index = packetArray[i + 1] - 1;

                // In optimised mode a value is sent only when it is not null and differs, ignoring
                // case, from the stored previous value. Otherwise the slot is left empty.
                if (opt)
                {
                    if (currentValues[index] != null &&
                        (previousValues[index] == null || !previousValues[index].ToUpper().Equals(currentValues[index].ToUpper())))
                    {
                        retValue += currentValues[index];
                    }
                }
                else
                {
                    // Without optimisation every non-null value is sent, changed or not.
                    if (currentValues[index] != null)
                        retValue += currentValues[index];
                }
                // A delimiter follows every requested field even when its value is left out, so
                // the receiver can map each position. Example: DateStamp "", ScripCode "500", sID
                // null, {1, 6}, current "105" and previous "104" with opt true give "^500^105^".
                retValue += PACKETDELIMITER;
            }

            // The result is built by string concatenation and returned as is, with no trailing
            // field count.
            return retValue;
        }

        /// <summary>
        /// This method clones quote packet.
        /// </summary>
        /// <returns>Cloned Object</returns>
        public object Clone()
        {
            // MemberwiseClone shares the arrays, so each array is copied again to keep later
            // updates on the clone from changing the original. The lookup object and strings are
            // still shared.
            QuotePacket copy = (QuotePacket)this.MemberwiseClone();
            // Each array is copied only when present, so a clone of an auction packet keeps null
            // quote arrays just like the original.
            if (currentValues != null)
                copy.currentValues = (string[])currentValues.Clone();
            if (previousValues != null)
                copy.previousValues = (string[])previousValues.Clone();
            if (AuctionValues != null)
                copy.AuctionValues = (string[])AuctionValues.Clone();
            if (OFSValues != null)
                copy.OFSValues = (string[])OFSValues.Clone();
            // The clone keeps the same map key, so Equals reports it equal to the original.
            return copy;
        }

        /// <summary>
        /// Plain flag for callers. No method here sets or reads it.
        /// </summary>
        public bool IsFromFeed
        {
            get { return _isFromFeed; }
            set { _isFromFeed = value; }
        }

        // <summary>
        /// Mapkey property.
        /// </summary>
        public string MapKey
        {
            // Returned unchanged, source prefix included. getFieldValue("MAPKEY") is the call that
            // strips the prefix.
            get
            {
                return mapKey;
            }
        }

        // <summary>
        /// TradingMapkey property.
        /// </summary>
        public string TradingMapKey
        {
            // Always null.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// SourceName property.
        /// </summary>
        public string SourceName
        {
            // Exact text from the constructor. The case-sensitive source checks throughout the
            // class compare against it.
            get
            {
                return sourceName;
            }
        }

        /// <summary>
        /// ScripCode property.
        /// </summary>
        public string ScripCode
        {
            // Comes from the lookup's "DFCScripCode" when a lookup is attached, otherwise from the
            // value passed in or set by name.
            get
            {
                // The lookup value is converted with ToString on each read. Nothing is cached.
                if (_lookUpObject != null)
                    return _lookUpObject.GetFieldValue("DFCScripCode").ToString();
                return scripCode;
            }
        }

        /// <summary>
        /// Unlike the other lookup-backed getters, this one writes its result back into UMCCode, so
        /// later reads skip the lookup.
        /// </summary>
        public string Umc
        {
            get
            {
                // A code that is blank or contains letters is replaced by the lookup's "Token" the
                // first time this is read with a lookup present. The result is stored back into
                // UMCCode.
                if (String.IsNullOrEmpty(UMCCode) || Regex.Matches(UMCCode, "[a-zA-Z]").Count > 0)
                {
                    if (_lookUpObject != null)
                        UMCCode = _lookUpObject.GetFieldValue("Token").ToString();
                }
                // Without a lookup, a blank or lettered code is returned unchanged.
                return UMCCode;
            }
        }

        /// <summary>
        /// ShortName property.
        /// </summary>
        public string ShortName
        {
            get
            {
                // Once a lookup is attached, setFieldValue("SYMBOL", ...) still updates shortName
                // but no longer changes what this returns.
                if (_lookUpObject != null)
                    return _lookUpObject.GetFieldValue("ShortName").ToString();
                return shortName;
            }
        }

        /// <summary>
        /// LongName property.
        /// </summary>
        public string LongName
        {
            get
            {
                // Reads the lookup's "CompanyName" entry, not the companyname field behind
                // CompanyName.
                if (_lookUpObject != null)
                    return _lookUpObject.GetFieldValue("CompanyName").ToString();
                return longName;
            }
        }

     
        /// <summary>
        /// InstrumentType property.
        /// </summary>
        public string InstrumentType
        {
            get
            {
                // The lookup's "InstrumentGroup" entry wins over the "-" prefix rule below.
                if (_lookUpObject != null)
                    return _lookUpObject.GetFieldValue("InstrumentGroup").ToString();
                // Without a lookup, a code starting with "-" is reported as instrument type "I".
                if (UMCCode.StartsWith("-"))
                    return "I";
                // Codes without the "-" prefix report an empty instrument type when there is no
                // lookup.
                return "";
            }
        }

        /// <summary>
        ///  Series property.
        /// </summary>
        public string Series
        {
            // The setter always stores the value, but reads return it only while no lookup is
            // attached.
            get
            {
                if (_lookUpObject != null)
                    return _lookUpObject.GetFieldValue("Series").ToString(); 

                return series;
            }
            set
            {
                series = value;
            }
        }
        /// <summary>
        /// TickSize property.
        /// </summary>
        public string TickSize
        {
            // Plain storage. No calculation here uses the tick size.
            get
            {
                return ticksize ;
            }
            set
            {
                ticksize = value ;
            }
        }

        /// <summary>
        /// Independent of LongName and of the lookup's "CompanyName" entry. It holds only what a
        /// caller assigns.
        /// </summary>
        public string CompanyName
        {
            get
            {
                return companyname ;
            }
            set
            {
                companyname = value ;
            }
        }

        public string TradingScripCode
        {
            get
            {
                // Without a lookup, returns whatever the setter last stored, which starts as null.
                if (_lookUpObject != null)
                    return _lookUpObject.GetFieldValue("TradingScripCode").ToString();
                return _tradingscripcode;
            }
            set
            {
                _tradingscripcode = value;
                
            }
        }

        /// <summary>
        /// MarketType property.
        /// </summary>
        public string MarketType
        {
            get
            {
                // Returns null, not "", when no lookup is attached.
                if (_lookUpObject != null)
                    return _lookUpObject.GetFieldValue("MarketType").ToString();
                return null;
            }
        }

        /// <summary>
        /// This method removes the dashes from an expiry date and expands the year after the second dash,
        /// e.g. 28-MAY-11 becomes 28MAY2011.
        /// </summary>
        /// <param name="expDate">Expiry date</param>
        /// <returns>Expiry date without dashes</returns>

        string SetDateFormat(string expDate)
        {
           
            // Null or empty input returns string.Empty rather than null.
            if (String.IsNullOrEmpty(expDate))
                return string.Empty;


            String newDateFormat = String.Empty;

            Int32 loopController = 0;
            char thisChar;

            // Upper-cased first, so "28-may-11" also gives "28MAY2011".
            string hold = expDate.ToUpper();

            
            // Trace of "28-MAY-11": "28" is copied, the first dash raises the counter to 1, "MAY"
            // is copied, the second dash raises it to 2 and "20" is added at once, then "11"
            // follows, giving "28MAY2011".
            for (int i=0;i<hold.Length;i++)
            {
                thisChar = hold[i];
                if (thisChar != '-')
                {
                    newDateFormat = newDateFormat + thisChar.ToString();
                }
                else
                    loopController++;

                // loopController goes past 2 once the century is added, so "20" is inserted only
                // once even if more dashes follow.
                if (loopController == 2)
                {
                    // Added in the same pass as the second dash, so the century lands directly
                    // before the characters that follow that dash.
                    newDateFormat = newDateFormat + "20";
                    loopController++;  
                }
            }
            // Input with fewer than two dashes gets no century. For example, "28-MAY" gives
            // "28MAY".
            return newDateFormat;
        }
        public string AlertDetails
        {
          

            get
            {
                // Both branches return the same value, so this getter always returns alertdetails
                // as is.
                if (!String.IsNullOrEmpty(alertdetails))
                {
                    return alertdetails;
                }
                else
                    return alertdetails;
            }
            // Stored as given. The getter returns the same text, including null.
            set
            {
                alertdetails = value;
            }
        }

        /// <summary>
        /// Plain text storage with default string.Empty. No quote logic reads it.
        /// </summary>
        public string AlertMessage
        {
            get
            {
                return alertemessage;
            }
            set
            {
                alertemessage = value;
            }
        }
    }
}
