/*
 * Dispatches trading requests from the trade controller to the application controller or the trade
 * manager by message type, and converts raw column text into typed values. The status bar net
 * value helpers choose a client code from the trading source and read a net value table through a
 * data access object. That object is disposed right after the query, and the table then goes to
 * the main form controller. NotificationQueueHolder keeps a report name, update type and row
 * together in a record that is set once at construction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using EltaDor.Framework.Trading;
using EltaDor.DAL;
using EltaDor.Framework.Services;
using System.Data;
using EltaDor.Framework.Interfaces;
using System.Windows.Forms;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.Framework.Controllers;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;
using System.Dynamic;

namespace EltaDor.Framework.Controllers
{
    public partial class TradeController : ITradeController, ITradeMessageView
    {
        /// <summary>
        /// Static and public, so every TradeController instance and any other code share one value,
        /// which starts false.
        /// </summary>
        public static bool isClientmarign = false;

        /// <summary>
        /// Each delegate fixes the parameters a matching handler must take; this one takes a
        /// message, update type, trade entity and an untyped row.
        /// </summary>
        protected delegate void ASyncNotificationDelegate(string message, UpdateType updateType, TradesEntity tradesEntity, object row);

        protected delegate void ASyncReportDataCacheDelegate(string reportName, DataRow row, UpdateType updateType);

        /// <summary>
        /// Unlike the asynchronous form above, this one also carries the trading object and an
        /// array of rows.
        /// </summary>
        protected delegate void NotificationDelegate(string message, UpdateType updateType, TradingObject tradingObject, TradesEntity tradesEntity, object[] rows);

        private delegate void NotificationQueueDelegate();

        /// <summary>
        /// Handler shapes for raw response strings: this one is tagged with a message type, the
        /// next with the trading object behind the order.
        /// </summary>
        private delegate void OnOrderTradeMessagesReceive(string responseString, MessageType messageType);

        private delegate void OnPlaceOrderReceive(string responseString, ITradingObject tradeObj);

        private delegate void RelProcess();

        private delegate void ShowMSG();

        private delegate void delProcess();

        private delegate void delupdatemarginticker(string val);

        #region ITradeController Members


        /// <summary>
        /// Routes a request by its message type. DeadlyLogin and EmergencyLogin both use the
        /// trade-password login. Modify, MF and report requests go straight to the trade manager instead of
        /// the application controller, and so do live chat and SIP requests. Unknown types are ignored without any error.
        /// </summary>
        public void SendRequest(ITradingObject tradingObject)
        {
            // A null tradingObject throws NullReferenceException here, before any routing happens.
            switch (tradingObject.MessageType)
            {
                case TradingType.Login:
                    EltaDorApplication.ApplicationController.Login(tradingObject);
                    break;

                case TradingType.DeadlyLogin:
                    EltaDorApplication.ApplicationController.LoginWithTradePassword(tradingObject);
                    break;

                case TradingType.EmergencyLogin:
                    EltaDorApplication.ApplicationController.LoginWithTradePassword(tradingObject);
                    break;

                case TradingType.Logout:
                    EltaDorApplication.ApplicationController.Logout(tradingObject);
                    break;

                case TradingType.PlaceOrder:
                    EltaDorApplication.ApplicationController.PlaceOrder(tradingObject);
                    break;

                case TradingType.Modify:
                    EltaDorApplication.TradeManager.DoTradingRequest(tradingObject);
                    break;
                case TradingType.ModifyMF:
                    EltaDorApplication.TradeManager.DoTradingRequest(tradingObject);
                    break;
                case TradingType.PlaceOrderMF:
                    EltaDorApplication.TradeManager.DoTradingRequest(tradingObject);
                    break;
                // These three labels fall through to the one shared call that the Modify and MF
                // cases above also make.
                case TradingType.ReportRequest:
                case TradingType.LiveChatOn:
                case TradingType.SIP:
                    EltaDorApplication.TradeManager.DoTradingRequest(tradingObject);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region ITradeMessageView Members

        private static void FillReportAndDatabaseColumnMapper()
        {
        }

        private static void FillLookUpServiceAndDatabaseColumnMapper()
        {
        }

        private static Dictionary<string, string> GetReportColumnAndDatabaseColumnMapper(string reportName)
        {
            return null;
        }

        private static Dictionary<string, string> GetlookUpFieldsAndDatabaseColumnMapper(string reportName)
        {
            return null;
        }

        /// <summary>
        /// Picks a conversion by the column type's full name, such as System.Int32; a null type or
        /// an unlisted name leaves the value unchanged. Each case assigns only after its conversion
        /// finishes, so when an exception is logged, such as from ToString on a null value or a
        /// failed Convert call, the original value is returned.
        /// </summary>
        private static object GetTypedValueforDataRow(Type colType, object sColumnValue)
        {
            try
            {
                if (colType != null)
                {
                    switch (colType.ToString())
                    {
                        case "System.String":
                            {
                                // Strings pass through as their ToString text, and an empty value
                                // stays empty.
                                if (!string.IsNullOrEmpty(sColumnValue.ToString()))
                                    sColumnValue = sColumnValue.ToString();
                                else
                                    sColumnValue = "";
                                break;
                            }

                        case "System.Int32":
                            {
                                if (!string.IsNullOrEmpty(sColumnValue.ToString()))
                                {
                                    // The text null in any letter case gives 0, as does empty
                                    // text; "42" gives 42, while non-numeric text makes
                                    // Convert.ToInt32 throw and the raw value comes back from the
                                    // catch.
                                    if (sColumnValue.ToString().ToLower().Equals("null"))
                                        sColumnValue = 0;
                                    else
                                        sColumnValue = Convert.ToInt32(sColumnValue);
                                }
                                else
                                    sColumnValue = 0;
                                break;
                            }

                        case "System.Decimal":
                            {
                                if (!string.IsNullOrEmpty(sColumnValue.ToString()))
                                {
                                    if (sColumnValue.ToString().ToLower().Equals("null"))
                                        sColumnValue = 0f;
                                    else
                                        sColumnValue = Convert.ToDouble(sColumnValue);
                                }
                                else
                                    sColumnValue = 0f;
                                break;
                            }

                        case "System.DateTime":
                            {
                                if (!string.IsNullOrEmpty(sColumnValue.ToString()))
                                {
                                    // Unlike the numeric cases, null text yields the string null
                                    // and empty text yields an empty string.
                                    if (sColumnValue.ToString().ToLower().Equals("null"))
                                        sColumnValue = "null";
                                    else
                                    {
                                        // Splits on slashes, swaps the first two parts and wraps
                                        // the result in single quotes, so a/b/c becomes 'b/a/c'.
                                        // Text with fewer than two slashes throws
                                        // IndexOutOfRangeException, which the catch logs.
                                        sColumnValue = (sColumnValue.ToString().Split('/'))[1] + "/" + (sColumnValue.ToString().Split('/'))[0] + "/" + (sColumnValue.ToString().Split('/'))[2];
                                        sColumnValue = "'" + sColumnValue + "'";
                                    }
                                }
                                else
                                    sColumnValue = "";
                                break;
                            }

                        case "System.Boolean":
                            {
                                if (!string.IsNullOrEmpty(sColumnValue.ToString()))
                                {
                                    if (sColumnValue.ToString().ToLower().Equals("null"))
                                        sColumnValue = "null";
                                    else
                                    {
                                        // ToUpper makes the match case-insensitive, so yes gives 1
                                        // and No gives 0; other text such as "1" goes through
                                        // Convert.ToByte, which throws outside 0 to 255.
                                        if (sColumnValue.ToString().ToUpper().Equals("NO"))
                                            sColumnValue = 0;
                                        else if (sColumnValue.ToString().ToUpper().Equals("YES"))
                                            sColumnValue = 1;
                                        else
                                            sColumnValue = Convert.ToByte(sColumnValue);
                                    }
                                }
                                else
                                    sColumnValue = 0;
                                break;
                            }

                        case "System.Double":
                            {
                                if (!string.IsNullOrEmpty(sColumnValue.ToString()))
                                {
                                    // Same handling as the System.Decimal case.
                                    if (sColumnValue.ToString().ToLower().Equals("null"))
                                        sColumnValue = 0f;
                                    else
                                        sColumnValue = Convert.ToDouble(sColumnValue);
                                }
                                else
                                    sColumnValue = 0f;
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Message and stack trace are logged, and no exception leaves the method.
                ErrorLogger.Errorlog(ex.Message + "\n " + ex.StackTrace);
            }
            return sColumnValue;
        }

        public void DisplayMessage(string message)
        {
        }

        public void UpdateView(UpdateType updateType, string[] mapkey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Has no try block, unlike the all-exchange variant below, so a failure in the
        /// configuration lookup, the query or the status bar update reaches the caller.
        /// </summary>
        private void DisplayStatusBarNetValue(string exchange)
        {
            string clientcode = string.Empty;

            // A trading source of "7" queries every client by passing ALL; any other source limits
            // the query to DealerInfo.ClientCode.
            if (ConfigurationService.getTradingSource().Equals("7"))
                clientcode = "ALL";
            else
                clientcode = EltaDorApplication.DealerInfo.ClientCode;

            DataTable sourceTable;
            // The using statement disposes the data access object as soon as the single query
            // returns, before the table is handed to the status bar.
            using (TradesDAL tradesDal = new TradesDAL())
                sourceTable = tradesDal.getSelfNetValueALLExchange(exchange, clientcode);
            EltaDorApplication.MainFormController.setStatusBarNV(sourceTable);
        }

        private void DisplayStatusBarNetValueAllExchange(string exchange)
        {
            try
            {
                string clientcode = string.Empty;
                if (ConfigurationService.getTradingSource().Equals("7"))
                    clientcode = "ALL";
                else
                    clientcode = EltaDorApplication.DealerInfo.ClientCode;
                // A null exchange throws NullReferenceException here, and the empty catch below
                // hides it.
                if (exchange.Equals("ALL"))
                {
                    DataTable sourceTable;
                    using (TradesDAL tradesDal = new TradesDAL())
                        sourceTable = tradesDal.getSelfNetValueALLExchange("ALL", clientcode);
                    EltaDorApplication.MainFormController.setStatusBarNV(sourceTable);
                }
                else
                {
                    DataTable sourceTable;
                    using (TradesDAL tradesDal = new TradesDAL())
                        sourceTable = tradesDal.getSelfNetValueALLExchange(exchange, clientcode);
                    EltaDorApplication.MainFormController.setStatusBarNV(sourceTable);
                }
            }
            catch { }
        }

        #endregion
    }

    /// <summary>
    /// The constructor sets all three values, and the getters have no setters, so a holder never
    /// changes after it is built; the row can be an object of any type.
    /// </summary>
    public class NotificationQueueHolder
    {
        private UpdateType _updateType;
        private object _row;
        /// <summary>
        /// The constructor always replaces this empty default with its argument, which may be null.
        /// </summary>
        private string _reportName = "";

        public NotificationQueueHolder(string reportName, UpdateType updateType, object row)
        {
            this._reportName = reportName;
            this._updateType = updateType;
            this._row = row;
        }

        public string ReportName
        {
            get
            {
                return this._reportName;
            }
        }

        public UpdateType updateType
        {
            get
            {
                return this._updateType;
            }
        }

        public object row
        {
            get
            {
                return this._row;
            }
        }
    }
}
