/*
 * Two private helpers of the trading object. The first filters a trading-account alias list by
 * exchange: it keeps every entry for most exchanges, but for FONSE, MCX, NCDEX and FOBSE keeps
 * only entries whose second comma-separated part starts with "MAR". The second copies scrip
 * details, looked up by the exchange and scrip stored in _data, into other _data columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.TradeAPI.Manager;
using EltaDor.DataFeed;
using System.Runtime.Serialization;


namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Represents all the atributes of a trade
    /// </summary>
    public partial class TradingObject : ITradingObject, ITrade, ICloneable, ISerializable
    {
        #region Private Methods
        /// <summary>
        /// It Creates a list from Trading Account Aliaslist for SL and Normal Order fields
        /// </summary>
        private IList GetListFormTradingAccountList(string exchange, string[] orderFields)
        {
            ArrayList tradingAccounList = new ArrayList();
            // A null or empty exchange, or null or empty fields, returns an empty list, never
            // null.
            if (!string.IsNullOrEmpty(exchange) && orderFields != null && orderFields.Length>0)
            {
                for (int i = 0; i < orderFields.Length; i++)
                {
                    string eachAccount = "";
                    switch (exchange)
                    {
                        case "FONSE":
                        case "MCX":
                        case "NCDEX":
                        case "FOBSE":
                            // Each entry must contain a comma, or indexing [1] throws. For
                            // example, on MCX "A1,MARGIN" is kept and "A1,CASH" is skipped.
                            if (orderFields[i].Split(',')[1].StartsWith("MAR"))
                            {
                                eachAccount = orderFields[i].ToString();
                            }
                            else
                            {
                                // The continue skips the Add below, so rejected entries leave no
                                // blank slot in the list.
                                continue;
                            }
                            break;
                        case "BSE":
                        case "NSE":
                        // BSE, NSE and any unlisted exchange keep every entry.
                        default:
                            eachAccount = orderFields[i].ToString();
                            break;
                    }
                    tradingAccounList.Add(eachAccount);
                }
               
            }
            return tradingAccounList;
        }


        /// <summary>
        /// Fills all the lookup fields
        /// </summary>
        private void FillLookupFields()
        {
            // The exchange and scrip columns must already be set in _data. If no scrip is found,
            // every lookup column is left unchanged.
            ExternalFields scrip = LookUpService.ScripCodeGetDetails(_data[COLUMNDEFID_TRADE_EXCHANGE].ToString(), _data[COLUMNDEFID_TRADE_SCRIP].ToString());
            
            if(scrip != null)
            {
                _data[COLUMNDEFID_SYMBOL] = scrip.GetFieldValue("SHORTNAME").ToString();
                // SEREXP fills the expiry date unless the instrument group is "E", in which case
                // it fills the series instead. Only one of these two columns is written.
                if (scrip.GetFieldValue("INSTRUMENTGROUP").ToString() != "E")
                {
                    _data[COLUMNDEFID_EXPIRYDATE] = scrip.GetFieldValue("SEREXP").ToString();
                }
                else
                {
                    _data[COLUMNDEFID_SERIES] = scrip.GetFieldValue("SEREXP").ToString();
                }
                _data[COLUMNDEFID_INSTRUMENTNAME] = scrip.GetFieldValue("INSTRUMENTNAME").ToString();
                _data[COLUMNDEFID_CODE] = scrip.GetFieldValue("TOKEN").ToString();
                _data[COLUMNDEFID_OPTIONTYPE] = scrip.GetFieldValue("OPTIONTYPE").ToString();
                _data[COLUMNDEFID_SCRIPNAME] = scrip.GetFieldValue("COMPANYNAME").ToString();
                _data[COLUMNDEFID_STRIKEPRICE] = scrip.GetFieldValue("STRIKEPRICE").ToString();
                _data[DFCSCRIPCODE] = scrip.GetFieldValue("DFCSCRIPCODE").ToString();
            }
        }
        #endregion
    }
}
