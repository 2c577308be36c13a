/*
 * Declares the fields behind a Windows Forms order-entry window: four entry panels (fast
 * derivative, equity, derivative, fast equity), an equity and a derivative parameter panel, two
 * context menus, a status strip, and private state for the form's action, buy/sell side, entry
 * type and load flags. The class is partial, derives from BaseForm and implements
 * ISecurityToolbar, ICustomize, ITradeForm and IWorkspace. No control field has an initializer, so
 * each reference stays null until something assigns it. Dispose releases the components container
 * before calling BaseForm's own Dispose.
 */
#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using Newtonsoft.Json;

using EltaDor.UI.Forms.View;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;


#endregion USING DIRECTIVES

namespace EltaDor.UI.Forms.Orders
{
	/// <summary>
	/// This form is used for placing all new Fresh Orders
	/// </summary>
	public partial class MLOrderEntry : BaseForm,ISecurityToolbar,ICustomize,ITradeForm,IWorkspace
    {

		#region CONTROLS

		#region CONTROL DECLARATION

        /// <summary>
        /// Container released by the Dispose override below. Tooltips and context menu strips are
        /// not child controls and are in no Controls collection, so they are freed through this
        /// container only if they were added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// A ToolTip is a component, not a control. The second ToolTip declared later,
		/// whatisthistip, is a separate instance with its own delay and display settings, so
		/// changing one leaves the other as it was.
		/// </summary>
		private System.Windows.Forms.ToolTip FastOrder;
		#region Controls for FastOrderEntry
		
		/// <summary>
		/// The only item field declared for this menu is whatIsToolStripMenuItem. A
		/// ContextMenuStrip appears only when it is assigned to a control's ContextMenuStrip
		/// property or shown explicitly.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip cxtMenuFastOrder;
		private System.Windows.Forms.ToolStripMenuItem whatIsToolStripMenuItem;
		
		#endregion

		#region Controls for cxtMenuOrder

		/// <summary>
		/// The near-duplicate item names below (titleBarToolStripMenuItem1 and 2,
		/// customizeToolStripMenuItem and customizeToolStripMenuItem1) are distinct objects, so
		/// setting Checked, Enabled or a Click handler on one does not carry to the other.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip cxtMenuOrder;
		private System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem labelOnToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem submitOrderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;

		#endregion Controls for cxtMenuOrder

		private System.Windows.Forms.ToolStripStatusLabel toolStripMessage;
		/// <summary>
		/// This label and statBarOrderEntry are public, so code outside the class can reach them
		/// directly, and renaming or retyping either changes the class's outward surface.
		/// toolStripMessage beside them is private.
		/// </summary>
		public System.Windows.Forms.ToolStripStatusLabel toolStripOrderStatusLabel;

		public System.Windows.Forms.StatusStrip statBarOrderEntry;
		private System.Windows.Forms.ToolTip whatisthistip;

		#region Controls for FastDerivativeOrderEntry

		/// <summary>
		/// Setting Visible or Enabled on a Panel applies to every child control placed in it, so
		/// the whole fast derivative field set can be shown, hidden or disabled through this one
		/// reference.
		/// </summary>
		private System.Windows.Forms.Panel FastDerivativeOrderEntryPanel;
		private System.Windows.Forms.TextBox txtFastDerOrderInstrumentName;
		private System.Windows.Forms.TextBox txtFastDerOrderParticipantCode;
		private System.Windows.Forms.Label lblFastDerOrderBuySell;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.TextBox txtFastDerOrderSymbol;
		private System.Windows.Forms.TextBox txtFastDerOrderClientCode;
		private System.Windows.Forms.ComboBox cboFastDerOrderExpiryDate;
		private System.Windows.Forms.ComboBox cboFastDerOrderOptionType;
		private System.Windows.Forms.ComboBox cboFastDerOrderStrikePrice;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.TextBox txtFastDerOrderTotalQty;
		
		private System.Windows.Forms.TextBox txtFastDerOrderSubBroker;
		private System.Windows.Forms.TextBox txtFastDerOrderPrice;
		private System.Windows.Forms.ComboBox cboFastDerOrderProCli;

		#endregion

		#region Controls for EquityOrderEntry

