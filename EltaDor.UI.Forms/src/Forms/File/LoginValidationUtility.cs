/*
 * Sends account checks and updates for a client to a remote trading service: OTP validation and
 * regeneration, terms acceptance, security questions and answers, portfolio and income ranges,
 * running-account details and user properties. Most methods follow the same steps. They build a
 * small string dictionary, serialize it to JSON with JavaScriptSerializer, and pass it to a
 * WebRequestProcessor along with a relative service path, the verb POST, an operation name and a
 * category. They then read the decoded reply from FetchedData. UpdateRunningAccountInfo instead
 * builds a full URL with the payload in its query string and parses the raw response text itself.
 * The only shared state is a constant log prefix, and every request method catches all exceptions,
 * shows a fixed message, logs it, and returns false, null or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using System.Web.Script.Serialization;
using EltaDor.Utility.Logging;
using System.IO;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// Holds no per-request state, only the log prefix field, so one instance can be reused for any
    /// number of calls in any order.
    /// </summary>
    class LoginValidationUtility
    {
         /// <summary>
        /// Variable to display message on console
        /// </summary>
        private string strMessageString = "EltaDor.UI.Forms.File.LoginValidationUtility.";

         /// <summary>
         /// Nothing to set up; the log prefix comes from its field initializer.
         /// </summary>
         public LoginValidationUtility()
        {
           
        }

         /// <summary>
         /// Verify is OTP is correct
         /// </summary>
         /// <param name="ClientCode"></param>
         /// <param name="OTPPassword"></param>
         /// <returns></returns>
         public bool isValidOTP(string ClientCode, string OTPPassword)
         {
             Dictionary<string, string> oPARAMETERS;
             JavaScriptSerializer oJavaScriptSerializer;
             string sSerializeparam;

             string sDataCenterUrl;
             WebRequestProcessor oWebRequestProcessor;
             Dictionary<string, object> oData;
             string strMessage;

             try
             {
                 // Both ClientCode and OTPPassword are trimmed before sending, so surrounding
                 // spaces typed by the user never reach the service. A null for either throws at
                 // Trim and ends in the catch block with the generic message. Source is read from
                 // configuration, not from the caller.
                 oPARAMETERS = new Dictionary<string, string>();
                 oPARAMETERS.Add("LoginId", ClientCode.Trim());
                 oPARAMETERS.Add("Source", ConfigurationService.getTradingSource());
                 oPARAMETERS.Add("OTPassword", OTPPassword.Trim());
                 oJavaScriptSerializer = new JavaScriptSerializer();
                 sSerializeparam = oJavaScriptSerializer.Serialize(oPARAMETERS);
                 sDataCenterUrl = "/TradingAPI/Services.ProcessRequest";
                 // The processor gets the relative path, the verb, the JSON body, the operation
                 // name ValidateOTP and the category OTP. When FetchedData is null, the method
                 // falls through to return false without showing anything.
                 oWebRequestProcessor = new WebRequestProcessor(sDataCenterUrl, "POST", sSerializeparam, "ValidateOTP", "OTP");
                 oData = oWebRequestProcessor.FetchedData;
                 if (oData != null)
                 {
                     // Success is judged by the Message text rather than by ErrorCode, compared
                     // after ToUpper so "Success" and "success" both pass. A reply with no Message
                     // key makes the indexer throw, which lands in the catch.
                     if (oData["Message"].ToString().ToUpper().Equals("SUCCESS"))
                     {
                         return true;
                     }
                     else
                     {
                         // The service text is shown with a leading "Message, " removed, so
                         // "Message, Invalid OTP" is displayed as "Invalid OTP". The method still
                         // returns false afterwards.
                         CommonUtility.ShowMessage(oData["Message"].ToString().Replace("Message, ", ""), "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                     }
                 }
                 return false;
             }
             catch (Exception exp)
             {
                 // Any failure, whether network, parsing or a missing key, shows this fixed text.
                 // It is logged with the class prefix, the method name and the client code; the
                 // OTP itself is left out of the log entry.
                 strMessage = "Unable to validate OTP.  Please contact to admin.";
                 MessageBoxEx.Show(strMessage, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information, 10000);
                 ErrorLogger.HandleError(strMessage + "  " + strMessageString + "isValidOTP() ClientCode=" + ClientCode + " ", exp, "");
             }
             return false;
         }

         /// <summary>
         /// Regenerate OTP
         /// </summary>
         /// <param name="LoginId"></param>
         /// <param name="RequestedBy"></param>
         /// <param name="Source"></param>
         /// <param name="GenerateFlag"></param>
         /// <returns></returns>
         public bool RegenerateOTP(string LoginId, string RequestedBy, string Source, string GenerateFlag)
         {
             Dictionary<string, string> oPARAMETERS;
             JavaScriptSerializer oJavaScriptSerializer;
             string sSerializeparam;

             string sDataCenterUrl;
             WebRequestProcessor oWebRequestProcessor;
             Dictionary<string, object> oData;
             string strMessage;

             try
             {
                 // Unlike isValidOTP, none of the four arguments is trimmed, and Source comes from
                 // the caller rather than configuration. A null argument is stored in the
                 // dictionary and serialized as JSON null instead of throwing.
                 oPARAMETERS = new Dictionary<string, string>();
                 oPARAMETERS.Add("LoginId", LoginId);
                 oPARAMETERS.Add("RequestedBy", RequestedBy);
                 oPARAMETERS.Add("Source", Source);
                 oPARAMETERS.Add("GenerateFlag", GenerateFlag);
                 oJavaScriptSerializer = new JavaScriptSerializer();
                 sSerializeparam = oJavaScriptSerializer.Serialize(oPARAMETERS);
                 sDataCenterUrl = "/TradingAPI/Services.ProcessRequest";
                 // Same transport as OTP validation, but with the operation name GenerateOTP.
                 oWebRequestProcessor = new WebRequestProcessor(sDataCenterUrl, "POST", sSerializeparam, "GenerateOTP", "OTP");
                 oData = oWebRequestProcessor.FetchedData;
                 if (oData != null)
                 {
                     // Here success means ErrorCode equals "0" after trimming, so " 0" passes but
                     // "00" does not. Any other code shows the service Message with the same
                     // prefix stripping as isValidOTP and returns false.
                     if (oData["ErrorCode"].ToString().Trim().Equals("0"))
                     {
                         return true;
                     }
                     else
                     {
                         CommonUtility.ShowMessage(oData["Message"].ToString().Replace("Message, ", ""), "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                     }
                 }
                 return false;
             }
             catch (Exception exp)
             {
                 strMessage = "Unable to regenerate OTP.  Please contact to admin.";
                 MessageBoxEx.Show(strMessage, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information, 10000);
                 // LoginId is written to the log under the label ClientCode, matching the other
                 // methods' log format.
                 ErrorLogger.HandleError(strMessage + "  " + strMessageString + "RegenerateOTP() ClientCode=" + LoginId + " ", exp, "");
             }
             return false;
         }

         /// <summary>
         /// Determine is client already accept Terms and Condition
         /// </summary>
         /// <param name="ClientCode"></param>
         /// <returns></returns>
         public string ValidateClientAcceptedTerms(string ClientCode)
         {
             Dictionary<string, string> oPARAMETERS;
             JavaScriptSerializer oJavaScriptSerializer;
             string sSerializeparam;

             string sDataCenterUrl;
             WebRequestProcessor oWebRequestProcessor;
             Dictionary<string, object> oData;
             string strMessage;

             try
             {
                 oPARAMETERS = new Dictionary<string, string>();
                 // Only the trimmed client code is sent; a null ClientCode throws at Trim and ends
                 // in the catch.
                 oPARAMETERS.Add("LoginId", ClientCode.Trim());
                 oJavaScriptSerializer = new JavaScriptSerializer();
                 sSerializeparam = oJavaScriptSerializer.Serialize(oPARAMETERS);
                 sDataCenterUrl = "/TradingAPI/Services.ProcessRequest";
                 oWebRequestProcessor = new WebRequestProcessor(sDataCenterUrl, "POST", sSerializeparam, "ValidateClientAcceptedTerms", "ClientAcceptedTerms");
                 oData = oWebRequestProcessor.FetchedData;
                 if (oData != null)
                 {
                     // The raw ErrorCode is returned untrimmed and uninterpreted, so the caller
                     // decides what each code means. No message is shown for any code here.
                     return oData["ErrorCode"].ToString();
                 }
                // A null reply and an exception both produce an empty string, so the return value
                // alone cannot tell them apart.
                return "";
             }
             catch (Exception exp)
             {
                 strMessage = "Unable to validate Terms and Condition.  Please contact to admin.";
                 MessageBoxEx.Show(strMessage, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information, 10000);
                 ErrorLogger.HandleError(strMessage + "  " + strMessageString + "ValidateClientAcceptedTerms() ClientCode=" + ClientCode + " ", exp, "");
             }
             return "";
         }
         /// <summary>
         /// Get Client Security Questions
         /// </summary>
         /// <param name="ClientCode"></param>
         /// <returns></returns>
         public List<KeyValuePair<string, string>> GetSecurityQuestions(string ClientCode)
         {
             Dictionary<string, string> oPARAMETERS;
             JavaScriptSerializer oJavaScriptSerializer;
             string sSerializeparam;

             string sDataCenterUrl;
             WebRequestProcessor oWebRequestProcessor;
             Dictionary<string, object> oData;
             List<KeyValuePair<string, string>> questionColl;
             JavaScriptSerializer DecodeReport;
             List<object> reportList;
             
             string strMessage;

             try
             {
                 oPARAMETERS = new Dictionary<string, string>();
                 // The client code goes under the key ClientCode, not LoginId as elsewhere. It is
                 // sent with the report name OTPQuestion as a DownloadReport request in the Report
                 // category.
                 oPARAMETERS.Add("ClientCode", ClientCode.Trim());
                 oPARAMETERS.Add("ReportName", "OTPQuestion");
                 oJavaScriptSerializer = new JavaScriptSerializer();
                 sSerializeparam = oJavaScriptSerializer.Serialize(oPARAMETERS);
                 sDataCenterUrl = "/TradingAPI/Services.ProcessRequest";
                 oWebRequestProcessor = new WebRequestProcessor(sDataCenterUrl, "POST", sSerializeparam, "DownloadReport", "Report");
                 oData = oWebRequestProcessor.FetchedData;
                 // The list is created before the checks but only returned when at least one row
                 // was read. A null reply, a non-zero ErrorCode, or a null or empty table all
                 // return null rather than an empty list.
                 questionColl = new List<KeyValuePair<string, string>>();
                 if (oData != null)
                 {
                     if (oData["ErrorCode"].ToString().Trim().Equals("0"))
                     {
                         DecodeReport = new JavaScriptSerializer();
                         // reportTable carries a JSON array as text, so it is deserialized a
                         // second time. JavaScriptSerializer turns each JSON object in that array
                         // into a Dictionary<string, object>.
                         reportList = DecodeReport.Deserialize<List<object>>(oData["reportTable"].ToString());
                         if (reportList != null && reportList.Count > 0)
                         {
                             // Every element is cast to a dictionary, so a row that is not a JSON
                             // object throws InvalidCastException. A row without ID or Question
                             // throws KeyNotFoundException. Either failure discards the partial
                             // list and reaches the catch. Pairs keep table order: rows with ID 3
                             // then 7 give ("3", its question) then ("7", its question).
                             foreach (Dictionary<string, object> security in reportList)
                             {
                                 string sID = security["ID"].ToString();
                                 string sQuestion = security["Question"].ToString();
                                 questionColl.Add(new KeyValuePair<string, string>(sID, sQuestion));
                             }
                             return questionColl;
                         }
                     }
                 }
                 return null;
             }
             catch (Exception exp)
             {
                 strMessage = "Unable to get security questions.  Please contact to admin.";
                 MessageBoxEx.Show(strMessage, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information, 10000);
                 ErrorLogger.HandleError(strMessage + "  " + strMessageString + "GetSecurityQuestions() ClientCode=" + ClientCode + " ", exp, "");
             }
             return null;
         }
         /// <summary>
         /// Validate ClientCode and Security Answers
         /// </summary>
         /// <param name="ClientCode"></param>
         /// <param name="IdList"></param>
         /// <param name="AnswerList"></param>
         /// <returns></returns>
         public bool ValidateSecurityAnswer(string ClientCode, string IdList, string AnswerList)
         {
             Dictionary<string, string> oPARAMETERS;
             JavaScriptSerializer oJavaScriptSerializer;
             string sSerializeparam;

             string sDataCenterUrl;
             WebRequestProcessor oWebRequestProcessor;
             Dictionary<string, object> oData;
             string strMessage;

             try
             {
                 // Nothing is sent when either list is null or empty; the method then returns
                 // false with no message. The lists are forwarded exactly as given, so their
                 // format is set by the caller. ClientCode is not checked here and a null one
                 // throws at Trim.
                 if (!String.IsNullOrEmpty(IdList) && !String.IsNullOrEmpty(AnswerList))
                 {
                     oPARAMETERS = new Dictionary<string, string>();
                     oPARAMETERS.Add("LoginId", ClientCode.Trim());
                     oPARAMETERS.Add("IDList", IdList);
                     oPARAMETERS.Add("AnswerList", AnswerList);
                     oJavaScriptSerializer = new JavaScriptSerializer();
                     sSerializeparam = oJavaScriptSerializer.Serialize(oPARAMETERS);
                     sDataCenterUrl = "/TradingAPI/Services.ProcessRequest";
                     // Posted as ValidateOTPAnswer in the OTP category, the same category as the
                     // OTP methods.
                     oWebRequestProcessor = new WebRequestProcessor(sDataCenterUrl, "POST", sSerializeparam, "ValidateOTPAnswer", "OTP");
                     oData = oWebRequestProcessor.FetchedData;
                     if (oData != null)
                     {
                         // Only ErrorCode "0" counts as a correct set of answers. Any other code,
                         // or a null reply, falls through to return false silently, unlike the OTP
                         // methods, which show the service message.
                         if (oData["ErrorCode"].ToString().Trim().Equals("0"))
                         {
                             return true;
                         }                       
                     }
                 }
             }
             catch (Exception exp)
             {
                 strMessage = "Unable to validate security answers.  Please contact to admin.";
                 MessageBoxEx.Show(strMessage, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information, 10000);
                 // The log entry includes the question ID list but not the answers.
                 ErrorLogger.HandleError(strMessage + "  " + strMessageString + "ValidateSecurityAnswer() ClientCode=" + ClientCode + " QuestIdList=" + IdList + " ", exp, "");
             }
             return false;
         }

         /// <summary>
         /// Update Terms and Condition for client
         /// </summary>
         /// <param name="ClientCode"></param>
         /// <param name="AccountType"></param>
         /// <returns></returns>
         public bool UpdateTermsAndCondition(string ClientCode, string AccountType)
         {
             Dictionary<string, string> oPARAMETERS;
             JavaScriptSerializer oJavaScriptSerializer;
             string sSerializeparam;

             string sDataCenterUrl;
             WebRequestProcessor oWebRequestProcessor;
             Dictionary<string, object> oData;
             string strMessage;

             try
             {
                 // Both arguments must be non-empty before anything is sent; otherwise false is
                 // returned with no message. ClientCode is trimmed but AccountType is sent as
                 // given.
                 if (!String.IsNullOrEmpty(ClientCode) && !String.IsNullOrEmpty(AccountType))
                 {
                     oPARAMETERS = new Dictionary<string, string>();
                     oPARAMETERS.Add("LoginId", ClientCode.Trim());
                     oPARAMETERS.Add("AccountType", AccountType);
                     oJavaScriptSerializer = new JavaScriptSerializer();
                     sSerializeparam = oJavaScriptSerializer.Serialize(oPARAMETERS);
                     sDataCenterUrl = "/TradingAPI/Services.ProcessRequest";
                     // Uses the ClientAcceptedTerms category, like the lookup in
                     // ValidateClientAcceptedTerms, but with the update operation name.
                     oWebRequestProcessor = new WebRequestProcessor(sDataCenterUrl, "POST", sSerializeparam, "UpdateClientAcceptedTerms", "ClientAcceptedTerms");
                     oData = oWebRequestProcessor.FetchedData;
                     if (oData != null)
                     {
                         // A non-zero code or a null reply returns false without showing the
                         // service message.
                         if (oData["ErrorCode"].ToString().Trim().Equals("0"))
                         {
                             return true;
                         }                        
                     }
                 }
             }
             catch (Exception exp)
             {
                 strMessage = "Unable to update Terms and Condition.  Please contact to admin.";
                 MessageBoxEx.Show(strMessage, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information, 10000);
                 ErrorLogger.HandleError(strMessage + "  " + strMessageString + "UpdateTermsAndCondition() ClientCode=" + ClientCode + " AccountType=" + AccountType + " ", exp, "");
             }
             return false;
         }
         /// <summary>
         /// Get portfolio range information for Client
         /// </summary>
         /// <param name="ClientCode"></param>
         /// <param name="SessionNo"></param>
         /// <returns></returns>
         public List<string> GetPortfolioRange(string ClientCode, string SessionNo)
         {
             Dictionary<string, string> oPARAMETERS;
             JavaScriptSerializer oJavaScriptSerializer;
             string sSerializeparam;

             string sDataCenterUrl;
             WebRequestProcessor oWebRequestProcessor;
             Dictionary<string, object> oData;
             List<string> questionColl;
             List<object> reportList;

             string strMessage;

             try
             {
                 // Sends the trimmed client code, the report name PortfolioRange and the untrimmed
                 // session number as a DownloadReport request.
                 oPARAMETERS = new Dictionary<string, string>();
                 oPARAMETERS.Add("LoginId", ClientCode.Trim());
                 oPARAMETERS.Add("ReportName", "PortfolioRange");
                 oPARAMETERS.Add("SessionNo", SessionNo);
                 oJavaScriptSerializer = new JavaScriptSerializer();
                 sSerializeparam = oJavaScriptSerializer.Serialize(oPARAMETERS);
                 sDataCenterUrl = "/TradingAPI/Services.ProcessRequest";
                 oWebRequestProcessor = new WebRequestProcessor(sDataCenterUrl, "POST", sSerializeparam, "DownloadReport", "Report");
                 oData = oWebRequestProcessor.FetchedData;
                 // questionColl collects range rows here. As in GetSecurityQuestions, null is
                 // returned for a null reply, a non-zero ErrorCode or an empty table.
                 questionColl = new List<string>();
                 if (oData != null)
                 {
                     if (oData["ErrorCode"].ToString().Trim().Equals("0"))
                     {
                         // The serializer that built the request body is reused to decode the
                         // embedded reportTable text.
                         reportList = oJavaScriptSerializer.Deserialize<List<object>>(oData["reportTable"].ToString());
                         if (reportList != null && reportList.Count > 0)
                         {
                             // Each row becomes one string of IDE and Range joined by a pipe, so
                             // IDE "2" with Range "10-20" gives "2|10-20". A row missing either
                             // key throws and the whole call ends in the catch.
                             foreach (Dictionary<string, object> security in reportList)
                             {
                                 string sIde = security["IDE"].ToString();
                                 string sRange = security["Range"].ToString();
                                 questionColl.Add(sIde + "|" + sRange);
                             }
                             return questionColl;
                         }
                     }
                 }
                 return null;
             }
             catch (Exception exp)
             {
                 strMessage = "Unable to get portfoio range information.  Please contact to admin.";
                 MessageBoxEx.Show(strMessage, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information, 10000);
                 ErrorLogger.HandleError(strMessage + "  " + strMessageString + "GetPortfolioRange() ClientCode=" + ClientCode + " ", exp, "");
             }
             return null;
         }
         /// <summary>
         /// Get Income Range for client
         /// </summary>
         /// <param name="ClientCode"></param>
         /// <param name="SessionNo"></param>
         /// <returns></returns>
         public List<string> GetIncomeRange(string ClientCode, string SessionNo)
         {
             Dictionary<string, string> oPARAMETERS;
             JavaScriptSerializer oJavaScriptSerializer;
             string sSerializeparam;

             string sDataCenterUrl;
             WebRequestProcessor oWebRequestProcessor;
             Dictionary<string, object> oData;
             List<string> questionColl;
             List<object> reportList;

             string strMessage;

             try
             {
                 // Mirrors GetPortfolioRange step for step. Only the report name IncomeRange and
                 // the log text differ, so any change to the row format has to be made in both
                 // methods.
                 oPARAMETERS = new Dictionary<string, string>();
                 oPARAMETERS.Add("LoginId", ClientCode.Trim());
                 oPARAMETERS.Add("ReportName", "IncomeRange");
                 oPARAMETERS.Add("SessionNo", SessionNo);
                 oJavaScriptSerializer = new JavaScriptSerializer();
                 sSerializeparam = oJavaScriptSerializer.Serialize(oPARAMETERS);
                 sDataCenterUrl = "/TradingAPI/Services.ProcessRequest";
                 oWebRequestProcessor = new WebRequestProcessor(sDataCenterUrl, "POST", sSerializeparam, "DownloadReport", "Report");
                 oData = oWebRequestProcessor.FetchedData;
                 questionColl = new List<string>();
                 if (oData != null)
                 {
                     if (oData["ErrorCode"].ToString().Trim().Equals("0"))
                     {
                         reportList = oJavaScriptSerializer.Deserialize<List<object>>(oData["reportTable"].ToString());
                         if (reportList != null && reportList.Count > 0)
                         {
                             foreach (Dictionary<string, object> security in reportList)
                             {
                                 string sIde = security["IDE"].ToString();
                                 string sRange = security["Range"].ToString();
                                 // Same pipe-joined row format as the portfolio ranges: IDE "1"
                                 // with Range "5-10" yields "1|5-10".
                                 questionColl.Add(sIde + "|" + sRange);
                             }
                             return questionColl;
                         }
                     }
                 }
                 return null;
             }
             catch (Exception exp)
             {
                 strMessage = "Unable to get income range information.  Please contact to admin.";
                 MessageBoxEx.Show(strMessage, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information, 10000);
                 ErrorLogger.HandleError(strMessage + "  " + strMessageString + "GetIncomeRange() ClientCode=" + ClientCode + " ", exp, "");
             }
             return null;
         }
         /// <summary>
         /// Insert Running Account Information for client
         /// </summary>
         /// <param name="ClientCode"></param>
         /// <param name="SessionNo"></param>
         /// <param name="PortfolioValue"></param>
         /// <param name="IncomeRange"></param>
         public bool UpdateRunningAccountInfo(string ClientCode, string SessionNo, string PortfolioValue, string IncomeRange)
         {
             string sClientName, sSource;
             string strFetchUrl;
             WebRequestProcessor objWebProcessor;
             string strData;
             JavaScriptSerializer DecodeDataCenter;
             Dictionary<string, string> dictDataCenter;

             string strMessage;
             try
             {
                 // The client name is always sent empty, and Source is the fixed literal 7 rather
                 // than a value from configuration or the caller.
                 sClientName = "";
                 sSource = "7";

                 // The payload is written by hand into the query string of a full URL built from
                 // APIServerDetail. SessionNo and ClientCode are quoted, while PortfolioValue,
                 // IncomeRange and Source are inserted bare, so they must be numeric text to form
                 // valid JSON. For example, SessionNo "12", ClientCode "C1", PortfolioValue "3"
                 // and IncomeRange "2" give
                 // RACInfoObject={"SessionNo":"12","ClientCode":"C1","ClientName":"","PortfolioValue":3,"IncomeRange":2,"Source":7}.
                 strFetchUrl = ConfigurationService.APIServerDetail + "/TradingAPI/Services.UpdateRunningAccountInfo?RACInfoObject={\"SessionNo\":\"" + SessionNo + "\",\"ClientCode\":\"" + ClientCode + "\",\"ClientName\":\"" + sClientName + "\",\"PortfolioValue\":" + PortfolioValue + ",\"IncomeRange\":" + IncomeRange + ",\"Source\":" + sSource + "}";
                 objWebProcessor = new WebRequestProcessor(strFetchUrl);
                 // This path uses the single-argument WebRequestProcessor and GetResponse and
                 // parses the returned text itself, instead of reading FetchedData.
                 strData = objWebProcessor.GetResponse();
                 objWebProcessor = null;
                 DecodeDataCenter = new JavaScriptSerializer();
                 // The reply is decoded as a string-to-string dictionary. A reply without an
                 // ErrorCode key throws, and the failure is reported through the catch.
                 dictDataCenter = DecodeDataCenter.Deserialize<Dictionary<string, string>>(strData);

                 if (dictDataCenter != null)
                 {
                     // Only ErrorCode "0" after trimming returns true; any other code returns
                     // false with no message shown.
                     if (dictDataCenter["ErrorCode"].ToString().Trim().Equals("0"))
                     {
                         return true;
                     }
                     
                 }
                 return false;
             }
             catch (Exception exp)
             {
                 strMessage = "Unable to update account information.  Please contact to admin.";
                 MessageBoxEx.Show(strMessage, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information, 10000);
                 ErrorLogger.HandleError(strMessage + "  " + strMessageString + "UpdateRunningAccountInfo() ClientCode=" + ClientCode + " ", exp, "");
             }
             return false;
         }

	        /// <summary>
		/// Return Client Information from the user properties
		/// </summary>
		/// <param name="ClientCode"></param>
		/// <returns></returns>
        public Dictionary<string, string> GetClientInformation(string ClientCode)
		{
            Dictionary<string, string> gatheredDictionary, parameters;
            JavaScriptSerializer oJavaScriptSerializer;
            string sSerializeparam;
            string sDataCenterUrl;
            WebRequestProcessor oWebRequestProcessor;
            Dictionary<string, object> oData;
            string[] dataParts;
            JavaScriptSerializer DecodeData;
            Dictionary<string, string> dictData;
            JavaScriptSerializer DecodeData1;
            Dictionary<string, string> dictData1;

            string strMessage;

            try
			{
                // gatheredDictionary merges the properties from both parts of the reply.
                // parameters carries the trimmed user id plus Source and SessionNo, which are read
                // from the current dealer information rather than passed in.
                gatheredDictionary = new Dictionary<string, string>();
                parameters = new Dictionary<string, string>();
                parameters.Add("UserId", ClientCode.Trim());
                parameters.Add("Source", EltaDorApplication.DealerInfo.Source);
                parameters.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);

                oJavaScriptSerializer = new JavaScriptSerializer();
                sSerializeparam = oJavaScriptSerializer.Serialize(parameters);
                // This request goes to the FeedAPI path instead of TradingAPI, as the
                // GetUserProperties operation in the Others category.
                sDataCenterUrl = "/FeedAPI/Services.ProcessRequest";
               
                oWebRequestProcessor = new WebRequestProcessor(sDataCenterUrl, "POST", sSerializeparam, "GetUserProperties", "Others");
                oData = oWebRequestProcessor.FetchedData;
                if (oData != null)
                {
                    if (oData["ErrorCode"].ToString().Trim().Equals("0"))
                    {
                        // data is text holding two bracketed JSON objects, and splitting on "],["
                        // separates them. For example, "[[{"A":"1"}],[{"A":"2","B":"3"}]]" splits
                        // into "[[{"A":"1"}" and "{"A":"2","B":"3"}]]", and removing "[[" from the
                        // first leaves a bare object. Fewer than two parts makes dataParts[1]
                        // throw; parts after the second are ignored.
                        dataParts = oData["data"].ToString().Split(new string[] { "],[" }, StringSplitOptions.None);

                        DecodeData = new JavaScriptSerializer();
                        dictData = DecodeData.Deserialize<Dictionary<string, string>>(dataParts[0].Replace("[[", ""));
                        foreach (string key in dictData.Keys)
                        {
                            // Keys already present are skipped, so when a key appears in both
                            // parts the first part's value wins. In the example above, A stays "1"
                            // and B "3" is added from the second part.
                            if (!gatheredDictionary.ContainsKey(key))
                            {
                                gatheredDictionary.Add(key, dictData[key]);
                            }
                        }

                        DecodeData1 = new JavaScriptSerializer();
                        // The trailing marker removed here is "]]", so this only yields a bare
                        // object when the payload ends in exactly that text; any other ending
                        // leaves stray brackets and deserialization throws.
                        dictData1 = DecodeData1.Deserialize<Dictionary<string, string>>(dataParts[1].Replace("]]", ""));
                        foreach (string key in dictData1.Keys)
                        {
                            // The same first-wins rule applies, so the second part only
                            // contributes keys that the first part lacked.
                            if (!gatheredDictionary.ContainsKey(key))
                            {
                                gatheredDictionary.Add(key, dictData1[key]);
                            }
                        }

                        // The merged dictionary is returned even if both parts were empty objects.
                        // Null means a null reply, a non-zero ErrorCode or an exception.
                        return gatheredDictionary;
                    }
                }
                return null;
            }
			catch (Exception exp)
			{
                strMessage = "Unable to get client information.  Please contact to admin.";
                MessageBoxEx.Show(strMessage, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information, 10000);
                ErrorLogger.HandleError(strMessage + "  " + strMessageString + "GetClientInformation() ClientCode=" + ClientCode + " ", exp, "");
			}
			return null;
		}
    }
}
