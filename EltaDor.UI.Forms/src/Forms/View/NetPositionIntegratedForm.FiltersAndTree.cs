/*
 * Keeps the net position window's filter combo boxes, navigation tree and row colors in step with
 * the cached net position data. FillTradingAndSecurity and populateTreeView query NetPositionDAL
 * with filter strings built from the combo texts, using the Self variant of each call when
 * PreferencesController.IsMyNetPositionOpen is true, and refill both the combos and the Client,
 * Scrip and Product branches of tvNetPosition. AddClientInCombo adds clients arriving on
 * ConfigurationService.NetPositionQueue. AddClientInCombo, FillTradingAndSecurity and
 * populateTreeView re-post themselves with BeginInvoke when called off the UI thread. Selecting a
 * tree node rebuilds the full filter and hands it to the view, prefixed with the cache table name,
 * and OpenMarketWatchPortfolio turns the filtered rows into a new market watch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Utility;
using System.Linq;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using System.Xml;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.View
{
    public partial class NetPositionIntegratedForm : BaseForm, ICustomize, IPrintable, IWorkspace 
    {
        #region Start - TextBox Combo Events
        /// <summary>
        /// Takes at most one record per call from ConfigurationService.NetPositionQueue. The record
        /// has the form "Exchange|Client". The client is added to cboClient, to the autocomplete
        /// list and, when the tree panel has width, under the ClientWise root, provided it is not
        /// already listed and fits the selected exchange and market segment. Every exception is
        /// swallowed, including the one from a malformed record with no '|', which has already been
        /// dequeued by then.
        /// </summary>
        private void AddClientInCombo()
        {
            try
            {
                if (cboClient.InvokeRequired)
                {
                    // BeginInvoke returns at once and the method runs again later on the UI
                    // thread, where InvokeRequired is false and the else branch does the work.
                    this.BeginInvoke(new SelectNewRow(AddClientInCombo), null);
                }
                else
                {
                    try
                    {
                        string record = string.Empty;

                        // The Count check skips the dequeue on an empty queue; TryDequeue can
                        // still return false if the queue emptied in between, and record then
                        // stays empty and nothing is added.
                        if (ConfigurationService.NetPositionQueue.Count > 0)
                        {
                            if (ConfigurationService.NetPositionQueue.TryDequeue(out record))
                                if (!string.IsNullOrEmpty(record))
                                {
                                    // Example: the record " FONSE|ABC123 " is trimmed and split on
                                    // '|', giving Exchange "FONSE" and client "ABC123"; any text
                                    // after a second '|' is ignored. A record without '|' makes
                                    // ElementAt(1) throw, and the catch below swallows it.
                                    string client = record.Trim();
                                    string Exchange = client.Split(new char[] { '|' }).ElementAt(0);
                                    client = client.Split(new char[] { '|' }).ElementAt(1);

                                    // A client already in the combo is skipped, so a repeated
                                    // queue record is simply consumed.
                                    if (!cboClient.Items.Contains(client))
                                    {
                                        // The exchange must equal cboExchange's text exactly, or
                                        // the combo must read "(ALL)"; combined selections such as
                                        // "NSE+BSE" never equal a single exchange name here.
                                        if (cboExchange.Text.Equals(Exchange) || cboExchange.Text.Equals("(ALL)"))
                                        {
                                            // Matches the segment text against exchange groups.
                                            // "Equities" and "E+F" accept NSE and BSE. The group
                                            // FONSE, FOBSE, CDBSE, CDNSE, NCDEX, MCX and MCXSX
                                            // appears in the Futures and F+O terms. "Options"
                                            // leaves out NCDEX and MCX from that group.
                                            if (cboMktSegment.Text.Equals("(ALL)") || (cboMktSegment.Text.Equals("Equities") && (Exchange.Equals("NSE") || Exchange.Equals("BSE"))) || (cboMktSegment.Text.Equals("Futures") && (Exchange.Equals("FONSE") || Exchange.Equals("FOBSE") || Exchange.Equals("CDBSE") || Exchange.Equals("CDNSE") || Exchange.Equals("NCDEX") || Exchange.Equals("MCX") || Exchange.Equals("MCXSX"))) || (cboMktSegment.Text.Equals("Options") && (Exchange.Equals("FONSE") || Exchange.Equals("FOBSE") || Exchange.Equals("CDBSE") || Exchange.Equals("CDNSE") || Exchange.Equals("MCXSX"))) || (cboMktSegment.Text.Equals("E+F") && (Exchange.Equals("NSE") || Exchange.Equals("BSE"))) || (Exchange.Equals("FONSE") || Exchange.Equals("FOBSE") || Exchange.Equals("CDBSE") || Exchange.Equals("CDNSE") || Exchange.Equals("NCDEX") || Exchange.Equals("MCX") || Exchange.Equals("MCXSX")) || (cboMktSegment.Text.Equals("F+O") && (Exchange.Equals("FONSE") || Exchange.Equals("FOBSE") || Exchange.Equals("CDBSE") || Exchange.Equals("CDNSE") || Exchange.Equals("NCDEX") || Exchange.Equals("MCX") || Exchange.Equals("MCXSX"))) || (cboMktSegment.Text.Equals("E+O") && (Exchange.Equals("FONSE") || Exchange.Equals("FOBSE") || Exchange.Equals("CDBSE") || Exchange.Equals("CDNSE") || Exchange.Equals("MCXSX") || Exchange.Equals("NSE") || Exchange.Equals("BSE"))))
                                            {
                                                clientautoclst.Add(client);
                                                // Adding an item and setting Sorted can change the
                                                // combo's edit text, so the text is saved first and
                                                // written back afterwards, keeping what the user had
                                                // typed or selected.
                                                string currentText = cboClient.Text;
                                                cboClient.Items.Add(client);
                                                cboClient.Sorted = true;
						                        cboClient.Text = currentText;

                                                // A SplitterDistance of 0 means the tree's panel has
                                                // no width; in that case only the combo and the
                                                // autocomplete list are updated.
                                                if (splitContainer1.SplitterDistance != 0)
                                                {
                                                    TreeNode[] nodeClient = tvNetPosition.Nodes.Find("ClientWise", true);
                                                    // The child key is "ClientWise" plus the client
                                                    // code, so the keyed Find stops the same client
                                                    // being added twice; the true argument makes Find
                                                    // search all descendants.
                                                    if (nodeClient.Length > 0 && nodeClient[0].Nodes.Find("ClientWise" + client, true).Length == 0)
                                                    {
                                                        nodeClient[0].Nodes.Add("ClientWise" + client, client, null);
                                                        // The root's Tag is set to its own key whenever a
                                                        // child is added, the same way populateTreeView tags
                                                        // each branch.
                                                        nodeClient[0].Tag = "ClientWise";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                        }
                    }
                    catch { }
                }

            }
            catch { }
        }

        /// <summary>
        /// Refills cboSecurity, cboTradingAccount and cboExpiryDate from the database for the
        /// current exchange, segment, client and client type. When the tree panel has width and
        /// TvRefresh is true, it also rebuilds the ScripWise and ProductWise branches from the same
        /// results. Each combo gets an "(ALL)" item, and its text falls back to "(ALL)" when the
        /// previous value is no longer listed.
        /// </summary>
        private void FillTradingAndSecurity()
        {
            if (cboExchange.InvokeRequired)
            {
                this.BeginInvoke(new SelectNewRow(FillTradingAndSecurity), null);
            }
            else
            {
                // The security list is queried with empty security, trading account and expiry
                // arguments, so it shows every scrip available under the other four filters.
                string strQuery = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), "", "", "");
                DataSet dsgetdata = null;
                using (NetPositionDAL objNetPositionDAL = new NetPositionDAL())
                {
                    // IsMyNetPositionOpen selects the Self variant of each DAL call; the same
                    // switch is repeated for products and expiries below.
                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        dsgetdata = objNetPositionDAL.GetSecuritiesListSelf(strQuery);
                    }

                    else
                    {
                        dsgetdata = objNetPositionDAL.GetSecuritiesList(strQuery);
                    }



                    // Clearing before the insert leaves "(ALL)" as the only item when the query
                    // returns null or no rows.
                    cboSecurity.Items.Clear();

                    cboSecurity.Items.Insert(0, "(ALL)");
                    // Tables[0] is read directly, so a non-null result is expected to hold at
                    // least one table.
                    if (dsgetdata != null && dsgetdata.Tables[0].Rows.Count > 0)
                    {
                        if (splitContainer1.SplitterDistance == 0)
                        {
                            // With the tree panel collapsed, scrips go only to the combo and to
                            // Scripautoclst, which collects each scrip name once.
                            for (int index = 0; index < dsgetdata.Tables[0].Rows.Count; index++)
                            {

                                cboSecurity.Items.Add(dsgetdata.Tables[0].Rows[index]["Scrip"].ToString());
                                if (!Scripautoclst.Contains(dsgetdata.Tables[0].Rows[index]["Scrip"].ToString()))
                                    Scripautoclst.Add(dsgetdata.Tables[0].Rows[index]["Scrip"].ToString());
                            }
                        }
                        else
                        {
                            TreeNode[] nodeScrip = null;
                            string nodevalue = string.Empty;
                            // TvRefresh decides whether the ScripWise branch is wiped and rebuilt;
                            // when it is false, the loop below fills only the combo and the list
                            // and leaves the existing scrip nodes as they are.
                            if (TvRefresh == true)
                            {
                                nodeScrip = tvNetPosition.Nodes.Find("ScripWise", true);
                                if (nodeScrip.Length > 0)
                                    nodeScrip[0].Nodes.Clear();
                            }

                            for (int index = 0; index < dsgetdata.Tables[0].Rows.Count; index++)
                            {

                                cboSecurity.Items.Add(dsgetdata.Tables[0].Rows[index]["Scrip"].ToString());
                                if (!Scripautoclst.Contains(dsgetdata.Tables[0].Rows[index]["Scrip"].ToString()))
                                    Scripautoclst.Add(dsgetdata.Tables[0].Rows[index]["Scrip"].ToString());
                                if (TvRefresh == true)
                                {
                                    // Tree nodes take the row's first column while the combo uses
                                    // the "Scrip" column, so the two lists agree only when Scrip
                                    // is the first column returned.
                                    nodevalue = dsgetdata.Tables[0].Rows[index][0].ToString();

                                    // Empty first-column values are skipped, and the keyed Find
                                    // prevents duplicate scrip nodes when the query returns a
                                    // scrip more than once.
                                    if (nodevalue != "" && nodeScrip[0].Nodes.Find("ScripWise" + nodevalue, true).Length == 0)
                                    {
                                        nodeScrip[0].Nodes.Add("ScripWise" + nodevalue, nodevalue, nodevalue);
                                        nodeScrip[0].Tag = "ScripWise";
                                    }
                                }
                            }
                        }
                        // Prunes Scripautoclst to the scrips present in this result, so the
                        // autocomplete list drops names that no longer appear under the current
                        // filters.
                        if (Scripautoclst.Count > 0)
                        {
                            try
                            {
                                StringBuilder Scrip = new StringBuilder();
                                var Iterationcount = Scripautoclst.Count;
                                // The loop walks a separate copy made by ToList, so removing
                                // entries from Scripautoclst inside it does not shift the indexes
                                // being read. Example: the list {A, B, C} against a result holding
                                // only A and C removes B and still visits C.
                                var listScrip = Scripautoclst.Cast<String>().ToList();
                                for (int i = 0; i <= Iterationcount - 1; i++)
                                {
                                    Scrip = Scrip.Append(listScrip[i].ToString());
                                    // NoRows is true when at least one result row has this Scrip
                                    // value; a false value means no row matches, and that triggers
                                    // the removal.
                                    bool NoRows = (from c in dsgetdata.Tables[0].AsEnumerable()
                                                   where c.Field<string>("Scrip").Equals(Scrip.ToString()) select c).Count() > 0;

                                    if (!NoRows)
                                    {

                                        Scripautoclst.Remove(Scrip.ToString());
                                    }
                                    // Clearing the builder makes each pass compare only the
                                    // current name rather than names concatenated from earlier
                                    // passes.
                                    Scrip.Clear();
                                }
                            }
                            catch
                            {

                            }
                        }
                    }

                    cboSecurity.Sorted = true;
                    // The reset to "(ALL)" is skipped once NPwithselectedScrip is set, so a scrip
                    // chosen when the window was opened for a selected scrip stays in the combo
                    // even if it is missing from the new list.
                    if (!cboSecurity.Items.Contains(cboSecurity.Text) && !NPwithselectedScrip)
                    {
                        cboSecurity.Text = "(ALL)";
                    }

                    // The flag is set only after the check above has run, so the first refill can
                    // still reset the text; from the next refill on, the security text is kept.
                    if (PreferencesController.IsOpenNetPositionSelectedScrip && !PreferencesController.IsMyNetPositionOpen && !NPwithselectedScrip)
                    {
                        NPwithselectedScrip = true;

                    }
                    dsgetdata = null;

                    // Unlike the security query, the product query passes the security text as it
                    // stands after the fallback above, so trading accounts are narrowed by it.
                    strQuery = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), cboSecurity.Text.ToString(), "", "");

                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        dsgetdata = objNetPositionDAL.GetProductListSelf(strQuery);
                    }
                    else
                    {
                        dsgetdata = objNetPositionDAL.GetProductList(strQuery);
                    }


                    // Follows the same pattern as securities: clear, insert "(ALL)", then fill
                    // from the "TradingAccount" column. The ProductWise branch is rebuilt from the
                    // first column only when TvRefresh is true.
                    cboTradingAccount.Items.Clear();

                    cboTradingAccount.Items.Insert(0, "(ALL)");
                    if (dsgetdata != null && dsgetdata.Tables[0].Rows.Count > 0)
                    {
                        if (splitContainer1.SplitterDistance == 0)
                        {

                            for (int i = 0; i < dsgetdata.Tables[0].Rows.Count; i++)
                            {

                                cboTradingAccount.Items.Add(dsgetdata.Tables[0].Rows[i]["TradingAccount"].ToString());
                            }
                        }
                        else
                        {
                            TreeNode[] nodeproduct = null;
                            string nodevalue = string.Empty;
                            if (TvRefresh == true)
                            {
                                nodeproduct = tvNetPosition.Nodes.Find("ProductWise", true);
                                if (nodeproduct.Length > 0)
                                    nodeproduct[0].Nodes.Clear();
                            }

                            for (int i = 0; i < dsgetdata.Tables[0].Rows.Count; i++)
                            {

                                cboTradingAccount.Items.Add(dsgetdata.Tables[0].Rows[i]["TradingAccount"].ToString());
                                if (TvRefresh == true)
                                {
                                    nodevalue = dsgetdata.Tables[0].Rows[i][0].ToString();

                                    if (nodevalue != "" && nodeproduct[0].Nodes.Find("ProductWise" + nodevalue, true).Length == 0)
                                    {
                                        nodeproduct[0].Nodes.Add("ProductWise" + nodevalue, nodevalue, nodevalue);
                                        nodeproduct[0].Tag = "ProductWise";
                                    }
                                }
                            }

                        }
                    }
                    cboTradingAccount.Sorted = true;

                    // A trading account that has dropped out of the new list is replaced by
                    // "(ALL)"; there is no NPwithselectedScrip exception for this combo.
                    if (!cboTradingAccount.Items.Contains(cboTradingAccount.Text))
                    {
                        cboTradingAccount.Text = "(ALL)";
                    }

                    // The expiry query drops the security again, so expiries cover all scrips
                    // under the exchange, segment, client and client type filters.
                    strQuery = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), "", "", "");

                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        dsgetdata = objNetPositionDAL.GetExpiryDateSelf(strQuery);
                    }
                    else
                    {
                        dsgetdata = objNetPositionDAL.GetExpiryDate(strQuery);
                    }

                    cboExpiryDate.Items.Clear();

                    if (dsgetdata != null && dsgetdata.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dsgetdata.Tables[0].Rows.Count; i++)
                        {
                            // Series values are trimmed before adding, so padded database values
                            // can still match later Contains checks against the combo text.
                            cboExpiryDate.Items.Add(dsgetdata.Tables[0].Rows[i]["Series"].ToString().Trim());
                        }
                    }

                    // "(ALL)" is inserted at the top only if the data did not already supply it.
                    // cboExpiryDate is not sorted, so the expiries below it keep the order
                    // returned by the query.
                    if (!cboExpiryDate.Items.Contains("(ALL)"))
                    {
                        cboExpiryDate.Items.Insert(0, "(ALL)");
                    }
                    if (!cboExpiryDate.Items.Contains(cboExpiryDate.Text))
                    {
                        cboExpiryDate.Text = "(ALL)";
                    }
                }
            }
        }

        /// <summary>
        /// Forces upper case through CommonUtility; any exception from the helper is swallowed so
        /// it does not surface while typing.
        /// </summary>
        private void cboSecurity_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CommonUtility.UpperCaseTextBox_KeyPress(sender, e); 
            }
            catch
            {

            }
        }
        /// <summary>
        /// Enter commits the client choice through Combo_ChangeCommitted before the key is passed
        /// to the upper-casing helper.
        /// </summary>
        private void cboClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    Combo_ChangeCommitted(sender, e);
                }

                CommonUtility.UpperCaseTextBox_KeyPress(sender, e);
            }
            catch
            {

            }
        }
        #endregion End
        #region Start- Portfolio
        /// <summary>
        /// Opens a new market watch titled title and fills it with the scrips that have net
        /// positions under the current exchange, segment, client, client type and expiry filters.
        /// Nothing happens when the new form's MWLimitover is true.
        /// </summary>
        private void OpenMarketWatchPortfolio(string title, VirtualGridDataView view)
        {
            MarketWatchForm MarketWatchform = new MarketWatchForm();
            if (!MarketWatchform.MWLimitover)
            {
                MarketWatchform._CreateProfileCall = true;
                MarketWatchform.ShowMe(this.MdiParent);
                MarketWatchform.Text = title;

                string strGetUMC = string.Empty;
                DataTable dtGetUMC = new DataTable();

                string cacheTableName = string.Empty;
                // The cache table name picks the self data or the full net position data, matching
                // the prefix that tvNetPosition_AfterSelect gives the view filter.
                if (PreferencesController.IsMyNetPositionOpen)
                {
                    cacheTableName = "SELFNETPOSITIONQUERY";
                }
                else
                {
                    cacheTableName = "NETPOSITIONQUERY";
                }

                string query = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), "", "", cboExpiryDate.Text.ToString());

                // Rows come from EltaDorApplication.ReportDataCache. The distinct Exchange values
                // of these rows decide which exchanges get a ScripMaster entry.
                dtGetUMC = EltaDor.Framework.EltaDorApplication.ReportDataCache.GetFilteredDataTable(cacheTableName, query);
                List<string> lstExchange = dtGetUMC.AsEnumerable().Select(row => row.Field<string>("Exchange")).Distinct().ToList();
                Dictionary<string, string> tableName = new Dictionary<string, string>();
                // With a specific exchange selected, each found exchange s is passed as the
                // exchange argument to QueryGenerator. With "(ALL)", the exchange argument is left
                // empty and an explicit Exchange clause is prepended instead.
                if (cboExchange.Text != "(ALL)")
                {
                    foreach (string s in lstExchange)
                    {
                        string exchangeQuery = QueryGenerator(s, cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), "", "", cboExpiryDate.Text.ToString());

                        DataTable dtGetUMCAll = EltaDor.Framework.EltaDorApplication.ReportDataCache.GetFilteredDataTable(cacheTableName, exchangeQuery);
                        // Non-empty UMC strings for exchange s are joined with commas; for
                        // example, "101" and "205" give "101,205".
                        List<string> lstUMC = dtGetUMCAll.AsEnumerable().Select(row => row.Field<string>("Umc")).Distinct().ToList();

                        if (lstUMC != null)
                        {
                            foreach (string umc in lstUMC)
                            {
                                if (!string.IsNullOrEmpty(umc))
                                {
                                    if (string.IsNullOrEmpty(strGetUMC))
                                    {
                                        strGetUMC = umc;
                                    }
                                    else
                                    {
                                        strGetUMC += "," + umc;
                                    }
                                }
                            }
                        }
                        // tableName maps "<Exchange>ScripMaster" to that exchange's
                        // comma-separated UMC list. Because lstExchange is distinct, each key is
                        // added once and Add does not hit a duplicate. strGetUMC is then cleared
                        // so the next exchange starts with an empty list.
                        tableName.Add(s + "ScripMaster", null);
                        tableName[s + "ScripMaster"] = strGetUMC;
                        strGetUMC = string.Empty;
                    }
                }
                else
                {
                    if (lstExchange != null)
                    {
                        foreach (string s in lstExchange)
                        {
                            string exchangeQuery = QueryGenerator("", cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), "", "", cboExpiryDate.Text.ToString());
                            // A null exchange becomes an empty literal, and single quotes are
                            // doubled so the name stays inside its quotes.
                            exchangeQuery = "Exchange = '" + (s ?? string.Empty).Replace("'", "''") + "' And " + exchangeQuery;
                            DataTable deirvativedata = EltaDor.Framework.EltaDorApplication.ReportDataCache.GetFilteredDataTable(cacheTableName, exchangeQuery);
                            // In the self data UMC is read as a long, and in the full data as a
                            // string, so the two branches read it with different Field types. In
                            // the self branch each value is cast to int, and only values above
                            // zero after the cast are kept.
                            if (PreferencesController.IsMyNetPositionOpen)
                            {
                                var lstUMCs = deirvativedata.AsEnumerable().Select(row => row.Field<long>("UMC")).Distinct().ToList();
                                if (lstUMCs != null)
                                {
                                    foreach (long lngUMC in lstUMCs)
                                    {
                                        int UMC = (int)lngUMC;
                                        if (UMC > 0)
                                        {
                                            if (string.IsNullOrEmpty(strGetUMC))
                                            {
                                                strGetUMC = UMC.ToString();
                                            }
                                            else
                                            {
                                                strGetUMC += "," + UMC.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var lstUMCs = deirvativedata.AsEnumerable().Select(row => row.Field<string>("UMC")).Distinct().ToList();
                                if (lstUMCs != null)
                                {
                                    foreach (string umc in lstUMCs)
                                    {
                                        if (!string.IsNullOrEmpty(umc))
                                        {
                                            if (string.IsNullOrEmpty(strGetUMC))
                                            {
                                                strGetUMC = umc;
                                            }
                                            else
                                            {
                                                strGetUMC += "," + umc;
                                            }
                                        }
                                    }
                                }
                            }
                            tableName.Add(s + "ScripMaster", null);
                            tableName[s + "ScripMaster"] = strGetUMC;
                            strGetUMC = string.Empty;
                        }
                    }
                }
                // The lookup receives the exchange-to-UMC map and returns ExternalFields records.
                // Each record becomes one row of five strings: exchange, scrip code, token, short
                // name and company name, in that order.
                ExternalFields[] objExternalFields = LookUpService.PortfolioGetLookUpValueforWatchPortFolio(tableName);
                if (objExternalFields != null)
                {
                    if (objExternalFields != null && objExternalFields.Length > 0)
                    {
                        // The array is sized to the result count and i advances once per record,
                        // so every slot is filled.
                        string[][] data = new string[objExternalFields.Length][];

                        int i = 0;
                        foreach (ExternalFields field in objExternalFields)
                        {
                            string Exchange = field.GetFieldValue("EXCHANGE").ToString();
                            string ScripCode = field.GetFieldValue("DFCSCRIPCODE").ToString();
                            string token = field.GetFieldValue("TOKEN").ToString();
                            string ShortName = field.GetFieldValue("SHORTNAME").ToString();
                            string Companyname = field.GetFieldValue("COMPANYNAME").ToString();
                            data[i] = new string[5];
                            data[i][0] = Exchange;
                            data[i][1] = ScripCode;
                            data[i][2] = token;
                            data[i][3] = ShortName;
                            data[i][4] = Companyname;
                            i++;
                        }
                        if (data.Length > 0)
                        {
                            // AddScrips receives the whole array in one call, so the new market
                            // watch gets all its scrips together.
                            MarketWatchform.ViewInstance.AddScrips(data);
                        }
                    }
                }
            }
        }

        #endregion End

        #region Start - Selected Row
        /// <summary>
        /// Returns the view's selected item cast to DataRow; a null selection comes back as null,
        /// and an item of another type makes the cast throw.
        /// </summary>
        public DataRow GetSelectedPacket()
        {
            return (DataRow)_myNetPositionIntegratedView.GetSelectedItem();

        }
        #endregion End

        #region Start - Row Color Change
        /// <summary>
        /// Sets the back and fore colors of a grid row from the color settings held in xmlNode,
        /// chosen by the row's position type. Rows whose RowState is not Added leave the event
        /// arguments untouched. Any exception, such as a missing column or XML element, is
        /// swallowed, and the colors stay as they were set up to that point.
        /// </summary>
        private void View_RowColorChange(object sender, RowColorEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                if (dr.RowState != DataRowState.Added)
                    return;
                // Locking the row object keeps this read from overlapping other code that locks
                // the same DataRow.
                lock (e.Row)
                {
                    if (dr != null)
                    {
                        // With no color settings loaded, every added row is white with black text.
                        if (xmlNode == null)
                        {
                            e.RowBackColor = Color.White;
                            e.RowForeColor = Color.Black;
                            return;
                        }

                        string PositionType = "";
                        #region get the position type...
                        // Two fixed NetPositionId values mark the Total and View rows. Other rows
                        // are classified by OpenPosition only when Net Qty is present and
                        // non-zero. Example: OpenPosition "S" with Net Qty -50 gives "Sell
                        // Position", while Net Qty 0 gives "No Position" whatever OpenPosition
                        // holds.
                        if (dr["NetPositionId"].ToString().Equals("999999999"))
                            PositionType = "Total";
                        else if (dr["NetPositionId"].ToString().Equals("999999998"))
                            PositionType = "View";
                        else if (!string.IsNullOrEmpty(dr["OpenPosition"].ToString()) && (!string.IsNullOrEmpty(dr["Net Qty"].ToString())) && Convert.ToInt32(dr["Net Qty"]) != 0)
                        {
                            if (dr["OpenPosition"].ToString().Equals("B"))
                                PositionType = "Buy Position";
                            else if (dr["OpenPosition"].ToString().Equals("S"))
                                PositionType = "Sell Position";
                            else
                                PositionType = "No Position";
                        }
                        else
                        {
                            PositionType = "No Position";
                        }
                        #endregion
                        char[] ch = { ',' };

                        // The position type selects an Attribute element by its name attribute; a
                        // type with no matching element falls back to white on black.
                        XmlNode backnode = xmlNode.SelectSingleNode("Attribute[@name = '" + PositionType + "']");
                        if (backnode == null)
                        {
                            e.RowBackColor = Color.White;
                            e.RowForeColor = Color.Black;
                            return;
                        }
                        // default="Y" reads the Default child color, and any other value reads
                        // UserDefined, under both BackgroundColor and ForegroundColor.
                        string defaultvalue = backnode.Attributes.GetNamedItem("default").InnerText;
                        if (defaultvalue == "Y")
                        {
                            defaultvalue = "Default";
                        }
                        else
                        {
                            defaultvalue = "UserDefined";
                        }



                        string backcolor = backnode.SelectSingleNode("BackgroundColor/" + defaultvalue).InnerText;
                        // The color text is split on commas, and the parts are handed to
                        // getFormatedColor.
                        string[] backstrarrnodcolor = backcolor.Split(ch);
                        e.RowBackColor = getFormatedColor(backstrarrnodcolor);


                        // View rows get the configured background but always black text; the
                        // ForegroundColor element is not read for them.
                        if (PositionType.Equals("View"))
                        {
                            e.RowForeColor = Color.Black;
                        }
                        else
                        {
                            string forecolor = backnode.SelectSingleNode("ForegroundColor/" + defaultvalue).InnerText;

                            string[] forestrarrnodecolor = forecolor.Split(ch);
                            e.RowForeColor = getFormatedColor(forestrarrnodecolor);
                        }

                    }
                }


            }
            catch
            {
            }
        }
        #endregion End

        #region Start - Treeview
        /// <summary>
        /// Populate the tree view
        /// </summary>
        private void populateTreeView()
        {
            // Builds the Periodicity, ClientWise, ScripWise and ProductWise roots once, then
            // clears and refills their children from the database using the no-argument
            // QueryGenerator filter. Finally it scrolls the selected node into view.
            if (tvNetPosition.InvokeRequired)
            {
                this.BeginInvoke(new SelectNewRow(populateTreeView), null);
            }
            else
            {
                // _isHeaderCreated keeps the four roots from being added again on later refreshes;
                // their order sets the indexes that tvNetPosition.Nodes[1] relies on in
                // tvNetPosition_AfterSelect.
                if (!_isHeaderCreated)
                {
                    tvNetPosition.Nodes.Add("Periodicity", "Periodicity", null);
                    // With trading source "7" and MultiLevelClient off, the client root is labeled
                    // with the dealer's client code instead of "Client Wise", and its children are
                    // not loaded from the query below.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                        tvNetPosition.Nodes.Add("ClientWise", EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode.ToString(), null);
                    else
                        tvNetPosition.Nodes.Add("ClientWise", "Client Wise", null);
                    tvNetPosition.Nodes.Add("ScripWise", "Scrip Wise", null);
                    tvNetPosition.Nodes.Add("ProductWise", "Product Wise", null);
                    _isHeaderCreated = true;
                }
                string nodevalue = "";

                // The tree filter has no client, security, trading account or expiry terms, so
                // each branch lists everything under the exchange, segment, client type and
                // periodicity filters.
                string strQuery = QueryGenerator();

                using (NetPositionDAL objNetPositionDAL = new NetPositionDAL())
                {
                    DataSet dsgetdata = null;
                    TreeNode[] node = null;

                    {
                        node = tvNetPosition.Nodes.Find("Periodicity", true);
                        if (node.Length > 0)
                        {
                            // The periodicity children are fixed labels rather than query results:
                            // Daily and Settlement for the self view, Expiry and Daily otherwise.
                            node[0].Nodes.Clear();
                            if (PreferencesController.IsMyNetPositionOpen)
                            {
                                if (node[0].Nodes.Find("PeriodicityDaily", true).Length == 0)
                                {
                                    node[0].Nodes.Add("PeriodicityDaily", "Daily", "Daily");//add the child nodes to appropriate node
                                    node[0].Tag = "Periodicity";
                                    // ExpandAll runs only when the first child is added.
                                    node[0].ExpandAll();
                                }
                                if (node[0].Nodes.Find("PeriodicitySettlement", true).Length == 0)
                                {
                                    node[0].Nodes.Add("PeriodicitySettlement", "Settlement", "Settlement");//add the child nodes to appropriate node
                                    node[0].Tag = "Periodicity";

                                }
                            }
                            else
                            {
                                if (node[0].Nodes.Find("PeriodicityExpiry", true).Length == 0)
                                {
                                    node[0].Nodes.Add("PeriodicityExpiry", "Expiry", "Expiry");//add the child nodes to appropriate node
                                    node[0].Tag = "Periodicity";
                                    node[0].ExpandAll();
                                }

                                if (node[0].Nodes.Find("PeriodicityDaily", true).Length == 0)
                                {
                                    node[0].Nodes.Add("PeriodicityDaily", "Daily", "Daily");//add the child nodes to appropriate node
                                    node[0].Tag = "Periodicity";

                                }

                            }
                            // The first child is highlighted blue: Daily in self mode and Expiry
                            // otherwise.
                            node[0].FirstNode.BackColor = Color.Blue;
                        }
                    }

                    // Client children are loaded only for trading source "6", or for "7" with
                    // MultiLevelClient on; with other sources the root keeps no query-loaded
                    // clients.
                    if (ConfigurationService.getTradingSource().Trim().Equals("6") || (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.MultiLevelClient))
                    {
                        node = tvNetPosition.Nodes.Find("ClientWise", true);
                        if (node.Length > 0)
                        {
                            node[0].Nodes.Clear();
                            if (PreferencesController.IsMyNetPositionOpen)
                            {
                                dsgetdata = objNetPositionDAL.GetClientsListSelf(strQuery);
                            }
                            else
                            {
                                dsgetdata = objNetPositionDAL.GetClientsList(strQuery);
                            }


                            if (dsgetdata != null)
                            {
                                // Each non-empty first-column value becomes a child keyed
                                // "ClientWise" plus the value; the Find check drops duplicates
                                // returned by the query.
                                for (int index = 0; index < dsgetdata.Tables[0].Rows.Count; index++)
                                {
                                    nodevalue = dsgetdata.Tables[0].Rows[index][0].ToString();
                                    if (nodevalue != "" && node[0].Nodes.Find("ClientWise" + nodevalue, true).Length == 0)
                                    {
                                        node[0].Nodes.Add("ClientWise" + nodevalue, nodevalue, null);//add the child nodes to appropriate node
                                        node[0].Tag = "ClientWise";
                                    }
                                }
                            }
                            dsgetdata = null;

                        }
                    }
                    // The ScripWise branch is rebuilt in full here whatever TvRefresh holds,
                    // unlike in FillTradingAndSecurity.
                    node = tvNetPosition.Nodes.Find("ScripWise", true);
                    if (node.Length > 0)
                    {
                        node[0].Nodes.Clear();
                        if (PreferencesController.IsMyNetPositionOpen)
                        {
                            dsgetdata = objNetPositionDAL.GetSecuritiesListSelf(strQuery);
                        }
                        else
                        {
                            dsgetdata = objNetPositionDAL.GetSecuritiesList(strQuery);
                        }

                        if (dsgetdata != null)
                        {
                            for (int index = 0; index < dsgetdata.Tables[0].Rows.Count; index++)
                            {
                                nodevalue = dsgetdata.Tables[0].Rows[index][0].ToString();

                                if (nodevalue != "" && node[0].Nodes.Find("ScripWise" + nodevalue, true).Length == 0)
                                {
                                    node[0].Nodes.Add("ScripWise" + nodevalue, nodevalue, nodevalue);//add the child nodes to appropriate node
                                    node[0].Tag = "ScripWise";
                                }
                            }
                        }
                        dsgetdata = null;
                    }

                    // Products are refilled the same way, keyed "ProductWise" plus the
                    // first-column value.
                    node = tvNetPosition.Nodes.Find("ProductWise", true);
                    if (node.Length > 0)
                    {
                        node[0].Nodes.Clear();
                        if (PreferencesController.IsMyNetPositionOpen)
                        {
                            dsgetdata = objNetPositionDAL.GetProductListSelf(strQuery);
                        }
                        else
                        {
                            dsgetdata = objNetPositionDAL.GetProductList(strQuery);
                        }

                        if (dsgetdata != null)
                        {
                            for (int index = 0; index < dsgetdata.Tables[0].Rows.Count; index++)
                            {
                                nodevalue = dsgetdata.Tables[0].Rows[index][0].ToString();
                                if (nodevalue != "" && node[0].Nodes.Find("ProductWise" + nodevalue, true).Length == 0)
                                {
                                    node[0].Nodes.Add("ProductWise" + nodevalue, nodevalue, nodevalue);//add the child nodes to appropriate node
                                    node[0].Tag = "ProductWise";
                                }
                            }
                        }
                        dsgetdata = null;

                    }
                }
                // EnsureVisible expands the parents and scrolls so that the selected node, if any,
                // is on screen after the refill.
                if (tvNetPosition.SelectedNode != null)
                    tvNetPosition.SelectedNode.EnsureVisible();
            }

        }

        /// <summary>
        /// Builds a row filter from the exchange, segment, client type and periodicity combos. Each
        /// term ends in " AND "; the builder then appends " 1 = 1" and removes "AND  1 = 1".
        /// Example: NSE and F+O with an empty periodicity give "(Exchange = 'NSE' or Exchange =
        /// 'FONSE') AND (InstrumentType = 'Futures' or InstrumentType = 'Options') ". With nothing
        /// selected, the result stays " 1 = 1".
        /// </summary>
        private string QueryGenerator()
        {
            StringBuilder StrBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(cboExchange.Text) && cboExchange.Text != "(ALL)")
            {
                // Single-exchange choices also pull in their derivative counterparts: NSE adds
                // FONSE, and BSE adds FOBSE. "NSE+BSE" and "MCX+NCDEX" expand to the listed
                // exchanges. Any other text is matched exactly, with single quotes doubled.
                if (cboExchange.Text.Equals("NSE"))
                {
                    StrBuilder.Append("(Exchange = 'NSE' or Exchange = 'FONSE') AND ");
                }
                else if (cboExchange.Text.Equals("NSE+BSE"))
                {
                    StrBuilder.Append("(Exchange = 'NSE' or Exchange = 'FONSE' or Exchange = 'BSE' or Exchange = 'FOBSE') AND ");
                }
                else if (cboExchange.Text.Equals("MCX+NCDEX"))
                {
                    StrBuilder.Append("(Exchange = 'MCX' or Exchange = 'NCDEX') AND ");
                }
                else if (cboExchange.Text.Equals("BSE"))
                {
                    StrBuilder.Append("(Exchange = 'BSE' or Exchange = 'FOBSE') AND ");
                }
                else
                    StrBuilder.Append("Exchange='" + cboExchange.Text.Replace("'", "''") + "' AND ");
            }
            if (!string.IsNullOrEmpty(cboMktSegment.Text) && cboMktSegment.Text != "(ALL)")
            {
                // The combined segments F+O, E+F and E+O become OR pairs on InstrumentType; any
                // other text is an exact match.
                if (cboMktSegment.Text == "F+O")
                {
                    StrBuilder.Append("(InstrumentType = 'Futures' or InstrumentType = 'Options') AND ");
                }
                else if (cboMktSegment.Text == "E+F")
                {
                    StrBuilder.Append(" (InstrumentType  = 'Equities' or InstrumentType  = 'Futures') AND ");
                }
                else if (cboMktSegment.Text == "E+O")
                {
                    StrBuilder.Append(" (InstrumentType = 'Equities' or InstrumentType = 'Options') AND ");
                }
                else
                    StrBuilder.Append(" InstrumentType='" + cboMktSegment.Text.Replace("'", "''") + "' AND ");
            }


            if (!string.IsNullOrEmpty(cboClientType.Text) && cboClientType.Text != "(ALL)" && !string.IsNullOrEmpty(cboClientType.Text))
            {
                StrBuilder.Append("ClientType ='" + cboClientType.Text.Replace("'", "''") + "' AND ");
            }

            // Any non-empty periodicity other than "Daily" is treated as "Settlement".
            if (!string.IsNullOrEmpty(cboPeriodicity.Text))
            {
                if (cboPeriodicity.Text == "Daily")
                {
                    StrBuilder.Append(" NetPositionType = 'Daily' AND ");
                }
                else
                {
                    StrBuilder.Append(" NetPositionType = 'Settlement' AND ");
                }
            }


            StrBuilder.Append(" 1 = 1");

            // The replace needs the exact two spaces produced by " AND " followed by " 1 = 1";
            // changing either spacing leaves a dangling AND or a trailing 1 = 1 term in the
            // filter.
            return (StrBuilder.ToString().Replace("AND  1 = 1", ""));
        }
        #endregion END

        #region Events
        /// <summary>
        /// Stores the text of the node being left before the selection changes, so
        /// tvNetPosition_AfterSelect can see which node was selected before; errors are ignored.
        /// </summary>
        private void tvNetPosition_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (tvNetPosition.SelectedNode != null)
                {
                    TreeHeaderNode = tvNetPosition.SelectedNode.Text;
                
                }
            }
            catch
            {
            }
        }
        #endregion 

        /// <summary>
        /// Applies the tree selection to the grid when the tree panel has width. FilterComboBox
        /// runs first, then the full seven-part filter is built from the combo texts, prefixed with
        /// the cache table name and a '^', and passed to ChangeFilter.
        /// </summary>
        private void tvNetPosition_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (splitContainer1.SplitterDistance != 0)
                {
                    // When the node just left had the text "Periodicity", selection moves to the
                    // second root node; setting SelectedNode here raises the select events again.
                    if (!string.IsNullOrEmpty(TreeHeaderNode))
                        if (TreeHeaderNode.Equals("Periodicity"))
                            tvNetPosition.SelectedNode = tvNetPosition.Nodes[1];    //ScripWise

                    string filterString = "";
                    // The filter is built after FilterComboBox returns, from whatever text the
                    // combos hold at that point.
                    FilterComboBox();
                    filterString = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), cboSecurity.Text.ToString(), cboTradingAccount.Text.ToString(), cboExpiryDate.Text.ToString());


                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        // Example: a filter "X" in the self view becomes "SELFNETPOSITIONQUERY^X";
                        // the part before '^' names the same cache table that
                        // OpenMarketWatchPortfolio reads.
                        filterString = "SELFNETPOSITIONQUERY^" + filterString;
                    }
                    else
                    {
                        filterString = "NETPOSITIONQUERY^" + filterString;
                    }

                    _myNetPositionIntegratedView.ChangeFilter(filterString);

                }
               
            }
            catch (Exception ex)
            {
              // Exceptions here are logged through ErrorLogger instead of being swallowed as in
              // the other handlers.
              ErrorLogger.HandleError("tvNetPositionDerivative_AfterSelect", ex, strMessageString + 4);
            }
        }
    }
}