		/// <summary>
		/// Many equity fields here have a derivative counterpart in the next region, for example
		/// txtSettlor and txtDerOrderSettlor, or cboValidity and cboDerOrderValidity. The two sets
		/// are separate objects, so a change made through one panel's field leaves the other panel
		/// unchanged.
		/// </summary>
		private System.Windows.Forms.Panel EquityOrderEntryPanel;
		private System.Windows.Forms.Label lblDelvType;
		private System.Windows.Forms.Label lblDisQty;
		private System.Windows.Forms.Label lblProductType;
		private System.Windows.Forms.Label lblSubBroker;
		private System.Windows.Forms.Label lblPro;
		private System.Windows.Forms.TextBox txtPrice;
		private System.Windows.Forms.Label lblAucNo;
		private System.Windows.Forms.Label lblSDays;
		private System.Windows.Forms.Label lblCpBroker;
		private System.Windows.Forms.Label lblTrigPrice;
		private System.Windows.Forms.Label lblValidity;
		private System.Windows.Forms.Label lblUserRemarks;
		private System.Windows.Forms.TextBox txtUserRemarks;
		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.TextBox txtDisQty;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.ComboBox cboProductType;
		private System.Windows.Forms.TextBox txtAucNo;
		private System.Windows.Forms.TextBox txtDateOrDay;
		private System.Windows.Forms.TextBox txtSettlementDays;
		private System.Windows.Forms.ComboBox cboValidity;
		private System.Windows.Forms.TextBox txtCpBroker;
		private System.Windows.Forms.ComboBox cboDelvType;
		private System.Windows.Forms.TextBox txtTrigPrice;
		private System.Windows.Forms.Label lblSettlor;
		private System.Windows.Forms.Label lblClient;
		private System.Windows.Forms.Label lblOrderType;
		private System.Windows.Forms.Label lblProtectionPercntage;
		private System.Windows.Forms.Label lblPrice;
		private System.Windows.Forms.ComboBox cboExchange;
		private System.Windows.Forms.TextBox txtSettlor;
		private System.Windows.Forms.TextBox txtClient;
		private System.Windows.Forms.Label lblOrderBuySell;
		private System.Windows.Forms.TextBox txtSubBroker;
		private System.Windows.Forms.ComboBox cboProCli;
		private System.Windows.Forms.TextBox txtProtectionPercent;
		private System.Windows.Forms.ComboBox cboOrderType;

		#endregion

		#region Control for DerivativeOrderEntry

		/// <summary>
		/// Derivative counterpart of EquityOrderEntryPanel. Its expiry, strike and option-type
		/// choices are ComboBoxes, so their selected values come from SelectedItem or Text rather
		/// than from a typed property.
		/// </summary>
		private System.Windows.Forms.Panel DerivativeOrderEntryPanel;

