/*
 * Fills the net-position filter combos (security, trading account, expiry) and the filter tree
 * from NetPositionDAL, builds the filter strings used for them, colours grid rows from an XML
 * colour definition and opens a market watch loaded with the listed scrips. Every data call has a
 * "Self" twin, and PreferencesController.IsMyNetPositionOpen picks which one is used, and with it
 * which cache table name applies. populateTreeView creates the four tree headers once, guarded by
 * _isHeaderCreated, and later rebuilds their children. FillTradingAndSecurity can also rebuild the
 * scrip and product children when TvRefresh is set and the tree panel is open. BeforeSelect stores
 * the text of the node being left in TreeHeaderNode, and AfterSelect reads it before it pushes the
 * combined filter to the integrated view.
 */
#region NameSpaces
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
//****************************************Reference of our Assemblies***********************
using EltaDor.DAL;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using static EltaDor.Framework.EltaDorApplication;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
//****************************************Reference of Syncfusion***************************
using System.Runtime.InteropServices;
using Syncfusion.Windows.Forms.Grid;
//******************************************************************************************
#endregion

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// class to define MyNetPosition Form [User Will get the details of MyNetPosition form here]
    /// </summary>
    public partial class MyNetPositionReport : Base.BaseForm, ICustomize, Utility.IPrintable, EltaDor.UI.Utility.IWorkspace
    {
        #region Methods

        /// <summary>
        /// Fill Trading Account And Security combo By Query
        /// </summary>
        private void FillTradingAndSecurity()
        {
            // WinForms controls may only be touched on the thread that created them, so a call
            // from another thread posts itself back to the UI thread. BeginInvoke returns at once
            // and the refill happens later.
            if (this.cboExchange.InvokeRequired == true)
            {
                object[] param = new object[] { };
                // The empty argument array matches the parameterless SelectNewRow delegate. The
                // method re-enters itself on the UI thread and then takes the else branch.
                this.BeginInvoke(new SelectNewRow(FillTradingAndSecurity), param);
            }
            else
            {
                // The first query uses only exchange, segment, client and client type, leaving
                // security, trading account and expiry empty. The security list therefore isn't
                // narrowed by the security currently chosen.
                string queryMain = QueryGenerator(this.cboExchange.Text.ToString(), this.cboMktSegment.Text.ToString(), this.cboClient.Text.ToString(), this.cboClientType.Text.ToString(), "", "", "");

                DataSet dataset = null;
                // One DAL instance serves the security, product and expiry lookups below and is
                // disposed when the block ends.
                using (NetPositionDAL _netPositionDAL = new NetPositionDAL())
                {
                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        dataset = _netPositionDAL.GetSecuritiesListSelf(queryMain);
                    }
                    else
                    {
                        dataset = _netPositionDAL.GetSecuritiesList(queryMain);
                    }
                    // The list is rebuilt from scratch with "(ALL)" at index 0. A later step may
                    // reset the combo's text to that entry.
                    this.cboSecurity.Items.Clear();
                    this.cboSecurity.Items.Insert(0, "(ALL)");
                    if (dataset != null && dataset.Tables[0].Rows.Count > 0)
                    {
                        // A splitter distance of 0 means the tree panel is collapsed. Only the
                        // combo and the Scripautoclst auto-complete list are filled then, and the
                        // tree is left alone.
                        if (splitContainer1.SplitterDistance == 0)
                        {
                            for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                            {
                                this.cboSecurity.Items.Add(dataset.Tables[0].Rows[i]["Scrip"].ToString());
                                if (!Scripautoclst.Contains(dataset.Tables[0].Rows[i]["Scrip"].ToString()))
                                {
                                    this.Scripautoclst.Add(dataset.Tables[0].Rows[i]["Scrip"].ToString());
                                }
                            }
                        }
                        else
                        {
                            TreeNode[] nd = null;
                            string nodevalue = string.Empty;
                            // With TvRefresh set, the children of the "ScripWise" header are
                            // dropped so they can be rebuilt from the same rows. Without it, nd
                            // stays null and is never read in the loop below.
                            if (TvRefresh)
                            {
                                nd = this.tvNetPosition.Nodes.Find("ScripWise", true);
                                if (nd.Length > 0)
                                {
                                    nd[0].Nodes.Clear();
                                }
                            }

                            for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                            {
                                this.cboSecurity.Items.Add(dataset.Tables[0].Rows[i]["Scrip"].ToString());
                                if (!Scripautoclst.Contains(dataset.Tables[0].Rows[i]["Scrip"].ToString()))
                                {
                                    this.Scripautoclst.Add(dataset.Tables[0].Rows[i]["Scrip"].ToString());
                                }
                                if (TvRefresh)
                                {
                                    // Tree nodes take column 0 of the row while the combo takes
                                    // the "Scrip" column. Each child's key is the header key plus
                                    // the value, e.g. "ScripWise" + "ABC" gives "ScripWiseABC",
                                    // and the value also serves as its image key.
                                    nodevalue = dataset.Tables[0].Rows[i][0].ToString();
                                    // Empty values are skipped, and the Find on the prefixed key
                                    // stops a value that repeats in the dataset from adding a
                                    // second child.
                                    if (nodevalue != "" && nd[0].Nodes.Find("ScripWise" + nodevalue, true).Length == 0)
                                    {
                                        nd[0].Nodes.Add("ScripWise" + nodevalue, nodevalue, nodevalue);
                                        nd[0].Tag = "ScripWise";
                                    }
                                }
                            }
                        }

                        // Prunes the auto-complete list so that only scrips present in the latest
                        // dataset remain. Entries added on earlier calls for other filters are
                        // dropped here.
                        if (Scripautoclst.Count > 0)
                        {
                            try
                            {
                                StringBuilder Scrip = new StringBuilder();
                                int m = Scripautoclst.Count;
                                // The loop walks a snapshot list, so removing items from
                                // Scripautoclst inside it doesn't shift the indexes being read.
                                // The StringBuilder holds only the current name and is cleared
                                // each pass.
                                List<string> ScripList = Scripautoclst.Cast<string>().ToList();
                                for (int i = 0; i <= m - 1; i++)
                                {
                                    Scrip = Scrip.Append(ScripList[i].ToString());
                                    // A name is kept only if some row's "Scrip" column equals it
                                    // exactly. Any exception in this block stops the pruning and
                                    // is ignored, leaving the remaining names unchecked.
                                    bool IsScripavail = dataset.Tables[0].AsEnumerable().Where(c => c.Field<string>("Scrip")
                                        .Equals(Scrip.ToString())).Count() > 0;
                                    if (!IsScripavail)
                                    {
                                        Scripautoclst.Remove(Scrip.ToString());
                                    }
                                    Scrip.Clear();
                                }
                            }
                            catch
                            {

                            }
                        }

                    }
                    this.cboSecurity.Sorted = true;
                    // The text is reset to "(ALL)" when it isn't among the loaded scrips, unless
                    // NPwithselectedScrip is set, in which case a preselected scrip is kept even
                    // if it isn't listed.
                    if (!this.cboSecurity.Items.Contains(this.cboSecurity.Text) && !NPwithselectedScrip)
                    {
                        this.cboSecurity.Text = "(ALL)";
                    }
                    // The check above runs before this flag is set, so the first call can still
                    // reset the text. The flag is then raised once and only for the non-self view,
                    // and from then on the security text survives later refills.
                    if (PreferencesController.IsOpenNetPositionSelectedScrip && !PreferencesController.IsMyNetPositionOpen && !NPwithselectedScrip)
                    {
                        NPwithselectedScrip = true;
                    }

                    dataset = null;
                    // The product query adds the security text now settled in the combo, so the
                    // trading accounts listed are those for the chosen scrip, or for all scrips
                    // when "(ALL)".
                    queryMain = QueryGenerator(this.cboExchange.Text.ToString(), this.cboMktSegment.Text.ToString(), this.cboClient.Text.ToString(), this.cboClientType.Text.ToString(), this.cboSecurity.Text.ToString(), "", "");
                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        dataset = _netPositionDAL.GetProductListSelf(queryMain);
                    }
                    else
                    {
                        dataset = _netPositionDAL.GetProductList(queryMain);
                    }
                    // Same pattern as the security combo: clear, put "(ALL)" first, then fill from
                    // "TradingAccount". The "ProductWise" tree children are rebuilt only when the
                    // panel is open and TvRefresh is set.
                    this.cboTradingAccount.Items.Clear();
                    this.cboTradingAccount.Items.Insert(0, "(ALL)");
                    if (dataset != null && dataset.Tables[0].Rows.Count > 0)
                    {
                        if (splitContainer1.SplitterDistance == 0)
                        {
                            for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                            {
                                this.cboTradingAccount.Items.Add(dataset.Tables[0].Rows[i]["TradingAccount"].ToString());
                            }
                        }
                        else
                        {
                            TreeNode[] nd = null;
                            string nodevalue = string.Empty;
                            if (TvRefresh)
                            {
                                nd = this.tvNetPosition.Nodes.Find("ProductWise", true);
                                if (nd.Length > 0)
                                {
                                    nd[0].Nodes.Clear();
                                }
                            }

                            for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                            {
                                this.cboTradingAccount.Items.Add(dataset.Tables[0].Rows[i]["TradingAccount"].ToString());
                                if (TvRefresh)
                                {
                                    // Product children use column 0 and the key "ProductWise" +
                                    // value, with the same empty-value and duplicate-key checks as
                                    // the scrip nodes.
                                    nodevalue = dataset.Tables[0].Rows[i][0].ToString();
                                    if (nodevalue != "" && nd[0].Nodes.Find("ProductWise" + nodevalue, true).Length == 0)
                                    {
                                        nd[0].Nodes.Add("ProductWise" + nodevalue, nodevalue, nodevalue);
                                        nd[0].Tag = "ProductWise";
                                    }
                                }
                            }
                        }
                    }
                    this.cboTradingAccount.Sorted = true;
                    // The trading-account text falls back to "(ALL)" whenever it is no longer in
                    // the list. Unlike security, there is no flag that keeps a preselected value.
                    if (!this.cboTradingAccount.Items.Contains(this.cboTradingAccount.Text))
                    {
                        this.cboTradingAccount.Text = "(ALL)";
                    }

                    // Expiry dates are queried without security or trading account, so the expiry
                    // list covers every scrip under the current exchange, segment and client
                    // filters.
                    queryMain = QueryGenerator(this.cboExchange.Text.ToString(), this.cboMktSegment.Text.ToString(), this.cboClient.Text.ToString(), this.cboClientType.Text.ToString(), "", "", "");
                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        dataset = _netPositionDAL.GetExpiryDateSelf(queryMain);
                    }
                    else
                    {
                        dataset = _netPositionDAL.GetExpiryDate(queryMain);
                    }
                    this.cboExpiryDate.Items.Clear();
                    // Unlike the other two combos, "(ALL)" isn't inserted before filling. Series
                    // values are trimmed so padded strings compare equal to the combo text.
                    if (dataset != null && dataset.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                        {
                            this.cboExpiryDate.Items.Add(dataset.Tables[0].Rows[i]["Series"].ToString().Trim());
                        }
                    }
                    // "(ALL)" is put at index 0 only if the data didn't already supply it, so the
                    // list never holds it twice.
                    if (!this.cboExpiryDate.Items.Contains("(ALL)"))
                    {
                        this.cboExpiryDate.Items.Insert(0, "(ALL)");
                    }
                    // An expiry that disappeared with the new filters is replaced by "(ALL)".
                    if (!this.cboExpiryDate.Items.Contains(this.cboExpiryDate.Text))
                    {
                        this.cboExpiryDate.Text = "(ALL)";
                    }
                }
            }
        }

        /// <summary>
        /// Event Accepts Upper Case Text Only From User In Scrip Combo Box.
        /// </summary>
        private void cboSecurity_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The key event is handed to the shared CommonUtility handler, and any exception
                // there is ignored so typing goes on.
                UI.Utility.CommonUtility.UpperCaseTextBox_KeyPress(sender, e);
            }
            catch
            {
            }
        }

        private void cboClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter commits the client choice by calling the same handler used when a combo
                // selection is committed, before the key is passed on to the shared key-press
                // handler.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    this.Combo_ChangeCommitted(sender, e);
                }
                UI.Utility.CommonUtility.UpperCaseTextBox_KeyPress(sender, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Order Book Open Marketwatch With Given Title And View
        /// </summary>
        /// <param name="title">Given Title</param>
        /// <param name="view">Given View</param>
        private void OpenMarketWatchPortfolio(string title, VirtualGridDataView view)
        {
            // A new market watch form is built on each call. When its MWLimitover flag is set,
            // nothing else happens and the form isn't shown.
            EltaDor.UI.Forms.Market.MarketWatchForm mw = new Market.MarketWatchForm();
            if (!mw.MWLimitover)
            {
                // _CreateProfileCall is set before ShowMe, and the caption is copied from the
                // given title once the form is shown in this form's MDI parent.
                mw._CreateProfileCall = true;
                mw.ShowMe(this.MdiParent);
                mw.Text = title; //Adding Same title as given
                string Key = string.Empty;
                DataTable resultDatatable;
                DataTable resultDatatableMaster;
                Dictionary<string, string> dictExchSymbolUMC = new Dictionary<string, string>();

                // The filter includes the expiry text but leaves security and trading account
                // empty, so the watch gets every scrip under the exchange, segment, client, client
                // type and expiry filters.
                string query = QueryGenerator(this.cboExchange.Text.ToString(), this.cboMktSegment.Text.ToString(), this.cboClient.Text.ToString(), this.cboClientType.Text.ToString(), "", "", this.cboExpiryDate.Text.ToString());
                string cacheTableName = string.Empty;
                // The cache table name follows the self or non-self mode and must match the name
                // used for the same data in tvNetPosition_AfterSelect.
                if (PreferencesController.IsMyNetPositionOpen)
                {
                    cacheTableName = "SELFNETPOSITIONQUERY";
                }
                else
                {
                    cacheTableName = "NETPOSITIONQUERY";
                }
                // Rows come from the in-memory report cache, not from NetPositionDAL, so the watch
                // reflects whatever that cache currently holds.
                resultDatatable = EltaDor.Framework.EltaDorApplication.ReportDataCache.GetFilteredDataTable(cacheTableName, query);

                // The distinct exchanges in the filtered rows decide how many dictionary entries
                // are built, one per exchange.
                List<string> dtExchcoll = resultDatatable.AsEnumerable().Select(row => row.Field<string>("Exchange")).Distinct().ToList();

                // With a specific exchange chosen, each exchange name is passed back through
                // QueryGenerator as the exchange argument and its UMCs are read from the string
                // column "Umc".
                if (this.cboExchange.Text != "(ALL)")
                {
                    foreach (string Exch in dtExchcoll)
                    {
                        query = QueryGenerator(Exch, this.cboMktSegment.Text.ToString(), this.cboClient.Text.ToString(), this.cboClientType.Text.ToString(), "", "", this.cboExpiryDate.Text.ToString());
                        resultDatatableMaster = EltaDor.Framework.EltaDorApplication.ReportDataCache.GetFilteredDataTable(cacheTableName, query);

                        // Distinct UMCs are joined with commas, skipping null or empty ones. For
                        // example, UMCs "101" and "205" under exchange "NSE" give Key "101,205".
                        List<string> UmccollListForexch = resultDatatableMaster.AsEnumerable().Select(row => row.Field<string>("Umc")).Distinct().ToList();
                        if (UmccollListForexch != null)
                        {
                            foreach (string umc in UmccollListForexch)
                            {
                                if (!string.IsNullOrEmpty(umc))
                                {

                                    // Key is cleared after each exchange in this branch, so each
                                    // exchange entry holds only its own UMCs.
                                    if (string.IsNullOrEmpty(Key))
                                    {
                                        Key = umc;
                                    }
                                    else
                                    {
                                        Key = Key + "," + umc;
                                    }
                                }
                            }
                        }
                        // The entry key is the exchange name plus "ScripMaster", e.g.
                        // "NSEScripMaster". Add throws on a duplicate key, and the distinct
                        // exchange list ensures each name appears once.
                        dictExchSymbolUMC.Add(Exch + "ScripMaster", null);
                        dictExchSymbolUMC[Exch + "ScripMaster"] = Key;
                        Key = string.Empty;
                    }
                }
                else if (dtExchcoll != null)
                {
                    foreach (string Exch in dtExchcoll)
                    {
                        // With "(ALL)" exchanges, the query is built with an empty exchange and
                        // the exchange clause is prefixed by hand. Quotes in the name are doubled
                        // so it stays one string literal.
                        query = QueryGenerator("", this.cboMktSegment.Text.ToString(), this.cboClient.Text.ToString(), this.cboClientType.Text.ToString(), "", "", this.cboExpiryDate.Text.ToString());
                        query = "Exchange = '" + (Exch ?? string.Empty).Replace("'", "''") + "' And " + query;
                        resultDatatableMaster = EltaDor.Framework.EltaDorApplication.ReportDataCache.GetFilteredDataTable(cacheTableName, query);
                        // The UMC column is read as long in the self view and as string otherwise.
                        // The Field<T> type must match the column's type in each cache table, or
                        // the cast throws.
                        if (PreferencesController.IsMyNetPositionOpen)
                        {
                            List<long> UmccollListForexch = resultDatatableMaster.AsEnumerable().Select(row => row.Field<long>("UMC")).Distinct().ToList();
                            if (UmccollListForexch != null)
                            {
                                foreach (long umc in UmccollListForexch)
                                {
                                    // Each long UMC is converted to int, and only positive values
                                    // go into the comma-separated key.
                                    int umcId = (int)umc;
                                    if (umcId > 0)
                                    {
                                        if (string.IsNullOrEmpty(Key))
                                        {
                                            Key = umcId.ToString();
                                        }
                                        else
                                        {
                                            Key = Key + "," + umcId.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In the non-self view, UMCs are strings and only empty or null values
                            // are skipped. Otherwise this builds the key the same way as the
                            // branch above.
                            List<string> UmccollListForexch = resultDatatableMaster.AsEnumerable().Select(row => row.Field<string>("UMC")).Distinct().ToList();
                            if (UmccollListForexch != null)
                            {
                                foreach (string umc in UmccollListForexch)
                                {
                                    if (!string.IsNullOrEmpty(umc))
                                    {
                                        if (string.IsNullOrEmpty(Key))
                                        {
                                            Key = umc;
                                        }
                                        else
                                        {
                                            Key = Key + "," + umc;
                                        }
                                    }
                                }
                            }
                        }
                        // Each exchange is stored under its own "<exchange>ScripMaster" key. Key
                        // is cleared afterwards so the next exchange starts with an empty list.
                        dictExchSymbolUMC.Add(Exch + "ScripMaster", null);
                        dictExchSymbolUMC[Exch + "ScripMaster"] = Key;
                        Key = string.Empty;
                    }
                }

                // The whole exchange-to-UMC map goes to the lookup service in a single call, and
                // the fields it returns describe the scrips to add.
                ExternalFields[] fields = LookUpService.PortfolioGetLookUpValueforWatchPortFolio(dictExchSymbolUMC);

                if (fields != null && fields.Length > 0)
                {
                    // Each returned field becomes one five-string row holding exchange,
                    // DFCSCRIPCODE, TOKEN, SHORTNAME and COMPANYNAME, in that order. AddScrips on
                    // the market watch view receives the rows in this layout.
                    string[][] data = new string[fields.Length][];
                    int count = 0;

                    foreach (ExternalFields field in fields)
                    {
                        string Exch = field.GetFieldValue("EXCHANGE").ToString();
                        string Description = field.GetFieldValue("DFCSCRIPCODE").ToString();
                        string Token = field.GetFieldValue("TOKEN").ToString();
                        string Symbol = field.GetFieldValue("SHORTNAME").ToString();
                        string CompName = field.GetFieldValue("COMPANYNAME").ToString();

                        data[count] = new string[5];

                        data[count][0] = Exch;
                        data[count][1] = Description;
                        data[count][2] = Token;
                        data[count][3] = Symbol;
                        data[count][4] = CompName;
                        count++;
                    }

                    // After the null and empty check above, data always has one slot per field, so
                    // this test always passes at this point.
                    if (data.Length > 0)
                    {
                        mw.ViewInstance.AddScrips(data);
                    }
                }
            }
        }
        /// <summary>
        /// Return the selected NetPosition
        /// </summary>
        /// <returns>Return the selected NetPosition</returns>
        public DataRow GetSelectedPacket()
        {
            // The selected item is cast straight to DataRow. A null selection comes back as null,
            // while a non-DataRow item throws InvalidCastException.
            return (DataRow)_myNetPositionIntegratedView.GetSelectedItem();
        }

        /// <summary>
        /// Event Fires up whenever Row Colors Changes.
        /// </summary>
        /// <param name="sender">Object Reffers To Current Grid</param>
        /// <param name="e">Event Arguments</param>
        private void View_RowColorChange(object sender, RowColorEventArgs e)
        {
            try
            {
                DataRow dRow = e.Row;
                // Only rows in the Added state are coloured. Rows in any other state leave the
                // event's colours unchanged.
                if (dRow.RowState == DataRowState.Added)
                {
                    // The lock on the row object keeps any other code that locks the same row from
                    // running at the same time as this colour decision.
                    lock (e.Row)
                    {
                        {
                            if (dRow != null)
                            {
                                // Without a loaded colour definition, the row falls back to a
                                // white background and black text.
                                if (xmlNode == null)
                                {
                                    e.RowBackColor = Color.White; e.RowForeColor = Color.Black;
                                    return;
                                }
                                string netPositionStatus = "";
                                // The status is picked first and names the XML entry to read. A
                                // NetPositionId of "999999999" maps to "Total" and "999999998"
                                // maps to "View", both compared as strings.
                                if (dRow["NetPositionId"].ToString().Equals("999999999"))
                                {
                                    netPositionStatus = "Total";
                                }
                                else if (dRow["NetPositionId"].ToString().Equals("999999998"))
                                {
                                    netPositionStatus = "View";
                                }
                                else if (!string.IsNullOrEmpty(dRow["OpenPosition"].ToString()) && !string.IsNullOrEmpty(dRow["Net Qty"].ToString()) && Convert.ToInt32(dRow["Net Qty"]) != 0)
                                {
                                    // A buy or sell status needs a non-empty OpenPosition and a
                                    // non-zero integer Net Qty. For example, OpenPosition "S" with
                                    // Net Qty -50 gives "Sell Position", while Net Qty 0 gives "No
                                    // Position".
                                    if (dRow["OpenPosition"].ToString().Equals("B"))
                                    {
                                        netPositionStatus = "Buy Position";
                                    }
                                    else if (dRow["OpenPosition"].ToString().Equals("S"))
                                    {
                                        netPositionStatus = "Sell Position";
                                    }
                                    else
                                    {
                                        netPositionStatus = "No Position";
                                    }
                                }
                                else
                                {
                                    // An empty OpenPosition or Net Qty, or a zero quantity, counts
                                    // as "No Position". A Net Qty that Convert.ToInt32 can't parse
                                    // throws, and the outer catch leaves the row's colours
                                    // unchanged.
                                    netPositionStatus = "No Position";
                                }

                                char[] delimiterChars = { ',' };
                                // The status string is placed in the XPath as an Attribute
                                // element's name, so each status needs its own element in the
                                // loaded definition, or the row turns white on black.
                                XmlNode node = xmlNode.SelectSingleNode("Attribute[@name = '" + netPositionStatus + "']");
                                if (node == null)
                                {
                                    e.RowBackColor = Color.White; e.RowForeColor = Color.Black;
                                    return;
                                }
                                // The "default" attribute chooses the child element to read. "Y"
                                // selects "Default" and any other value selects "UserDefined",
                                // e.g. BackgroundColor/UserDefined.
                                string strDefalut = node.Attributes.GetNamedItem("default").InnerText;
                                if (strDefalut == "Y")
                                {
                                    strDefalut = "Default";
                                }
                                else
                                {
                                    strDefalut = "UserDefined";
                                }
                                string strBackColor = node.SelectSingleNode("BackgroundColor/" + strDefalut).InnerText;
                                // The colour text is split on commas and the parts are handed to
                                // getFormatedColor, which turns them into the row colour.
                                string[] SarrBackParam = strBackColor.Split(delimiterChars);
                                e.RowBackColor = getFormatedColor(SarrBackParam);
                                // "View" rows always keep black text, so only their background
                                // comes from the definition.
                                if (netPositionStatus.Equals("View"))
                                {
                                    e.RowForeColor = Color.Black;
                                }
                                else
                                {
                                    string strForeColor = node.SelectSingleNode("ForegroundColor/" + strDefalut).InnerText;
                                    string[] SarrForeParam = strForeColor.Split(delimiterChars);
                                    e.RowForeColor = getFormatedColor(SarrForeParam);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Populate TreeView with Values based upon the columns added in the workspace
        /// </summary>
        private void populateTreeView()
        {
            // Like FillTradingAndSecurity, this re-posts itself to the UI thread when called from
            // another thread.
            if (this.tvNetPosition.InvokeRequired == true)
            {
                object[] param = new object[] { };
                this.BeginInvoke(new SelectNewRow(populateTreeView), param);
            }
            else
            {
                // The four header nodes are added only once, in the order Periodicity, ClientWise,
                // ScripWise, ProductWise. tvNetPosition_AfterSelect relies on Nodes[1] being the
                // ClientWise header.
                if (_isHeaderCreated == false)
                {
                    this.tvNetPosition.Nodes.Add("Periodicity", "Periodicity", null);
                    // When the trading source is "7" and MultiLevelClient is off, the client
                    // header shows the dealer's own client code instead of "Client Wise". The
                    // client children are then never filled further down.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                    {
                        this.tvNetPosition.Nodes.Add("ClientWise", DealerInfo.ClientCode.ToString(), null);
                    }
                    else
                    {
                        this.tvNetPosition.Nodes.Add("ClientWise", "Client Wise", null);
                    }
                    this.tvNetPosition.Nodes.Add("ScripWise", "Scrip Wise", null);
                    this.tvNetPosition.Nodes.Add("ProductWise", "Product Wise", null);
                    _isHeaderCreated = true;
                }

                string nodevalue = "";
                // The parameterless QueryGenerator builds one filter from the exchange, segment,
                // client type and periodicity combos, and every list in the tree below is fetched
                // with it.
                string queryMain = QueryGenerator();
                using (NetPositionDAL _netPositionDAL = new NetPositionDAL())
                {
                    DataSet dataset = null;
                    TreeNode[] nd = null;

                    nd = this.tvNetPosition.Nodes.Find("Periodicity", true);
                    if (nd.Length > 0)
                    {
                        // Periodicity children are rebuilt on every call, so the Find checks after
                        // the Clear always find nothing and the children are always added.
                        nd[0].Nodes.Clear();
                        // The self view offers Daily then Settlement, and the other view offers
                        // Expiry then Daily. The first child of the pair gets the blue highlight
                        // below.
                        if (PreferencesController.IsMyNetPositionOpen)
                        {
                            if (nd[0].Nodes.Find("PeriodicityDaily", true).Length == 0)
                            {
                                nd[0].Nodes.Add("PeriodicityDaily", "Daily", "Daily");
                                nd[0].Tag = "Periodicity";
                                nd[0].ExpandAll();
                            }
                            if (nd[0].Nodes.Find("PeriodicitySettlement", true).Length == 0)
                            {
                                nd[0].Nodes.Add("PeriodicitySettlement", "Settlement", "Settlement");
                                nd[0].Tag = "Periodicity";
                            }
                        }
                        else
                        {
                            if (nd[0].Nodes.Find("PeriodicityExpiry", true).Length == 0)
                            {
                                nd[0].Nodes.Add("PeriodicityExpiry", "Expiry", "Expiry");
                                nd[0].Tag = "Periodicity";
                                nd[0].ExpandAll();
                            }
                            if (nd[0].Nodes.Find("PeriodicityDaily", true).Length == 0)
                            {
                                nd[0].Nodes.Add("PeriodicityDaily", "Daily", "Daily");
                                nd[0].Tag = "Periodicity";
                            }
                        }
                        // FirstNode is always set here because one of the two branches has just
                        // added children.
                        nd[0].FirstNode.BackColor = Color.Blue;
                    }
                    // Client children are loaded only for trading source "6", or "7" with
                    // MultiLevelClient on. For other sources the header keeps no children.
                    if (ConfigurationService.getTradingSource().Trim().Equals("6") || (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.MultiLevelClient))
                    {
                        nd = this.tvNetPosition.Nodes.Find("ClientWise", true);
                        if (nd.Length > 0)
                        {
                            nd[0].Nodes.Clear();
                            if (PreferencesController.IsMyNetPositionOpen)
                            {
                                dataset = _netPositionDAL.GetClientsListSelf(queryMain);
                            }
                            else
                            {
                                dataset = _netPositionDAL.GetClientsList(queryMain);
                            }
                            if (dataset != null)
                            {
                                for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                                {
                                    // Client nodes use column 0 of each row, keyed "ClientWise" +
                                    // value with no image key. Empty and repeated values are
                                    // skipped.
                                    nodevalue = dataset.Tables[0].Rows[i][0].ToString();
                                    if (nodevalue != "" && nd[0].Nodes.Find("ClientWise" + nodevalue, true).Length == 0)
                                    {
                                        nd[0].Nodes.Add("ClientWise" + nodevalue, nodevalue, null);
                                        nd[0].Tag = "ClientWise";
                                    }
                                }
                            }
                            dataset = null;
                        }
                    }
                    nd = this.tvNetPosition.Nodes.Find("ScripWise", true);
                    if (nd.Length > 0)
                    {
                        // Scrip children are rebuilt unconditionally here, unlike
                        // FillTradingAndSecurity, which rebuilds them only with TvRefresh set and
                        // uses the combo filters, not this query.
                        nd[0].Nodes.Clear();
                        if (PreferencesController.IsMyNetPositionOpen)
                        {
                            dataset = _netPositionDAL.GetSecuritiesListSelf(queryMain);
                        }
                        else
                        {
                            dataset = _netPositionDAL.GetSecuritiesList(queryMain);
                        }
                        if (dataset != null)
                        {
                            for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                            {
                                nodevalue = dataset.Tables[0].Rows[i][0].ToString();
                                if (nodevalue != "" && nd[0].Nodes.Find("ScripWise" + nodevalue, true).Length == 0)
                                {
                                    nd[0].Nodes.Add("ScripWise" + nodevalue, nodevalue, nodevalue);
                                    nd[0].Tag = "ScripWise";
                                }
                            }
                        }
                        dataset = null;
                    }
                    nd = this.tvNetPosition.Nodes.Find("ProductWise", true);
                    if (nd.Length > 0)
                    {
                        // Product children follow the same clear, fetch and deduplicate steps,
                        // with "ProductWise" + value keys.
                        nd[0].Nodes.Clear();
                        if (PreferencesController.IsMyNetPositionOpen)
                        {
                            dataset = _netPositionDAL.GetProductListSelf(queryMain);
                        }
                        else
                        {
                            dataset = _netPositionDAL.GetProductList(queryMain);
                        }
                        if (dataset != null)
                        {
                            for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                            {
                                nodevalue = dataset.Tables[0].Rows[i][0].ToString();
                                if (nodevalue != "" && nd[0].Nodes.Find("ProductWise" + nodevalue, true).Length == 0)
                                {
                                    nd[0].Nodes.Add("ProductWise" + nodevalue, nodevalue, nodevalue);
                                    nd[0].Tag = "ProductWise";
                                }
                            }
                        }
                        dataset = null;
                    }
                }
                // After the rebuild, the still-selected node is scrolled into view.
                if (tvNetPosition.SelectedNode != null)
                {
                    tvNetPosition.SelectedNode.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Generate query using Exchange, MktSegment, ClientType and ClientCode Combobox to fill Trading Account And Security
        /// </summary>
        /// <returns>Single Line query</returns>
        private string QueryGenerator()
        {
            // Each chosen filter appends a clause ending in "AND ", and a final " 1 = 1" closes
            // the chain so the string is never left ending in a bare AND.
            StringBuilder queryGenerator = new StringBuilder();
            if (!string.IsNullOrEmpty(this.cboExchange.Text) && this.cboExchange.Text != "(ALL)")
            {
                // Some exchange choices expand into several exchange codes. For example, "NSE"
                // matches both NSE and FONSE rows, and "NSE+BSE" matches all four codes.
                if (this.cboExchange.Text.Equals("NSE"))
                {
                    queryGenerator.Append("(Exchange = 'NSE' or Exchange = 'FONSE') AND ");
                }
                else if (this.cboExchange.Text.Equals("NSE+BSE"))
                {
                    queryGenerator.Append("(Exchange = 'NSE' or Exchange = 'FONSE' or Exchange = 'BSE' or Exchange = 'FOBSE') AND ");
                }
                else if (this.cboExchange.Text.Equals("MCX+NCDEX"))//Added For MCX+NCDEX
                {
                    queryGenerator.Append("(Exchange = 'MCX' or Exchange = 'NCDEX') AND ");
                }
                else if (this.cboExchange.Text.Equals("BSE"))
                {
                    queryGenerator.Append("(Exchange = 'BSE' or Exchange = 'FOBSE') AND ");
                }
                else
                {
                    // Any other exchange is compared literally, with single quotes doubled so the
                    // name stays one string literal in the expression.
                    queryGenerator.Append("Exchange='" + this.cboExchange.Text.Replace("'", "''") + "' AND ");
                }
            }
            if (!string.IsNullOrEmpty(this.cboMktSegment.Text) && this.cboMktSegment.Text != "(ALL)")
            {
                // Combined segment choices such as "F+O" expand into an OR of instrument types.
                // Any other segment text is compared literally.
                if (this.cboMktSegment.Text == "F+O")
                {
                    queryGenerator.Append("(InstrumentType = 'Futures' or InstrumentType = 'Options') AND ");
                }
                else if (this.cboMktSegment.Text == "E+F")
                {
                    queryGenerator.Append(" (InstrumentType  = 'Equities' or InstrumentType  = 'Futures') AND ");
                }
                else if (this.cboMktSegment.Text == "E+O")
                {
                    queryGenerator.Append(" (InstrumentType = 'Equities' or InstrumentType = 'Options') AND ");
                }
                else
                {
                    queryGenerator.Append(" InstrumentType='" + this.cboMktSegment.Text.Replace("'", "''") + "' AND ");
                }
            }
            // Client type is added only when it is non-empty and not "(ALL)". The client code
            // combo is not part of this filter.
            if (!string.IsNullOrEmpty(this.cboClientType.Text) && this.cboClientType.Text != "(ALL)" && !string.IsNullOrEmpty(this.cboClientType.Text))
            {
                queryGenerator.Append("ClientType ='" + this.cboClientType.Text.Replace("'", "''") + "' AND ");
            }

            // Any non-empty periodicity other than "Daily" gives the Settlement clause, so the
            // self view's "Expiry" text would also filter on Settlement.
            if (!string.IsNullOrEmpty(this.cboPeriodicity.Text))
            {
                if (this.cboPeriodicity.Text == "Daily")
                {
                    queryGenerator.Append(" NetPositionType = 'Daily' AND ");
                }
                else
                {
                    queryGenerator.Append(" NetPositionType = 'Settlement' AND ");
                }
            }
            // The Replace removes the trailing "AND  1 = 1". Exchange "BSE" plus Daily gives
            // "(Exchange = 'BSE' or Exchange = 'FOBSE') AND  NetPositionType = 'Daily' ". With
            // nothing chosen, no AND precedes it, and " 1 = 1" is returned, which matches every
            // row.
            queryGenerator.Append(" 1 = 1");
            return queryGenerator.ToString().Replace("AND  1 = 1", "");
        }

        /// <summary>
        /// Event will be fired whenever user changes any node from TreeView
        /// </summary>
        private void tvNetPosition_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // BeforeSelect runs while the old node is still selected, so TreeHeaderNode stores
                // the text of the node being left for AfterSelect to read.
                if (tvNetPosition.SelectedNode != null)
                {
                    TreeHeaderNode = tvNetPosition.SelectedNode.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Event will be fired whenever user changes any node from TreeView
        /// </summary>
        private void tvNetPosition_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Filtering from the tree only happens while the tree panel is open. With the
                // splitter at 0, the combos drive the view instead.
                if (splitContainer1.SplitterDistance != 0)
                {
                    // Leaving a node whose text is "Periodicity" moves the selection to Nodes[1],
                    // the ClientWise header. Setting SelectedNode raises BeforeSelect and
                    // AfterSelect again, so the filter below can run twice for one click.
                    if (!string.IsNullOrEmpty(TreeHeaderNode) && TreeHeaderNode.Equals("Periodicity"))
                    {
                        tvNetPosition.SelectedNode = tvNetPosition.Nodes[1];
                    }
                    string filterString = "";
                    // FilterComboBox runs before the combo texts are read, so the filter below is
                    // built from the texts it leaves in the combos.
                    FilterComboBox();
                    // Unlike the combo refills, this filter uses all seven values, security,
                    // trading account and expiry included.
                    filterString = QueryGenerator(this.cboExchange.Text.ToString(), this.cboMktSegment.Text.ToString(), this.cboClient.Text.ToString(), this.cboClientType.Text.ToString(), this.cboSecurity.Text.ToString(), this.cboTradingAccount.Text.ToString(), this.cboExpiryDate.Text.ToString());
                    // The filter is sent as "<cache table>^<expression>", e.g. "NETPOSITIONQUERY^"
                    // followed by the expression, and the table name must match the one used in
                    // OpenMarketWatchPortfolio.
                    if (PreferencesController.IsMyNetPositionOpen)
                    {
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
                // Failures are logged with the form's message string plus "4" rather than
                // rethrown, so the tree stays usable after an error.
                ErrorLogger.HandleError("tvNetPositionDerivative_AfterSelect", ex, strMessageString + "4");
            }
        }

        #endregion
    }
}
