/*
 * Keeps the trade filter form's per-segment exchange checkboxes and its chkAll box in step with
 * the rows checked in an exchange checked list. On every change in the list, the handler joins the
 * checked row labels into one colon-prefixed key. A checked "ALL" row collapses that key to
 * ":ALL". Each segment's checkbox is then set or cleared depending on whether the key contains
 * that segment's label. The chkAll state also switches whether the trader ID, underlying security
 * and order type controls are enabled. When the list needs cross-thread marshalling, the key comes
 * from SelectedExchange through the SelectExchangeHandler delegate and Invoke; separately, the
 * client box takes focus whenever the form is activated.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms.DataVisualization.Charting;

namespace EltaDor.UI.Forms.View
{
    public partial class TradeFilterForm : EltaDor.UI.Forms.Base.BaseForm, EltaDor.UI.Utility.IWorkspace
    {
        /// <summary>
        /// Reads the checked rows of the whole list, not just the row just toggled, and writes the
        /// result onto chkAll and each segment checkbox, so after a change that raises no exception
        /// the boxes reflect the list's full checked set.
        /// </summary>
        private void chkExchangeList_SelectedValueChanged(object sender, EventArgs e)
        {
            // The empty catch at the end swallows any exception from the read or the sync, and the
            // handler returns with whichever checkboxes were already updated left as they are.
            try
            {
                // Refresh invalidates the list and repaints it synchronously before its checked
                // rows are read.
                chkExchangeList.Refresh();
                // The key starts empty and stays empty if no row is checked, so it contains no
                // label: every segment checkbox below is cleared and the block for a missing
                // ":ALL" runs.
                string selectedValue = string.Empty;
                // Off the list's UI thread the key is built by SelectedExchange on the form's
                // thread instead of by reading CheckedItems here.
                if (chkExchangeList.InvokeRequired)
                {
                    // Control.Invoke takes a Delegate, so the parameterless string-returning
                    // method is wrapped in the private SelectExchangeHandler type first.
                    SelectExchangeHandler selectExchangeDelegate = SelectedExchange;
                    // Invoke blocks until SelectedExchange has run on the UI thread and hands back
                    // its result as object, which is cast back to the key string.
                    selectedValue = (string)this.Invoke(selectExchangeDelegate);
                }
                else
                {
                    // Checking the "ALL" row replaces whatever else is checked with the single
                    // key ":ALL". The market checks below then see none of the individual labels.
                    if (!chkExchangeList.CheckedItems.Contains("ALL"))
                    {
                        for (int i = 0; i < chkExchangeList.CheckedItems.Count; i++)
                        {
                            // Each label gets a leading colon, so checked rows "NSE Eq" and "BSE
                            // Fut" give ":NSE Eq:BSE Fut"; the Contains tests below search for
                            // these colon-prefixed labels.
                            selectedValue = selectedValue + ":" + chkExchangeList.CheckedItems[i].ToString();
                        }
                    }
                    else
                    {
                        // With "ALL" checked, the key is exactly ":ALL" whatever else is checked,
                        // so every segment test below finds its label absent and clears its box.
                        selectedValue = ":ALL";
                    }
                }
                    // The enabled states written here depend on chkAll's value before this call.
                    // If chkAll was set, it is cleared, trader ID is enabled and the other two are
                    // disabled. If it was already clear, the opposite enabled states are written.
                    if (!selectedValue.Contains(":ALL"))
                    {
                        if (chkAll.Checked)
                        {
                            // Example: chkAll set, and the user checks only "NSE Eq" with ALL
                            // unchecked; the key ":NSE Eq" arrives here, chkAll becomes false and
                            // txtTraderID becomes enabled.
                            chkAll.Checked = false;
                            txtTraderID.Enabled = true;
                            chkUnderLyingSecurity.Enabled = false;
                            cboOrderType.Enabled = false;
                        }
                        else
                        {
                            // Reached on every non-ALL change once chkAll is already clear, so
                            // these three enabled states are rewritten each time.
                            txtTraderID.Enabled = false;
                            chkUnderLyingSecurity.Enabled = true;
                            cboOrderType.Enabled = true;
                        }
                    }
                    // Opposite of the previous block's condition, so exactly one of the two runs.
                    // A clear chkAll is set, with trader ID disabled and the other two enabled; an
                    // already-set chkAll instead gets trader ID enabled and the other two
                    // disabled.
                    if (selectedValue.Contains(":ALL"))
                    {
                        if (!chkAll.Checked)
                        {
                            chkAll.Checked = true;
                            txtTraderID.Enabled = false;
                            chkUnderLyingSecurity.Enabled = true;
                            cboOrderType.Enabled = true;
                        }
                        else
                        {
                            txtTraderID.Enabled = true;
                            chkUnderLyingSecurity.Enabled = false;
                            cboOrderType.Enabled = false;
                        }
                    }
                    // From here on each segment has a present test that sets its checkbox and an
                    // absent test that clears it. Exactly one of each pair runs, and each write
                    // happens only when the box differs. The pairs touch different checkboxes, so
                    // their order does not change the result.
                    if (selectedValue.Contains(":CDNSE Fut"))
                    {
                        if (!chkCDNSEFut.Checked)
                        {
                            chkCDNSEFut.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":CDNSE Fut"))
                    {
                        if (chkCDNSEFut.Checked)
                        {
                            chkCDNSEFut.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":CDNSE Opt"))
                    {
                        if (!chkCDNSEOpt.Checked)
                        {
                            chkCDNSEOpt.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":CDNSE Opt"))
                    {
                        if (chkCDNSEOpt.Checked)
                        {
                            chkCDNSEOpt.Checked = false;
                        }
                    }
                    // The CDBSE pairs match ":CDBSE Fut" and ":CDBSE Opt", which differ from the
                    // CDNSE labels in their third letter, so each segment drives only its own box.
                    if (selectedValue.Contains(":CDBSE Fut"))
                    {
                        if (!chkCDBSEFut.Checked)
                        {
                            chkCDBSEFut.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":CDBSE Fut"))
                    {
                        if (chkCDBSEFut.Checked)
                        {
                            chkCDBSEFut.Checked = false;
                        }

                    }
                    if (selectedValue.Contains(":CDBSE Opt"))
                    {
                        if (!chkCDBSEOpt.Checked)
                        {
                            chkCDBSEOpt.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":CDBSE Opt"))
                    {
                        if (chkCDBSEOpt.Checked)
                        {
                            chkCDBSEOpt.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":NSE Eq"))
                    {
                        if (!chkNSEEq.Checked)
                        {
                            chkNSEEq.Checked = true;
                        }
                    }
                    // The OFSNSE pair sits between the two NSE Eq tests; since it writes only
                    // chkOFSNSE, this placement leaves chkNSEEq's result unchanged.
                    if (selectedValue.Contains(":OFSNSE"))
                    {
                        if (!chkOFSNSE.Checked)
                        {
                            chkOFSNSE.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":OFSNSE"))
                    {
                        if (chkOFSNSE.Checked)
                        {
                            chkOFSNSE.Checked = false;
                        }
                    }
                    if (!selectedValue.Contains(":NSE Eq"))
                    {
                        if (chkNSEEq.Checked)
                        {
                            chkNSEEq.Checked = false;
                        }
                    }
                    // A key of ":CDNSE Fut" leaves chkNSEFut clear: ":NSE Fut" needs a colon
                    // directly before the N, and in ":CDNSE Fut" the colon is followed by C.
                    if (selectedValue.Contains(":NSE Fut"))
                    {
                        if (!chkNSEFut.Checked)
                        {
                            chkNSEFut.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":NSE Fut"))
                    {
                        if (chkNSEFut.Checked)
                        {
                            chkNSEFut.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":NSE Opt"))
                    {
                        if (!chkNSEOpt.Checked)
                        {
                            chkNSEOpt.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":NSE Opt"))
                    {
                        if (chkNSEOpt.Checked)
                        {
                            chkNSEOpt.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":BSE Eq"))
                    {
                        if (!chkBSEEq.Checked)
                        {
                            chkBSEEq.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":BSE Eq"))
                    {
                        if (chkBSEEq.Checked)
                        {
                            chkBSEEq.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":BSE Fut"))
                    {
                        if (!chkBSEFut.Checked)
                        {
                            chkBSEFut.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":BSE Fut"))
                    {
                        if (chkBSEFut.Checked)
                        {
                            chkBSEFut.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":BSE Opt"))
                    {
                        if (!chkBSEOpt.Checked)
                        {
                            chkBSEOpt.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":BSE Opt"))
                    {
                        if (chkBSEOpt.Checked)
                        {
                            chkBSEOpt.Checked = false;
                        }
                    }
                    // ":NSEL Eq" and ":NSE Eq" differ at the fifth character (L versus space), so
                    // neither label contains the other and each row sets only its own box.
                    if (selectedValue.Contains(":NSEL Eq"))
                    {
                        if (!chkNSELEq.Checked)
                        {
                            chkNSELEq.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":NSEL Eq"))
                    {
                        if (chkNSELEq.Checked)
                        {
                            chkNSELEq.Checked = false;
                        }
                    }
                    // ":MCX Fut" is not a substring of ":MCXSX Fut", since the characters after
                    // ":MCX" differ; checking the MCXSX futures row leaves chkMCXFut clear.
                    if (selectedValue.Contains(":MCX Fut"))
                    {
                        if (!chkMCXFut.Checked)
                        {
                            chkMCXFut.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":MCX Fut"))
                    {
                        if (chkMCXFut.Checked)
                        {
                            chkMCXFut.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":NCDEX Fut"))
                    {
                        if (!chkNCDEXFut.Checked)
                        {
                            chkNCDEXFut.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":NCDEX Fut"))
                    {
                        if (chkNCDEXFut.Checked)
                        {
                            chkNCDEXFut.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":MCXSX Fut"))
                    {
                        if (!chkMCXSXFut.Checked)
                        {
                            chkMCXSXFut.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":MCXSX Fut"))
                    {
                        if (chkMCXSXFut.Checked)
                        {
                            chkMCXSXFut.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":MCXSX Opt"))
                    {
                        if (!chkMCXSXOpt.Checked)
                        {
                            chkMCXSXOpt.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":MCXSX Opt"))
                    {
                        if (chkMCXSXOpt.Checked)
                        {
                            chkMCXSXOpt.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":ACE"))
                    {
                        if (!chkACE.Checked)
                        {
                            chkACE.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":ACE"))
                    {
                        if (chkACE.Checked)
                        {
                            chkACE.Checked = false;
                        }
                    }
                    // Neither ":MCXSXFO Fut" nor ":MCXSXFO Opt" contains ":MCXSXEQ", so checking
                    // those rows leaves this box clear.
                    if (selectedValue.Contains(":MCXSXEQ"))
                    {
                        if (!chkMCXSXEQ.Checked)
                        {
                            chkMCXSXEQ.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":MCXSXEQ"))
                    {
                        if (chkMCXSXEQ.Checked)
                        {
                            chkMCXSXEQ.Checked = false;
                        }
                    }
                    // A key equal to ":MCXSXFO Fut" also contains it, so this condition is true
                    // exactly when that label appears anywhere in the key; ckhMCXSXFOFut is set in
                    // that case.
                    if (selectedValue.Equals(":MCXSXFO Fut") || selectedValue.Contains(":MCXSXFO Fut"))
                    {
                        if (!ckhMCXSXFOFut.Checked)
                        {
                            ckhMCXSXFOFut.Checked = true;
                        }
                    }
                    // This condition is the negation of the previous one (De Morgan), so exactly
                    // one of the two blocks runs for ckhMCXSXFOFut.
                    if (!selectedValue.Equals(":MCXSXFO Fut") && !selectedValue.Contains(":MCXSXFO Fut"))
                    {
                        if (ckhMCXSXFOFut.Checked)
                        {
                            ckhMCXSXFOFut.Checked = false;
                        }
                    }
                    // Same Equals-or-Contains form as the futures pair above, applied to the
                    // ":MCXSXFO Opt" label and chkMCXSXFOOpt.
                    if (selectedValue.Equals(":MCXSXFO Opt") || selectedValue.Contains(":MCXSXFO Opt"))
                    {
                        if (!chkMCXSXFOOpt.Checked)
                        {
                            chkMCXSXFOOpt.Checked = true;
                        }
                    }
                    if ((!selectedValue.Equals(":MCXSXFO Opt")) && (!selectedValue.Contains(":MCXSXFO Opt")))
                    {
                        if (chkMCXSXFOOpt.Checked)
                        {
                            chkMCXSXFOOpt.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":MCX Opt"))
                    {
                        if (!chkMCXOpt.Checked)
                        {
                            chkMCXOpt.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":MCX Opt"))
                    {
                        if (chkMCXOpt.Checked)
                        {
                            chkMCXOpt.Checked = false;
                        }
                    }

                    // ":NCDEX Fut" and ":NCDEX Opt" differ after the space, so checking one NCDEX
                    // row never sets the other's box.
                    if (selectedValue.Contains(":NCDEX Opt"))
                    {
                        if (!chkNCDEXOpt.Checked)
                        {
                            chkNCDEXOpt.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":NCDEX Opt"))
                    {
                        if (chkNCDEXOpt.Checked)
                        {
                            chkNCDEXOpt.Checked = false;
                        }
                    }
                    // The COMNSE and COMBSE pairs close the sync; a key of ":COMNSE" sets
                    // chkCOMNSE and leaves chkCOMBSE clear.
                    if (selectedValue.Contains(":COMNSE"))
                    {
                        if (!chkCOMNSE.Checked)
                        {
                            chkCOMNSE.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":COMNSE"))
                    {
                        if (chkCOMNSE.Checked)
                        {
                            chkCOMNSE.Checked = false;
                        }
                    }
                    if (selectedValue.Contains(":COMBSE"))
                    {
                        if (!chkCOMBSE.Checked)
                        {
                            chkCOMBSE.Checked = true;
                        }
                    }
                    if (!selectedValue.Contains(":COMBSE"))
                    {
                        if (chkCOMBSE.Checked)
                        {
                            chkCOMBSE.Checked = false;
                        }
                    }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs each time the form becomes the active window, not only when it is first shown.
        /// </summary>
        private void TradeFilterForm_Activated(object sender, EventArgs e)
        {
            // Asks for input focus on the client box; Focus returns false and moves nothing if the
            // box cannot take focus, for example when it is disabled or hidden.
            txtClient.Focus();
        }
        /// <summary>
        /// Its signature matches SelectedExchange (no arguments, string result), which is what lets
        /// it wrap that method for the Invoke call in the list handler.
        /// </summary>
        private delegate string SelectExchangeHandler();
    }
}