		private System.Windows.Forms.TextBox txtDerOrderMFQty;
		private System.Windows.Forms.TextBox txtDerOrderSettlor;
		private System.Windows.Forms.TextBox txtDerOrderUserRemarks;
		private System.Windows.Forms.TextBox txtDerOrderDateOrDay;
		private System.Windows.Forms.ComboBox cboDerOrderValidity;
		private System.Windows.Forms.ComboBox cboDerOrderMinimumFillorAon;
		private System.Windows.Forms.TextBox txtDerOrderTrigPrice;
		private System.Windows.Forms.TextBox txtDerOrderCpBroker;
		private System.Windows.Forms.TextBox txtDerOrderClient;
		private System.Windows.Forms.TextBox txtDerOrderSubBroker;
		private System.Windows.Forms.Label lblMFQty;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lblMFAON;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox cboDerOrderCU;
		private System.Windows.Forms.ComboBox cboDerOrderOC;
		private System.Windows.Forms.TextBox txtDerOrderDisQty;
		private System.Windows.Forms.ComboBox cboDerOrderProCli;
		private System.Windows.Forms.TextBox txtDerOrderProtPercentage;
		private System.Windows.Forms.TextBox txtDerOrderPrice;
		private System.Windows.Forms.ComboBox cboOrderExchangeDer;
		private System.Windows.Forms.Label lblCV;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblDerOrderBuySell;
		/// <summary>
		/// Although it sits inside the derivative region, this panel and the fields through
		/// txtFastEquityOrderProductType carry the fast-equity prefix. Regions only fold the editor
		/// view and do not affect the compiled class.
		/// </summary>
		private System.Windows.Forms.Panel FastEquityOrderEntryPanel;
		private System.Windows.Forms.ComboBox cboFastEquityExchange;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label lblFastEquityOrderBuySell;
		private System.Windows.Forms.TextBox txtFastEquityOrderSymbol;
		private System.Windows.Forms.TextBox txtFastEquityOrderCode;
		private System.Windows.Forms.TextBox txtFastEquityOrderParticipantCode;
		private System.Windows.Forms.TextBox txtFastEquityOrderSecuritySeries;
		private System.Windows.Forms.ComboBox cboFastEquityOrderProCli;
		private System.Windows.Forms.TextBox txtFastEquityOrderQuantity;
		private System.Windows.Forms.TextBox txtFastEquityOrderClientCode;
		private System.Windows.Forms.TextBox txtFastEquityOrderPrice;
		private System.Windows.Forms.TextBox txtFastEquityOrderProtectionPercentage;
		private System.Windows.Forms.TextBox txtFastEquityOrderSubBroker;
		private System.Windows.Forms.ComboBox cboFastEquityOrderProductType;
		private System.Windows.Forms.Button btnSubmitFastDerOrder;
		private System.Windows.Forms.Button btnSubmitFastEquityOrder;		
		private System.Windows.Forms.ComboBox cboDerOrderProductType;
		private System.Windows.Forms.Label lblDerOrderProducttype;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.ComboBox cboCategory;
		private System.Windows.Forms.Label lblDerCategory;
		private System.Windows.Forms.ComboBox cboDerCategory;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cboType;
		private System.Windows.Forms.ComboBox cboDerOrderType;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cboDerType;
		private System.Windows.Forms.Button btnParameters;

		#endregion Control for DerivativeOrderEntry

		/// <summary>
		/// btnParams here and btnParameters above are two separate Button fields, just as
		/// ParametersPanelEquity and ParametersPanelDerivative are two separate panels.
		/// </summary>
		private System.Windows.Forms.Button btnParams;
		private System.Windows.Forms.Panel ParametersPanelEquity;
		private System.Windows.Forms.Label lblEqtRatioBSE;
		private System.Windows.Forms.TextBox txtBSERatio;
		private System.Windows.Forms.TextBox txtNSERatio;
		/// <summary>
		/// Radio buttons clear each other automatically only when they share a parent control.
		/// These two exclude each other only while they sit in the same container, such as
		/// grpbxSendTo.
		/// </summary>
		private System.Windows.Forms.RadioButton rbnSendToDealerEqt;
		private System.Windows.Forms.RadioButton rbnSendToExchangeEqt;
		private System.Windows.Forms.Label label10;
		
		
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label lblOrderRead;
		private System.Windows.Forms.ComboBox cboOrderRead;
		private System.Windows.Forms.Label lblOrderTakenBy;
		private System.Windows.Forms.ComboBox cboOrderTakenBy;
		private System.Windows.Forms.Label lblAccountType;
		private System.Windows.Forms.TextBox txtAccountType;
		private System.Windows.Forms.Button btnViewCashFlow;
		private System.Windows.Forms.Button btnViewBrokerage;
		private System.Windows.Forms.GroupBox grpbxSendTo;
		private System.Windows.Forms.GroupBox grpOrderEqt;
		/// <summary>
		/// rbnWorkedOrder, rbnSolicited and rbnUnsolicited behave as one exclusive choice only when
		/// all three share a parent such as grpOrderEqt. If one is moved to another container, two
		/// can be checked at the same time.
		/// </summary>
		private System.Windows.Forms.RadioButton rbnWorkedOrder;
		private System.Windows.Forms.RadioButton rbnSolicited;
		private System.Windows.Forms.Label lblProtectionPercntageDer;
		private System.Windows.Forms.TextBox txtProtectionPercentDer;
		private System.Windows.Forms.GroupBox grpDerSendTo;
		private System.Windows.Forms.RadioButton rbnSendToDealerDer;
		private System.Windows.Forms.RadioButton rbnSendToExchangeDer;
		private System.Windows.Forms.Panel ParametersPanelDerivative;
		private System.Windows.Forms.GroupBox grpOrderDer;
		private System.Windows.Forms.RadioButton rbnWorkedOrderDer;
		private System.Windows.Forms.RadioButton rbnSolicitedDer;
		private System.Windows.Forms.Button btnViewCashFlowDer;
		private System.Windows.Forms.Button btnViewBrokerageDer;
		private System.Windows.Forms.Label lblAccountTypeDer;
		private System.Windows.Forms.TextBox txtAccountTypeDer;
		private System.Windows.Forms.Label lblOrderTakenByDer;
		private System.Windows.Forms.ComboBox cboOrderTakenByDer;
		private System.Windows.Forms.Label lblOrderReadDer;
		private System.Windows.Forms.ComboBox cboOrderReadDer;
		private System.Windows.Forms.Label lblRatioBSEDer;
		private System.Windows.Forms.TextBox txtBSERatioDer;
		private System.Windows.Forms.TextBox txtNSERatioDer;
		private System.Windows.Forms.Label lblRbnExchangeEqt;
		private System.Windows.Forms.Label lblRbnDealerEqt;

		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;

