/*
 * Drives the status strip, the close-down cleanup, the filter query and the client list of the net
 * position report form. Grid data changes pull newly seen clients from the shared
 * ConfigurationService.NetPositionQueue into the client combo and tree, then redraw the totals
 * line. QueryGenerator turns the combo selections into a filter expression stored in _query. On
 * close, the form decrements its instance counter before cleanup, so the shared caches and M2M
 * calculation are only torn down once no report window is left. Several methods re-post themselves
 * with BeginInvoke so that every control access runs on the UI thread.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;


namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// class for My NetPosition Report Form
    /// </summary>
    public partial class MyNetPositionReport : BaseForm, ICustomize, IPrintable, IWorkspace
    {
        /// <summary>
        /// Runs whenever the view's data changes. When fresh-row insertion is configured and the
        /// form is not hosted on the dashboard, it first takes at most one queued client into the
        /// combo, then rebuilds the status text from the current data.
        /// </summary>
        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            if (ConfigurationService.IsFreshRowInsertNetPosition && _IsThisOpenFromDashBoard == false)
            {
                AddClientInCombo();
            }
            DisplayStatusBar();
        }

        /// <summary>
        /// Builds the one-line totals summary in rchMessage from the view's last row and colours
        /// the M2M and BPL figures. All exceptions are swallowed, so a bad cell value leaves the
        /// previous or partial text in place.
        /// </summary>
        private void DisplayStatusBar()
        {
            try
            {
                if (IsDisposed == false)
                {
                    // Calls from a worker thread are re-posted to the UI thread and this call
                    // returns at once; the posted call redoes the whole check.
                    if (InvokeRequired)
                    {
                        BeginInvoke(new SelectNewRow(DisplayStatusBar));
                        return;
                    }
                    try
                    {
                        // "1 = 2" is treated as the filter that matches nothing, so the status
                        // line is blanked instead of read from the grid.
                        if (_query.Equals("1 = 2"))
                        {
                            rchMessage.Text = "";
                        }
                        else
                        {
                            StringBuilder message = new StringBuilder();
                            // Reads the row at index RowCount - 1, the last row of the view; a
                            // null result clears the text below.
                            object[] selectRow = _myNetPositionIntegratedView.getSelectedRow(_myNetPositionIntegratedView.RowCount - 1);
                            if (selectRow != null)
                            {
                                // The two layouts read the same figures from different column
                                // positions. For example BQ comes from column 7 when
                                // IsMyNetPositionOpen is set and from column 19 otherwise, and M2M
                                // from 45 versus 44.
                                if (PreferencesController.IsMyNetPositionOpen)
                                {
                                    message.Append("[BQ:" + selectRow[7].ToString());
                                    message.Append("][SQ:" + selectRow[10].ToString());
                                    message.Append("][NQ:" + selectRow[13].ToString());
                                    message.Append("][BVal:" + NumberAfterDecimal(selectRow[8].ToString()));
                                    message.Append("][SVal:" + NumberAfterDecimal(selectRow[11].ToString()));
                                    message.Append("][NVal:" + NumberAfterDecimal(selectRow[14].ToString()));
                                    message.Append("][BPL:" + NumberAfterDecimal(selectRow[23].ToString()));
                                    message.Append("][M2M:" + NumberAfterDecimal(selectRow[45].ToString()));
                                    // TotVal is buy value plus sell value, added as decimals. For
                                    // example 1500.50 and 2499.50 give 4000.00, which
                                    // NumberAfterDecimal turns into "4000".
                                    message.Append("][TotVal:" + NumberAfterDecimal(Convert.ToString(Convert.ToDecimal(selectRow[8]) + Convert.ToDecimal(selectRow[11]))) + "]");
                                    rchMessage.Text = message.ToString();
                                    // "[M2M:" is five characters long, so adding 5 puts the
                                    // selection start on the first character of the value.
                                    int start = rchMessage.Text.IndexOf("[M2M:") + 5;
                                    rchMessage.Select(start, selectRow[45].ToString().Length);
                                    // Positive values turn blue (0,0,200) and negative ones red
                                    // (200,0,0); an exact zero keeps the default text colour.
                                    if (Convert.ToDouble(selectRow[45]) > 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(selectRow[45]) < 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }

                                    start = rchMessage.Text.IndexOf("[BPL:") + 5;
                                    rchMessage.Select(start, selectRow[23].ToString().Length);
                                    if (Convert.ToDouble(selectRow[23]) > 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(selectRow[23]) < 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }
                                    // Collapses the selection back to the start, so the last
                                    // colouring call does not leave text highlighted.
                                    rchMessage.Select(0, 0);
                                }
                                else
                                {
                                    // Same message as above, built from this layout's column
                                    // positions: 19/22/25 for quantities, 20/23/26 for values, 32
                                    // for BPL and 44 for M2M.
                                    message.Append("[BQ:" + selectRow[19].ToString());
                                    message.Append("][SQ:" + selectRow[22].ToString());
                                    message.Append("][NQ:" + selectRow[25].ToString());
                                    message.Append("][BVal:" + NumberAfterDecimal(selectRow[20].ToString()));
                                    message.Append("][SVal:" + NumberAfterDecimal(selectRow[23].ToString()));
                                    message.Append("][NVal:" + NumberAfterDecimal(selectRow[26].ToString()));
                                    message.Append("][BPL:" + NumberAfterDecimal(selectRow[32].ToString()));
                                    message.Append("][M2M:" + NumberAfterDecimal(selectRow[44].ToString()));
                                    message.Append("][TotVal:" + NumberAfterDecimal(Convert.ToString(Convert.ToDecimal(selectRow[20]) + Convert.ToDecimal(selectRow[23]))) + "]");
                                    rchMessage.Text = message.ToString();
                                    int start = rchMessage.Text.IndexOf("[M2M:") + 5;
                                    rchMessage.Select(start, selectRow[44].ToString().Length);
                                    if (Convert.ToDouble(selectRow[44]) > 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(selectRow[44]) < 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }

                                    start = rchMessage.Text.IndexOf("[BPL:") + 5;
                                    rchMessage.Select(start, selectRow[32].ToString().Length);
                                    if (Convert.ToDouble(selectRow[32]) > 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(0, 0, 200);
                                    }
                                    else if (Convert.ToDouble(selectRow[32]) < 0)
                                    {
                                        rchMessage.SelectionColor = Color.FromArgb(200, 0, 0);
                                    }
                                    rchMessage.Select(0, 0);
                                }
                            }
                            else
                            {
                                // No row was returned, so the summary is cleared rather than left
                                // showing old totals.
                                rchMessage.Text = string.Empty;
                            }
                        }
                    }
                    catch
                    { }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Strips trailing zeros from the fractional part of a number string, and drops the point
        /// if nothing is left after it. For example "12.500" gives "12.5", "12.000" gives "12", and
        /// "12" comes back unchanged.
        /// </summary>
        private string NumberAfterDecimal(string number)
        {
            // Strings without a point are returned as they are, which also covers "0" and values
            // already shown as integers.
            if (!number.Contains("."))
            {
                return number;
            }
            string numberAfterDecimal = number.Split('.')[1].ToString();
            try
            {
                string Number = number.Split('.')[1].ToString();

                // Walks the fractional digits from the right and removes one character for each
                // zero. It stops at the first non-zero digit, so inner zeros such as the one in
                // "1.05" stay.
                for (int i = Number.Length - 1; i >= 0; i--)
                {
                    // A character that is not a digit makes int.Parse throw; the catch keeps
                    // whatever trimming was done up to that point.
                    if (int.Parse(Number[i].ToString()) == 0)
                    {
                        numberAfterDecimal = numberAfterDecimal.Substring(0, (numberAfterDecimal.Length - 1));
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch
            { }

            // An empty fraction means every fractional digit was zero, so only the integer part is
            // returned.
            if (string.IsNullOrEmpty(numberAfterDecimal))
            {
                numberAfterDecimal = number.Split('.')[0].ToString();
            }
            else
            {
                return ((number.Split('.')[0].ToString()) + "." + numberAfterDecimal);
            }
            return numberAfterDecimal;
        }

        /// <summary>
        /// Escape closes the form only when it is a standalone window; the dashboard-hosted
        /// instance ignores it.
        /// </summary>
        private void NetPositionIntegratedForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (_IsThisOpenFromDashBoard == false)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        this.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("NetPositionIntegratedForm_KeyDown", ex, this.strMessageString + "5");
            }
        }

        /// <summary>
        /// Close-down sequence: adjust the instance counters, run the dashboard or common cleanup,
        /// and reset the self-position flag for non-RMS users. Then restart the M2M calculation,
        /// stamp OrderbyMyPosition, and possibly clear the htUmcltpCache cache.
        /// </summary>
        private void NetPositionIntegratedForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            {
                // Decrements exactly one of the two counters, depending on how the form was
                // opened. This happens before the cleanup helpers run, so their zero checks
                // already exclude this form.
                if (_isopenfromAdvanceMP == false)
                {
                    _npCount--;
                }
                if (_isopenfromAdvanceMP == true)
                {
                    _npfromF6Count--;
                }

                // The dashboard instance gets its own cleanup; every other instance goes through
                // the common path, which also saves preferences and unhooks the combo handlers.
                if (_IsThisOpenFromDashBoard == true)
                {
                    NetPositionIntegratedForm_FormClosed_Dashboard();
                }
                else
                {
                    NetPositionIntegratedForm_FormClosed_Common();
                }
                if (!ConfigurationService.RMSUserType)
                {
                    PreferencesController.IsMyNetPositionOpen = false;
                }
                try
                {
                    // Switching UpdateM2MCalculation off and on again, with a one-millisecond
                    // sleep in between, restarts the in-memory M2M calculation after a standalone
                    // My Net Position window closes.
                    if ((this.Text.Contains("My Net Position")) && (ConfigurationService.inMemoryReportsDataNetposition) && (_IsThisOpenFromDashBoard == false))
                    {
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);
                        System.Threading.Thread.Sleep(1);
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                    }

                    // Records the close time both in the in-memory NewFunctionality table and in
                    // the NewFunctionality database table under the key OrderbyMyPosition. Any
                    // failure here is ignored.
                    ConfigurationService.NewFunctionality["OrderbyMyPosition"] = DateTime.Now.ToString();

                    using (ProfileDAL profileDAL = new ProfileDAL())
                    {
                        profileDAL.UpdateRecord(@"Update NewFunctionality set `Value` = '" + DateTime.Now.ToString() + "' where `Key` = 'OrderbyMyPosition'");
                    }
                }
                catch
                { }

                // With in-memory report data off, the htUmcltpCache cache is cleared only when the
                // plain counter has reached zero. The client-type test passes for any client type
                // other than "A"; for type "A" it also needs DynamicDealerAllClientsData set or an
                // empty ActiveClient.
                if (ConfigurationService.inMemoryReportsDataNetposition == false)
                {
                    if (_npCount == 0)
                    {
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A") == false || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (ConfigurationService.DynamicDealerAllClientsData == true || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                        {
                            EltaDorApplication.ReportDataCache.htUmcltpCache.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Net Position Form Closed On Dashboard Terminal
        /// </summary>
        private void NetPositionIntegratedForm_FormClosed_Dashboard()
        {
            // Dashboard cleanup clears the LTP table and stops the M2M calculation, but only when
            // no ordinary instance and no advance-MP instance remains.
            try
            {
                if (ConfigurationService.inMemoryReportsDataNetposition == false)
                {
                    // Both counters must be zero. For example, closing the dashboard copy while
                    // one advance-MP window is still open leaves _npfromF6Count at 1, so the
                    // caches stay in place.
                    if (_npCount == 0 && _npfromF6Count == 0)
                    {
                        {
                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") == false || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (ConfigurationService.DynamicDealerAllClientsData == true || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                            {
                                LTPCache.ClearLTPTable();
                                EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);
                            }
                        }
                    }
                }
                // The view is closed in its own try block, so a failure there is neither logged
                // nor able to stop the outer handler.
                try
                {
                    if (_myNetPositionIntegratedView != null)
                        _myNetPositionIntegratedView.CloseView();
                }
                catch { }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("NetPositionIntegratedForm_FormClosed_Dashboard", ex, this.strMessageString + "10");
            }
        }

        /// <summary>
        /// Net Position Form Closed On Common Terminal
        /// </summary>
        private void NetPositionIntegratedForm_FormClosed_Common()
        {
            // First phase: mark the net position as closed, clear the LTP table once no instance
            // remains, and save the tree-view preference. A failure anywhere in this phase is
            // ignored and the second phase still runs.
            try
            {
                ConfigurationService.IsNetPositionOpen = false;

                if (ConfigurationService.inMemoryReportsDataNetposition == false)
                {
                    if (_npCount == 0 && _npfromF6Count == 0)
                    {
                        // Same client-type rule as in the other close paths; without it, a type
                        // "A" dealer with an active client and without DynamicDealerAllClientsData
                        // keeps the LTP table.
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A") == false || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (ConfigurationService.DynamicDealerAllClientsData == true || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                        {
                            LTPCache.ClearLTPTable();
                        }
                    }
                }
                // The tree-view preference is stored as 1 or 0 and written to every
                // GeneralPreferences row whose IsDefault is 0.
                int npIsDisplayTreeview = 0;
                if (PreferencesController.IsdisplayTreeViewInNP)
                {
                    npIsDisplayTreeview = 1;
                }
                else
                {
                    npIsDisplayTreeview = 0;
                }
                string sSql = string.Empty;
                sSql = "UPDATE GeneralPreferences SET IsDisplayTreeViewInNP = " + npIsDisplayTreeview + " where IsDefault = 0";
                using (NetPositionDAL npimp = new NetPositionDAL())
                {
                    npimp.UpdateDisplayTreeViewInNP(sSql);
                }
            }
            catch
            { }


            try
            {
                // Second phase: close the view and stop the M2M calculation once no instance
                // remains. Then detach every combo and tree handler so that events after closing
                // do not reach this form. An exception at any step skips the rest and is logged.
                _myNetPositionIntegratedView.CloseView();

                if (ConfigurationService.inMemoryReportsDataNetposition == false)
                {
                    if (_npCount == 0 && _npfromF6Count == 0)
                    {
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A") == false || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (ConfigurationService.DynamicDealerAllClientsData == true || string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                        {
                            EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);
                        }
                    }
                }

                cboClient.Enter -= new EventHandler(Combo_ChangeCommitted);
                cboClient.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboExchange.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboMktSegment.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboSecurity.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboPeriodicity.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboTradingAccount.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboClientType.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboExpiryDate.Leave -= new EventHandler(Combo_ChangeCommitted);
                cboExchange.SelectedIndexChanged -= new EventHandler(cboexchange_SelectedIndexChanged);
                cboSecurity.KeyDown -= new KeyEventHandler(cboPeriodicity_KeyDown);
                cboTradingAccount.KeyDown -= new KeyEventHandler(cboPeriodicity_KeyDown);
                cboClient.KeyDown -= new KeyEventHandler(cboPeriodicity_KeyDown);
                cboPeriodicity.KeyDown -= new KeyEventHandler(cboPeriodicity_KeyDown);
                cboClient.KeyPress -= new KeyPressEventHandler(cboClient_KeyPress);
                cboSecurity.KeyPress -= new KeyPressEventHandler(cboSecurity_KeyPress);
                cboExpiryDate.KeyDown -= new KeyEventHandler(cboPeriodicity_KeyDown);
                cboTradingAccount.PreviewKeyDown -= new PreviewKeyDownEventHandler(cboTradingAccount_PreviewKeyDown);
                tvNetPosition.PreviewKeyDown -= new PreviewKeyDownEventHandler(tvNetPosition_PreviewKeyDown);
                // Empties the shared client queue so that entries left over from this session are
                // not picked up by a later report window.
                ClearQueue();

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("NetPositionIntegratedForm_FormClosed_Common", ex, this.strMessageString + "10");
            }
        }

        /// <summary>
        /// Discards every entry in the shared NetPositionQueue. The loop body is empty; each
        /// TryDequeue in the condition removes one item, and the loop ends when it returns false on
        /// an empty queue.
        /// </summary>
        private void ClearQueue()
        {
            string strTempItem;
            do
            {
            }
            while (ConfigurationService.NetPositionQueue.TryDequeue(out strTempItem));
        }

        /// <summary>
        /// Shared KeyDown handler for several combos: Down opens a closed dropdown, and Escape
        /// closes an open one.
        /// </summary>
        private void cboPeriodicity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && ((ComboBox)sender).DroppedDown == false)
            {
                ((ComboBox)sender).DroppedDown = true;
            }
            else if (e.KeyCode == Keys.Escape && ((ComboBox)sender).DroppedDown)
            {
                ((ComboBox)sender).DroppedDown = false;
            }

            // Return in the client combo commits the typed client as the filter, and then switches
            // auto-complete back to the custom client list.
            if (e.KeyCode == Keys.Return && ((ComboBox)sender).Name.Equals("cboClient"))
            {
                Combo_ChangeCommitted(sender, e);
                cboClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
        }

        /// <summary>
        /// On the exact combined key value Back|Shift|LButton, or on Tab, the client combo's
        /// auto-complete is switched back to its custom source.
        /// </summary>
        private void cboClient_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyData.Equals(Keys.Back | Keys.Shift | Keys.LButton)) || (e.KeyData.Equals(Keys.Tab)))
                {
                    cboClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads the colour settings stored under "My Net Position", applies them to the form,
        /// and redraws the grid so that the new colours show.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            xmlNode = getFormNode("My Net Position", CustomizeType.enumColor);
            formCustomize("My Net Position", false);
            _myNetPositionIntegratedView.RefreshGrid();
        }

        /// <summary>
        /// Sets the grid background from the colour customisation node named after the view. If the
        /// view has no "View" attribute entry, the background is plain white.
        /// </summary>
        private void ApplyBackgroundColorOnView()
        {
            char[] comaDelimiter = { ',' };
            xmlNode = getFormNode(_myNetPositionIntegratedView.Name, CustomizeType.enumColor);
            XmlNode columnAttributeNode = xmlNode.SelectSingleNode("Attribute[@name = 'View']");
            if (columnAttributeNode == null)
            {
                _myNetPositionIntegratedView.BackGroundColor = Color.White;
                return;
            }
            // The "default" attribute picks the colour set: "Y" reads the BackgroundColor/Default
            // element, and any other value reads BackgroundColor/UserDefined.
            string Default = columnAttributeNode.Attributes.GetNamedItem("default").InnerText;
            if (Default == "Y")
            {
                Default = "Default";
            }
            else
            {
                Default = "UserDefined";
            }
            // The chosen element holds comma-separated colour values; the split array goes to
            // getFormatedColor, which builds the background colour.
            string odd_even_Colors = columnAttributeNode.SelectSingleNode("BackgroundColor/" + Default).InnerText;
            string[] odd_even_ColorArr = odd_even_Colors.Split(comaDelimiter);
            _myNetPositionIntegratedView.BackGroundColor = getFormatedColor(odd_even_ColorArr);
        }


        /// <summary>
        /// Prints the Print
        /// </summary>
        public void Print()
        {
            // Prints the current grid contents along with the column headings and sizes, under the
            // title "Integrated NetPosition" with the view's profile and portfolio names.
            EltaDor.UI.Utility.PrintReport.Print(_myNetPositionIntegratedView.GetData(false), _myNetPositionIntegratedView.ColumnHeadings, _myNetPositionIntegratedView.ColCount, _myNetPositionIntegratedView.RowCount, "Integrated NetPosition", _myNetPositionIntegratedView.ProfileName, _myNetPositionIntegratedView.PortFolioName);
        }

        public void PrintPreview()
        {
        }

        #region IWorkspace

        /// <summary>
        /// Saves position, size and the OpenOutSide flag under the same keys that
        /// LoadWorkspaceDetails reads back.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            return new Hashtable() { 
                { "Top", this.Top },
                { "Left", this.Left }, 
                { "Width", this.Size.Width }, 
                { "Height", this.Size.Height }, 
                { "OpenOutSide", this.OpenOutSide } 
            };
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // OpenOutSide has to be known before Show: a form opened outside has no MDI parent,
            // while any other form becomes a child of the given main form.
            if (wspTable.ContainsKey("OpenOutSide")) { OpenOutSide = Convert.ToBoolean(wspTable["OpenOutSide"]); }
            if (OpenOutSide) { this.MdiParent = null; } else { this.MdiParent = mainFormInstance; }
            this.Show();

            // Position and size are applied after Show, each only when its key is present; size
            // changes only when both Width and Height are stored.
            if (wspTable.ContainsKey("Top")) { this.Top = Convert.ToInt32(wspTable["Top"]); }
            if (wspTable.ContainsKey("Left")) { this.Left = Convert.ToInt32(wspTable["Left"]); }
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height")) { this.Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"])); }
        }

        #endregion IWorkspace

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted literal in the filter
        /// expression. For example a'b becomes a''b; null is returned as null.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the row filter from the selections. Each active condition is followed by " AND ",
        /// and "(ALL)" or an empty value adds nothing. Periodicity and expiry are read from their
        /// combos directly.
        /// </summary>
        private string QueryGenerator(string Exchange, string MarketSegment, string Client, string clientType, string Security, string TradingAccount, string Expiry)
        {
            StringBuilder query = new StringBuilder();

            // Square-off is re-enabled on every call and switched off again only when a specific
            // client is selected.
            _enableSquareOff = true;

            // Combined choices expand into OR groups over the cash and derivative exchange codes;
            // for example "NSE" matches both NSE and FONSE rows. Any other value is matched
            // literally.
            if (!(string.IsNullOrEmpty(Exchange)) && Exchange != "(ALL)")
            {
                if (Exchange.Equals("NSE"))
                {
                    query.Append("(Exchange = 'NSE' or Exchange = 'FONSE') AND ");
                }
                else if (Exchange.Equals("NSE+BSE"))
                {
                    query.Append("(Exchange = 'NSE' or Exchange = 'FONSE' or Exchange = 'BSE' or Exchange = 'FOBSE') AND ");
                }
                else if (Exchange.Equals("MCX+NCDEX"))
                {
                    query.Append("(Exchange = 'MCX' or Exchange = 'NCDEX') AND ");
                }
                else if (Exchange.Equals("BSE"))
                {
                    query.Append("(Exchange = 'BSE' or Exchange = 'FOBSE') AND ");
                }
                else
                {
                    query.Append("Exchange='" + EscapeQueryValue(Exchange) + "' AND ");
                }
            }

            if (!(string.IsNullOrEmpty(MarketSegment)) && MarketSegment != "(ALL)")
            {
                if (MarketSegment == "F+O")
                {
                    query.Append("(InstrumentType = 'Futures' or InstrumentType = 'Options') AND ");
                }
                else if (MarketSegment == "E+F")
                {
                    query.Append(" (InstrumentType  = 'Equities' or InstrumentType  = 'Futures') AND ");
                }
                else if (MarketSegment == "E+O")
                {
                    query.Append(" (InstrumentType = 'Equities' or InstrumentType = 'Options') AND ");
                }
                else
                {
                    query.Append(" InstrumentType='" + EscapeQueryValue(MarketSegment) + "' AND ");
                }
            }

            // The client type is compared literally after quote escaping.
            if (!string.IsNullOrEmpty(clientType) && clientType != "(ALL)" && !string.IsNullOrEmpty(clientType))
            {
                query.Append("ClientType ='" + EscapeQueryValue(clientType) + "' AND ");
            }
            // Selecting a single client both narrows the filter and disables square-off.
            if (!string.IsNullOrEmpty(Client) && Client != "(ALL)")
            {
                // to enable or disable the squareoff button
                _enableSquareOff = false; // if there is client code in combobox

                if (!string.IsNullOrEmpty(Client))
                {
                    query.Append("ClientCode='" + EscapeQueryValue(Client) + "' AND ");
                }
            }
            // The Expiry argument only decides whether this clause applies; both the "(ALL)" test
            // and the value written into the filter come from the expiry combo's text.
            if (!string.IsNullOrEmpty(Expiry) && !(cboExpiryDate.Text.Equals("(ALL)")) && !string.IsNullOrEmpty(Expiry))
            {
                query.Append("Series='" + EscapeQueryValue(cboExpiryDate.Text) + "' AND ");
            }
            if (!string.IsNullOrEmpty(Security) && Security != "(ALL)")
            {
                query.Append(" Scrip='" + EscapeQueryValue(Security) + "' AND ");
            }
            // Any non-empty periodicity other than "Daily" is treated as "Settlement".
            if (!string.IsNullOrEmpty(cboPeriodicity.Text))
            {
                if (cboPeriodicity.Text == "Daily")
                {
                    query.Append(" NetPositionType = 'Daily' AND ");
                }
                else
                {
                    query.Append(" NetPositionType = 'Settlement' AND ");
                }
            }
            if (!string.IsNullOrEmpty(TradingAccount) && TradingAccount != "(ALL)" && !string.IsNullOrEmpty(TradingAccount))
            {
                query.Append("TradingAccount='" + EscapeQueryValue(TradingAccount) + "' AND ");
            }

            // The closing "1 = 1" lets every clause end with AND. The Replace then removes "AND  1
            // = 1" (two spaces) together with the last AND. For example, Exchange "BSE" alone
            // gives "(Exchange = 'BSE' or Exchange = 'FOBSE') AND  1 = 1", which becomes
            // "(Exchange = 'BSE' or Exchange = 'FOBSE') ".
            query.Append(" 1 = 1");
            // With no active filters, there is no AND in front of "1 = 1", the Replace finds
            // nothing, and " 1 = 1" is returned, which matches every row.
            return query.ToString().Replace("AND  1 = 1", "");
        }

        /// <summary>
        /// Loads the fixed combo lists, sets the default selections, and finally stores the
        /// resulting filter in _query for the view to use.
        /// </summary>
        private void FillConstantData()
        {
            cboExchange.DataSource = ListService.GetListValue("NetPositionExchangeList");
            cboMktSegment.DataSource = ListService.GetListValue("NetPositionNSEMarketSegment");
            // The periodicity list is only bound the first time; later calls keep the existing
            // source and just reselect "Daily".
            if (cboPeriodicity.DataSource == null)
            {
                cboPeriodicity.DataSource = ListService.GetListValue("NetPositionBSEPeriodicity");
            }

            cboPeriodicity.SelectedIndex = cboPeriodicity.Items.IndexOf("Daily");
            string prferedexchange = PreferencesController.PreferredExchange;
            if (prferedexchange != "" && prferedexchange != null)
            {
                cboExchange.Text = prferedexchange;
            }
            cboExchange.Text = "(ALL)";
            FillCombos();
            cboClientType.DataSource = ListService.GetListValue("NetPositionPanicProCli");
            cboClient.Text = "(ALL)";
            cboExchange.Text = "(ALL)";
            cboMktSegment.Text = "(ALL)";

            // A dealer's active client, when there is one, becomes the initial client filter;
            // otherwise every client is shown.
            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
            {
                cboClient.Text = EltaDorApplication.DealerInfo.ActiveClient;
            }
            else
            {
                cboClient.Text = "(ALL)";
            }
            // The query is built after all combos are set, so it reflects these defaults. An
            // active client also turns square-off off here.
            _query = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), cboSecurity.Text.ToString(), cboTradingAccount.Text.ToString(), cboExpiryDate.Text.ToString());
        }

        /// <summary>
        /// Method for show all client view
        /// </summary>
        private void FillClientCodeCombo()
        {
            // Reloads the client combo from the database, and rebuilds the ClientWise tree nodes
            // when that applies. Calls from other threads are re-posted to the UI thread.
            if (cboExchange.InvokeRequired)
            {
                BeginInvoke(new SelectNewRow(FillClientCodeCombo));
                return;
            }

            try
            {
                string query = QueryGenerator();
                DataSet ds = null;
                using (NetPositionDAL npDAL = new NetPositionDAL())
                {
                    // The self list is read while the My Net Position mode is on, and the full
                    // client list otherwise; both take the same filter string.
                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        ds = npDAL.GetClientsListSelf(query);
                    }
                    else
                    {
                        ds = npDAL.GetClientsList(query);
                    }

                    // The combo is rebuilt from scratch, with "(ALL)" always first.
                    cboClient.Items.Clear();
                    cboClient.Items.Insert(0, "(ALL)");
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // With the tree pane collapsed, only the combo is filled. For trading
                        // sources "6" and "7" with multi-level clients, the ClientWise tree nodes
                        // are rebuilt as well. Otherwise only the combo is filled.
                        if (splitContainer1.SplitterDistance == 0)
                        {
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                cboClient.Items.Add(ds.Tables[0].Rows[i]["ClientCode"].ToString());
                            }
                        }
                        else if (ConfigurationService.getTradingSource().Trim().Equals("6") || (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.MultiLevelClient))
                        {
                            // Existing client nodes under ClientWise are removed first, and a node
                            // keyed "ClientWise" plus the code is added per row. The Find check
                            // keeps duplicate codes from creating duplicate nodes.
                            TreeNode[] NLParentNode = tvNetPosition.Nodes.Find("ClientWise", true);
                            if (NLParentNode.Length > 0)
                            {
                                NLParentNode[0].Nodes.Clear();
                            }
                            string clientCode = "";

                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                cboClient.Items.Add(ds.Tables[0].Rows[i]["ClientCode"].ToString());
                                clientCode = ds.Tables[0].Rows[i][0].ToString();
                                if (clientCode != "" && NLParentNode[0].Nodes.Find("ClientWise" + clientCode, true).Length == 0)
                                {
                                    NLParentNode[0].Nodes.Add("ClientWise" + clientCode, clientCode);
                                    NLParentNode[0].Tag = "ClientWise";
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                cboClient.Items.Add(ds.Tables[0].Rows[i]["ClientCode"].ToString());
                            }
                        }
                    }
                    // Trading source "7" without multi-level clients locks the combo to the
                    // dealer's own client code.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                    {
                        cboClient.Text = EltaDorApplication.DealerInfo.ClientCode;
                        cboClient.Enabled = false;
                    }
                    // In every other case, a current text that is no longer in the refreshed list
                    // falls back to "(ALL)".
                    if (!(ConfigurationService.getTradingSource().Trim().Equals("7")) || ConfigurationService.MultiLevelClient)
                    {
                        if (!cboClient.Items.Contains(cboClient.Text))
                        {
                            cboClient.Text = "(ALL)";
                        }
                    }
                    // Sorting is switched on for all trading sources except "7".
                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        cboClient.Sorted = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method for Adding client in combo
        /// </summary>
        private void AddClientInCombo()
        {
            // Takes one queued "exchange|client" record per call and adds the client to the combo,
            // and to the tree when it is shown. This only happens if the client is new and fits
            // the current exchange and segment filters.
            try
            {
                if (cboClient.InvokeRequired)
                {
                    BeginInvoke(new SelectNewRow(AddClientInCombo));
                    return;
                }
                try
                {
                    string record = string.Empty;
                    // At most one record is taken per data-change event; any further records stay
                    // queued for later calls.
                    if (ConfigurationService.NetPositionQueue.Count > 0)
                    {
                        ConfigurationService.NetPositionQueue.TryDequeue(out record);
                        if (!string.IsNullOrEmpty(record))
                        {
                            // The record is split on '|': the first part is the exchange code and
                            // the second the client code. A record without '|' throws at the
                            // second index, and the exception is swallowed.
                            string client = record.Trim();
                            string recdExchange = client.Split('|')[0];
                            client = client.Split('|')[1];
                            // A client already in the combo is skipped. Its record has still been
                            // removed from the queue.
                            if (!cboClient.Items.Contains(client))
                            {
                                // The record must come from the selected exchange, or the exchange
                                // filter must be "(ALL)". The combined choices such as "NSE+BSE"
                                // are compared literally here.
                                if (cboExchange.Text.Equals(recdExchange) || cboExchange.Text.Equals("(ALL)"))
                                {
                                    // Segment check: "(ALL)" admits everything, and each named
                                    // segment admits its listed exchanges. Because the FONSE,
                                    // FOBSE, CDBSE, CDNSE, NCDEX, MCX and MCXSX tests also appear
                                    // on their own, records from those exchanges pass whatever the
                                    // segment; only NSE and BSE records depend on it.
                                    if ((cboMktSegment.Text.Equals("(ALL)")) || ((cboMktSegment.Text.Equals("Equities")) && (recdExchange.Equals("NSE") || recdExchange.Equals("BSE"))) || ((cboMktSegment.Text.Equals("Futures")) && (recdExchange.Equals("FONSE") || recdExchange.Equals("FOBSE") || recdExchange.Equals("CDBSE") || recdExchange.Equals("CDNSE") || recdExchange.Equals("NCDEX") || recdExchange.Equals("MCX") || recdExchange.Equals("MCXSX"))) || ((cboMktSegment.Text.Equals("Options")) && (recdExchange.Equals("FONSE") || recdExchange.Equals("FOBSE") || recdExchange.Equals("CDBSE") || recdExchange.Equals("CDNSE") || recdExchange.Equals("MCXSX"))) || ((cboMktSegment.Text.Equals("E+F")) && (recdExchange.Equals("NSE") || recdExchange.Equals("BSE"))) || recdExchange.Equals("FONSE") || recdExchange.Equals("FOBSE") || recdExchange.Equals("CDBSE") || recdExchange.Equals("CDNSE") || recdExchange.Equals("NCDEX") || recdExchange.Equals("MCX") || recdExchange.Equals("MCXSX") || ((cboMktSegment.Text.Equals("F+O")) && (recdExchange.Equals("FONSE") || recdExchange.Equals("FOBSE") || recdExchange.Equals("CDBSE") || recdExchange.Equals("CDNSE") || recdExchange.Equals("NCDEX") || recdExchange.Equals("MCX") || recdExchange.Equals("MCXSX"))) || ((cboMktSegment.Text.Equals("E+O")) && (recdExchange.Equals("FONSE") || recdExchange.Equals("FOBSE") || recdExchange.Equals("CDBSE") || recdExchange.Equals("CDNSE") || recdExchange.Equals("MCXSX") || recdExchange.Equals("NSE") || recdExchange.Equals("BSE"))))
                                    {
                                        clientautoclst.Add(client);
                                        // The current text is saved and restored around the add
                                        // and re-sort, so the user's selection is not lost.
                                        string currentText = cboClient.Text;
                                        cboClient.Items.Add(client);
                                        cboClient.Sorted = true;
                                        cboClient.Text = currentText;
                                        // A SplitterDistance of zero means the tree pane is
                                        // collapsed; the ClientWise node is only updated when the
                                        // pane is visible, and duplicate keys are not added.
                                        if (splitContainer1.SplitterDistance != 0)
                                        {
                                            TreeNode[] NLParentNode = tvNetPosition.Nodes.Find("ClientWise", true);
                                            if (NLParentNode.Length > 0 && NLParentNode[0].Nodes.Find("ClientWise" + client, true).Length == 0)
                                            {
                                                NLParentNode[0].Nodes.Add("ClientWise" + client, client);
                                                NLParentNode[0].Tag = "ClientWise";
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                catch
                { }
            }
            catch
            {
            }
        }
    }
}
