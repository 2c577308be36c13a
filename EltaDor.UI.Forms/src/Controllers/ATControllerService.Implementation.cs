/*
 * Receives order requests as caret-separated text over the WCF web endpoint and turns them into
 * logged external orders shown to the dealer. AddOrder and SpeechRecognizationCall take the same
 * path. They refuse the request when there is no dealer session, set the response headers and
 * validate the nine fields. An invalid request has its rejection logged and opens the external
 * order form; a valid one gets an order category, is logged and opens the confirmation box. Every
 * outcome, including a thrown exception, goes back as a plain status string.
 */
namespace EltaDor.UI.Controllers {
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using EltaDor.DataFeed;
    using EltaDor.Framework;
    using EltaDor.Utility;
    using System.Speech.Recognition;
    using System.ServiceModel.Web;
    using System.Net;
    using System.Reflection;
    using EltaDor.DAL;
    using EltaDor.Utility.Logging;


    public class ATControllerService : IATControllerService
    {
        /// <summary>
        /// SpeechRecognizationCall
        /// Get the Order Request via Speech Recognization
        /// Message Format :  
        /// Exchange^ScripCode^BuySell^Price^TriggerPrice^OrderQty^ClientCode^TradingAccount^Validity
        /// Exchange: NSE/BSE
        /// ScripCode : Numeric Code
        /// BuySell: BUY/SELL
        /// Price : Price OR 0 if Not
        /// TriggerPrice : Trigger Price else 0
        /// OrderQty : Order Qty
        /// ClientCode : String value eg. 9930
        /// TradingAccount : String value eg. 9930
        /// Validity : DAY/IOC/....
        /// </summary>
        /// <param name="param">param</param>
        /// <returns>String</returns>
        public string SpeechRecognizationCall(string param)
        {
            try
            {
                // An empty session number means no dealer session, so the request is refused
                // before headers are set or anything is logged.
                if (EltaDorApplication.DealerInfo.SessionNo.Equals(string.Empty))
                {
                    return "System Unavailable: Right now system is unavailable to take Order Request";                   
                }

                // Headers are written to the current web operation context, so this must run
                // inside a WCF web call. It runs before validation, so rejection replies get the
                // same headers.
                AddHeaders(MethodBase.GetCurrentMethod().Name);

                // The count is not checked here; IsValidToAddOrder checks it, so the indexes below
                // are read only when exactly nine fields exist.
                string[] orderFields = param.Split('^');

                string errorMsg = IsValidToAddOrder(param);

                if (!string.IsNullOrEmpty(errorMsg))
                {

                    // The rejection is logged with only a remark, made of the reason followed by
                    // the raw request, e.g. "Invalid Quantity :NSE^123^BUY^0^0^0^C1^A1^DAY". The
                    // form opens only if the log call returned at least one row.
                    DataTable rejectionLogs = InsertOrderLogRemarksOnly(errorMsg + " :" + param);
                    DataRow rejectionLogRow = null;
                    if (rejectionLogs != null && rejectionLogs.Rows.Count > 0)
                    {
                        rejectionLogRow = rejectionLogs.Rows[0];
                        EltaDorApplication.MainFormController.OpenExternalOrderForm(rejectionLogRow);
                    }
                    return "ERROR: " + errorMsg;

                }
                string OrderCategory = string.Empty;

                string Exchange = orderFields[0].Trim().ToUpper();
                string ScripCode = orderFields[1].Trim();
                string BuySell = orderFields[2].Trim().ToUpper(); ;
                // Validation has already converted this same text, so a non-numeric value never
                // gets this far; Convert uses the current culture's number format.
                double Price = Convert.ToDouble(orderFields[3]);
                double TriggerPrice = Convert.ToDouble(orderFields[4]);
                int Quantity = Convert.ToInt32(orderFields[5]);
                string ClientCode = orderFields[6].Trim();
                string TradingAccount = orderFields[7].Trim();
                string Validity = orderFields[8].Trim();

                // The trigger price decides first: any positive trigger gives SL whatever the
                // price. Otherwise a zero price gives MO and any other price gives LO. E.g. price
                // 250 with trigger 0 gives LO, and price 0 with trigger 248 gives SL; a negative
                // trigger is handled like zero.
                if (TriggerPrice > 0)
                {
                    OrderCategory = "SL";
                }
                else
                {
                    if (Price == 0)
                    {
                        OrderCategory = "MO";
                    }
                    else
                    {
                        OrderCategory = "LO";
                    }
                }

                // Remarks is empty for an accepted order; only rejection rows carry text in it.
                DataTable logs = InsertOrderLog(Exchange, ScripCode, BuySell, OrderCategory, Price, TriggerPrice, Quantity, ClientCode, TradingAccount, Validity, "");

                DataRow logRow = null;

                if (logs != null && logs.Rows.Count > 0)
                {
                    logRow = logs.Rows[0];
                }

                // If the log returned no rows, the confirmation box is opened with a null row, and
                // the reply is still Success.
                EltaDorApplication.MainFormController.OpenExternalOrderFormConfirmationBox(logRow);

                return "Success";
            }
            catch (Exception ex)
            {
                // Any exception, from parsing, logging or the UI call, is logged and its message
                // returned as the reply; nothing is rethrown to the service host.
                ErrorLogger.HandleError("ATControllerService_AddOrder : ", ex, "");
                return "Exception : " + ex.Message.ToString();
            }
        }

