/*
 * Lets the user build a basket of scrips, size it to a target rupee value and place one basket
 * order per scrip. Scrips enter through AddScrip or a .bst file read by ReadFromTextFile; both
 * keep the rows in mapkeys and hand the whole array to the grid view, which supplies the per-scrip
 * ACTUALQTY, ACTUALPRICE and ACTUALVALUE fields that GetBasketValue totals and Submit turns into
 * orders. Modify edits weightage, side and price mode of grid rows, and OpenSaveDialog writes
 * mapkeys back to disk. The code indexes mapkeys row i as grid row i+1 and as the i-th quote
 * packet item, so that order has to be kept in step.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using EltaDor.UI.Forms.Base;
using EltaDor.Framework;
using EltaDor.Framework.Views;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;
using static EltaDor.Framework.EltaDorApplication;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using EltaDor.Utility;

using EltaDor.UI.Utility;

using EltaDor.Framework.Interfaces;

using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.BulkOrders
{
  public partial class BasketOrderRouting : BaseForm, ICustomize, IWorkspace, ITradeMessageView, IPrintable
	{
		#region Initialization Private Variables and Constructor

		/// <summary>
		/// Backs the read-only BuySell property.
		/// </summary>
		private string type = "BUY";

        /// <summary>
        /// Wraps grdBasketTrading and its context menu; it is also assigned as the grid's
        /// DataSource, so grdBasketTrading.DataSource in Modify and btn_Click refers to this same
        /// object.
        /// </summary>
        private VirtualGridDataView _basketTradeGridView;

        /// <summary>
        /// Binds the entry controls (segment, code, symbol, side, client fields, product and
        /// delivery types) to lookup types for a basket add-order; see ControlsBinding.
        /// </summary>
        private DataEntryView _basketTradeDataEntry;

        /// <summary>
        /// Feeds the last traded price of the index scrip added in EnableDisable into
        /// lblNiftyValue, which RefreshBasket reads when the basket is defined by quantity.
        /// </summary>
        private MarketPictureView _indexView;

        /// <summary>
        /// Set to true by RefreshBasket and not cleared in this class; until then row colouring
        /// does not recompute the basket total and onLastUpDatedTime leaves online calculation
        /// alone.
        /// </summary>
        private bool _isRefreshButtonClick = false;

        /// <summary>
        /// Target basket value from the last refresh; GetBasketValue colours the computed total red
        /// when it exceeds this.
        /// </summary>
        private double _basketValue;

        /// <summary>
        /// Serializes GetBasketValue, which is reached from grid row-colour callbacks as well as
        /// from RefreshBasket.
        /// </summary>
        private object _lock = new object();

        /// <summary>
        /// Set by LoadWorkspaceDetails before it shows the form, so the Load handler does not
        /// overwrite the TitleBar menu check that LoadWorkspaceDetails then sets from the restored
        /// border style.
        /// </summary>
        private bool _isLoadingFromWorkspace = false;

        /// <summary>
        /// One row per scrip with seven strings: exchange, instrument name, scrip code, scrip name,
        /// expiry, weightage and BUY/SELL text, in the column order ReadFromTextFile and
        /// OpenSaveDialog use. It is null until a basket is loaded or a scrip is added.
        /// </summary>
        private string[][] mapkeys;

        /// <summary>
        /// Filter shared by the save and open dialogs, limiting both to .bst files.
        /// </summary>
        private readonly string _fileType = "Basket Trading Files (*.bst)|*.bst";

        /// <summary>
        /// The order matters: InitializeComponent creates the grid and context menu that
        /// InitializeView wraps, and RegisteringEvents attaches handlers to controls that must
        /// already exist.
        /// </summary>
        public BasketOrderRouting()
        {

            InitializeComponent();

            InitializeView();

            RegisteringEvents();

            // Applies the layout stored under the BasketTrading key, the same key used for
            // customisation and colours below.
            applyLayout("BasketTrading");

        }
		#endregion

        #region Properties


        public string BuySell
        {
            get { return type; }
        }
		#endregion

		#region Handling Events

        /// <summary>
        /// Sets the starting state: Submit stays disabled until RefreshBasket enables it, the
        /// basket is defined by value and prices follow the counter touchline. EnableDisable is
        /// called directly because setting Checked in code does not raise the Click events it is
        /// wired to.
        /// </summary>
        private void BasketTradingForm_Load(object sender, EventArgs e)
        {
            btnSubmit.Enabled = false;
            rdbCounterTouchLine.Checked = true;
            rdbValue.Checked = true;
            txtValue.Focus();
            EnableDisable(sender, e);
            this.formCustomize("BasketTrading", false);
            lblNiftyValue.Visible = false;
            // Quantity mode is switched off here, so the value box is the way to define the basket
            // from the form.
            rdbQty.Enabled = false;
            txtQty.Enabled = false;
            // Restored workspaces set this check themselves in LoadWorkspaceDetails from the saved
            // border style; the cast expects the context menu to hold an item keyed TitleBar.
            if (!_isLoadingFromWorkspace)
            {
                ((ToolStripMenuItem)this.cxtBasketTrade.Items["TitleBar"]).Checked = TitleBar;
            }
            this.ApplyTheam(this.Name, Application.OpenForms);
        }

        /// <summary>
        /// Handles context-menu commands raised by the grid view, dispatching on the menu item ID;
        /// several cases reuse the methods the buttons call.
        /// </summary>
        private void basketTradeGridView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            switch (e.MnuDesc.ID)
            {
                case "mnuWhat":
                    string strToolTipMsg = "Basket Trading allows the user to buy/sell the user defined Basket.The user has\n" +
                                        "to define a basket by Qty or by value. The actual value of the basket can be\n" +
                                        "more or less than the value entered. The user can have preference of online or\n" +
                                        "manual refresh. The orders are sumbitted to the exchange in the order of display on \n" +
                                        "the screen. The user can specify the price at which each security is to be brought/sold.";
                    // Shows the help text offset 100 pixels above the cursor; HideToolTip and grid
                    // clicks hide it again.
                    toolTipBasketTrading.Show(strToolTipMsg, grdBasketTrading, Cursor.Position.X, Cursor.Position.Y - 100);
                    break;

                case "Modify":
                    Modify(true);
                    break;

                case "mnuLoadBasket":
                    LoadData();
                    break;

                // Refresh is skipped silently when both boxes are empty, so the warning inside
                // RefreshBasket is not reached from here.
                case "Refresh":
                    if (!string.IsNullOrEmpty(txtValue.Text) || !string.IsNullOrEmpty(txtQty.Text))
                    {
                        RefreshBasket();
                    }
                    break;

                case "Submit":
                    Submit();
                    break;

                // Pushes the typed value to the grid view and submits straight away; unlike
                // RefreshBasket it does not switch on online calculation or set the refresh flag.
                case "Refresh and Submit":
                    if (!string.IsNullOrEmpty(txtValue.Text))
                    {
                        _basketTradeGridView.SetBasketValue("BASKETVALUE", txtValue.Text);
                    }
                    Submit();
                    break;

                case "Save":
                case "Save As":
                    OpenSaveDialog(string.Empty);
                    break;

                // Opens two dialogs in turn, first for BUY then SELL; OpenSaveDialog writes only
                // the rows whose side column equals that enum name, so the basket is split into
                // two files.
                case "Save BuySell":
                    this.OpenSaveDialog(BuyOrSellType.BUY.ToString());
                    this.OpenSaveDialog(BuyOrSellType.SELL.ToString());
                    break;
            }
        }

        /// <summary>
        /// Dispatches on the button caption with the ampersand mnemonic removed, so renaming a
        /// caption breaks its action; RegisteringEvents wires Submit, Modify, Modify All and
        /// Refresh here.
        /// </summary>
        private void Button_Click(object sender, System.EventArgs e)
        {
            switch (((Button)sender).Text.Replace("&", ""))
            {				
				case "Submit":
                    Submit();
					break;
                case "Modify":
                case "Modify All":
                    // Modify(true) works on the selected grid row, Modify(false) on all rows of
                    // the basket.
                    if (((Button)sender).Text.Replace("&", "") == "Modify")
                    {
                        Modify(true);
                    }
                    else
                    {
                        Modify(false);
                    }
                    break;

                case "Refresh":
                    if (!string.IsNullOrEmpty(txtValue.Text) || !string.IsNullOrEmpty(txtQty.Text))
                    {
                        RefreshBasket();
                    }
                    break;
            }
        }

        /// <summary>
        /// Closes both views; any exception is swallowed so a failure there does not stop the form
        /// closing.
        /// </summary>
        private void BasketTradingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                _basketTradeGridView.CloseView();
                _indexView.CloseView();
            }
            catch
            {
            }
        }

        private void basketTradeDataEntry_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
        }

        /// <summary>
        /// Handles the grid view's row-colour event with the row item and column definition. A row
        /// whose LTP field equals the string "0.00" gets the customised Price Not Available
        /// background; other rows are white, and after the first refresh the Market Price column
        /// also triggers a basket total recompute.
        /// </summary>
        private void basketTradeGridView_onRowColorChange(object sender, RowColorEventArgs e)
        {
            BasketTradingDataItem basketTradingDataItem = (BasketTradingDataItem)e.RowDataItem;
            try
            {
                // A direct cast passes null through, so this returns before any field is read.
                if (basketTradingDataItem == null) return;
                if (basketTradingDataItem.GetFieldValue("LTP", null, false).Equals("0.00"))
                {
                    e.RowBackColor = CustomizeUserInterface.GetColor("BasketTrading", "Price Not Available", "BackgroundColor");
                    e.RowForeColor = Color.Black;
                }
                else
                {
                    if (_isRefreshButtonClick && e.ColDefinition.DisplayText.Equals("Market Price"))
                    {

                        this.GetBasketValue();
                    }
                    e.RowBackColor = Color.White;
                    e.RowForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box instead of propagating back into the grid
                // view.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// Enables both modify buttons when exactly one row is selected, disables them when several
        /// are, and leaves them unchanged when none is; then loads the first selected row into the
        /// Modify Security Details box.
        /// </summary>
        private void grdBasket_MouseClick(object sender, MouseEventArgs e)
        {

            if (_basketTradeGridView.GetSelectedItemIndexes().Count > 1)
            {
                btnModify.Enabled = false;
                btnModifyAll.Enabled = false;
            }
            else if (_basketTradeGridView.GetSelectedItemIndexes().Count > 0)
            {
                btnModify.Enabled = true;
                btnModifyAll.Enabled = true;
            }
            if (_basketTradeGridView.GetSelectedItemIndexes() != null &&
                _basketTradeGridView.GetSelectedItemIndexes().Count > 0 &&
                _basketTradeGridView.RowCount > 0)
            {
                ArrayList basketTradingList = (ArrayList)_basketTradeGridView.GetSelectedItem();
                if (basketTradingList != null)
                {
                    BasketTradingDataItem basketTradingDataItem = basketTradingList[0] as BasketTradingDataItem;
                    if (basketTradingDataItem != null)
                    {
                        txtCounterTouchLine.Clear();
                        txtLimitPrice.Clear();
                        txtLimitPrice.Enabled = false;
                        txtCounterTouchLine.Enabled = false;
                        lblSecurity.Text = basketTradingDataItem.Quote.Umc + " " + basketTradingDataItem.Quote.ShortName + "        " + basketTradingDataItem.Quote.Series;
                        // Selected indexes are 1-based grid rows, so row 1 maps to mapkeys[0];
                        // cboBS index 0 is BUY and 1 is SELL, matching its item list.
                        int selectedrow = Convert.ToInt32(_basketTradeGridView.GetSelectedItemIndexes().ToArray()[0].ToString());
                        if (mapkeys[selectedrow - 1][6].ToString().Equals("BUY"))
                        {
                            cboBS.SelectedIndex = 0;
                        }
                        if (mapkeys[selectedrow - 1][6].ToString().Equals("SELL"))
                        {
                            cboBS.SelectedIndex = 1;
                        }
                        // Weightage comes from mapkeys rather than the grid item, since Modify
                        // writes new weightages there.
                        txtWeightage.Text = mapkeys[selectedrow - 1][5].ToString();

                        // The item's Mode string picks which price radio is checked; only
                        // limit-price and percentage modes fill and enable a text box, anything
                        // else shows plain counter touchline.
                        if (basketTradingDataItem.Mode.Equals(TOUCHLINE.LIMITEDPRICE.ToString()))
                        {
                            rdbLimitPrice.Checked = true;
                            txtLimitPrice.Text = basketTradingDataItem.GetFieldValue(TOUCHLINE.LIMITEDPRICE.ToString(), null, false).ToString();
                            txtLimitPrice.Enabled = true;
                        }
                        else if (basketTradingDataItem.Mode.Equals(TOUCHLINE.PERCENTAGECOUNTERTOUCHLINE.ToString()))
                        {
                            rdbPerOfCounterTouchline.Checked = true;
                            txtCounterTouchLine.Text = basketTradingDataItem.GetFieldValue(TOUCHLINE.PERCENTAGECOUNTERTOUCHLINE.ToString(), null, false).ToString();
                            txtCounterTouchLine.Enabled = true;
                        }
                        else
                        {
                            rdbCounterTouchLine.Checked = true;
                        }
                    }
                }
            }
            // A click on the grid also dismisses the help tooltip shown from the context menu.
            if (toolTipBasketTrading.Active)
            {
                toolTipBasketTrading.Hide(this);
            }
        }

        /// <summary>
        /// After RefreshBasket has turned online calculation on, this turns it off again on the
        /// next update-time event whenever the online calculation preference is off.
        /// </summary>
        private void basketTradeGridView_onLastUpDatedTime(object sender, LastUpdatedTimeEventArgs e)
        {
            if (_isRefreshButtonClick && !PreferencesController.IsBasketTradingOnlineCalculations)
            {
                _basketTradeGridView.SetBasketValue("ISONLINECALCULATION", false);
            }
        }

        /// <summary>
        /// Reapplies the BasketTrading customisation and repaints the grid.
        /// </summary>
        void ICustomize.Customize(CustomizeDO customizeDO)
        {
            this.formCustomize("BasketTrading", false);
            _basketTradeGridView.RefreshGrid();
        }

        /// <summary>
        /// Stores size, border style, grid-line flag, caption, view name and chosen columns;
        /// LoadWorkspaceDetails reads back the same keys.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable workspaceDetails = new Hashtable();
            workspaceDetails.Add("CurrentSize", this.Size);
            workspaceDetails.Add("TitleBar", this.FormBorderStyle);
            workspaceDetails.Add("Grid", _basketTradeGridView.ShowGrid);
            workspaceDetails.Add("Text", this.Text);
            workspaceDetails.Add("ViewName", _basketTradeGridView.Name);
            workspaceDetails.Add("SelectedColumns", _basketTradeGridView.SelectedColumns);
            return workspaceDetails;
        }

        /// <summary>
        /// Shows the form inside the given MDI parent before restoring, then applies each saved
        /// value only when its key is present, falling back to the current one; the form is moved
        /// to the top-left corner.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            _isLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;
            base.Show();
            _basketTradeGridView.Name = (wspTable.ContainsKey("ViewName")) ? (string)wspTable["ViewName"] : _basketTradeGridView.Name;
            this.Size = (wspTable.ContainsKey("CurrentSize")) ? (Size)wspTable["CurrentSize"] : this.Size;
            this.Location = new Point(0, 0);
            _basketTradeGridView.SelectedColumns = (wspTable.ContainsKey("SelectedColumns")) ? (ArrayList)wspTable["SelectedColumns"] : _basketTradeGridView.SelectedColumns;
            this.Text = (wspTable.ContainsKey("Text")) ? (string)wspTable["Text"] : this.Text;
            FormBorderStyle = (wspTable.ContainsKey("TitleBar")) ? ((FormBorderStyle)wspTable["TitleBar"]) : FormBorderStyle;
             _basketTradeGridView.ShowGrid = (wspTable.ContainsKey("Grid")) ? ((bool)wspTable["Grid"]) : _basketTradeGridView.ShowGrid;
             if (wspTable.ContainsKey("TitleBar"))
             {
                 this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
             }
             // The TitleBar menu check mirrors whether the restored form has a border, so the menu
             // matches the window.
             if (this.FormBorderStyle == FormBorderStyle.None)
             {
                 ((ToolStripMenuItem)this.cxtBasketTrade.Items["TitleBar"]).Checked = false;
             }
             else
             {
                 ((ToolStripMenuItem)this.cxtBasketTrade.Items["TitleBar"]).Checked = true;
             }
        }

        /// <summary>
        /// Prints the grid's current data together with its headings, dimensions and the view's
        /// form, profile and portfolio names.
        /// </summary>
        public void Print()
        {
            PrintReport.Print(_basketTradeGridView.GetData(false), _basketTradeGridView.ColumnHeadings,
                                    _basketTradeGridView.ColCount, _basketTradeGridView.RowCount,
                                    _basketTradeGridView.FormName, _basketTradeGridView.ProfileName,
                                    _basketTradeGridView.PortFolioName);
        }

        public void PrintPreview()
        {
        }
        void ITradeMessageView.UpdateView(UpdateType updateType, string[] mapkey)
        {
        }

        void ITradeMessageView.DisplayMessage(string message)
        {
        }        
		#endregion

		#region Private Methods

        #region Methods Added By UI Team

        /// <summary>
        /// Shared Click handler for the five radio buttons, also called from Load. It first
        /// disables the value, quantity, limit-price and percentage boxes, then re-enables the ones
        /// for the checked basket mode and the checked price mode; the two radio groups are handled
        /// independently.
        /// </summary>
        private void EnableDisable(object sender, EventArgs e)
        {
            txtLimitPrice.Enabled = false;
            txtValue.Enabled = false;
            txtQty.Enabled = false;
            btnModifyAll.Enabled = true;
            txtCounterTouchLine.Enabled = false;

            if (rdbValue.Checked)
            {
                txtQty.Clear();
                txtValue.Enabled = true;
                txtValue.Focus();
            }
            else if (rdbQty.Checked)
            {
                // Subscribes the index scrip so lblNiftyValue receives its last traded price,
                // which RefreshBasket multiplies by the quantity.
                _indexView.AddScrip("NSE", "CNX NIFTY", "55", "CNX NIFTY", "CNX NIFTY");
                txtValue.Clear();
                txtQty.Enabled = true;
                txtQty.Focus();
            }
            if (rdbLimitPrice.Checked)
            {
                txtCounterTouchLine.Clear();
                txtLimitPrice.Enabled = true;
                txtLimitPrice.Focus();
                // Modify All is disabled in limit-price mode; Modify(false) rewrites all rows'
                // weightage and side only while this button is enabled.
                btnModifyAll.Enabled = false;
            }
            else if (rdbPerOfCounterTouchline.Checked)
            {
                txtLimitPrice.Clear();
                txtCounterTouchLine.Enabled = true;
                txtCounterTouchLine.Focus();
            }
            else if (rdbCounterTouchLine.Checked)
            {
                txtLimitPrice.Clear();
                txtCounterTouchLine.Clear();
            }
        }

        /// <summary>
        /// Builds the grid view, data entry view and index view, wires their events and sets the
        /// grid's DataSource before ControlsBinding registers the entry controls.
        /// </summary>
        private void InitializeView()
        {
            _basketTradeGridView = new VirtualGridDataView(grdBasketTrading, cxtBasketTrade, "BT", "BasketTrading", true);

            _basketTradeDataEntry = new DataEntryView(this, Action.ADDORDER, BuyOrSellType.BUY, TradeOrderType.BASKETORDER, null);

            _indexView = new MarketPictureView("MARKETSNAPSHOT", this);
            // Binds the LTP lookup to lblNiftyValue, so the index view writes prices into that
            // label.
            _indexView.AddControl((int)LookupTypes.LTP, lblNiftyValue);

            _basketTradeGridView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(basketTradeGridView_OnUserMenuItemClicked);
            _basketTradeGridView.onRowColorChange += new RowColorChange(basketTradeGridView_onRowColorChange);
            _basketTradeGridView.onLastUpDatedTime += new LastUpdatedTime(basketTradeGridView_onLastUpDatedTime);
            _basketTradeDataEntry.OnEnableOrDisableControls += new DataEntryView.EnableDisableControlsDelegate(basketTradeDataEntry_OnEnableOrDisableControls);

            // Turns off the row header, row dragging, delete key and column moves; mapkeys relies
            // on grid rows keeping their positions.
            _basketTradeGridView.CanShowRowHeader = false;
            _basketTradeGridView.CanDragRow = false;
            _basketTradeGridView.DeleteKeyEnabled = false;
            _basketTradeGridView.CanMoveColumn = false;
            _basketTradeGridView.BackGroundColor = Color.White;
            _basketTradeGridView.ForeGroundColor = Color.Black;

            grdBasketTrading.DataSource = _basketTradeGridView;

             ControlsBinding();
             // Starts the side box on BUY, its first item.
             cboBS.SelectedIndex = 0;

        }

        /// <summary>
        /// Wires keyboard and paste filters to the numeric boxes and routes the buttons: Modify,
        /// Modify All, Refresh and Submit go to Button_Click, while Add, Load Basket and Save
        /// Basket go to btn_Click.
        /// </summary>
        private void RegisteringEvents()
        {
            txtQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtValue.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtWeightage.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);

            btnModify.Click += new EventHandler(Button_Click);
            btnModifyAll.Click += new EventHandler(Button_Click);
            btnRefresh.Click += new EventHandler(Button_Click);
            btnSubmit.Click += new EventHandler(Button_Click);

            // Click, not CheckedChanged, is used, so assigning Checked in code does not call
            // EnableDisable; Load calls it directly after setting its radios.
            rdbQty.Click += new EventHandler(EnableDisable);
            rdbValue.Click += new EventHandler(EnableDisable);
            rdbPerOfCounterTouchline.Click += new EventHandler(EnableDisable);
            rdbLimitPrice.Click += new EventHandler(EnableDisable);
            rdbCounterTouchLine.Click += new EventHandler(EnableDisable);

            grdBasketTrading.MouseLeave += new EventHandler(HideToolTip);
            grdBasketTrading.MouseClick += new MouseEventHandler(grdBasket_MouseClick);

            txtLimitPrice.KeyPress += new KeyPressEventHandler(CommonUtility.LimitPriceTextBox_KeyPress);
            txtCounterTouchLine.KeyPress += new KeyPressEventHandler(CommonUtility.PercentageTextBox_KeyPress);

            txtValue.MouseUp += new MouseEventHandler(CommonUtility.NumericTextPasteValidation_MouseUp);
            txtCounterTouchLine.MouseUp += new MouseEventHandler(CommonUtility.NumericTextPasteValidation_MouseUp);
            txtLimitPrice.MouseUp += new MouseEventHandler(CommonUtility.NumericTextPasteValidation_MouseUp);
            txtQty.MouseUp += new MouseEventHandler(CommonUtility.NumericTextPasteValidation_MouseUp);

            this.FormClosing += new FormClosingEventHandler(BasketTradingForm_FormClosing);
            btnAdd.Click += new EventHandler(btn_Click);
            btnLoad.Click += new EventHandler(btn_Click);
            btnSave.Click += new EventHandler(btn_Click);
		}		
        /// <summary>
        /// Registers each entry control with its lookup type on the data entry view; the combo
        /// boxes also get the name of the list that fills them. Refresh is called once all controls
        /// are registered.
        /// </summary>
        private void ControlsBinding()
        {
            _basketTradeDataEntry.SetControls((int)LookupTypes.EXCHANGE, cboMarketSegment, "EXCHANGE");
            _basketTradeDataEntry.SetControls((int)LookupTypes.SCRIP, txtInstrName);
            _basketTradeDataEntry.SetControls((int)LookupTypes.SCRIPCODE, txtCode);
            _basketTradeDataEntry.SetControls((int)LookupTypes.SCRIPNAME, txtSymbol);
            _basketTradeDataEntry.SetControls((int)LookupTypes.BUYSELLTYPE, cboBuySell, "BUYSELLTYPES");
            _basketTradeDataEntry.SetControls((int)LookupTypes.WEIGHTAGE, txtWeightage);
            _basketTradeDataEntry.SetControls((int)LookupTypes.PROCLI, cboProCli, "PROCLI");
            _basketTradeDataEntry.SetControls((int)LookupTypes.ACCOUNTID, txtSubBroker);
            _basketTradeDataEntry.SetControls((int)LookupTypes.CLIENTCODE, txtClient);
            _basketTradeDataEntry.SetControls((int)LookupTypes.SETTLOR, txtSettlor);
            _basketTradeDataEntry.SetControls((int)LookupTypes.TRADINGACCOUNTTYPE, cboProductType, "TRADINGACCOUNTS");
            _basketTradeDataEntry.SetControls((int)LookupTypes.DELIVERYTYPE, cboDelvType, "DELIVERYTYPES");

            _basketTradeDataEntry.Refresh();
        }
        /// <summary>
        /// Places the basket after confirmation. A target must exist for the chosen mode, and a
        /// client code is required when Pro/Cli is CLI. Orders are built for all quote packet items
        /// first and placed only after the whole list passes, so one bad row stops the entire
        /// basket.
        /// </summary>
        private void Submit()
        {
            Framework.Trading.TradingObject tradingObject;

            DialogResult result = CommonUtility.ShowMessage("Are you sure you want to place the order?","", MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                // An empty box for the active mode stops submission and returns focus to that box.
                if ((string.IsNullOrEmpty(txtValue.Text) && rdbValue.Checked) || (string.IsNullOrEmpty(txtQty.Text) && rdbQty.Checked))
                {
                    CommonUtility.ShowMessage("Basket Value cannot be zero. Please define the Basket Value", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    if (rdbValue.Checked)
                    {
                        txtValue.Focus();
                        return;
                    }
                    else
                    {
                        txtQty.Focus();
                        return;
                    }
                }
                else
                {
                    if (cboProCli.Text.Equals("CLI") && string.IsNullOrEmpty(txtClient.Text))
                    {
                        CommonUtility.ShowMessage("Client Required !!!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
                        txtClient.Focus();
                        return;
                    }
                }

                // An empty grid reaches the else branch with its warning.
                if (_basketTradeGridView.RowCount >= 1)
                {

                    ArrayList quotePacketData = _basketTradeGridView.GetQuotePacketData();

                    ArrayList tradingObjectList = new ArrayList();
                    if (quotePacketData != null)
                    {
                        object qty;
                        object price = 0.00;
                        int index = 0;

                        // quotePacketData and mapkeys are walked in step by index, so the nth
                        // quote item takes its side and weightage from mapkeys[n].
                        foreach (BasketTradingDataItem quotePacketDataItem in quotePacketData)
                        {
                            // Any side text starting with B is a buy; anything else, including an
                            // empty cell, is a sell.
                            if (mapkeys[index][6].StartsWith("B"))
                            {
                                tradingObject = new Framework.Trading.TradingObject(CommandContextSender.STANDARD,
                                                                     Action.ADDORDER,
                                                                     BuyOrSellType.BUY,
                                                                     TradeOrderType.BASKETORDER, quotePacketDataItem.Quote);
                            }
                            else
                            {
                                tradingObject = new Framework.Trading.TradingObject(CommandContextSender.STANDARD,
                                                                     Action.ADDORDER,
                                                                     BuyOrSellType.SELL,
                                                                     TradeOrderType.BASKETORDER, quotePacketDataItem.Quote);

                            }

                            qty = quotePacketDataItem.GetFieldValue("ACTUALQTY", null, false);
                            price = quotePacketDataItem.GetFieldValue("ACTUALPRICE", null, false);
                            // A missing quantity or price is treated as 0 so the check below
                            // rejects it. For example a row with ACTUALQTY 25 and ACTUALPRICE null
                            // becomes 25 and 0, fails the test, and no order of the basket is
                            // placed.
                            if (qty == null) { qty = 0; }
                            if (price == null) { price = 0; }

                            if (Convert.ToInt32(qty) <= 0 || Convert.ToDouble(price) <= 0)
                            {
                                CommonUtility.ShowMessage("Some of the price quotes are not available\n Please Enter Limit Prices for the marked scrips ", "", MessageBoxButtons.OK);
                                tradingObjectList.Clear();
                                return;
                            }

                            tradingObject.SetValue((int)LookupTypes.PRICE, price);
                            tradingObject.SetValue((int)LookupTypes.QUANTITY, qty);
                            tradingObject.SetValue((int)LookupTypes.WEIGHTAGE, mapkeys[index][5]);
                            // A client code is attached only for CLI orders.
                            if (cboProCli.Text.Equals("CLI"))
                            {

                                tradingObject.SetValue((int)LookupTypes.PROCLI, "CLI");
                                tradingObject.SetValue((int)LookupTypes.CLIENTCODE, txtClient.Text.Trim());
                            }
                            tradingObject.SetValue((int)LookupTypes.TRADINGACCOUNTTYPE, cboProductType.Text);
                            tradingObject.SetValue((int)LookupTypes.DELIVERYTYPE, cboDelvType.Text);

                            tradingObjectList.Add(tradingObject);

                            index = index + 1;
                        }
                    }

                    // Orders go out in quote packet order, one PlaceOrder call each, with this
                    // form passed as the view.
                    foreach (Framework.Trading.TradingObject eachTradingObject in tradingObjectList)
                    {
                        EltaDorApplication.TradeController.PlaceOrder(eachTradingObject, this);
                    }
                }
                else
                {
                    CommonUtility.ShowMessage("Basket cannot be submitted. Quantity for all scripts is Zero", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Recomputes the basket from the target. It switches the grid view to online calculation,
        /// sets the refresh flag and enables Submit, then passes a target value: the typed value,
        /// or the index price times the typed quantity. GetBasketValue then shows the resulting
        /// total.
        /// </summary>
        private void RefreshBasket()
        {
            _basketTradeGridView.SetBasketValue("ISONLINECALCULATION", true);
            _isRefreshButtonClick = true;
            if (!btnSubmit.Enabled)
            {
                btnSubmit.Enabled = true;
            }
            if (!string.IsNullOrEmpty(txtValue.Text))
            {
                _basketTradeGridView.SetBasketValue("BASKETVALUE", txtValue.Text);
                // Kept as the threshold for the red colour in GetBasketValue.
                _basketValue = Convert.ToDouble(txtValue.Text);
                GetBasketValue();
            }
            else if (!string.IsNullOrEmpty(txtQty.Text))
            {
                double qty = 0;
                if (!string.IsNullOrEmpty(lblNiftyValue.Text))
                {
                    // When the label holds a suffix in brackets, the text is cut just before the
                    // character preceding "(", and the label itself is overwritten. For "17500.25
                    // (+0.30)" the bracket is at index 9, so the first 8 characters, "17500.25",
                    // remain.
                    if (lblNiftyValue.Text.IndexOf("(") > 0)
                    {
                        lblNiftyValue.Text = lblNiftyValue.Text.Substring(0, lblNiftyValue.Text.IndexOf("(") - 1);
                        qty = Convert.ToDouble(lblNiftyValue.Text);
                    }
                    else
                    {
                        qty = Convert.ToDouble(lblNiftyValue.Text);
                    }

                }
                // With an empty label qty stays 0 and the target becomes 0; otherwise a price of
                // 17500.25 and a quantity of 2 give a target of 35000.5.
                qty = qty * Convert.ToDouble(txtQty.Text);

                _basketTradeGridView.SetBasketValue("BASKETVALUE", qty);
                _basketValue = qty;
                GetBasketValue();
            }
            else
            {
                CommonUtility.ShowMessage("Basket Value cannot be zero. Please define the Basket Value", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void HideToolTip(object sender, EventArgs e)
        {
            if (toolTipBasketTrading.Active)
            {
                toolTipBasketTrading.Hide(this);
            }
        }
        /// <summary>
        /// Applies the Modify Security Details box to the selected row (isModify true) or to all
        /// quote items the grid view returns (false). It checks the weightage total, writes
        /// weightage and side into mapkeys and resends the list, then sets the price mode on the
        /// items and repaints the grid.
        /// </summary>
        private void Modify(bool isModify)
        {
            ArrayList basketItems;

            int iWeightage = 0;
            if (isModify)
            {
                basketItems = (ArrayList)_basketTradeGridView.GetSelectedItem();
            }
            else
            {
                basketItems = _basketTradeGridView.GetQuotePacketData();
            }
            if (string.IsNullOrEmpty(txtWeightage.Text))
            {
                CommonUtility.ShowMessage("Weightage should not be left blank");
                txtWeightage.Focus();
                return;
            }
            else
            {
                if (isModify && grdBasketTrading.DataSource.GetSelectedItemIndexes().Count == 0)
                {
                    CommonUtility.ShowMessage("Please select record to modify from the grid.");
                    return;
                }
                else
                {

                    // Starting from the entered weightage, each row other than the first selected
                    // one adds its mapkeys weightage. With rows weighted 20, 30 and 40, row 2
                    // selected and 50 entered, the total is 50 + 20 + 40 = 110 and the change is
                    // refused.
                    iWeightage = Convert.ToInt32(txtWeightage.Text);
                 

                    if (grdBasketTrading.DataSource.GetSelectedItemIndexes().Count > 0)
                    {

                        for (int iCounter = 1; iCounter <= grdBasketTrading.DataSource.RowCount; iCounter++)
                        {
                            if (iCounter != (Convert.ToInt32(grdBasketTrading.DataSource.GetSelectedItemIndexes()[0])))
                            {
                                iWeightage += Convert.ToInt32(mapkeys[iCounter - 1][5]);
                            }
                        }
                    }
                    if (!isModify)
                    {
                        // For Modify All the total is the entered weightage times the row count: 3
                        // rows at 30 give 90 and pass, at 40 give 120 and fail.
                        iWeightage = Convert.ToInt32(txtWeightage.Text) * grdBasketTrading.DataSource.RowCount;
                    }
                    if (iWeightage > 100)
                    {
                        CommonUtility.ShowMessage("Weightage Should Not be more than 100");
                        txtWeightage.Focus();
                        return;
                    }
                }
            }
            
            if (isModify)
            {
                if (basketItems.Count > 0)
                {
                    BasketTradingDataItem item = basketItems[0] as BasketTradingDataItem;
                    int selectedrow = Convert.ToInt32(_basketTradeGridView.GetSelectedItemIndexes().ToArray()[0].ToString());
                    if (item != null)
                    {
                        // The 1-based selected row maps to mapkeys[selectedrow - 1]; the whole
                        // array is then sent back to the grid view as SCRIPLIST.
                        mapkeys[selectedrow - 1][5] = txtWeightage.Text;
                        mapkeys[selectedrow - 1][6] = cboBS.Text;
                        _basketTradeGridView.SetBasketValue("SCRIPLIST", mapkeys);
                    }
                }
            }
            else
            {
                if (btnModifyAll.Enabled)
                {
                    for (int iCounter = 0; iCounter < _basketTradeGridView.RowCount; iCounter++)
                    {
                        mapkeys[iCounter][5] = txtWeightage.Text;
                        mapkeys[iCounter][6] = cboBS.Text;
                    }
                    _basketTradeGridView.SetBasketValue("SCRIPLIST", mapkeys);
                }
            }
            // A limit price is set on the first item of basketItems only, clearing its percentage
            // and marking it LIMITEDPRICE.
            if (rdbLimitPrice.Checked && !string.IsNullOrEmpty(txtLimitPrice.Text))
            {
                if (basketItems.Count > 0)
                {
                    BasketTradingDataItem item = basketItems[0] as BasketTradingDataItem;
                    if (item != null)
                    {
                        item.LimitPriceValue = Convert.ToDouble(txtLimitPrice.Text);
                        item.PercentCounterTouchLineValue = 0;
                        item.Mode = TOUCHLINE.LIMITEDPRICE.ToString();
                    }
                }
            }
            else if (rdbPerOfCounterTouchline.Checked && !string.IsNullOrEmpty(txtCounterTouchLine.Text))
            {
                if (basketItems != null)
                {
                    double iCounterTouchLinePer = 0;
                    foreach (BasketTradingDataItem basketTradingDataItem in basketItems)
                    {
                        // A lone "." leaves the percentage at 0 instead of failing to parse.
                        if (!txtCounterTouchLine.Text.Equals("."))
                        {
                            iCounterTouchLinePer = Convert.ToDouble(txtCounterTouchLine.Text);
                        }

                        // In percentage mode side and weightage are also copied onto each item,
                        // alongside the mapkeys update above.
                        basketTradingDataItem.PercentCounterTouchLineValue = iCounterTouchLinePer;
                        basketTradingDataItem.LimitPriceValue = 0;
                        basketTradingDataItem.Mode = TOUCHLINE.PERCENTAGECOUNTERTOUCHLINE.ToString();
                        basketTradingDataItem.BuyOrSell = cboBS.Text;
                        basketTradingDataItem.Weightage = Convert.ToDouble(txtWeightage.Text);
                    }
                }
            }
            else if (rdbCounterTouchLine.Checked)
            {
                if (basketItems != null)
                {
                    foreach (BasketTradingDataItem basketTradingDataItem in basketItems)
                    {
                        basketTradingDataItem.PercentCounterTouchLineValue = 0;
                        basketTradingDataItem.LimitPriceValue = 0;
                        basketTradingDataItem.Mode = TOUCHLINE.COUNTERTOUCHLINE.ToString();
                    }
                }
            }
            else
            {
                // When the chosen price mode has no value typed, the method returns without
                // repainting, although mapkeys may already have been updated above.
                return;
            }
            _basketTradeGridView.RefreshGrid();
        }
        /// <summary>
        /// Totals the ACTUALVALUE field over the quote items, counting missing values as 0, and
        /// shows it with two decimals; from a non-UI thread the label update goes through Invoke.
        /// The colour is red when the total exceeds _basketValue, blue otherwise: for a target of
        /// 100000 and items worth 60120.40 and 40130.10 the label reads 100250.50 in red.
        /// </summary>
        private void GetBasketValue()
        {
            lock (_lock)
            {
                double basketValue = 0;
                ArrayList quotePacketdata = _basketTradeGridView.GetQuotePacketData();
                if (quotePacketdata != null)
                {
                    object value;
                    basketValue = 0;
                    foreach (BasketTradingDataItem item in quotePacketdata)
                    {
                        value = item.GetFieldValue("ACTUALVALUE", null, false);
                        if (value == null)
                        {
                            value = 0;
                        }
                        basketValue += Convert.ToDouble(value);

                    }
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new GetBasketValue(GetBasketValue));
                }
                else
                {
                    lblBasketValue.Text = string.Format("{0:F2}", basketValue);
                }
                if (basketValue > _basketValue)
                {
                    lblBasketValue.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    lblBasketValue.ForeColor = System.Drawing.Color.Blue;
                }
                lblBasketValue.Visible = false;
            }
        }
        /// <summary>
        /// Writes the basket to a .bst file. An empty BuyorSell saves all rows; "BUY" or "SELL"
        /// saves just the rows whose side column matches. Nothing is saved while the value,
        /// quantity and computed total are all empty.
        /// </summary>
        private void OpenSaveDialog(string BuyorSell)
        {
            
            if (string.IsNullOrEmpty(txtValue.Text) &&
                        string.IsNullOrEmpty(txtQty.Text) &&
                        string.IsNullOrEmpty(lblBasketValue.Text))
            {
                CommonUtility.ShowMessage("Basket Value cannot be zero. Please define the Basket Value", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string strFileName = string.Empty;
            string strSaveToPath = EltaDor.Utility.ConfigurationService.getWorkSpacePath();
            if (string.IsNullOrEmpty(BuyorSell))
            {
                DateTime dt = System.DateTime.Now;
                // The default name is a timestamp followed by BASKET: two-digit day, month without
                // padding, four-digit year and 12-hour hours, minutes and seconds; side files drop
                // the seconds and end in "BASKET - " plus the side.
                strFileName = dt.ToString("ddMyyyyhhmmss") + "BASKET";
            }
            else
            {
                strFileName = System.DateTime.Now.ToString("ddMyyyyhhmm") + "BASKET - " + BuyorSell ;
            }
            
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                //Configure save file dialog box
                saveFileDialog.FileName = strFileName;
                saveFileDialog.Filter = _fileType;
                saveFileDialog.InitialDirectory = strSaveToPath;
                saveFileDialog.RestoreDirectory = true;
                

                //Show save file dialog box
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // FileMode.Create replaces any existing file of the chosen name.
                    using (FileStream objFs = new FileStream(saveFileDialog.FileName, FileMode.Create))
                    {   //To binary: the scrips as the orders ReadFromTextFile reads
                        ArrayList basket = new ArrayList();
                        // Listed in mapkeys column order, so field i takes scrip[i];
                        // ReadFromTextFile reads the same lookups back into the same columns.
                        LookupTypes[] fields = { LookupTypes.EXCHANGE, LookupTypes.INSTRUMENTNAME, LookupTypes.SCRIPCODE, LookupTypes.SCRIPNAME, LookupTypes.EXPIRYDATE, LookupTypes.WEIGHTAGE, LookupTypes.BUYSELLTYPE };
                        foreach (string[] scrip in mapkeys)
                        {
                            // a buy or sell file holds only the scrips of that side
                            if (!string.IsNullOrEmpty(BuyorSell) && !BuyorSell.Equals(scrip[6]))
                                continue;
                            // The BUY here is just the constructor argument; the row's own side is
                            // stored under BUYSELLTYPE by the loop below.
                            Framework.Trading.TradingObject eachTo = new Framework.Trading.TradingObject(CommandContextSender.STANDARD, Action.ADDORDER, BuyOrSellType.BUY, TradeOrderType.BASKETORDER, null);
                            for (int i = 0; i < fields.Length; i++)
                                eachTo.SetKeyValues((int)fields[i], scrip[i]);
                            basket.Add(eachTo);
                        }
                        BinaryFormatter soapFormatter = new BinaryFormatter();
                        soapFormatter.Serialize(objFs, basket);
                    }
                }
            }
        }
        /// <summary>
        /// Asks for a .bst file, loads it through ReadFromTextFile and retitles the form with the
        /// file name minus ".bst". Cancel or a missing file leaves the basket untouched, and any
        /// exception, including the one ReadFromTextFile raises for a bad file, is logged rather
        /// than shown.
        /// </summary>
        public void LoadData()
        {
            try
            {
                string strFName = string.Empty;
                string strLoadFromPath = EltaDor.Utility.ConfigurationService.getWorkSpacePath();
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.ShowReadOnly = true;
                openFileDialog.DefaultExt = "bst";
                openFileDialog.Filter = _fileType;
                openFileDialog.InitialDirectory = strLoadFromPath;
                openFileDialog.RestoreDirectory = true;
                DialogResult result = openFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    strFName = (openFileDialog.FileName).ToString();
                }
                else if (result == DialogResult.Cancel)
                {
                    strFName = "";
                }
                if (!string.IsNullOrEmpty(strFName))
                {
                    if (System.IO.File.Exists(strFName) == true)
                    {
                        // The name is matched with LastIndexOf, so ".bst" anywhere in the path
                        // counts.
                        if (strFName.LastIndexOf(".bst") != -1 || strFName.LastIndexOf(".csv") != -1)
                        {
                            if (strFName.LastIndexOf(".bst") != -1)
                            {
                                ReadFromTextFile(strFName);
                                this.Text = this.Name + "-" + (BasketOrderRouting.SaveFileName(strFName)).Replace(".bst", "");
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLogger.HandleError("LoadData - Corrupt File", ex, "BasketOrderRouting");
            }
        }
        /// <summary>
        /// Replaces mapkeys with the rows read from a .bst file and gives them to the grid view.
        /// The file must hold an ArrayList of TradingObject, each with the seven lookups
        /// OpenSaveDialog writes; any failure becomes a plain "Not a Valid file" exception and the
        /// original error is dropped.
        /// </summary>
        public void ReadFromTextFile(string fileName)
        {
            using (FileStream objFs = new FileStream(fileName, FileMode.Open))
            {
             
                try
                {

                    //Binary Formatter
                    BinaryFormatter soapFormatter = new BinaryFormatter();
                    // The formatter consults this binder, built from the listed types, when
                    // resolving types in the stream.
                    soapFormatter.Binder = new KnownTypesBinder(typeof(ArrayList), typeof(TradingObject), typeof(ListItem), typeof(MemoryStream), typeof(Hashtable));
                    // the binder also reads the streams a TradingObject holds inside (TradingObject(SerializationInfo, StreamingContext))
                    soapFormatter.Context = new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.All, soapFormatter.Binder);
                       // The cast expects the top-level object to be an ArrayList; anything else
                       // throws and is reported as an invalid file.
                       ArrayList arrResult = (ArrayList)soapFormatter.Deserialize(objFs);
                       int iRowCnt = 0;
                        mapkeys = null;
                        // The array is sized from the item count, so item n of the file becomes
                        // mapkeys[n] and grid row n+1.
                        mapkeys = new string[arrResult.Count][];
                        if(arrResult != null)
                        {
                            foreach(TradingObject eachTo in arrResult)
                            {
                            string[] strCols = new string[7]; 
                            strCols[0] = eachTo.GetValue((int)LookupTypes.EXCHANGE).ToString();
                            strCols[1] = eachTo.GetValue((int)LookupTypes.INSTRUMENTNAME).ToString();
                            strCols[2] = eachTo.GetValue((int)LookupTypes.SCRIPCODE).ToString();
                            strCols[3] = eachTo.GetValue((int)LookupTypes.SCRIPNAME).ToString();
                            strCols[4] = eachTo.GetValue((int)LookupTypes.EXPIRYDATE).ToString();
                            strCols[5] = eachTo.GetValue((int)LookupTypes.WEIGHTAGE).ToString();
                            strCols[6] = eachTo.GetValue((int)LookupTypes.BUYSELLTYPE).ToString();
                            mapkeys[iRowCnt] = strCols;
                            iRowCnt = iRowCnt + 1;
                            }
                        }

                       if (mapkeys != null && mapkeys.Length > 0)
                       {
                           // The full array goes to AddScrips and is also stored as SCRIPLIST, the
                           // same pair of calls AddScrip makes.
                           _basketTradeGridView.AddScrips(mapkeys);
                       }
                        _basketTradeGridView.SetBasketValue("SCRIPLIST", mapkeys);
               }

                catch
                {
                    throw new Exception(" Not a Valid file"); 
                }
                finally
                {
                    objFs.Close();
                }

            }
        }

        /// <summary>
        /// Returns the part of a title after " - " when it holds no backslash, otherwise the part
        /// after the last backslash, so "dir\basket1.bst" gives "basket1.bst". LoadData passes a
        /// full path, so it takes the second branch.
        /// </summary>
        private static string SaveFileName(string title)
        {
            if (title.IndexOf("\\") < 0 && title.IndexOf(" - ") > 0)
            {
                return title.Substring(title.IndexOf(" - ") + 3);
            }
            else
            {
                return title.Substring(title.LastIndexOf("\\") + 1, title.Length - 1 - title.LastIndexOf("\\"));
            }
        }
        
        #endregion

      
      

        #region temproary button inser update delete click event

        /// <summary>
        /// Handles Add, Load Basket and Save Basket, dispatching on the caption without its
        /// ampersand. Add is validated first: symbol and weightage must be filled, the total
        /// weightage may not pass 100, all rows must share the selected market segment and the
        /// symbol may not already be in the basket.
        /// </summary>
        private void btn_Click(object sender, System.EventArgs e)
        {
            string action = ((Button)sender).Text.Replace("&", "");

            int iWeightage = 0;
            bool bIsScripExists = false;
            bool bIsMarketSegment = false;

            if (action.Equals("Add") || action.Equals("Modify"))
            {
                if (string.IsNullOrEmpty(txtSymbol.Text))
                {
                    CommonUtility.ShowMessage("Symbol should not be left blank");
                    txtSymbol.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtWtg.Text))
                {
                    CommonUtility.ShowMessage("Weightage should not be left blank");
                    txtWtg.Focus();
                    return;
                }
                else
                {

                    iWeightage = Convert.ToInt32(txtWtg.Text);
                    

                    if (action.Equals("Add"))
                    {

                        // Grid data is read from index 1 to RowCount, the 1-based row numbering
                        // used elsewhere; column 5 is summed as weightage and column 2 is compared
                        // with the symbol. With rows weighted 60 and 30 and 20 entered, the total
                        // is 110 and the add is refused.
                        for (int iCounter = 1; iCounter <= grdBasketTrading.DataSource.RowCount; iCounter++)
                        {

                            iWeightage += Convert.ToInt32(grdBasketTrading.DataSource.GetData()[iCounter][5]);
                            if (txtSymbol.Text == grdBasketTrading.DataSource.GetData()[iCounter][2])
                            {
                                bIsScripExists = true;
                            }

                            if (cboMarketSegment.Text != grdBasketTrading.DataSource.GetData()[iCounter][0])
                            {
                                bIsMarketSegment = true;
                            }
                        }
                    }
                    if (action.Equals("Modify"))
                    {
                        for (int iCounter = 1; iCounter <= grdBasketTrading.DataSource.RowCount; iCounter++)
                        {
                            if (iCounter != Convert.ToInt32(grdBasketTrading.DataSource.GetSelectedItemIndexes()[0]))
                            {
                                iWeightage += Convert.ToInt32(grdBasketTrading.DataSource.GetData()[iCounter][3]);
                            }
                        }
                    }

                    // The checks run in this order, so an over-weight entry is reported before a
                    // segment clash or a duplicate.
                    if (iWeightage > 100)
                    {
                        CommonUtility.ShowMessage("Total weightage should not be more than 100");
                        txtWeightage.Focus();
                        return;
                    }

                    if (bIsMarketSegment)
                    {
                        CommonUtility.ShowMessage("User can enter basket for only one exchange at time.");
                        return;
                    }

                    if (bIsScripExists)
                    {
                        CommonUtility.ShowMessage(txtSymbol.Text + " already exists.");
                        return;
                    }
                    
                }
            }

            switch (((Button)sender).Text.Replace("&", ""))
            {
                case "Load Basket":
                    LoadData();
                    break;
                case "Save Basket":
                    OpenSaveDialog(string.Empty);
                    break;
                case "Add":
                    // Moves focus on to the next control before the scrip is appended.
                    this.Select(true, true);
                    this.AddScrip();
                    break;
                case "Modify":
                    this.Select(true, true);
                    grdBasketTrading.SelectRow(0);
                    break;
                case "Remove":
                case "Remove All":
                    break;
            }
        }



      

        /// <summary>
        /// Appends one row built from the entry controls to mapkeys and resends the whole array to
        /// the grid view. Column 0 takes the segment combo's SelectedValue, while the instrument
        /// name, scrip name and expiry columns all take the symbol text.
        /// </summary>
        public void AddScrip()
        {
            try
            {
                // the scrip goes after those already in the basket
                int iRowCnt = mapkeys == null ? 0 : mapkeys.Length;
                // Array.Resize copies the existing rows into a new array one longer, or makes a
                // one-element array when mapkeys is null.
                Array.Resize(ref mapkeys, iRowCnt + 1);

                string[] strCols = new string[7];
                strCols[0] = cboMarketSegment.SelectedValue.ToString();
                strCols[1] = txtSymbol.Text;
                strCols[2] = txtCode.Text;
                strCols[3] = txtSymbol.Text;
                strCols[4] = txtSymbol.Text;
                strCols[5] = txtWtg.Text;
                strCols[6] = cboBuySell.Text;
                mapkeys[iRowCnt] = strCols;
                iRowCnt = iRowCnt + 1;
                

                if (mapkeys != null && mapkeys.Length > 0)
                {
                    _basketTradeGridView.AddScrips(mapkeys);
                }
                _basketTradeGridView.SetBasketValue("SCRIPLIST", mapkeys);
            }

            catch
            {
                // Any failure, such as a null SelectedValue, is rethrown with the same "Not a
                // Valid file" text ReadFromTextFile uses.
                throw new Exception(" Not a Valid file");
            }
     
           
        }

        #endregion
        
		#endregion
	}
}
