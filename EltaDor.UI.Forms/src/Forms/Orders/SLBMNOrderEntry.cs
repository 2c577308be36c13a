/*
 * Declares the controls and per-instance state of a Windows Forms order-entry form that implements
 * the security toolbar, customize and workspace interfaces. The fields hold the form's controls,
 * its context menus and tooltips, and several flags, values, a timer and a data view. The fields
 * are not shared between instances. Dispose releases the component container before passing
 * control to BaseForm, so any cleanup added here must come before the base call.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework.Views;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;
using System.Timers;


namespace EltaDor.UI.Forms.Orders
{
    public partial class SLBMNOrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region Declarations

        /// <summary>
        /// Container for components that need disposal. Dispose checks it for null, so it may never
        /// have been created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolTip whatisthistip;
        private ToolTip FastOrder;
        private ToolStripMenuItem whatIsToolStripMenuItem;
        private ToolStripMenuItem submitOrderToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem titleBarToolStripMenuItem1;
        private ToolStripMenuItem customizeToolStripMenuItem;
        private ContextMenuStrip cxtMenuFastOrder;
        private ToolStripMenuItem titleBarToolStripMenuItem2;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        private ToolStripMenuItem labelOnToolStripMenuItem;
        private ToolStripMenuItem customizeToolStripMenuItem1;
        private ContextMenuStrip cxtMenuOrder;
        private ToolStripMenuItem OutInsideOrderForm;
        private RichTextBox toolStripOrderStatusLabel;
        private Panel EquityOrderEntryPanel;
        private CheckBox chkCutOffAllowed;
        private Button btnMarginReq;
        private Label label1;
        private Label lblPriceFactor;
        private Label lblMinQty;
        private Label lblInstName;
        private TextBox txtInstName;
        private CheckBox chkProfitPrice;
        private Label lblProductType;
        private ComboBox cboProductType;
        private ComboBox cboCpBroker;
        private Label label3;
        private ComboBox cboType;
        private Label lblCategory;
        private ComboBox cboCategory;
        private Label lblDelvType;
        private Label lblDisQty;
        private Label lblPro;
        private TextBox txtPrice;
        private Label lblCpBroker;
        private Label lblTrigPrice;
        private Label lblValidity;
        private Label lblUserRemarks;
        private TextBox txtUserRemarks;
        private Button btnSubmit;
        private TextBox txtDisQty;
        private Button btnClear;
        private ComboBox cboValidity;
        private TextBox txtCpBroker;
        private ComboBox cboDelvType;
        private TextBox txtTrigPrice;
        private Label lblTotalQty;
        private Label lblClient;
        private Label lblCode;
        private Label lblSymbol;
        private Label lblPrice;
        private Label lblSeries;
        private ComboBox cboExchange;
        private TextBox txtCode;
        private TextBox txtClient;
        private Label lblOrderBuySell;
        private ComboBox cboProCli;
        private TextBox txtTotalQty;
        private TextBox txtSeries;
        private TextBox txtSymbol;
        private ComboBox cboOrderType;
        private Label lblMpLoPrice;
        private TextBox txtMpLoPrice;
        private Label lblAucNo;
        private TextBox txtAucNo;
        private Label lblOrderDateOrDay;
        private DateTimePicker dtpOrderDateOrDay;
        private Label lbldpr;
        private Label lblDayHighLow;
        private GroupBox grpTrailingSL;
        private CheckBox chkTrailingSL;
        private Label lblLTPUPDown;
        private Label lblIndicator;
        private TextBox txtModifyTriggerPrice;
        private Label lblTriggerPrice;
        private TextBox txtLTPChange;
        private Label lblLTPChange;
        private TextBox txt1stOrderPrice;
        private Label lblIstOrderPrice;
        private Label lblSmartStopLoss;
        private Label lblMarket;
        private RadioButton rdbNSE;
        private RadioButton rdbBSE;
        private Label lblNSE;
        private Label lblBSE;
        private Panel pnlCombinedPrice;
        private RadioButton rdbOFSNSE;
        private Label lblOFSNSE;
        /// <summary>
        /// Written with its full name because the static import of Enums brings in this nested
        /// Action, while System also has an Action type, so the short name would be ambiguous.
        /// </summary>
        private EltaDor.Utility.Enums.Action _action;
        private ComboBox cboEquityExch;
        private BuyOrSellType _buyOrSell;
        private object _data;
        /// <summary>
        /// Starts as false, so a new form does not count as being loaded from a workspace until
        /// something sets this flag.
        /// </summary>
        private bool _isLoadIngFromWorkSpace = false;
        private bool _isToolTipClicked = false;
        private string _sender;
        private OrderEntryType _orderEntryType;
        /// <summary>
        /// Has no access modifier, so it is private by default, like the other unmarked fields
        /// here.
        /// </summary>
        DataEntryView _orderEntryView;
        private bool IsPricetab = false;
        private bool IsClienttab = false;
        private bool IsDisQtytab = false;
        private int _Qty;
        private decimal _Price;
        /// <summary>
        /// Written with its full name because System.Windows.Forms and System.Timers are both
        /// imported and each defines a Timer. An unqualified Timer would not compile.
        /// </summary>
        System.Timers.Timer tmr;
        private bool AddScripFromSecurityToolBar = false;
        ExternalFields ElementObject;
        private bool getdpr;
        private bool istimmerrunning;
        private bool _pricechange;


        #endregion

        #region Dispose
        /// <summary>
        /// Follows the standard dispose pattern. The disposing flag tells apart an explicit Dispose
        /// call (true) from finalization (false).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed objects such as the component container are touched only on the
            // explicit-dispose path. During finalization they may already have been collected.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both cases so that BaseForm and the Form chain still release their own
            // resources. Leaving it out would leak the window handle and the base form's
            // resources.
            base.Dispose(disposing);
        }
        #endregion
    }
}
