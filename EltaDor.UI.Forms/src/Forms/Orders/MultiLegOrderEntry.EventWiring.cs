/*
 * Wires and unwires the input events of a three-leg order entry form, fills its buy/sell and
 * instrument lists, saves its window layout for a workspace, and checks that required fields are
 * filled before a submit. AddEvents and RemoveEvents mirror each other leg by leg, and
 * RemoveEvents runs from the FormClosing handler to detach what AddEvents attached. Each leg's
 * price key filter is picked from that leg's exchange text when AddEvents runs and kept in kp1,
 * kp2 or kp3, so RemoveEvents can detach the same delegate later. IsValidForSubmit checks leg 1,
 * then legs 2 and 3 according to the leg count in cboLeg, and stops at the first blank field.
 */
#region Using....
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Utility;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.UI.Forms.Base;
using EltaDor.DataFeed;
using EltaDor.UI.CustomControls;
using System.Timers;
using EltaDor.Framework;
#endregion
namespace EltaDor.UI.Forms.Orders
{
    public partial class MultiLegOrderEntry : BaseForm,IWorkspace
    {
         #region  Declaration Section

        /// <summary>
        /// Attaches the form's handlers for leg 1, then leg 2, then leg 3, plus the client code,
        /// leg count and grab quantity boxes. Calling it twice without RemoveEvents in between
        /// would attach each handler twice, so every event would run its handler twice.
        /// </summary>
        private void AddEvents()
        {
            // Client code is checked on Leave, when focus moves away, rather than on every
            // keystroke.
            txtClientCode.Leave += new EventHandler(txtClientCode_Leave);

            // Changing the leg count raises cboLeg_SelectionChanged, which decides which leg
            // panels are in use.
            cboLeg.SelectedIndexChanged += new EventHandler(cboLeg_SelectionChanged);

            //1st Part
            cboExchangeL1.SelectedIndexChanged += new EventHandler(cboExchangeL1_SelectionChanged);
            cboBuySell1.SelectedIndexChanged += new EventHandler(cboBuySell1_SelectionChanged);

            cboExpiryDate1.SelectedIndexChanged += new EventHandler(cboExpiryDate1_SelectionChanged);
            cboStrikePrice1.SelectedIndexChanged += new EventHandler(cboStrikePrice1_SelectionChanged);
            cboOptType1.SelectedIndexChanged += new EventHandler(cboOptType1_SelectionChanged);
            cboInstrumentName1.SelectedIndexChanged += new EventHandler(cboInstrumentName1_SelectionChanged);
            // Subscribing alone does not raise SelectedIndexChanged, so the handler is called once
            // directly to bring leg 1's dependent controls in line with the instrument already
            // selected. The null EventArgs means the handler must not read its argument.
            cboInstrumentName1_SelectionChanged(cboInstrumentName1, null);
            txtSymbol1.Leave += new EventHandler(txtSymbol1_Leave);
            cboStrikePrice1.Leave += new EventHandler(cboStrikePrice1_Leave);

            txtSymbol1.TextChanged += new EventHandler(txtSymbol1_TextChanged);
            txtSeries1.TextChanged += new EventHandler(txtSeries1_TextChanged);

            txtSeries1.Leave += new EventHandler(txtSeries1_Leave);
            // Code and quantity boxes share the numeric key filter from CommonUtility, which runs
            // on each key typed.
            txtCode1.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtTotalQty1.KeyPress += CommonUtility.numericTextBox_KeyPress;

            // The comparison is exact and case-sensitive against the exchange text at this moment.
            // For example, "MCX" gets the commodity price filter, while "NSE" or "mcx" gets the
            // equity and derivative filter.
            if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("NCDEX") || cboExchangeL1.Text.Equals("COMNSE"))
            {
                // Resetting to null first ensures kp1 holds exactly one filter, so the price and
                // trigger price boxes get a single KeyPress handler.
                kp1 = null;
                kp1 += CommonUtility.CommPriceTextBox_KeyPress;
            }
            else
            {
                kp1 = null;
                kp1 += CommonUtility.EQAndDerPriceTextBox_KeyPress;
            }
            // Price and trigger price share the same delegate, and RemoveEvents later detaches it
            // through kp1.
            txtPrice1.KeyPress += kp1;
            txtTrigPrice1.KeyPress += kp1;

