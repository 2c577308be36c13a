/*
 * Lets the user pick exchanges, a time window, a scrip, a client and a buy/sell side, and turns
 * those picks into a filter expression over Exchange, ETime, Scrip, Client and BS that the caller
 * reads through QueryString. On Load, the scrip and client lists come from TradesDAL, and the
 * checked list is filled from the dealer's exchange codes with "ALL" checked. The checked list is
 * the visible exchange picker: its Click handler keeps "ALL" exclusive, and its
 * SelectedValueChanged handler copies the checked entries onto the check boxes in
 * pnlInstrumentType. Apply reads only those check boxes, not the list, to build the Exchange
 * clause, then stores the expression in filterQuery and closes with DialogResult.OK.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;

using EltaDor.UI.Forms.Base;
using EltaDor.Framework;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Message log filter.
    /// </summary>
    public partial class MessageLogFilter : BaseForm
    {
        #region  Public Variables
        /// <summary>
        /// Public Variable for filtering logWindow
        /// </summary>
        public string _msgLogText = "";
        #endregion

        #region Private Variables
        private string _instrument;
        private string _instrumentType;
        private int _count;
        private string _exchange;
        private string filterQuery;
        private bool bIsLoaded;
        private Hashtable _htTableDate;
        string _currentSymbol = string.Empty;
        string _currentSeries = string.Empty;
        string _currentCode = string.Empty;
        string _currentInstrumentName = string.Empty;
        bool _expiryDateIndexChange = true;
        bool _strikePriceIndexChange = true;
        bool _optionTypeIndexChange = true;

        // Typed Form, not MainForm: Mono (no WPF) cannot load a type with a field of the main window's type.
        private Form _mainForm;

        /// <summary>
        /// Signature used to run SelectedExchange on the thread that owns chkExchangeList through
        /// Control.Invoke.
        /// </summary>
        private delegate string SelectExchangeHandler();

        #endregion
        #region Constructor
        public MessageLogFilter()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// QueryString
        /// </summary>
        public string QueryString
        {
            // Holds the expression built by SearchCriteria on Apply, so read it after ShowDialog
            // returns OK. A value set from outside is replaced on the next Apply, because
            // SearchCriteria clears filterQuery before building.
            get { return filterQuery; }
            set { filterQuery = value; }
        }
        #endregion


        #region Private Methods

        /// <summary>
        /// Load Combobox data
        /// </summary>
        private void LoadConstantData()
        {
            DataSet _dtTemp = null;
            using (TradesDAL tradesDAL = new TradesDAL())
            {
                // The first table of the returned DataSet is bound to cboScrip by its Scrip
                // column, and the second to cboClient by its Client column.
                _dtTemp = tradesDAL.GetComboboxList("MESSAGELOG", "Scrip <> '' ", " Client <> '' ", "", "", "", "", "");
            }
            // With no DataSet or no tables, both combos stay unbound and keep whatever text the
            // user types.
            if (_dtTemp != null && _dtTemp.Tables != null && _dtTemp.Tables.Count > 0)
            {
                // An empty table leaves its combo unbound instead of binding zero rows.
                if (_dtTemp.Tables[0].Rows.Count > 0)
                {
                    cboScrip.ValueMember = "Scrip";
                    cboScrip.DisplayMember = "Scrip";
                    cboScrip.DataSource = _dtTemp.Tables[0];
                }
                if (_dtTemp.Tables[1].Rows.Count > 0)
                {
                    cboClient.ValueMember = "Client";
                    cboClient.DisplayMember = "Client";
                    cboClient.DataSource = _dtTemp.Tables[1];
                }
            }
            // Index 2 is "Both" in the designer's B, S, Both item list, which SearchCriteria reads
            // as no buy/sell condition.
            cboBS.SelectedIndex = 2;
        }
        /// <summary>
        /// Called when the form loads
        /// </summary>
        /// <param name="sender">Object that raises the event.</param>
        /// <param name="e">EventArgs contains event data.</param>
        private void MessageLogFilter_Load(object sender, EventArgs e)
        {
            // The flag makes the data load, list fill and theming run once per instance, even if
            // Load is raised again.
            if (!bIsLoaded)
            {
                LoadConstantData();
                _htTableDate = new Hashtable();
                // Index 0 is selected only when cboScrip has at least one item. With no scrip
                // rows bound, setting index 0 would throw.
                if (cboScrip.Items.Count > 0)
                    cboScrip.SelectedIndex = 0;
                // Runs after the combos are filled and checks "ALL" at index 0, so a fresh dialog
                // starts with no exchange restriction.
                LoadExchangeList();
                bIsLoaded = true;
                ApplyTheam(this.Name, Application.OpenForms);
            }
        }

        /// <summary>
        /// Counts the checked CheckBox controls that sit directly in baseContainer. Nested
        /// containers are not searched, other control types are ignored, and -1 means the loop
        /// threw. For example, a panel with three check boxes, two of them checked, gives 2.
        /// </summary>
        private int FindCheckCount(Control baseContainer)
        {
            try
            {
                int i = 0;
                foreach (Control chk in baseContainer.Controls)
                {
                    if (chk is CheckBox)
                    {
                        if (((CheckBox)chk).Checked)
                        {
                            i++;
                        }
                    }
                }
                return i;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Apply Button Click Event
        /// </summary>
        /// <param name="sender">Object that raises the event.</param>
        /// <param name="e">EventArgs contains event data.</param>
        private void btnApply_Click(object sender, EventArgs e)
        {

            // The query is built before DialogResult and Close, so QueryString already holds the
            // new expression when ShowDialog returns OK.
            SearchCriteria();
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Generates the SQL Query from the controls placed in GroupBox 
        /// </summary>
        private void SearchCriteria()
        {
            // Any exception lands in the empty catch below and leaves filterQuery as far as it had
            // been built, possibly empty. Apply still closes with OK.
            try
            {
                string cboName, tempExchange = string.Empty;
                string exchangeIn = string.Empty;
                string filterCondition = string.Empty;
                filterQuery = string.Empty;

                // Exchange
                foreach (Control cont in pnlInstrumentType.Controls)
                {
                    if (cont is CheckBox)
                    {
                        // Strips the three-character "chk" prefix, so chkNSEFut gives NSEFut. The
                        // exchange code comes from the control's Name, so renaming a check box
                        // changes the filter text.
                        cboName = cont.Name.ToString().Substring(3);
                        if (((CheckBox)cont).Checked)
                        {
                            // Equity boxes drop the two-letter suffix ("NSEEq" gives "NSE"), and
                            // NSE and BSE futures and options map to FONSE and FOBSE. Every other
                            // name loses its last three characters, so "CDNSEOpt" gives "CDNSE"
                            // and "MCXSXFOFut" gives "MCXSXFO".
                            if (cboName.Equals("NSEEq") || cboName.Equals("BSEEq"))
                                tempExchange = cboName.Substring(0, cboName.Length - 2).Trim().ToString();
                            else if (cboName.Equals("NSEFut") || cboName.Equals("NSEOpt"))
                                tempExchange = "FONSE";
                            else if (cboName.Equals("BSEFut") || cboName.Equals("BSEOpt"))
                                tempExchange = "FOBSE";
                            else
                                tempExchange = cboName.Substring(0, cboName.Length - 3).Trim().ToString();

                            // Each code is quoted and joined with " ,'", taken in panel control
                            // order. For example, NSE Fut and BSE Eq checked give 'FONSE' ,'BSE'.
                            // Checking Fut and Opt of one exchange adds the same code twice, which
                            // an IN list tolerates.
                            if (string.IsNullOrEmpty(exchangeIn)) exchangeIn = "'" + tempExchange + "'";
                            else exchangeIn = exchangeIn + " ,'" + tempExchange + "'";
                            tempExchange = string.Empty;
                        }
                    }
                }
                {

                    // Takes the date part of the date-time string the log writes in ETime, then
                    // joins it with the pickers' time text.
                    string currentDate = EltaDor.Utility.ConversionUtility.CurrentDateTime();
                    currentDate = currentDate.Split(' ')[0].ToString();
                    // With no box checked, including after ALL was picked in the list and every
                    // specific box was cleared, the Exchange clause is left out and only the time
                    // window applies. Both bounds carry the same date, so the window covers a
                    // single day. The result takes the shape " Exchange in('FONSE' ,'BSE') AND
                    // ((ETime >= '<date> <from>'  AND ETime <= '<date> <to>'))".
                    if (!string.IsNullOrEmpty(exchangeIn))
                        filterQuery = " Exchange in(" + exchangeIn + ") AND ((ETime >= '" + currentDate + " " + dateTimePickerFrom.Text + "'  AND ETime <= '" + currentDate + " " + dateTimePickerTo.Text + "'))";
                    else
                        filterQuery = " ((ETime >= '" + currentDate + " " + dateTimePickerFrom.Text + "'  AND ETime <= '" + currentDate + " " + dateTimePickerTo.Text + "'))";

                    // The word ALL, in any case and with surrounding spaces ignored, skips the
                    // scrip condition. Any other text, even empty, becomes a prefix match: "REL"
                    // matches every scrip starting with REL, and empty text gives like '%'.
                    if (!cboScrip.Text.ToUpper().Trim().Equals("ALL"))
                    {
                        // Single quotes are doubled so the typed text stays inside the quoted
                        // literal.
                        filterQuery = filterQuery + " And Scrip like '" + cboScrip.Text.Replace("'", "''") + "%'";
                    }
                    // Same ALL rule and prefix match as for the scrip, applied to the Client
                    // column.
                    if (!cboClient.Text.ToUpper().Trim().Equals("ALL"))
                    {
                        filterQuery = filterQuery + " And Client like '" + cboClient.Text.Replace("'", "''") + "%'";
                    }
                    // B or S adds an exact BS test; "Both", the choice set on load, adds nothing.
                    if (!cboBS.Text.ToUpper().Trim().Equals("BOTH"))
                    {
                        filterQuery = filterQuery + " And BS = '" + cboBS.Text.Replace("'", "''") + "'";
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Cancel Button Clcik Event
        /// </summary>
        /// <param name="sender">Object that raises the event.</param>
        /// <param name="e">EventArgs contains event data.</param> 
        private void btnCancel_Click(object sender, EventArgs e)
        {

            // btnCancel carries DialogResult.Cancel from the designer, so ShowDialog returns
            // Cancel and filterQuery keeps its previous value.
            Close();
        }
        /// <summary>
        /// HotKeys For the button click event
        /// </summary>
        /// <param name="sender">Object that raises the event.</param>
        /// <param name="e">Contains event data</param>
        private void MessageLogFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even while a combo or picker has focus.
            if (e.KeyCode == Keys.Escape) Close();
        }
        /// <summary>
        /// Loads the exchange list of the dealer
        /// </summary>
        private void LoadExchangeList()
        {
            try
            {
                // A list holding more than ALL has already been filled, so a second call keeps the
                // user's ticks.
                if (chkExchangeList.Items.Count > 1)
                    return;
                // Clears a lone ALL before rebuilding, so ALL always ends up at index 0.
                chkExchangeList.Items.Clear();
                chkExchangeList.Items.Add("ALL");

                if (EltaDorApplication.DealerInfo.ExchangeList != null)
                {
                    // Derivative codes become separate Fut and Opt entries, and equity codes a
                    // single Eq entry. These display texts are the exact strings
                    // chkExchangeList_SelectedValueChanged searches for, so changing one requires
                    // changing the other.
                    for (int i = 0; i < EltaDorApplication.DealerInfo.ExchangeList.Count; ++i)
                    {
                        if (EltaDorApplication.DealerInfo.ExchangeList[i].ToString() == "FONSE")
                        {
                            chkExchangeList.Items.Add("NSE Fut");
                            chkExchangeList.Items.Add("NSE Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[i].ToString() == "FOBSE")
                        {
                            chkExchangeList.Items.Add("BSE Fut");
                            chkExchangeList.Items.Add("BSE Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[i].ToString() == "CDBSE")
                        {
                            chkExchangeList.Items.Add("CDBSE Fut");
                            chkExchangeList.Items.Add("CDBSE Opt");
                        }

                        else if (EltaDorApplication.DealerInfo.ExchangeList[i].ToString() == "NSE")
                        {
                            chkExchangeList.Items.Add("NSE Eq");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[i].ToString() == "BSE")
                        {
                            chkExchangeList.Items.Add("BSE Eq");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[i].ToString() == "CDNSE")
                        {
                            chkExchangeList.Items.Add("CDNSE Fut");
                            chkExchangeList.Items.Add("CDNSE Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[i].ToString() == "MCXSX")
                        {
                            chkExchangeList.Items.Add("MCXSX Fut");
                            chkExchangeList.Items.Add("MCXSX Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[i].ToString() == "MCX")
                        {
                            chkExchangeList.Items.Add("MCX Fut");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[i].ToString() == "NCDEX")
                        {
                            chkExchangeList.Items.Add("NCDEX Fut");
                        }
                        else
                        {
                            // Codes with no mapping are shown as their own text. Such entries have
                            // no matching test in the SelectedValueChanged handler, so they tick
                            // no check box.
                            chkExchangeList.Items.Add(Convert.ToString(EltaDorApplication.DealerInfo.ExchangeList[i]));
                        }
                    }
                }
                // Checks ALL. A failure anywhere in the method, such as a null DealerInfo, is
                // swallowed and leaves the list as far as it was filled.
                chkExchangeList.SetItemChecked(0, true);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Return a Comma saperated list of selected exhanges
        /// </summary>
        private string SelectedExchange()
        {
            // Returns the checked entries joined by commas, for example "NSE Fut,BSE Eq", or "ALL"
            // when ALL is among the highlighted items. Off the UI thread it re-enters itself
            // through Invoke, where InvokeRequired is false, so it recurses once at most.
            chkExchangeList.Refresh();
            string selectedExchangeList = string.Empty;
            if (chkExchangeList.InvokeRequired)
            {
                SelectExchangeHandler _dlgt = new SelectExchangeHandler(SelectedExchange);
                selectedExchangeList = (string)this.Invoke(_dlgt);
            }
            else
            {
                // This test looks at SelectedItems, the highlighted entry, while the joined values
                // come from CheckedItems.
                if (!(chkExchangeList.SelectedItems.Contains("ALL")))
                {
                    for (int i = 0; i < chkExchangeList.CheckedItems.Count; i++)
                    {
                        // Every item but the last gets a trailing comma, so the string never ends
                        // with one.
                        if (i != chkExchangeList.CheckedItems.Count - 1)
                        {
                            selectedExchangeList = selectedExchangeList + chkExchangeList.CheckedItems[i].ToString() + ",";
                        }
                        else
                        {
                            selectedExchangeList = selectedExchangeList + chkExchangeList.CheckedItems[i].ToString();
                        }
                    }
                }
                else
                {
                    selectedExchangeList = "ALL";
                }
            }
            return selectedExchangeList;
        }

        /// <summary>
        /// CheckedListbox SelectedValueChanged Event
        /// </summary>
        private void chkExchangeList_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the checked entries as one string with a colon before each entry, then
                // copies it onto chkAll and the hidden check boxes. The leading colon keeps
                // similar names apart: ":CDNSE Fut" does not contain ":NSE Fut", and ":MCXSX Fut"
                // does not contain ":MCX Fut".
                chkExchangeList.Refresh();
                string selectedExchangeList = string.Empty;
                if (chkExchangeList.InvokeRequired)
                {
                    SelectExchangeHandler _dlgt = new SelectExchangeHandler(SelectedExchange);
                    selectedExchangeList = (string)this.Invoke(_dlgt);
                }
                else
                {
                    if (!(chkExchangeList.CheckedItems.Contains("ALL")))
                    {
                        for (int i = 0; i < chkExchangeList.CheckedItems.Count; i++)
                        {
                            // For example, NSE Fut and BSE Eq checked give ":NSE Fut:BSE Eq".
                            selectedExchangeList = selectedExchangeList + ":" + chkExchangeList.CheckedItems[i].ToString();
                        }
                    }
                    else
                    {
                        // When ALL is checked the string holds nothing else, so every specific
                        // check box below is cleared and Apply adds no Exchange clause.
                        selectedExchangeList = ":ALL";
                    }
                }

                // Each pair of tests below sets a box when its entry is present and clears it when
                // absent, writing only when the state differs. chkAll sits outside
                // pnlInstrumentType, so it never enters the Exchange clause.
                if (!(selectedExchangeList.Contains(":ALL")) && chkAll.Checked)
                {
                    chkAll.Checked = false;
                }
                if ((selectedExchangeList.Contains(":ALL")) && !(chkAll.Checked))
                {
                    chkAll.Checked = true;
                }

                // With ":NSE Fut:BSE Eq", these tests leave only chkNSEFut and chkBSEEq checked,
                // which Apply turns into 'FONSE' and 'BSE'.
                if ((selectedExchangeList.Contains(":CDNSE Fut")) && !(chkCDNSEFut.Checked))
                {
                    chkCDNSEFut.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":CDNSE Fut")) && (chkCDNSEFut.Checked))
                {
                    chkCDNSEFut.Checked = false;
                }

                if ((selectedExchangeList.Contains(":CDNSE Opt")) && !(chkCDNSEOpt.Checked))
                {
                    chkCDNSEOpt.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":CDNSE Opt")) && (chkCDNSEOpt.Checked))
                {
                    chkCDNSEOpt.Checked = false;
                }

                if ((selectedExchangeList.Contains(":NSE Eq")) && !(chkNSEEq.Checked))
                {
                    chkNSEEq.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":NSE Eq")) && (chkNSEEq.Checked))
                {
                    chkNSEEq.Checked = false;
                }

                if ((selectedExchangeList.Contains(":NSE Fut")) && !(chkNSEFut.Checked))
                {
                    chkNSEFut.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":NSE Fut")) && (chkNSEFut.Checked))
                {
                    chkNSEFut.Checked = false;
                }

                if ((selectedExchangeList.Contains(":NSE Opt")) && !(chkNSEOpt.Checked))
                {
                    chkNSEOpt.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":NSE Opt")) && (chkNSEOpt.Checked))
                {
                    chkNSEOpt.Checked = false;
                }

                if ((selectedExchangeList.Contains(":BSE Eq")) && !(chkBSEEq.Checked))
                {
                    chkBSEEq.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":BSE Eq")) && (chkBSEEq.Checked))
                {
                    chkBSEEq.Checked = false;
                }

                if ((selectedExchangeList.Contains(":BSE Fut")) && !(chkBSEFut.Checked))
                {
                    chkBSEFut.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":BSE Fut")) && (chkBSEFut.Checked))
                {
                    chkBSEFut.Checked = false;
                }

                if ((selectedExchangeList.Contains(":BSE Opt")) && !(chkBSEOpt.Checked))
                {
                    chkBSEOpt.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":BSE Opt")) && (chkBSEOpt.Checked))
                {
                    chkBSEOpt.Checked = false;
                }

                if ((selectedExchangeList.Contains(":MCX Fut")) && !(chkMCXFut.Checked))
                {
                    chkMCXFut.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":MCX Fut")) && (chkMCXFut.Checked))
                {
                    chkMCXFut.Checked = false;
                }

                if ((selectedExchangeList.Contains(":MCXSX Fut")) && !(chkMCXSXFut.Checked))
                {
                    chkMCXSXFut.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":MCXSX Fut")) && (chkMCXSXFut.Checked))
                {
                    chkMCXSXFut.Checked = false;
                }

                if ((selectedExchangeList.Contains(":MCXSX Opt")) && !(chkMCXSXOpt.Checked))
                {
                    chkMCXSXOpt.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":MCXSX Opt")) && (chkMCXSXOpt.Checked))
                {
                    chkMCXSXOpt.Checked = false;
                }

                if ((selectedExchangeList.Contains(":CDBSE Fut")) && !(chkCDBSEFut.Checked))
                {
                    chkCDBSEFut.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":CDBSE Fut")) && (chkCDBSEFut.Checked))
                {
                    chkCDBSEFut.Checked = false;
                }

                if ((selectedExchangeList.Contains(":CDBSE Opt")) && !(chkCDBSEOpt.Checked))
                {
                    chkCDBSEOpt.Checked = true;
                }
                if (!(selectedExchangeList.Contains(":CDBSE Opt")) && (chkCDBSEOpt.Checked))
                {
                    chkCDBSEOpt.Checked = false;
                }


            }
            catch
            {

            }
        }

        /// <summary>
        /// CheckBox click event
        /// </summary>
        private void chkExchangeList_Click(object sender, EventArgs e)
        {
            try
            {
                // With CheckOnClick set, clicking "ALL" unchecks the rest, while clicking any
                // other item unchecks "ALL" at index 0. If no item is selected, SelectedItem is
                // null, and the resulting exception is swallowed.
                if (chkExchangeList.SelectedItem.ToString().Contains("ALL"))
                {
                    // Starts at 1 so the ALL tick at index 0, just set by CheckOnClick, stays.
                    for (int nCounter = 1; nCounter < chkExchangeList.Items.Count; nCounter++)
                    {
                        chkExchangeList.SetItemChecked(nCounter, false);
                    }
                }
                else if (!(chkExchangeList.SelectedItem.ToString().Contains("ALL")))
                {
                    // Only index 0 is unchecked and other ticks are kept, so several exchanges can
                    // be combined.
                    chkExchangeList.SetItemChecked(0, false);
                }
            }
            catch { }
        }
        #endregion

    }
}
