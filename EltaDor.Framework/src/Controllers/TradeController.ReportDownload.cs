/*
 * Empties local report tables and starts report downloads when a trader logs in, and again when a
 * dynamic dealer picks an active client. StartReportDownload works in a fixed order. It first
 * decides which tables to empty, using the user ID on the first line of today's or yesterday's
 * LoggedIn log file and then the download mode. Next it records each expected report as a key in
 * RptExtenedProp, broadcasts one request message per key through the main form controller, and
 * asks the application controller for each report. StartReportDownloadForActiveDealer repeats this
 * for a smaller report set after clearing RptExtenedProp, and GetReportOnClientType turns flagged
 * RptListFA entries into requests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static EltaDor.Utility.Enums;
using EltaDor.Utility;
using EltaDor.Framework.Controllers;
using EltaDor.DAL;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Interfaces;

namespace EltaDor.Framework.Controllers
{
    public partial class TradeController : ITradeController,ITradeMessageView
    {
        /// <summary>
        /// The steps run in this order: register scrip-master keys, empty tables based on the login
        /// log file, empty more tables for RL download modes, register report keys, broadcast a
        /// message per key, refresh scrip masters, then request reports. The key registration and
        /// the report requests follow the same chains of conditions, so changing one chain usually
        /// needs the matching change in the other.
        /// </summary>
        public void StartReportDownload()
        {
            // An exception from a file read, a truncation, a dictionary Add or a request lands in
            // the catch, which logs it and skips every later step; tables emptied before the
            // failure stay empty.
            try
            {
                string reportName = "";
                // IsDownloadScripMaster is read through the application's TradeController rather
                // than this instance, and the same flag is checked again before the scrip-master
                // tables are emptied and requested further down.
                if (EltaDorApplication.TradeController.IsDownloadScripMaster)
                {
                    // Each exchange gives a key made of its name followed by ScripMaster, so "NSE"
                    // gives "NSEScripMaster"; an exchange listed twice would make the second Add
                    // throw.
                    foreach (string Exchange in EltaDorApplication.DealerInfo.ExchangeList)
                    {
                        reportName = Exchange + "ScripMaster";
                        // Every entry added in this file starts as a fresh five-element array with
                        // the same starting values, so no two entries share an array.
                        RptExtenedProp.Add(reportName, new object[] { false, false, "", 0, "" });
                    }
                    // IndexMapping is registered with the scrip masters because it is requested
                    // inside the same scrip-master block further down.
                    RptExtenedProp.Add("IndexMapping", new object[] { false, false, "", 0, "" });
                }
                // The file name carries today's date in ddMMyyyy form, so a new name applies from
                // midnight; the Log folder is resolved against the process's current directory,
                // which may differ from the executable's folder.
                string strLogFileName = System.Environment.CurrentDirectory + "\\Log\\LoggedIn_" + System.DateTime.Now.ToString("ddMMyyyy") + ".Log";

                // if file already exist then 
                // check whether current user is same as previous logged in user or not
                // if same then do not reset the tables
                // if different then reset the tables
                if (System.IO.File.Exists(strLogFileName))
                {
                    string User;
                    // The using block closes the reader as soon as the first line is read, so the
                    // file is not held open while tables are emptied.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(strLogFileName))
                    {
                        User = sr.ReadLine();
                    }
                    // The first line of today's log file is taken as the previously logged-in user
                    // ID. The comparison is an ordinal, case-sensitive string match, so "abc" and
                    // "ABC" count as different users and clear the tables. An empty file makes
                    // ReadLine return null, which counts as a different user and clears the tables.
                    if (!EltaDorApplication.DealerInfo.UserID.Equals(User))
                    {
                        //Truncating the tables if the current user is different from the previous logged in User.
                        using (EltaDor.DAL.TradeReportsDAL objTruncate = new EltaDor.DAL.TradeReportsDAL())
                        {
                            // This list of trade, position, margin, holdings and log tables is
                            // repeated, with the same DealerClientMap condition, in two other
                            // branches below, so an edit here usually needs repeating there.
                            objTruncate.TruncateReport("NetPosition");
                            objTruncate.TruncateReport("MyNetPosition");
                            objTruncate.TruncateReport("Trade");
                            objTruncate.TruncateReport("OrderHistory");
                            // After trimming, only the exact text "7" keeps DealerClientMap: a
                            // source of " 7 " trims to "7" and keeps it, while "07" empties it.
                            if (!(ConfigurationService.getTradingSource().Trim().Equals("7")))
                            {
                                objTruncate.TruncateReport("DealerClientMap");
                            }
                            objTruncate.TruncateReport("ClientMargin");
                            objTruncate.TruncateReport("DPHoldingReport");
                            //If the user is RL, DPReport are asset will come. 
                            //So delete it
                            objTruncate.TruncateReport("ASSETREPORT");
                            objTruncate.TruncateReport("Obligation");
                            objTruncate.TruncateReport("MessageLog");
                            objTruncate.TruncateReport("TradeModifyLog");
                            objTruncate.TruncateReport("AlertLog");
                            objTruncate.TruncateReport("ProductConversionLog");
                            objTruncate.TruncateReport("EXCHANGEWISERISKVALIDATION");//For risk validation screen.

                            objTruncate.TruncateReport("ExternalOrderRequestLog");//For Order Request Screen.
                            objTruncate.TruncateReport("TradeRiskControlPriceAlert");//For Order Request Screen.
                        }
                    }
                }
                else if (!System.IO.File.Exists(strLogFileName))
                {

                    //Truncate the Stop loss tables
                    using (EltaDor.DAL.TradeReportsDAL objTruncate = new EltaDor.DAL.TradeReportsDAL())
                    {
                        // When today's file is absent, these three tables are emptied on every
                        // path, whoever logs in and before yesterday's file is examined.
                        objTruncate.TruncateReport("TRAILINGSTOPLOSS");
                        objTruncate.TruncateReport("SLICEORDER");
                        objTruncate.TruncateReport("ORDERSLICINGDETAILS");

                    }


                    // If file does not exist then check for yesterday's file
                    // if yesterday's file exist then check for previous logged in user
                    strLogFileName = System.Environment.CurrentDirectory + "\\Log\\LoggedIn_" + System.DateTime.Today.AddDays(-1).ToString("ddMMyyyy") + ".Log";
                    // Yesterday comes from DateTime.Today minus one day, so month and year
                    // boundaries are handled by date arithmetic before the name is formatted.
                    if (System.IO.File.Exists(strLogFileName))
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(strLogFileName);
                        // As with today's file, only the first line counts, and the null returned
                        // for an empty file never equals a user ID, so it is treated as a
                        // different user.
                        string User = sr.ReadLine();

                        // Unlike today's check, a matching user here still has tables emptied; the
                        // only difference from the mismatch list is that DealerClientMap is kept
                        // without looking at the trading source.
                        if (!EltaDorApplication.DealerInfo.UserID.Equals(User))
                        {
                            using (EltaDor.DAL.TradeReportsDAL objTruncate = new EltaDor.DAL.TradeReportsDAL())
                            {
                                objTruncate.TruncateReport("NetPosition");
                                objTruncate.TruncateReport("MyNetPosition");
                                objTruncate.TruncateReport("Trade");
                                objTruncate.TruncateReport("OrderHistory");
                                if (!(ConfigurationService.getTradingSource().Trim().Equals("7")))
                                {
                                    objTruncate.TruncateReport("DealerClientMap");
                                }
                                objTruncate.TruncateReport("ClientMargin");
                                objTruncate.TruncateReport("DPHoldingReport");
                                //If the user is RL, DPReport are asset will come. 
                                //So delete it
                                objTruncate.TruncateReport("ASSETREPORT");
                                objTruncate.TruncateReport("Obligation");
                                objTruncate.TruncateReport("MessageLog");
                                objTruncate.TruncateReport("TradeModifyLog");
                                objTruncate.TruncateReport("AlertLog");
                                objTruncate.TruncateReport("ProductConversionLog");
                                objTruncate.TruncateReport("EXCHANGEWISERISKVALIDATION");
                                objTruncate.TruncateReport("ExternalOrderRequestLog");
                                objTruncate.TruncateReport("TradeRiskControlPriceAlert");
                            }
                        }
                        else
                        {
                            // Same user as yesterday: reset the tables but keep the dealer client map
                            using (EltaDor.DAL.TradeReportsDAL objTruncate = new EltaDor.DAL.TradeReportsDAL())
                            {
                                objTruncate.TruncateReport("NetPosition");
                                objTruncate.TruncateReport("MyNetPosition");
                                objTruncate.TruncateReport("Trade");
                                objTruncate.TruncateReport("OrderHistory");
                                objTruncate.TruncateReport("ClientMargin");
                                objTruncate.TruncateReport("DPHoldingReport");
                                objTruncate.TruncateReport("ASSETREPORT");
                                objTruncate.TruncateReport("Obligation");
                                objTruncate.TruncateReport("MessageLog");
                                objTruncate.TruncateReport("TradeModifyLog");
                                objTruncate.TruncateReport("AlertLog");
                                objTruncate.TruncateReport("ProductConversionLog");
                                objTruncate.TruncateReport("EXCHANGEWISERISKVALIDATION");
                                objTruncate.TruncateReport("ExternalOrderRequestLog");
                                objTruncate.TruncateReport("TradeRiskControlPriceAlert");

                            }
                        }
                    }
                    else
                    {
                        // if yesterday's file also does not exist
                        // then that means based on the condition user has to logout for a day to re
                        // initialize the database
                        using (EltaDor.DAL.TradeReportsDAL objTruncate = new EltaDor.DAL.TradeReportsDAL())
                        {
                            // With no log file for today or yesterday, the full list is emptied,
                            // the same as for a user change, including the trading-source check on
                            // DealerClientMap.
                            objTruncate.TruncateReport("NetPosition");
                            objTruncate.TruncateReport("MyNetPosition");
                            objTruncate.TruncateReport("Trade");
                            objTruncate.TruncateReport("OrderHistory");
                            if (!(ConfigurationService.getTradingSource().Trim().Equals("7")))
                            {
                                objTruncate.TruncateReport("DealerClientMap");
                            }
                            objTruncate.TruncateReport("ClientMargin");
                            objTruncate.TruncateReport("DPHoldingReport");
                            //If the user is RL, DPReport are asset will come. 
                            //So delete it
                            objTruncate.TruncateReport("ASSETREPORT");
                            objTruncate.TruncateReport("Obligation");
                            objTruncate.TruncateReport("MessageLog");
                            objTruncate.TruncateReport("TradeModifyLog");
                            objTruncate.TruncateReport("AlertLog");
                            objTruncate.TruncateReport("ProductConversionLog");
                            objTruncate.TruncateReport("EXCHANGEWISERISKVALIDATION");
                            objTruncate.TruncateReport("ExternalOrderRequestLog");
                            objTruncate.TruncateReport("TradeRiskControlPriceAlert");
                        }
                    }
                }
                // This second pass applies only when ClientCall is exactly "RL" and runs after the
                // log-file pass, so a table can be emptied twice. For example, with today's file
                // naming the same user and an incremental RL login, the first pass empties nothing
                // and this pass empties OrderHistory, NetPosition, Trade and
                // EXCHANGEWISERISKVALIDATION.
                if (ConfigurationService.IsIncrementalDownload && EltaDorApplication.DealerInfo.ClientCall.Equals("RL"))
                {

                    //If incrementtal download of data is required then do not trucate all the tables.
                    //Just delete the netPositionReport and TradeReport tabels.
                    using (EltaDor.DAL.TradeReportsDAL objTruncate = new EltaDor.DAL.TradeReportsDAL())
                    {
                        objTruncate.TruncateReport("OrderHistory");
                        objTruncate.TruncateReport("NetPosition");
                        objTruncate.TruncateReport("Trade");
                        objTruncate.TruncateReport("EXCHANGEWISERISKVALIDATION");
                    }
                }
                else if (ConfigurationService.IsFullDownload && EltaDorApplication.DealerInfo.ClientCall.Equals("RL"))
                {
                    //If incrementtal download of data is not required then trucate all the tables.
                    using (EltaDor.DAL.TradeReportsDAL objTruncate = new EltaDor.DAL.TradeReportsDAL())
                    {
                        // A full RL download empties most report tables again, but MessageLog,
                        // AlertLog and ExternalOrderRequestLog are not emptied here, and
                        // TradeModifyLog is emptied only when AccRefCodeList contains
                        // "TRADEMODIFY".
                        objTruncate.TruncateReport("NetPosition");
                        objTruncate.TruncateReport("Trade");
                        if (!(ConfigurationService.getTradingSource().Trim().Equals("7")))
                        {
                            objTruncate.TruncateReport("DealerClientMap");
                        }
                        objTruncate.TruncateReport("ClientMargin");
                        objTruncate.TruncateReport("DPHoldingReport");
                        //If the user is RL, DPReport are asset will come. 
                        //So delete it
                        objTruncate.TruncateReport("ASSETREPORT");
                        objTruncate.TruncateReport("Obligation");
                        objTruncate.TruncateReport("OrderHistory");
                        if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("TRADEMODIFY"))
                        {
                            objTruncate.TruncateReport("TradeModifyLog");
                        }
                        //If Net Position Today has no data, the master-client data window of client with 
                        //net position today is not showing any data on first time login - delete it for every new login
                        objTruncate.TruncateReport("MyNetPosition");
                        objTruncate.TruncateReport("ProductConversionLog");
                        objTruncate.TruncateReport("EXCHANGEWISERISKVALIDATION");
                        objTruncate.TruncateReport("TradeRiskControlPriceAlert");
                    }
                }

                // Each RptExtenedProp.Add below throws if the key is already in the dictionary.
                // The scrip-master keys and "IndexMapping" were added at the top, and the
                // dictionary is never cleared in this method. Adding a report name twice, or
                // calling this method twice without clearing RptExtenedProp, makes the catch log
                // the error and end the download.
                if (ConfigurationService.IsIncrementalDownload && EltaDorApplication.DealerInfo.ClientCall.Equals("RL"))
                {
                    // In this RL incremental chain the ClientType "A" test comes before the
                    // IsDealer test, so a type-"A" client without all-clients data registers only
                    // the dealer map and risk keys even when IsDealer is false.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !(ConfigurationService.DynamicDealerAllClientsData))
                    {
                        // commit point-3
                        RptExtenedProp.Add("DealerClientMap", new object[] { false, false, "", 0, "" });
                        RptExtenedProp.Add("EXCHANGEWISERISKVALIDATION", new object[] { false, false, "", 0, "" });
                    }
                    else if (!IsDealer)
                    {
                        // commit point-4
                        RptExtenedProp.Add("OrderHistory", new object[] { false, false, "", 0, "" });
                        RptExtenedProp.Add("Trade", new object[] { false, false, "", 0, "" });
                        RptExtenedProp.Add("NetPosition", new object[] { false, false, "", 0, "" });
                        // NetPositionToday is registered only when HasNetPosition() equals "True";
                        // the same test guards the matching request further down, which keeps keys
                        // and requests in step.
                        if (ConfigurationService.HasNetPosition().Equals("True"))
                        {
                            RptExtenedProp.Add("NetPositionToday", new object[] { false, false, "", 0, "" });
                        }
                        RptExtenedProp.Add("EXCHANGEWISERISKVALIDATION", new object[] { false, false, "", 0, "" });
                    }
                    else
                    {
                        // commit point-5
                        RptExtenedProp.Add("DealerClientMap", new object[] { false, false, "", 0, "" });
                        RptExtenedProp.Add("OrderHistory", new object[] { false, false, "", 0, "" });
                        RptExtenedProp.Add("Trade", new object[] { false, false, "", 0, "" });
                        RptExtenedProp.Add("NetPosition", new object[] { false, false, "", 0, "" });
                        if (ConfigurationService.HasNetPosition().Equals("True"))
                        {
                            RptExtenedProp.Add("NetPositionToday", new object[] { false, false, "", 0, "" });
                        }
                        RptExtenedProp.Add("EXCHANGEWISERISKVALIDATION", new object[] { false, false, "", 0, "" });
                    }
                }
                else if (ConfigurationService.IsNoDownload && EltaDorApplication.DealerInfo.ClientCall.Equals("RL"))
                {
                    // commit point-6
                    DownloadCompleted = true;
                }
                else if (!IsDealer)
                {
                    // commit point-7
                    RptExtenedProp.Add("OrderHistory", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("Trade", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("NetPosition", new object[] { false, false, "", 0, "" });
                    if (ConfigurationService.HasNetPosition().Equals("True"))
                    {
                        RptExtenedProp.Add("NetPositionToday", new object[] { false, false, "", 0, "" });
                    }
                    RptExtenedProp.Add("Obligation", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("DPHoldingReport", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("ClientMargin", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("EXCHANGEWISERISKVALIDATION", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("TradeRiskControlPriceAlert", new object[] { false, false, "", 0, "" });

                }
                else if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !(ConfigurationService.DynamicDealerAllClientsData))
                {
                    // dynamicDealer
                    RptExtenedProp.Add("DealerClientMap", new object[] { false, false, "", 0, "" });
                    // Outside RL incremental mode the IsDealer test comes first, the reverse of
                    // the chain above, so a type-"A" non-dealer takes the non-dealer branch and
                    // gets the wider key set.
                    RptExtenedProp.Add("EXCHANGEWISERISKVALIDATION", new object[] { false, false, "", 0, "" });
                }
                else
                {
                    // commit point-8
                    RptExtenedProp.Add("DealerClientMap", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("OrderHistory", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("Trade", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("NetPosition", new object[] { false, false, "", 0, "" });
                    if (ConfigurationService.HasNetPosition().Equals("True"))
                    {
                        RptExtenedProp.Add("NetPositionToday", new object[] { false, false, "", 0, "" });
                    }
                    RptExtenedProp.Add("ClientMargin", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("ClientMarginAll", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("Obligation", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("DPHoldingReport", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("EXCHANGEWISERISKVALIDATION", new object[] { false, false, "", 0, "" });
                    RptExtenedProp.Add("TradeRiskControlPriceAlert", new object[] { false, false, "", 0, "" });

                }
                // Every key gets one broadcast, scrip-master keys from the top of the method
                // included, with the report name placed into ReportRequestFormat; Dictionary
                // enumeration order is not documented, so messages should not be relied on to
                // follow the order of the Add calls.
                foreach (object rptName in RptExtenedProp.Keys)
                {
                    // With AutoAsset on, the DPHoldingReport key is announced as AssetReport; the
                    // match trims and upper-cases the key first, so any casing matches, and the
                    // dictionary key itself is left unchanged.
                    if (ConfigurationService.AutoAsset && rptName.ToString().Trim().ToUpper().Equals("DPHOLDINGREPORT"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage(String.Format(ReportRequestFormat, "AssetReport"));
                    }
                    else
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage(String.Format(ReportRequestFormat, rptName.ToString()));
                    }
                }
                if (EltaDorApplication.TradeController.IsDownloadScripMaster)
                {
                    // All twelve named scrip-master tables are emptied whatever exchanges the
                    // dealer has, while requests go out only for the exchanges in ExchangeList.
                    using (EltaDor.DAL.TradeReportsDAL objTruncate = new EltaDor.DAL.TradeReportsDAL())
                    {
                        objTruncate.TruncateReport("NSEScripMaster", "");
                        objTruncate.TruncateReport("BSEScripMaster", "");
                        objTruncate.TruncateReport("FONSEScripMaster", "");
                        objTruncate.TruncateReport("FOBSEScripMaster", "");
                        objTruncate.TruncateReport("CDNSEScripMaster", "");
                        objTruncate.TruncateReport("CDBSEScripMaster", "");
                        objTruncate.TruncateReport("MCXSXScripMaster", "");
                        objTruncate.TruncateReport("MCXScripMaster", "");
                        objTruncate.TruncateReport("NCDEXScripMaster", "");
                        objTruncate.TruncateReport("OFSNSEScripMaster", "");
                        objTruncate.TruncateReport("COMNSEScripMaster", "");
                        objTruncate.TruncateReport("COMBSEScripMaster", "");

                        // ParticipantMaster uses the single-argument form, unlike the scrip-master
                        // calls above, which pass an extra empty argument.
                        objTruncate.TruncateReport("ParticipantMaster");

                    }
                    foreach (string Exchange in EltaDorApplication.DealerInfo.ExchangeList)
                    {
                        reportName = Exchange + "ScripMaster";
                        // Each scrip master is requested by the bare exchange name with the
                        // ExchangeWise type, not by the ScripMaster key registered at the top.
                        EltaDorApplication.ApplicationController.GetTradeReport(Exchange, ReportDownloadType.ExchangeWise, "");
                    }
                    // IndexMapping is requested once as a full download, after every exchange.
                    EltaDorApplication.ApplicationController.GetTradeReport("IndexMapping", ReportDownloadType.Full, "");
                }

                // For RL with no download, DownloadCompleted is set and no report is requested;
                // when IsDownloadScripMaster is true, the scrip masters and IndexMapping have
                // already been emptied and requested above.
                if (ConfigurationService.IsNoDownload && EltaDorApplication.DealerInfo.ClientCall.Equals("RL"))
                {
                    // commit point-15
                    DownloadCompleted = true;
                }
                else
                {
                    // These request branches follow the registration branches, but the names
                    // differ: "ClientActivity" stands in the place of the "OrderHistory" key,
                    // "TradeLog" in that of "Trade", and "Assets" in that of "DPHoldingReport". In
                    // RL incremental mode only DealerClientMap is always IncrementallyWise; the
                    // risk report is IncrementallyWise only in the type-"A" branch.
                    if (ConfigurationService.IsIncrementalDownload && EltaDorApplication.DealerInfo.ClientCall.Equals("RL"))
                    {
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !(ConfigurationService.DynamicDealerAllClientsData))
                        {
                            // commit point-16
                            EltaDorApplication.ApplicationController.GetTradeReport("DealerClientMap", ReportDownloadType.IncrementallyWise, "");
                            EltaDorApplication.ApplicationController.GetTradeReport("EXCHANGEWISERISKVALIDATION", ReportDownloadType.IncrementallyWise, "");
                        }
                        else if (!IsDealer)
                        {
                            // commit point-17
                            EltaDorApplication.ApplicationController.GetTradeReport("ClientActivity", ReportDownloadType.Full, "");
                            EltaDorApplication.ApplicationController.GetTradeReport("TradeLog", ReportDownloadType.Full, "");
                            EltaDorApplication.ApplicationController.GetTradeReport("NetPosition", ReportDownloadType.Full, "");
                            if (ConfigurationService.HasNetPosition().Equals("True"))
                            {
                                EltaDorApplication.ApplicationController.GetTradeReport("NetPositionToday", ReportDownloadType.Full, "");
                            }
                            EltaDorApplication.ApplicationController.GetTradeReport("EXCHANGEWISERISKVALIDATION", ReportDownloadType.Full, "");
                       
                        }
                        else
                        {
                            // commit point-18
                            EltaDorApplication.ApplicationController.GetTradeReport("DealerClientMap", ReportDownloadType.IncrementallyWise, "");
                            EltaDorApplication.ApplicationController.GetTradeReport("ClientActivity", ReportDownloadType.Full, "");
                            EltaDorApplication.ApplicationController.GetTradeReport("TradeLog", ReportDownloadType.Full, "");
                            EltaDorApplication.ApplicationController.GetTradeReport("NetPosition", ReportDownloadType.Full, "");
                            if (ConfigurationService.HasNetPosition().Equals("True"))
                            {
                                EltaDorApplication.ApplicationController.GetTradeReport("NetPositionToday", ReportDownloadType.Full, "");
                            }
                            EltaDorApplication.ApplicationController.GetTradeReport("EXCHANGEWISERISKVALIDATION", ReportDownloadType.Full, "");
                        }
                    }
                    else if (!IsDealer)
                    {
                        // commit point-19
                        EltaDorApplication.ApplicationController.GetTradeReport("ClientActivity", ReportDownloadType.IncrementallyWise, "");
                        // Outside RL incremental mode a non-dealer requests every report
                        // IncrementallyWise, while the dealer branch at the end requests
                        // everything except DealerClientMap with the Full type.
                        EltaDorApplication.ApplicationController.GetTradeReport("TradeLog", ReportDownloadType.IncrementallyWise, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("NetPosition", ReportDownloadType.IncrementallyWise, "");
                        if (ConfigurationService.HasNetPosition().Equals("True"))
                        {
                            EltaDorApplication.ApplicationController.GetTradeReport("NetPositionToday", ReportDownloadType.IncrementallyWise, "");
                        }
                        EltaDorApplication.ApplicationController.GetTradeReport("Obligation", ReportDownloadType.IncrementallyWise, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("Assets", ReportDownloadType.IncrementallyWise, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("ClientMargin", ReportDownloadType.IncrementallyWise, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("EXCHANGEWISERISKVALIDATION", ReportDownloadType.IncrementallyWise, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("TradeRiskControlPriceAlert", ReportDownloadType.IncrementallyWise, "");
                    }
                    else if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !(ConfigurationService.DynamicDealerAllClientsData))
                    {
                        // commit point-20
                        EltaDorApplication.ApplicationController.GetTradeReport("DealerClientMap", ReportDownloadType.IncrementallyWise, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("EXCHANGEWISERISKVALIDATION", ReportDownloadType.IncrementallyWise, "");
                    }
                    else
                    {
                        // commit point-21
                        EltaDorApplication.ApplicationController.GetTradeReport("DealerClientMap", ReportDownloadType.IncrementallyWise, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("ClientActivity", ReportDownloadType.Full, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("TradeLog", ReportDownloadType.Full, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("NetPosition", ReportDownloadType.Full, "");
                        if (ConfigurationService.HasNetPosition().Equals("True"))
                        {
                            EltaDorApplication.ApplicationController.GetTradeReport("NetPositionToday", ReportDownloadType.Full, "");
                        }
                        EltaDorApplication.ApplicationController.GetTradeReport("Obligation", ReportDownloadType.Full, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("Assets", ReportDownloadType.Full, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("ClientMargin", ReportDownloadType.Full, "");
                        // ClientMarginAll is requested only here, matching the only branch that
                        // registers its key.
                        EltaDorApplication.ApplicationController.GetTradeReport("ClientMarginAll", ReportDownloadType.Full, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("EXCHANGEWISERISKVALIDATION", ReportDownloadType.Full, "");
                        EltaDorApplication.ApplicationController.GetTradeReport("TradeRiskControlPriceAlert", ReportDownloadType.Full, "");
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the method name and swallowed, so a caller cannot
                // tell from the return that the sequence stopped early.
                ErrorLogger.HandleError("StartReportDownload: ", ex, "");
            }

        }

        /// <summary>
        /// Refreshes the data for the active client of a dynamic dealer: it sets the click flag,
        /// empties client tables unless all clients' data is kept, rebuilds RptExtenedProp from
        /// scratch, broadcasts each key and requests reports, almost all with the DynamicDealer
        /// download type.
        /// </summary>
        public void StartReportDownloadForActiveDealer()
        {
            try
            {
                // The flag is set before any truncation and is not reset in this method, so it
                // stays true even when a later step throws.
                ConfigurationService.IsDynamicDealerActiveClientClick = true;
                using (EltaDor.DAL.TradeReportsDAL objTruncate = new EltaDor.DAL.TradeReportsDAL())
                {
                    // With DynamicDealerAllClientsData on, no table is emptied and the existing
                    // rows stay in place for the new requests.
                    if (!ConfigurationService.DynamicDealerAllClientsData)
                    {
                        objTruncate.TruncateReport("NetPosition");
                        objTruncate.TruncateReport("Trade");
                        objTruncate.TruncateReport("ClientMargin");
                        // AutoAsset decides which holdings table is emptied: ASSETREPORT when on,
                        // DPHoldingReport when off, and never both.
                        if (ConfigurationService.AutoAsset)
                        {
                            objTruncate.TruncateReport("ASSETREPORT");
                        }
                        else
                        {
                            objTruncate.TruncateReport("DPHoldingReport");
                        }
                        objTruncate.TruncateReport("Obligation");
                        objTruncate.TruncateReport("OrderHistory");
                        objTruncate.TruncateReport("MessageLog");
                        objTruncate.TruncateReport("ExternalOrderRequestLog");

                        if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("TRADEMODIFY"))
                        {
                            objTruncate.TruncateReport("TradeModifyLog");
                        }
                        //If Net Position Today has no data, the master-client data window of client with 
                        //net position today is not showing any data on first time login - delete it for every new login
                        if (ConfigurationService.RMSUserType)
                        {
                            // MyNetPosition is emptied only for RMS user types, the same condition
                            // that registers its key and requests DealerWiseNetPosition below.
                            objTruncate.TruncateReport("MyNetPosition");
                        }
                    }
                }

                // Clearing first removes keys left by StartReportDownload, scrip-master keys
                // included, so repeated clicks do not hit duplicate-key exceptions on the Add
                // calls that follow.
                RptExtenedProp.Clear();
                RptExtenedProp.Add("OrderHistory", new object[] { false, false, "", 0, "" });
                RptExtenedProp.Add("Trade", new object[] { false, false, "", 0, "" });
                RptExtenedProp.Add("NetPosition", new object[] { false, false, "", 0, "" });
                if (ConfigurationService.HasNetPosition().Equals("True"))
                {
                    RptExtenedProp.Add("NetPositionToday", new object[] { false, false, "", 0, "" });
                }
                if (ConfigurationService.RMSUserType)
                {
                    // The key is MyNetPosition, but the matching request below asks for
                    // DealerWiseNetPosition with the Full type.
                    RptExtenedProp.Add("MyNetPosition", new object[] { false, false, "", 0, "" });
                }

                RptExtenedProp.Add("ClientMargin", new object[] { false, false, "", 0, "" });
                // DPHoldingReport is registered even when AutoAsset emptied ASSETREPORT instead,
                // and unlike StartReportDownload the broadcast below sends it under its own name.
                RptExtenedProp.Add("DPHoldingReport", new object[] { false, false, "", 0, "" });
                // One broadcast goes out per registered key, with the name placed into
                // ReportRequestFormat.
                foreach (object rptName in RptExtenedProp.Keys)
                {
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && rptName.ToString() != "DealerClientMap")
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage(String.Format(ReportRequestFormat, rptName.ToString()));
                    }
                    else
                    {

                        EltaDorApplication.MainFormController.SetBroadcastMessage(String.Format(ReportRequestFormat, rptName.ToString()));
                    }
                }

                //--- commit point-22
                EltaDorApplication.ApplicationController.GetTradeReport("OrderHistory", ReportDownloadType.DynamicDealer, "");
                // The request names follow the same substitutions as StartReportDownload, with
                // TradeLog for Trade and Assets for DPHoldingReport, and all but
                // DealerWiseNetPosition use the DynamicDealer type.
                EltaDorApplication.ApplicationController.GetTradeReport("TradeLog", ReportDownloadType.DynamicDealer, "");
                EltaDorApplication.ApplicationController.GetTradeReport("NetPosition", ReportDownloadType.DynamicDealer, "");
                if (ConfigurationService.HasNetPosition().Equals("True"))
                {
                    EltaDorApplication.ApplicationController.GetTradeReport("NetPositionToday", ReportDownloadType.DynamicDealer, "");
                }
                if (ConfigurationService.RMSUserType)
                {
                    // RMS user types also get the dealer-wise net position as a Full download,
                    // registered above under the MyNetPosition key.
                    EltaDorApplication.ApplicationController.GetTradeReport("DealerWiseNetPosition", ReportDownloadType.Full, "");
                }
                EltaDorApplication.ApplicationController.GetTradeReport("ClientMargin", ReportDownloadType.DynamicDealer, "");
                // Holdings are requested as Assets whatever AutoAsset says, although the
                // truncation above chose between two tables.
                EltaDorApplication.ApplicationController.GetTradeReport("Assets", ReportDownloadType.DynamicDealer, "");
            }
            catch (Exception ex)
            {
                // Errors are logged with the method name and swallowed, and the active-client flag
                // set at the start remains true.
                ErrorLogger.HandleError("StartReportDownloadForActiveDealer: ", ex, "");
            }

        }
        //This function adds login information for every login for every user in a table .
        public void LogUser()
        {
            // DeleteClientGroup runs for the current client code before LogUser records it, both
            // through one DAL instance; there is no catch here, so a DAL failure reaches the
            // caller.
            using (EltaDor.DAL.TradeReportsDAL userlog = new EltaDor.DAL.TradeReportsDAL())
            {
                userlog.DeleteClientGroup(EltaDorApplication.DealerInfo.ClientCode);
                userlog.LogUser(EltaDorApplication.DealerInfo.ClientCode);
            }
        }
        /// <summary>
        /// Issues one request for each RptListFA entry whose array holds true at index 2, using
        /// index 3 as the report name and index 4 as the download type. For example, true,
        /// "TradeLog" and ReportDownloadType.Full at indexes 2 to 4 issue
        /// GetTradeReport("TradeLog", ReportDownloadType.Full, ""). The casts throw if an entry has
        /// other types there or fewer than five elements, and nothing here catches that.
        /// </summary>
        private void GetReportOnClientType()
        {
            int count = 0;
            foreach (object rptname in RptListFA.Keys)
            {
                if ((bool)RptListFA[rptname.ToString()][2] == true)
                {
                    count++;
                    EltaDorApplication.ApplicationController.GetTradeReport((string)RptListFA[rptname.ToString()][3], (ReportDownloadType)RptListFA[rptname.ToString()][4], "");
                }
            }
        }
        /// <summary>
        /// The getter returns the shared rptList instance itself, so changes a caller makes are
        /// seen by every user of the controller, and the setter swaps the whole dictionary.
        /// </summary>
        public Dictionary<string, bool[]> RptList
        {
            get
            {
                return rptList;
            }
            set
            {
                rptList = value;
            }
        }
        /// <summary>
        /// Keyed by report name, this holds the reports the current download expects; both start
        /// methods add to it and broadcast one message per key, and assigning a new dictionary
        /// drops every registered key at once.
        /// </summary>
        public Dictionary<string, object[]> RptExtenedProp
        {
            get
            {
                return rptExtendedProp;
            }
            set
            {
                rptExtendedProp = value;
            }
        }

        /// <summary>
        /// Holds the entries GetReportOnClientType reads, where each object array carries a flag, a
        /// report name and a download type at indexes 2, 3 and 4.
        /// </summary>
        public Dictionary<string, object[]> RptListFA
        {
            get
            {
                return rptListFA;
            }
            set
            {
                rptListFA = value;
            }
        }

        /// <summary>
        /// ALERTLOG is emptied before the insert, so the table only holds the rows in dt. If the
        /// insert fails, the table is left empty and the error is logged.
        /// </summary>
        public void InsertAlertLog(DataTable dt, string ReportName)
        {
            try
            {
                // The table emptied is ALERTLOG whatever ReportName says; ReportName is only
                // passed on to InsertOrderEntry, and both calls share one DAL instance that is
                // disposed when the block ends.
                using (TradeReportsDAL dal = new TradeReportsDAL())
                {
                    dal.TruncateReport("ALERTLOG");
                    dal.InsertOrderEntry(dt, ReportName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("InsertAlertLog: ", ex, "");
            }
        }
    }
}