            // Quantity and price boxes also get KeyDown handlers, which see keys such as arrows
            // that KeyPress does not.
            txtTotalQty1.KeyDown += new KeyEventHandler(QunatityTextBox_KeyDown);
            txtPrice1.KeyDown += new KeyEventHandler(PriceTextBox_KeyDown);
            txtTrigPrice1.KeyDown += new KeyEventHandler(PriceTextBox_KeyDown);

            txtPrice1.Leave += new EventHandler(txtPrice1_Leave);

            txtTotalQty1.Leave += new EventHandler(txtTotalQty1_Leave);

            // The grab quantity box is handled once here, with leg 1, not once for each leg.
            txtGrabQty.KeyPress += CommonUtility.numericTextBox_KeyPress;

            txtGrabQty.KeyDown += new KeyEventHandler(QunatityTextBox_KeyDown);

            //2nd Part
            cboExchangeL2.SelectedIndexChanged += new EventHandler(cboExchangeL2_SelectionChanged);
            cboBuySell2.SelectedIndexChanged += new EventHandler(cboBuySell2_SelectionChanged);

            cboExpiryDate2.SelectedIndexChanged += new EventHandler(cboExpiryDate2_SelectionChanged);
            cboStrikePrice2.SelectedIndexChanged += new EventHandler(cboStrikePrice2_SelectionChanged);
            cboOptType2.SelectedIndexChanged += new EventHandler(cboOptType2_SelectionChanged);
            cboInstrumentName2.SelectedIndexChanged += new EventHandler(cboInstrumentName2_SelectionChanged);
            // Runs the leg 2 instrument handler once for the current selection, as for leg 1.
            cboInstrumentName2_SelectionChanged(cboInstrumentName2, null);
            txtSymbol2.Leave += new EventHandler(txtSymbol2_Leave);
            cboStrikePrice2.Leave += new EventHandler(cboStrikePrice2_Leave);
            txtSymbol2.TextChanged += new EventHandler(txtSymbol2_TextChanged);
            txtSeries2.TextChanged += new EventHandler(txtSeries2_TextChanged);
            txtSeries2.Leave += new EventHandler(txtSeries2_Leave);


            txtCode2.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtTotalQty2.KeyPress += CommonUtility.numericTextBox_KeyPress;

            // Same exact exchange test as leg 1, but read from leg 2's exchange box, so each leg
            // can get a different price filter.
            if (cboExchangeL2.Text.Equals("MCX") || cboExchangeL2.Text.Equals("NCDEX") || cboExchangeL2.Text.Equals("COMNSE"))
            {
                kp2 = null;
                kp2 += CommonUtility.CommPriceTextBox_KeyPress;
            }
            else
            {
                kp2 = null;
                kp2 += CommonUtility.EQAndDerPriceTextBox_KeyPress;
            }
            txtPrice2.KeyPress += kp2;
            txtTrigPrice2.KeyPress += kp2;

            txtTotalQty2.KeyDown += new KeyEventHandler(QunatityTextBox_KeyDown);
            txtPrice2.KeyDown += new KeyEventHandler(PriceTextBox_KeyDown);
            txtTrigPrice2.KeyDown += new KeyEventHandler(PriceTextBox_KeyDown);
            txtPrice2.Leave += new EventHandler(txtPrice2_Leave);
            // Trigger price gets a Leave handler in leg 2 only; legs 1 and 3 attach Leave to their
            // price box instead.
            txtTrigPrice2.Leave += new EventHandler(txtTrigPrice2_Leave);

            //3rd Part
            cboExchangeL3.SelectedIndexChanged += new EventHandler(cboExchangeL3_SelectionChanged);
            cboBuySell3.SelectedIndexChanged += new EventHandler(cboBuySell3_SelectionChanged);

