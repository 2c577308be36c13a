/*
 * Handles part of the NEPSE order entry form's behaviour. The market-type radio buttons write
 * their market label into the order entry view under key 623, and the clear button swaps this form
 * for the place order form. A Leave handler passes focus along the buy/sell, market-type and
 * product-type radio buttons. Each step is chosen by matching the control name as a literal
 * string. Product-type buttons are reached by their position in grpProductType.Controls, up to
 * four of them. Dispose releases the designer component container before the base form is
 * disposed.
 */
using System;
using System.Windows.Forms;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;
using EltaDor.Framework.Views;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using EltaDor.UI.Forms.Base;
using Syncfusion.Windows.Forms;

namespace EltaDor.UI.Forms.Orders
{
    public partial class NEPSEOrderEntry : BaseForm, ISecurityToolbar, ICustomize, ITradeForm, IWorkspace
    {
        #region Market Type
        /// <summary>
        /// Sets the market type of the order according to the selected radio button.
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">EventArgs e</param>
        private void MarketType_CheckedChange(object sender, EventArgs e)
        {
            // Any exception is swallowed silently, including the invalid cast thrown when the
            // sender is not a RadioButton.
            try
            {
                // The Checked state is not tested, so the sender's label is written whether it was
                // checked or unchecked. Names not listed here change nothing.
                switch (((RadioButton)sender).Name)
                {
                    case "rdbContinuous":
                        _orderEntryView.SetKeyValues(623, "CONTINUOUS");
                        break;
                    case "rdbPreOpen":
                        _orderEntryView.SetKeyValues(623, "PRE OPEN");
                        break;
                    case "rdbOddLot":
                        _orderEntryView.SetKeyValues(623, "ODD LOT");
                        break;
                    case "rdbSpecialPreOpen":
                        _orderEntryView.SetKeyValues(623, "SPECIAL PRE OPEN");
                        break;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Data Entry View
        /// <summary>
        /// Opens the place order form and closes this form.
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">EventArgs e</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The place order form is requested through the main form controller before this form
            // closes, so the user is moved to a fresh entry form rather than left with none.
            EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceOrders");
            this.Close();
        }

        #endregion

        #region Navigation
        /// <summary>
        /// Moves the focus to the next radio button, or to the previous one when Shift is pressed.
        /// </summary>
        /// <param name="sender">The radio button that lost the focus</param>
        /// <param name="e">EventArgs e</param>
        private void RadioButton_Leave(object sender, EventArgs e)
        {
            // Errors in the focus chain, such as a failed cast or index, are swallowed, and focus
            // then stays where Windows Forms put it.
            try
            {
                string name = ((RadioButton)sender).Name;
                Control.ControlCollection productTypes = grpProductType.Controls;

                // Only Shift on its own counts as backward. Shift+Ctrl, for example, compares
                // unequal and takes the forward path below.
                if (Control.ModifierKeys == Keys.Shift)
                {
                    // Backward order is Sell to Buy, Continuous to Sell, Odd Lot to Continuous,
                    // Pre Open to Odd Lot, Special Pre Open to Pre Open, first product type to
                    // Special Pre Open, and each later product type to the one before it. Buy has
                    // no backward target.
                    if (name.Equals("rdbSell"))
                        rdbBuy.Focus();
                    else if (name.Equals("rdbContinuous"))
                        rdbSell.Focus();
                    else if (name.Equals("rdbOddLot"))
                        rdbContinuous.Focus();
                    else if (name.Equals("rdbPreOpen"))
                        rdbOddLot.Focus();
                    else if (name.Equals("rdbSpecialPreOpen"))
                        rdbPreOpen.Focus();
                    else if (name.Equals(productTypes[0].Name))
                        rdbSpecialPreOpen.Focus();
                    else if (productTypes.Count > 1 && name.Equals(productTypes[1].Name))
                        productTypes[0].Focus();
                    else if (productTypes.Count > 2 && name.Equals(productTypes[2].Name))
                        productTypes[1].Focus();
                    else if (productTypes.Count > 3 && name.Equals(productTypes[3].Name))
                        productTypes[2].Focus();
                }
                else if (name.Equals("rdbBuy"))
                    rdbSell.Focus();
                else if (name.Equals("rdbSell"))
                    rdbContinuous.Focus();
                else if (name.Equals("rdbContinuous"))
                    rdbOddLot.Focus();
                else if (name.Equals("rdbOddLot"))
                    rdbPreOpen.Focus();
                else if (name.Equals("rdbPreOpen"))
                    rdbSpecialPreOpen.Focus();
                else if (name.Equals("rdbSpecialPreOpen"))
                {
                    // Forward from Special Pre Open enters the product group only when it holds at
                    // least one button.
                    if (productTypes.Count > 0)
                        productTypes[0].Focus();
                }
                else if (name.Equals(productTypes[0].Name))
                {
                    // With three product types, for example, leaving the second moves to the
                    // third. Leaving the third finds no target because the Count > 3 test fails.
                    if (productTypes.Count > 1)
                        productTypes[1].Focus();
                }
                else if (name.Equals(productTypes[1].Name))
                {
                    if (productTypes.Count > 2)
                        productTypes[2].Focus();
                }
                else if (name.Equals(productTypes[2].Name) && productTypes.Count > 3)
                    productTypes[3].Focus();
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no components. The base Dispose
            // still runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
