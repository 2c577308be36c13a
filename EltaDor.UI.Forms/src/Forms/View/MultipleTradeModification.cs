/*
 * Shows the trades of one exchange order in a grid and lets the user move them to a new client
 * code through a single submit. A constructor builds a row filter from the first trading object
 * passed in, and InitializeView binds a VirtualGridDataView with that filter to the grid. Load
 * then builds a DataEntryView, wired to the new client code box and the status label, unless the
 * form is being restored from a workspace. Submit checks the client code with MapClientDAL and
 * runs the entry view's rules. It then either submits at once or needs a second "Ctrl" step. The
 * workspace methods save and restore colours, sizes, position and border through a Hashtable whose
 * keys both sides must share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// All child controls are created in InitializeComponent, so every constructor must call it
    /// before touching a control.
    /// </summary>
    public class MultipleTradeModification : BaseForm, ICustomize, IWorkspace
    {
        /// <summary>
        /// Created in InitializeView. Customize, the workspace methods, printing and FormClosing
        /// use it without a null check, so they need the view to exist first.
        /// </summary>
        private VirtualGridDataView _tradeView;
        /// <summary>
        /// Built in Load through IntializeOrderEntityView. btnSubmit_Click calls its rules and
        /// submit directly, so Submit needs it to be non-null.
        /// </summary>
        private DataEntryView _orderEntryView;
        // Typed Form, not MainForm: Mono (no WPF) cannot load a type with a field of the main window's type.
        private Form _mainForm;
        /// <summary>
        /// Chooses which colour node Customize reads. It is set by the ViewName setter or by
        /// LoadWorkspaceDetails.
        /// </summary>
        private string _viewName;
        /// <summary>
        /// Empty unless a constructor supplies a filter. InitializeView copies it into
        /// _searchString and passes it to the grid view.
        /// </summary>
        private string strFilter = string.Empty;
        /// <summary>
        /// Error keys are built from this prefix plus a suffix such as "1" or "3", so each failing
        /// method logs under its own key.
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.MultipleTradeModification";
        /// <summary>
        /// Customize clears it before refreshing the grid.
        /// </summary>
        private Dictionary<string, object[]> colorCollection = new Dictionary<string, object[]>();
        public string ViewName
        {
            set { _viewName = value; }
        }

        private delegate void crossThreadDataChangeDelegate(object sender, VirtualGridDataChangedEventArgs e);

        private delegate void crossThreadColorDelegate(object sender, RowColorEventArgs e);

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set by Customize just before formCustomize runs.
        /// </summary>
        private XmlNode xmlNode;

        /// <summary>
        /// Opens the grid with an empty filter string and no trading data.
        /// </summary>
        public MultipleTradeModification()
        {
            InitializeComponent();
            InitializeView();
        }

        /// <summary>
        /// Takes a ready-made filter instead of building one from a trading object. The existing
        /// client code box is left blank.
        /// </summary>
        public MultipleTradeModification(string strFilterCondition)
        {
            // Must be assigned before InitializeView, because that method copies strFilter into
            // the grid view.
            strFilter = strFilterCondition;
            InitializeComponent();
            InitializeView();
            txtExistingClientCode.Text = "";
        }

        /// <summary>
        /// The text boxes must exist before they are filled, so InitializeComponent runs first.
        /// InitializeView runs last because it reads strFilter. If data is not a non-empty
        /// TradingObject array, a cast throws, the catch swallows it and _tradeView stays null.
        /// </summary>
        public MultipleTradeModification(BuyOrSellType buyOrSell, OrderEntryType orderEntryType, Action action, object data)
        {
            try
            {
                InitializeComponent();

                // Only the first trading object in the array is read. Its order number becomes a
                // filter string, so the grid lists only the trades of that one exchange order.
                strFilter = "ExchangeOrderNumber = '" + (Convert.ToString((((TradingObject[])data)[0].Data[TradingObject.COLUMNDEFID_TRADE_EXCHANGEORDERID]))) + "'";
                // The same first trading object supplies the existing client code, upper-cased.
                // The box is read-only, so the user cannot change it.
                txtExistingClientCode.Text = Convert.ToString((((TradingObject[])data)[0].Data[2004])).ToUpper();
                txtNewClientCode.Focus();
                // These values are stored for Load, which passes action, side and data to
                // IntializeOrderEntityView when it builds the entry view.
                OrderEntryType = orderEntryType;
                _buyOrSell = buyOrSell;
                _action = action;
                _data = data;
                InitializeView();
            }
            catch { }
        }
        #region Local Variables
        private EltaDor.CustomControls.VirtualGrid MultipleTradesModification;
        private ContextMenuStrip cxtTradeDetails;
        /// <summary>
        /// Set to true only by LoadWorkspaceDetails. Load reads it to skip building the entry view.
        /// </summary>
        private bool _isLoadIngFromWorkSpace;
        private ToolTip toolTipTradeDetails;
        private OrderEntryType _orderEntryType;
        /// <summary>
        /// Readonly, so only a constructor can assign it. The other two constructors leave it null.
        /// </summary>
        private readonly object _data;
        private Button btnSubmit;
        private Button btnCancel;
        private Label label1;
        private TextBox txtExistingClientCode;
        private TextBox txtNewClientCode;
        private Label label2;
        /// <summary>
        /// Copy of the grid filter. The Create Profile menu item passes it to the report cache.
        /// </summary>
        private string _searchString;
        /// <summary>
        /// With the other two constructors these keep their default enum values.
        /// </summary>
        private BuyOrSellType _buyOrSell;
        private Action _action;
        #endregion
        private GroupBox groupBox1;
        private Panel pnlMultipleModifyOrder;
        private ContextMenuStrip cxtMenuOrder;
        private ToolStripMenuItem titleBarToolStripMenuItem2;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        private ToolStripMenuItem labelOnToolStripMenuItem;
        private ToolStripMenuItem customizeToolStripMenuItem1;
        /// <summary>
        /// toolStripOrderStatusLabel is handed to the entry view in IntializeOrderEntityView as the
        /// order status control.
        /// </summary>
        public StatusStrip statBarOrderEntry;
        private ToolStripStatusLabel toolStripMessage;
        public ToolStripStatusLabel toolStripOrderStatusLabel;

        #region Properties
        private OrderEntryType OrderEntryType { get { return _orderEntryType; } set { _orderEntryType = value; } }

        private bool IsLoadIngFromWorkSpace { get { return _isLoadIngFromWorkSpace; } set { _isLoadIngFromWorkSpace = value; } }
        #endregion
        private void MultipleTradeModification_Load(object sender, EventArgs e)
        {
            try
            {
                // Load builds the view here when a constructor never reached InitializeView, or
                // failed inside it.
                if (_tradeView == null)
                {
                    InitializeView();
                }

                // Any value other than Buy is treated as a sell.
                if (_buyOrSell == BuyOrSellType.Buy)
                {
                    isSell = false;
                }
                else
                {
                    isSell = true;

                }
                // Runs only after the view exists, because it passes _tradeView.Name. Customize
                // calls the same method with false.
                formCustomize(_tradeView.Name, true);
                // The label colours are set again after formCustomize has run.
                label1.ForeColor = SystemColors.Window;
                label2.ForeColor = SystemColors.Window;
                // When the form is restored from a workspace, no order entry view is built. Cancel
                // and Submit then depend on _orderEntryView having been set elsewhere.
                if (!IsLoadIngFromWorkSpace)
                {
                    IntializeOrderEntityView(_action, _buyOrSell, _data);
                }
                // This handler is attached on every Load event.
                txtNewClientCode.KeyPress += new KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);
                // Focus is placed last, so the user can type the new client code as soon as the
                // form opens.
                txtNewClientCode.Focus();
            }
            catch (Exception ex)
            {
                // A failure is only logged. The form still opens, possibly without an entry view.
                FileLogger.logMessage("TradesDetailsFormLoad " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The order type is always EqIntraDayOrder here, whatever action or side was passed in.
        /// </summary>
        private void IntializeOrderEntityView(Action action, BuyOrSellType buyOrSell, object data)
        {
            try
            {
                TradeOrderType orderType = TradeOrderType.EqIntraDayOrder;

                // The entry view takes this form as its owner, along with the stored action, side
                // and data.
                _orderEntryView = new DataEntryView(this, action, buyOrSell, orderType, data);
                // This binds the new client code box as the exchange client code control, so the
                // entry view reads the target client from it.
                _orderEntryView.SetControls((int)OrderControlsKeys.txtOrderExchangeClientCode, txtNewClientCode);
                // Order status messages from the entry view are shown in the status strip label.
                _orderEntryView.SetControls((int)OrderControlsKeys.tscboOrderStatus, toolStripOrderStatusLabel);
            }
            catch (Exception ex)
            {
                // If construction fails, _orderEntryView stays null. Submit then throws inside its
                // own try block, and that error is logged as well.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("IntializeView", ex, _strMessageString + "3");
            }
        }

        #region Events
        /// <summary>
        /// Dispatches on the Name of the menu item that raised the event. An item whose Name is
        /// null is ignored.
        /// </summary>
        private void _tradeView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            if ((((EltaDorMenuItem)sender).Name != null))
            {
                string name = ((EltaDorMenuItem)sender).Name;

                switch (name)
                {
                    case "menuFilter":
                        break;

                    // This opens a market watch filled with profile data for the trades that match
                    // the current filter.
                    case "mnuCreateProfile":
                        new OrdersBookDAL();
                        MarketWatchForm mrktWatchForm = new MarketWatchForm();
                        mrktWatchForm._CreateProfileCall = true;
                        mrktWatchForm.ShowMe(this.MdiParent);
                        mrktWatchForm.Text = "Trades";
                        mrktWatchForm.ViewInstance.IsSelectLastRow = false;
                        mrktWatchForm.ViewInstance.AvailableColumns = mrktWatchForm.ViewInstance.AvailableColumns;
                        mrktWatchForm.ViewInstance.ClearData();
                        // Profile rows come from the report cache, keyed by "TradeDetails" and by
                        // the same filter string the grid uses.
                        DataTable dtScripsProfile = EltaDorApplication.ReportDataCache.GetProfileData("TradeDetails", _searchString);
                        // The table is converted into the key array that AddScrips takes, with an
                        // empty string as the second argument.
                        mrktWatchForm.ViewInstance.AddScrips(CommonUtility.returnMapKeyArray(dtScripsProfile, ""));
                        break;
                }
            }
        }



        /// <summary>
        /// Runs each time the grid's context menu opens. It reads the selected grid item and then
        /// focuses this form.
        /// </summary>
        private void cxtTradeDetails_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataRow item = (DataRow)_tradeView.GetSelectedItem();
            this.Focus();
        }
        #endregion
        #region interface function IWorkspace
        /// <summary>
        /// The colour settings node is chosen by view name, and "Trades" is the fallback. The
        /// colour cache is cleared so the refreshed grid picks up the new colours.
        /// </summary>
        public void Customize(EltaDor.Framework.Trading.CustomizeDO customizeDO)
        {
            // Only the exact string "Trades Modification" selects its own node. Any other name,
            // null included, falls back to "Trades".
            if (_viewName == "Trades Modification")
            {
                xmlNode = getFormNode("Trades Modification", CustomizeType.enumColor);
            }
            else
            {
                xmlNode = getFormNode("Trades", CustomizeType.enumColor);
            }
            formCustomize(_tradeView.Name, false);
            colorCollection.Clear();
            _tradeView.RefreshGrid();

        }



        /// <summary>
        /// These keys must match the ones LoadWorkspaceDetails reads. A renamed key is silently
        /// skipped on load because each one is checked with ContainsKey.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // Each key is added once, because Hashtable.Add throws on a repeated key.
            Hashtable oWorkSpace = new Hashtable();
            oWorkSpace.Add("GridBackColor", _tradeView.BackGroundColor);
            oWorkSpace.Add("GridForeColor", _tradeView.ForeGroundColor);
            oWorkSpace.Add("SizeWidth", this.Size.Width);
            oWorkSpace.Add("SizeHeight", this.Size.Height);
            // The grid size is saved apart from the form size. On load it is applied after the
            // form is resized, which undoes the stretch caused by its anchoring.
            oWorkSpace.Add("GridWidth", this.MultipleTradesModification.Width);
            oWorkSpace.Add("GridHeight", this.MultipleTradesModification.Height);
            oWorkSpace.Add("Top", this.Top);
            oWorkSpace.Add("Left", this.Left);
            // Stored as the FormBorderStyle enum value. LoadWorkspaceDetails casts it straight
            // back.
            oWorkSpace.Add("TitleBar", this.FormBorderStyle);
            // On load this name is written to both the grid view and _viewName, and Customize
            // later uses both.
            oWorkSpace.Add("ViewName", _tradeView.Name);
            return oWorkSpace;
        }



        /// <summary>
        /// The flag is set before anything else so that later code can tell a workspace restore
        /// from a normal open.
        /// </summary>
        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, System.Windows.Forms.Form mainFormInstance)
        {
            IsLoadIngFromWorkSpace = true;
            // The MDI parent is set before Show, so the form opens as a child of the given main
            // form.
            this.MdiParent = mainFormInstance;
            // The Hashtable indexer returns null for a missing key, so this line does not throw
            // when ViewName is absent.
            _viewName = (string)wspTable["ViewName"];

            if (wspTable.ContainsKey("ViewName"))
            {
                // Renaming the grid view means later Customize and SaveWorkspaceDetails calls use
                // the restored name.
                _tradeView.Name = (string)wspTable["ViewName"];
                _viewName = (string)wspTable["ViewName"];
            }
            // The form is shown before size, position and border are applied, so the saved values
            // override the layout chosen at show time.
            this.Show();
            if (wspTable.ContainsKey("GridBackColor"))
            {
                // The stored value must be a Color for this cast to succeed. A table built by
                // SaveWorkspaceDetails meets that rule.
                _tradeView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _tradeView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                // Width and height are restored only as a pair. Convert.ToInt32 accepts the boxed
                // ints that SaveWorkspaceDetails stored.
                this.Size = new Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            // This is applied after the form size, because the grid is anchored left and right.
            // Resizing the form would otherwise change its width again.
            if (wspTable.ContainsKey("GridWidth") && wspTable.ContainsKey("GridHeight"))
            {
                this.MultipleTradesModification.Size = new Size(Convert.ToInt32(wspTable["GridWidth"]), Convert.ToInt32(wspTable["GridHeight"]));
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                // The border style must be applied before the check below, because the Title Bar
                // menu tick mirrors it.
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
            // None clears the Title Bar tick. Any other border style, FixedSingle for example,
            // sets it.
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)cxtTradeDetails.Items["TitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)cxtTradeDetails.Items["TitleBar"]).Checked = true;
            }
        }



        /// <summary>
        /// The same grid data, headings and names feed both print and preview, so the two outputs
        /// match.
        /// </summary>
        public void Print()
        {
            PrintReport.Print(_tradeView.GetData(false), _tradeView.ColumnHeadings, _tradeView.ColCount, _tradeView.RowCount, _tradeView.Name, _tradeView.ProfileName, _tradeView.PortFolioName);
        }

        public void PrintPreview()
        {
            // Takes the same arguments as Print, so the preview matches the printed output.
            PrintReport.PrintPreview(_tradeView.GetData(false), _tradeView.ColumnHeadings, _tradeView.ColCount, _tradeView.RowCount, _tradeView.Name, _tradeView.ProfileName, _tradeView.PortFolioName);
        }
        #endregion

        #region Intitalize the display
        private void InitializeView()
        {
            try
            {
                // Set before the view is built, so the menu handler and the grid always share one
                // filter.
                this._searchString = strFilter;
                // The grid view gets the same filter as _searchString, so profile creation from
                // the context menu works on the same trades. Trades are sorted by ETIME in
                // ascending order.
                _tradeView = new VirtualGridDataView(MultipleTradesModification, cxtTradeDetails, "RS", "MultipleTradesModification", "Trade^TradeDetails^ETIME|Ascending", strFilter);

                this.Text = "Multiple Trades Modification";

                // This handler focuses the form whenever the grid menu opens.
                cxtTradeDetails.Opening += new System.ComponentModel.CancelEventHandler(cxtTradeDetails_Opening);

                _tradeView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_tradeView_OnUserMenuItemClicked);
                _tradeView.OnViewDataChanged += new ViewDataChanged(View_OnViewDataChanged);
                // Grid lines follow the user preference. The white and black colours below are
                // only defaults, and LoadWorkspaceDetails may replace them.
                _tradeView.ShowGrid = PreferencesController.ShowGrid;

                _tradeView.BackGroundColor = Color.White;
                _tradeView.ForeGroundColor = Color.Black;
                _tradeView.CanShowRowHeader = false;
                _tradeView.CanSort = true;
                _tradeView.DefaultGridBorderStyle = GridBorderStyle.DashDot;
                // The grid is bound only after all view properties are set, so it first draws with
                // them.
                MultipleTradesModification.DataSource = _tradeView;

                // Clears the "Message" text set by the designer.
                toolStripMessage.Text = "";
            }
            catch (Exception ex)
            {
                // The error is only logged. _tradeView may stay null, and Load then calls this
                // method again.
                FileLogger.logMessage("TradesDetailsFormOpen " + ex.Message + " : " + ex.StackTrace);
            }
        }
        #endregion

        #region Events

        private void View_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {

        }


        /// <summary>
        /// Returns null when both scripCode and symbol are null. The source and series arguments
        /// are not used.
        /// </summary>
        private string DisplayRecordInTrade(string source, string scripCode, string symbol,
                                         string series)
        {
            // Example: scripCode "A1" and symbol "X" give " Code = 'A1' AND Symbol = 'X'".
            string filterString = null;

            if (scripCode != null)
            {
                filterString = filterString + " Code = '" + scripCode + "'";
            }
            if (symbol != null)
            {
                filterString = filterString + " AND Symbol = '" + symbol + "'";
            }
            return filterString;
        }
        /// <summary>
        /// The view is closed before the entry view is disposed. Any failure during closing is
        /// swallowed so the form can still close.
        /// </summary>
        private void MultipleTradeModification_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // CloseView runs first. If it throws, the entry view is not disposed, because the
                // catch covers both steps.
                _tradeView.CloseView();
                if (_orderEntryView != null)
                {
                    _orderEntryView.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// The entry view is cleared before the form closes, so its fields do not carry into the
        /// next use.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // A window restored from a workspace has no entry view to clear.
                if (_orderEntryView != null)
                    _orderEntryView.Clear();
                this.Close();
            }
            catch { }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Holds the result of the client lookup. A false result ends the handler before
                // any rules run.
                bool isSubmit = false;
                // Starts as true, so the two-step confirm is the default. Only the exchange checks
                // below can replace it with a preference value.
                bool isCtrlCaptionRequired = true;

                string exchange = string.Empty;
                if (exchange.Equals(ExchangeList.NSEFO.ToString()))
                {
                    isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForNSEFO;
                }
                else if (exchange.Equals(ExchangeList.CDNSE.ToString()))
                {
                    isCtrlCaptionRequired = PreferencesController.IsCtrlCaptionRequired_ForCDNSE;
                }

                // In confirm mode, submitting takes two steps. The first press validates and turns
                // the caption into "Ctrl". A second press, or the Ctrl key while the button keeps
                // focus, then submits.
                if (isCtrlCaptionRequired)
                {
                    // The button caption is the only record that the first confirming step has
                    // passed.
                    if (((Button)sender).Text == "Ctrl")
                    {
                        // At the second step the order is submitted without running the client
                        // lookup or the rules again. The first step already passed both.
                        SubMitOrder();
                    }
                    else
                    {
                        // The client lookup runs only while the new client code box still has
                        // focus, as when Enter fires AcceptButton during typing. An unknown code
                        // returns here, before any rules run.
                        if (txtNewClientCode.Focused)
                        {
                            // A client code that is not found leaves the caption unchanged, so the
                            // user stays at the first step.
                            isSubmit = openClientMap(sender, e, isCtrlCaptionRequired);
                            if (isSubmit)
                            {
                                ((Button)sender).Focus();
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            ((Button)sender).Focus();
                        }

                        // The caption turns to "Ctrl" only when the order rules pass. A failed
                        // check leaves the dialog at the first step.
                        if (_orderEntryView.RunRulesSuccessFully())
                        {
                            ((Button)sender).Text = "Ctrl";
                        }
                    }
                }
                else
                {
                    // Without the confirm preference, validation and submit happen in one press.
                    if (txtNewClientCode.Focused)
                    {
                        // Here too, an unknown client code stops the handler before any rules run
                        // or any order is sent.
                        isSubmit = openClientMap(sender, e, isCtrlCaptionRequired);
                        if (isSubmit)
                        {
                            ((Button)sender).Focus();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        ((Button)sender).Focus();
                    }
                    this.Select(true, true);

                    // SubMitOrder runs only when RunRulesSuccessFully returns true.
                    if (_orderEntryView.RunRulesSuccessFully())
                    {
                        SubMitOrder();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from either step are logged under the same key that SubMitOrder uses.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("SubMitOrder", ex, _strMessageString + "1");
            }
        }

        /// <summary>
        /// Returns true only when MapClientDAL finds the client id. On false it moves focus to the
        /// sender button.
        /// </summary>
        public bool openClientMap(object sender, System.EventArgs e, bool isCtrlCaptionRequired)
        {
            string newClientCode = string.Empty;
            // The text is used as typed. The box's KeyPress handler upper-cases input as it is
            // entered.
            newClientCode = txtNewClientCode.Text.ToString();
            // A code that is a single apostrophe is looked up as a double quote instead. No other
            // text is altered.
            if (newClientCode.Equals("'"))
            {
                newClientCode = "\"";
            }
            // The using block disposes the DAL object even when the lookup returns early.
            using (MapClientDAL oMapClient = new MapClientDAL())
            {
                // This DAL call is the only check on the new client code, and a code it does not
                // find makes the method return false.
                if (!oMapClient.IsClientIdPresent(newClientCode))
                {
                    ((Button)sender).Focus();
                    return false;
                }
            }
            // Reached only when the lookup succeeded and the DAL object has been disposed.
            return true;
        }

        /// <summary>
        /// The form closes only after SubmitOrder returns without throwing. On an exception the
        /// error is logged and the dialog stays open.
        /// </summary>
        private void SubMitOrder()
        {
            try
            {
                _orderEntryView.SubmitOrder();
                this.Close();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("SubMitOrder", ex, _strMessageString + "1");
            }
        }

        /// <summary>
        /// Leaving the button puts the caption back to "Submit", so the confirm step must be earned
        /// again after focus moves away. Focus then goes back to the new client code box.
        /// </summary>
        private void btnSubmit_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Button)sender).Text == "Ctrl")
                {
                    ((Button)sender).Text = "Submit";
                }
                // Sending focus back to the code box lets the user correct the code. This also
                // fires when focus moves to Cancel.
                txtNewClientCode.Focus();
            }
            catch { }
        }

        private void btnSubmit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // A Ctrl keypress counts as the second step only once the caption already reads
                // "Ctrl". Otherwise the key is ignored.
                if (e.KeyCode.Equals(Keys.ControlKey) && ((Button)sender).Text == "Ctrl")
                {
                    // The caption already reads "Ctrl" here. In confirm mode the click handler
                    // therefore goes straight to SubMitOrder.
                    btnSubmit_Click(sender, new EventArgs());
                }
            }
            catch { }
        }

        #endregion
        #region Dispose
        /// <summary>
        /// The components container owns both context menus and the tooltip, because they were
        /// created with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Controls added to the form are disposed by base.Dispose, not through this
                // container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// AcceptButton is btnSubmit, so Enter in the new client code box runs btnSubmit_Click
        /// while that box still has focus. CancelButton is btnCancel, so Esc runs btnCancel_Click.
        /// The new client code box has TabIndex 1, so Tab moves from it to Submit, which is 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EltaDor.UI.Forms.View.MultipleTradeModification));
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cxtTradeDetails = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTipTradeDetails = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtExistingClientCode = new System.Windows.Forms.TextBox();
            this.txtNewClientCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MultipleTradesModification = new EltaDor.CustomControls.VirtualGrid();
            this.pnlMultipleModifyOrder = new System.Windows.Forms.Panel();
            this.cxtMenuOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleBarToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statBarOrderEntry = new System.Windows.Forms.StatusStrip();
            this.toolStripMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripOrderStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MultipleTradesModification)).BeginInit();
            this.pnlMultipleModifyOrder.SuspendLayout();
            this.cxtMenuOrder.SuspendLayout();
            this.statBarOrderEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(699, 11);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnSubmit.Leave += new System.EventHandler(this.btnSubmit_Leave);
            this.btnSubmit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSubmit_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(780, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cxtTradeDetails
            // 
            this.cxtTradeDetails.Name = "cxtTradeDetails";
            this.cxtTradeDetails.Size = new System.Drawing.Size(61, 4);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Existing Client Code :";
            // 
            // txtExistingClientCode
            // 
            this.txtExistingClientCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtExistingClientCode.Location = new System.Drawing.Point(118, 11);
            this.txtExistingClientCode.Name = "txtExistingClientCode";
            this.txtExistingClientCode.ReadOnly = true;
            this.txtExistingClientCode.Size = new System.Drawing.Size(127, 20);
            this.txtExistingClientCode.TabIndex = 3;
            // 
            // txtNewClientCode
            // 
            this.txtNewClientCode.Location = new System.Drawing.Point(421, 11);
            this.txtNewClientCode.Name = "txtNewClientCode";
            this.txtNewClientCode.Size = new System.Drawing.Size(127, 20);
            this.txtNewClientCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(323, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "&New Client Code :";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnSubmit);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtNewClientCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtExistingClientCode);
            this.groupBox1.Location = new System.Drawing.Point(1, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(861, 42);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // MultipleTradesModification
            // 
            this.MultipleTradesModification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle2.Name = "Column Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle4.Name = "Header";
            gridBaseStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.CellType = "Header";
            gridBaseStyle4.StyleInfo.Font.Bold = true;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.MultipleTradesModification.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.MultipleTradesModification.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MultipleTradesModification.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),});
            this.MultipleTradesModification.DataSource = null;
            this.MultipleTradesModification.IsParentFormActive = false;
            this.MultipleTradesModification.Location = new System.Drawing.Point(0, 39);
            this.MultipleTradesModification.Name = "MultipleTradesModification";
            this.MultipleTradesModification.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.MultipleTradesModification.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
            this.MultipleTradesModification.Size = new System.Drawing.Size(862, 131);
            this.MultipleTradesModification.SmartSizeBox = false;
            this.MultipleTradesModification.TabIndex = 1;
            this.MultipleTradesModification.TabStop = false;
            this.MultipleTradesModification.Text = "virtualGrid1";
            this.MultipleTradesModification.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            // 
            // pnlMultipleModifyOrder
            // 
            this.pnlMultipleModifyOrder.AutoScroll = true;
            this.pnlMultipleModifyOrder.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMultipleModifyOrder.ContextMenuStrip = this.cxtMenuOrder;
            this.pnlMultipleModifyOrder.Controls.Add(this.MultipleTradesModification);
            this.pnlMultipleModifyOrder.Controls.Add(this.groupBox1);
            this.pnlMultipleModifyOrder.Location = new System.Drawing.Point(-1, -8);
            this.pnlMultipleModifyOrder.Name = "pnlMultipleModifyOrder";
            this.pnlMultipleModifyOrder.Size = new System.Drawing.Size(873, 173);
            this.pnlMultipleModifyOrder.TabIndex = 4;
            // 
            // cxtMenuOrder
            // 
            this.cxtMenuOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleBarToolStripMenuItem2,
            this.statusBarToolStripMenuItem,
            this.labelOnToolStripMenuItem,
            this.customizeToolStripMenuItem1});
            this.cxtMenuOrder.Name = "cxtMenuOrder";
            this.cxtMenuOrder.Size = new System.Drawing.Size(136, 92);
            // 
            // titleBarToolStripMenuItem2
            // 
            this.titleBarToolStripMenuItem2.Name = "titleBarToolStripMenuItem2";
            this.titleBarToolStripMenuItem2.Size = new System.Drawing.Size(135, 22);
            this.titleBarToolStripMenuItem2.Text = "Title Bar";
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.statusBarToolStripMenuItem.Text = "Status Bar";
            // 
            // labelOnToolStripMenuItem
            // 
            this.labelOnToolStripMenuItem.Name = "labelOnToolStripMenuItem";
            this.labelOnToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.labelOnToolStripMenuItem.Text = "Label On";
            // 
            // customizeToolStripMenuItem1
            // 
            this.customizeToolStripMenuItem1.Name = "customizeToolStripMenuItem1";
            this.customizeToolStripMenuItem1.Size = new System.Drawing.Size(135, 22);
            this.customizeToolStripMenuItem1.Text = "Customize";
            // 
            // statBarOrderEntry
            // 
            this.statBarOrderEntry.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statBarOrderEntry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMessage,
            this.toolStripOrderStatusLabel});
            this.statBarOrderEntry.Location = new System.Drawing.Point(0, 167);
            this.statBarOrderEntry.Name = "statBarOrderEntry";
            this.statBarOrderEntry.Size = new System.Drawing.Size(873, 22);
            this.statBarOrderEntry.TabIndex = 5;
            // 
            // toolStripMessage
            // 
            this.toolStripMessage.AutoSize = false;
            this.toolStripMessage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripMessage.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripMessage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMessage.Name = "toolStripMessage";
            this.toolStripMessage.Size = new System.Drawing.Size(70, 17);
            this.toolStripMessage.Text = "Message";
            this.toolStripMessage.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // toolStripOrderStatusLabel
            // 
            this.toolStripOrderStatusLabel.AutoSize = false;
            this.toolStripOrderStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripOrderStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripOrderStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOrderStatusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.toolStripOrderStatusLabel.Size = new System.Drawing.Size(788, 17);
            this.toolStripOrderStatusLabel.Spring = true;
            this.toolStripOrderStatusLabel.Text = "New Order";
            this.toolStripOrderStatusLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // MultipleTradeModification
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(873, 189);
            this.Controls.Add(this.statBarOrderEntry);
            this.Controls.Add(this.pnlMultipleModifyOrder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(419, 30);
            this.MaximizeBox = false;
            this.Name = "MultipleTradeModification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Multiple Trade Modification";
            this.Load += new System.EventHandler(this.MultipleTradeModification_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultipleTradeModification_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MultipleTradesModification)).EndInit();
            this.pnlMultipleModifyOrder.ResumeLayout(false);
            this.cxtMenuOrder.ResumeLayout(false);
            this.statBarOrderEntry.ResumeLayout(false);
            this.statBarOrderEntry.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