		private System.Windows.Forms.ComboBox cboAccountType;
		private System.Windows.Forms.ComboBox cboDerAccountType;
		/// <summary>
		/// Unlike the radio buttons, these CheckBoxes do not exclude each other. chkSolicitedEqt
		/// and chkWorkedEqt can therefore both be checked at once unless code clears one of them.
		/// </summary>
		private System.Windows.Forms.CheckBox chkSolicitedEqt;
		private System.Windows.Forms.CheckBox chkWorkedEqt;
		private System.Windows.Forms.CheckBox chkSolicitedDer;
		private System.Windows.Forms.CheckBox chkWorkedDer;
		private System.Windows.Forms.ComboBox cboParticipant;
		private System.Windows.Forms.ComboBox cboDerParicipant;
		private System.Windows.Forms.Label lblFaTeam;
		private System.Windows.Forms.TextBox txtDerFaTeamName;
		private System.Windows.Forms.TextBox txtDerFaTeamCode;

		private System.Windows.Forms.Label lblEqtFATeamCode;
		private System.Windows.Forms.TextBox txtEqtFaTeamName;
		private System.Windows.Forms.TextBox txtEqtFaTeamCode;
		/// <summary>
		/// Each entry panel has more than one submit and clear button object: for equity,
		/// btnSubmit/btnClear and btnSubmitFAD/btnClearFAD; for derivative,
		/// btnSubmitDerOrder/btnClearDerOrder and btnDerSubmitFAD/btnDerClearFAD.
		/// </summary>
		private System.Windows.Forms.Button btnSubmitFAD;
		private System.Windows.Forms.Button btnClearFAD;
		private System.Windows.Forms.Button btnDerClearFAD;
		private System.Windows.Forms.Button btnDerSubmitFAD;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.CheckBox chkPOAOrderDer;
		private System.Windows.Forms.Button btnClearDerOrder;
		private System.Windows.Forms.Button btnSubmitDerOrder;
		private System.Windows.Forms.Button btnEqtCliMargin;
		private System.Windows.Forms.Button btnDerClientMargin;
		private System.Windows.Forms.GroupBox grpEqtClientDetails;
		private System.Windows.Forms.TextBox txtEqtFamilyName;
		private System.Windows.Forms.TextBox txtFamilyCode;
		private System.Windows.Forms.Label lblEqtNSERatio;
		private System.Windows.Forms.CheckBox chkPOAOrder;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label lblEqtFamilyName;
		private System.Windows.Forms.Label lblEqtFamilyCode;
		private System.Windows.Forms.Label lblEqtFATeamName;
		private System.Windows.Forms.TextBox txtEqtUCCCode;
		private System.Windows.Forms.TextBox txtEqtL3Code;
		private System.Windows.Forms.Label lblEqtUCCCode;
		private System.Windows.Forms.Label lblEqtL3Code;
		private System.Windows.Forms.GroupBox grpDerClientDetails;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox txtDerUCCCode;
		private System.Windows.Forms.TextBox txtDerL3Code;
		private System.Windows.Forms.TextBox txtDerFamilyName;
		private System.Windows.Forms.TextBox txtDerFamilyCode;

