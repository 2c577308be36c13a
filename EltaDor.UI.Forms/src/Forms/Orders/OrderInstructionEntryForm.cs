/*
 * Wires the order-instruction controls to a DataEntryView, which owns the entry logic. The
 * constructor's order matters: InitializeComponent creates the controls, InitializeView builds the
 * view and binds each control under a FormControls id, and RegisterControlEvent then attaches
 * input filters. Some of those filters are methods of the view, so the view must already exist.
 * Load sets the title and runs ControlsVisible. Shown moves focus by exchange. Submit and AddScrip
 * pass straight through to the view.
 */
#region Using

using System;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Views;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;
using BuyOrSellType = EltaDor.Utility.Enums.BuyOrSellType;
using TradeOrderType = EltaDor.Utility.Enums.TradeOrderType;
using EltaDor.Framework;
using EltaDor.UI.CustomControls;
using FormControls = EltaDor.Framework.Enums.Controls;

#endregion Using

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderInstructionEntryForm : BaseForm, ISecurityToolbar, ITradeForm
    {
        #region Private Members
        /// <summary>
        /// Passed to InitializeView and compared in ControlsVisible against the name of
        /// Commands.mbtnRevise.
        /// </summary>
        private readonly string _ViewName = "OrderInstructionView";
        /// <summary>
        /// Starts empty so the constructor's append leaves exactly "Order Instruction Form", which
        /// Load copies into the title bar.
        /// </summary>
        private string _frmName = string.Empty;
        /// <summary>
        /// Null until InitializeView runs. Every bound control, the submit button and AddScrip go
        /// through this single view.
        /// </summary>
        private DataEntryView _orderInstructionDataEntryView;
        #endregion
        #region Constructor
        public OrderInstructionEntryForm()
            : base()
        {
            // Must run first: ControlsBinding and RegisterControlEvent pass the control fields,
            // which are null until this call creates them.
            InitializeComponent();
            _ViewName = "OrderInstructionView";
            _frmName += "Order Instruction Form";
            // Null data means the view starts with no preloaded order.
            InitializeView(null, _ViewName);
            // Must come after InitializeView. The KeyDown handlers are methods of the view, and
            // taking them from a null reference would throw.
            RegisterControlEvent();

        }
        #endregion

        #region Form Events
        private void OrderInstructionForm_Load(object sender, EventArgs e)
        {
            this.Text = _frmName;
            // An empty action skips the Modify branch, so the designer's enabled states stay as
            // they are.
            ControlsVisible("");
        }

        private void OrderInstructionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        private void OrderInstructionForm_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the segment combo already holds the text set during
            // binding when focus is chosen.
            SetFocusToControl();
        }

        #endregion

        #region Button Events
        /// <summary>
        /// Event called when the submit button is pressed
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Validation and sending are left entirely to the view. The form adds no checks of its
            // own.
            _orderInstructionDataEntryView.SubmitOrder();
            
        }

        #endregion
        #region Public Methods
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // Forwards the scrip details to the view unchanged.
            _orderInstructionDataEntryView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initialize the active form view
        /// </summary>
        private void InitializeView(object data, string viewName)
        {
            // The view is always created for a new buy instruction. Buy or sell can still be
            // chosen later through the bound cboBuySell.
            _orderInstructionDataEntryView = new DataEntryView(this,EltaDor.Utility.Enums.Action.New, 
                                                EltaDor.Utility.Enums.BuyOrSellType.Buy,EltaDor.Utility.Enums.TradeOrderType.OrderInstruction, data);
            ControlsBinding();
        }

        /// <summary>
        /// Bind the controls
        /// </summary>
        private void ControlsBinding()
        {
            // Combo boxes are registered with a third string key, while text boxes are registered
            // without one. Each control is tied to the view by its FormControls id, which SetFocus
            // and SetValue use later.
            _orderInstructionDataEntryView.SetControls((int)FormControls.MarketSegment, cboMarketSegment, "EXCHANGE");
            _orderInstructionDataEntryView.SetControls((int)FormControls.InstrumentName, txtInstrName);
            _orderInstructionDataEntryView.SetControls((int)FormControls.Code, txtCode);
            _orderInstructionDataEntryView.SetControls((int)FormControls.Symbol, txtSymbol);
            _orderInstructionDataEntryView.SetControls((int)FormControls.Series, txtSeries);
            _orderInstructionDataEntryView.SetControls((int)FormControls.ExpiryDate, cboExpiryDate, "EXPIRYDATE");
            _orderInstructionDataEntryView.SetControls((int)FormControls.StrikePrice, cboStrikePrice, "STRIKEPRICE");
            _orderInstructionDataEntryView.SetControls((int)FormControls.OptionType, cboOptType, "OPTIONTYPE");
            _orderInstructionDataEntryView.SetControls((int)FormControls.MarginDelivery, cboMarginDelivery, "TRADINGACCOUNTS");
            _orderInstructionDataEntryView.SetControls((int)FormControls.BuySell, cboBuySell, "BUYSELLTYPES");
            _orderInstructionDataEntryView.SetControls((int)FormControls.OrdType, cboOrderType, "MARKETSEGEMENTLIST");
            _orderInstructionDataEntryView.SetControls((int)FormControls.TotalQty, txtTotalQty);
            _orderInstructionDataEntryView.SetControls((int)FormControls.Price, txtPrice);
            _orderInstructionDataEntryView.SetControls((int)FormControls.ProClient, cboProCli, "PROCLI");
            _orderInstructionDataEntryView.SetControls((int)FormControls.SubBroker, txtSubBroker);
            _orderInstructionDataEntryView.SetControls((int)FormControls.Client, txtClient);            
            _orderInstructionDataEntryView.SetControls((int)FormControls.OrderOpenClose, cboOC, "ORDEROPENCLOSE");
            _orderInstructionDataEntryView.SetControls((int)FormControls.CoverOrUncover, cboCU, "COVEREDUNCOVERED");
            _orderInstructionDataEntryView.SetControls((int)FormControls.Discloseqty, txtDis);
            _orderInstructionDataEntryView.SetControls((int)FormControls.TriggerPrice, txtTriggerPrice);
            _orderInstructionDataEntryView.SetControls((int)FormControls.MFAON, cboMFAon, "MFAON");
            _orderInstructionDataEntryView.SetControls((int)FormControls.MF, txtMFQty);
            _orderInstructionDataEntryView.SetControls((int)FormControls.ProductType, cboValidity, "PRODUCTTTYPES");
            _orderInstructionDataEntryView.SetControls((int)FormControls.ValidityDate, txtDate);
            _orderInstructionDataEntryView.SetControls((int)FormControls.Auc, txtAucNo);
            _orderInstructionDataEntryView.SetControls((int)FormControls.Sdays, txtSDays);
            _orderInstructionDataEntryView.SetControls((int)FormControls.DeliveryType, cboDelvType, "DELIVERYTYPES");

            _orderInstructionDataEntryView.SetControls((int)FormControls.OrderCategory, cboCategory, "ORDERCATEGORY");
            _orderInstructionDataEntryView.SetControls((int)FormControls.OrderType, cboType, "ORDERTYPELIST");

            // Runs only after every control has been registered, so the refresh covers the full
            // set.
            _orderInstructionDataEntryView.Refresh();            
            // With no preferred exchange the list shows its first segment, which the instruction takes
            // until the user chooses another.
            _orderInstructionDataEntryView.SetValue((int)FormControls.MarketSegment, cboMarketSegment.Text);
        }

        private void RegisterControlEvent()
        {
            // Digits-only key filter from CommonUtility. Price and trigger price use
            // PriceTextBox_KeyPress instead.
            txtCode.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtTotalQty.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtDate.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtPrice.KeyPress += CommonUtility.PriceTextBox_KeyPress;
            txtTriggerPrice.KeyPress += CommonUtility.PriceTextBox_KeyPress;
            txtAucNo.KeyPress += CommonUtility.numericTextBox_KeyPress;
            // Only txtAucNo and txtSDays also check pasted text on MouseUp. The other numeric
            // boxes filter keystrokes only.
            txtAucNo.MouseUp += CommonUtility.NumericTextPasteValidation_MouseUp;
            txtDis.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtMFQty.KeyPress += CommonUtility.numericTextBox_KeyPress;
            // These KeyDown handlers belong to the view, not CommonUtility, which is why the view
            // must exist before this method runs.
            txtPrice.KeyDown += _orderInstructionDataEntryView.PriceTextBox_KeyDown;
            txtTriggerPrice.KeyDown += _orderInstructionDataEntryView.PriceTextBox_KeyDown;
            txtTotalQty.KeyDown += _orderInstructionDataEntryView.QunatityTextBox_KeyDown;
            txtDis.KeyDown += _orderInstructionDataEntryView.QunatityTextBox_KeyDown;
            txtSDays.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtSDays.MouseUp += CommonUtility.NumericTextPasteValidation_MouseUp;
            // The designer does not wire Click on btnSubmit, so this is its only subscription.
            // Without it, Submit would do nothing.
            btnSubmit.Click += btnSubmit_Click;             

        }

        private void ControlsVisible(string action)
        {
            // Compares _ViewName, which the constructor sets to "OrderInstructionView", with the
            // revise command's name. The branch runs only when the two differ.
            if (!_ViewName.Equals(Commands.mbtnRevise.ToString()))
            {
                // With "Modify", five fields are enabled: order type, disclosed quantity, total
                // quantity, price and validity. Any other action string leaves them unchanged.
                if (action == "Modify")
                {
                    cboOrderType.Enabled = true;
                    txtDis.Enabled = true;
                    txtTotalQty.Enabled = true;
                    txtPrice.Enabled = true;
                    cboValidity.Enabled = true;
                }
            }
            
        }

        /// <summary>
        /// set the focus to the prticulat control based on the exchange
        /// </summary>
        private void SetFocusToControl()
        {
            // Uses the displayed text and compares it case-sensitively with the enum names. For
            // example, "NSE" focuses Code, "BSE" focuses Symbol, and "NFO" or "CDX" focuses
            // InstrumentName. Any other text, including an empty one, leaves focus where it is.
            string currentExchange = cboMarketSegment.Text;

            if (ExchangeList.NSE.ToString().Equals(currentExchange))
            {
                _orderInstructionDataEntryView.SetFocus((int)FormControls.Code);
            }
            else if (ExchangeList.BSE.ToString().Equals(currentExchange))
            {
                _orderInstructionDataEntryView.SetFocus((int)FormControls.Symbol);
            }
            else if (ExchangeList.NFO.ToString().Equals(currentExchange)
                || ExchangeList.CDX.ToString().Equals(currentExchange))
            {
                _orderInstructionDataEntryView.SetFocus((int)FormControls.InstrumentName);
            }
        }


        #endregion

        #region Public Methods for Tabs

        public void SetDataToForm(EltaDor.Utility.Enums.BuyOrSellType buyOrSell, object data)
        {

        }

        public void SetDataToForm(EltaDor.Utility.Enums.BuyOrSellType buyOrSell, object data, EltaDor.Utility.Enums.Action action, string sender)
        {
        }

        #endregion
    }
}
