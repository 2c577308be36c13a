/*
 * Binds a Windows Forms order-entry form to a TradingObject that holds every order field under an
 * integer field id. Callers register controls per field id through SetControls. Control events
 * then push edits through SetValueToDTO into the trading object. Each edit is followed by a combo
 * rebind, a full redraw of the controls by SetControlsValue, and the OnEnableOrDisableControls
 * event, which decides which fields stay editable for the current action, source, exchange and
 * price condition. SubmitOrder runs the trading object's rules and then places the order through
 * the trade controller, either split across group member clients, sliced to a maximum quantity, or
 * gated by a price-alert check. The shared _isRefreshing flag stops write-back while code fills
 * the controls, and closing the form detaches the handlers and stores the last client code and
 * remarks per exchange.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.DAL;
using EltaDor.DataFeed;
using System.Web.Script.Serialization;
using EltaDor.Utility.Logging;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Framework.Views
{

	///<summary>
	///	Implment ITrade for Buy/sell/Square off view
	///</summary> 
	public class DataEntryView : IDisposable, EltaDor.Framework.Interfaces.ITrade, EltaDor.Framework.Interfaces.ITradeMessageView
	{
		#region Private members

		public delegate void EnableDisableControlsDelegate(object sender, EnableDisableEventArgs e);
		/// <summary>
		/// Raised after each field edit and each refresh. The constructors subscribe
		/// view_OnEnableOrDisableControls, so every raise re-applies the enable/disable rules to
		/// this view. Dispose sets the event to null, after which nothing is raised.
		/// </summary>
		public event EnableDisableControlsDelegate OnEnableOrDisableControls;
		/// <summary>
		/// Used by DisplayMessage to run UpdateMessageBar on the form's own thread when a message
		/// arrives from another thread.
		/// </summary>
		private delegate void RefreshDelgate();
		/// <summary>
		/// Holds the order's field values keyed by DataFieldConstants ids. Every read and write in
		/// this class goes through it, and SetValue(TradingObject) replaces it with another
		/// instance.
		/// </summary>
		private TradingObject _tradingObject;
		private Form _form;
		/// <summary>
		/// Maps each field id to every component showing that field, and one field may have
		/// several. Entries are Components rather than Controls so that non-Control items such as a
		/// ToolStripStatusLabel for the response message fit.
		/// </summary>
		private Dictionary<int, List<Component>> _columnDefinitionControlsMap;
		/// <summary>
		/// Reverse map from a control to the first field id it was registered under. Event handlers
		/// use it to learn which field their sender writes to; an unmapped control resolves to
		/// field id -1.
		/// </summary>
		private Dictionary<Component, int> _controlColumnDefinitionMap;
		/// <summary>
		/// True while code itself writes into controls or binds combos. The Leave,
		/// SelectedIndexChanged and CheckedChanged handlers return early while it is set, so
		/// programmatic changes are not stored back and do not start another refresh round.
		/// </summary>
		private bool _isRefreshing;
		private bool _disposed;
		/// <summary>
		/// Static, so one value is shared by every view instance. SubmitPledgeReleaseOrder sets it
		/// to true, and nothing in this class sets it back to false.
		/// </summary>
		public static bool _isPledgeReleaseOrder = false;
		/// <summary>
		/// Set to true by RefreshOrderForm and to false by Refresh; this class never reads it.
		/// </summary>
		public bool IsRefreshfromOrderForm = false;
		/// <summary>
		/// Set to true at the end of every quantity KeyDown, whichever key was pressed.
		/// </summary>
		public bool iskeyupDown = false;
		private IList listCollection = new ArrayList();
		/// <summary>
		/// Maps each bound combo to its list-service key, so BindCombobox() can reload every
		/// registered combo from the trading object.
		/// </summary>
		private Dictionary<Control, string> _comboList = new Dictionary<Control, string>();
		/// <summary>
		/// Step used by the price Up/Down keys. It starts at 0.05 and is reset on an exchange
		/// change (0.01 for BSE, 0.05 otherwise). PriceTextBox_KeyDown re-reads it on each key
		/// press for most exchanges; for the others the last value carries over.
		/// </summary>
		private double priceTickSize = 0.05;

		#endregion

		#region Properties

		public BuyOrSellType BuyOrSell
		{
			get { return _tradingObject.BuyOrSell; }
		}

		public TradingObject OrderTradingObject
		{
			get { return _tradingObject; }
		}

		#endregion

		#region Ctor

		///<summary>
		///Initializes a new instance of the DataEntryView class.
		///</summary> 
		public DataEntryView(Form form, Action action, BuyOrSellType buySell, TradeOrderType TradeOrderType, object data)
		{
			_form = form;
			_columnDefinitionControlsMap = new Dictionary<int, List<Component>>();
			_controlColumnDefinitionMap = new Dictionary<Component, int>();

			// The view subscribes to its own event, so every raise from this instance runs the
			// enable/disable rules against this same view.
			OnEnableOrDisableControls += new EnableDisableControlsDelegate(view_OnEnableOrDisableControls);			
			// When data is an array of TradingObject, its first element becomes the form's object.
			// Any other data, including null, goes into a new TradingObject built with
			// CommandContextSender.None and the given action, side and order type.
			if (data != null && data is TradingObject[])
			{
				_tradingObject = ((TradingObject[])data)[0]; 
			}
			else  
				_tradingObject = new TradingObject(CommandContextSender.None, action, buySell, TradeOrderType, data); 
			// The Closing hook is what stores the last client code and remarks and detaches the
			// control handlers; a form without it would keep neither.
			_form.Closing += new CancelEventHandler(form_Closing);
		}

		public DataEntryView(Form form, Action action, BuyOrSellType buySell, TradeOrderType TradeOrderType, object data, int Sequence, object[] value)
		{
			_form = form;
			_columnDefinitionControlsMap = new Dictionary<int, List<Component>>();
			_controlColumnDefinitionMap = new Dictionary<Component, int>();

			OnEnableOrDisableControls += new EnableDisableControlsDelegate(view_OnEnableOrDisableControls);
			// Bulk-modify variant: takes the trading object at position Sequence of the passed
			// array. The value array carries the new price at index 0 and the new trigger price at
			// index 1.
			if (data != null)
			{
				_tradingObject = ((TradingObject[])data)[Sequence]; 
			}
			// ConfigurationService.BulkModifyColumn chooses which columns are overwritten,
			// ignoring case and surrounding spaces. Empty or "BOTH" writes the price, "BOTH" also
			// writes the trigger price, and any other setting writes only the trigger price. Each
			// write goes through SetValueToDTO, so each one also rebinds combos and raises the
			// enable/disable event.
			if (string.IsNullOrEmpty(ConfigurationService.BulkModifyColumn) || ConfigurationService.BulkModifyColumn.ToUpper().Trim().Equals("BOTH"))
			{
				SetValueToDTO((int)DataFieldConstants.Price, value[0]);
				if (!string.IsNullOrEmpty(ConfigurationService.BulkModifyColumn) && ConfigurationService.BulkModifyColumn.ToUpper().Trim().Equals("BOTH"))
				{
					SetValueToDTO((int)DataFieldConstants.TriggerPrice, value[1]);
				}
			}
			else
			{
				SetValueToDTO((int)DataFieldConstants.TriggerPrice, value[1]);
			}
			_form.Closing += new CancelEventHandler(form_Closing);
		}

		private void form_Closing(object sender, CancelEventArgs e)
		{
            // With PreferencesController.InMemoryOrderForm set, closing a form named OrderEntry,
            // DerivativeOrderEntry or CommodityOrderEntryForm returns at once. In that case the
            // handlers stay attached and neither client code nor remarks are stored.
            if (PreferencesController.InMemoryOrderForm)
            {
                if (((Form)sender).Name.Equals("OrderEntry") || ((Form)sender).Name.Equals("DerivativeOrderEntry") || ((Form)sender).Name.Equals("CommodityOrderEntryForm"))
                {
                    return;
                }
            }
			// Dispose(true) detaches every control handler and drops both maps before the values
			// are read. The trading object itself is left in place, so the GetValue calls below
			// still work.
			Dispose(true);
			string Exchange = this._tradingObject.GetValue((int)DataFieldConstants.Exchange) as string;
			string clientcode = this._tradingObject.GetValue((int)DataFieldConstants.ExchangeClientCode) as string;
			SetFocus((int)DataFieldConstants.Code);
			string Userremarks = this._tradingObject.GetValue((int)DataFieldConstants.RemarkClientCode) as string;
			bool IsUserRemarksupdated = false;
			bool isClientUpdated = false;

			// Each listed exchange always keeps the client code and remarks in
			// PreferencesController for the session. It raises the two save flags only when that
			// exchange's retain-remarks or retain-client preference is on. An exchange not listed
			// here, such as OFSNSE, leaves both flags false, so nothing reaches the database.
			switch (Exchange)
			{
				case "NSE":
					PreferencesController.RetainLastClientID_ForNSEEQ = clientcode;
					PreferencesController.RetainUserRemarks_ForNSEEQ = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForNSEEQ) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForNSEEQ) isClientUpdated = true;
					break;
				case "BSE":
					PreferencesController.RetainLastClientID_ForBSEEQ = clientcode;
					PreferencesController.RetainUserRemarks_ForBSEEQ = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForBSEEQ) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForBSEEQ) isClientUpdated = true;
					break;
				case "FOBSE":
					PreferencesController.RetainLastClientID_ForBSEFO = clientcode;
					PreferencesController.RetainUserRemarks_ForBSEFO = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForBSEFO) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForBSEFO) isClientUpdated = true;
					break;
				case "FONSE":
					PreferencesController.RetainLastClientID_ForNSEFO = clientcode;
					PreferencesController.RetainUserRemarks_ForNSEFO = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForNSEFO) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForNSEFO) isClientUpdated = true;
					break;
				case "MCX":
					PreferencesController.RetainLastClientID_ForMCX = clientcode;
					PreferencesController.RetainUserRemarks_ForMCX = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForMCX) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForMCX) isClientUpdated = true;
					break;
				case "COMNSE":
					PreferencesController.RetainLastClientID_ForCOMNSE = clientcode;
					PreferencesController.RetainUserRemarks_ForCOMNSE = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForCOMNSE) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForCOMNSE) isClientUpdated = true;
					break;
				case "COMBSE":
					PreferencesController.RetainLastClientID_ForCOMBSE = clientcode;
					PreferencesController.RetainUserRemarks_ForCOMBSE = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForCOMBSE) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForCOMBSE) isClientUpdated = true;
					break;
				case "NCDEX":
					PreferencesController.RetainLastClientID_ForNCDEX = clientcode;
					PreferencesController.RetainUserRemarks_ForNCDEX = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForNCDEX) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForNCDEX) isClientUpdated = true;
					break;
				case "CDNSE":
					PreferencesController.RetainLastClientID_ForCDNSE = clientcode;
					PreferencesController.RetainUserRemarks_ForCDNSE = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForCDNSE) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForCDNSE) isClientUpdated = true;
					break;
				case "CDBSE":
					PreferencesController.RetainLastClientID_ForCDBSE = clientcode;
					PreferencesController.RetainUserRemarks_ForCDBSE = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForCDBSE) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForCDBSE) isClientUpdated = true;
					break;
				case "MCXSX":
					PreferencesController.RetainLastClientID_ForMCXSX = clientcode;
					PreferencesController.RetainUserRemarks_ForMCXSX = Userremarks;
					if (PreferencesController.IsRetainUserRemarks_ForMCXSX) IsUserRemarksupdated = true;
					if (PreferencesController.IsRetainLastClientID_ForMCXSX) isClientUpdated = true;
					break;
			}
			// Database saving follows the two flags. Both set saves client and remarks; remarks
			// only saves an empty client code; client only saves empty remarks. If the remarks
			// contain #, a single quote, a double quote or ^ while the remarks flag is set, none
			// of the three branches match and nothing is stored, even when the client flag is also
			// set.
			using (PreferencesDAL _PreferencesDAL = new PreferencesDAL())
			{
                if (IsUserRemarksupdated && isClientUpdated && !Userremarks.Contains("#") && !Userremarks.Contains("'") && !Userremarks.Contains(@"""") && !Userremarks.Contains(@"^") && !(isClientUpdated == false))
                    _PreferencesDAL.SaveOrderEntryPrferences(Exchange, clientcode, Userremarks);
                else if (IsUserRemarksupdated && !isClientUpdated && !Userremarks.Contains("#") && !Userremarks.Contains("'") && !Userremarks.Contains(@"""") && !Userremarks.Contains(@"^"))
                    _PreferencesDAL.SaveOrderEntryPrferences(Exchange, "", Userremarks);
               else if (isClientUpdated && !IsUserRemarksupdated)
                    _PreferencesDAL.SaveOrderEntryPrferences(Exchange, clientcode, "");
			}
			 // A flag in ConfigurationService marking that an order form closed; it is set on
			 // every close that passes the in-memory check above.
			 ConfigurationService.IsOrderFormClose = true;
		}
		#endregion

		#region Public Methods

		///<summary>
		///Maps the control to the field
		///</summary> 
		public void SetControls(int ID, Component control)
		{
			SetControls(ID, control, null);
		}

		///<summary>
		///Maps the control to the field and binds its list
		///</summary> 
		public void SetControls(int ID, Component control, string ListServiceKey)
		{
			// A ComboBox that comes with a list key is mapped, remembered in _comboList and bound
			// at once, so BindCombobox() can later reload it. Every other control, including a
			// ComboBox passed without a key, is only mapped and hooked for its change events.
			if (control is ComboBox && !string.IsNullOrEmpty(ListServiceKey))
			{
				SetComboboxControls(ID, (ComboBox)control, ListServiceKey);
			}
			else
			{
				AddToMapping(ID, control);
			}
		}
		public void SetNSELControls(int ID, Component control, string ListServiceKey)
		{
			// Casts without checking, so the control must be a ComboBox. Unlike SetControls, it
			// replaces any list key already registered for the same combo.
			NSEL_combobox(ID, (ComboBox)control, ListServiceKey);
		}

		public object GetValue(int ID)
		{
			// Returns an empty string, not null, when no trading object is set, so callers can
			// call ToString() on the result.
			if (_tradingObject != null)
			{
				return _tradingObject.GetValue(ID);
			}
			return "";
		}

		///<summary>
		///Returns the value of key
		///</summary> 
		public object GetValue(string key)
		{
			return null;
		}

		public void SetKeyValues(int ID, object value)
		{
			// Writes the value's text through TradingObject.SetKeyValues. Unlike SetValue, it
			// neither redraws controls nor raises the enable/disable event.
			_tradingObject.SetKeyValues(ID, value.ToString());
		}

		///<summary>
		///Sets the value of key to value
		///</summary> 
		public void SetValue(int ID, object value)
		{
			// Some forms skip SetValueToDTO: bulk order, basket management, the SIP rejected
			// report and the two square-off forms, matched by title or form name. For them the
			// value goes straight into the trading object with SetTradingObjectValue, so the
			// client mapping forms, control redraw, event and title update do not run. Every other
			// form takes the full SetValueToDTO path.
			if (_form.Text.Contains("Bulk Order") || _form.Text.Contains("Basket Management") || _form.Name.Contains("SystematicInvestmentPlanRejectedReport") || _form.Text.Contains("Square Off All From DPHReport") || _form.Text.Contains("Square Off and Cancel Pending Order"))
				_tradingObject.SetTradingObjectValue(ID, value);
			else
				SetValueToDTO(ID, value);
		}

		public bool setScripDetails_Code(TradingObject tradobj, string exchange, string code)
		{
			return _tradingObject.SetScripRelatedData_Code(exchange, code);
		}

		public bool setScripDetails(TradingObject tradobj, string code, string instrumentname, string symbol, string expiry,
		string strikeprice, string optiontype, string series)
		{
			// The exchange is read from the passed object, while the scrip details are written
			// into this view's own trading object.
			string exchange = tradobj.GetValue((int)DataFieldConstants.Exchange).ToString();
			return _tradingObject.SetScripRelatedData(exchange, code, symbol, series, instrumentname, expiry, strikeprice, optiontype);
		}

		public void SetValue(TradingObject tradeObject)
		{
			// A null object is ignored. Otherwise the new object replaces the current one, and
			// every control, enable state and the title are redrawn from it.
			if (tradeObject != null)
			{
				this._tradingObject = tradeObject;
				RefreshOrderForm();
			}
		}

		public void RefreshOrderForm()
		{
			IsRefreshfromOrderForm = true;
			// Unlike Refresh, combos are not rebound here, so each keeps the data source it
			// already has; only texts, selections and check states are pushed.
			SetControlsValue();
			if (OnEnableOrDisableControls != null)
			{
				// Field id -1 tells the handler that no single field changed, and isUpdated is
				// false, so only the rule set for the current state is applied.
				OnEnableOrDisableControls(this, new EnableDisableEventArgs(-1, _tradingObject, false));
			}
			// Titles of bulk order forms are left alone. Other forms with a client code set get
			// the client's name with its PAN masked.
			if (_form.Text != null && !_form.Text.Contains("Bulk Order"))
			{
				string clientCode = _tradingObject.GetValue((int)DataFieldConstants.ExchangeClientCode).ToString();
				if (!string.IsNullOrEmpty(clientCode))
				{
					string pan = _tradingObject.GetValue((int)DataFieldConstants.TradingPAN).ToString();
                    string panwithMask = string.Empty;
                    // The text after "(PAN:" is masked down to its first two and last three
                    // characters. Example: "Name(PAN: PQRST6789K)" splits into "Name" and "
                    // PQRST6789K)", the second part trims to "PQRST6789K)", and the result is
                    // "Name(PAN: PQXXXXXX9K)". Text without "(PAN:" is shown unchanged.
                    string[] PAN = pan.Split(new string[] { "(PAN:" }, StringSplitOptions.None);
                    if (PAN.Length > 1)
                    {
                        panwithMask = PAN[0] + "(PAN: " + PAN[1].Trim().ToString().Substring(0, 2) + "XXXXXX" + PAN[1].Trim().Substring(PAN[1].Trim().Length - 3, 3).ToString();
                    }
                    else
                    {
                        panwithMask = pan;
                    }
					string formtext = _form.Text;
					// Everything from the first '[' on is dropped before the new client suffix is
					// added, so repeated refreshes replace the suffix instead of stacking it.
					// Example: "Equity Order Entry [ Client Name - A ]" becomes "Equity Order
					// Entry [ Client Name - B ]".
					if (formtext.Contains("["))
					{
						string[] formtext1 = formtext.Split(new char[] { '[' });
						formtext = formtext1[0];
					}
					// A product conversion order gets a fixed title in place of the form's own
					// text.
					if (_tradingObject.GetValue((int)DataFieldConstants.ResponseMessage).ToString().Equals("Product Conversion"))
						_form.Text = "Equity Product Conversion [ Client Name - " + panwithMask + " ]";
					else
                        _form.Text = formtext + "[ Client Name - " + panwithMask + " ]";
				}
			}
		}

		///<summary>
		///Refresh the controls with current connection status
		///</summary> 
		public void Refresh()
		{
			// Full refresh: every registered combo is rebound before values are pushed, so lists
			// that depend on the current exchange or order type are reloaded first and the
			// selections can find their items.
			IsRefreshfromOrderForm = false;
			BindCombobox();
			SetControlsValue();
			if (OnEnableOrDisableControls != null)
			{
				OnEnableOrDisableControls(this, new EnableDisableEventArgs(-1, _tradingObject, false));
			}
			if (_form.Text != null && !_form.Text.Contains("Bulk Order"))
			{
				string clientCode = _tradingObject.GetValue((int)DataFieldConstants.ExchangeClientCode).ToString();
				if (!string.IsNullOrEmpty(clientCode))
				{
					string pan = _tradingObject.GetValue((int)DataFieldConstants.TradingPAN).ToString();
					string formtext = _form.Text;
					if (formtext.Contains("["))
					{
						string[] formtext1 = formtext.Split(new char[] { '[' });
						formtext = formtext1[0];
					}
					// Unlike RefreshOrderForm and SetValueToDTO, this title shows the PAN text
					// unmasked.
					_form.Text = formtext + "[ Client Name - " + pan + " ]";
				}
			}
		}

		///<summary>
		///Enables or Disables the controls
		///</summary> 
		public void ControlEnableOrDisable(int controlId, bool isEnable)
		{
			// Labels keep their state; every other control mapped to the field is enabled or
			// disabled. An id with no registered controls is ignored, so the rules may name fields
			// that a form does not show. Each entry is cast to Control, so a field mapped to a
			// ToolStripStatusLabel cannot pass through this loop.
			if (_columnDefinitionControlsMap.ContainsKey(controlId))
			{
				IList controls = _columnDefinitionControlsMap[controlId];
				if (controls != null)
				{
					foreach (Control control in controls)
					{
						if (!(control is Label))
						{
							control.Enabled = isEnable;
						}
					}
				}
			}
		}

		///<summary>
		///Enables or Disables the controls
		///</summary> 
		public void ControlVisibility(int controlId, bool isVisible)
		{
			if (_columnDefinitionControlsMap.ContainsKey(controlId))
			{
				IList controls = _columnDefinitionControlsMap[controlId];
				if (controls != null)
				{
					foreach (Control control in controls)
					{
						if (!(control is Label))
						{
							// Only field id 7009 has its Visible flag switched. For any other id
							// this method sets Enabled instead, exactly as ControlEnableOrDisable
							// does.
							if (controlId.Equals(7009))
								control.Visible = isVisible;
							else
								control.Enabled = isVisible;
						}
					}
				}
			}
		}

		public void Clear()
		{
			// ClearUserFields decides which fields are reset; Refresh then rebinds the combos and
			// redraws every control and the title.
			if (_tradingObject != null)
			{
				_tradingObject.ClearUserFields();
				Refresh();
			}
		}

		///<summary>
		///Clears the value
		///</summary> 
		public void Clear(int ColumnDefID)
		{
			// Only this one field is reset, with no redraw of other fields and no event. Text
			// boxes and labels are emptied and check boxes unchecked. Combos lose their whole
			// DataSource, so their list stays empty until the next BindCombobox.
			_tradingObject.SetValue(ColumnDefID, "");
			if (_columnDefinitionControlsMap.ContainsKey(ColumnDefID))
			{
				foreach (Control control in _columnDefinitionControlsMap[ColumnDefID])
				{
					if (control is TextBox)
					{
						control.Text = "";
					}
					else if (control is ComboBox)
					{
						((ComboBox)control).DataSource = null;
					}
					else if (control is CheckBox)
					{
						((CheckBox)control).Checked = false;
					}
					else if (control is Label)
					{
						control.Text = "";
					}
				}
			}
		}

		///<summary>
		///Sets the focus
		///</summary> 
		public void SetFocus(int ColumnDefID)
		{
			// The map is null after Dispose, so this does nothing then. Each visible control of
			// the field is focused in turn, so when several are visible the last one in the list
			// ends with the focus.
			if (_columnDefinitionControlsMap != null)
			{
				if (_columnDefinitionControlsMap.ContainsKey(ColumnDefID))
				{ 
					foreach (Control ctrl in _columnDefinitionControlsMap[ColumnDefID])
					{
						if (ctrl.Visible) ctrl.Focus();
					}
				}
			}
		}

		///<summary>
		///Sets the value to DataTransport object and submits the request; true when the order
		///passed the rules.
		///</summary> 
		public bool SubmitOrder()
		{
			// Nothing is placed unless the rules pass and ShowPreferenceOrderMessages returns Yes.
			// The return value reports only the rules result, so a declined confirmation still
			// returns true.
			bool isRulesPassed = RunRulesSuccessFully();
			if (isRulesPassed)
			{
				DialogResult results = _tradingObject.ShowPreferenceOrderMessages();

				if (results.Equals(DialogResult.Yes))
				{
					string ExchangeName = _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString();
					// Group mode: an ADDORDER with trading mode GRP treats the client code as a
					// group. It places one order per member client returned by MapClientDAL, each
					// for that member's share of the quantity.
					if (_tradingObject.GetValue((int)DataFieldConstants.TradingMode).ToString().Trim().Equals("GRP") && _tradingObject.GetValue((int)DataFieldConstants.action).ToString().Trim().Equals("ADDORDER"))
					{
						string Client_Code = this._tradingObject.GetValue((int)DataFieldConstants.ExchangeClientCode).ToString();
						DataTable dataTable = new DataTable();
						int modifiedOrderQty = 0;
						int totalQty = 0;
						int totalLot = 0;

						try
						{
                            totalQty = Convert.ToInt32(_tradingObject.GetValue((int)DataFieldConstants.Qty).ToString());
							using (MapClientDAL MapClientDAL = new MapClientDAL())
							{
								dataTable = MapClientDAL.GetClientCodefromClientGroupMap(_tradingObject.GetValue((int)DataFieldConstants.ExchangeClientCode).ToString());
							}
							foreach (DataRow dr in dataTable.Rows)
							{
								try
								{
								_tradingObject.SetTradingObjectValue((int)DataFieldConstants.ExchangeClientCode, dr["ClientCode"].ToString());
								if (totalQty > 0)
								{
                                    if ((ExchangeName.Equals("NSE")) || (ExchangeName.Equals("BSE")))
                                    {
                                        // On equity (NSE, BSE) a member's share is the quantity
                                        // times its PercentageQty over 100, rounded away from
                                        // zero. Example: total 250 and 33 percent give 82.5, so 83
                                        // is placed.
                                        modifiedOrderQty = Convert.ToInt32(Math.Round(Convert.ToDouble((totalQty * Convert.ToDouble(dr["PercentageQty"].ToString())) / 100), MidpointRounding.AwayFromZero));
                                    }
                                    else
                                    {
                                        // Other exchanges work in lots, using CLOSEQTY as the lot
                                        // size. The total is turned into whole lots by integer
                                        // division, the member's lots are rounded away from zero,
                                        // and the result is turned back into a quantity capped at
                                        // the total. Example: lot 50 and total 500 give 10 lots.
                                        // At 25 percent that is 2.5, rounded to 3 lots, so 150 is
                                        // placed. At 100 percent it is 10 lots; 500 is not above
                                        // 500, so the total 500 is placed.
                                        totalLot = Convert.ToInt32(totalQty / (Convert.ToInt32(_tradingObject.GetValue((int)DataFieldConstants.CLOSEQTY))));
                                        modifiedOrderQty = Convert.ToInt32(Math.Round(Convert.ToDouble((totalLot * Convert.ToDouble(dr["PercentageQty"].ToString()) / 100)), MidpointRounding.AwayFromZero));
                                        if (totalQty > modifiedOrderQty * Convert.ToInt32(_tradingObject.GetValue((int)DataFieldConstants.CLOSEQTY)))
                                        {
                                            modifiedOrderQty = modifiedOrderQty * Convert.ToInt32(_tradingObject.GetValue((int)DataFieldConstants.CLOSEQTY));
                                        }
                                        else if (modifiedOrderQty * Convert.ToInt32(_tradingObject.GetValue((int)DataFieldConstants.CLOSEQTY)) >= totalQty)
                                        {
                                            modifiedOrderQty = totalQty;
                                        }
                                    }
								}
								// A member whose share rounds to zero gets no order.
								if (modifiedOrderQty > 0)
								{
									_tradingObject.SetTradingObjectValue((int)DataFieldConstants.Qty, modifiedOrderQty.ToString());
                                    // Limit orders on FONSE, CDNSE and MCX go through the price
                                    // alert check whenever the alert table has rows. That method
                                    // places or drops the order itself, so the loop continues
                                    // without a second PlaceOrder.
                                    if (_tradingObject.GetValue((int)DataFieldConstants.PriceCondition).ToString().Equals("LO"))
                                    {
                                        if (ExchangeName.Equals("FONSE") || ExchangeName.Equals("CDNSE") || ExchangeName.Equals("MCX"))
                                        {
                                            if (ConfigurationService.dtTradeRiskPriceAlert.Rows.Count > 0)
                                            {
                                                TradeRiskControllPriceAlert(ExchangeName);
                                                continue;
                                            }
                                        }
                                    }
									// Each member's order is placed from a clone taken after its
									// client code and quantity are set, while the loop keeps
									// changing the same original object for the next member.
									EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
								}
								}
								catch (Exception ex)
								{
									// A failure for one member is shown in a message and the loop
									// moves on to the next member.
									MessageBox.Show("Order could not be placed for client " + dr["ClientCode"].ToString() + ". " + ex.Message, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
							}
						}
						catch { }
						// After the loop the form is put back to the group: the group client code
						// and GRP mode are restored and the PAN is cleared. SetKeyValues is used,
						// so no redraw or event runs.
						_tradingObject.SetKeyValues((int)DataFieldConstants.ExchangeClientCode, Client_Code);
                        _tradingObject.SetKeyValues((int)DataFieldConstants.TradingPAN, string.Empty);
						_tradingObject.SetKeyValues((int)DataFieldConstants.TradingMode, "GRP");
					}
					else if (_tradingObject.GetValue((int)DataFieldConstants.action).ToString().Equals("ADDORDER") && ExchangeName.Equals("FONSE") && PreferencesController.IsOrderSlicingMaxSingleOrderQty_NSEFO)
					{
						SetSlicingOrderQuantity();
					}
					else if (_tradingObject.GetValue((int)DataFieldConstants.action).ToString().Equals("ADDORDER") && ExchangeName.Equals("CDNSE") && PreferencesController.IsOrderSlicingMaxSingleOrderQty_CDNSE)
					{
						SetSlicingOrderQuantity();
					}
					else if (_tradingObject.GetValue((int)DataFieldConstants.action).ToString().Equals("ADDORDER") && ExchangeName.Equals("MCXSX") && PreferencesController.IsOrderSlicingMaxSingleOrderQty_MCXSX)
					{
						SetSlicingOrderQuantity();
					}
					else if (_tradingObject.GetValue((int)DataFieldConstants.action).ToString().Equals("ADDORDER") && ExchangeName.Equals("MCX") && PreferencesController.IsOrderSlicingMaxSingleOrderQty_MCX)
					{
						SetSlicingOrderQuantity();
					}
					else if (_tradingObject.GetValue((int)DataFieldConstants.action).ToString().Equals("ADDORDER") && ExchangeName.Equals("NCDEX") && PreferencesController.IsOrderSlicingMaxSingleOrderQty_NCDEX)
					{
						SetSlicingOrderQuantity();
					}
					else 
					{
						// Single order path: a limit order on FONSE, CDNSE or MCX with alert rules
						// present is handed to the price alert check, which places or drops it.
						// Every other order is placed directly.
						bool isPriceAlertChecked = false;
                        if (_tradingObject.GetValue((int)DataFieldConstants.PriceCondition).ToString().Equals("LO"))
                        {
                            if (ExchangeName.Equals("FONSE") || ExchangeName.Equals("CDNSE") || ExchangeName.Equals("MCX"))
                            {
                                if (ConfigurationService.dtTradeRiskPriceAlert.Rows.Count > 0)
                                {
                                    TradeRiskControllPriceAlert(ExchangeName);
                                    isPriceAlertChecked = true;
                                }
                            }
                        }
						if (!isPriceAlertChecked)
							EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
					}
                    // After any submit path the quantity fields are emptied so the same form can
                    // take the next order; the other fields stay as entered.
                    Clear((int)DataFieldConstants.Qty);
                    Clear((int)DataFieldConstants.DisclosedQty);
					// The ASL trigger price is cleared only when advancing stop loss is configured
					// and the order's ASL flag is present, non-empty and true.
					if (ConfigurationService.AdvancingStopLoss && _tradingObject.Data.ContainsKey((int)DataFieldConstants.ASLOrder) && !(_tradingObject.GetValue((int)DataFieldConstants.ASLOrder).Equals("")) && Convert.ToBoolean(_tradingObject.GetValue((int)DataFieldConstants.ASLOrder)))
					{
						Clear((int)DataFieldConstants.ASLTriggerPrice);
                    }
					// Branch id is kept for MCX, NCDEX and COMNSE. NCDEX clears it anyway when
					// ConfigurationService.IsQty_ForNCDEX is set.
					if (ExchangeName != "MCX" && ExchangeName != "NCDEX" && ExchangeName != "COMNSE")
					{
						Clear((int)DataFieldConstants.BranchID);
					}
					if (ExchangeName.Equals("NCDEX") && ConfigurationService.IsQty_ForNCDEX)
					{
						Clear((int)DataFieldConstants.BranchID);
					}
					// BranchID is focused after Qty, so a visible branch control ends up with the
					// focus.
					SetFocus((int)DataFieldConstants.Qty);
					SetFocus((int)DataFieldConstants.BranchID);
				}
			} 
			return isRulesPassed;
		}

        void TradeRiskControllPriceAlert(string Exchange)
        {
            try
            {
                // The value compared is the order's own price (the Price field); LTP here names
                // that order price, not a market price. An empty price counts as 0. A price of 0
                // or less, or no rule for this exchange, instrument type and instrument, places
                // the order without any check.
                decimal LTP = string.IsNullOrEmpty(Convert.ToString(_tradingObject.GetValue((int)DataFieldConstants.Price))) ? 0 : Convert.ToDecimal(_tradingObject.GetValue((int)DataFieldConstants.Price).ToString());
                if (LTP > 0 && ConfigurationService.dtTradeRiskPriceAlert.AsEnumerable().Where(c => c.Field<string>("Exchange").Equals(Exchange) && c.Field<string>("InstrumentType").Equals(_tradingObject.GetValue((int)DataFieldConstants.InstrumentType).ToString()) && c.Field<string>("InstrumentName").Equals(_tradingObject.GetValue((int)DataFieldConstants.Instrument).ToString())).Count() > 0)
                {
                    String Buyorsell = _tradingObject.GetValue((int)DataFieldConstants.BuyOrSell).ToString();
                    decimal Value = 0;
                    String alterType = String.Empty;
                    // Rules matching the order are scanned in table order, and the first usable
                    // one wins. A PriceRange rule is used only when the order price lies inside
                    // FromPrice..ToPrice inclusive; any other rule is used at once. Example: with
                    // rows 0-100 and 100.05-500, an order price of 250 takes the second row's
                    // AlertValue and AlterType.
                    var priceAlertDetail = from r in ConfigurationService.dtTradeRiskPriceAlert.AsEnumerable()
                                           where r.Field<string>("Exchange") == Exchange && r.Field<string>("InstrumentType") == _tradingObject.GetValue((int)DataFieldConstants.InstrumentType).ToString() && r.Field<string>("InstrumentName") == _tradingObject.GetValue((int)DataFieldConstants.Instrument).ToString()
                                           select new { FromPrice = r.Field<decimal>("FromPrice"), ToPrice = r.Field<decimal>("ToPrice"), AlterType = r.Field<string>("AlterType"), AlertValue = r.Field<decimal>("AlertValue"), PriceRange = r.Field<bool>("PriceRange") };
                    foreach (var tasks in priceAlertDetail)
                    {
                        if (Convert.ToBoolean(tasks.PriceRange) == true)
                        {
                            if (LTP >= Convert.ToDecimal(tasks.FromPrice) && LTP <= Convert.ToDecimal(tasks.ToPrice))
                            {
                                Value = Convert.ToDecimal(tasks.AlertValue);
                                alterType = Convert.ToString(tasks.AlterType);
                                break;
                            }
                        }
                        else
                        {
                            Value = Convert.ToDecimal(tasks.AlertValue);
                            alterType = Convert.ToString(tasks.AlterType);
                            break;
                        }
                    }
                    // With no rule selected, or a selected AlertValue of 0, the order is placed
                    // unchecked.
                    if (Value > 0)
                    {
                        DialogResult results = DialogResult.None;
                        Decimal liveLTP = 0;
                        // The live quote lookup maps FONSE to NSE and FOBSE to BSE before asking
                        // the watch controller. The feed request below still uses the order's own
                        // exchange.
                        string quoteExchange = Exchange;
                        if (quoteExchange.Equals("FONSE"))
                            quoteExchange = "NSE";
                        else if (quoteExchange.Equals("FOBSE"))
                            quoteExchange = "BSE";
                        QuotePacket quotePacket = EltaDorApplication.WatchController.GetQuotePacket(null, quoteExchange, _tradingObject.GetValue((int)DataFieldConstants.ScripCode).ToString(), "", "", "");
                        if (quotePacket != null)
                        {
                            // The reference price is the quote's LTP, falling back to OPEN when
                            // LTP is missing or not positive.
                            liveLTP = string.IsNullOrEmpty(quotePacket.getFieldValue("LTP")) ? 0 : Convert.ToDecimal(quotePacket.getFieldValue("LTP"));
                            if (liveLTP <= 0)
                                liveLTP = string.IsNullOrEmpty(quotePacket.getFieldValue("OPEN")) ? 0 : Convert.ToDecimal(quotePacket.getFieldValue("OPEN"));
                        }
                        else
                        {
                            // Without a held quote packet, the reference price comes from the feed
                            // API quote service on the configured API server, asking for LTP and
                            // Open of Exchange.ScripCode with the scrip code URL-encoded. The
                            // reply is a JSON object whose "data" entry holds a JSON array as
                            // text. Only its first element is used, again with Open as the
                            // fallback.
                            String path = "Tickers=" + Exchange + "." + System.Web.HttpUtility.UrlEncode(_tradingObject.GetValue((int)DataFieldConstants.ScripCode).ToString()) + "&Columns=LTP,Open";
                            JavaScriptSerializer value = new JavaScriptSerializer();
                            String url = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + path;
                            WebRequestProcessor webRP = new WebRequestProcessor(url);
                            String resp = webRP.GetResponse();
                            Dictionary<string, string> retdata = value.Deserialize<Dictionary<string, string>>(resp);
                            if (retdata != null)
                            {
                                List<Dictionary<string, string>> dataList = value.Deserialize<List<Dictionary<string, string>>>(retdata["data"].ToString());
                                if (dataList != null && dataList.Count > 0)
                                {
                                    var data = dataList[0];
                                    liveLTP = string.IsNullOrEmpty(data["LTP"]) ? 0 : Convert.ToDecimal(data["LTP"]);
                                    if (liveLTP <= 0)
                                        liveLTP = string.IsNullOrEmpty(data["Open"]) ? 0 : Convert.ToDecimal(data["Open"]);
                                }
                            }
                        }
                        // With no usable reference price there is no check, and the order is
                        // placed as entered.
                        if (liveLTP.Equals(0))
                        {
                            EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
                        }
                        else if (Buyorsell.Equals("BUY"))
                        {
                            // BUY: the order is held for confirmation when its price is at or
                            // above the reference plus the allowance. With AlterType PER the
                            // allowance is a percent of the reference; otherwise it is an absolute
                            // amount. Example: reference 200 and value 5 PER give a limit of 210,
                            // so 212 asks and 209 is placed. With an absolute value of 5 the limit
                            // is 205.
                            if (alterType.ToUpper().Equals(priceTypes.PER.ToString()))
                            {
                                if (LTP >= (liveLTP + ((Value * liveLTP) / 100)))
                                {
                                    // The dialog defaults to No. Only Yes places the order; No
                                    // drops it without any further message.
                                    results = MessageBox.Show("Order price is significantly away from reference price " + (liveLTP + ((Value * liveLTP) / 100)).ToString("0.00") + ". Please exercise caution. Do you still want to continue with the order price.?", "Confirmation! Price Alert Functionality...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                                    if (results.Equals(DialogResult.Yes))
                                        EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
                                }
                                else
                                    EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
                            }
                            else
                            {
                                if (LTP >= (liveLTP + Value))
                                {
                                    results = MessageBox.Show("Order price is significantly away from reference price " + (liveLTP + Value).ToString("0.00") + ". Please exercise caution. Do you still want to continue with the order price.?", "Confirmation! Price Alert Functionality...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                                    if (results.Equals(DialogResult.Yes))
                                        EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
                                }
                                else
                                    EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
                            }
                        }
                        else
                        {
                            // Any side other than BUY is treated as a sell, and the prompt appears
                            // when the price is at or below the reference minus the allowance.
                            // Example: reference 200 and value 5 PER give 190, so 189 asks and 191
                            // is placed.
                            if (alterType.ToUpper().Equals(priceTypes.PER.ToString()))
                            {
                                if (LTP <= (liveLTP - ((Value * liveLTP) / 100)))
                                {
                                    results = MessageBox.Show("Order price is significantly away from reference price " + (liveLTP - ((Value * liveLTP) / 100)).ToString("0.00") + ". Please exercise caution. Do you still want to continue with the order price.?", "Confirmation! Price Alert Functionality...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                                    if (results.Equals(DialogResult.Yes))
                                        EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
                                }
                                else
                                    EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
                            }
                            else
                            {
                                if (LTP <= (liveLTP - Value))
                                {
                                    results = MessageBox.Show("Order price is significantly away from reference price " + (liveLTP - Value).ToString("0.00") + ". Please exercise caution. Do you still want to continue with the order price.?", "Confirmation! Price Alert Functionality...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                                    if (results.Equals(DialogResult.Yes))
                                        EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
                                }
                                else
                                    EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
                            }
                        }
                    }
                    else
                        EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
                }
                else
                    EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
            }
            catch (Exception ex)
            {
                // Any failure, such as a price text that is not a decimal, shows this message and
                // places nothing.
                MessageBox.Show("Order could not be placed. " + ex.Message, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

		private void SetSlicingOrderQuantity()
		{
			try
			{
				string Exchange = _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString();
				int quantity = Convert.ToInt32(_tradingObject.GetValue((int)DataFieldConstants.Qty).ToString());
				int MaxOrderQty = 0;
				DialogResult results = DialogResult.None;
				using (SecurityMasterDAL SecurityMasterDAL = new SecurityMasterDAL())
				{
					// The maximum single-transaction quantity comes from the security master for
					// this exchange and symbol. A value of 0 or less means no limit, and no
					// slicing is offered.
					MaxOrderQty = SecurityMasterDAL.GetMaxSingleTransactionQuantity(Exchange, _tradingObject.GetValue((int)DataFieldConstants.Symbol).ToString());
				}

				// Slicing is only offered, with No as the default button. Declining, or staying
				// within the limit, falls through to a single order below.
				if (MaxOrderQty > 0 && quantity > MaxOrderQty)
				{
					results = MessageBox.Show("Order Qty is greater than Max Single Transaction Qty(" + MaxOrderQty.ToString() + "). \nDo you want to Slice the Order as per max transaction qty?", "Confirmation! Order Slicing...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
				}

				if (results.Equals(DialogResult.Yes))
				{
					string logmsg = string.Empty;
					FileLogger.logMessage("Order Qty(" + quantity.ToString() + ") is greater than Max Single Transaction Qty(" + MaxOrderQty.ToString() + ")");
					// Full slices of MaxOrderQty are placed first and the remainder last. Example:
					// 1800 with a maximum of 500 places 500, 500, 500 and 300 as four orders.
					while (quantity > 0)
					{
						if (MaxOrderQty > 0 && quantity >= MaxOrderQty)
						{
							_tradingObject.SetTradingObjectValue((int)DataFieldConstants.Qty, MaxOrderQty.ToString());
							quantity = quantity - MaxOrderQty;
						}
						else
						{
							_tradingObject.SetTradingObjectValue((int)DataFieldConstants.Qty, quantity.ToString());
							quantity = 0;
						}
						// Each slice of a limit order on FONSE, CDNSE or MCX with alert rules goes
						// through the price alert check, which may ask once per slice. Those
						// slices skip the result check below.
						bool isPriceAlertChecked = false;
                        if (_tradingObject.GetValue((int)DataFieldConstants.PriceCondition).ToString().Equals("LO"))
                        {
                            if (Exchange.Equals("FONSE") || Exchange.Equals("CDNSE") || Exchange.Equals("MCX"))
                            {
                                if (ConfigurationService.dtTradeRiskPriceAlert.Rows.Count > 0)
                                {
                                    TradeRiskControllPriceAlert(Exchange);
                                    isPriceAlertChecked = true;
                                }
                            }
                        }
						if (!isPriceAlertChecked)
							logmsg = EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
						// Direct placements stop at the first reply other than "Success". Earlier
						// slices stay placed, and the rest is logged and not sent.
						if (!isPriceAlertChecked && !logmsg.Equals("Success"))
						{
							FileLogger.logMessage("Order Split Break : " + logmsg);
							break;
						}
					}
				}
				else
				{ 
					bool isPriceAlertChecked = false;
                    if (_tradingObject.GetValue((int)DataFieldConstants.PriceCondition).ToString().Equals("LO"))
                    {
                        if (Exchange.Equals("FONSE") || Exchange.Equals("CDNSE") || Exchange.Equals("MCX"))
                        {
                            if (ConfigurationService.dtTradeRiskPriceAlert.Rows.Count > 0)
                            {
                                TradeRiskControllPriceAlert(Exchange);
                                isPriceAlertChecked = true;
                            }
                        }
                    }
					if (!isPriceAlertChecked)
						EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
				}
			}
			catch
			{
				// Any exception here falls back to placing the trading object once with its
				// current values.
				EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
			}
		}

		///<summary>
		///Sets the value to DataTransport object and submits All the request
		///</summary> 
		public void SubmitAllOrder()
		{
			// No rules, confirmation, slicing or price alert check run here. The current object is
			// placed as it is, then the quantity fields are cleared as in SubmitOrder; any
			// exception is swallowed.
			try
			{
				EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);
				Clear((int)DataFieldConstants.Qty);
				Clear((int)DataFieldConstants.DisclosedQty);
				if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString() != "MCX" && _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString() != "NCDEX" && _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString() != "COMNSE")
				{
					Clear((int)DataFieldConstants.BranchID);
				}
				SetFocus((int)DataFieldConstants.Qty);
				SetFocus((int)DataFieldConstants.BranchID);
			}
			catch
			{
			}
		}

		///<summary>
		///Runs orderform validations
		///</summary> 
		public bool RunRulesSuccessFully()
		{
			try
			{
				// A failed login session rejects every order before the rules run.
				if (EltaDorApplication.DealerInfo.IsLoginSuccess)
				{
					// RunRules returns an empty string on success or "fieldId~message" on failure,
					// for example "<id>~<text>". The text is shown and the id picks the control to
					// focus.
					string errorMessage = _tradingObject.RunRules();
                    string[] errorMessageList = errorMessage.Split(new char[] {'~'});
					if (!String.IsNullOrEmpty(errorMessage))
					{
						int errorType = int.Parse(errorMessageList[0]);
						// Only the message box title depends on whether the configured trading
						// source is "7".
						if (ConfigurationService.getTradingSource().Equals("7"))
						{
							MessageBox.Show(errorMessageList[1], "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
                            MessageBox.Show(errorMessageList[1], "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}

						// A quantity error focuses Qty and then BranchID, so a visible branch
						// control takes the focus. Any other error focuses its own field.
						if (errorType.Equals((int)DataFieldConstants.Qty))
						{
							SetFocus((int)DataFieldConstants.Qty);
							SetFocus((int)DataFieldConstants.BranchID);
						}
						else
							SetFocus(errorType);
						return false;
					}

					// A passing order whose instrument is SPREAD is marked SPREAD in
					// InternalOrderType, which the enable rules read for the FONSE expiry box.
					if (string.IsNullOrEmpty(errorMessage) && _tradingObject.Data[(int)DataFieldConstants.Instrument].ToString() == "SPREAD")
					{
						_tradingObject.SetValue((int)DataFieldConstants.InternalOrderType, "SPREAD");
					}
					return true;
				}
				else
				{
					MessageBox.Show("Invalid Session ID!", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
			catch
			{
				// Any exception, including a non-numeric id before the '~', counts as a failed
				// check and shows no message.
				return false;
			}
		}
		 
		///<summary>
		///Adds the scrip into watch
		///</summary> 
		public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
		{
			// Controls are redrawn only when the trading object reports that the scrip was taken.
			if (_tradingObject.AddScrip(sourceName, scripCode, umc, shortName, longName))
			{
				Refresh();
			}
		}

		///<summary>
		///Updates price on keyup/down event
		///</summary> 
		public void PriceTextBox_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
			    // SPREAD instruments and MCX allow negative prices, so the minus handling below
			    // applies only to them.
			    if ((_tradingObject.GetValue((int)DataFieldConstants.Instrument).ToString().ToUpper()).Equals("SPREAD") || _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().ToUpper().Equals("MCX"))
				{
					string TextBoxValue = ((TextBox)sender).Text;
					if (TextBoxValue.StartsWith("-"))
					{
						// More than one '-' is collapsed into a single leading one. Example:
						// "-1-2" becomes "-12".
						int negCount = TextBoxValue.Length - TextBoxValue.Replace("-", "").Length;
						if (negCount > 1)
						{
							TextBoxValue = TextBoxValue.Replace("-", "");
							TextBoxValue = "-" + TextBoxValue;
							((TextBox)sender).Text = TextBoxValue;
						}
					}
					
					// On a minus key press in a price that is not yet negative, zero placeholders
					// are cleared and ".0000" or ".00" removed, so the sign starts a clean number.
					// The key is not marked handled, so the text box still receives it. Example:
					// "0.00" becomes empty and "25.00" becomes "25".
					if (e.KeyValue.Equals((int)Keys.OemMinus) || e.KeyValue.Equals((int)Keys.Subtract))
					{  
						if (!TextBoxValue.StartsWith("-"))
						{
							if (TextBoxValue.Equals("0.0000") || TextBoxValue.Equals("0.00"))
								TextBoxValue = "";
							if (TextBoxValue.Contains(".0000"))
								TextBoxValue = TextBoxValue.Replace(".0000", "");
							if (TextBoxValue.Contains(".00"))
								TextBoxValue = TextBoxValue.Replace(".00", "");
							((TextBox)sender).MaxLength = 11;
							((TextBox)sender).Text = TextBoxValue;
						}
					}
				}

				// Up and Down step the price by one tick, but only when the text parses as a
				// number.
				if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
				{
					string Value = ((TextBox)sender).Text;
					if (TradingObject.IsNumericOrDouble(Value))
					{
						string token = _tradingObject.GetValue((int)DataFieldConstants.ExchangeSymbol).ToString(); 
						string exchange = _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString();
                        string instrumentName = _tradingObject.GetValue((int)DataFieldConstants.Instrument).ToString();
						// With a symbol token set, the tick size is read afresh from
						// LookUpService. The equity, FONSE, OFS and commodity exchanges listed use
						// two decimals, the currency exchanges four, and FOBSE is formatted to
						// four decimals then rounded to two. Without a token the last tick size is
						// kept.
						if (!string.IsNullOrEmpty(token))
						{
							if (exchange.ToString().Equals("BSE") || exchange.ToString().Equals("NSE") || exchange.ToString().Equals("NCDEX") || exchange.ToString().Equals("MCX") || exchange.Equals("COMNSE") || exchange.ToString().Equals("FONSE") || exchange.ToString().Equals("OFSNSE"))
							{
								priceTickSize = Math.Round(Convert.ToDouble(string.Format("{0:F2}", LookUpService.TickSize(exchange, token))), 2);
							}
							else if (exchange.ToString().Equals("CDNSE") || exchange.ToString().Equals("MCXSX") || exchange.ToString().Equals("CDBSE"))
							{
								priceTickSize = Math.Round(Convert.ToDouble(string.Format("{0:F4}", LookUpService.TickSize(exchange, token))), 4);
							}
							else if (exchange.ToString().Equals("FOBSE"))
							{
								priceTickSize = Math.Round(Convert.ToDouble(string.Format("{0:F4}", LookUpService.TickSize(exchange, token))), 2);
							}
						}

						double priceValue;
						// Empty text, "." and "-" count as 0. Other text is parsed with
						// NumberStyles.Currency under the current culture.
						if (!string.IsNullOrEmpty(Value) && !Value.Equals(".") && !Value.Equals("-"))
						{
							priceValue = double.Parse(Value, NumberStyles.Currency);
						}
						else
							priceValue = 0;

						if (e.KeyCode == Keys.Up)
						{
							// The step up is skipped once it would pass 999999.9999. Example:
							// 101.30 with a tick of 0.05 becomes 101.35.
							if (priceValue + priceTickSize <= 999999.9999)
							{
								priceValue = priceValue + priceTickSize;
							}
							// CDNSE, CDBSE and MCXSX show four decimals; every other exchange
							// shows two.
							if (exchange.ToString().Equals("CDNSE") || exchange.ToString().Equals("CDBSE"))
							{
								((TextBox)sender).Text = priceValue.ToString("F4");
							}
							else if (exchange.ToString().Equals("MCXSX"))
							{
								((TextBox)sender).Text = priceValue.ToString("F4");
							}
							else
							{
								((TextBox)sender).Text = priceValue.ToString("F2");
							}
							e.Handled = true;
						}
						else if (e.KeyCode == Keys.Down)
						{
							double tempStore = priceValue - priceTickSize;
							// SPREAD and MCX may step down as far as -999999, while other
							// instruments stop at 0. Example: 0.03 with a tick of 0.05 becomes
							// 0.00 on NSE but -0.02 on MCX.
							if (instrumentName.Equals("SPREAD") || exchange.ToString().Equals("MCX"))
							{
								if (tempStore >= -999999)
								{
									priceValue = tempStore;
								}
							}
							else
							{
								if (tempStore >= 0)
								{
									priceValue = tempStore;
								}
								else
								{
									priceValue = 0;
								}
							}
							if (exchange.ToString().Equals("CDNSE") || exchange.ToString().Equals("CDBSE"))
							{
								((TextBox)sender).Text = priceValue.ToString("F4");
							}
							else if (exchange.ToString().Equals("MCXSX"))
							{
								((TextBox)sender).Text = priceValue.ToString("F4");
							}
							else
							{
								((TextBox)sender).Text = priceValue.ToString("F2");
							}
							e.Handled = true;
						}
					}
				}
			}
			catch
			{ }
		}

		///<summary>
		///Updates quanity on keyup/down event
		///</summary> 
		public void QunatityTextBox_KeyDown(Object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
				{
					// Lot size defaults to 1. It becomes CLOSEQTY when that field is non-empty,
					// except on MCX, NCDEX and MCXSX; NCDEX uses CLOSEQTY only when IsQty_ForNCDEX
					// is set.
					decimal lotSize = 1;
					if (_tradingObject != null && !string.IsNullOrEmpty(_tradingObject.GetValue((int)DataFieldConstants.CLOSEQTY).ToString()) && !_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().ToUpper().Equals("MCX") && !_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().ToUpper().Equals("NCDEX") && !_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().ToUpper().Equals("MCXSX"))
					{
						lotSize = Convert.ToInt32(_tradingObject.GetValue((int)DataFieldConstants.CLOSEQTY));
					}
					if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().ToUpper().Equals("NCDEX") && ConfigurationService.IsQty_ForNCDEX)
					{
						lotSize = Convert.ToInt32(_tradingObject.GetValue((int)DataFieldConstants.CLOSEQTY));
					}
					string Value = ((TextBox)sender).Text;
					// Only plain numeric text is stepped; other text is left as typed.
					if (TradingObject.IsNumeric(Value))
					{
						Int32 quanity;
						if (!string.IsNullOrEmpty(Value))
						{
							quanity = System.Int32.Parse(Value);
							int remainder = 0;
							// The current quantity is first rounded down to a whole number of
							// lots. Example: lot 25 and 130 give a remainder of 5, so 125. A
							// negative result becomes 0.
							if (lotSize != 0 && quanity != 0)
							{
								Math.DivRem(quanity, (int)lotSize, out remainder);
								if (remainder != 0)
								{
									quanity = quanity - remainder;
								}
							}
							if (quanity < 0)
							{
								quanity = 0;
							}
						}
						else
						{
							quanity = 0;
						}
						if (e.KeyCode == Keys.Up)
						{
							// Up adds one lot unless the result would pass 99999999. Example: 125
							// with lot 25 becomes 150.
							if (quanity + (int)lotSize <= 99999999)
							{
								quanity = quanity + (int)lotSize;
							}
							((TextBox)sender).Text = quanity.ToString();
							e.Handled = true;
						}
						else if (e.KeyCode == Keys.Down)
						{ 
							// Down removes one lot while more than one lot would remain; otherwise
							// it lands on exactly one lot, never on 0. Example with lot 25: 125
							// becomes 100, 50 becomes 25, and 25 stays 25.
							if (quanity - (int)lotSize > lotSize)
							{
								quanity = quanity - (int)lotSize;
							}
							else
							{
								quanity = (int)lotSize;
							}
							((TextBox)sender).Text = quanity.ToString();
							e.Handled = true;
						}
					}
				}
			}
			catch
			{ }
			// Set after every key, not only Up and Down.
			iskeyupDown = true;
		}

		private void control_Leave(object sender, EventArgs e)
		{
			try
			{
				Control ControlName = (Control)sender;
				// A BSE code typed shorter than six characters is padded on the left to six, with
				// a leading 5 and zeros. Length 5 gets "5", length 4 gets "50", and so on down to
				// length 1, which gets "50000". Example: "123" becomes "500123". An empty box is
				// left as it is.
				if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).Equals("BSE") && ControlName.Name.Equals("txtCode") && ((TextBoxBase)sender).TextLength < 6)
				{
					int PredefinedText = 0;
					if (((TextBoxBase)sender).TextLength <= 4)
					{ PredefinedText = 6 - (Convert.ToInt32(((TextBoxBase)sender).TextLength) + 1); }

					if (PredefinedText == 0)
					{ ((TextBoxBase)sender).Text = "5" + ((TextBoxBase)sender).Text; }
					else if (PredefinedText == 1)
					{ ((TextBoxBase)sender).Text = "50" + ((TextBoxBase)sender).Text; }
					else if (PredefinedText == 2)
					{ ((TextBoxBase)sender).Text = "500" + ((TextBoxBase)sender).Text; }
					else if (PredefinedText == 3)
					{ ((TextBoxBase)sender).Text = "5000" + ((TextBoxBase)sender).Text; }
					else if (PredefinedText == 4)
					{ ((TextBoxBase)sender).Text = "50000" + ((TextBoxBase)sender).Text; }
				}
				// Leaving the symbol box on NSE or BSE resets the trading object's sender name.
				if (ControlName.Name.Equals("txtSymbol"))
				{
					if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).Equals("NSE") || _tradingObject.GetValue((int)DataFieldConstants.Exchange).Equals("BSE"))
					{
						_tradingObject.ResetSenderName();
					}
				}
			}
			catch
			{ }
			// While controls are being filled by code, leaving a control writes nothing back.
			if (_isRefreshing) return;
			SetValueToDTO(sender);
		}

		private void BuyView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Shared by combo selection and check box changes. The guard stops the DataSource and
			// selection changes made during refresh and binding from being stored back.
			if (_isRefreshing) return;
			SetValueToDTO(sender);
		}

		private void UserRemarks_KeyPress(object sender, KeyPressEventArgs e)
		{
			char ch = e.KeyChar;
			if (ch.Equals('$') || e.KeyChar.Equals('^'))
				e.Handled = true;
		} 
		#endregion

		#region Private Methods
		private void SetComboboxControls(int ID, ComboBox comboBox, string ListServiceKey)
		{
			AddToMapping(ID, comboBox);
			// Dictionary.Add throws when this combo is already registered, so each combo comes
			// through this path only once; NSEL_combobox removes any earlier entry first.
			_comboList.Add(comboBox, ListServiceKey);
			// The first bind happens at once, against whatever the trading object holds at
			// registration time.
			BindCombobox(comboBox, ListServiceKey);
		}

		public void NSEL_combobox(int ID, ComboBox comboBox, string ListServiceKey)
		{
			// Removing first lets a combo be registered again under a new list key. AddToMapping
			// ignores the control if it is already in that field's list.
			_comboList.Remove(comboBox);
			AddToMapping(ID, comboBox);
			_comboList.Add(comboBox, ListServiceKey);
			BindCombobox(comboBox, ListServiceKey);
		}

		public void SetHandler(bool addHandlers)
		{
			// Does nothing after Dispose. Subscriptions stack: AddToMapping already hooks each new
			// control once, so each true call adds one more subscription per control and each
			// false call removes one.
			if (!_disposed)
			{
				if (addHandlers)
				{
					if (_columnDefinitionControlsMap != null)
					{
						foreach (KeyValuePair<int, List<Component>> pair in _columnDefinitionControlsMap)
						{
							foreach (Component cc in pair.Value)
							{
								Control control = cc as Control;
								if (control != null)
								{
									AddHandler(control);
								}
							}
						}
					}
				}
				else
				{
					if (_columnDefinitionControlsMap != null)
					{
						foreach (KeyValuePair<int, List<Component>> pair in _columnDefinitionControlsMap)
						{
							foreach (Component cc in pair.Value)
							{
								Control control = cc as Control;
								if (control != null)
								{
									RemoveHandler(control);
								}
							}
						}
					}
				}
			}
		}

		private void AddToMapping(int ID, Component control)
		{
			List<Component> components;
			// A field id can collect several controls. A control already in that field's list is
			// neither added nor hooked again.
			if (_columnDefinitionControlsMap.ContainsKey(ID))
			{
				components = _columnDefinitionControlsMap[ID];
			}
			else
			{
				components = new List<Component>();
				_columnDefinitionControlsMap[ID] = components;
			}

			if (components.IndexOf(control) == -1)
			{
				components.Add(control); 
				AddHandler(control);
			}

			// The reverse map keeps the first field a control was registered under. A later
			// registration under another id does not change which field its events write to.
			if (!_controlColumnDefinitionMap.ContainsKey(control))
			{
				_controlColumnDefinitionMap[control] = ID;
			}
		}

		private void AddHandler(Component control)
		{
			if (control is TextBox)
			{
				// The three named quantity boxes write back on LostFocus; every other text box
				// writes back on Leave. All text boxes also get the GotFocus handler.
				if (((Control)control).Name.Equals("txtTotalQty") || ((Control)control).Name.Equals("txtDerOrderTotalQty") || ((Control)control).Name.Equals("txtQuantity"))
				{ ((Control)control).LostFocus += new EventHandler(control_Leave); }
				else
				{ ((Control)control).Leave += new EventHandler(control_Leave); }
				((Control)control).GotFocus += new EventHandler(DataEntryView_GotFocus);
			}
			else if (control is ComboBox)
			{
				((ComboBox)control).SelectedIndexChanged += new EventHandler(BuyView_SelectedIndexChanged);
			}
			else if (control is CheckBox)
			{
				((CheckBox)control).CheckedChanged += new EventHandler(BuyView_SelectedIndexChanged);
			}
			else if (control is DateTimePicker)
			{
				((DateTimePicker)control).Leave += new EventHandler(control_Leave);
			}
		}

		private void DataEntryView_GotFocus(object sender, EventArgs e)
		{
			Control control = (Control)sender;
			int columnDefinationID = -1;
			if (_controlColumnDefinitionMap.ContainsKey(control))
			{
				columnDefinationID = _controlColumnDefinitionMap[control];
			}
			// For the client code box, the caret is placed after the text when IsretainClient
			// returns true, which is when the retain-last-client preference is off for the current
			// exchange.
			if (columnDefinationID.Equals((int)DataFieldConstants.ExchangeClientCode) && IsretainClient())
			{
				((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length;
			}
		}
		/// <summary>
		/// Returns false when the current exchange's RetainLastClientID preference is on, and true
		/// otherwise, including for exchanges not listed here such as OFSNSE.
		/// </summary>
		private bool IsretainClient()
		{
			if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NSE") && PreferencesController.IsRetainLastClientID_ForNSEEQ)
				return false;
			else if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("FONSE") && PreferencesController.IsRetainLastClientID_ForNSEFO)
				return false;
			else if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("BSE") && PreferencesController.IsRetainLastClientID_ForBSEEQ)
				return false;
			else if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("FOBSE") && PreferencesController.IsRetainLastClientID_ForBSEFO)
				return false;
			else if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("CDNSE") && PreferencesController.IsRetainLastClientID_ForCDNSE)
				return false;
			else if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("CDBSE") && PreferencesController.IsRetainLastClientID_ForCDBSE)
				return false;
			else if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("MCXSX") && PreferencesController.IsRetainLastClientID_ForMCXSX)
				return false;
			else if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("MCX") && PreferencesController.IsRetainLastClientID_ForMCX)
				return false;
			else if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NCDEX") && PreferencesController.IsRetainLastClientID_ForNCDEX)
				return false;
			else if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("COMNSE") && PreferencesController.IsRetainLastClientID_ForCOMNSE)
				return false;
			else if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("COMBSE") && PreferencesController.IsRetainLastClientID_ForCOMBSE)
				return false;
			return true;
		}
		/// <summary>
		/// Removing works with new delegate instances because delegates for the same method on the
		/// same target compare equal. The Leave versus LostFocus choice must mirror AddHandler, or
		/// the handler stays attached.
		/// </summary>
		private void RemoveHandler(Control control)
		{
			if (control is TextBox)
			{
				if (control.Name.Equals("txtTotalQty") || control.Name.Equals("txtDerOrderTotalQty") || control.Name.Equals("txtQuantity"))
				{ control.LostFocus -= new EventHandler(control_Leave); }
				else
				{ control.Leave -= new EventHandler(control_Leave); }
				control.GotFocus -= new EventHandler(DataEntryView_GotFocus);
			}
			else if (control is ComboBox)
			{
				((ComboBox)control).SelectedIndexChanged -= new EventHandler(BuyView_SelectedIndexChanged);
			}
			else if (control is CheckBox)
			{
				((CheckBox)control).CheckedChanged -= new EventHandler(BuyView_SelectedIndexChanged);
			}
			else if (control is DateTimePicker)
			{
				((DateTimePicker)control).Leave -= new EventHandler(control_Leave);
			}
		}

		/// <summary>
		/// A null or empty list leaves the combo's current data source untouched. Otherwise the
		/// source is cleared and then set, so the new list is bound, with _isRefreshing set so
		/// SelectedIndexChanged stores nothing.
		/// </summary>
		private void BindCombobox(ComboBox comboBox, string ListServiceKey)
		{
			if (_tradingObject != null)
			{
				IList dataSource = null;
				dataSource = _tradingObject.GetListValue(ListServiceKey);
				if (dataSource != null)
				{
					if (dataSource.Count > 0)
					{
						_isRefreshing = true;
						comboBox.DataSource = null;
						comboBox.DataSource = dataSource;
						_isRefreshing = false;
					}
				}
			}
		}

		private void BindCombobox()
		{
            try
            {
                if (_tradingObject != null)
                {
                    // Every registered combo has its data source cleared first, so a combo whose
                    // list comes back empty is left with no items.
                    foreach (KeyValuePair<Control, string> comboBox in _comboList)
                    {
                        ComboBox comboBoxValue = (ComboBox)comboBox.Key;
                        if (comboBoxValue != null)
                        {
                            _isRefreshing = true;
                            comboBoxValue.DataSource = null;
                            _isRefreshing = false;

                            IList dataSource = null;
                            // When the participant client list is empty on a bulk order with both
                            // exchange and client code set, it is refilled from the custodian
                            // lookup and then read again.
                            if (comboBox.Value.Equals("PARTICIPANTCLIENTS"))
                            {
                                dataSource = _tradingObject.GetListValue(comboBox.Value);
                                if (dataSource != null && dataSource.Count > 0)
                                {
                                    _isRefreshing = true;
                                    comboBoxValue.DataSource = dataSource;
                                    _isRefreshing = false;
                                }
                                else if (!string.IsNullOrEmpty(_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString()) && !string.IsNullOrEmpty(_tradingObject.GetValue((int)DataFieldConstants.ExchangeClientCode).ToString()) && _tradingObject.GetValue((int)DataFieldConstants.OrderMode).ToString().Equals("BULKORDER"))
                                {
                                    _tradingObject.FillCustodianNameList(_tradingObject.GetValue((int)DataFieldConstants.ExchangeClientCode).ToString(), _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString());
                                    dataSource = _tradingObject.GetListValue(comboBox.Value);
                                    if (dataSource != null)
                                    {
                                        if (dataSource.Count > 0)
                                        {
                                            _isRefreshing = true;
                                            comboBoxValue.DataSource = dataSource;
                                            _isRefreshing = false;
                                        }
                                    }
                                }
                            }
                            else if (comboBox.Value.Equals("ORDERTYPELIST"))
                            {
                                // When the smart order type is AMO or VTD, the variety list is
                                // built here as NORMAL plus that type instead of coming from the
                                // trading object.
                                if (_tradingObject.GetValue((int)DataFieldConstants.SmartOrderType).ToString() == PledgeOPTypes.AMO.ToString())
                                {
                                    dataSource = new List<String>();
                                    dataSource.Add(OrderVarietyType.NORMAL.ToString());
                                    dataSource.Add(OrderVarietyType.AMO.ToString());
                                    _isRefreshing = true;
                                    comboBoxValue.DataSource = dataSource;
                                    _isRefreshing = false;
                                }
                                else if (_tradingObject.GetValue((int)DataFieldConstants.SmartOrderType).ToString().Equals(PledgeOPTypes.VTD.ToString()))
                                {
                                    dataSource = new List<String>();
                                    dataSource.Add(OrderVarietyType.NORMAL.ToString());
                                    dataSource.Add(OrderVarietyType.VTD.ToString());
                                    _isRefreshing = true;
                                    comboBoxValue.DataSource = dataSource;
                                    _isRefreshing = false;
                                }
                                else
                                {
                                    dataSource = _tradingObject.GetListValue(comboBox.Value);
                                    if (dataSource != null)
                                    {
                                        if (dataSource.Count > 0)
                                        {
                                            _isRefreshing = true;
                                            comboBoxValue.DataSource = dataSource;
                                            _isRefreshing = false;
                                        }
                                    }
                                }
                            }
                            else if (comboBox.Value.Equals("ORDERTYPELISTEQUITY"))
                            {
                                // The equity variant lists RL(Normal) and AU(Auction) before AMO
                                // or VTD. These display texts are what SetControlsValue must match
                                // exactly to select an item.
                                if (_tradingObject.GetValue((int)DataFieldConstants.SmartOrderType).ToString() == PledgeOPTypes.AMO.ToString())
                                {
                                    dataSource = new List<String>();
                                    dataSource.Add(OrderVarietyType.RL.ToString() + "(Normal)");
                                    dataSource.Add(OrderVarietyType.AU.ToString() + "(Auction)");
                                    dataSource.Add(OrderVarietyType.AMO.ToString());
                                    _isRefreshing = true;
                                    comboBoxValue.DataSource = dataSource;
                                    _isRefreshing = false;
                                }
                                else if (_tradingObject.GetValue((int)DataFieldConstants.SmartOrderType).ToString().Equals(PledgeOPTypes.VTD.ToString()))
                                {
                                    dataSource = new List<String>();
                                    dataSource.Add(OrderVarietyType.RL.ToString() + "(Normal)");
                                    dataSource.Add(OrderVarietyType.AU.ToString() + "(Auction)");
                                    dataSource.Add(OrderVarietyType.VTD.ToString());
                                    _isRefreshing = true;
                                    comboBoxValue.DataSource = dataSource;
                                    _isRefreshing = false;
                                }
                                else
                                {
                                    dataSource = _tradingObject.GetListValue(comboBox.Value);
                                    if (dataSource != null)
                                    {
                                        if (dataSource.Count > 0)
                                        {
                                            _isRefreshing = true;
                                            comboBoxValue.DataSource = dataSource;
                                            _isRefreshing = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                dataSource = _tradingObject.GetListValue(comboBox.Value);
                                if (dataSource != null)
                                {
                                    if (dataSource.Count > 0)
                                    {
                                        _isRefreshing = true;
                                        comboBoxValue.DataSource = dataSource;
                                        _isRefreshing = false;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch {
                // An exception stops binding of the remaining combos. The flag is reset so that
                // later user changes are stored again.
                _isRefreshing = false;
            }
		}

		public void FillCustodianNameList(string ClientCode, string exchange)
		{
			try
			{
				// Errors from the custodian lookup are swallowed.
				_tradingObject.FillCustodianNameList(ClientCode, exchange);
			}
			catch { }
		}

		private void SetValueToDTO(object control)
		{
			try
			{
				if (control is Control)
				{
					Control mControl = (Control)control;
					object value;
					int columnDefinationID = -1;
					// A control missing from the reverse map writes to field id -1.
					if (_controlColumnDefinitionMap.ContainsKey(mControl))
					{
						columnDefinationID = _controlColumnDefinitionMap[mControl];
					}
					if (mControl is TextBox)
					{
						if (columnDefinationID.Equals((int)DataFieldConstants.Code))
						{
							// Code text on NSE, BSE and OFSNSE is turned into "symbol-series".
							// With '-', the first two parts are kept: "ABC-EQ-1" becomes "ABC-EQ".
							// With '~', the third and second parts are joined: "1~EQ~ABC" becomes
							// "ABC-EQ". Fewer than three '~' parts throw, and the outer catch then
							// drops the edit.
							if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NSE") || _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("BSE") || _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("OFSNSE"))
							{
								if (mControl.Text.ToString().Trim().Contains("-"))
								{
									value = mControl.Text.ToString().Trim().Split(new char[] { '-' })[0] + "-" + mControl.Text.ToString().Trim().Split(new char[] { '-' })[1];
								}
								else if (mControl.Text.ToString().Trim().Contains("~"))
								{
									value = mControl.Text.ToString().Trim().Split(new char[] { '~' })[2] + "-" + mControl.Text.ToString().Trim().Split(new char[] { '~' })[1];
								}
								else
								{
									value = mControl.Text.Trim();
								}

								// With smart search off on NSE, "-EQ" is appended when the first
								// scrip-master row whose ShortName starts with the typed text has
								// an EQ series row. Example: "ABC" becomes "ABC-EQ" when an EQ row
								// exists for that first matching short name. Lookup errors leave
								// the value as typed.
								if (!PreferencesController.IsSmartSearchOn && _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NSE"))
								{
									using (SecurityMasterDAL _UD = new SecurityMasterDAL())
									{
										try
										{
											string shortNameFilter = value.ToString().Replace("'", "''");
											DataTable dt = _UD.GetTableFromDB("*", "NSEScripMaster", "Where ShortName LIKE '" + shortNameFilter + "%'", null);
											DataTable firstMatch = _UD.GetTableFromDB("TOP 1 *", "NSEScripMaster", "Where ShortName LIKE '" + shortNameFilter + "%'", null);
											if (dt.Rows.Count > 0 && firstMatch.Rows.Count > 0)
											{
												int equityRowCount = dt.Select("ShortName= '" + firstMatch.Rows[0]["ShortName"].ToString() + "'AND Series='EQ'").Length;
												if (equityRowCount > 0)
												{
													value = value + "-EQ";
												}
											}
										}

										catch { }
									}
								}
							}
							else
							{
								value = mControl.Text.Trim();
							}
						}
						else if (columnDefinationID.Equals((int)DataFieldConstants.ExchangeClientCode))
						{
							// Client code text keeps only what comes before the first '-',
							// trimmed. Example: "C001 - Name" becomes "C001".
							if (mControl.Text.ToString().Trim().Contains("-"))
							{
								value = mControl.Text.ToString().Trim().Split(new char[] { '-' })[0].Trim();
							}
							else
							{
								value = mControl.Text.Trim();
							}
						}
						else
						{
							value = mControl.Text.Trim();
						}
					}
					else if (mControl is ComboBox)
					{
						// A combo writes its selected item object, which may be null when nothing
						// is selected.
						value = ((ComboBox)mControl).SelectedItem;
					}
					else if (mControl is CheckBox)
					{
						value = ((CheckBox)mControl).Checked;
					}
					else if (mControl is Label)
					{
						value = mControl.Text;
					}
					else if (mControl is DateTimePicker)
					{
						value = ((DateTimePicker)mControl).Text;
					}
					else
					{
						value = "";
					}

					SetValueToDTO(columnDefinationID, value);
					// On the main order entry forms, editing any field that identifies the scrip
					// also adds it to quick market depth, when that preference is on and a code is
					// set. The instrument type passed is the first character of the Instruments
					// field.
					if (_form.Text.Contains("Equity Order Entry") || _form.Text.Contains("Derivatives Order Entry") || _form.Text.Contains("MCX Order Entry") || _form.Text.Contains("NCDEX Order Entry"))
					{
						if (columnDefinationID.Equals((int)DataFieldConstants.Exchange) || columnDefinationID.Equals((int)DataFieldConstants.Code) || columnDefinationID.Equals((int)DataFieldConstants.Series) || columnDefinationID.Equals((int)DataFieldConstants.OptionType) || columnDefinationID.Equals((int)DataFieldConstants.StrikePrice) || columnDefinationID.Equals((int)DataFieldConstants.ExpiryDate))
						{
							if (PreferencesController.IsQuickViewMarketDepth && !String.IsNullOrEmpty(_tradingObject.GetValue((int)DataFieldConstants.Code).ToString()))
							{
								string SenderExchange = _tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString();
								string ScripCode = _tradingObject.GetValue((int)DataFieldConstants.ScripCode).ToString();
								string ShortName = _tradingObject.GetValue((int)DataFieldConstants.ExchangeSymbol).ToString();
								string DepthinEachMarket = _tradingObject.GetValue((int)DataFieldConstants.Code).ToString();
								string longname = _tradingObject.GetValue((int)DataFieldConstants.ScripLongName).ToString();
								string InstrumentType = _tradingObject.GetValue((int)DataFieldConstants.Instruments).ToString().Substring(0, 1).ToString();

								// Arguments map by position: ScripCode goes to DFC, the exchange
								// symbol to UMC, and the Code field to ShortName.
								AddScripInMDepth(SenderExchange, ScripCode, ShortName, DepthinEachMarket,longname, InstrumentType);
							}
						}
					}
				}
			}
			catch
			{ }
		}

		private void AddScripInMDepth(string Exchange, string DFC, string UMC, string ShortName,string longname ,string InstrumentType)
		{
			try
			{
				// Errors from the quick depth window are swallowed.
				EltaDorApplication.MainFormController.AddScripInQuickDepth(Exchange, DFC, UMC, ShortName, longname, InstrumentType);
			}
			catch
			{
			}
		}

		private void SetValueToDTO(int ColumnDefinationID, object value)
		{
			bool isupdated = false;
			// isupdated marks a real change. It is true when the new text differs from the stored
			// text, and always true on BULKORDER orders; it is false when either value is null. It
			// is passed to the enable/disable event and decides whether the tick size and
			// autocomplete list are reloaded.
			if (_tradingObject.GetValue(ColumnDefinationID) != null && value != null)
			{
				if (!value.ToString().Equals(_tradingObject.GetValue(ColumnDefinationID).ToString()))
					isupdated = true;
				else if (_tradingObject.GetValue((int)DataFieldConstants.OrderMode).Equals("BULKORDER"))
					isupdated = true;
				else
					isupdated = false;
			}
			// A client code goes through the group mapping form in GRP mode and through the client
			// mapping form otherwise. Whatever those return replaces the typed value, so the
			// stored code can differ from the text entered.
			if (ColumnDefinationID.Equals((int)DataFieldConstants.ExchangeClientCode) && value != null)
			{
				if (_tradingObject.GetValue((int)DataFieldConstants.TradingMode).ToString().Equals("GRP"))
				{
					value = EltaDorApplication.MainFormController.OpenClientGroupMapForm(value.ToString(), _tradingObject.GetValue((int)DataFieldConstants.TradingMode).ToString());
				}
				else
				{
					value = EltaDorApplication.MainFormController.OpenClientMapForm(value.ToString(), _tradingObject.GetValue((int)DataFieldConstants.TradingMode).ToString());
				}
                // Systematic Investment Plan forms also store the client's name, or an empty name
                // when the code is empty.
                if (_form.Text.Contains("Systematic Investment Plan"))
                {
                    if (!String.IsNullOrEmpty(value.ToString().Trim()))
                    {
                        using (MapClientDAL MapClientDAL = new MapClientDAL())
                        {
                            string clientName = MapClientDAL.GetClientName(value.ToString());
                            _tradingObject.SetValue((int)DataFieldConstants.ClientName, clientName);
                        }
                    }
                    else
                    {
                        _tradingObject.SetValue((int)DataFieldConstants.ClientName, string.Empty);
                    }
                }
			}
			if (ColumnDefinationID.Equals((int)DataFieldConstants.ParticipantOwnIndicator) && value != null && value.ToString().Length >= 1)
			{
				bool isFullMapping = true;
				string exchangeValue = GetValue((int)DataFieldConstants.Exchange) as string;
				if (exchangeValue.Equals(ExchangeList.NSEFO.ToString()))
				{
					isFullMapping = PreferencesController.IsFullParticipant_ForNSEFO;
				}
				if (exchangeValue.Equals(ExchangeList.CDBSE.ToString()))
				{
					isFullMapping = PreferencesController.IsFullParticipant_ForCDBSE;
				}
				else if (exchangeValue.Equals(ExchangeList.NSEEQ.ToString()))
				{
					isFullMapping = PreferencesController.IsFullParticipant_ForNSEEQ;
				}
				else if (exchangeValue.Equals(ExchangeList.OFSNSE.ToString()))
				{
					isFullMapping = PreferencesController.IsFullParticipant_ForOFSNSE;
				}
				else if (exchangeValue.Equals(ExchangeList.BSEEQ.ToString()))
				{
					isFullMapping = PreferencesController.IsFullParticipant_ForBSEEQ;
				}
				else if (exchangeValue.Equals(ExchangeList.BSEFO.ToString()))
				{
					isFullMapping = PreferencesController.IsFullParticipant_ForBSEFO;
				}
				else if (exchangeValue.Equals(ExchangeList.CDNSE.ToString()))
				{
					isFullMapping = PreferencesController.IsFullParticipant_ForCDNSE;
				}
				else if (exchangeValue.Equals(ExchangeList.MCXSX.ToString()))
				{
					isFullMapping = PreferencesController.IsFullParticipant_ForMCXSX;
				}
				isFullMapping = false;
				if (isFullMapping)
				{
					value = EltaDorApplication.MainFormController.OpenParticipantMapForm(GetValue((int)DataFieldConstants.Exchange).ToString(), value.ToString(), _tradingObject.GetValue((int)DataFieldConstants.TradingId).ToString());
				}
			}
            // An exchange change resets the tick size to 0.01 for BSE and 0.05 otherwise. When a
            // symbol token is set, the tick is then read from LookUpService for NCDEX and MCX, and
            // for the currency exchanges with four decimals.
            if (isupdated && ColumnDefinationID.Equals((int)DataFieldConstants.Exchange))
            {
                priceTickSize = value.ToString().Equals("BSE") ? 0.01 : 0.05;
                string token = _tradingObject.GetValue((int)DataFieldConstants.ExchangeSymbol).ToString();
                if (!string.IsNullOrEmpty(token))
                {
                    if (value.ToString().Equals("NCDEX") || value.ToString().Equals("MCX"))
                    {
                        priceTickSize = Convert.ToDouble(LookUpService.TickSize(value.ToString(), token));
                    }
                    else if (value.ToString().Equals("CDNSE") || value.ToString().Equals("CDBSE"))
                    {
                        priceTickSize = Convert.ToDouble(string.Format("{0:F4}", LookUpService.TickSize(value.ToString(), token)));
                    }
                    else if (value.ToString().Equals("MCXSX"))
                    {
                        priceTickSize = Convert.ToDouble(string.Format("{0:F4}", LookUpService.TickSize(value.ToString(), token)));
                    }
                }
            }
			// Stored with TradingObject.SetValue; the redraw, event and title steps below all see
			// the new value.
			_tradingObject.SetValue(ColumnDefinationID, value);
			
			try
			{
				// For trading source "7" and one configured member id, choosing the product type
				// on an MTF buy that was not opened from another window shows a leverage
				// disclosure. Answering No clears the whole form through Clear().
				if (ConfigurationService.getTradingSource().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI) && ColumnDefinationID.Equals((int)DataFieldConstants.ProductType) && _tradingObject.GetValue((int)DataFieldConstants.CoverOrderFlag).ToString().ToUpper().Equals("MTF") && _tradingObject.GetValue((int)DataFieldConstants.action).ToString().Equals(Action.BUY.ToString()) && string.IsNullOrEmpty(_tradingObject.GetValue((int)DataFieldConstants.CommandContextSender).ToString()))
				{
					DialogResult results = MessageBox.Show("The risk of using leverage financing to purchase investments is in addition to the inherent risk associated with such investments. If you have used leverage, a relatively small movement in market or prices will have a significantly larger impact on the investment and your returns. This may work for you as well as against you.\n\n I have read and understood the above disclosure. \n\n\n                                               Yes, Procced for MTF       No, Cancel for MTF", "Market Pulse: MTF Note", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
					if (results.Equals(DialogResult.No))
					{
						Clear();
					}
				}
			}
			catch { }

			// Each edit rebinds every combo and redraws every control, then raises the event with
			// this field id and isupdated. A change in one field can therefore reload lists,
			// values and enable states of others.
			BindCombobox();
			SetControlsValue();
			if (OnEnableOrDisableControls != null)
			{
				OnEnableOrDisableControls(this, new EnableDisableEventArgs(ColumnDefinationID, _tradingObject, isupdated));
			}

			// Basket, bulk, pledge, release, SIP and multi-leg forms keep their titles. The others
			// show the client with the PAN masked, as in RefreshOrderForm.
			if (_form.Text != null && !_form.Text.Contains("BasketManagement [Client Name") && !_form.Text.Contains("Basket Trading") && !_form.Text.Contains("Bulk Order") && !_form.Text.Contains("Pledge Request") && !_form.Text.Contains("Release Request") && !_form.Text.Contains("Systematic Investment Plan") && !_form.Name.Contains("SystematicInvestmentPlanRejectedReport") && !_form.Name.Contains("MultiLegOrderEntry"))
			{
				string clientCode = _tradingObject.GetValue((int)DataFieldConstants.ExchangeClientCode).ToString();
				if (!string.IsNullOrEmpty(clientCode))
				{
					string panwithMask = string.Empty;
					string pan = _tradingObject.GetValue((int)DataFieldConstants.TradingPAN).ToString();
					string[] PAN = pan.Split(new string[] {"(PAN:"}, StringSplitOptions.None);
					if(PAN.Length > 1)
                    {
                        panwithMask = PAN[0] + "(PAN: " + PAN[1].Trim().ToString().Substring(0, 2) + "XXXXXX" + PAN[1].Trim().Substring(PAN[1].Trim().Length - 3, 3).ToString();
					}
					else
					{
					   panwithMask = pan;
					}

					// Fast Order Entry is retitled on every edit. Other forms get the suffix only
					// while their title lacks " [ Client Name -", so a suffix once set is not
					// changed by later client edits here. Roll-over forms also rename "Derivatives
					// Spread" to "RollOver Spread", and MPT cover orders get an extra note in the
					// title.
					if (_form.Text.Contains("Fast Order Entry"))
						_form.Text = "Fast Order Entry [ Client Name - " + panwithMask + " ]";
					else if (!_form.Text.Contains(" [ Client Name -"))
					{
						if (_tradingObject.IsRollOver)
						{
							_form.Text = _form.Text + " [ Client Name - " + panwithMask + " ]";
							_form.Text = _form.Text.Replace("Derivatives Spread", "RollOver Spread");
						}
						else if (!_form.Text.Contains("[ Client Name"))
						{
							if (_tradingObject.GetValue((int)DataFieldConstants.CoverOrderFlag).ToString().Equals("MPT"))
								_form.Text = _form.Text + " [ Client Name - " + panwithMask + " ] { MarginPlus with Cover Order & Bracket Order }";
							else if (_tradingObject.GetValue((int)DataFieldConstants.ResponseMessage).ToString().Equals("Product Conversion"))
								_form.Text = "Equity Product Conversion [ Client Name - " + panwithMask + " ]";
							else
								_form.Text = _form.Text + " [ Client Name - " + panwithMask + " ]";
						}
					}

				}
			}
			try
			{
				// A real change of exchange or instrument on the main order entry forms reloads
				// the symbol autocomplete list, because both choose which list applies.
				if (_form.Text.Contains("Equity Order Entry") || _form.Text.Contains("Derivatives Order Entry") || _form.Text.Contains("Derivatives Spread Order Entry") || _form.Text.Contains("MCX Order Entry") || _form.Text.Contains("NCDEX Order Entry") || _form.Text.Contains("COMNSE Order Entry"))
				{
					if (ColumnDefinationID.Equals((int)DataFieldConstants.Exchange) || ColumnDefinationID.Equals((int)DataFieldConstants.Instrument))
					{
						if (isupdated)
						{
							LoadAutoCompleteForSymbol(_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString(), _tradingObject.GetValue((int)DataFieldConstants.Instrument).ToString());
						}
					}
				}
			}
			catch
			{ }
		}

		public void LoadAutoCompleteForSymbol(string exchange, string Instrument)
		{
			try
			{
				TextBox txt = null;
                // The first control mapped to Code must be a TextBox. Its autocomplete list is
                // dropped before the new one is chosen, so a key with no preloaded list leaves the
                // box without suggestions.
                if (_columnDefinitionControlsMap != null && _columnDefinitionControlsMap.ContainsKey((int)DataFieldConstants.Code))
                {
                    txt = (TextBox)_columnDefinitionControlsMap[(int)DataFieldConstants.Code][0];
                    txt.AutoCompleteCustomSource = null;
                }
				string jsonKey = string.Empty;
				// The preloaded scrip master key is built from exchange and instrument. Example:
				// FONSE with SPREAD gives "NSE-SPREAD", FONSE with anything else gives
				// "NSE-FUTOPT", and NSE with smart search on gives "NSE-EQUITY".
				if (exchange.Equals("BSE") || exchange.Equals("NSE") || exchange.Equals("OFSNSE"))
				{
					if (PreferencesController.IsSmartSearchOn)
						jsonKey = exchange.Trim().ToUpper() + "-EQUITY";
					else
						jsonKey = exchange.Trim().ToUpper() + "-SHORTNAME";
				}
				else if (exchange.Equals("FOBSE"))
				{
					jsonKey = "BSE-FUTOPT";
				}
				else if (exchange.Equals("FONSE"))
				{
					if (Instrument.ToUpper().Equals("SPREAD"))
						jsonKey = "NSE-SPREAD";
					else
						jsonKey = "NSE-FUTOPT";
				}
				else if (exchange.Equals("CDNSE"))
				{
					if (Instrument.StartsWith("UND"))
						jsonKey = "CDNSE-SPOT";
					else if (Instrument.StartsWith("SPREAD"))
						jsonKey = "CDNSE-SPREAD";
					else if (Instrument.StartsWith("OPT"))
						jsonKey = "CDNSE-OPTIONS";
					else
						jsonKey = "CDNSE-FUTURES";
				}
				else if (exchange.Equals("CDBSE"))
				{
					if (Instrument.StartsWith("SPREAD"))
						jsonKey = "CDBSE-SPREAD";
					else if (Instrument.StartsWith("OPT"))
						jsonKey = "CDBSE-OPTIONS";
					else
						jsonKey = "CDBSE-FUTURES";
				}
				else if (exchange.Equals("MCX"))
				{
					// MCX and NCDEX match only the instrument prefixes listed here, and any other
					// instrument leaves no key.
					if (Instrument.StartsWith("COM"))
						jsonKey = "MCX-COM";
					else if (Instrument.StartsWith("FUTCOM"))
						jsonKey = "MCX-FUTURE";
					else if (Instrument.StartsWith("OPTFUT"))
						jsonKey = "MCX-OPTION";
				}
				else if (exchange.Equals("NCDEX"))
				{
					if (Instrument.StartsWith("SPREAD"))
						jsonKey = "NCDEX-SPREAD";
					else if (Instrument.StartsWith("COMDTY"))
						jsonKey = "NCDEX-COMDTY";
					else if (Instrument.StartsWith("FUTCOM"))
						jsonKey = "NCDEX-FUTURE";
					else if (Instrument.StartsWith("OPTFUT"))
						jsonKey = "NCDEX-OPTION";
				}
				else if (exchange.Equals("MCXSX"))
				{
					if (Instrument.StartsWith("CUR"))
						jsonKey = "MCXSX-SPOT";
					else if (Instrument.StartsWith("OPT"))
						jsonKey = "MCXSX-OPTIONS";
					else
						jsonKey = "MCXSX-FUTURES";
				}
				AutoCompleteStringCollection autoCompleteStringCollection = null;
				// The box gets a list only when ConfigurationService.preLoadedScripMaster holds
				// the key. The casts require that object to be a Dictionary<string, object> whose
				// values are AutoCompleteStringCollection.
				if (((Dictionary<string, object>)ConfigurationService.preLoadedScripMaster).ContainsKey(jsonKey))
				{
					autoCompleteStringCollection = ((AutoCompleteStringCollection)((Dictionary<string, object>)ConfigurationService.preLoadedScripMaster)[jsonKey]);
				}
				if (autoCompleteStringCollection != null && txt != null)
				{
					txt.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
					txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
					txt.AutoCompleteCustomSource = autoCompleteStringCollection;
					txt.SelectionLength = 50; 
				}
			}
			catch
			{ }
		}

		public void SetAutoCompleteForSymbol(int Id, string exchange, string Instrument)
		{
			try
			{
				// Runs only for the Code field, and only while TradingObject._senderform is set.
				if (Id.Equals((int)DataFieldConstants.Code) && TradingObject._senderform != null)
				{
					LoadAutoCompleteForSymbol(exchange, Instrument);
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Takes the scrip's last traded price from its quote into the order's price and returns
		/// it; "0.0" while no quote is held.
		/// </summary>
		public string SetMarketPriceInTradingobject(string sourceName, string scripCode, string umc, string shortName, string longName)
		{
			QuotePacket quotePacket = EltaDorApplication.WatchController.GetQuotePacket(_tradingObject, sourceName, scripCode, umc, shortName, longName);
			string price = (quotePacket == null || string.IsNullOrEmpty(quotePacket.getFieldValue("LTP"))) ? "0.0" : quotePacket.getFieldValue("LTP");
			// Stored with SetKeyValues through SetkeyValuetradingObject, so no redraw or event
			// runs and errors are swallowed.
			SetkeyValuetradingObject((int)DataFieldConstants.Price, price);
			return price;
		}

		/// <summary>
		/// The delivery flag ("DEL" ...) of a trading account of this order.
		/// </summary>
		public string GetDeliveryFlag(string tradingAccount)
		{
			return _tradingObject.GetDeliveryFlag(tradingAccount);
		}

		public void SetkeyValuetradingObject(int key, string value)
		{
			try
			{
				_tradingObject.SetKeyValues(key, value);
			}
			catch { }
		}

		/// <summary>
		/// to submit pledge release order
		/// </summary>
		public void SubmitPledgeReleaseOrder(string Quantity, string ToSegmentAccount, string FromSegmentAccount)
		{
			try
			{
				// Static, so every view sees the flag, and it stays true after this call.
				_isPledgeReleaseOrder = true;

				// The three values go straight into the trading object with no rules, redraw or
				// confirmation, and the order is placed from a clone. Only the quantity is cleared
				// afterwards, and exceptions are rethrown to the caller.
				_tradingObject.SetValue((int)DataFieldConstants.Qty, Quantity);
				_tradingObject.SetValue((int)DataFieldConstants.ToSegmentAccount, ToSegmentAccount);
				_tradingObject.SetValue((int)DataFieldConstants.FromSegmentAccount, FromSegmentAccount);

				EltaDorApplication.TradeController.PlaceOrder((TradingObject)this._tradingObject.Clone(), this);

				Clear((int)DataFieldConstants.Qty);

			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetControlsValue()
		{
			try
			{
				// The whole pass runs with _isRefreshing set, so the Leave, SelectedIndexChanged
				// and CheckedChanged handlers fired by these writes store nothing.
				_isRefreshing = true;
				if (_columnDefinitionControlsMap != null)
				{
                    Object fillText_C = "";
					foreach (KeyValuePair<int, List<Component>> pair in _columnDefinitionControlsMap)
					{
                        fillText_C = "";
						if (_tradingObject != null)
						{
                            fillText_C = _tradingObject.GetValue(pair.Key);
						}
						foreach (Component control in pair.Value)
						{
							if (control is TextBox)
							{
                                if (fillText_C != null)
								{
									// OFS market orders show "Cutoff" in place of the price in
									// text boxes.
									if (_tradingObject.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("OFSNSE") && _tradingObject.GetValue((int)DataFieldConstants.OfsMarket).ToString().ToUpper().Equals("TRUE"))
									{
										if (pair.Key.Equals((int)DataFieldConstants.Price))
										{
											((Control)control).Text = "Cutoff";
											continue;
										}
									}
                                    ((Control)control).Text = fillText_C.ToString();
								}
							}
							else if (control is ComboBox)
							{
                                if (fillText_C != null)
								{
                                    // A combo selects the item whose text matches the value
                                    // exactly; with no match, the previous selection stays.
                                    int index = ((ComboBox)control).FindStringExact(fillText_C.ToString());
									if (index >= 0)
									{
										((ComboBox)control).SelectedIndex = index;
									}
								}
							}
							else if (control is CheckBox)
							{
								bool isChecked = false;
                                // A check box is checked only for the text TRUE, in any case.
                                // Anything else, null included, unchecks it.
                                if (!String.IsNullOrEmpty(Convert.ToString(fillText_C)) && fillText_C.ToString().ToUpper().Equals("TRUE"))
								{
                                    isChecked = Convert.ToBoolean(fillText_C);
								}
								((CheckBox)control).Checked = isChecked;
							}
							else if (control is Label)
							{
                                if (fillText_C != null)
								{
                                    ((Control)control).Text = fillText_C.ToString();
								}
							}
                            else if (control is DateTimePicker && !String.IsNullOrEmpty(Convert.ToString(fillText_C)) && !Convert.ToString(fillText_C).Equals("0"))
							{
                                ((DateTimePicker)control).Text = ConversionUtility.ConvertDateTimeTypeFromDDMMMYY(fillText_C.ToString());
							}
						}
					}
				}
				_isRefreshing = false;
			}
			catch
			{
				// An exception stops the pass partway, and the flag is still reset so user edits
				// are stored again.
				_isRefreshing = false;
			}
		}

		private void view_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
		{
			// The sender is this view, since the event is raised only with this. The rules below
			// run in order, and a later call overrides an earlier one for the same field.
			DataEntryView view = (DataEntryView)sender;

			// Confirm actions fix the scrip, client and order identity. Qty, DisclosedQty,
			// PriceCondition, Qualifier and RemarkClientCode stay editable. The validity date
			// opens only for GTD, VTD or GTD(DD/MM/YY).
			if (e.Data.GetValue((int)DataFieldConstants.action).Equals("CONFIRM") || e.Data.GetValue((int)DataFieldConstants.action).Equals("CONFIRMINSTRUCTION"))
			{
				view.ControlEnableOrDisable((int)DataFieldConstants.Exchange, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ProductType, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Instrument, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeSymbol, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Code, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Series, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.MarketProtection, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeClientCode, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.TradingId, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.EnteredBy, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.FairValue, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ControllingBranch, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ClearingClientCode, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, true);
				view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, true);
				if (e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("GTD") || e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("VTD") || e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("GTD(DD/MM/YY)"))
				{ view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, true); }
				else { view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, false); }
				view.ControlEnableOrDisable((int)DataFieldConstants.IsUserRemarks, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
				view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
				view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, true);
				view.ControlEnableOrDisable((int)DataFieldConstants.IsRequestForDelivery, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.MarketProtection, false);
				string exchange;
				exchange = e.Data.GetValue((int)DataFieldConstants.Exchange).ToString();
				// Per-exchange adjustments. On NCDEX, IsQty_ForNCDEX is checked last, so it locks
				// quantity even when lots are on.
				switch (exchange)
				{
					case "NCDEX":
						if (PreferencesController.IsLot_ForNCDEX)
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
						}
						if (ConfigurationService.IsQty_ForNCDEX)
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
						}
						break;
					case "MCX":
						if (PreferencesController.IsLot_ForMCX)
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
						}
						if (PreferencesController.IsWeight_ForMCX)
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
						}
						view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, true);
						if (e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("GTD") || e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("VTD"))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, true);
						}
						else
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, false);
						}
						break;
					case "COMNSE":
						if (PreferencesController.IsLot_ForCOMNSE)
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
						}
						if (PreferencesController.IsWeight_ForCOMNSE)
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
						}
						view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, true);
						if (e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("GTD") || e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("VTD"))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, true);
						}
						else
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, false);
						}
						break;
					case "COMBSE":
						if (PreferencesController.IsLot_ForCOMBSE)
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
						}
						if (PreferencesController.IsWeight_ForCOMBSE)
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
						}
						view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, true);
						if (e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("GTD") || e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("VTD"))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, true);
						}
						else
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, false);
						}
						break;
					case "FONSE":
						view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
						break;
					case "CDBSE":
					case "CDNSE":
					case "MCXSX":
						view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
						view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
						break;
                    case "OFSNSE":
                        view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
                        if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("OFSNSE"))
                        {
                            view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, false);
                        }
                        break;
				}
				string internalOrderType;
				internalOrderType = e.Data.GetValue((int)DataFieldConstants.PriceCondition).ToString();
				// The price condition decides the price fields. LO and RL keep price editable and
				// lock an empty trigger; MO opens price only on MCX and NCDEX; SL and SL-M open
				// both price and trigger. MCX, NCDEX and COMNSE also reopen order type and follow
				// SL order types with the trigger. MPT cover orders lock quantity and disclosed
				// quantity.
				switch (internalOrderType)
				{
					case "LO":
					case "RL":
						view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
						if (string.IsNullOrEmpty(e.Data.GetValue((int)DataFieldConstants.TriggerPrice).ToString()))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
						}
						if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("MCX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NCDEX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("COMNSE"))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, true);
							if (e.Data.GetValue((int)DataFieldConstants.OrderType).ToString().Equals("SL") || e.Data.GetValue((int)DataFieldConstants.OrderType).ToString().Equals("SL-M"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
							}
							else
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
							}
						}

						if (e.Data.GetValue((int)DataFieldConstants.CoverOrderFlag).Equals("MPT"))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
						}
						break;
					case "MO":
						if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("MCX"))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
							if (string.IsNullOrEmpty(e.Data.GetValue((int)DataFieldConstants.TriggerPrice).ToString()))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
							}
						}
						else if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NCDEX"))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
							if (string.IsNullOrEmpty(e.Data.GetValue((int)DataFieldConstants.TriggerPrice).ToString()))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
							}
						}
						else
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
						}

						if (e.Data.GetValue((int)DataFieldConstants.CoverOrderFlag).Equals("MPT"))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
						}
						break;

					case "SL":
					case "SL-M":
						view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
						view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);

						if (e.Data.GetValue((int)DataFieldConstants.CoverOrderFlag).Equals("MPT"))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
						}

						if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("MCX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NCDEX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("COMNSE"))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, true);
						}

						break;
				}
				// ContainsValue checks every stored field. AMO in any field, not only the order
				// variety, locks qualifier, price condition, participant and validity date.
				if (e.Data.Data.ContainsValue("AMO"))
				{
					view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, false);
				}
			}
			else if (e.Data.GetValue((int)DataFieldConstants.action).Equals("MODIFYTRADE") && e.Data.GetValue((int)DataFieldConstants.InternalOrderType).Equals(ProductTypes.DELIVERY.ToString()))
			{
				// Modifying a delivery trade leaves product type, buy/sell and quantity editable,
				// plus the participant when the order was opened from market watch with a
				// participant set. Everything else is locked.
				view.ControlEnableOrDisable((int)DataFieldConstants.Exchange, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ProductType, true);
				view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Instrument, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeSymbol, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Code, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Series, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.MarketProtection, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeClientCode, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.TradingId, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.EnteredBy, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.FairValue, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ControllingBranch, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ClearingClientCode, false);
				if (e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.MarketWatch.ToString()) && !string.IsNullOrEmpty(e.Data.GetValue((int)DataFieldConstants.ParticipantOwnIndicator).ToString()))
				{
					view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, true);
				}
				else
				{ view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, false); }
				view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, true);
				view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
				view.ControlEnableOrDisable((int)DataFieldConstants.Price, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.BranchID, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.IsRetentionQty, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.InternalOrderType, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.IsUserRemarks, false);
				if (e.Data.GetValue((int)DataFieldConstants.Exchange).Equals("OFSNSE"))
				{
					view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
				}
			}

			else if (e.Data.GetValue((int)DataFieldConstants.action).Equals("MODIFYTRADE") && !e.Data.GetValue((int)DataFieldConstants.InternalOrderType).Equals(ProductTypes.DELIVERY.ToString()))
			{
				// Modifying any other trade leaves product type, client code and buy/sell editable
				// and locks the rest, quantity included.
				view.ControlEnableOrDisable((int)DataFieldConstants.Exchange, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ProductType, true);
				view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Instrument, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeSymbol, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Code, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Series, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.MarketProtection, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeClientCode, true);
				view.ControlEnableOrDisable((int)DataFieldConstants.TradingId, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.EnteredBy, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.FairValue, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ControllingBranch, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ClearingClientCode, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, true);
				view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Qty, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.Price, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.BranchID, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.IsRetentionQty, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.InstrumentType, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, false);
				view.ControlEnableOrDisable((int)DataFieldConstants.IsUserRemarks, false);
			}
			else if (e.Data.GetValue((int)DataFieldConstants.action).ToString().Equals("ADDORDER") || e.Data.GetValue((int)DataFieldConstants.action).ToString().Equals("ADDORDERINSTRUCTION"))
			{
				// New orders opened from quick depth, market watch or an instruction keep the
				// chosen scrip fixed. MCX, NCDEX and COMNSE still allow the order type to change,
				// and BSE allows the trading mode.
				if (e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.QuickDepth.ToString())
					|| e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.MarketWatch.ToString())
					|| e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.Instruction.ToString()))
				{
					view.ControlEnableOrDisable((int)DataFieldConstants.Exchange, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.ProductType, false);
                    if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("MCX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NCDEX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("COMNSE"))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, true);
					}
					else 
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, false);
					}
					view.ControlEnableOrDisable((int)DataFieldConstants.Instrument, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeSymbol, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.Code, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.Series, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.MarketProtection, false);
					if (e.Data.GetValue((int)DataFieldConstants.Exchange).Equals("BSE"))
					{ view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, true); }
					else
					{ view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, false); }
					view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeClientCode, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.TradingId, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.EnteredBy, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.FairValue, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.ControllingBranch, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.ClearingClientCode, false);
					if (!string.IsNullOrEmpty(e.Data.GetValue((int)DataFieldConstants.ParticipantOwnIndicator).ToString()))
					{ view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, true); }
					else { view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, false); }
					view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, false);
					if (e.Data.GetValue((int)DataFieldConstants.Qualifier).Equals("VTD"))
						view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, true);
					else
						view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.IsRequestForDelivery, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
					view.ControlEnableOrDisable((int)DataFieldConstants.IsUserRemarks, true);
					view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, true);
					view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, true);
					view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
					// Per-exchange quantity rules for these sources: NCDEX follows its lot and
					// quantity settings, FOBSE and FONSE lock disclosed quantity, and the MCX and
					// COMNSE rules apply only when the source is market watch.
					switch (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString())
					{
						case "NCDEX":
							if (PreferencesController.IsLot_ForNCDEX)
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							}
							if (ConfigurationService.IsQty_ForNCDEX)
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.Qty, false);
								view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
							}
							break;
						case "FOBSE":
						case "FONSE":
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
							break;
						case "MCX":
							if (e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.MarketWatch.ToString()))
							{
								if (PreferencesController.IsLot_ForMCX && e.Data.GetValue((int)DataFieldConstants.Exchange).ToString() == "MCX")
								{
									view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
									view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
								}
								else
								{
									view.ControlEnableOrDisable((int)DataFieldConstants.Qty, false);
									view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
								}
							}
							break;
						case "COMNSE":
							if (e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.MarketWatch.ToString()))
							{
								if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString() == "COMNSE")
								{
									view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
									view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
								}
								else
								{
									view.ControlEnableOrDisable((int)DataFieldConstants.Qty, false);
									view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
								}
							}
							break;
						case "CDBSE":
						case "CDNSE":
						case "MCXSX":
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							break;
					}
					// The price condition then sets price and trigger. Under LO, RL or MO, an SL
					// order type on MCX, NCDEX or COMNSE reopens the trigger.
					switch (e.Data.GetValue((int)DataFieldConstants.PriceCondition).ToString())
					{
						case "LO":
						case "RL":
							view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
							if ((e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("MCX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NCDEX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("COMNSE")) && e.Data.GetValue((int)DataFieldConstants.OrderType).ToString().Equals("SL"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
							}
							break;
						case "MO":
							if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().ToUpper().Trim().Equals("MCX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().ToUpper().Trim().Equals("NCDEX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().ToUpper().Trim().Equals("MCXSX"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
							}
							view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
							if ((e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("MCX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NCDEX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("COMNSE")) && e.Data.GetValue((int)DataFieldConstants.OrderType).ToString().Equals("SL"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
							}
							break;
						case "SL":
						case "SL-M":
							view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
							break;
					}
				}
				else
				{
					// Free entry from any other source: market protection opens only for MO orders
					// on BSE or ANY. Buy/sell and product type are locked for sells from DP
					// holdings.
					if ((e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().ToUpper().Equals("BSE") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().ToUpper().Equals("ANY")) && e.Data.GetValue((int)DataFieldConstants.PriceCondition).ToString().ToUpper().Equals("MO"))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.MarketProtection, true);
					}
					else
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.MarketProtection, false);
					}
					view.ControlEnableOrDisable((int)DataFieldConstants.ControllingBranch, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.ClearingClientCode, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.TradingId, false);
					view.ControlEnableOrDisable((int)DataFieldConstants.EnteredBy, false);
					if (e.Data.GetValue((int)DataFieldConstants.BuyOrSell).ToString().Equals("SELL") && e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.DPHoldings.ToString()))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, false);
						view.ControlEnableOrDisable((int)DataFieldConstants.ProductType, false);
					}
					else
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, true);
					}
					// Per-exchange field set for free entry. Equity exchanges edit code and
					// symbol; derivative and commodity exchanges open expiry, strike and option
					// type by instrument prefix. Example on FONSE: an instrument starting with F
					// or S locks strike, and keeps expiry open only when InternalOrderType is
					// SPREAD; an option opens both.
					switch (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString())
					{
						case "BSE":
							view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeSymbol, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Instrument, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Code, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, true);
							break;
						case "NSE":
							view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeSymbol, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Instrument, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Code, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
							if (e.Data.GetValue((int)DataFieldConstants.Qualifier) != null && (e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("FOK") || e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("IOC")))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
							}
							break;
						case "NCDEX":
						case "MCX":
						case "COMNSE":
						case "COMBSE":
							view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.Instrument, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.IsRequestForDelivery, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeSymbol, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, true);
							if (e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().StartsWith("OPT"))
								view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, true);
							else
								view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, false);
							if (e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().StartsWith("OPT"))
								view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, true);
							else
								view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
							// On these commodity exchanges, quantity is editable only when that
							// exchange's lot preference is on; disclosed quantity stays open
							// either way.
							if (PreferencesController.IsLot_ForNCDEX && e.Data.GetValue((int)DataFieldConstants.Exchange).ToString() == "NCDEX"
								|| PreferencesController.IsLot_ForMCX && e.Data.GetValue((int)DataFieldConstants.Exchange).ToString() == "MCX"
								|| PreferencesController.IsLot_ForCOMNSE && e.Data.GetValue((int)DataFieldConstants.Exchange).ToString() == "COMNSE"
								|| PreferencesController.IsLot_ForCOMBSE && e.Data.GetValue((int)DataFieldConstants.Exchange).ToString() == "COMBSE")
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							}
							else
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.Qty, false); 
								view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							}
							if (e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().StartsWith("COM"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, false);
							}
							else
							{ view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, true); }
							break;
						case "FOBSE":
							view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeSymbol, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.Instrument, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.IsRequestForDelivery, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							// On FOBSE, instruments starting with F lock strike and expiry, and
							// all other instruments open both.
							if (e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().StartsWith("F"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
								view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, false);
							}
							else
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, true);
							}
							break;
						case "FONSE":
							view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeSymbol, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.Instrument, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.IsRequestForDelivery, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, true);
							if (e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().StartsWith("F") || e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().StartsWith("S"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
								// a spread's sell leg is another expiry of the future (SpreadOrderEntryForm), so a spread keeps its expiry box
								view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, e.Data.GetValue((int)DataFieldConstants.InternalOrderType).Equals("SPREAD"));
							}
							else
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, true);
							}
							break;
						case "CDBSE":
						case "CDNSE":
						case "MCXSX":
							// Participant code is open on CDBSE and CDNSE only. SL and SL-M lock
							// disclosed quantity.
							if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("CDBSE") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("CDNSE"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, true);
							}
							else
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, false);
							}

							view.ControlEnableOrDisable((int)DataFieldConstants.Qty, true);
							if (e.Data.GetValue((int)DataFieldConstants.PriceCondition).ToString().Equals("SL") || e.Data.GetValue((int)DataFieldConstants.PriceCondition).ToString().Equals("SL-M"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
							}
							else
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							}

							view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeSymbol, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.Instrument, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.IsRequestForDelivery, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, true);
							// Instruments starting with F or S lock strike and expiry. Those
							// starting with U also lock option type, and the rest open all three.
							if (e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().StartsWith("F") || e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().StartsWith("S"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
								view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, false);
							}
							else if (e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().StartsWith("U"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.OptionType, false);
								view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, false);
								view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, false);
							}
							else
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.StrikePrice, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.ExpiryDate, true);
							}
							break;
						case "OFSNSE":
							view.ControlEnableOrDisable((int)DataFieldConstants.IsRetentionQty, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
							break;
					}
					// The order type opens or locks fields. RL and NL reopen most order fields; LO
					// and MO reopen code and, on commodity exchanges, the same set; AU opens fair
					// value and locks price condition, qualifier and disclosed quantity. SL types
					// open price and trigger except for spreads, and unlisted types lock trigger,
					// participant and fair value.
					switch (e.Data.GetValue((int)DataFieldConstants.OrderType).ToString())
					{
						case "RL":
						case "NL":
							view.ControlEnableOrDisable((int)DataFieldConstants.Code, true);
							if (!(e.Data.GetValue((int)DataFieldConstants.Exchange).ToString() != "BSE") && !(e.Data.GetValue((int)DataFieldConstants.Exchange).ToString() != "FOBSE"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, true);
							}
							view.ControlEnableOrDisable((int)DataFieldConstants.ProductType, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Exchange, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.FairValue, false);
		                    if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("OFSNSE"))
		                    { view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, false); }
		                    else
		                    { view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, true); }
							view.ControlEnableOrDisable((int)DataFieldConstants.IsUserRemarks, true);
							break;
						case "NT":
							view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, true);
							break;
						case "ST":
							view.ControlEnableOrDisable((int)DataFieldConstants.MarketProtection, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.ControllingBranch, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.ClearingClientCode, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							break;
						case "AU":
							view.ControlEnableOrDisable((int)DataFieldConstants.FairValue, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, false);
							break;
						case "MIT":
							view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							break;
						case "OL":
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.FairValue, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, false);
							break;
						case "LO":
						case "MO":
							view.ControlEnableOrDisable((int)DataFieldConstants.Code, true);
							if (!(e.Data.GetValue((int)DataFieldConstants.Exchange).ToString() != "BSE") && !(e.Data.GetValue((int)DataFieldConstants.Exchange).ToString() != "FOBSE"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.RemarkClientCode, true);
							}
							if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("MCX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NCDEX") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("COMNSE") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("COMBSE"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.ProductType, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.Exchange, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.Qualifier, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.OrderType, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.FairValue, false);
								view.ControlEnableOrDisable((int)DataFieldConstants.PriceCondition, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.IsUserRemarks, true);
							}
							break;
						case "SL":
						case "SL-M":
							if (!e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().Equals("SPREAD"))
							{
								view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
							}
							break;
						default:
							view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, true);
							view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.ParticipantOwnIndicator, false);
							view.ControlEnableOrDisable((int)DataFieldConstants.FairValue, false);
							break;
					}
					#region CoverOrderCase
					// Orders that are not MPT cover orders get a second pass on the price
					// condition, which also opens price and trigger for MIT and LIT.
					if (e.Data.GetValue((int)DataFieldConstants.CoverOrderFlag) != null && !e.Data.GetValue((int)DataFieldConstants.CoverOrderFlag).ToString().ToUpper().Equals("MPT"))
					{
						switch (e.Data.GetValue((int)DataFieldConstants.PriceCondition).ToString())
						{
							case "LO":
							case "RL":
								view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
								if (!(e.Data.GetValue((int)DataFieldConstants.OrderType).ToString().Equals("SL") || e.Data.GetValue((int)DataFieldConstants.OrderType).ToString().Equals("SL-M")))
								{
									view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
								}
								break;
							case "MO":
								if (!(e.Data.GetValue((int)DataFieldConstants.OrderType).ToString().Equals("SL") || e.Data.GetValue((int)DataFieldConstants.OrderType).ToString().Equals("SL-M")))
								{
									view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
								}
								break;
							case "SL":
							case "SL-M":
								if (e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().Equals("SPREAD"))
								{ break; }

								view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
								break;
							case "MIT":
							case "LIT":
								view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
								view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
								break;
						}
					}
					#endregion
					// MPT cover orders always open the trigger and lock disclosed quantity.
					if (e.Data.GetValue((int)DataFieldConstants.CoverOrderFlag) != null && e.Data.GetValue((int)DataFieldConstants.CoverOrderFlag).ToString().ToUpper().Equals("MPT"))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
						view.ControlEnableOrDisable((int)DataFieldConstants.DisclosedQty, false);
					}
					// Series is editable for NSE and OFSNSE only. The OfsMarket control is shown
					// for OFSNSE unless the series is IS, and hidden for every other exchange.
					if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("NSE") || e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("OFSNSE"))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.Series, true);
		                if (e.Data.GetValue((int)DataFieldConstants.Exchange).ToString().Equals("OFSNSE") && !Convert.ToString(e.Data.GetValue((int)DataFieldConstants.Series)).ToUpper().Trim().Equals("IS"))
		                {
		                    view.ControlVisibility((int)DataFieldConstants.OfsMarket, true);
		                }
		                else
		                {
		                    view.ControlVisibility((int)DataFieldConstants.OfsMarket, false);
		                }
					}
					else
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.Series, false);
		                view.ControlVisibility((int)DataFieldConstants.OfsMarket, false);
					}
					// A dealer whose client type contains C or equals M cannot change the trading
					// mode. The client code is also locked when multi-level clients are off and
					// the trading source is "7". Other dealers may edit both unless the order is a
					// SIP order.
					if (EltaDorApplication.DealerInfo.ClientType.Contains("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, false);
						if (!(ConfigurationService.MultiLevelClient) && (ConfigurationService.getTradingSource().Equals("7")))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeClientCode, false);
						}
						else
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeClientCode, true);
						}
					}
					else if (Convert.ToString(e.Data.GetValue((int)DataFieldConstants.InternalOrderType)) != "SIPORDERS")
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, true);
						view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeClientCode, true);
					}
					#region Enable/disable GTD control
					// The validity date opens for the GTD, GTD(DD/MM/YY), GTT and VTD qualifiers.
					if (e.Data.GetValue((int)DataFieldConstants.Qualifier) != null && (e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("GTD") || e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("GTD(DD/MM/YY)") || e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("GTT") || e.Data.GetValue((int)DataFieldConstants.Qualifier).ToString().Equals("VTD")))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, true);
					}
					else
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.IsValidDate, false);
					}
					#endregion
					if (e.Data.GetValue((int)DataFieldConstants.BuyOrSell).ToString().Equals("SELL") && e.Data.GetValue((int)DataFieldConstants.ProductType).ToString().Equals("OBLIGATION") && e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.DPHoldings.ToString()))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, false);
						view.ControlEnableOrDisable((int)DataFieldConstants.ProductType, false);
					}
					else if (!(e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.FXOrder.ToString())) && !(e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.ReinitQueryPosition.ToString())))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, true);
					}
					// This check runs after the one above and decides BuySell last: it is locked
					// only for sells from DP holdings and opened in every other case.
					if (e.Data.GetValue((int)DataFieldConstants.BuyOrSell).ToString().Equals("SELL") && e.Data.GetValue((int)DataFieldConstants.CommandContextSender).Equals(CommandContextSender.DPHoldings.ToString()))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, false);
						view.ControlEnableOrDisable((int)DataFieldConstants.ProductType, false);
					}
					else
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.BuySell, true);
					}
					// Arbitrage dealers are also barred from changing the trading mode. This check
					// repeats the client-type rule and has the last word on the trading mode.
					if (EltaDorApplication.DealerInfo.IsArbitrage || EltaDorApplication.DealerInfo.ClientType.Contains("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, false);
						if (!(ConfigurationService.MultiLevelClient) && (ConfigurationService.getTradingSource().Equals("7")))
						{
							view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeClientCode, false);
						}
					}
					else if (Convert.ToString(e.Data.GetValue((int)DataFieldConstants.InternalOrderType)) != "SIPORDERS")
					{
						view.ControlEnableOrDisable((int)DataFieldConstants.TradingMode, true);
						view.ControlEnableOrDisable((int)DataFieldConstants.ExchangeClientCode, true);
					}
				}
			}
            // Runs after whichever action branch applied. On a Bulk Order Upload modify, price and
            // trigger are set from the price condition alone, and MO locks both.
            if (this._form.Text.Contains("Bulk Order Upload") && e.Data.GetValue((int)DataFieldConstants.action).ToString().Equals("MODIFYORDER"))
            {
                switch (e.Data.GetValue((int)DataFieldConstants.PriceCondition).ToString())
                {
                    case "LO":
                    case "RL":
                        view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
                        view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
                        break;
                    case "MO":
                        view.ControlEnableOrDisable((int)DataFieldConstants.Price, false);
                        view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, false);
                        break;
                    case "SL":
                    case "SL-M":
                        if (e.Data.GetValue((int)DataFieldConstants.Instrument).ToString().Equals("SPREAD"))
                        { break; }
                        view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
                        view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
                        break;
                    case "MIT":
                    case "LIT":
                        view.ControlEnableOrDisable((int)DataFieldConstants.Price, true);
                        view.ControlEnableOrDisable((int)DataFieldConstants.TriggerPrice, true);
                        break;
                }
            }
		}

		private void UpdateMessageBar()
		{
            // With auto-close on, a response closes the form instead of showing the message.
            if (PreferencesController.AutoCloseOrderForm)
            {
                this._form.Close();
            }
            else if (_columnDefinitionControlsMap != null)
			{
				if (_columnDefinitionControlsMap.ContainsKey((int)DataFieldConstants.ResponseMessage))
				{
					IList controls = _columnDefinitionControlsMap[(int)DataFieldConstants.ResponseMessage];
					if (controls != null)
					{
						// Status-strip labels are not Controls, so they are set as
						// ToolStripStatusLabel; every other entry is cast to Control.
						foreach (object control in controls)
						{
							if (control is ToolStripStatusLabel)
							{
								((ToolStripStatusLabel)control).Text = GetValue((int)DataFieldConstants.ResponseMessage) as string;
							}
							else
							{
								((Control)control).Text = GetValue((int)DataFieldConstants.ResponseMessage) as string;
							}
						}
					}
				}
			}
		}

		#endregion

		#region IDisposable Members
		public void Dispose(bool disposing)
		{
            // Runs once, and later calls do nothing. Handlers are detached only when disposing is
            // true, but the event and both maps are dropped either way. After that, SetHandler,
            // SetFocus and UpdateMessageBar find nothing to act on.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_columnDefinitionControlsMap != null)
                    {
                        foreach (KeyValuePair<int, List<Component>> pair in _columnDefinitionControlsMap)
                        {
                            foreach (Component cc in pair.Value)
                            {
                                Control control = cc as Control;
                                if (control != null)
                                {
                                    RemoveHandler(control);
                                }
                            }
                        }
                    }
                }

		        OnEnableOrDisableControls = null;
		        _columnDefinitionControlsMap = null;
                _controlColumnDefinitionMap = null;
                _disposed = true;  
            }
		}

		public void Dispose()
		{
			//Dispose packet if reference is there in packetdictionary
			EltaDorApplication.WatchController.orderFormPacket = null;

			// form_Closing already calls Dispose(true), so after a close this call only clears the
			// order form packet.
			Dispose(true);
			GC.SuppressFinalize(this);
        }
        #endregion

		public void UpdateView(UpdateType updateType, string[] mapkey)
		{ }

		public void DisplayMessage(string message)
		{
			try
			{
				// Everything up to and including the first '|' is dropped, and trailing ¶ marks
				// are trimmed. Example: "12|Order placed¶" stores "Order placed". Text without '|'
				// is kept whole.
				message = message.Substring(message.IndexOf("|") + 1);
				_tradingObject.SetValue((int)DataFieldConstants.ResponseMessage, message.TrimEnd(new char[] { '¶' }));
				// BeginInvoke queues the message bar update on the form's thread without waiting
				// for it. A call already on that thread updates the bar directly.
				if (_form.InvokeRequired)
				{
					RefreshDelgate refresh = new RefreshDelgate(UpdateMessageBar);
					_form.BeginInvoke(refresh);
				}
				else
				{
					UpdateMessageBar();
				}
			}
			catch
			{ }
		}
	}
}