        /// <summary>
        /// AddOrder
        /// Get the Order Details from any Application and add to EltaDor for confirmation of the Order
        /// Message Format :  
        /// Exchange^ScripCode^BuySell^Price^TriggerPrice^OrderQty^ClientCode^TradingAccount^Validity
        /// Exchange: NSE/BSE
        /// ScripCode : Numeric Code
        /// BuySell: BUY/SELL
        /// Price : Price OR 0 if Not
        /// TriggerPrice : Trigger Price else 0
        /// OrderQty : Order Qty
        /// ClientCode : String value eg. 9930
        /// TradingAccount : String value eg. 9930
        /// Validity : DAY/IOC/....
        /// </summary>
        /// <param name="param">param</param>
        /// <returns>string</returns>
        public string AddOrder(string param)
        {
            // Runs the same steps and returns the same messages as SpeechRecognizationCall, so a
            // change to validation or category rules has to be made in both.
            try
            {
                if (EltaDorApplication.DealerInfo.SessionNo.Equals(string.Empty))
                {
                    return "System Unavailable: Right now system is unavailable to take Order Request";
                }

                AddHeaders(MethodBase.GetCurrentMethod().Name);

                string[] orderFields = param.Split('^');

                string errorMsg = IsValidToAddOrder(param);

                if (!string.IsNullOrEmpty(errorMsg))
                {

                    DataTable rejectionLogs = InsertOrderLogRemarksOnly(errorMsg + " :" + param);
                    DataRow rejectionLogRow = null;
                    if (rejectionLogs != null && rejectionLogs.Rows.Count > 0)
                    {
                        rejectionLogRow = rejectionLogs.Rows[0];
                        EltaDorApplication.MainFormController.OpenExternalOrderForm(rejectionLogRow);
                    }
                    return "ERROR: " + errorMsg;

                }
                string OrderCategory = string.Empty;

                string Exchange = orderFields[0].Trim().ToUpper();
                string ScripCode = orderFields[1].Trim();
                string BuySell = orderFields[2].Trim().ToUpper(); ;
                double Price = Convert.ToDouble(orderFields[3]);
                double TriggerPrice = Convert.ToDouble(orderFields[4]);
                int Quantity = Convert.ToInt32(orderFields[5]);
                string ClientCode = orderFields[6].Trim();
                string TradingAccount = orderFields[7].Trim();
                string Validity = orderFields[8].Trim();

                if (TriggerPrice > 0)
                {
                    OrderCategory = "SL";
                }
                else
                {
                    if (Price == 0)
                    {
                        OrderCategory = "MO";
                    }
                    else
                    {
                        OrderCategory = "LO";
                    }
                }

                DataTable logs = InsertOrderLog(Exchange, ScripCode, BuySell, OrderCategory, Price, TriggerPrice, Quantity, ClientCode, TradingAccount, Validity, "");

                DataRow logRow = null;

                if (logs != null && logs.Rows.Count > 0)
                {
                    logRow = logs.Rows[0];
                }

                EltaDorApplication.MainFormController.OpenExternalOrderFormConfirmationBox(logRow);

                return "Success";
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ATControllerService_AddOrder : ", ex, "");
                return "Exception : " + ex.Message.ToString();
            }

        }
        #region Private
        /// <summary>
        /// AddHeaders
        /// </summary>
        /// <param name="ReportName">string</param>
        private void AddHeaders(string ReportName)
        {
            // The content type is text/html and the status is 200 OK even when the reply is an
            // error message, so callers have to read the returned text to learn the outcome.
            WebOperationContext.Current.OutgoingResponse.Headers.Add("Cache-Control", "no-cache");
            WebOperationContext.Current.OutgoingResponse.Headers.Add("Pragma", "no-cache");
            System.ServiceModel.Web.OutgoingWebResponseContext Response = System.ServiceModel.Web.WebOperationContext.Current.OutgoingResponse;
            Response.Headers.Add(HttpResponseHeader.CacheControl, "public");
            Response.ContentType = "text/html";
            Response.StatusCode = HttpStatusCode.OK;
        }

