/*
 * Runs a delivery-intention order entry dialog. The two-argument constructor creates a
 * DataEntryView and binds each input control to a field id, so the view reads and writes order
 * values through those controls. Submitting takes two steps. The first click sets BUY or SELL,
 * checks the client's net position for the scrip and runs the view's rules; if these pass, the
 * button text becomes "Ctrl", and a second click or a Ctrl key press submits. Leaving the button
 * sends it back to the first step, and the workspace methods save and restore the window's
 * position and size.
 */
#region "NameSpaces"

using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Drawing;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using EltaDor.DAL;
using EltaDor.UI.Utility;

#endregion

namespace EltaDor.UI.Forms.View
{
    public partial class DeliveryIntentionOrderForm : BaseForm, ITradeForm, ISecurityToolbar, EltaDor.UI.Utility.IWorkspace
    {
        #region "Class view variable"

        /// <summary>
        /// Created only by the two-argument constructor; the parameterless constructor leaves it
        /// null.
        /// </summary>
        private DataEntryView _deliveryIntentionView;
        /// <summary>
        /// Prefix for the error codes passed to ErrorLogger; each handler appends its own digit.
        /// </summary>
        private string strMessageString = "Forms.View.DPHoldingReport.";

        #endregion

        #region "Constructor"
        public DeliveryIntentionOrderForm()
        {
            InitializeComponent();
        }

        public DeliveryIntentionOrderForm(EltaDor.Utility.Enums.Action action, object data)
        {
            InitializeComponent();
            // The view starts with buy/sell type B and order type DI; the real side is taken from
            // the radio buttons at click time.
            _deliveryIntentionView = new DataEntryView(this, action, BuyOrSellType.B, TradeOrderType.DI, data);
            // Runs only after the view exists, because every binding call goes through it.
            OrderControlBinding();
        }
        #endregion

        #region Events

        private void DeliveryIntentionOrderForm_Load(object sender, EventArgs e)
        {
            // Quantity key handling is attached here rather than in the designer. The view's
            // handler is added only when a view was created.
            txtTotalQty.KeyPress += CommonUtility.numericTextBox_KeyPress;

            if (_deliveryIntentionView != null)
            {
                txtTotalQty.KeyDown += _deliveryIntentionView.QunatityTextBox_KeyDown;
            }

            ApplyTheam(this.Name, Application.OpenForms);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                _deliveryIntentionView.Clear();
            }
            catch (Exception ex)
            {
                // Log the error message
                ErrorLogger.HandleError("btnClear_Click", ex, strMessageString + "1");
            }
        }
        #endregion

        private void btnDeliveryIntention_Click(object sender, EventArgs e)
        {
            try
            {
                // The button text holds the submit state: "Ctrl" means the checks have passed and
                // this click submits, after which the text goes back.
                if (((Button)sender).Text == "Ctrl")
                {
                    _deliveryIntentionView.SubmitOrder();
                    ((Button)sender).Text = "Delivery Intention";
                }
                else
                {
                    ((Button)sender).Focus();
                    // The side is written into the view on each first-step click, so a change of
                    // radio button after an earlier attempt takes effect.
                    if (rdbSell.Checked == true)
                    {
                        _deliveryIntentionView.SetValue((int)DASFieldID.BuyOrSellType, "SELL");
                    }
                    else
                    {
                        _deliveryIntentionView.SetValue((int)DASFieldID.BuyOrSellType, "BUY");
                    }

                    // The position check comes first, so the rules run only when the client has a
                    // non-zero net position in the scrip.
                    if (!CheckBuyPosition())
                    {
                        CommonUtility.ShowMessage("No Buy position for the selected scrip", "EltaDor", MessageBoxButtons.OK);
                    }
                    else if (_deliveryIntentionView.RunRulesSuccessFully())
                    {
                        ((Button)sender).Text = "Ctrl";
                    }
                }
            }
            catch (Exception ex)
            {
                // Log the error message
                ErrorLogger.HandleError("btnDeliveryIntention_Click", ex, strMessageString + "2");
            }
        }


