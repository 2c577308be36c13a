/*
 * Fills the preferences form's combo and list boxes from the preferences data layer, a securities
 * query and a feed web service, keeps a shared event table in step with the event check boxes, and
 * writes everything back on save. The event table field is shared state: the two event combo
 * loaders and GetDefaultEventPreferences replace it, the two check-state updaters edit its
 * PreferenceValue cells in place, and HandleSave persists a copy of it and hands it to
 * PreferencesController. GetDetails reads the stored preference tables and pushes them into the
 * controls, while HandleSave collects them back, saves them as one DataSet and only then refreshes
 * the controller. Smaller helpers map segment names to exchange codes, split account strings and
 * check numeric input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using System.Media;
using EltaDor.Utility.Logging;
using System.Web.Script.Serialization;


namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Summary description for PTPreferences.
    /// </summary>
    public partial class PTPreferences : ThemeBaseForm
    {
        /// <summary>
        /// Updates the event table with current row.
        /// </summary>
        /// <param name="eventTable">The event table.</param>
        private void UpdateOrderEventTableCurrentRow(DataTable eventTable)
        {
            // Only rows whose EventName matches the order event combo and whose MarketSegment
            // matches the segment combo are touched, so one call rewrites the flags for a single
            // event in a single segment. Rows whose PreferenceValue is null are skipped rather
            // than filled in.
            foreach (DataRow eventTableRow in eventTable.Rows)
            {
                if (eventTableRow != null && eventTableRow["PreferenceValue"] != DBNull.Value
                    && eventTableRow["EventName"].ToString().Equals(this.cboOrderEvent.Text) && eventTableRow["MarketSegment"].ToString().Equals(this.cboMarketSegment.Text))
                {
                    // Each known key takes its value from one check box as "1" or "0"; unknown
                    // keys fall to the default and keep their stored value. For example a matching
                    // row keyed OnEvent_Beep becomes "1" when chkMsgBeep is ticked and "0" when it
                    // is not.
                    switch (eventTableRow["PreferenceKey"].ToString())
                    {
                        case "OnEvent_Beep":
                            eventTableRow["PreferenceValue"] = (chkMsgBeep.Checked) ? "1" : "0";
                            break;
                        case "OnEvent_FlaseMessageBar":
                            eventTableRow["PreferenceValue"] = (chkFlashMsgExch.Checked) ? "1" : "0";
                            break;
                        case "OnEvent_MessageBox":
                            eventTableRow["PreferenceValue"] = (chkFlashMessage.Checked) ? "1" : "0";
                            break;
                        case "OnEvent_MessageBoxShow":
                            eventTableRow["PreferenceValue"] = (chkMessageBoxShow.Checked) ? "1" : "0";
                            break;
                        case "IsNotificationMessage":
                            eventTableRow["PreferenceValue"] = (chkNotificationMessage.Checked) ? "1" : "0";
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the default event preferences.
        /// </summary>
        private void GetDefaultEventPreferences()
        {
            // Replaces the shared event table with the data layer's defaults, so any unsaved edits
            // made through the check boxes are dropped before the controls are refreshed from the
            // new table.
            _eventDetailTable = _preferencesDAL.GetDefaultEventDetails();
            //Update and populate
            UpdateAndPopulateEventPreferences();
        }

        /// <summary>
        /// Loads the event combo box1.
        /// </summary>
        private void LoadEventComboBox1()
        {
            // Works like LoadEventComboBox except that it filters on the PTEventName column and
            // adds names without a duplicate check, so calling it twice lists each event twice.
            try
            {
                if (_preferencesDAL != null)
                {
                    //Get the Event list
                    _eventDetailTable = _preferencesDAL.GetEventList();
                    DataRow[] ptEventRow = _eventDetailTable.Select("PTEventName in('Server Messages','Market Status','Surveillance Alert')", "");
                    foreach (DataRow dRow in ptEventRow)
                    {
                        cboEvent.Items.Add(dRow["PTEventName"]);
                    }
                }

                // The client group list is loaded for every trading source except "7"; for that
                // source the client group combo is left as it was.
                if (!ConfigurationService.getTradingSource().Equals("7"))
                {
                    DataTable clientGroup = new DataTable();
                    using (SecuritiesDAL objSecuritiesDAL = new SecuritiesDAL())
                    {
                        // The union puts a literal "All Client" row with sort key 0 ahead of the
                        // distinct group names with key 1, so it always comes first and
                        // SelectedIndex 0 below selects it.
                        clientGroup = objSecuritiesDAL.GetIndexDetail("select GroupName from (select 'All Client' as GroupName ,0 as order1 union select distinct GroupName,1 as order1 from clientgroupmap) a order by order1");
                    }
                    if (clientGroup != null && clientGroup.Rows.Count > 0)
                    {
                        // ValueMember and DisplayMember are set before DataSource so the combo
                        // binds using the right columns at once. Binding happens only when the
                        // query returned rows; a null or empty result leaves the combo's previous
                        // data source in place.
                        cboClientGroupName.ValueMember = "GroupName";
                        cboClientGroupName.DisplayMember = "GroupName";
                        cboClientGroupName.DataSource = clientGroup;
                        cboClientGroupName.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are rethrown as a new Exception carrying only the original message,
                // leaving the caller to decide how to report them.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Loads the event combo box.
        /// </summary>
        private void LoadEventComboBox()
        {
            try
            {
                if (_preferencesDAL != null)
                {
                    //Get the Event list
                    _eventDetailTable = _preferencesDAL.GetEventList();
                    // Refreshing the list overwrites the shared _eventDetailTable with the event
                    // list, the same table the check-state updaters edit and HandleSave persists.
                    // The Contains check keeps each event name once in the combo even when several
                    // rows share that name.
                    DataRow[] eventRow = _eventDetailTable.Select("EventName in('Server Messages','Market Status','Surveillance Alert')", "");

                    foreach (DataRow dRow in eventRow)
                    {
                        if (!this.cboEvent.Items.Contains(dRow["EventName"]))
                        {
                            cboEvent.Items.Add(dRow["EventName"]);
                        }
                    }
                }
                // Client group loading here is identical to LoadEventComboBox1, so a change to the
                // query or the binding needs making in both places.
                if (!ConfigurationService.getTradingSource().Equals("7"))
                {
                    DataTable clientGroup = new DataTable();
                    using (SecuritiesDAL objSecuritiesDAL = new SecuritiesDAL())
                    {
                        clientGroup = objSecuritiesDAL.GetIndexDetail("select GroupName from (select 'All Client' as GroupName ,0 as order1 union select distinct GroupName,1 as order1 from clientgroupmap) a order by order1");
                    }
                    if (clientGroup != null && clientGroup.Rows.Count > 0)
                    {
                        cboClientGroupName.ValueMember = "GroupName";
                        cboClientGroupName.DisplayMember = "GroupName";
                        cboClientGroupName.DataSource = clientGroup;
                        cboClientGroupName.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Loads the order event combo box.
        /// </summary>
        private void LoadOrderEventComboBox()
        {
            try
            {
                // Unlike the event loaders, this reads a separate order event list into a local
                // table, so _eventDetailTable is not replaced.
                if (_preferencesDAL != null)
                {
                    //Get the Event list
                    DataTable orderEventTable = _preferencesDAL.GetOrderEventList();
                    // The filter is the complement of the event combo's filter, so the three
                    // system events never appear as order events. Names are added without a
                    // duplicate check, so repeated calls repeat them.
                    DataRow[] eventRow = orderEventTable.Select("EventName not in('Server Messages','Market Status','Surveillance Alert')");
                    foreach (DataRow dRow in eventRow)
                    {
                        cboOrderEvent.Items.Add(dRow["EventName"]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Loads the order book open combo box.
        /// </summary>
        private void LoadOrderBookOpenComboBox()
        {
            try
            {
                // Unlike the event loaders, errors here are shown to the user and swallowed rather
                // than rethrown, so the caller carries on.
                if (_preferencesDAL != null)
                {
                    //Get the Exchange Segments
                    DataSet ds = _preferencesDAL.GetOpenOrderBookWithList();
                    // The combo is bound only when the first table has rows; otherwise its items
                    // are left unchanged.
                    if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                    {
                        cboOrderBookOpen.ValueMember = "OpenOrderBookWithID";
                        cboOrderBookOpen.DisplayMember = "OpenOrderBookWithName";
                        cboOrderBookOpen.DataSource = ds.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads the market segment combo box.
        /// </summary>
        private void LoadMarketSegmentComboBox()
        {
            try
            {
                if (_preferencesDAL != null)
                {
                    //Get the Exchange Segments
                    DataSet ds;
                    // The IN list starts with the sentinel "Empty" and every exchange appends a
                    // comma plus a quoted segment name, so the sentinel and its comma can be cut
                    // off after the loop without tracking which item came first.
                    string query = "Empty";

                    // Three exchange codes are translated to their segment display names with
                    // case-sensitive comparison; any other code is used as the segment name
                    // itself, with single quotes doubled so it stays one SQL string literal.
                    foreach (string strExchange in EltaDorApplication.DealerInfo.ExchangeList)
                    {
                        if (strExchange.Equals("NSE"))
                        {
                            query += ",'NSE EQ'";
                        }
                        else if (strExchange.Equals("FONSE"))
                        {
                            query += ",'NSE FO'";
                        }
                        else if (strExchange.Equals("FOBSE"))
                        {
                            query += ",'BSE FO'";
                        }
                        else
                        {
                            query += ", '" + strExchange.Replace("'", "''") + "' ";
                        }
                    }
                    // For ExchangeList {"NSE", "FOBSE", "MCX"} the text is "Empty,'NSE EQ','BSE
                    // FO', 'MCX' " before this line and "'NSE EQ','BSE FO', 'MCX' " after it.
                    query = query.Replace("Empty,", "");
                    query = "select MarketSegmentID,MarketSegmentName,MarketSegment from MarketSegment where MarketSegmentName in(" + query + ") order by MarketSegmentName";
                    // The data layer runs the finished statement; the combo is bound only when
                    // rows come back, so an exchange list with no matching segments leaves it as
                    // it was.
                    ds = _preferencesDAL.GetMarketSegmentList(query);
                    if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                    {
                        cboMarketSegment.ValueMember = "MarketSegmentID";
                        cboMarketSegment.DisplayMember = "MarketSegmentName";
                        cboMarketSegment.DataSource = ds.Tables[0];
                        // Records the segment shown right after binding, normally the first row,
                        // which is the alphabetically first name because the query sorts by
                        // MarketSegmentName.
                        _currentMarketSegment = cboMarketSegment.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Gets the market segment ID.
        /// </summary>
        /// <param name="marketSegmentName">Name of the market segment.</param>
        /// <returns>Market Segment Id</returns>
        private int GetMarketSegmentID(string marketSegmentName)
        {
            DataTable marketSegment;
            // 0 is the result for no match, an unbound or empty combo, or any error, since every
            // such path leaves this value untouched.
            int marketSegmentId = 0;

            try
            {
                // Looks the name up in whatever table is currently bound to the segment combo, so
                // it gives a real ID only after LoadMarketSegmentComboBox has bound one. A null
                // data source casts to null and returns 0; a data source that is not a DataTable
                // throws, is reported, and also returns 0.
                marketSegment = (DataTable)cboMarketSegment.DataSource;
                if (marketSegment != null && marketSegment.Rows != null && marketSegment.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in marketSegment.Rows)
                    {
                        if (dataRow != null && dataRow["MarketSegmentName"] != DBNull.Value
                            && dataRow["MarketSegmentName"].ToString().Equals(marketSegmentName))
                        {
                            // The first row whose MarketSegmentName matches exactly, case
                            // included, supplies the ID through its string form; a non-numeric ID
                            // throws, is reported, and the method returns 0.
                            marketSegmentId = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
            return marketSegmentId;
        }

        /// <summary>
        /// Handles the market segment change.
        /// </summary>
        private void HandleMarketSegmentChange()
        {
            try
            {
                // The client ID prefix is cleared on every segment change, before and regardless
                // of which case matches.
                _prefixClientIDWith = string.Empty;
                // Every listed segment shows the margin and pre-validity controls and enables the
                // scrip code prefix box; they differ only in how the client check boxes are gated.
                // An unlisted segment leaves every control as it was.
                switch (cboMarketSegment.Text)
                {
                    // For NSE EQ, OFSNSE, BSE and MCXSXEQ, chkNoSkipClient is enabled only while
                    // chkLastClient is ticked, and chkDiscQty is enabled whenever chkNoSkipClient
                    // is ticked, even if chkNoSkipClient was just disabled.
                    case "NSE EQ":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        cboPreValidity.Visible = true;
                        if (chkLastClient.Checked)
                        {
                            chkNoSkipClient.Enabled = true;
                            if (chkNoSkipClient.Checked)
                            {
                                chkDiscQty.Enabled = true;
                            }
                            else
                            {
                                chkDiscQty.Enabled = false;
                            }
                        }
                        else
                        {
                            chkNoSkipClient.Enabled = false;
                            if (chkNoSkipClient.Checked)
                            {
                                chkDiscQty.Enabled = true;
                            }
                            else
                            {
                                chkDiscQty.Enabled = false;
                            }
                        }
                        txtPrefixScripCode.Enabled = true;
                        break;
                    case "OFSNSE":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        cboPreValidity.Visible = true;
                        if (chkLastClient.Checked)
                        {
                            chkNoSkipClient.Enabled = true;
                            if (chkNoSkipClient.Checked)
                            {
                                chkDiscQty.Enabled = true;
                            }
                            else
                            {
                                chkDiscQty.Enabled = false;
                            }
                        }
                        else
                        {
                            chkNoSkipClient.Enabled = false;
                            if (chkNoSkipClient.Checked)
                            {
                                chkDiscQty.Enabled = true;
                            }
                            else
                            {
                                chkDiscQty.Enabled = false;
                            }
                        }
                        txtPrefixScripCode.Enabled = true;
                        break;
                    // These segments, like NCDEX, MCX, COMNSE, COMBSE and ACE below, never change
                    // chkNoSkipClient's enabled state, so it keeps whatever an earlier segment
                    // set; chkDiscQty still follows whether chkNoSkipClient is ticked.
                    case "BSE FO":
                    case "NSE FO":
                    case "CDNSE":
                    case "MCXSXFO":
                    case "MCXSX":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        cboPreValidity.Visible = true;
                        if (chkNoSkipClient.Checked)
                        {
                            chkDiscQty.Enabled = true;
                        }
                        else
                        {
                            chkDiscQty.Enabled = false;
                        }
                        txtPrefixScripCode.Enabled = true;
                        break;
                    case "BSE":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        cboPreValidity.Visible = true;
                        if (chkLastClient.Checked)
                        {
                            chkNoSkipClient.Enabled = true;
                            if (chkNoSkipClient.Checked)
                            {
                                chkDiscQty.Enabled = true;
                            }
                            else
                            {
                                chkDiscQty.Enabled = false;
                            }
                        }
                        else
                        {
                            chkNoSkipClient.Enabled = false;
                            if (chkNoSkipClient.Checked)
                            {
                                chkDiscQty.Enabled = true;
                            }
                            else
                            {
                                chkDiscQty.Enabled = false;
                            }
                        }
                        txtPrefixScripCode.Enabled = true;
                        break;
                    case "MCXSXEQ":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        cboPreValidity.Visible = true;
                        txtPrefixScripCode.Enabled = true;
                        if (chkLastClient.Checked)
                        {
                            chkNoSkipClient.Enabled = true;
                            if (chkNoSkipClient.Checked)
                            {
                                chkDiscQty.Enabled = true;
                            }
                            else
                            {
                                chkDiscQty.Enabled = false;
                            }
                        }
                        else
                        {
                            chkNoSkipClient.Enabled = false;
                            if (chkNoSkipClient.Checked)
                            {
                                chkDiscQty.Enabled = true;
                            }
                            else
                            {
                                chkDiscQty.Enabled = false;
                            }
                        }
                        break;
                    case "NCDEX":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        cboPreValidity.Visible = true;
                        txtPrefixScripCode.Enabled = true;
                        if (chkNoSkipClient.Checked)
                        {
                            chkDiscQty.Enabled = true;
                        }
                        else
                        {
                            chkDiscQty.Enabled = false;
                        }
                        break;
                    case "MCX":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        cboPreValidity.Visible = true;
                        txtPrefixScripCode.Enabled = true;
                        if (chkNoSkipClient.Checked)
                        {
                            chkDiscQty.Enabled = true;
                        }
                        else
                        {
                            chkDiscQty.Enabled = false;
                        }
                        break;
                    case "COMNSE":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        cboPreValidity.Visible = true;
                        txtPrefixScripCode.Enabled = true;
                        if (chkNoSkipClient.Checked)
                        {
                            chkDiscQty.Enabled = true;
                        }
                        else
                        {
                            chkDiscQty.Enabled = false;
                        }
                        break;
                    case "COMBSE":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        cboPreValidity.Visible = true;
                        txtPrefixScripCode.Enabled = true;
                        if (chkNoSkipClient.Checked)
                        {
                            chkDiscQty.Enabled = true;
                        }
                        else
                        {
                            chkDiscQty.Enabled = false;
                        }
                        break;
                    case "ACE":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        cboPreValidity.Visible = true;
                        txtPrefixScripCode.Enabled = true;
                        if (chkNoSkipClient.Checked)
                        {
                            chkDiscQty.Enabled = true;
                        }
                        else
                        {
                            chkDiscQty.Enabled = false;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Files the name.
        /// </summary>
        /// <returns>FileName String</returns>
        private string FileName()
        {
            try
            {
                // The last path part is returned only when the trimmed text names an existing
                // file; a missing file, a folder or blank text gives an empty string. For
                // "C:\ws\main.wsp" the split on the directory separator yields "main.wsp".
                if (System.IO.File.Exists(txtDefaultWorkspace.Text.Trim()))
                {
                    string[] pathParts;
                    pathParts = txtDefaultWorkspace.Text.Trim().Split(Path.DirectorySeparatorChar);
                    return pathParts[pathParts.Length - 1];
                }
                return "";
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Loads the port folio ComboBox.
        /// </summary>
        private void LoadPortFolioComboBox()
        {
            try
            {
                //Load Portfolio combobox 
                DataTable portFolioTable;
                // When the data layer returns no portfolios, an empty table with the same two
                // column names is built so the "(None)" row below can still be added and every
                // combo still has something to bind.
                using (PortfolioDAL portFolio = new PortfolioDAL())
                {
                    DataSet ds = portFolio.GetPortFolio();
                    if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                    {
                        portFolioTable = ds.Tables[0];
                    }
                    else
                    {
                        portFolioTable = new DataTable();
                        portFolioTable.Columns.Add("portfolioID", System.Type.GetType("System.Int32"));
                        portFolioTable.Columns.Add("portfolioname", System.Type.GetType("System.String"));
                    }
                }
                // The "(None)" entry with ID 0 is always placed first; ID 0 is the value the
                // market watch combo falls back to.
                DataRow drnewport = portFolioTable.NewRow();
                drnewport["portfolioID"] = 0;
                drnewport["portfolioname"] = "(None)";
                portFolioTable.Rows.InsertAt(drnewport, 0);
                // The market watch combo is filled from this table only when local loading is
                // chosen; LoadServermarketWatchName is the other loader for the same combo. Its
                // data source is cleared before Items.Clear because WinForms does not allow
                // changing the items of a bound combo.
                if (this.rdbFromLocal.Checked == true)
                {
                    cboMarketWatch.DataSource = null;
                    cboMarketWatch.Items.Clear();
                    cboMarketWatch.ValueMember = "portfolioID";
                    cboMarketWatch.DisplayMember = "portfolioname";
                    // Each combo gets its own copy of the table, so each has its own rows and
                    // current position; binding several combos on one form to the same table would
                    // make their selections move together.
                    cboMarketWatch.DataSource = portFolioTable.Copy();
                    int intMarketWatchID = 0;
                    using (PreferencesDAL objPref = new PreferencesDAL())
                    {
                        // The stored market watch ID is read through a separate data layer
                        // instance that is disposed right after the read.
                        intMarketWatchID = objPref.GetMarketWatchId();
                    }
                    // A positive ID that matches a portfolioID in the table is accepted; anything
                    // else falls back to 0 (None).
                    if (intMarketWatchID > 0 && portFolioTable.Select("portfolioID = " + intMarketWatchID).Length > 0)
                    {
                        cboMarketWatch.SelectedValue = intMarketWatchID;
                    }
                    else
                    {
                        cboMarketWatch.SelectedValue = 0;
                    }
                }
                // The three ticker combos are filled whichever loading source is chosen, each with
                // the "(None)" row first.
                cboEquityTicker.ValueMember = "portfolioID";
                cboEquityTicker.DisplayMember = "portfolioname";
                cboEquityTicker.DataSource = portFolioTable.Copy();
                cboDerivativesTicker.ValueMember = "portfolioID";
                cboDerivativesTicker.DisplayMember = "portfolioname";
                cboDerivativesTicker.DataSource = portFolioTable.Copy();
                cboIntegratedTicker.ValueMember = "portfolioID";
                cboIntegratedTicker.DisplayMember = "portfolioname";
                cboIntegratedTicker.DataSource = portFolioTable.Copy();
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, so combos bound before the failure keep their
                // new data and the rest keep their old data.
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        private void LoadServermarketWatchName()
        {
            try
            {
                // Rebuilds the market watch combo from the server's saved market watch list
                // instead of local portfolios. DefaultMWatch is reset first so a default from an
                // earlier load cannot survive; it ends as the 1-based position of the entry
                // flagged as default, or 0 if none is.
                DefaultMWatch = 0;
                DataTable portFolioTable = new DataTable();
                // Both columns are strings here, and the IDs are list positions rather than
                // portfolio IDs from the database.
                portFolioTable.Columns.Add("portfolioID", typeof(string));
                portFolioTable.Columns.Add("portfolioname", typeof(string));

                // The combo is unbound and emptied before the request, so if anything later throws
                // outside the parsing block, the combo stays empty and the error is only logged.
                cboMarketWatch.DataSource = null;
                cboMarketWatch.Items.Clear();
                // The request body is a JSON object holding the dealer's UserId, Source and
                // SessionNo, posted to the feed API for the "ListMWatches" operation.
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                param.Add("Source", EltaDorApplication.DealerInfo.Source);
                param.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string serializedResult = serializer.Serialize(param);
                string APIUrl = "/FeedAPI/Services.ProcessRequest";
                // FetchedData holds the parsed response; when it is null, parsing is skipped and
                // the combo ends up with only the "(None)" row.
                WebRequestProcessor webReqProcessor = new WebRequestProcessor(APIUrl, "POST", serializedResult, "ListMWatches", "Mwatch");
                Dictionary<string, Object> objParam = webReqProcessor.FetchedData;
                string mWatchList = string.Empty;

                if (objParam != null)
                {
                    try
                    {
                        Object data;
                        if (objParam.TryGetValue("data", out data))
                        {
                            // The list is parsed only when the response has a "data" entry and an
                            // ErrorCode of 0; a missing ErrorCode key throws here and is logged by
                            // the inner catch, leaving the list empty.
                            int errorCode = Convert.ToInt32(objParam["ErrorCode"]);
                            if (errorCode == 0)
                            {
                                string TemplateName = string.Empty;
                                string DefaultMarketWatch = string.Empty;
                                string systemTag = string.Empty;
                                // The data value is read as a JSON array of string-to-string
                                // objects. Each object becomes one '^'-separated entry
                                // "Template,Default,SystemTag" with empty or absent fields left
                                // out, so two objects give "A,0,S^B,1,". Because absent fields are
                                // skipped, an object with no template name puts its default flag
                                // in the first position.
                                List<Dictionary<string, string>> valueResult = serializer.Deserialize<List<Dictionary<string, string>>>(data.ToString());
                                foreach (Dictionary<string, string> value in valueResult)
                                {
                                    TemplateName = string.Empty;
                                    DefaultMarketWatch = string.Empty;
                                    systemTag = string.Empty;
                                    if (!string.IsNullOrEmpty(mWatchList))
                                    {
                                        mWatchList += "^";
                                    }
                                    if (value.TryGetValue("Template_Name", out TemplateName) && !string.IsNullOrEmpty(TemplateName))
                                    {
                                        mWatchList += TemplateName + ",";
                                    }
                                    if (value.TryGetValue("Default_marketWatch", out DefaultMarketWatch) && !string.IsNullOrEmpty(DefaultMarketWatch))
                                    {
                                        mWatchList += DefaultMarketWatch + ",";
                                    }
                                    if (value.TryGetValue("SystemTag", out systemTag) && !string.IsNullOrEmpty(systemTag))
                                    {
                                        mWatchList += systemTag;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        EltaDor.Utility.Logging.ErrorLogger.Errorlog("SetMarketStatusLoginTime " + ex + ex.StackTrace);
                    }
                }
                // Each non-empty entry becomes a row whose ID is its 1-based position and whose
                // name is the trimmed text before the first comma. Continuing the example, rows
                // ("1","A") and ("2","B") are added.
                string[] ServerMWList = mWatchList.Split('^');
                for (int itr = 0; itr <= ServerMWList.Length - 1; itr++)
                {
                    if (!string.IsNullOrEmpty(ServerMWList[itr].ToString()))
                    {
                        DataRow dr = portFolioTable.NewRow();
                        dr["portfolioID"] = (itr + 1).ToString();
                        dr["portfolioname"] = ServerMWList[itr].Split(',')[0].Trim();
                        portFolioTable.Rows.Add(dr);
                        // An entry is the default when its second comma field is exactly "1"; if
                        // several are, the last one wins. In the example DefaultMWatch becomes 2.
                        if (ServerMWList[itr].Contains(","))
                        {
                            if (ServerMWList[itr].Split(',')[1].ToString().Equals("1"))
                            {
                                DefaultMWatch = itr + 1;
                            }
                        }
                    }
                }
                // The "(None)" row with ID 0 is added only when no entry was flagged as default,
                // which also covers an empty or failed response, so the combo is bound with at
                // least one row.
                if (DefaultMWatch.Equals(0))
                {
                    DataRow drnewport = portFolioTable.NewRow();
                    drnewport["portfolioID"] = 0;
                    drnewport["portfolioname"] = "(None)";
                    portFolioTable.Rows.InsertAt(drnewport, 0);
                }
                if (portFolioTable != null && portFolioTable.Rows.Count > 0)
                {
                    cboMarketWatch.ValueMember = "portfolioID";
                    cboMarketWatch.DisplayMember = "portfolioname";
                    cboMarketWatch.DataSource = portFolioTable;
                    cboMarketWatch.SelectedValue = DefaultMWatch;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; nothing is shown to the user.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("LoadServermarketWatchName" + ex.Message);
            }
        }

        /// <summary>
        /// Loads the trading account list box.
        /// </summary>
        private void LoadTradingAccountlstBox()
        {
            try
            {
                // Results are appended to _availableDelList and _selectedDelList without clearing
                // them, so this must run only once per form; any failure is logged and the
                // lists stay as far as they got.
                DataSet dsDeliveryType = _preferencesDAL.FetchDeliveryType();
                DataSet dsTradingSeq = _preferencesDAL.FetchTradingSequence();


                if (dsDeliveryType.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drTrading in dsDeliveryType.Tables[0].Rows)
                    {
                        // Convert.ToString turns a null DeliveryText into an empty list entry
                        // rather than throwing.
                        _availableDelList.Add(Convert.ToString(drTrading["DeliveryText"]));
                    }
                }

                // The available list is bound before the trading sequence rows are read, so a
                // failure there leaves the available box filled and the selected box unbound.
                lstAvailableDeliveryType.DataSource = _availableDelList;


                if (dsTradingSeq.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drTrading in dsTradingSeq.Tables[0].Rows)
                    {
                        _selectedDelList.Add(Convert.ToString(drTrading["DeliveryText"]));
                    }
                }

                lstDeliveryType.DataSource = _selectedDelList;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("LoadTradingAccountlstBox " + ex.Message);
            }
        }

        /// <summary>
        /// Formats the into decimal.
        /// </summary>
        /// <param name="textValue">The text value.</param>
        private string FormatIntoDecimal(string textValue)
        {
            try
            {
                // Pads number text to two decimal places: "5" becomes "5.00" and "5.5" becomes
                // "5.50". Text that already has two or more decimals such as "5.25", ends in a
                // bare dot such as "5.", or is null or empty comes back unchanged. No check is
                // made that the text is numeric, so "abc" becomes "abc.00".
                if (!string.IsNullOrEmpty(textValue))
                {
                    if (textValue.Contains("."))
                    {
                        string[] spltText = textValue.Split('.');
                        string desWSize = spltText[1];
                        if (desWSize.Length == 1)
                        {
                            return textValue + "0";                            
                        }
                    }
                    else
                    {
                        return textValue + ".00";
                    }
                }
            }
            catch (FormatException ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
            return textValue;
        }

        /// <summary>
        /// Handles the save button. Returns false when the save failed.
        /// </summary>
        private bool HandleSave()
        {
            // Collects the general, workspace and other preference tables from the controls, saves
            // them together with the event table as one DataSet, and only after a successful save
            // hands the tables to PreferencesController and has it repopulate from them.
            DataSet dsPreferences = new DataSet();
            try
            {
                DataTable dtGeneralPreferences;
                DataTable dtWorkSpacePreferences;
                DataTable dtOtherPreferences;

                dtGeneralPreferences = SaveGeneralDetails();
                dtWorkSpacePreferences = SaveWorkSpacePreferencesDetail();
                dtOtherPreferences = SaveOtherPreferenceDetails();

                //Event
                if (_eventDetailTable != null && _eventDetailTable.Rows != null && _eventDetailTable.Rows.Count > 0)
                {
                    // Copies are added because a DataTable can belong to only one DataSet at a
                    // time, and adding a table that already sits in another set throws. Empty or
                    // null tables are left out of the set entirely.
                    dsPreferences.Tables.Add(_eventDetailTable.Copy());
                }

                //General
                if (dtGeneralPreferences != null && dtGeneralPreferences.Rows != null && dtGeneralPreferences.Rows.Count > 0)
                {
                    dsPreferences.Tables.Add(dtGeneralPreferences.Copy());
                }

                //Workspace
                if (dtWorkSpacePreferences != null && dtWorkSpacePreferences.Rows != null && dtWorkSpacePreferences.Rows.Count > 0)
                {
                    dsPreferences.Tables.Add(dtWorkSpacePreferences.Copy());
                }

                //Other
                if (dtOtherPreferences != null && dtOtherPreferences.Rows != null && dtOtherPreferences.Rows.Count > 0)
                {
                    dsPreferences.Tables.Add(dtOtherPreferences.Copy());
                }

                // If saving throws, the catch shows the message and returns false before the
                // controller is touched, so its cached tables keep their old values.
                _preferencesDAL.SavePreferences(dsPreferences);

                // The controller receives the tables themselves rather than the copies placed in
                // the saved DataSet.
                PreferencesController.GeneralPreferencesTable = dtGeneralPreferences;
                PreferencesController.WorkSpacePreferencesTable = dtWorkSpacePreferences;
                PreferencesController.OtherPreferencesDetailTable = dtOtherPreferences;
                PreferencesController.EventPreferencesTable = _eventDetailTable;

                PreferencesController.PopulateGeneralPreferences();
                PreferencesController.PopulateOtherPreferences();
                PreferencesController.PopulateWorkSpacePreferences();

                //Call for PopulateEventPreferences once changes are saved
                PreferencesController.PopulateEventPreferences();

            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the details of all the tabs in the Preferences form
        /// </summary>
        private void GetDetails()
        {
            try
            {
                if (_preferencesDAL != null)
                {
                    //Fetch All the tables : General, Workspace, OtherPreferences and orderpreferences
                    DataSet preferesnceDataSet = _preferencesDAL.GetPreferenceDetails();

                    // Tables are looked up by name; a name the data set lacks gives null from the
                    // DataTableCollection indexer, and the checks below then skip that group.
                    if (preferesnceDataSet != null && preferesnceDataSet.Tables != null && preferesnceDataSet.Tables.Count > 0)
                    {
                        //Get General Preferences details
                        DataTable generalPreferencesTable = preferesnceDataSet.Tables["GeneralPreferences"];

                        //Get Workspace Preferences details
                        DataTable workSpacePreferencesTable = preferesnceDataSet.Tables["WorkSpacePreferences"];

                        //Get other Preferences details
                        DataTable otherPreferencesTable = preferesnceDataSet.Tables["OtherPreferences"];

                        // Only the order table is kept in a field here; GetDetails does not assign
                        // _eventDetailTable, so the event group is refreshed from whatever that
                        // field already holds. The order, event and special event groups are
                        // refreshed before the general, workspace and other groups are pushed into
                        // their controls.
                        _orderDetailTable = preferesnceDataSet.Tables["OrderPreferences"];

                        UpdateAndPopulateOrderPreferences();
                        UpdateAndPopulateEventPreferences();
                        UpdateAndPopulateSpecialEventPreferences();

                        if (generalPreferencesTable != null && generalPreferencesTable.Rows != null && generalPreferencesTable.Rows.Count > 0)
                        {
                            //Populate General Preference
                            this.PopulateGeneralDetails(generalPreferencesTable);
                        }

                        if (workSpacePreferencesTable != null && workSpacePreferencesTable.Rows != null && workSpacePreferencesTable.Rows.Count > 0)
                        {
                            //Populate Workspace Preference
                            this.PopulateWorkSpaceDetails(workSpacePreferencesTable);
                        }

                        // The other-preferences table feeds two groups of controls, portfolio and
                        // derivative, from the same rows.
                        if (otherPreferencesTable != null && otherPreferencesTable.Rows != null && otherPreferencesTable.Rows.Count > 0)
                        {
                            //Populate Potfolio Preference
                            this.PopulatePortfolioDetails(otherPreferencesTable);

                            //Populate PopulateDerivatives Preference
                            this.PopulateDerivativeDetails(otherPreferencesTable);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is shown to the user and any group after the failing step is not
                // populated.
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Updates the event checked state and update the datatable.
        /// </summary>
        private void UpdateEventCheckedState()
        {
            // Unlike the order version, rows are matched by EventName alone, so every row of the
            // selected event is updated whatever its MarketSegment, and rows with a null
            // PreferenceValue are overwritten too. Each key reads from this tab's own check boxes
            // and there is no OnEvent_MessageBoxShow case. Any exception, such as a null
            // _eventDetailTable, is swallowed, leaving rows already updated as they are.
            try
            {
                //Update the preferenceTable
                foreach (DataRow eventTableRow in _eventDetailTable.Rows)
                {
                    if (eventTableRow != null && eventTableRow["EventName"] != DBNull.Value
                        && eventTableRow["EventName"].ToString().Equals(this.cboEvent.Text))
                    {
                        switch (eventTableRow["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                eventTableRow["PreferenceValue"] = (chkBeep.Checked) ? "1" : "0";
                                break;
                            case "OnEvent_FlaseMessageBar":
                                eventTableRow["PreferenceValue"] = (chkFlashMsgBar.Checked) ? "1" : "0";
                                break;
                            case "OnEvent_MessageBox":
                                eventTableRow["PreferenceValue"] = (chkMessageBox.Checked) ? "1" : "0";
                                break;
                            case "IsNotificationMessage":
                                eventTableRow["PreferenceValue"] = (chkNotificationBox.Checked) ? "1" : "0";
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates the order event checked state and update the datatable.
        /// </summary>
        private void UpdateOrderEventCheckedState()
        {
            // Order events live in the same shared _eventDetailTable as the other events and are
            // picked out by the order event combo's name plus the selected segment.
            UpdateOrderEventTableCurrentRow(_eventDetailTable);
        }

        /// <summary>
        /// Gets the margin delivery.
        /// </summary>
        /// <param name="currentExchange">The current exchange.</param>
        /// <returns>Margin String currentExchange</returns>
        private string GetMarginOrDeliveryFromSelectedExchange(string currentExchange)
        {
            // Maps a segment display name back to its exchange code, the reverse of the renaming
            // in LoadMarketSegmentComboBox: "NSE EQ" gives "NSE", "NSE FO" gives "FONSE" and "BSE
            // FO" gives "FOBSE". The remaining listed names map to themselves, and segments
            // without a case, such as "MCXSXFO", "MCXSXEQ" or "ACE", give an empty string.
            string deliveryExch = string.Empty;
            switch (currentExchange)
            {
                case "NSE EQ":
                    deliveryExch = "NSE";
                    break;
                case "NSE FO":
                    deliveryExch = "FONSE";
                    break;
                case "BSE":
                    deliveryExch = "BSE";
                    break;
                case "BSE FO":
                    deliveryExch = "FOBSE";
                    break;
                case "NCDEX":
                    deliveryExch = "NCDEX";
                    break;
                case "MCX":
                    deliveryExch = "MCX";
                    break;
                case "CDNSE":
                    deliveryExch = "CDNSE";
                    break;
                case "MCXSX":   
                    deliveryExch = "MCXSX";
                    break;
                case "OFSNSE":
                    deliveryExch = "OFSNSE";
                    break;
                case "COMNSE":
                    deliveryExch = "COMNSE";
                    break;
                case "COMBSE":
                    deliveryExch = "COMBSE";
                    break;
            }
            return deliveryExch;
        }

        /// <summary>
        /// Gets the list form trading account list.
        /// </summary>
        /// <param name="exchange">The exch.</param>
        /// <param name="orderFields">The order fields.</param>
        /// <returns>IList List</returns>
        private IList GetListFormTradingAccountList(string exchange, string[] orderFields)
        {
            // Each entry is comma-separated text with the account name first and its type second.
            // For FONSE, MCX, COMNSE, COMBSE and NCDEX only entries whose type starts with "MAR"
            // are kept; every other exchange keeps the name of every entry. A null or empty
            // exchange or field list returns an empty list, and the result is never longer than
            // the input.
            ArrayList accountNames = new ArrayList();
            if (!string.IsNullOrEmpty(exchange) && orderFields != null && orderFields.Length > 0)
            {
                for (int i = 0; i < orderFields.Length; i++)
                {
                    // accountName starts empty for each entry, so an empty entry still contributes
                    // one blank item.
                    string accountName = "";
                    switch (exchange)
                    {
                        case "FONSE":                      
                        case "MCX":
                        case "COMNSE":       
                        case "COMBSE":
                        case "NCDEX":
                            if (!string.IsNullOrEmpty(orderFields[i]))
                            {
                                // Entries here must contain a comma, since the second field is
                                // read directly. For "MCX" with {"A1,MARGIN", "A2,DELIVERY", ""},
                                // "A1" is kept, "A2" is dropped by the continue and "" is added,
                                // giving {"A1", ""}; for "NSE" the same input gives {"A1", "A2",
                                // ""}.
                                if (!orderFields[i].Split(',')[1].StartsWith("MAR"))
                                {
                                    continue;
                                }
                                accountName = orderFields[i].Split(',')[0];
                            }
                            break;
                        // NSE and BSE are handled exactly like the default branch.
                        case "NSE":
                        case "BSE":
                            if (!string.IsNullOrEmpty(orderFields[i]))
                            {
                                accountName = orderFields[i].Split(',')[0];
                            }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(orderFields[i]))
                            {
                                accountName = orderFields[i].Split(',')[0];
                            }
                            break;
                    }
                    accountNames.Add(accountName);
                }
            }
            return accountNames;
        }

        /// <summary>
        /// Locks the work station validations.
        /// </summary>
        private void LockWorkStationValidations()
        {
            // Defaults to 1, so blank or non-digit text such as "5m" or "-3" passes without a
            // warning. Because IsValidNumber accepts digits only, the parsed value cannot be
            // negative, so the warning appears only for an all-zero entry like "0" or "00".
            // Nothing is returned or changed; the check only informs the user.
            int minute = 1;
            if (txtMinutes.Text != null && txtMinutes.Text != "" && IsValidNumber(txtMinutes.Text))
            {
                minute = Convert.ToInt32(txtMinutes.Text);
            }
            if (minute <= 0)
            {
                CommonUtility.ShowMessage("Invalid input for Minutes in AutoLock Workstation", "EltaDor:Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Dealers the type.
        /// </summary>
        /// <param name="dealerType">Type of the dealer.</param>
        /// <param name="isChecked">if set to <c>true</c> [is checked].</param>
        /// <param name="isFromTable">if set to <c>true</c> [is from table].</param>
        private void DealerType(string dealerType, bool isChecked, bool isFromTable)
        {
            // When the trading source is "7", the dealer type passed in is ignored and treated as
            // SELF.
            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
            {
                dealerType = "SELF";
            }
            // isChecked applies the type to cboProCli and isFromTable ticks the matching radio
            // button; both can apply in one call. PRO, CLI and SELF select items 1, 0 and 2 and
            // lock the combo, BOTH only enables it without changing the selection, and an
            // unrecognised type changes nothing.
            switch (dealerType)
            {
                case "BOTH":
                    if (isChecked)
                    {
                        cboProCli.Enabled = true;
                    }
                    if (isFromTable)
                    {
                        this.rdbBoth.Checked = true;
                    }
                    break;
                case "PRO":
                    if (isChecked)
                    {
                        cboProCli.SelectedIndex = 1;
                        cboProCli.Enabled = false;
                    }
                    if (isFromTable)
                    {
                        this.rdbPRO.Checked = true;
                    }
                    break;
                case "CLI":
                    if (isChecked)
                    {
                        cboProCli.SelectedIndex = 0;
                        cboProCli.Enabled = false;
                    }
                    if (isFromTable)
                    {
                        this.rdbCLI.Checked = true;
                    }
                    break;
                case "SELF":
                    if (isChecked)
                    {
                        cboProCli.SelectedIndex = 2;
                        cboProCli.Enabled = false;
                    }
                    if (isFromTable)
                    {
                        // SELF ticks rdbCLI, the same radio button that CLI ticks.
                        this.rdbCLI.Checked = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// To determine if a given value consists of digits only.
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool IsValidNumber(string Value)
        {
            // An empty string has no characters to reject and so returns true;
            // LockWorkStationValidations tests for empty text before calling this.
            foreach (char c in Value)
            {
                if (!Char.IsDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

    }
}