            cboExpiryDate3.SelectedIndexChanged += new EventHandler(cboExpiryDate3_SelectionChanged);
            cboStrikePrice3.SelectedIndexChanged += new EventHandler(cboStrikePrice3_SelectionChanged);
            cboOptType3.SelectedIndexChanged += new EventHandler(cboOptType3_SelectionChanged);
            cboInstrumentName3.SelectedIndexChanged += new EventHandler(cboInstrumentName3_SelectionChanged);
            // Runs the leg 3 instrument handler once for the current selection, as for the other
            // legs.
            cboInstrumentName3_SelectionChanged(cboInstrumentName3, null);
            txtSymbol3.Leave += new EventHandler(txtSymbol3_Leave);
            cboStrikePrice3.Leave += new EventHandler(cboStrikePrice3_Leave);
            txtSymbol3.TextChanged += new EventHandler(txtSymbol3_TextChanged);
            txtSeries3.TextChanged += new EventHandler(txtSeries3_TextChanged);
            txtSeries3.Leave += new EventHandler(txtSeries3_Leave);
            txtPrice3.Leave += new EventHandler(txtPrice3_Leave);

            txtCode3.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtTotalQty3.KeyPress += CommonUtility.numericTextBox_KeyPress;

            
            // Leg 3 price filter choice, stored in kp3 for RemoveEvents.
            if (cboExchangeL3.Text.Equals("MCX") || cboExchangeL3.Text.Equals("NCDEX") || cboExchangeL3.Text.Equals("COMNSE"))
            {
                kp3 = null;
                kp3 += CommonUtility.CommPriceTextBox_KeyPress;
            }
            else
            {
                kp3 = null;
                kp3 += CommonUtility.EQAndDerPriceTextBox_KeyPress;
            }
            txtPrice3.KeyPress += kp3;
            txtTrigPrice3.KeyPress += kp3;

            txtTotalQty3.KeyDown += new KeyEventHandler(QunatityTextBox_KeyDown);
            txtPrice3.KeyDown += new KeyEventHandler(PriceTextBox_KeyDown);
            txtTrigPrice3.KeyDown += new KeyEventHandler(PriceTextBox_KeyDown);

        }

