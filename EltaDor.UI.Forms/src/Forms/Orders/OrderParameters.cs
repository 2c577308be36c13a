using System;
using System.Windows.Forms;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Dialog that edits the order parameters of an order form's view: trigger price, limit rate,
    /// product, order category and the special flag (MPT for margin plus orders). OK writes the
    /// edited values into the view, which the order form then takes back through <see cref="view"/>.
    /// </summary>
    public partial class OrderParameters : Form
    {
        /// <summary>
        /// Order parameters by the column definition ID of the TradingObject field each one is.
        /// </summary>
        public enum OrderParameterID
        {
            LimitRate = TradingObject.COLUMNDEFID_TRADE_PRICE,
            TriggerPrice = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE,
            ProClient = TradingObject.COLUMNDEFID_TRADE_PRODUCTTYPE,
            OrderSubType = TradingObject.COLUMNDEFID_ORDERCATEGORY,
            SpecialFlagType = TradingObject.COLUMNDEFID_TRADE_DELIVERYFLAG
        }

        /// <summary>
        /// The view the parameters are read from and written to.
        /// </summary>
        public DataEntryView view;

        public OrderParameters(DataEntryView orderEntryView)
        {
            InitializeComponent();
            view = orderEntryView;
        }

        private void OrderParameters_Load(object sender, EventArgs e)
        {
            txtLimitRate.Text = Convert.ToString(view.GetValue((int)OrderParameterID.LimitRate));
            txtTriggerPrice.Text = Convert.ToString(view.GetValue((int)OrderParameterID.TriggerPrice));
            txtProduct.Text = Convert.ToString(view.GetValue((int)OrderParameterID.ProClient));
            txtOrderSubType.Text = Convert.ToString(view.GetValue((int)OrderParameterID.OrderSubType));
            txtSpecialFlag.Text = Convert.ToString(view.GetValue((int)OrderParameterID.SpecialFlagType));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            view.SetkeyValuetradingObject((int)OrderParameterID.LimitRate, txtLimitRate.Text.Trim());
            view.SetkeyValuetradingObject((int)OrderParameterID.TriggerPrice, txtTriggerPrice.Text.Trim());
            view.SetkeyValuetradingObject((int)OrderParameterID.ProClient, txtProduct.Text.Trim());
            view.SetkeyValuetradingObject((int)OrderParameterID.OrderSubType, txtOrderSubType.Text.Trim());
            view.SetkeyValuetradingObject((int)OrderParameterID.SpecialFlagType, txtSpecialFlag.Text.Trim());
            DialogResult = DialogResult.OK;
        }
    }
}