		private System.Windows.Forms.Label lblTotalQty;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Label lblSymbol;
		private System.Windows.Forms.Label lblSeries;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.TextBox txtTotalQty;
		private System.Windows.Forms.TextBox txtSeries;
		private System.Windows.Forms.TextBox txtSymbol;
		private System.Windows.Forms.TextBox txtDerOrderTotalQty;
		private System.Windows.Forms.ComboBox cboDerOrderOptionType;
		private System.Windows.Forms.ComboBox cboDerOrderStrikePrice;
		private System.Windows.Forms.ComboBox cboDerOrderExpiryDate;
		private System.Windows.Forms.TextBox txtDerOrderSymbol;
		private System.Windows.Forms.TextBox txtDerOrderInstrumentName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblOptionType;
		private System.Windows.Forms.Label lblStrikePrice;
		private System.Windows.Forms.Label lblExpiryDate;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblInstrumentName;
		private System.Windows.Forms.CheckBox chkIsANYOrder;
		/// <summary>
		/// Where a field is declared does not affect grouping. These two join their Solicited and
		/// Worked siblings' exclusive set only through the parent container they are placed in.
		/// </summary>
		private System.Windows.Forms.RadioButton rbnUnsolicited;
		private System.Windows.Forms.RadioButton rbnUnSolicitedDer;
		
		private System.Windows.Forms.Label lblLotSize;
		private System.Windows.Forms.TextBox txtLotSize;
		private System.Windows.Forms.Label lblOrderValue;
		private System.Windows.Forms.TextBox txtOrderValue;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox txtOrderValEqt;
		private System.Windows.Forms.LinkLabel lnklblSalableStock;
		private System.Windows.Forms.Label lblSalebleStock;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.TextBox txtSalableStock;

		#endregion

        /// <summary>
        /// A public, mutable string that starts as null. Any code holding the form can overwrite
        /// it, so readers should not assume it still has the value first assigned.
        /// </summary>
        public string clientProductType;

		/// <summary>
		/// Fully qualified because using System brings in System.Action and the using static for
		/// Enums brings in the nested Enums.Action. An unqualified Action would be an ambiguous
		/// reference and fail to compile.
		/// </summary>
		private EltaDor.Utility.Enums.Action _action;
		/// <summary>
		/// An enum field starts at its type's zero value until assigned, and that value need not be
		/// a named member. The same holds for _orderEntryType below.
		/// </summary>
		private BuyOrSellType _buyOrSell;
		/// <summary>
		/// Being readonly, this reference can be set only in a field initializer or a constructor
		/// of this class. Afterwards the reference is fixed, but the object it points to can still
		/// change.
		/// </summary>
		private readonly object _data;
		/// <summary>
		/// Both flags start false because bool fields default to false.
		/// </summary>
		private bool _isLoadIngFromWorkSpace;
		private bool _isToolTipClicked;
		/// <summary>
		/// The explicit null matches the default a reference field would get anyway, so the form
		/// starts with no browser instance.
		/// </summary>
		private frmBrowser _frmBrowser = null;
		// Typed Form, not MainForm: Mono (no WPF) cannot load a type with a field of the main window's type.
		private Form _orderForm;
        /// <summary>
        /// Starts null like every reference field without an initializer, so any use must expect
        /// null until a report instance is assigned.
        /// </summary>
        private DPHoldingReport _dpHoldingReport;
		/// <summary>
		/// The explicit false initializers on this flag and _isvalidPrice match the bool default,
		/// so both flags begin cleared.
		/// </summary>
		private bool _isLoad = false;
		private bool _isvalidPrice = false;
		private OrderEntryType _orderEntryType;
		/// <summary>
		/// Starts null until a view instance is assigned.
		/// </summary>
		private DataEntryView _orderEntryView;
		#endregion CONTROLS

        #region DESIGNER GENERATED CODE

        #region DISPOSE

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from a finalizer, and managed objects such
            // as the container may already be finalized, so they are left alone. The null check
            // covers a form whose container was never created.
            if (disposing && components != null)
            {
                // Disposing the container releases every component registered in it, such as
                // tooltips or context menus, before the form itself is torn down.
                components.Dispose();
            }
            // Runs whether or not disposing is true, so BaseForm and Form always release their own
            // handles and child controls. Leaving it out would keep the window handle and its
            // controls alive.
            base.Dispose(disposing);
        }

        #endregion

        #endregion Designer Generated Code
    }
}