        /// <summary>
        /// Detaches the handlers AddEvents attached, in the same order. Removing a newly made
        /// delegate works because delegates compare equal when they point to the same method on the
        /// same target; a handler that is not attached is ignored.
        /// </summary>
        private void RemoveEvents()
        {
            txtClientCode.Leave -= new EventHandler(txtClientCode_Leave);

            cboLeg.SelectedIndexChanged -= new EventHandler(cboLeg_SelectionChanged);

            //1st Part
            cboExchangeL1.SelectedIndexChanged -= new EventHandler(cboExchangeL1_SelectionChanged);
            cboBuySell1.SelectedIndexChanged -= new EventHandler(cboBuySell1_SelectionChanged);

            cboExpiryDate1.SelectedIndexChanged -= new EventHandler(cboExpiryDate1_SelectionChanged);
            cboStrikePrice1.SelectedIndexChanged -= new EventHandler(cboStrikePrice1_SelectionChanged);
            cboOptType1.SelectedIndexChanged -= new EventHandler(cboOptType1_SelectionChanged);
            cboInstrumentName1.SelectedIndexChanged -= new EventHandler(cboInstrumentName1_SelectionChanged);
            // The instrument handler is called directly here too, right after its own subscription
            // is removed, so it still runs once while closing.
            cboInstrumentName1_SelectionChanged(cboInstrumentName1, null);
            txtSymbol1.Leave -= new EventHandler(txtSymbol1_Leave);
            cboStrikePrice1.Leave -= new EventHandler(cboStrikePrice1_Leave);

            txtSymbol1.TextChanged -= new EventHandler(txtSymbol1_TextChanged);
            txtSeries1.TextChanged -= new EventHandler(txtSeries1_TextChanged);

            txtSeries1.Leave -= new EventHandler(txtSeries1_Leave);
            txtCode1.KeyPress -= CommonUtility.numericTextBox_KeyPress;
            txtTotalQty1.KeyPress -= CommonUtility.numericTextBox_KeyPress;

            // kp1 is null if AddEvents never ran, and the check keeps GetInvocationList from being
            // called on null.
            if (kp1 != null)
            {
                // Each delegate in kp1 is removed from both boxes. Because the stored delegate is
                // used, the filter chosen at AddEvents time is detached even if leg 1's exchange
                // has changed since.
                foreach (KeyPressEventHandler d in kp1.GetInvocationList())
                {
                    txtPrice1.KeyPress -= d;
                    txtTrigPrice1.KeyPress -= d;
                }
            }
            txtTotalQty1.KeyDown -= new KeyEventHandler(QunatityTextBox_KeyDown);
            txtPrice1.KeyDown -= new KeyEventHandler(PriceTextBox_KeyDown);
            txtTrigPrice1.KeyDown -= new KeyEventHandler(PriceTextBox_KeyDown);

            txtPrice1.Leave -= new EventHandler(txtPrice1_Leave);

            txtTotalQty1.Leave -= new EventHandler(txtTotalQty1_Leave);

            txtGrabQty.KeyPress -= CommonUtility.numericTextBox_KeyPress;

            txtGrabQty.KeyDown -= new KeyEventHandler(QunatityTextBox_KeyDown);

            //2nd Part
            cboExchangeL2.SelectedIndexChanged -= new EventHandler(cboExchangeL2_SelectionChanged);
            cboBuySell2.SelectedIndexChanged -= new EventHandler(cboBuySell2_SelectionChanged);

            cboExpiryDate2.SelectedIndexChanged -= new EventHandler(cboExpiryDate2_SelectionChanged);
            cboStrikePrice2.SelectedIndexChanged -= new EventHandler(cboStrikePrice2_SelectionChanged);
            cboOptType2.SelectedIndexChanged -= new EventHandler(cboOptType2_SelectionChanged);
            cboInstrumentName2.SelectedIndexChanged -= new EventHandler(cboInstrumentName2_SelectionChanged);
            cboInstrumentName2_SelectionChanged(cboInstrumentName2, null);
            txtSymbol2.Leave -= new EventHandler(txtSymbol2_Leave);
            cboStrikePrice2.Leave -= new EventHandler(cboStrikePrice2_Leave);
            txtSymbol2.TextChanged -= new EventHandler(txtSymbol2_TextChanged);
            txtSeries2.TextChanged -= new EventHandler(txtSeries2_TextChanged);
            txtSeries2.Leave -= new EventHandler(txtSeries2_Leave);


            txtCode2.KeyPress -= CommonUtility.numericTextBox_KeyPress;
            txtTotalQty2.KeyPress -= CommonUtility.numericTextBox_KeyPress;

            // Same removal for leg 2, using the filter stored in kp2.
            if (kp2 != null)
            {
                foreach (KeyPressEventHandler d in kp2.GetInvocationList())
                {
                    txtPrice2.KeyPress -= d;
                    txtTrigPrice2.KeyPress -= d;
                }
            }

            txtTotalQty2.KeyDown -= new KeyEventHandler(QunatityTextBox_KeyDown);
            txtPrice2.KeyDown -= new KeyEventHandler(PriceTextBox_KeyDown);
            txtTrigPrice2.KeyDown -= new KeyEventHandler(PriceTextBox_KeyDown);
            txtPrice2.Leave -= new EventHandler(txtPrice2_Leave);
            txtTrigPrice2.Leave -= new EventHandler(txtTrigPrice2_Leave);

            //3rd Part
            cboExchangeL3.SelectedIndexChanged -= new EventHandler(cboExchangeL3_SelectionChanged);
            cboBuySell3.SelectedIndexChanged -= new EventHandler(cboBuySell3_SelectionChanged);

            cboExpiryDate3.SelectedIndexChanged -= new EventHandler(cboExpiryDate3_SelectionChanged);
            cboStrikePrice3.SelectedIndexChanged -= new EventHandler(cboStrikePrice3_SelectionChanged);
            cboOptType3.SelectedIndexChanged -= new EventHandler(cboOptType3_SelectionChanged);
            cboInstrumentName3.SelectedIndexChanged -= new EventHandler(cboInstrumentName3_SelectionChanged);
            // Leg 3 instrument handler is called directly once during removal, as for legs 1 and
            // 2.
            cboInstrumentName3_SelectionChanged(cboInstrumentName3, null);
            txtSymbol3.Leave -= new EventHandler(txtSymbol3_Leave);
            cboStrikePrice3.Leave -= new EventHandler(cboStrikePrice3_Leave);
            txtSymbol3.TextChanged -= new EventHandler(txtSymbol3_TextChanged);
            txtSeries3.TextChanged -= new EventHandler(txtSeries3_TextChanged);
            txtSeries3.Leave -= new EventHandler(txtSeries3_Leave);
            txtPrice3.Leave -= new EventHandler(txtPrice3_Leave);

            txtCode3.KeyPress -= CommonUtility.numericTextBox_KeyPress;
            txtTotalQty3.KeyPress -= CommonUtility.numericTextBox_KeyPress;

            // Same removal for leg 3, using the filter stored in kp3.
            if (kp3 != null)
            {
                foreach (KeyPressEventHandler d in kp3.GetInvocationList())
                {
                    txtPrice3.KeyPress -= d;
                    txtTrigPrice3.KeyPress -= d;
                }
            }
            txtTotalQty3.KeyDown -= new KeyEventHandler(QunatityTextBox_KeyDown);
            txtPrice3.KeyDown -= new KeyEventHandler(PriceTextBox_KeyDown);
            txtTrigPrice3.KeyDown -= new KeyEventHandler(PriceTextBox_KeyDown);
        }
        #endregion