        /// <summary>
        /// Saves only the window geometry, under the keys that LoadWorkspaceDetails reads.
        /// </summary>
        public System.Collections.Hashtable SaveWorkspaceDetails()
        {
            Hashtable configHashTable = new Hashtable();
            configHashTable.Add("Top", this.Top);
            configHashTable.Add("Left", this.Left);
            configHashTable.Add("Width", this.Size.Width);
            configHashTable.Add("Height", this.Size.Height);
            return configHashTable;
        }
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The form is attached and shown first, then each saved value is applied only if its
            // key is present. Width and height are applied only as a pair, so a table holding just
            // one of them leaves the size unchanged.
            this.MdiParent = mainFormInstance;
            this.Show();

            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
            {
                Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
            }
        }

        #region "Private Functions"

        private void OrderControlBinding()
        {
            _deliveryIntentionView.SetControls((int)DASFieldID.ExchangeID, cboExchange, "EXCHANGE");
            _deliveryIntentionView.SetControls((int)DASFieldID.ExecutionType, cboExType, "EXTYPE");
            _deliveryIntentionView.SetControls((int)DASFieldID.ContractExpirationDate, cboExpDate, "EXPIRYDATE");
            _deliveryIntentionView.SetControls((int)DASFieldID.TemplateCategory, txtInstrumentType);
            _deliveryIntentionView.SetControls((int)DASFieldID.TradingAccountName, cboTradingAccount, "TRADINGACCOUNTS");
            _deliveryIntentionView.SetControls((int)DASFieldID.Product, txtSymbol);
            _deliveryIntentionView.SetControls((int)DASFieldID.OrderQuantity, txtTotalQty);
            _deliveryIntentionView.SetControls((int)DASFieldID.ProCli, cboComOrderProCli, "PROCLI");
            _deliveryIntentionView.SetControls((int)DASFieldID.ClientCode, txtClientCode);
            _deliveryIntentionView.SetControls((int)DASFieldID.ErrorMessage, toolStripOrderStatusLabel);

            // Called after every field is bound to its control.
            _deliveryIntentionView.Refresh();
        }
        /// <summary>
        /// Adds up BuyQty and SellQty over all rows for the exchange, scrip code and client, and
        /// returns true for any non-zero difference. For example, buy 100 and sell 40 gives 60, so
        /// true; buy 50 and sell 50 gives false. An empty symbol, no rows, or an exception (shown
        /// to the user) gives false.
        /// </summary>
        bool CheckBuyPosition()
        {
            int buy = 0;
            int sell = 0;
            try
            {
                NetPositionDAL dalNetPosition = new NetPositionDAL();
                if (!txtSymbol.Text.Equals(""))
                {
                    DateTime expiry = Convert.ToDateTime(_deliveryIntentionView.GetValue((int)DASFieldID.ContractExpirationDate));
                    DataSet dsNetPosition = dalNetPosition.GetNetPositionDetails((_deliveryIntentionView.GetValue((int)DASFieldID.ExchangeID)).ToString(), (_deliveryIntentionView.GetValue((int)DASFieldID.ScripCode)).ToString(), (_deliveryIntentionView.GetValue((int)DASFieldID.ClientCode)).ToString());

                    // The DataSet must hold at least one table, because Tables[0] is read before
                    // the row count is checked.
                    if (dsNetPosition != null && dsNetPosition.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dsNetPosition.Tables[0].Rows.Count; i++)
                        {
                            buy += Convert.ToInt32(dsNetPosition.Tables[0].Rows[i]["BuyQty"].ToString());
                            sell += Convert.ToInt32(dsNetPosition.Tables[0].Rows[i]["SellQty"].ToString());
                        }
                    }

                    if (buy - sell != 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
            return false;
        }
        #endregion

        #region ITradeForm Members

        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            _deliveryIntentionView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
        }

        public void SetDataToForm(BuyOrSellType buyOrSell, object data, EltaDor.Utility.Enums.Action action, string sender)
        {

        }

        #endregion

        private void btnDeliveryIntention_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Ctrl while the button is in the "Ctrl" state submits in the same way as a
            // second click.
            if (e.KeyCode == Keys.ControlKey)
            {
                if (((Button)sender).Text == "Ctrl")
                {
                    btnDeliveryIntention_Click(sender, new EventArgs());
                }
            }
        }

        private void btnDeliveryIntention_Leave(object sender, EventArgs e)
        {
            // Leaving the button cancels the pending submit, so the position check and the rules
            // must pass again before the order can be sent.
            if (((Button)sender).Text == "Ctrl")
            {
                ((Button)sender).Text = "Delivery Intention";
            }

        }


    }
}
