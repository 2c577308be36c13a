/*
 * Keeps an order entry form's title bar, focus and edit state in step with its order entry view
 * (_orderEntryView), and implements the form's customize, trade-form and workspace members. The
 * view raises an enable/disable event for a column definition ID. The handler syncs the buy/sell
 * side, re-runs formCustomize, moves focus, and rebuilds the window title from the spread symbol
 * and a client name fetched through MapClientDAL. NoModificationDone compares the controls against
 * the CheckBoxValues snapshot to tell whether a modify or view order was edited. Workspace state
 * goes out and back in through a Hashtable whose keys must match on both sides, and loading ends
 * by calling IntializeView and showing the form.
 */
#region NameSpaces

using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;


using EltaDor.Utility;


using EltaDor.UI.Forms.Base;
using EltaDor.UI.CustomControls;
using System.Drawing;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Services;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Interfaces;
using System.ServiceModel;
using Action = EltaDor.Utility.Enums.Action;
using EltaDor.TradeAPI;
using EltaDor.DAL;

#endregion 

namespace EltaDor.UI.Forms.Orders
{  
    /// <summary>
    /// This Class is used to view the details of the Order
    /// </summary>
    public partial class MLOrderEntry : BaseForm, ISecurityToolbar, ICustomize,
        IWorkspace, ITradeForm
    {
        
        /// <summary>
        /// Handles each enable/disable event from the view. The blocks run in a fixed order and
        /// later ones test the title text written by earlier ones. The order is: sync side and
        /// customize, move focus after column 164, rebuild the title on a value change, rebuild it
        /// on a -1 event with no value change, append the client name once, and reset the title
        /// when the client box is empty.
        /// </summary>
        private void orderEntryView_OnEnableOrDisableControls(object sender,EltaDor.Framework.Views.EnableDisableEventArgs e)
        {

            // Any side other than Sell is treated as Buy. Both branches re-run formCustomize and
            // Refresh, so the layout is rebuilt on every event, not only when the side changes.
            if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
            {
                isSell = true;
                _buyOrSell = BuyOrSellType.Sell;
                formCustomize(OrderEntryType.ToString(), false);
                this.Refresh();
            }
            else
            {
                isSell = false;
                _buyOrSell = BuyOrSellType.Buy;
                formCustomize(OrderEntryType.ToString(), false);
                this.Refresh();
            }

    

            // After column 164 the cursor jumps ahead. Derivative forms go to column 381 and all
            // other forms go to column 166.
            if (e.ColumnDefinationID==164)
            {
                if (OrderEntryType.Equals(OrderEntryType.Derivative))
                {
                    _orderEntryView.SetFocus(381);
                }
                else
                {
                    _orderEntryView.SetFocus(166);
                }
                
            }


            // Title work here only happens when the event reports a changed value for one of these
            // columns. A -1 event without a change is handled by the later blocks.
            if (e.ColumnDefinationID == 381 || e.ColumnDefinationID == 167 || e.ColumnDefinationID == 174 || e.ColumnDefinationID==-1)//DER/EQT client TextChanged
            {

                if (e.IsValueChanged)
                {
                    // The client code is always read from the derivative client box, whatever the
                    // order type. A blank or whitespace-only code clears _message, so no client
                    // part is added to the title.
                    string ClientCode = txtDerOrderClient.Text;
                    if (!string.IsNullOrEmpty(ClientCode.ToString().Trim()) && e.IsValueChanged)
                    {
                        // The DAL object is disposed as soon as the name is fetched. For a client
                        // whose name is ABC, _message becomes "[Client Name-  ABC ]", with two
                        // spaces after the dash; later blocks test for the words "Client Name".
                        using (var mapper = new MapClientDAL())
                        {
                            var ClientName = mapper.GetClientName(ClientCode.ToString());
                            _message = "[Client Name-  " + ClientName + " ]";
                        };
                    }
                    else
                    {
                        _message = "";
                    }

                    // The branches are tried in order: spread derivative, plain derivative with no
                    // client, plain derivative with a client, then equity with no client. An
                    // equity form that has a client keeps its current title.
                    if (_orderEntryType.Equals(OrderEntryType.Derivative) && txtDerOrderInstrumentName.Text.Equals("SPREAD") )
                    {
                        // The symbol is appended first, once. When it has no '~', the title is left
                        // as the old text plus the symbol, because the rebuild below only runs for
                        // the '~' form.
                        if (!this.Text.Contains(txtDerOrderSymbol.Text.Trim()))
                            this.Text = this.Text + txtDerOrderSymbol.Text.Trim();
                        // The rebuild needs a '~' in the symbol. Splitting on '~', ':' and '-'
                        // turns "S~A:B-C" into S, A, B, C, so token[0] is S, token[2] is B and
                        // token[3] is C. A symbol that splits into fewer than four parts throws
                        // IndexOutOfRangeException.
                        if (!string.IsNullOrEmpty(txtDerOrderSymbol.Text.Trim())&&txtDerOrderSymbol.Text.Contains("~"))
                        {
                            string[] token = txtDerOrderSymbol.Text.Trim().Split('~', ':', '-');

                            if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Buy))
                            {
                                // On Buy the near-month leg is shown as buy and the far-month leg
                                // as sell. The Sell branch swaps the two words. Either way,
                                // _message is added at the end.
                                this.Text = "Spread Order Entry [ Symbol : " + token[0] + " (  Near Month Buy : " + token[2] + ", Far Month Sell : " + token[3] + " ) ] " + _message;
                            }
                            else
                            {
                                this.Text = "Spread Order Entry [ Symbol : " + token[0] + " ( Near Month Sell : " + token[2] + ", Far Month Buy : " + token[3] + " ) ] " + _message;
                            }

                        }


                        // Column 181 is cleared after every spread title update on a value change,
                        // whether or not the symbol had a '~'.
                        _orderEntryView.Clear(181);
                    }
                    else if (_orderEntryType.Equals(OrderEntryType.Derivative) && txtDerOrderInstrumentName.Text.Equals("SPREAD")==false && string.IsNullOrEmpty(txtDerOrderClient.Text))
                    {
                        // This test must come before the next branch. Otherwise a plain derivative
                        // form with an empty client box would get the client suffix added to its
                        // title.
                        this.Text = "Derivative Order Entry";
                    }
                    else if (_orderEntryType.Equals(OrderEntryType.Derivative) && txtDerOrderInstrumentName.Text.Equals("SPREAD") == false)
                    {
                        this.Text = "Derivative Order Entry " + _message;
                    }
                    else if (_orderEntryType.Equals(OrderEntryType.Equity) && string.IsNullOrEmpty(txtClient.Text))
                    {
                        this.Text = "Equity Order Entry";
                    }
                        
                }
            }