    /// <summary>
    /// bind buy sell
    /// </summary>
    private void BindBuySell()
    {
      // Items are added without clearing first, so a second call would list BUY and SELL twice.
      cboBuySell1.Items.Add("BUY");
      cboBuySell1.Items.Add("SELL");

      // Index 0 selects BUY. If AddEvents has already run, this assignment raises
      // cboBuySell1_SelectionChanged.
      cboBuySell1.SelectedIndex = 0;

      cboBuySell2.Items.Add("BUY");
      cboBuySell2.Items.Add("SELL");

      cboBuySell2.SelectedIndex = 0;

      cboBuySell3.Items.Add("BUY");
      cboBuySell3.Items.Add("SELL");

      cboBuySell3.SelectedIndex = 0;
    }

    /// <summary>
    /// Bind Instrument Name
    /// </summary>
    private void BindInstrumentName()
    {
      // The using block disposes the data access object once all three legs' queries are done.
      using (OrdersBookDAL objOrderbookDAL = new OrdersBookDAL())
      {

        // Each leg's list is queried with its own exchange text, trimmed, so legs on different
        // exchanges can show different instruments.
        DataTable instrumentNames = objOrderbookDAL.GetInstrumentName(cboExchangeL1.Text.Trim());
        // Leg 1 is bound to a copy of the result, so its data source is a separate table from the
        // one returned.
        cboInstrumentName1.DataSource = instrumentNames.Copy();
        // Display and value both use the InstrumentName column, so SelectedValue and the shown
        // text are the same string.
        cboInstrumentName1.DisplayMember = "InstrumentName";
        cboInstrumentName1.ValueMember = "InstrumentName";
        // This needs at least one row: on an empty table, setting index 0 throws
        // ArgumentOutOfRangeException.
        cboInstrumentName1.SelectedIndex = 0;


        // Legs 2 and 3 bind the returned tables directly, without a copy.
        cboInstrumentName2.DataSource = objOrderbookDAL.GetInstrumentName(cboExchangeL2.Text.Trim());
        cboInstrumentName2.DisplayMember = "InstrumentName";
        cboInstrumentName2.ValueMember = "InstrumentName";
        cboInstrumentName2.SelectedIndex = 0;


        cboInstrumentName3.DataSource = objOrderbookDAL.GetInstrumentName(cboExchangeL3.Text.Trim());
        cboInstrumentName3.DisplayMember = "InstrumentName";
        cboInstrumentName3.ValueMember = "InstrumentName";
        cboInstrumentName3.SelectedIndex = 0;


      }

    }
        
    #region For Closing and Saving

    /// <summary>
    /// On closing
    /// Removes the events
    /// </summary>
    /// <param name="e"></param>
    private void MultiLegOrderEntry_FormClosing(object sender, FormClosingEventArgs e)
    {
    

      // Detaching the handlers on close keeps them from running while the form's controls are torn
      // down.
      RemoveEvents();
    }

