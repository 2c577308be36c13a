/*
 * Builds and drives a multi-leg order entry window for equity and derivative orders. The
 * constructor reads the first TradingObject in the passed data array to set the caption, enables
 * or disables controls by action and dealer client type, and shows or hides the send-to-exchange
 * options. The Load handler then fills the view, sets blank numeric fields to "0", and records the
 * starting field values in CheckBoxValues, keyed by control. The submit handler compares the
 * current control text with that record to reject disallowed validity or category changes, then
 * runs the ratio and no-change checks. It submits either on a single click or, when the exchange
 * needs Ctrl confirmation, on a second click after the button caption becomes "Ctrl".
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Framework.Trading;
using static EltaDor.Utility.Enums;
using EltaDor.Framework;
using System.Collections.Generic;
using EltaDor.Framework.Controllers;
using EltaDor.DAL;
using ActionType = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Represents form for the tarde  order entry for buy or sell for equity or derivavtive
    /// </summary>
    public partial class MLOrderEntry : BaseForm, ISecurityToolbar, ICustomize, ITradeForm, IWorkspace
    {
        
        #region Class Level Variables
        /// <summary>
        /// Holds the OrderState text of the first data row, read in the constructor; Load compares
        /// it, upper-cased, with "NEW ORDER" to choose the form height for client type "E".
        /// </summary>
        private string _sender = string.Empty;
        private ArrayList al = new ArrayList();
        /// <summary>
        /// Wraps _isLoadIngFromWorkSpace; when true, Load skips IntializeView, so the view is not
        /// rebuilt from _data.
        /// </summary>
        private bool IsLoadIngFromWorkSpace
        {
            get { return _isLoadIngFromWorkSpace; }
            set { _isLoadIngFromWorkSpace = value; }
        }

        /// <summary>
        /// Setting this property also calls ToggleBetweenOrders. Assigning it in the constructor
        /// therefore switches the layout at once, before _buyOrSell, _action and _data are
        /// assigned.
        /// </summary>
        private OrderEntryType OrderEntryType
        {
            get { return _orderEntryType; }
            set
            {
                _orderEntryType = value;
                ToggleBetweenOrders(_orderEntryType);
            }
        }

        /// <summary>
        /// Read-only access to the action passed to the constructor.
        /// </summary>
        public ActionType OrderAction
        {
            get
            {
                return _action;
            }
        }

        /// <summary>
        /// Starting values recorded in Load, keyed by the control object itself. Prices and trigger
        /// prices are stored as double and the other entries as the control's text.
        /// SubmitButton_Click compares the validity and category entries with the controls' current
        /// text to spot disallowed changes.
        /// </summary>
        Hashtable CheckBoxValues = new Hashtable();
        private string _message = string.Empty;
        public string Action = string.Empty;
        private readonly string _strMessageString = "Forms.Orders.OrderEntry";

        #endregion

        #region Constructors
        public MLOrderEntry()
            : this(BuyOrSellType.Buy, OrderEntryType.FastDerivative, ActionType.New, null)
        {
        }

        /// <summary>
        /// data must be an object array whose first element is a TradingObject; every read in this
        /// constructor calls GetValue on that element with a ColumnNames index.
        /// </summary>
        public MLOrderEntry(BuyOrSellType buyOrSell, OrderEntryType orderEntryType, ActionType action, object data)
        {   
            // Must run first so that every control touched below already exists.
            InitializeComponent();
            // The order state is read before anything else and is later used by Load to pick the
            // form height.
            _sender = ((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.OrderState).ToString();
            // Assigning through the property triggers ToggleBetweenOrders with the new entry type.
            OrderEntryType = orderEntryType;
            _buyOrSell = buyOrSell;
            _action = action;
            _data = data;
            // Only the full derivative entry type turns IsLabelOn on; other types leave it at its
            // existing value.
            if (orderEntryType == OrderEntryType.Derivative)
            {
                IsLabelOn = true;
            }
            // Caption enrichment is best-effort. Any exception from reading the row or from the
            // client name lookup is swallowed, and the caption keeps its designer text.
            try
            {
                string clientId = ((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.ClientId).ToString();
                // A null or empty FAOrderId becomes "0", which the branch below treats as no FA
                // order. Example: an empty FAOrderId adds only "[Client Name - X ]" to the
                // caption, while FAOrderId 123 also adds "[FAOrder ID -123]".
                string orderId = string.IsNullOrEmpty(Convert.ToString(((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.FAOrderId))) ? "0" : ((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.FAOrderId).ToString();
                if (!string.IsNullOrEmpty(clientId))
                {
                    // The using block disposes the DAL object once the client name has been read.
                    using (MapClientDAL ObjMapClientDAL = new MapClientDAL())
                    {
                        string clientname = ObjMapClientDAL.GetClientName(clientId);
                        if (orderId.Trim().Equals("0"))
                        {
                            this.Text += "  [Client Name - " + clientname + " ]";
                        }
                        else
                        {
                            this.Text = this.Text + "  [Client Name - " + clientname + " ]  [FAOrder ID -" + orderId + "]";
                        }
                    }
                }
            }
            catch
            {

            }

            // Convert.ToString turns a null value into an empty string, so the ANY test below
            // simply fails instead of throwing; only the ViewWithCheck branch uses it.
            string isAnyOrder = Convert.ToString(((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.IsAnyOrder));

            // ViewWithCheck shows an existing order for checking. The clear buttons and the ratio,
            // account type, order-taker, order-read and POA inputs are disabled, and the worked,
            // solicited and ANY flags are copied from the row.
            if (_action.Equals(ActionType.ViewWithCheck))
            {
                btnClearDerOrder.Enabled = false;
                btnClearFAD.Enabled = false;
                btnDerClearFAD.Enabled = false;
                btnClear.Enabled = false;

                // object.Equals is used against the string "True", so this matches only when
                // GetValue returns exactly that string.
                object condition = ((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.IsCloneOrder);
                // For a cloned order the exchange route is forced and its radio buttons locked,
                // and the order is marked solicited and not worked.
                if (condition.Equals("True"))
                {
                    rbnSendToExchangeEqt.Enabled = false;
                    rbnSendToExchangeDer.Enabled = false;
                    rbnSendToDealerEqt.Checked = false;
                    rbnSendToDealerDer.Checked = false;
                    rbnSendToExchangeEqt.Checked = true;
                    rbnSendToExchangeDer.Checked = true;
                    chkWorkedEqt.Checked = false;
                    chkWorkedDer.Checked = false;
                    chkSolicitedEqt.Checked = true;
                    chkSolicitedDer.Checked = true;
                    rbnSolicited.Checked = true;
                    rbnSolicitedDer.Checked = true;
                    rbnUnsolicited.Checked = false;
                    rbnUnSolicitedDer.Checked = false;
                }

                txtBSERatio.Enabled = false;
                txtBSERatioDer.Enabled = false;
                txtNSERatio.Enabled = false;
                txtNSERatioDer.Enabled = false;
                txtAccountType.Enabled = false;
                txtAccountTypeDer.Enabled = false;

                cboOrderTakenBy.Enabled = false;
                cboOrderTakenByDer.Enabled = false;
                cboOrderRead.Enabled = false;
                cboOrderReadDer.Enabled = false;

                chkPOAOrder.Enabled = false;
                chkPOAOrderDer.Enabled = false;

                // These assignments run after the clone block, so the row's IsWorked and
                // IsSolicited values replace the clone defaults. Convert.ToBoolean accepts bools
                // or "True"/"False" text and throws on any other text.
                chkWorkedEqt.Checked = Convert.ToBoolean(((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.IsWorked));
                chkWorkedDer.Checked = Convert.ToBoolean(((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.IsWorked));
                chkSolicitedDer.Checked = Convert.ToBoolean(((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.IsSolicited));
                chkSolicitedEqt.Checked = Convert.ToBoolean(((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.IsSolicited));
                chkIsANYOrder.Checked = Convert.ToBoolean(((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.IsAnyOrder));


                rbnSolicitedDer.Checked = Convert.ToBoolean(((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.IsSolicited));
                rbnSolicited.Checked = Convert.ToBoolean(((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.IsSolicited));

                // Unsolicited is always set to the opposite of solicited, for both the equity and
                // the derivative radio pairs.
                rbnUnsolicited.Checked = !rbnSolicited.Checked;
                rbnUnSolicitedDer.Checked = !rbnSolicitedDer.Checked;

                // The comparison upper-cases first, so "True" and "TRUE" both match. "ANY" is
                // added to the exchange list before the row's exchange is selected, so a stored
                // exchange of "ANY" can be shown.
                if (isAnyOrder.ToUpper().Equals("TRUE"))
                {
                    cboExchange.Items.Add("ANY");
                    cboExchange.SelectedItem = ((TradingObject)((object[])data)[0]).GetValue((int)ColumnNames.Exchange).ToString();
                }
            }
            else if (_action.Equals(ActionType.New) || _action.Equals(ActionType.Modify))
            {
                // New and Modify default the route to the exchange and disable all four clear
                // buttons.
                rbnSendToExchangeEqt.Checked = true;
                rbnSendToExchangeDer.Checked = true;

                btnClearDerOrder.Enabled = false;
                btnClearFAD.Enabled = false;
                btnDerClearFAD.Enabled = false;
                btnClear.Enabled = false;
            }
            else if (_action.Equals(ActionType.FromQuote))
            {
                // For FromQuote, every client type has the FAD submit and clear buttons disabled
                // and taken out of tab order. Client type "E" also routes the order to the
                // exchange and marks it unsolicited.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("E"))
                {
                    btnClearFAD.Enabled = false;
                    btnClearFAD.TabStop = false;
                    btnSubmitFAD.Enabled = false;
                    btnSubmitFAD.TabStop = false;
                    btnDerSubmitFAD.Enabled = false;
                    btnDerSubmitFAD.TabStop = false;
                    btnDerClearFAD.Enabled = false;
                    btnDerClearFAD.TabStop = false;

                    rbnSendToExchangeEqt.Checked = true;
                    rbnSendToDealerEqt.Checked = false;
                    rbnSendToDealerDer.Checked = false;

                    rbnSendToExchangeDer.Checked = true;

                    rbnSendToDealerEqt.TabStop = true;
                    rbnSendToDealerDer.TabStop = true;
                    rbnSolicited.TabStop = true;
                    rbnSolicitedDer.TabStop = true;
                    rbnUnSolicitedDer.Checked = true;
                    rbnUnsolicited.Checked = true;
                }
                else
                {
                    btnClearFAD.Enabled = false;
                    btnClearFAD.TabStop = false;
                    btnSubmitFAD.Enabled = false;
                    btnSubmitFAD.TabStop = false;
                    btnDerSubmitFAD.Enabled = false;
                    btnDerSubmitFAD.TabStop = false;
                    btnDerClearFAD.Enabled = false;
                    btnDerClearFAD.TabStop = false;
                    rbnSendToDealerDer.TabStop = true;
                    rbnSendToExchangeDer.TabStop = true;
                }
            }

            // The exchange-route radio buttons are visible only when the dealer may send to
            // exchange. This runs after the action branches, so a button checked above can still
            // end up hidden.
            if (!EltaDorApplication.DealerInfo.IsSendToExchange)
            {
                rbnSendToExchangeEqt.Visible = false;
                rbnSendToExchangeDer.Visible = false;
            }
            else
            {
                rbnSendToExchangeEqt.Visible = true;
                rbnSendToExchangeDer.Visible = true;
            }

            // Called last, after every control state above has been set, with the entry type's
            // name.
            formCustomize(_orderEntryType.ToString(), true);
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Load order matters. The view is built from _data (unless restoring from a workspace)
        /// before binding, key-press registration and participant setup, and starting values are
        /// recorded only after blank fields have been set to "0".
        /// </summary>
        private void OrderEntry_Load(object sender, EventArgs e)
        {
            if (!IsLoadIngFromWorkSpace)
            {
                IntializeView(_action, _buyOrSell, _data);
            }
            OrderControlBinding();
            RegisterTextBoxKeyPress();
            SetFullorPartialParticipant();
            // The POA checkboxes are re-enabled here, which overrides the ViewWithCheck disabling
            // done in the constructor.
            chkPOAOrderDer.Enabled = true;
            chkPOAOrder.Enabled = true;

            // When the ANY checkbox is visible, its state is reloaded from the row. If it ends up
            // unchecked, the equity ratio boxes are disabled, since RatioValidation only runs for
            // ANY orders.
            if (chkIsANYOrder.Visible)
            {
                chkIsANYOrder.Checked = Convert.ToBoolean(((TradingObject)((object[])_data)[0]).GetValue((int)ColumnNames.IsAnyOrder));
            }
            if (!chkIsANYOrder.Checked)
            {
                txtBSERatio.Enabled = false;
                txtNSERatio.Enabled = false;
            }

            // Blank fields are set to "0" and starting values recorded only for these three
            // actions. FromQuote and other actions leave CheckBoxValues empty, so the submit-time
            // modification checks have nothing to compare.
            if (_action.Equals(ActionType.ViewWithCheck) || _action.Equals(ActionType.Modify) || _action.Equals(ActionType.New))
            {
                if (String.IsNullOrEmpty(txtTrigPrice.Text))
                {
                    txtTrigPrice.Text = "0";
                }

                if (String.IsNullOrEmpty(txtDerOrderTrigPrice.Text))
                {
                    txtDerOrderTrigPrice.Text = "0";
                }

                if (String.IsNullOrEmpty(txtDateOrDay.Text))
                {
                    txtDateOrDay.Text = "0";
                }

                if (String.IsNullOrEmpty(txtDerOrderDateOrDay.Text))
                {
                    txtDerOrderDateOrDay.Text = "0";
                }

                if (String.IsNullOrEmpty(txtPrice.Text))
                {
                    txtPrice.Text = "0";
                }

                if (String.IsNullOrEmpty(txtDerOrderPrice.Text))
                {
                    txtDerOrderPrice.Text = "0";
                }

                if (String.IsNullOrEmpty(txtTotalQty.Text))
                {
                    txtTotalQty.Text = "0";
                }

                if (String.IsNullOrEmpty(txtDerOrderTotalQty.Text))
                {
                    txtDerOrderTotalQty.Text = "0";
                }

                if (String.IsNullOrEmpty(txtDisQty.Text))
                {
                    txtDisQty.Text = "0";
                }

                if (String.IsNullOrEmpty(txtDerOrderDisQty.Text))
                {
                    txtDerOrderDisQty.Text = "0";
                }

                if (String.IsNullOrEmpty(txtProtectionPercent.Text))
                {
                    txtProtectionPercent.Text = "0";
                }

                // Cleared first because Hashtable.Add throws on a duplicate key, which would
                // happen if Load recorded the same controls again.
                CheckBoxValues.Clear();

                // Equity records the equity controls, including protection percent; every other
                // entry type records the derivative controls. Example: a derivative price of
                // "105.5" is stored as the double 105.5, while its validity is stored as text such
                // as "DAY".
                if (OrderEntryType.Equals(OrderEntryType.Equity))
                {
                    CheckBoxValues.Add(txtPrice, Convert.ToDouble(txtPrice.Text));
                    CheckBoxValues.Add(txtTotalQty, txtTotalQty.Text);
                    CheckBoxValues.Add(txtDisQty, txtDisQty.Text);
                    CheckBoxValues.Add(txtTrigPrice, Convert.ToDouble(txtTrigPrice.Text));
                    CheckBoxValues.Add(cboValidity, cboValidity.Text);
                    CheckBoxValues.Add(cboOrderType, cboOrderType.Text);
                    CheckBoxValues.Add(txtDateOrDay, txtDateOrDay.Text);
                    CheckBoxValues.Add(txtBSERatio, txtBSERatio.Text);
                    CheckBoxValues.Add(txtProtectionPercent, txtProtectionPercent.Text);
                    CheckBoxValues.Add(txtNSERatio, txtNSERatio.Text);
                    CheckBoxValues.Add(cboCategory, cboCategory.Text);
                }
                else
                {
                    CheckBoxValues.Add(txtDerOrderPrice, Convert.ToDouble(txtDerOrderPrice.Text));
                    CheckBoxValues.Add(txtDerOrderTotalQty, txtDerOrderTotalQty.Text);
                    CheckBoxValues.Add(txtDerOrderDisQty, txtDerOrderDisQty.Text);
                    CheckBoxValues.Add(txtDerOrderTrigPrice, Convert.ToDouble(txtDerOrderTrigPrice.Text));
                    CheckBoxValues.Add(cboDerOrderValidity, cboDerOrderValidity.Text);
                    CheckBoxValues.Add(cboDerOrderType, cboDerOrderType.Text);
                    CheckBoxValues.Add(txtDerOrderDateOrDay, txtDerOrderDateOrDay.Text);
                    CheckBoxValues.Add(txtBSERatioDer, txtBSERatioDer.Text);
                    CheckBoxValues.Add(txtNSERatioDer, txtNSERatioDer.Text);
                    CheckBoxValues.Add(cboDerCategory, cboDerCategory.Text);
                }
            }

            // Focus moves to the quantity box of the current entry type only when the row carries
            // a non-empty QuoteQuantity, so the user can type the quantity at once.
            if (_data != null && !((string)((Dictionary<int, object>)((TradingObject[])_data)[0].Data)[(int)ColumnNames.QuoteQuantity]).Equals(""))
            {
                if (OrderEntryType.Equals(OrderEntryType.Equity))
                {
                    txtTotalQty.Focus();
                    txtTotalQty.Select();
                }
                else if (OrderEntryType.Equals(OrderEntryType.Derivative))
                {
                    txtDerOrderTotalQty.Focus();
                    txtDerOrderTotalQty.Select();
                }
                else if (OrderEntryType.Equals(OrderEntryType.Quantity))
                {
                    txtFastEquityOrderQuantity.Focus();
                    txtFastEquityOrderQuantity.Select();
                }
                else if (OrderEntryType.Equals(OrderEntryType.DerivativeQty))
                {
                    txtFastDerOrderTotalQty.Focus();
                    txtFastDerOrderTotalQty.Select();
                }
            }

            // if Spread contract set it to true.
            if (txtDerOrderInstrumentName.Text.ToUpper().StartsWith("SP"))
            {
                // CommonUtility.isSpread is a shared static flag that is reset on every load, so
                // the most recently loaded form sets its value. Example: an instrument name
                // "spabc" upper-cases to "SPABC" and sets it true.
                CommonUtility.isSpread = true;
            }
            else
            {
                CommonUtility.isSpread = false;
            }

            // Height depends on client type. Client type "E" gets 235 for an order in state "NEW
            // ORDER" (any case) and 175 otherwise; every other client type gets 242.
            if (EltaDorApplication.DealerInfo.ClientType == "E")
            {
                if (_sender.ToUpper().Equals("NEW ORDER"))
                {
                    this.Height = 235;
                }
                else
                {
                    this.Height = 175;
                }
            }
            else
            {
                this.Height = 242;
            }
            // _isLoad is set only at the very end of Load, after all the setup above.
            _isLoad = true;
            // Detaches OrderEntry_KeyDown from the derivative price box; -= does nothing if the
            // handler was never attached.
            txtDerOrderPrice.KeyDown -= new KeyEventHandler(OrderEntry_KeyDown);
        }

        /// <summary>
        /// Submission runs in stages, and each stage can return early. The stages are the
        /// client-type "F" confirm-state checks, the client-type "E" Modify checks, the ANY ratio
        /// check, the no-change check, and finally the submit with optional Ctrl confirmation. The
        /// modification checks all read CheckBoxValues, so they depend on Load having filled it.
        /// </summary>
        private void SubmitButton_Click(object sender, EventArgs e)
        {
            if (EltaDorApplication.DealerInfo.ClientType.Equals("F"))
            {
                // For client type "F", these rules apply only when ModState is
                // "CONFIRMINSTRUCTION" or "CONFIRM". A failing rule shows a message, sets
                // modifyRejected and breaks out of the loop, so only the first violation is
                // reported.
                if (_orderEntryView.GetValue((int)ColumnNames.ModState).Equals("CONFIRMINSTRUCTION") || _orderEntryView.GetValue((int)ColumnNames.ModState).Equals("CONFIRM"))
                {
                    bool modifyRejected = false;
                    foreach (DictionaryEntry entry in CheckBoxValues)
                    {
                        // GTD and GTC may not be swapped for each other; only the equity validity
                        // combo is checked here. Example: a recorded "GTD" with current text "GTC"
                        // is rejected.
                        if (entry.Key.Equals(cboValidity))
                        {
                            if (entry.Value.Equals("GTD"))
                            {
                                if (cboValidity.Text.Equals("GTC"))
                                {
                                    CommonUtility.ShowMessage("Cannot modify GTD Order to GTC.");
                                    modifyRejected = true;
                                    break;
                                }
                            }
                            else if (entry.Value.Equals("GTC"))
                            {
                                if (cboValidity.Text.Equals("GTD"))
                                {
                                    CommonUtility.ShowMessage("Cannot modify GTC Order to GTD.");
                                    modifyRejected = true;
                                    break;
                                }
                            }
                        }
                        // On BSE, a Market Order category may not become Stop Loss, in either the
                        // equity or the derivative category combo.
                        if (_orderEntryView.GetValue((int)ColumnNames.Exchange).ToString().Equals("BSE"))
                        {
                            if (entry.Key.Equals(cboCategory))
                            {
                                if (entry.Value.Equals("MO"))
                                {
                                    if (cboCategory.Text.Equals("SL"))
                                    {
                                        CommonUtility.ShowMessage("Cannot modify Market Order to Stop Loss Order. Modify request rejected");
                                        modifyRejected = true;
                                        break;
                                    }
                                }
                            }
                            else if (entry.Key.Equals(cboDerCategory))
                            {
                                if (entry.Value.Equals("MO"))
                                {
                                    if (cboDerCategory.Text.Equals("SL"))
                                    {
                                        CommonUtility.ShowMessage("Cannot modify Market Order to Stop Loss Order. Modify request rejected");
                                        modifyRejected = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // In CONFIRM state, DAY or IOC orders may not become GTC or GTD. The check
                        // covers whichever validity combo was recorded, reading its current text
                        // through the Control key.
                        if (_orderEntryView.GetValue((int)ColumnNames.ModState).Equals("CONFIRM"))
                        {
                            if (entry.Key.Equals(cboValidity) || entry.Key.Equals(cboDerOrderValidity))
                            {
                                string validity = ((Control)entry.Key).Text;
                                if (entry.Value.Equals("DAY"))
                                {
                                    if (validity.Equals("GTC"))
                                    {
                                        CommonUtility.ShowMessage("Cannot modify DAY Order to GTC.");
                                        modifyRejected = true;
                                        break;
                                    }
                                    else if (validity.Equals("GTD"))
                                    {
                                        CommonUtility.ShowMessage("Cannot modify DAY Order to GTD.");
                                        modifyRejected = true;
                                        break;
                                    }
                                }
                                else if (entry.Value.Equals("IOC"))
                                {
                                    if (validity.Equals("GTC"))
                                    {
                                        CommonUtility.ShowMessage("Cannot modify IOC Order to GTC.");
                                        modifyRejected = true;
                                        break;
                                    }
                                    if (validity.Equals("GTD"))
                                    {
                                        CommonUtility.ShowMessage("Cannot modify IOC Order to GTD.");
                                        modifyRejected = true;
                                        break;
                                    }
                                }

                            }
                        }
                        // In CONFIRMINSTRUCTION state the GTD/GTC swap rule for the equity
                        // validity is applied here as well.
                        if (_orderEntryView.GetValue((int)ColumnNames.ModState).Equals("CONFIRMINSTRUCTION"))
                        {
                            if (entry.Key.Equals(cboValidity))
                            {
                                if (entry.Value.Equals("GTD"))
                                {
                                    if (cboValidity.Text.Equals("GTC"))
                                    {
                                        CommonUtility.ShowMessage("Cannot modify GTD Order to GTC.");
                                        modifyRejected = true;
                                        break;
                                    }
                                }
                                else if (entry.Value.Equals("GTC"))
                                {
                                    if (cboValidity.Text.Equals("GTD"))
                                    {
                                        CommonUtility.ShowMessage("Cannot modify GTC Order to GTD.");
                                        modifyRejected = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Stops after the first rejected rule, so nothing is submitted.
                    if (modifyRejected)
                    {
                        return;
                    }
                }
            }


            // Client type "E" applies the DAY/IOC-to-GTC/GTD rule when ModState equals the text of
            // ActionType.Modify, returning directly on the first violation. Example: a recorded
            // "IOC" with current text "GTD" shows a message and stops.
            if (EltaDorApplication.DealerInfo.ClientType.Equals("E") && _orderEntryView.GetValue((int)ColumnNames.ModState).ToString().Equals(ActionType.Modify.ToString()))
            {
                foreach (DictionaryEntry entry in CheckBoxValues)
                {
                    if (entry.Key.Equals(cboValidity) || entry.Key.Equals(cboDerOrderValidity))
                    {
                        string validity = ((Control)entry.Key).Text;
                        if (entry.Value.Equals("DAY"))
                        {
                            if (validity.Equals("GTC"))
                            {
                                CommonUtility.ShowMessage("Cannot modify DAY Order to GTC.");
                                return;
                            }
                            else if (validity.Equals("GTD"))
                            {
                                CommonUtility.ShowMessage("Cannot modify DAY Order to GTD.");
                                return;
                            }
                        }
                        else if (entry.Value.Equals("IOC"))
                        {
                            if (validity.Equals("GTC"))
                            {
                                CommonUtility.ShowMessage("Cannot modify IOC Order to GTC.");
                                return;
                            }
                            else if (validity.Equals("GTD"))
                            {
                                CommonUtility.ShowMessage("Cannot modify IOC Order to GTD.");
                                return;
                            }
                        }
                    }
                }
            }

            // RatioValidation returns true when it has shown a ratio error, so true here stops the
            // submit.
            if (chkIsANYOrder.Checked)
            {
                if (RatioValidation())
                {
                    return;
                }
            }

            // For Modify and ViewWithCheck, NoModificationDone decides whether anything changed.
            // _isvalidPrice is set to true first, and the "No value is modified" message appears
            // only if it is still true after that call; otherwise the return is silent.
            if (_orderEntryView.GetValue((int)ColumnNames.ModState).ToString().Equals(ActionType.Modify.ToString()) || _orderEntryView.GetValue((int)ColumnNames.ModState).ToString().Equals(ActionType.ViewWithCheck.ToString()))
            {
                _isvalidPrice = true;
                if (NoModificationDone())
                {
                    if (_isvalidPrice == true)
                        CommonUtility.ShowMessage("No value is modified");
                    return;
                }
            }

            {
                // Whether a confirming Ctrl click is needed comes from the preferences for each
                // exchange. An exchange text that matches none of the four list entries keeps the
                // default of true.
                bool isNeedCtrlKey = true;

                if (cboExchange.Text.Equals(ExchangeList.NSECM.ToString()))
                {
                    isNeedCtrlKey = PreferencesController.IsCtrlCaptionRequired_ForNSEEQ;
                }
                else if (cboExchange.Text.Equals(ExchangeList.NSEFO.ToString()))
                {
                    isNeedCtrlKey = PreferencesController.IsCtrlCaptionRequired_ForNSEFO;
                }
                else if (cboExchange.Text.Equals(ExchangeList.BSECM.ToString()))
                {
                    isNeedCtrlKey = PreferencesController.IsCtrlCaptionRequired_ForBSEEQ;
                }
                else if (cboExchange.Text.Equals(ExchangeList.BSEFO.ToString()))
                {
                    isNeedCtrlKey = PreferencesController.IsCtrlCaptionRequired_ForBSEFO;
                }

                // Two-step submit. The first click relabels the button "Ctrl" if IsValid and the
                // view rules pass; the next click sees that caption and submits. Here client type
                // "E" always closes after submitting, while "F" closes only for ViewWithCheck.
                if (isNeedCtrlKey)
                {
                    // On the confirming click only IsValid is checked again; the view rules ran
                    // when the caption was set.
                    if (((Button)sender).Text == "Ctrl" && IsValid())
                    {
                        SubMitOrder();
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("E") || (EltaDorApplication.DealerInfo.ClientType.Equals("F") && _action.Equals(ActionType.ViewWithCheck)))
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        ((Button)sender).Focus();
                        if (IsValid() && _orderEntryView.RunRulesSuccessFully())
                        {
                            ((Button)sender).Text = "Ctrl";
                        }
                    }
                }
                else
                {
                    ((Button)sender).Focus();
                    // Without confirmation, a single click submits when IsValid and the view rules
                    // both pass. Example: client "E" with action New submits and closes, while
                    // client "F" with action New submits and leaves the form open.
                    if (IsValid() && _orderEntryView.RunRulesSuccessFully())
                    {
                        SubMitOrder();
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("F") && _action.Equals(ActionType.ViewWithCheck))
                        {
                            this.Close();
                        }
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("E") && _action.Equals(ActionType.ViewWithCheck))
                        {
                            this.Close();
                        }
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("E") && _action.Equals(ActionType.Modify))
                        {
                            this.Close();
                        }
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("E") && _action.Equals(ActionType.New))
                        {
                            this.Close();
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns true, after showing a message, when the ANY-order NSE:BSE ratio is unacceptable;
        /// false lets the submit continue. It returns false with no checks unless the ANY box is
        /// checked and either the exchange or the dealer route is selected.
        /// </summary>
        private bool RatioValidation()
        {
            bool isvaild = false;
            // Exchange route: both ratios blank is an error, and two filled ratios must sum to
            // exactly 100. If only one is filled, the other is set to "0", so the filled one must
            // be 100. Example: NSE 60 with BSE blank becomes BSE "0" and a sum of 60, which is
            // rejected; NSE 60 with BSE 40 passes.
            if (chkIsANYOrder.Checked && rbnSendToExchangeEqt.Checked)
            {
                if (String.IsNullOrEmpty(txtNSERatio.Text) && String.IsNullOrEmpty(txtBSERatio.Text))
                {
                    CommonUtility.ShowMessage("Please Assign Ratio(NSE:BSE) for ANY Order to Exchange!");
                    isvaild = true;
                }
                else if (!String.IsNullOrEmpty(txtNSERatio.Text) && !String.IsNullOrEmpty(txtBSERatio.Text))
                {
                    // Convert.ToInt32 throws a FormatException on non-numeric text, and nothing in
                    // this method catches it.
                    int NseRatio = Convert.ToInt32(txtNSERatio.Text);
                    int BSERatio = Convert.ToInt32(txtBSERatio.Text);
                    if ((NseRatio + BSERatio) != 100)
                    {
                        CommonUtility.ShowMessage("(BSE+NSE)Ratio should always = 100");
                        isvaild = true;
                    }

                }
                else if (!String.IsNullOrEmpty(txtNSERatio.Text))
                {
                    txtBSERatio.Text = "0";
                    int NseRatio = Convert.ToInt32(txtNSERatio.Text);
                    int BSERatio = Convert.ToInt32(txtBSERatio.Text);
                    if ((NseRatio + BSERatio) != 100)
                    {
                        CommonUtility.ShowMessage("(BSE+NSE)Ratio should always = 100");
                        isvaild = true;
                    }
                }
                else if (!String.IsNullOrEmpty(txtBSERatio.Text))
                {
                    txtNSERatio.Text = "0";
                    int NseRatio = Convert.ToInt32(txtNSERatio.Text);
                    int BSERatio = Convert.ToInt32(txtBSERatio.Text);
                    if ((NseRatio + BSERatio) != 100)
                    {
                        CommonUtility.ShowMessage("(BSE+NSE)Ratio should always = 100");
                        isvaild = true;
                    }
                }
            }
            else if (chkIsANYOrder.Checked && rbnSendToDealerEqt.Checked)
            {
                // Dealer route differs from exchange: both ratios blank passes, and 0 and 0 also
                // pass with no message. Otherwise the same sum-to-100 rule applies, including
                // setting the blank side to "0". Example: NSE 30 with BSE 30 is rejected.
                if (!String.IsNullOrEmpty(txtNSERatio.Text) && !String.IsNullOrEmpty(txtBSERatio.Text))
                {
                    int NseRatio = Convert.ToInt32(txtNSERatio.Text);
                    int BSERatio = Convert.ToInt32(txtBSERatio.Text);
                    if ((NseRatio == 0 && BSERatio == 0))
                    {
                        isvaild = false;
                    }
                    else if ((NseRatio + BSERatio) != 100)
                    {
                        CommonUtility.ShowMessage("(BSE+NSE)Ratio should always = 100");
                        isvaild = true;
                    }

                }
                else if (!String.IsNullOrEmpty(txtNSERatio.Text))
                {
                    txtBSERatio.Text = "0";
                    int NseRatio = Convert.ToInt32(txtNSERatio.Text);
                    int BSERatio = Convert.ToInt32(txtBSERatio.Text);
                    if ((NseRatio + BSERatio) != 100)
                    {
                        CommonUtility.ShowMessage("(BSE+NSE)Ratio should always = 100");
                        isvaild = true;
                    }
                }
                else if (!String.IsNullOrEmpty(txtBSERatio.Text))
                {
                    txtNSERatio.Text = "0";
                    int NseRatio = Convert.ToInt32(txtNSERatio.Text);
                    int BSERatio = Convert.ToInt32(txtBSERatio.Text);
                    if ((NseRatio + BSERatio) != 100)
                    {
                        CommonUtility.ShowMessage("(BSE+NSE)Ratio should always = 100");
                        isvaild = true;
                    }
                }
            }

            // isvaild is true only when one of the branches above reported a ratio problem.
            if (isvaild)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
