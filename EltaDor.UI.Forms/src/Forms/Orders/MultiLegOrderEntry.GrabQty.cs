/*
 * Handles the grab-quantity control of the multi-leg order entry form. The text box takes only
 * digits and backspace, and Enter in it runs the same handler as the button. The handler parses
 * the quantity into _availableQty and, if it is nonzero, sets up BestBuyTable columns for the
 * exchange pair of the first leg. It then requests history packets for both exchange codes of that
 * pair and calls ShowUsingGrabQty. Empty or zero input, and any exception, are reported in a
 * message box. The form's Dispose override also lives here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;


using Utility = EltaDor.Utility;

namespace EltaDor.UI.Forms.Orders
{
    public partial class MultiLegOrderEntry : BaseForm, IWorkspace
    {


        #region GrabQty

        private void btnGrabQty_Click(object sender, EventArgs e)
        {
            
            // Errors from parsing, table setup or the packet requests all land in the catch below,
            // so the user sees them as a message instead of an unhandled exception.
            try
            {
                if (!string.IsNullOrEmpty(txtGrabQty.Text))
                {
                    // KeyPress lets only digits and backspace through, so the text has no sign. A
                    // pasted non-digit, or more digits than Int32 holds, makes this throw, and the
                    // catch below then shows the error to the user.
                    _availableQty = Convert.ToInt32(txtGrabQty.Text);

                    // Minus signs are blocked at KeyPress, so zero is the only non-positive value
                    // that can parse here; the field keeps that 0 after the early return.
                    if (_availableQty == 0)
                    {
                        EltaDor.UI.Utility.CommonUtility.ShowMessage("Grab Qty should be greater than zero.", "Combined OrderEntry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        
                        // Focusing and selecting all the text lets the user type over the rejected
                        // value at once.
                        txtGrabQty.Focus();
                        txtGrabQty.Select(0, txtGrabQty.Text.Length);
                        return;
                    }

                    // Setup is tried only while the table has no columns, so it is not repeated
                    // once columns exist.
                    if (BestBuyTable.Columns.Count == 0)
                    {
                        // Either exchange of a pair picks the same pair, e.g. choosing BSE passes
                        // "NSE", "BSE".
                        if (cboExchangeL1.Text.Equals("BSE") || cboExchangeL1.Text.Equals("NSE"))
                        {
                            InitializeCMDDataTable("NSE", "BSE");
                        }
                        else if (cboExchangeL1.Text.Equals("CDNSE") || cboExchangeL1.Text.Equals("MCXSX"))
                        {
                            InitializeCMDDataTable("CDNSE", "MCXSX");
                        }
                        else if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("NCDEX"))
                        {
                            InitializeCMDDataTable("MCX", "NCDEX");
                        }
                        else if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("COMNSE"))
                        {
                            InitializeCMDDataTable("MCX", "COMNSE");
                        }
                    }

                    // For the selected pair, both legs' codes are requested, each with its own
                    // prefix and exchange name. If the text matches no branch, nothing is
                    // requested, but ShowUsingGrabQty still runs.
                    if (cboExchangeL1.Text.Equals("BSE") || cboExchangeL1.Text.Equals("NSE"))
                    {
                        GetHistoryPacket("4.2!" + _Exch1Code, "NSE");
                        GetHistoryPacket("1.2!" + _Exch2Code, "BSE");
                    }
                    else if (cboExchangeL1.Text.Equals("CDNSE") || cboExchangeL1.Text.Equals("MCXSX"))
                    {
                        GetHistoryPacket("13.2!" + _Exch1Code, "CDNSE");
                        GetHistoryPacket("14.2!" + _Exch2Code, "MCXSX");
                    }
                    else if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("NCDEX"))
                    {
                        GetHistoryPacket("7.2!" + _Exch1Code, "MCX");
                        GetHistoryPacket("8.2!" + _Exch2Code, "NCDEX");
                    }
                    else if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("COMNSE"))
                    {
                        GetHistoryPacket("7.2!" + _Exch1Code, "MCX");
                        GetHistoryPacket("5.2!" + _Exch2Code, "COMNSE");
                    }

                    ShowUsingGrabQty();
                }
                else
                {
                    
                    EltaDor.UI.Utility.CommonUtility.ShowMessage("Please provide Grab Qty for best price identification.", "Combined OrderEntry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                    txtGrabQty.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                EltaDor.UI.Utility.CommonUtility.ShowMessage(ex.Message, "Combined OrderEntry", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Only digits and backspace (char 8) pass; setting Handled drops every other character
        /// before it reaches the box.
        /// </summary>
        private void txtGrabQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar))
                return;
            if (e.KeyChar == (char)8)
                return;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Passes the key event args straight to the click handler, which reads neither sender nor
        /// e.
        /// </summary>
        private void txtGrabQty_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnGrabQty_Click(sender, e);
            }
        }
        #endregion
        /// <summary>
        /// Designer components are released only on an explicit dispose, then BaseForm disposes its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
