/*
 * Turns a portfolio into rows of exchange, instrument text, token and lookup name, and hands them
 * to the watch controller under an alert view kept in a shared dictionary keyed by view name. The
 * portfolio arrives either as a delimited string or as the name of a stored portfolio. Each
 * instrument's token comes from its own query against an exchange-prefixed Scripmaster table. The
 * prefix passes through SanitizeSqlIdentifier and the lookup value through EscapeSqlLiteral.
 * StopPortfolioScanning finds the view only through that dictionary, so it relies on the entry
 * StartPortfolioScanning added for the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaDor.Framework.Interfaces;
using System.Text.RegularExpressions;
using System.Data;
using EltaDor.Framework;
using EltaDor.DAL;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using System.Windows.Forms;
using EltaDor.UI.Utility;



namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController : IMainController
    {
        #region Public Methods
        /// <summary>
        /// Chooses one of three portfolio formats based on ViewName, resolves a token for each
        /// instrument and registers all of them with the watch service under a new alert view. Any
        /// exception stops the whole scan, and its message is shown to the user.
        /// </summary>
        public void StartPortfolioScanning(string ViewName, string PortfolioName)
        {
            try
            {
                EltaDor.Framework.Views.VirtualGridDataView VirtualAlertView = new Framework.Views.VirtualGridDataView(ViewName, "RS");
                // The view goes into the dictionary before any parsing, so it stays there even if
                // a later step throws; StopPortfolioScanning removes it. If ViewName is already
                // present, the existing entry is kept and used for this scan.
                VirtualAlertView = EltaDor.Framework.Services.AlertServices.dicVirtualGriddataView.GetOrAdd(ViewName, VirtualAlertView);
                // Only the stored-portfolio branch fills this DataSet.
                DataSet dPortfolioDetail = new DataSet();
                // Both values are shared by every branch and loop pass, and each pass overwrites
                // them before building its row.
                int tokenNumber = 0;
                string scripName = string.Empty;
                // Branch choice by example: "NSE - Gainers" takes this branch, "NSE - Portfolio"
                // falls through to the stored-portfolio branch, and a name ending in " - Server
                // Side Portfolio" takes the second branch.
                if ((ViewName.Contains("NSE - ") || ViewName.Contains("BSE - ")) && !ViewName.EndsWith(" - Portfolio") && !ViewName.EndsWith(" - Server Side Portfolio"))
                {
                    // Entries are separated by '#' and the text after the last '#' is never read.
                    // For example, "a^TCS^NSE!1#b^INFY^BSE!2#" yields three parts, and only the
                    // first two are processed.
                    string[] StrPortrow = Regex.Split(PortfolioName, "#");
                    // There is one slot per read entry. Because iPortCount advances only when a
                    // row is built, skipped entries leave null slots at the end of the array.
                    string[][] StrPortrowFilters = new string[StrPortrow.Length - 1][];
                    int iPortCount = 0;
                    for (int iStrLength = 0; iStrLength < StrPortrow.Length - 1; iStrLength++)
                    {
                        // An entry with fewer than three '^' fields throws
                        // IndexOutOfRangeException here, which ends the whole scan through the
                        // catch. An empty third field just skips the entry.
                        if (string.IsNullOrEmpty(StrPortrow[iStrLength].Split('^')[2]) == false)
                        {
                            // The third field must contain '!'. The text before the first '!' is
                            // the exchange code, and entries without it are skipped.
                            if (StrPortrow[iStrLength].Split('^')[2].Contains("!"))
                            {
                                // The lookup column is Scrip for the code "NSE" and ShortName for
                                // any other code. For example, "BSE!2" searches BSEScripmaster by
                                // ShortName.
                                string[] exchangeName = StrPortrow[iStrLength].Split('^')[2].Split('!')[0] == "NSE" ? new string[] { "Scrip" } : new string[] { "ShortName" };

                                // Both arms assign the second field, so the lookup name does not
                                // depend on the exchange here.
                                if (StrPortrow[iStrLength].Split('^')[2].Split('!')[0].ToString().Equals("NSE"))
                                {
                                    scripName = StrPortrow[iStrLength].Split('^')[1].ToString();
                                }
                                else
                                {
                                    scripName = StrPortrow[iStrLength].Split('^')[1].ToString();
                                }

                                using (MesssageLogDAL dbid = new MesssageLogDAL())
                                {
                                    // A table name is built from the sanitized exchange code plus
                                    // "Scripmaster". Only the first matching token is taken.
                                    tokenNumber = dbid.GetStringValue("select Token from " + SanitizeSqlIdentifier(StrPortrow[iStrLength].Split('^')[2].Split('!')[0].ToString()) + "Scripmaster where " + exchangeName[0] + " = '" + EscapeSqlLiteral(scripName) + "' limit 1");
                                }

                                // The row layout is exchange code as written, the second field,
                                // token, lookup name and an empty last slot. The other two
                                // branches use the same five-slot order.
                                string[] rowFilter = {StrPortrow[iStrLength].Split('^')[2].Split('!')[0].ToString(),
                                                      StrPortrow[iStrLength].Split('^')[1].ToString(),
                                                      tokenNumber.ToString(),
                                                      scripName,
                                                      ""
                                                     };
                                StrPortrowFilters[iPortCount] = rowFilter;

                                iPortCount = iPortCount + 1;
                            }
                        }
                    }
                    // All rows go to the watch controller in one call after the loop. If there are
                    // no entries, it receives an empty array.
                    EltaDorApplication.WatchController.AddStartScanningScrips(VirtualAlertView, StrPortrowFilters);
                }
                //Server Side Portfolio
                else if (ViewName.Contains(" - Server Side Portfolio"))
                {
                    var tokenNumberqry = string.Empty;
                    var ExchangeName = string.Empty;

                    // Only the text before the first '|' is used.
                    var singlequoted = PortfolioName.Split('|')[0];

                    string[] StrServerSidePortrow = singlequoted.Split('^');
                    // Dropping empty pieces means repeated or trailing '^' produce no rows, so
                    // every kept item fills a slot.
                    StrServerSidePortrow = StrServerSidePortrow.Where(x => !string.IsNullOrEmpty(x)).ToArray();

                    string[][] StrPortrowFilters = new string[StrServerSidePortrow.Length][];
                    int iPortCount = 0;
                    // If no items remain, AddStartScanningScrips is never called. This differs
                    // from the first branch, which passes an empty array.
                    if (StrServerSidePortrow != null && StrServerSidePortrow.Length > 0)
                    {
                        foreach (var txtrows in StrServerSidePortrow)
                        {
                            if (!string.IsNullOrEmpty(txtrows))
                            {
                                // Each item has the form "EXCHANGE.NAME". An item without '.'
                                // throws at index 1 and stops the scan, and any text after a
                                // second '.' is dropped.
                                if (txtrows.Split('.')[0].ToString().Equals("NSE"))
                                {
                                    // "~O" or "~F" in the name moves the item to the FO table. For
                                    // example, "NSE.NIFTY~F" is looked up in FONSEScripmaster by
                                    // ContractName, while "NSE.TCS" uses NSEScripmaster by Scrip.
                                    if (txtrows.Split('.')[1].ToString().Contains("~O") || txtrows.Split('.')[1].ToString().Contains("~F"))
                                    {
                                        ExchangeName = "FONSE";
                                    }
                                    else
                                        ExchangeName = txtrows.Split('.')[0].ToString();
                                }
                                else if (txtrows.Split('.')[0].ToString().Equals("BSE"))
                                {
                                    if (txtrows.Split('.')[1].ToString().Contains("~O") || txtrows.Split('.')[1].ToString().Contains("~F"))
                                    {
                                        ExchangeName = "FOBSE";
                                    }
                                    else
                                        ExchangeName = txtrows.Split('.')[0].ToString();
                                }
                                else
                                {
                                    ExchangeName = txtrows.Split('.')[0].ToString();
                                }

                                scripName = txtrows.Split('.')[1].ToString();


                                // Columns by exchange: NSE uses Scrip, BSE uses ShortName, and
                                // FONSE, FOBSE or any other code uses ContractName.
                                if (ExchangeName.Equals("NSE"))
                                {
                                    tokenNumberqry = "select Token from " + SanitizeSqlIdentifier(ExchangeName) + "Scripmaster where Scrip = '" + EscapeSqlLiteral(scripName) + "' limit 1";
                                }
                                else if (ExchangeName.Equals("BSE"))
                                {
                                    tokenNumberqry = "select Token from " + SanitizeSqlIdentifier(ExchangeName) + "Scripmaster where ShortName = '" + EscapeSqlLiteral(scripName) + "' limit 1";
                                }
                                else
                                {
                                    tokenNumberqry = "select Token from " + SanitizeSqlIdentifier(ExchangeName) + "Scripmaster where ContractName = '" + EscapeSqlLiteral(scripName) + "' limit 1";
                                }

                                using (MesssageLogDAL dbid2 = new MesssageLogDAL())
                                {
                                    tokenNumber = dbid2.GetStringValue(tokenNumberqry);
                                }

                                // The second slot holds the name part of the item and the first
                                // holds the derived exchange, which may be FONSE or FOBSE.
                                string[] rowFilter = {ExchangeName,
                                                      txtrows.Split('.')[1].ToString(),
                                                      tokenNumber.ToString(),
                                                      scripName,
                                                      ""
                                                     };
                                StrPortrowFilters[iPortCount] = rowFilter;

                                iPortCount = iPortCount + 1;
                            }
                        }
                        EltaDorApplication.WatchController.AddStartScanningScrips(VirtualAlertView, StrPortrowFilters);
                    }
                }
                else
                {
                    using (MesssageLogDAL dbid = new MesssageLogDAL())
                    {
                        // The query folds FONSE and FOBSE back into NSE and BSE. The loop below
                        // rebuilds the FO codes from ExpiryText, so a row's exchange follows its
                        // ExpiryText rather than its stored code. For example, a FONSE row whose
                        // ExpiryText lacks "~O" and "~F" is looked up as NSE.
                        dPortfolioDetail = dbid.GetInfo("select case when ExchangeCode='FONSE' then 'NSE' when ExchangeCode='FOBSE' then 'BSE' else ExchangeCode end as `Source`,Token,Symbol,ExpiryText from portfoliodetails PD INNER Join portfoliomaster PM On PD.PortfolioId = PM.PortfolioId where PM.PortfolioName = '" + EscapeSqlLiteral(PortfolioName) + "'");
                    }

                    // Only the first table is read. If the portfolio has no rows, nothing is
                    // registered.
                    if (dPortfolioDetail.Tables[0].Rows.Count > 0)
                    {
                        string exchangeName = string.Empty;
                        string tokenNumberInString = string.Empty;
                        // Rows whose every column is DBNull are dropped. If that leaves no rows,
                        // CopyToDataTable throws InvalidOperationException on the empty sequence,
                        // and the catch shows its message.
                        DataTable rowFilteredToClearItemArray = dPortfolioDetail.Tables[0].Rows.Cast<DataRow>().Where(row => !row.ItemArray.All(field => field is System.DBNull)).CopyToDataTable();
                        string[][] StrPortrowFilters = new string[rowFilteredToClearItemArray.Rows.Count][];
                        int iPortCount = 0;



                        foreach(DataRow eachRow in rowFilteredToClearItemArray.Rows)
                        {
                            if(eachRow != null)
                            {
                                if (eachRow["Source"].ToString().Equals("NSE"))
                                {
                                    if(eachRow["ExpiryText"].ToString().Contains("~O") || eachRow["ExpiryText"].ToString().Contains("~F"))
                                    {
                                        exchangeName = "FONSE";
                                    }
                                    else
                                        exchangeName = eachRow["Source"].ToString();
                                }
                                else if (eachRow["Source"].ToString().Equals("BSE"))
                                {
                                    if (eachRow["ExpiryText"].ToString().Contains("~O") || eachRow["ExpiryText"].ToString().Contains("~F"))
                                    {
                                        exchangeName = "FOBSE";
                                    }
                                    else
                                        exchangeName = eachRow["Source"].ToString();
                                }
                                else
                                    exchangeName = eachRow["Source"].ToString();

                                // Only BSE looks up by Symbol. NSE, FONSE, FOBSE and other codes
                                // look up by ExpiryText.
                                if (exchangeName.Equals("BSE"))
                                {
                                    scripName = eachRow["Symbol"].ToString(); ;
                                }
                                else
                                {
                                    scripName = eachRow["ExpiryText"].ToString();
                                }

                                string queryStringAsPerTheExchange = string.Empty;

                                // Same column choice as the server-side branch: Scrip for NSE,
                                // ShortName for BSE and ContractName otherwise.
                                if (exchangeName.Equals("NSE"))
                                {
                                    queryStringAsPerTheExchange = "select Token from " + SanitizeSqlIdentifier(exchangeName) + "Scripmaster where Scrip = '" + EscapeSqlLiteral(scripName) + "' limit 1";

                                }
                                else if (exchangeName.Equals("BSE"))
                                {
                                    queryStringAsPerTheExchange = "select Token from " + SanitizeSqlIdentifier(exchangeName) + "Scripmaster where ShortName = '" + EscapeSqlLiteral(scripName) + "' limit 1";
                                }
                                else
                                {
                                    queryStringAsPerTheExchange = "select Token from " + SanitizeSqlIdentifier(exchangeName) + "Scripmaster where ContractName = '" + EscapeSqlLiteral(scripName) + "' limit 1";
                                }

                                using (MesssageLogDAL dbid1 = new MesssageLogDAL())
                                {
                                    tokenNumber = dbid1.GetStringValue(queryStringAsPerTheExchange);
                                }

                                // The second slot is always ExpiryText, even for BSE rows whose
                                // lookup name is Symbol.
                                string[] nextRow = {exchangeName,
                                                eachRow["ExpiryText"].ToString(),
                                                tokenNumber.ToString(),
                                                scripName,
                                                ""
                                                     };
                                StrPortrowFilters[iPortCount] = nextRow;

                                iPortCount = iPortCount + 1;
                            }
                        }

                        EltaDorApplication.WatchController.AddStartScanningScrips(VirtualAlertView, StrPortrowFilters);
                    }
                }
            }

            catch (Exception ex)
            {
                // The exception is not rethrown. The view added to the dictionary above stays
                // there until StopPortfolioScanning removes it.
                MessageBox.Show(ex.Message);
            }
        }

        public void StopPortfolioScanning(string ViewName)
        {
            try
            {
                EltaDor.Framework.Views.VirtualGridDataView vitrualViewOperation;
                // When ViewName is absent, the out variable is null and that null is passed to
                // RemoveView.
                EltaDor.Framework.Services.AlertServices.dicVirtualGriddataView.TryGetValue(ViewName, out vitrualViewOperation);

                EltaDorApplication.WatchController.RemoveView(vitrualViewOperation);
                // Removal from the dictionary runs only after RemoveView returns. If RemoveView
                // throws, the empty catch swallows it and the entry stays in the dictionary.
                EltaDor.Framework.Services.AlertServices.dicVirtualGriddataView.TryRemove(ViewName, out vitrualViewOperation);
            }
            catch
            {

            }
        }
        #endregion

        private static string EscapeSqlLiteral(string value)
        {
            if (value == null)
                return value;
            // Backslashes are doubled and single quotes are doubled. For example, O'Neil\x becomes
            // O''Neil\\x. A null input returns null, which string concatenation above turns into
            // nothing.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private static string SanitizeSqlIdentifier(string name)
        {
            if (name == null)
                return name;
            // Every character except ASCII letters, digits and underscore is removed. For example,
            // "FO-NSE " becomes "FONSE", and an input with no such characters leaves the table
            // name as just "Scripmaster".
            return Regex.Replace(name, "[^A-Za-z0-9_]", "");
        }
    }
}