        /// <summary>
        /// IsValidToAddOrder
        /// </summary>
        /// <param name="param">string</param>
        /// <returns>string</returns>
        private string IsValidToAddOrder(string param)
        {
            string[] orderFields = param.Split('^');

            // The count is checked before any index is read. A value containing an extra caret, or
            // a missing field, gives Invalid Parameter.
            if (!orderFields.Length.Equals(9))
            {
                return "Invalid Parameter";
            }

            string Exchange = orderFields[0].Trim().ToUpper();
            string ScripCode = orderFields[1].Trim();
            string BuySell = orderFields[2].Trim().ToUpper();;
            // These conversions run before the field checks below. A non-numeric price, trigger or
            // quantity throws out of this method instead of returning a message, and the caller's
            // catch replies with "Exception : " and the parse error.
            double Price = Convert.ToDouble(orderFields[3]);
            double TriggerPrice = Convert.ToDouble(orderFields[4]);
            int Quantity = Convert.ToInt32(orderFields[5]);
            string ClientCode = orderFields[6].Trim();
            string TradingAccount = orderFields[7].Trim();
            string Validity = orderFields[8].Trim();

            // Exchange is compared after upper-casing, so "nse" passes; only the nine listed codes
            // are accepted.
            if (!Exchange.Equals("NSE") && !Exchange.Equals("BSE") && !Exchange.Equals("FONSE") && !Exchange.Equals("FOBSE") && !Exchange.Equals("CDNSE") && !Exchange.Equals("CDBSE") && !Exchange.Equals("MCX") && !Exchange.Equals("MCSX") && !Exchange.Equals("NCDEX"))
            {
                return "Invalid Exchange";
            }

            // The checks run in this order and the first failure is returned, so a request with
            // both a bad exchange and a zero quantity reports only Invalid Exchange. Price and
            // trigger price are not range-checked.
            if (string.IsNullOrEmpty(ScripCode))
            {
                return "Invalid Scrip Code";
            }

            if (!BuySell.Equals("BUY") && !BuySell.Equals("SELL"))
            {
                return "Invalid BuySell Flag";
            }

            // Zero and negative quantities are rejected; a zero price is allowed and later gives
            // MO.
            if (Quantity <= 0)
            {
                return "Invalid Quantity";
            }

            if (string.IsNullOrEmpty(ClientCode))
            {
                return "Invalid Client Code";
            }

            if (string.IsNullOrEmpty(TradingAccount))
            {
                return "Invalid Trading Account";
            }

            if (string.IsNullOrEmpty(Validity))
            {
                return "Invalid Validity";
            }

            // An empty string means the request is valid; callers test the result with
            // IsNullOrEmpty.
            return string.Empty;
        }

        /// <summary>
        /// InsertOrderLog
        /// </summary>
        /// <param name="Exchange">string</param>
        /// <param name="ScripCode">string</param>
        /// <param name="BuySell">string</param>
        /// <param name="OrderCategory">string</param>
        /// <param name="Price">double</param>
        /// <param name="TriggerPrice">double</param>
        /// <param name="Quantity">int</param>
        /// <param name="ClientCode">string</param>
        /// <param name="TradingAccount">string</param>
        /// <param name="Validity">string</param>
        /// <param name="Remarks">string</param>
        /// <returns>DataTable</returns>
        private DataTable InsertOrderLog(string Exchange, string ScripCode, string BuySell, string OrderCategory,
                                          double Price, double TriggerPrice, int Quantity, string ClientCode, string TradingAccount,
                                          string Validity, string Remarks)
        {
            // A new data-access object is made for each call and disposed in finally, also when
            // the insert throws. In that case the exception reaches the caller's catch and nothing
            // is returned.
            DataTable dtExternalOrderRequestLogs = new DataTable();
            ATControllerDAL atControllerDAL = new ATControllerDAL();
            try
            {
                dtExternalOrderRequestLogs = atControllerDAL.InsertExternalOrderRequestLog(Exchange, ScripCode, BuySell, OrderCategory, Price, TriggerPrice, Quantity, ClientCode, TradingAccount, Validity, Remarks);
            }
            finally
            {
                atControllerDAL.Dispose();
            }
            return dtExternalOrderRequestLogs;       
        }

        /// <summary>
        /// InsertOrderLogRemarksOnly
        /// </summary>
        /// <param name="Remarks">string</param>
        /// <returns>DataTable</returns>
        private DataTable InsertOrderLogRemarksOnly(string Remarks)
        {
            // Every order field is blank or zero, so a rejection row holds only the remark.
            return InsertOrderLog("", "", "", "", 0, 0, 0, "", "", "", Remarks);
        }
        #endregion
    }
}
