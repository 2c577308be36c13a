/*
 * Starts and stops scanning of a portfolio's scrips for a named alert view. StartPortfolioScanning
 * gets or creates a VirtualGridDataView under the view name in the shared
 * AlertServices.dicVirtualGriddataView. It then builds five-field scrip entries from one of three
 * sources: a '#'-separated string for NSE/BSE views, a '^'-separated list for server side
 * portfolios, or a saved portfolio read from portfoliodetails and portfoliomaster. Each entry's
 * token comes from a per-segment Scripmaster table read through MesssageLogDAL, and the finished
 * array is handed to WatchController.AddStartScanningScrips. StopPortfolioScanning undoes this for
 * the same view name. Two helpers prepare text before it is concatenated into the queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Controls;
using EltaDor.Framework;
using EltaDor.Framework.BaseClasses;
using EltaDor.Framework.BusinessEntities;
using EltaDor.Framework.Enums;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.CustomControls.Controls;
using EltaDor.UI.CustomControls.Forms;
using EltaDor.UI.Utility;
using Syncfusion.Windows.Tools.Controls;
using EltaDor.UI.CustomControls.Controllers;
using EltaDor.UI.CustomControls.BusinessEntities;
using EltaDor.DAL;

namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController : IMainController
    {
        /// <summary>
        /// This fuction is used to Start  portfolio scanning 
        /// </summary>  
        public void StartPortfolioScanning(string ViewName, string PortfolioName)
        {
            try
            {
               
                // GetOrAdd returns the view already stored under ViewName when there is one, so
                // repeated starts with one name reuse the first view and the new instance is
                // dropped.
                VirtualGridDataView AlertView = new VirtualGridDataView(ViewName, "RS");
                AlertView = AlertServices.dicVirtualGriddataView.GetOrAdd(ViewName, AlertView);
                DataSet ds = new DataSet();
                // Shared by all entries and overwritten by each Scripmaster lookup before it is
                // copied into an entry.
                int token = 0;
                string mktType = string.Empty;
                string[][] orderPortfolioArr;
                // The two EndsWith checks restrict both the "NSE - " and "BSE - " cases, so
                // portfolio view names go to the branches below.
                if ((ViewName.Contains("NSE - ") || ViewName.Contains("BSE - ")) && !ViewName.EndsWith(" - Portfolio") && !ViewName.EndsWith(" - Server Side Portfolio"))
                {
                    // The loop stops before the last piece, so a trailing '#' adds no entry; for
                    // example "a^b^NSE!x#" splits into two pieces and gives one entry. Within a
                    // piece, field 1 is the scrip name and field 2 holds the segment before '!'.
                    string[] strsent = System.Text.RegularExpressions.Regex.Split(PortfolioName, "#");
                    // Sized for all pieces but the last; k advances only for pieces that yield an
                    // entry, so slots past k stay null.
                    orderPortfolioArr = new string[strsent.Length - 1][];
                    int k = 0;  
                    
                    for (int i = 0; i < strsent.Length - 1; i++)
                    {
                        // A piece with fewer than three '^' fields throws here, which the outer
                        // catch reports.
                        if (!string.IsNullOrEmpty(strsent[i].Split('^')[2]))
                        {
                            if (strsent[i].Split('^')[2].Contains("!"))
                            {
                                // Both arms take field 1, so mktType is the scrip name whatever
                                // the segment.
                                if (strsent[i].Split('^')[2].Split('!')[0].ToString().Equals("NSE"))
                                {
                                    mktType = strsent[i].Split('^')[1].ToString();
                                }
                                else
                                    mktType = strsent[i].Split('^')[1].ToString();

                                using (MesssageLogDAL objMessageLogDAL = new MesssageLogDAL())
                                {

                                    // The table name is the segment text plus "Scripmaster", so
                                    // "BSE!..." reads BSEScripmaster; NSE is matched on Scrip and
                                    // every other segment on ShortName.
                                    if (strsent[i].Split('^')[2].Split('!')[0].ToString().Equals("NSE"))
                                    {
                                        token = objMessageLogDAL.GetStringValue("select Token from " + SanitizeSqlIdentifier(strsent[i].Split('^')[2].Split('!')[0].ToString()) + "Scripmaster where Scrip = '" + EscapeSqlLiteral(mktType) + "' limit 1");
                                    }
                                    else
                                    {
                                        token = objMessageLogDAL.GetStringValue("select Token from " + SanitizeSqlIdentifier(strsent[i].Split('^')[2].Split('!')[0].ToString()) + "Scripmaster where ShortName = '" + EscapeSqlLiteral(mktType) + "' limit 1");
                                    }
                                }

                                // Entry layout shared by all three branches: segment, contract or
                                // scrip text, token as text, the name used for the lookup, and an
                                // empty fifth field.
                                string[] player = new string[5] { strsent[i].Split('^')[2].Split('!')[0].ToString(), strsent[i].Split('^')[1].ToString(), token.ToString(), mktType, "" };
                                orderPortfolioArr[k] = player;
                                k++;
                            }
                        }
                    }
                    EltaDor.Framework.EltaDorApplication.WatchController.AddStartScanningScrips(AlertView, orderPortfolioArr);
                }
                else if (ViewName.Contains(" - Server Side Portfolio"))
                {
                    string seg = string.Empty;
                    string segquery = string.Empty;
                    // Only the text before the first '|' is used; its '^'-separated items hold an
                    // exchange code before '.' and contract text after it.
                    string tokenarray = PortfolioName.Split('|')[0];
                    string[] ssportfolioarray = tokenarray.Split('^');
                    // Removes empty items left by leading, trailing or doubled '^', so the array
                    // length matches the entries filled below.
                    ssportfolioarray = ssportfolioarray.Where(x => !string.IsNullOrEmpty(x)).ToArray();

                    orderPortfolioArr = new string[ssportfolioarray.Length][];
                    int i = 0;
                    if (ssportfolioarray != null && ssportfolioarray.Length > 0)
                    {
                        foreach (string serverportfolio in ssportfolioarray)
                        {
                            if (!string.IsNullOrEmpty(serverportfolio))
                            {

                                // Contract text containing "~O" or "~F" moves NSE or BSE to FONSE
                                // or FOBSE, which is later matched on ContractName; for example
                                // "NSE.A~F" gives seg "FONSE" and the table FONSEScripmaster.
                                if (serverportfolio.Split('.')[0].ToString().Equals("NSE") && (serverportfolio.Split('.')[1].ToString().Contains("~O") || serverportfolio.Split('.')[1].ToString().Contains("~F")))
                                {
                                    seg = "FONSE";
                                }
                                else if (serverportfolio.Split('.')[0].ToString().Equals("BSE") && (serverportfolio.Split('.')[1].ToString().Contains("~O") || serverportfolio.Split('.')[1].ToString().Contains("~F")))
                                {
                                    seg = "FOBSE";
                                }
                                else
                                {
                                    // Any other exchange code passes through unchanged, and unless
                                    // it is NSE or BSE its lookup uses ContractName.
                                    seg = serverportfolio.Split('.')[0].ToString();
                                }


                                // An item with no '.' throws here and ends the whole call through
                                // the catch below.
                                mktType = serverportfolio.Split('.')[1].ToString();

                                if (seg.Equals("NSE"))
                                {
                                    segquery = @"select Token from " + SanitizeSqlIdentifier(seg) + "Scripmaster where Scrip = '" + EscapeSqlLiteral(mktType) + "' limit 1";
                                }
                                else if (seg.Equals("BSE"))
                                {
                                    segquery = @"select Token from " + SanitizeSqlIdentifier(seg) + "Scripmaster where ShortName = '" + EscapeSqlLiteral(mktType) + "' limit 1";
                                }
                                else
                                {
                                    segquery = @"select Token from " + SanitizeSqlIdentifier(seg) + "Scripmaster where ContractName = '" + EscapeSqlLiteral(mktType) + "' limit 1";
                                }

                                using (MesssageLogDAL objMessageLogDAL = new MesssageLogDAL())
                                {
                                    // Opens a new DAL instance and runs one query per item.
                                    token = objMessageLogDAL.GetStringValue(segquery);
                                }

                                // The first field is the FONSE/FOBSE segment used for the lookup,
                                // as in the saved-portfolio branch below.
                                string[] player = new string[5] { seg, serverportfolio.Split('.')[1].ToString(), token.ToString(), mktType, "" };
                                orderPortfolioArr[i] = player;
                                i++;
                            }
                        }
                        // Reached only when at least one item remains; an empty list sends nothing
                        // to the watch controller.
                        EltaDor.Framework.EltaDorApplication.WatchController.AddStartScanningScrips(AlertView, orderPortfolioArr);
                    }

                }
                else
                {
                    using (MesssageLogDAL objMessageLogDAL = new MesssageLogDAL())
                    {
                        // FONSE and FOBSE rows come back as NSE and BSE in Source, so the segment
                        // is worked out again from ExpiryText below, in the same way as the server
                        // side branch. The portfolio name is quote-escaped before it is embedded.
                        ds = objMessageLogDAL.GetInfo("select case when ExchangeCode='FONSE' then 'NSE' when ExchangeCode='FOBSE' then 'BSE' else ExchangeCode end as `Source`,Token,Symbol,ExpiryText from portfoliodetails PD INNER Join portfoliomaster PM On PD.PortfolioId = PM.PortfolioId where PM.PortfolioName = '" + EscapeSqlLiteral(PortfolioName) + "'");
                    }
                    // With no rows, nothing is sent and no message is shown.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string mkttyp = string.Empty;
                        string segment = string.Empty;
                        // Rows whose fields are all DBNull are dropped; CopyToDataTable throws
                        // when none remain, which the outer catch reports.
                        DataTable dt = ds.Tables[0].Rows.Cast<DataRow>().Where(row => !row.ItemArray.All(field => field is System.DBNull)).CopyToDataTable();
                        // Sized from the filtered table, so every slot gets an entry.
                        orderPortfolioArr = new string[dt.Rows.Count][];
                        int i = 0;
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row != null)
                            {
                                // Same "~O"/"~F" rule as above, here tested on ExpiryText; for
                                // example Source "BSE" with ExpiryText containing "~O" gives
                                // FOBSE.
                                if (row["Source"].ToString().Equals("NSE") && (row["ExpiryText"].ToString().Contains("~O") || row["ExpiryText"].ToString().Contains("~F")))
                                {
                                    mkttyp = "FONSE";
                                }
                                else if (row["Source"].ToString().Equals("BSE") && (row["ExpiryText"].ToString().Contains("~O") || row["ExpiryText"].ToString().Contains("~F")))
                                {
                                    mkttyp = "FOBSE";
                                }
                                else
                                {
                                    mkttyp = row["Source"].ToString();
                                }

                                // Only BSE looks up by Symbol, against ShortName; NSE matches
                                // ExpiryText against Scrip, and the FO segments match it against
                                // ContractName.
                                if (mkttyp.Equals("BSE"))
                                {
                                    mktType = row["Symbol"].ToString();
                                }
                                else
                                {
                                    mktType = row["ExpiryText"].ToString();
                                }

                                if (mkttyp.Equals("NSE"))
                                {
                                    segment = "select Token from " + SanitizeSqlIdentifier(mkttyp) + "Scripmaster where Scrip = '" + EscapeSqlLiteral(mktType) + "' limit 1";
                                }
                                else if (mkttyp.Equals("BSE"))
                                {
                                    segment = "select Token from " + SanitizeSqlIdentifier(mkttyp) + "Scripmaster where ShortName = '" + EscapeSqlLiteral(mktType) + "' limit 1";
                                }
                                else
                                {
                                    segment = "select Token from " + SanitizeSqlIdentifier(mkttyp) + "Scripmaster where ContractName = '" + EscapeSqlLiteral(mktType) + "' limit 1";
                                }

                                using (MesssageLogDAL objMessageLogDAL = new MesssageLogDAL())
                                {
                                    token = objMessageLogDAL.GetStringValue(segment);
                                }

                                // The second field is ExpiryText even for BSE, where the fourth
                                // field holds the Symbol used for the lookup.
                                string[] player = new string[5] { mkttyp, row["ExpiryText"].ToString(), token.ToString(), mktType, "" };
                                orderPortfolioArr[i] = player;
                                i++;
                            }
                        }
                        EltaDor.Framework.EltaDorApplication.WatchController.AddStartScanningScrips(AlertView, orderPortfolioArr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in any branch, such as a bad split index, a database error or an
                // empty CopyToDataTable, shows its message here. Entries built before the failure
                // are not sent, because AddStartScanningScrips runs only after a loop finishes.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// This fuction is used to Stop  portfolio scanning when Launching Stop  Scanning Button
        /// </summary>
        public void StopPortfolioScanning(string ViewName)
        {
            try
            {
                VirtualGridDataView AlertView;
                // If no view was stored under ViewName, AlertView stays null and is still passed
                // to RemoveView; any exception is swallowed by the empty catch.
                AlertServices.dicVirtualGriddataView.TryGetValue(ViewName, out AlertView);
                EltaDor.Framework.EltaDorApplication.WatchController.RemoveView(AlertView);
                // If RemoveView throws, this removal is skipped and the view stays in the
                // dictionary, so a later start with that name reuses it.
                AlertServices.dicVirtualGriddataView.TryRemove(ViewName, out AlertView);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Escapes a value that is placed inside a quoted SQL string literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value cannot close the literal; for example A'B
            // becomes A''B. Null becomes empty, so the query then compares with ''.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only letters and digits of a value that forms part of a table name.
        /// </summary>
        private static string SanitizeSqlIdentifier(string value)
        {
            // Strips every character that is not a letter or digit; for example "FO-NSE" becomes
            // "FONSE". Null gives an empty prefix, so the table name is just "Scripmaster".
            return value == null ? string.Empty : new string(value.Where(char.IsLetterOrDigit).ToArray());
        }
    }
}