    /// <summary>
    /// save workspace details
    /// </summary>
    /// <returns></returns>
    public Hashtable SaveWorkspaceDetails()
    {
      // The returned table holds the window's position, size, border style and caption under fixed
      // keys, and fixed values for the grid, view name and column keys because this form has no
      // grid.
      Hashtable wspDetails = new Hashtable();

      // Location and Size are stored as their Point and Size values, not as text.
      wspDetails.Add("CurrentLocation", Location);
      wspDetails.Add("CurrentSize", Size);
      wspDetails.Add("TitleBar", FormBorderStyle);
      wspDetails.Add("Grid", false);
      wspDetails.Add("Text", Text);
      wspDetails.Add("ViewName", "");
      wspDetails.Add("SelectedColumns", "");
      return wspDetails;
    }

    /// <summary>
    /// load workspace details
    /// </summary>
    /// <param name="wspTable"></param>
    /// <param name="mainFormInstance"></param>
    public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
    {

    }

    #endregion
   
    #region For New Order Submit

    /// <summary>
    /// Checks required fields in screen order. On the first blank one it shows a message naming the
    /// field and leg, moves focus to that control and returns false; it returns true only if every
    /// check for the chosen leg count passes. Trim makes a field holding only spaces count as
    /// blank.
    /// </summary>
    private bool IsValidForSubmit()
        {
      // Client code comes first, so no leg messages appear until a client is entered.
      if (string.IsNullOrEmpty(txtClientCode.Text.Trim()))
      {
        CommonUtility.ShowMessage("Please select client..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        txtClientCode.Focus();
        return false;
      }

      if (string.IsNullOrEmpty(cboExchangeL1.Text.Trim()))
      {
        CommonUtility.ShowMessage("Please select exchange in Leg 1..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        cboExchangeL1.Focus();
        return false;
      }

      if (string.IsNullOrEmpty(cboTradingAccountL1.Text.Trim()))
      {
        CommonUtility.ShowMessage("Please select trading account in Leg 1..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        cboTradingAccountL1.Focus();
        return false;
      }

      if (string.IsNullOrEmpty(cboValidityL1.Text.Trim()))
      {
        CommonUtility.ShowMessage("Please select validity in Leg 1..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        cboValidityL1.Focus();
        return false;
      }

      if (string.IsNullOrEmpty(cboBuySell1.Text.Trim()))
      {
        CommonUtility.ShowMessage("Please select Buy/Sell in Leg 1..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        cboBuySell1.Focus();
        return false;
      }

      if (string.IsNullOrEmpty(cboInstrumentName1.Text.Trim()))
      {
          CommonUtility.ShowMessage("Please select instrument name in Leg 1..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
          cboInstrumentName1.Focus();
          return false;
      }

      if (string.IsNullOrEmpty(txtSymbol1.Text.Trim()))
      {
          CommonUtility.ShowMessage("Please select symbol in Leg 1..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
          txtSymbol1.Focus();
          return false;
      }

      // Only presence is tested: a quantity of "0" or a price of "0" passes here.
      if (string.IsNullOrEmpty(txtTotalQty1.Text.Trim()))
      {
          CommonUtility.ShowMessage("Please enter quantity in Leg 1..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
          txtTotalQty1.Focus();
          return false;
      }

      if (string.IsNullOrEmpty(txtPrice1.Text.Trim()))
      {
          CommonUtility.ShowMessage("Please enter price in Leg 1..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
          txtPrice1.Focus();
          return false;
      }

      // The scrip code is checked last in each leg, after symbol, quantity and price.
      if (string.IsNullOrEmpty(txtCode1.Text.Trim()))
      {
          CommonUtility.ShowMessage("Please select scrip in Leg 1..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
          txtCode1.Focus();
          return false;
      }

      // Leg 2 is checked for both "2Leg" and "3Leg"; any other text in cboLeg skips legs 2 and 3
      // entirely.
      if (cboLeg.Text.Equals("2Leg") || cboLeg.Text.Equals("3Leg"))
      {
          // A disabled leg 2 panel skips every leg 2 check. For example, "2Leg" with pnlLeg2
          // disabled validates leg 1 only.
          if (pnlLeg2.Enabled)
          {
              if (string.IsNullOrEmpty(cboExchangeL2.Text.Trim()))
              {
                  CommonUtility.ShowMessage("Please select exchange in Leg 2..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  cboExchangeL2.Focus();
                  return false;
              }

              if (string.IsNullOrEmpty(cboTradingAccountL2.Text.Trim()))
              {
                  CommonUtility.ShowMessage("Please select trading account in Leg 2..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  cboTradingAccountL2.Focus();
                  return false;
              }

              if (string.IsNullOrEmpty(cboValidityL2.Text.Trim()))
              {
                  CommonUtility.ShowMessage("Please select validity in Leg 2..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  cboValidityL2.Focus();
                  return false;
              }

              if (string.IsNullOrEmpty(cboBuySell2.Text.Trim()))
              {
                  CommonUtility.ShowMessage("Please select Buy/Sell in Leg 2..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  cboBuySell2.Focus();
                  return false;
              }

              if (string.IsNullOrEmpty(cboInstrumentName2.Text.Trim()))
              {
                  CommonUtility.ShowMessage("Please select instrument name in Leg 2..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  cboInstrumentName2.Focus();
                  return false;
              }

              if (string.IsNullOrEmpty(txtSymbol2.Text.Trim()))
              {
                  CommonUtility.ShowMessage("Please select symbol in Leg 2..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  txtSymbol2.Focus();
                  return false;
              }

              if (string.IsNullOrEmpty(txtTotalQty2.Text.Trim()))
              {
                  CommonUtility.ShowMessage("Please enter quantity in Leg 2..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  txtTotalQty2.Focus();
                  return false;
              }

              if (string.IsNullOrEmpty(txtPrice2.Text.Trim()))
              {
                  CommonUtility.ShowMessage("Please enter price in Leg 2..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  txtPrice2.Focus();
                  return false;
              }

              if (string.IsNullOrEmpty(txtCode2.Text.Trim()))
              {
                  CommonUtility.ShowMessage("Please select scrip in Leg 2..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  txtCode2.Focus();
                  return false;
              }
          }
      }

      // Leg 3 checks run whenever cboLeg reads "3Leg", with no panel-enabled test like the one
      // used for leg 2.
      if (cboLeg.Text.Equals("3Leg"))
      {
          if (string.IsNullOrEmpty(cboExchangeL3.Text.Trim()))
          {
              CommonUtility.ShowMessage("Please select exchange in Leg 3..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
              cboExchangeL3.Focus();
              return false;
          }

          if (string.IsNullOrEmpty(cboTradingAccountL3.Text.Trim()))
          {
              CommonUtility.ShowMessage("Please select trading account in Leg 3..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
              cboTradingAccountL3.Focus();
              return false;
          }

          if (string.IsNullOrEmpty(cboValidityL3.Text.Trim()))
          {
              CommonUtility.ShowMessage("Please select validity in Leg 3..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
              cboValidityL3.Focus();
              return false;
          }

          if (string.IsNullOrEmpty(cboBuySell3.Text.Trim()))
          {
              CommonUtility.ShowMessage("Please select Buy/Sell in Leg 3..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
              cboBuySell3.Focus();
              return false;
          }

          if (string.IsNullOrEmpty(cboInstrumentName3.Text.Trim()))
          {
              CommonUtility.ShowMessage("Please select instrument name in Leg 3..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
              cboInstrumentName3.Focus();
              return false;
          }

          if (string.IsNullOrEmpty(txtSymbol3.Text.Trim()))
          {
              CommonUtility.ShowMessage("Please select symbol in Leg 3..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
              txtSymbol3.Focus();
              return false;
          }

          if (string.IsNullOrEmpty(txtTotalQty3.Text.Trim()))
          {
              CommonUtility.ShowMessage("Please enter quantity in Leg 3..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
              txtTotalQty3.Focus();
              return false;
          }

          if (string.IsNullOrEmpty(txtPrice3.Text.Trim()))
          {
              CommonUtility.ShowMessage("Please enter price in Leg 3..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
              txtPrice3.Focus();
              return false;
          }

          if (string.IsNullOrEmpty(txtCode3.Text.Trim()))
          {
              CommonUtility.ShowMessage("Please select scrip in Leg 3..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
              txtCode3.Focus();
              return false;
          }
      }
      // Reached only when every check that applied found a value.
      return true;
        }
    #endregion
    }
}