            // A -1 event with no value change rebuilds the spread title without the client part.
            // The client name is added back by the next block if a client is set.
            if (e.ColumnDefinationID == -1 && !e.IsValueChanged)
            {
                if (_orderEntryType.Equals(OrderEntryType.Derivative) && txtDerOrderInstrumentName.Text.Equals("SPREAD"))
                {

                    this.Text = this.Text + txtDerOrderSymbol.Text.Trim();
                    if (!string.IsNullOrEmpty(txtDerOrderSymbol.Text.Trim()) && txtDerOrderSymbol.Text.Contains("~"))
                    {
                        string[] token = txtDerOrderSymbol.Text.Trim().Split('~', ':', '-');
                        if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Buy))
                        {
                            this.Text = "Spread Order Entry [ Symbol : " + token[0] + " (  Near Month Buy : " + token[2] + ", Far Month Sell : " + token[3] + " ) ] ";
                        }
                        else
                        {
                            this.Text = "Spread Order Entry [ Symbol : " + token[0] + " ( Near Month Sell : " + token[2] + ", Far Month Buy : " + token[3] + " ) ] ";
                        }
                    }
                    _orderEntryView.Clear(181);
                }
                
            }
            // Adds the client name to a spread title that lacks it. Testing for "Client Name" in
            // the title stops repeated events from adding it twice. The test uses the instrument
            // name only, not _orderEntryType.
            if (this.Text.Contains("Client Name") == false && !e.IsValueChanged && txtDerOrderInstrumentName.Text.Equals("SPREAD") && !string.IsNullOrEmpty(txtDerOrderClient.Text))
            {
                string ClientName = string.Empty;
                if (!string.IsNullOrEmpty(txtDerOrderClient.Text))
                {
                    // The name is fetched again here rather than reusing _message, because
                    // _message may be stale when no value changed.
                    using (var mapper = new MapClientDAL())
                    {
                        ClientName = mapper.GetClientName(txtDerOrderClient.Text.ToString());
                    };
                }
                this.Text = this.Text + " " + "[Client Name-  " + ClientName + " ]";
            }
            // When the client box has been emptied, these branches remove the client suffix by
            // rebuilding the whole title. Equity goes back to its base title. Derivative rebuilds
            // the spread form when the symbol has a '~' and the instrument is SPREAD, and
            // otherwise uses the plain derivative title.
            if (this.Text.Contains("Client Name") && !e.IsValueChanged && _orderEntryType.Equals(OrderEntryType.Equity) && string.IsNullOrEmpty(txtClient.Text))
            {
                this.Text = "Equity Order Entry";
            }
            else if (this.Text.Contains("Client Name") && !e.IsValueChanged && _orderEntryType.Equals(OrderEntryType.Derivative) && string.IsNullOrEmpty(txtDerOrderClient.Text))
            {
                if (!string.IsNullOrEmpty(txtDerOrderSymbol.Text.Trim()) && txtDerOrderSymbol.Text.Contains("~") && !string.IsNullOrEmpty(txtDerOrderInstrumentName.Text.Trim()) && txtDerOrderInstrumentName.Text.Equals("SPREAD"))
                {
                    string[] token = txtDerOrderSymbol.Text.Trim().Split('~', ':', '-');
                    if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Buy))
                    {
                        this.Text = "Spread Order Entry [ Symbol : " + token[0] + " (  Near Month Buy : " + token[2] + ", Far Month Sell : " + token[3] + " ) ] ";
                    }
                    else
                    {
                        this.Text = "Spread Order Entry [ Symbol : " + token[0] + " ( Near Month Sell : " + token[2] + ", Far Month Buy : " + token[3] + " ) ] ";
                    }

                }
                else
                {
                    this.Text = "Derivative Order Entry";
                }

            }
        }

        /// <summary>
        /// Function to hide the participant combo controls and
        /// show the text controls, and to read the participant
        /// setting of the selected exchange from the preferences.
        /// </summary>
        private void SetFullorPartialParticipant()
        {
            // The participant combos are hidden and the counterparty broker text boxes are shown
            // for every exchange, before any preference is read.
            cboDerParicipant.Visible = false;
            cboParticipant.Visible = false;
            txtCpBroker.Visible = true;
            txtDerOrderCpBroker.Visible = true;

            bool isFullParticipant = false;

            // The exchange text must exactly match the enum name. CNBSFO reads the BSEFO
            // preference, and any exchange not listed leaves the flag false.
            if (cboExchange.Text.Equals(ExchangeList.BSEFO.ToString()))
            {
                isFullParticipant = PreferencesController.IsFullParticipant_ForBSEFO;
            }
            else if (cboExchange.Text.Equals(ExchangeList.NSEEQ.ToString()))
            {
                isFullParticipant = PreferencesController.IsFullParticipant_ForNSEEQ;
            }
            else if (cboExchange.Text.Equals(ExchangeList.BSEEQ.ToString()))
            {
                isFullParticipant = PreferencesController.IsFullParticipant_ForBSEEQ;
            }
            else if (cboExchange.Text.Equals(ExchangeList.CNBSFO.ToString()))
            {
                isFullParticipant = PreferencesController.IsFullParticipant_ForBSEFO;
            }
        }
        private void OrderEntry_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves focus to the first input for the selected exchange: column 166 for BSEEQ, 167 for
        /// NSEEQ and NSEIND, and 381 for the F&amp;O exchanges.
        /// </summary>
        private void SetFocusToControl()
        {
            string exchange = cboExchange.Text;
            if (ExchangeList.BSEEQ.ToString().Equals(exchange))
            {
                _orderEntryView.SetFocus(166);
            }
            else if (ExchangeList.NSEEQ.ToString().Equals(exchange))
            {
                _orderEntryView.SetFocus(167);
            }
            else if (ExchangeList.NSEIND.ToString().Equals(exchange))
            {
                _orderEntryView.SetFocus(167);
            }
            else if(ExchangeList.BSEFO.ToString().Equals(exchange)
                    || ExchangeList.NSEFO.ToString().Equals(exchange)
                    || ExchangeList.CNBSFO.ToString().Equals(exchange))
            {
                _orderEntryView.SetFocus(381);
            }

            // The derivative exchange combo is checked separately after the equity one. When both
            // match, this later SetFocus(381) call is the one that takes effect.
            string exchangeDer = cboOrderExchangeDer.Text;
            if (ExchangeList.BSEFO.ToString().Equals(exchangeDer)
                    || ExchangeList.NSEFO.ToString().Equals(exchangeDer)
                    || ExchangeList.CNBSFO.ToString().Equals(exchangeDer))
            {
                _orderEntryView.SetFocus(381);
            }
        }

        /// <summary>
        /// Function to validate the ratio condition.
        /// </summary>
        private void ModifyRatioValidity()
        {
          
            // Ratio checks only apply when the exchange is "ANY". A missing side is first filled
            // with "0", so by the third block both boxes hold text. For example, NSE "100" with
            // BSE empty becomes 100 + 0 and passes.
            if (cboExchange.Text.Equals("ANY") && !string.IsNullOrEmpty(txtNSERatio.Text)
               && string.IsNullOrEmpty(txtBSERatio.Text))
            {  
              txtBSERatio.Text="0";
            }
            if (cboExchange.Text.Equals("ANY") && !string.IsNullOrEmpty(txtBSERatio.Text)
               && string.IsNullOrEmpty(txtNSERatio.Text))
            {               
                txtNSERatio.Text = "0";                        
            }

          
            // Convert.ToInt32 throws FormatException on non-numeric text, and nothing here catches
            // it. The method returns no result, so a failed check only shows a message.
            if (cboExchange.Text.Equals("ANY") && !string.IsNullOrEmpty(txtNSERatio.Text)
               && !string.IsNullOrEmpty(txtBSERatio.Text))
            {
                if (string.IsNullOrEmpty(txtNSERatio.Text) && string.IsNullOrEmpty(txtBSERatio.Text))
                {
                    CommonUtility.ShowMessage("Please Assign Ratio(NSE:BSE) for ANY Order to Exchange!");
                    return;
                }
                else if (!string.IsNullOrEmpty(txtNSERatio.Text) && !string.IsNullOrEmpty(txtBSERatio.Text))
                {
                    // Both sides at zero skip the sum check, so "0" and "0" is accepted.
                    if (Convert.ToInt32(txtNSERatio.Text) == 0 && Convert.ToInt32(txtBSERatio.Text) == 0)
                    {
                        return;
                    }
                    int nseRatio = Convert.ToInt32(txtNSERatio.Text);
                    int bseRatio = Convert.ToInt32(txtBSERatio.Text);
                    // The two sides must add up to exactly 100. For example, 60 and 40 pass, while
                    // 70 and 40 show the message.
                    if ((nseRatio + bseRatio) != 100)
                    {
                        CommonUtility.ShowMessage("(BSE+NSE)Ratio should always = 100");
                        return;
                    }
                }
                else if (!string.IsNullOrEmpty(txtNSERatio.Text) && string.IsNullOrEmpty(txtBSERatio.Text))
                {
                    txtBSERatio.Text = "0";
                    int nseRatio = Convert.ToInt32(txtNSERatio.Text);
                    int bseRatio = Convert.ToInt32(txtBSERatio.Text);
                    if ((nseRatio + bseRatio) != 100)
                    {
                        CommonUtility.ShowMessage("(BSE+NSE)Ratio should always = 100");
                        return;
                    }
                }
                else if (string.IsNullOrEmpty(txtNSERatio.Text) && !string.IsNullOrEmpty(txtBSERatio.Text))
                {
                    txtNSERatio.Text = "0";
                    int nseRatio = Convert.ToInt32(txtNSERatio.Text);
                    int bseRatio = Convert.ToInt32(txtBSERatio.Text);
                    if ((nseRatio + bseRatio) != 100)
                    {
                        CommonUtility.ShowMessage("(BSE+NSE)Ratio should always = 100");
                        return;
                    }
                }                
            }
      }
           
      
        /// <summary>
        /// Function to validate whether any modification is Done or Not
        /// </summary>
        /// <returns></returns>
        private bool NoModificationDone()
        {
            // Starts as true (unchanged) and turns false at the first control whose value differs
            // from its snapshot. For actions other than Modify and View, nothing is compared and
            // the result is true.
            bool returnValue = true;
            // The action is read from view column 632 and compared by its enum name text.
            if (_orderEntryView.GetValue(632).ToString().Equals(EltaDor.Utility.Enums.Action.Modify.ToString())
                || _orderEntryView.GetValue(632).ToString().Equals(EltaDor.Utility.Enums.Action.View.ToString()))
            {
                // Blank fields are written back into the controls as "0" before comparing. A field
                // that was left blank therefore counts as "0" both on screen and in the
                // comparison.
                ModifyRatioValidity();
                if (string.IsNullOrEmpty(txtTrigPrice.Text))
                {
                    txtTrigPrice.Text = "0";
                }
                if (string.IsNullOrEmpty(txtDerOrderTrigPrice.Text))
                {
                    txtDerOrderTrigPrice.Text = "0";
                }
                if (string.IsNullOrEmpty(txtDateOrDay.Text))
                {
                    txtDateOrDay.Text = "0";
                }
                if (string.IsNullOrEmpty(txtDerOrderDateOrDay.Text))
                {
                    txtDerOrderDateOrDay.Text = "0";
                }
                if (string.IsNullOrEmpty(txtPrice.Text))
                {
                    txtPrice.Text = "0";
                }
                if (string.IsNullOrEmpty(txtDerOrderPrice.Text))
                {
                    txtDerOrderPrice.Text = "0";
                }
                if (string.IsNullOrEmpty(txtTotalQty.Text))
                {
                    txtTotalQty.Text = "0";
                }
                if (string.IsNullOrEmpty(txtDerOrderTotalQty.Text))
                {
                    txtDerOrderTotalQty.Text = "0";
                }
                if (string.IsNullOrEmpty(txtDisQty.Text))
                {
                    txtDisQty.Text = "0";
                }
                if (string.IsNullOrEmpty(txtDerOrderDisQty.Text))
                {
                    txtDerOrderDisQty.Text = "0";
                }
                if (string.IsNullOrEmpty(txtProtectionPercent.Text))
                {
                    txtProtectionPercent.Text = "0";
                }
                // A lone minus sign in the derivative price is also turned into "0" before the
                // loop.
                if (txtDerOrderPrice.Text.Trim().Equals("-"))
                {
                    txtDerOrderPrice.Text = "0";
                }
                foreach (object dr in CheckBoxValues)
                {
                    DictionaryEntry de = (DictionaryEntry)dr;
                }
                // Entries are visited in hashtable order, and the loop stops at the first
                // mismatch. Keys that match none of the branches are skipped, so only the controls
                // listed here can mark the order as modified.
                foreach (DictionaryEntry de in CheckBoxValues)
                {
                    if (de.Key.Equals(txtPrice))
                    {
                        double price = 0.0;
                        string tempPrice = "";
                        // Empty, "." or "-" is read as 0.00, so a half-typed price compares as
                        // zero rather than failing to parse.
                        if (string.IsNullOrEmpty(txtPrice.Text) || txtPrice.Text.Trim() == "." || txtPrice.Text.Trim() == "-")
                        {
                            tempPrice = "0.00"; ;
                        }
                        else
                        {
                            tempPrice = txtPrice.Text;
                        }

                        try
                        {
                            price = Convert.ToDouble(tempPrice);
                        }
                        catch
                        {
                            price = 0.0;
                            // A price that cannot be parsed returns true, the same result as
                            // unchanged. _isvalidPrice is set to false so the two cases can be
                            // told apart.
                            _isvalidPrice = false;
                            CommonUtility.ShowMessage("Please enter valid price");
                            return true;
                        }

                        // Equals on boxed values checks both type and value, so price snapshots
                        // must be stored as doubles to ever match. For example, a snapshot of
                        // 101.5 and text "101.50" both give 101.5, so the price counts as
                        // unchanged.
                        if (de.Value.Equals(price))
                        {
                            continue;
                        }
                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }

                    else if (de.Key.Equals(txtDerOrderPrice))
                    {
                        string tempPrice = "";
                        double price = 0.0;
                        if (string.IsNullOrEmpty(txtDerOrderPrice.Text) || txtDerOrderPrice.Text.Trim() == "." || txtDerOrderPrice.Text.Trim() == "-")
                        {
                            tempPrice = "0.00"; ;
                        }
                        else
                        {
                            tempPrice = txtDerOrderPrice.Text;
                        }

                        try
                        {
                            price = Convert.ToDouble(tempPrice);
                        }
                        catch 
                        {
                            price = 0.0;
                            _isvalidPrice = false;
                            CommonUtility.ShowMessage("Please enter valid price");
                            return true;
                        }

                        if (de.Value.Equals(price))
                        {
                            continue;
                        }
                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }

                    else if (de.Key.Equals(txtTotalQty))
                    {
                        // Quantities are compared as raw text, so snapshot "10" against text "010"
                        // counts as modified even though the numbers are equal.
                        if (de.Value.Equals(txtTotalQty.Text))
                        {
                            continue;
                        }
                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }

                    else if (de.Key.Equals(txtDerOrderTotalQty))
                    {
                        if (de.Value.Equals(txtDerOrderTotalQty.Text))
                        {
                            continue;
                        }
                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(txtDisQty))
                    {
                        if (de.Value.Equals(txtDisQty.Text))
                        {
                            continue;
                        }
                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }

                    else if (de.Key.Equals(txtDerOrderDisQty))
                    {
                        if (de.Value.Equals(txtDerOrderDisQty.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }

                    else if (de.Key.Equals(txtTrigPrice))
                    {
                        string tempPrice = "";
                        double price = 0.0;
                        if (string.IsNullOrEmpty(txtTrigPrice.Text) || txtTrigPrice.Text.Trim() == "." || txtTrigPrice.Text.Trim() == "-")
                        {
                            tempPrice = "0.00"; ;
                        }
                        else
                        {
                            tempPrice = txtTrigPrice.Text;
                        }

                        try
                        {
                            price = Convert.ToDouble(tempPrice);
                        }
                        catch
                        {
                            price = 0.0;
                            _isvalidPrice = false;
                            CommonUtility.ShowMessage("Please enter valid price");
                            return true;
                        }

                        // Trigger prices use the same rules as prices: blank-like text is read as
                        // zero, and the comparison is made as a double.
                        if (de.Value.Equals(price))
                        {
                            continue;
                        }
                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }

                    else if (de.Key.Equals(txtDerOrderTrigPrice))
                    {
                        string tempPrice = "";
                        double price = 0.0;
                        if (string.IsNullOrEmpty(txtDerOrderTrigPrice.Text) || txtDerOrderTrigPrice.Text.Trim() == "." || txtDerOrderTrigPrice.Text.Trim() == "-")
                        {
                            tempPrice = "0.00"; ;
                        }
                        else
                        {
                            tempPrice = txtDerOrderTrigPrice.Text;
                        }

                        try
                        {
                            price = Convert.ToDouble(tempPrice);
                        }
                        catch
                        {
                            // A bad derivative trigger price is handled like the other price
                            // fields.
                            price = 0.0;
                            _isvalidPrice = false;
                            CommonUtility.ShowMessage("Please enter valid price");
                            return true;
                        }

                        if (de.Value.Equals(price))
                        {
                            continue;
                        }
                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }

                    }

                    else if (de.Key.Equals(cboValidity))
                    {
                        // Validity, order type, date/day, ratio and category fields are all
                        // compared as exact text against their snapshots, including case and
                        // spaces.
                        if (de.Value.Equals(cboValidity.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(cboDerOrderValidity))
                    {
                        if (de.Value.Equals(cboDerOrderValidity.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(cboOrderType))
                    {
                        if (de.Value.Equals(cboOrderType.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(cboDerOrderType))
                    {
                        if (de.Value.Equals(cboDerOrderType.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(txtDateOrDay))
                    {
                        if (de.Value.Equals(txtDateOrDay.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }

                    else if (de.Key.Equals(txtDerOrderDateOrDay))
                    {
                        if (de.Value.Equals(txtDerOrderDateOrDay.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(txtNSERatio))
                    {
                        if (de.Value.Equals(txtNSERatio.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(txtNSERatioDer))
                    {
                        if (de.Value.Equals(txtNSERatioDer.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(txtBSERatioDer))
                    {
                        if (de.Value.Equals(txtBSERatioDer.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(txtBSERatio))
                    {
                        if (de.Value.Equals(txtBSERatio.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(cboCategory))
                    {
                        if (de.Value.Equals(cboCategory.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(cboDerCategory))
                    {
                        if (de.Value.Equals(cboDerCategory.Text))
                        {
                            continue;
                        }

                        else
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                    else if (de.Key.Equals(txtProtectionPercent))
                    {
                        // The protection percentage is converted to double for the comparison.
                        // Blank text was set to "0" earlier, but other non-numeric text throws
                        // FormatException here without being caught.
                        if (de.Value.Equals(Convert.ToDouble(txtProtectionPercent.Text))) continue;
                        returnValue = false;
                        return returnValue;
                    }
                }
            }

            // Reached only when every matching snapshot entry was equal, or when the action was
            // neither Modify nor View.
            if (returnValue.Equals(true))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Function to Add Scrip to the Grid.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="scripCode"></param>
        /// <param name="umc"></param>
        /// <param name="shortName"></param>
        /// <param name="longName"></param>
        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            // A source of "ANY" from a form inside MainForm is resolved to one exchange first. The
            // incoming scrip arguments are then replaced with the looked-up values before being
            // passed to the view.
            if (!string.IsNullOrEmpty(sourceName) && sourceName.Equals("ANY")
               && this.MdiParent is MainForm)
            {
                string symbolCode = sourceName + ((MainForm)this.MdiParent).securityToolbar1.LookUpObject.GetFieldValue("COMMONCODE").ToString();
                    string bseScripCode = ((MainForm)this.MdiParent).securityToolbar1.LookUpObject.GetFieldValue("BSECODE").ToString();
                    string nseScripCode = ((MainForm)this.MdiParent).securityToolbar1.LookUpObject.GetFieldValue("NSECODE").ToString();
                    string defaultExchange = ConfigurationService.GetDefaultExchange();
                    ExternalFields lookUpObject = null;
                    if (!string.IsNullOrEmpty(sourceName))
                    {
                        // The configured default exchange decides which code is used. BSE uses the
                        // BSE scrip code and NSE uses the NSE code. Any other default leaves the
                        // lookup null and ends in the not-found message.
                        if (defaultExchange.Equals("BSE"))
                        {
                            lookUpObject = LookUpService.GetLookUpValue(defaultExchange, null, bseScripCode, null, false);
                        }
                        else if (defaultExchange.Equals("NSE"))
                        {
                            string OptionType = string.Empty;
                            // An NSE code ending in "EQ" is split into a code and an option type.
                            // For example, "ABCEQ" becomes code "ABC" and type "EQ". Other codes
                            // are looked up with an empty type.
                            if (!string.IsNullOrEmpty(nseScripCode) && nseScripCode.EndsWith("EQ"))
                            {
                                OptionType = nseScripCode.Substring(nseScripCode.Length - 2);
                                nseScripCode = nseScripCode.Substring(0, nseScripCode.Length - 2);
                            }
                            lookUpObject = LookUpService.GetLookUpValue(defaultExchange, null, nseScripCode, OptionType, false);
                        }
                    }

                    // When the lookup fails, the message is shown and the view is never called, so
                    // the scrip is not added.
                    if (lookUpObject != null)
                    {
                        scripCode = lookUpObject.GetFieldValue("DFCSCRIPCODE").ToString();
                        umc = lookUpObject.GetFieldValue("Token").ToString();
                        shortName = lookUpObject.GetFieldValue("SHORTNAME").ToString();
                        longName = lookUpObject.GetFieldValue("LONGNAME").ToString();
                    }
                    else
                    {
                        CommonUtility.ShowMessage("Scrip is not Found in DataBase");
                        return;
                    }
                
            }
            // Sources other than "ANY" reach the view with their arguments unchanged.
            _orderEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);
        }

        #region ICustomize Members

        #region ICustomize Members

        /// <summary>
        /// The passed settings object is ignored; customization is simply re-applied for the
        /// current order entry type.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            formCustomize(OrderEntryType.ToString(), false);
        }

        #endregion

        #endregion

        #region ITradeForm Members

        /// <summary>
        /// This data is coming from Market Watch and Security Profile and send to 
        /// OrderEntryView to load to the controls.
        /// </summary>
        /// <param name="buyOrSell"></param>
        /// <param name="data"></param>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, Action action, string sender)
        {
            // Only the first trading object is used. The data must really be a TradingObject
            // array; any other object throws InvalidCastException. Reading it back as object[]
            // works because reference-type arrays are covariant.
            if (data != null)
            {
                if (((TradingObject[])data).Length > 0)
                {
                    _orderEntryView.SetValue(((TradingObject[])data)[0]);
                    // Key 165 holds the order kind text. For "EQUITYORDER", the equity routing
                    // radio buttons are set from keys 1500 and 1509.
                    if (((data as object[])[0] as TradingObject).GetValue(165).Equals("EQUITYORDER"))
                    {
                        rbnSendToExchangeEqt.Checked = Convert.ToBoolean(((data as object[])[0] as TradingObject).GetValue(1500));
                        rbnSendToDealerEqt.Checked = Convert.ToBoolean(((data as object[])[0] as TradingObject).GetValue(1509));
                        // An empty key 167 resets the title to the plain equity one, which drops
                        // any client suffix left from an earlier order.
                        if (string.IsNullOrEmpty(Convert.ToString(((data as object[])[0] as TradingObject).GetValue(167))))
                            this.Text = "Equity Order Entry";
                    }
                    if (((data as object[])[0] as TradingObject).GetValue(165).Equals("DERIVATIVEORDER"))
                    {
                        // Derivative orders start with both solicited choices cleared. The block
                        // below may then select unsolicited.
                        rbnSolicitedDer.Checked = false;
                        rbnUnSolicitedDer.Checked = false;
                        if (string.IsNullOrEmpty(Convert.ToString(((data as object[])[0] as TradingObject).GetValue(167))))
                            this.Text = "Derivative Order Entry";
                    }

                    // This check depends only on the dealer's client type, not on the order kind,
                    // so it also runs for equity data.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("E"))
                    {
                        rbnSendToExchangeDer.Checked = Convert.ToBoolean(((data as object[])[0] as TradingObject).GetValue(1500));
                        rbnSendToDealerDer.Checked = Convert.ToBoolean(((data as object[])[0] as TradingObject).GetValue(1509));
                        //Entry at Client Level as UnSolicited for Entity Users. When They Click on BUY or SELL from Position/MIS Squareoff Tab / MarketWatch/ Blotter
                        rbnUnSolicitedDer.Checked = true;
                    }
                }
            }
        }
        


        #endregion
        #region IWorkspace Members
        /// <summary>
        /// Function to save the workspace to the grid.
        /// This Function is Called from GenericWorkspace before Saving.
        /// </summary>
        /// <returns></returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // Each key written here must match the key read back in LoadWorkspaceDetails. Size is
            // stored as a boxed struct and is cast straight back on load.
            return new Hashtable()
                       {
                           {"IsSell", isSell},
                           {"TitleBar", TitleBar},
                           {"LabelOn", IsLabelOn}, 
                           {"StatusBar", IsStatusBarEnable},
                           {"OrderEntryType", OrderEntryType},
                           {"Action", _action},
                           { "BuyOrSell", _buyOrSell },
                           { "CurrentSize", Size },
                           { "Top", this.Top },
                           { "Left", this.Left }
                          
                       };
        }
        /// <summary>
        /// Function to Show the details which is already 
        /// saved in the database. THis Function will be Called
        /// From GenericWorkspace. But before that the generic workspace
        /// will read all the data from the grid and put it into one
        /// hashtable and send as one object.
        /// </summary>
        /// <param name="wspTable"></param>
        /// <param name="mainFormInstance"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The MDI parent and the loading flag are set before any state is copied.
            this.MdiParent = mainFormInstance;
            IsLoadIngFromWorkSpace = true;
            // Each key is optional, and a missing key keeps the field's current value. The bool,
            // enum and Size casts throw InvalidCastException if a stored value has a different
            // type.
            if (wspTable.ContainsKey("TitleBar"))
            {
                TitleBar = (bool)wspTable["TitleBar"];
            }
            if (wspTable.ContainsKey("LabelOn"))
            {
                IsLabelOn = (bool)wspTable["LabelOn"];
            }
            if (wspTable.ContainsKey("StatusBar"))
            {
                IsStatusBarEnable = (bool)wspTable["StatusBar"];
            }
            if (wspTable.ContainsKey("IsSell"))
            {
                isSell = (bool)wspTable["IsSell"];
            }
            if (wspTable.ContainsKey("OrderEntryType"))
            {
                OrderEntryType = (OrderEntryType)wspTable["OrderEntryType"];
            }
            if (wspTable.ContainsKey("Action"))
            {
                _action = (Action)wspTable["Action"];
            }
            if (wspTable.ContainsKey("BuyOrSell"))
            {
                _buyOrSell = (BuyOrSellType)wspTable["BuyOrSell"];
            }
            if (wspTable.ContainsKey("CurrentSize"))
            {
                this.Size = (Size)wspTable["CurrentSize"];
            }
            if (wspTable.ContainsKey("Top"))
            {
                // Top and Left go through Convert.ToInt32, so any numeric type stored for them is
                // accepted.
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            
            // The view is built only after every saved field has been restored, because it is
            // given _action and _buyOrSell. _data does not come from the table.
            IntializeView(_action, _buyOrSell, _data);
            this.Show();
        }
        #endregion
        #region ClientMargin_Click
        private void ClientMargin_Click(object sender, EventArgs e)
        {
            // Query parameters are appended directly to the configured URL, so that URL must
            // already end in '?' or '&'. A base of "X?" gives
            // "X?SessionNo=..&FACode=..&ClientCode=..&AssetClass=..".
            string url = ConfigurationService.GetClientMarginUrl();
            url = url + "SessionNo=" + EltaDorApplication.DealerInfo.SessionNo;
            url = url + "&FACode=" + EltaDorApplication.DealerInfo.ClientCode;
            // A client must be chosen first. Without one, a message is shown and no browser window
            // opens.
            if (OrderEntryType.Equals(OrderEntryType.Equity))
            {
                if (!string.IsNullOrEmpty(txtClient.Text.Trim()))
                {
                    url = url + "&ClientCode=" + txtClient.Text.Trim();
                }
                else
                {
                    CommonUtility.ShowMessage("Please select Client");
                    return;
                }
                    url += "&AssetClass=EQT"; 
            }
            else if (OrderEntryType.Equals(OrderEntryType.Derivative))
            {
                if (!string.IsNullOrEmpty(txtDerOrderClient.Text.Trim()))
                {
                    url = url + "&ClientCode=" + txtDerOrderClient.Text.Trim();
                }
                else
                {
                    CommonUtility.ShowMessage("Please select Client");
                    return;
                }

                if (!string.IsNullOrEmpty(txtDerOrderInstrumentName.Text.Trim()))
                {
                    // OPT is sent only for an instrument starting with "OPT" on the Buy side.
                    // Option sells and all other instruments are sent as FUT.
                    if (txtDerOrderInstrumentName.Text.StartsWith("OPT") && _buyOrSell.Equals(BuyOrSellType.Buy))
                    {
                        url = url + "&AssetClass=OPT";
                    }
                    else
                    {
                        url = url + "&AssetClass=FUT";
                    }
                }
                else
                {
                    CommonUtility.ShowMessage("Please select Instrument Name!");
                    return;
                }
            }
            // Each click creates a new browser form and overwrites the _frmBrowser reference. The
            // new form's MDI parent is this form's parent form.
            _frmBrowser = new frmBrowser(url, false);
            _frmBrowser.Text = "Client Margin Details for Client " + (OrderEntryType.Equals(OrderEntryType.Derivative) ? txtDerOrderClient.Text : txtClient.Text);
            _frmBrowser.MdiParent = this.ParentForm;
            _frmBrowser.MaximizeBox = true;
            _frmBrowser.ShowInTaskbar = false;
            _frmBrowser.StartPosition = FormStartPosition.CenterScreen;
            _frmBrowser.BringToFront();
            _frmBrowser.Show();
        } 
        #endregion

        #region lnklblSalableStock_LinkClicked
        private void lnklblSalableStock_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        } 
        #endregion  
        
        private void txtDerOrderInstrumentName_Leave(object sender, EventArgs e)
        {
            
            // The test upper-cases the text and checks the prefix, so "spread1" counts as a
            // spread. The result is stored in a static on CommonUtility, so it is shared by every
            // form that reads it.
            if (txtDerOrderInstrumentName.Text.ToUpper().StartsWith("SPREAD"))
            {
                CommonUtility.isSpread = true;
            }
            else
            {
                CommonUtility.isSpread = false;
            }
        }

        private void txtDerOrderPrice_TextChanged(object sender, EventArgs e)
        {
            // Collapses a doubled minus sign. Setting Text raises TextChanged again, so "---5"
            // becomes "--5" on the first pass and "-5" on the next.
            if (!string.IsNullOrEmpty(txtDerOrderPrice.Text) && txtDerOrderPrice.Text.Contains("--"))
            {
                txtDerOrderPrice.Text = txtDerOrderPrice.Text.Replace("--", "-");
            }
        }
    }
}
