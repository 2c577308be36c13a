/*
 * Runs a form for grabbing odd-lot orders on BSE from two live depth grids, one for best buys and
 * one for best sells. Leaving the scrip code or scrip id box looks the scrip up, fills the
 * descriptive boxes and subscribes the market picture and both grid views to it. Each grid view
 * raises an update event; the form marshals it to the UI thread and recomputes that side's order
 * count, total quantity and average price. Grab Buy or Grab Sell turns each selected row of its
 * grid into a separate order sent through the trade controller, tagged with the Pro/Cli choice and
 * client. The views are created after the designer controls and closed when the form closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Represents Odd Lot Form
    /// </summary>
    public class OddLot : BaseForm, IWorkspace, ICustomize
    {
        #region Private Fields

        /// <summary>
        /// Set up in InitialiseView and fed a scrip by txtBox_Leave, which calls AddScrip on it
        /// with the looked-up token and names.
        /// </summary>
        private MarketPictureView _marketPictureView;
        /// <summary>
        /// Data source of grdBuyInfo; RefreshControls reads it for the buy totals and PlaceOrder
        /// reads its selected rows for buy orders.
        /// </summary>
        private VirtualGridDataView _grabBuy;
        /// <summary>
        /// Data source of grdSellInfo, used the same way as _grabBuy for the sell side.
        /// </summary>
        private VirtualGridDataView _grabSell;

        /// <summary>
        /// Matches RefreshControls so the update handlers can pass it to Invoke when they run off
        /// the UI thread.
        /// </summary>
        private delegate void RefreshControl(object sender);

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the OddLot class
        /// </summary>
        public OddLot()
        {
            InitializeComponent();
            // The order matters: InitialiseView needs the grids from InitializeComponent,
            // CreateContextMenu needs ctxtOddLot, and the handlers are attached last so none can
            // fire while _grabBuy or _grabSell is still null.
            InitialiseView();
            CreateContextMenu();
            RegisteringControlEvents();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Method called when the form is loaded
        /// </summary>        
        /// <param name="sender">The sender object</param>
        /// <param name="e">The EventArgs of the form</param>
        private void OddLot_Load(object sender, EventArgs e)
        {
            // The SelectedIndexChanged handler is already attached by the constructor, so binding
            // this list can run it and set the client box from the first entry.
            cboProCli.DataSource = ListService.GetListValue("PROCLI");
            // The title bar toggle in menuItem_Click starts from this style; because it is not
            // None, the first toggle hides the title bar.
            FormBorderStyle = FormBorderStyle.Fixed3D;
        }

        /// <summary>
        /// Method called when the grab buy or grab sell is called 
        /// </summary>        
        /// <param name="sender">The sender object</param>
        /// <param name="e">The EventArgs of the form</param>
        private void Button_Click(object sender, EventArgs e)
        {
            // Ampersands are stripped so the mnemonic captions match: "Grab &Buy" becomes "Grab
            // Buy". Changing a button's Text therefore changes which case it hits.
            switch (((Button)sender).Text.Replace("&",""))
            {
                case "Grab Buy":
                    PlaceOrder(true, _grabBuy);
                    break;
                case "Grab Sell":
                    PlaceOrder(false, _grabSell);
                    break;
                case "Buy Sort":
                case "Sell Sort":
                    break;
            }

        }

        /// <summary>
        /// Method called when the select all is clicked
        /// </summary>        
        /// <param name="sender">The sender object</param>
        /// <param name="e">The EventArgs of the form</param>
        private void SelectAll_Click(object sender, EventArgs e)
        {
            // Only btnSelectAll toggles the buy grid; every other sender, here btnSSelectAll,
            // toggles the sell grid. Each click flips the flag, so a second click undoes the
            // first.
            if (((Button)sender).Name.Equals("btnSelectAll"))
            {
                _grabBuy.CanSelectFullGrid = !_grabBuy.CanSelectFullGrid;
                _grabBuy.RefreshGrid();
            }
            else
            {
                _grabSell.CanSelectFullGrid = !_grabSell.CanSelectFullGrid;
                _grabSell.RefreshGrid();
            }
        }

        /// <summary>
        /// Method called when there is a change in client
        /// </summary>        
        /// <param name="sender">The sender object</param>
        /// <param name="e">The EventArgs of the form</param>
        private void txtClient_Leave(object sender, EventArgs e)
        {
            // Runs on every Leave, so whatever was typed is replaced by the value this call
            // returns.
            this.txtClient.Text = CommonServiceUtility.ShowClientMap(null);
        }

        /// <summary>
        /// Method called when there is a change in grab buy datatable
        /// </summary>        
        /// <param name="sender">The sender object</param>
        /// <param name="e">The EventArgs of the form</param>
        private void grabBuy_onLastUpDatedTime(object sender, LastUpdatedTimeEventArgs e)
        {
            // The view can raise its update from another thread, and Invoke runs RefreshControls
            // synchronously on the UI thread, so the raising thread waits until the text boxes are
            // written.
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshControl(RefreshControls), new object[] { sender });
            }
            else
            {
                RefreshControls(sender);
            }
        }

        /// <summary>
        /// Method called when there is a change in grab sell datatable
        /// </summary>        
        /// <param name="sender">The sender object</param>
        /// <param name="e">The EventArgs of the form</param>
        private void grabSell_onLastUpDatedTime(object sender, LastUpdatedTimeEventArgs e)
        {
            // Same marshalling as the buy handler; RefreshControls tells the two sides apart by
            // the sender's Name.
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshControl(RefreshControls), new object[] { sender });
            }
            else
            {
                RefreshControls(sender);
            }
        }

        /// <summary>
        /// Method called when the combo box selected index is changed
        /// </summary>        
        /// <param name="sender">The sender object</param>
        /// <param name="e">The EventArgs of the form</param>
        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The check ignores case, and any text other than PRO or CLI leaves the client box as
            // it was. PRO also clears it, so no stale client survives a switch back.
            if (cboProCli.Text.ToUpper().Equals("PRO"))
            {
                txtClient.Clear();
                txtClient.Enabled = false;
            }
            else if (cboProCli.Text.ToUpper().Equals("CLI"))
            {
                txtClient.Enabled = true;
            }
        }

        /// <summary>
        /// Method called when there is a change in textbox
        /// </summary>        
        /// <param name="sender">The sender object</param>
        /// <param name="e">The EventArgs of the form</param>
        private void txtBox_Leave(object sender, EventArgs e)
        {
            // Only one of token and scripId is filled, by whichever box lost focus; the other goes
            // to the lookup empty.
            string token = "";
            string scripId = "";

            // Any other sender reaches the lookup with both keys empty.
            if (sender.Equals(txtScripCode))
            {
                if (string.IsNullOrEmpty(txtScripCode.Text))
                {
                    return;
                }
                token = txtScripCode.Text;
            }
            else if (sender.Equals(txtScripId))
            {
                if (string.IsNullOrEmpty(txtScripId.Text))
                {
                    return;
                }
                scripId = txtScripId.Text;
            }          

            // A null result means no match; the boxes and the subscribed views then stay as they
            // were.
            ExternalFields resultmessage = LookUpService.GetLookUpValue("BSE", token, scripId, "", true);
            if (resultmessage == null)
            {
                MessageBox.Show("Invalid Token", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Both key boxes are overwritten from the result, so typing a scrip id also fills the
            // matching code and the other way round.
            txtScripCode.Text = (String)resultmessage.GetFieldValue("TOKEN");
            txtScripId.Text = (String)resultmessage.GetFieldValue("SHORTNAME");
            txtScripName.Text = (String)resultmessage.GetFieldValue("COMPANYNAME");
            txtGroup.Text = (String)resultmessage.GetFieldValue("SERIES");

            // The market picture and both depth views get the same scrip; the two grid calls
            // differ only in the last flag, true for the buy view and false for the sell view.
            _marketPictureView.AddScrip("BSE", (String)resultmessage.GetFieldValue("TOKEN"), (String)resultmessage.GetFieldValue("TOKEN"),(String)resultmessage.GetFieldValue("SHORTNAME"), (String)resultmessage.GetFieldValue("COMPANYNAME"));
            _grabBuy.AddScripMarketDepth("BSE", (String)resultmessage.GetFieldValue("TOKEN"), (String)resultmessage.GetFieldValue("TOKEN"), (String)resultmessage.GetFieldValue("SHORTNAME"), (String)resultmessage.GetFieldValue("COMPANYNAME"), true);
            _grabSell.AddScripMarketDepth("BSE", (String)resultmessage.GetFieldValue("TOKEN"), (String)resultmessage.GetFieldValue("TOKEN"), (String)resultmessage.GetFieldValue("SHORTNAME"), (String)resultmessage.GetFieldValue("COMPANYNAME"), false);
        }

        /// <summary>
        /// Method called when there is a toggle of the context menu or a call for customisation
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The EventArgs of the form</param>
        private void menuItem_Click(object sender, EventArgs e)
        {
            // A ToolStripMenuItem's ToString returns its Text, so the cases match the captions
            // given in CreateContextMenu.
            switch (sender.ToString())
            {
                case "TitleBar":
					
                    // Toggles between None and Sizable; starting from Fixed3D set on load, the
                    // sequence is Fixed3D, None, Sizable, None.
                    if (FormBorderStyle == FormBorderStyle.None)
                    {
                        FormBorderStyle = FormBorderStyle.Sizable;
                    }
                    else
                    {
                        FormBorderStyle = FormBorderStyle.None;
                    }
					
                    break;

			}
		}

        #endregion

        #region IWorkspace Members

        /// <summary>
        /// Implemets SaveWorkspaceDetails Method of interface IWorkspace
        /// </summary>
        /// <returns>Worskpace table</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Implemets LoadWorkspaceDetails Method of interface IWorkspace
        /// </summary>
        /// <param name="wspTable">Inputs Workspace Table</param>
        /// <param name="mainFormInstance">Inputs main form instance</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region ICustomize Members

        /// <summary>
        /// Method called when ICustomize OnCustomize event is fired 
        /// </summary>
        /// <param name="customizeDO">The CustomizeDO instance</param>
        public void Customize(CustomizeDO customizeDO)
        {
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Mehtod to initialise the view for the screen
        /// </summary>
        private  void InitialiseView()
        {
            //To Initialize Grab Sell View
            _grabSell = new VirtualGridDataView(grdSellInfo, null, "MP", "BESTSELL", true);
            // The sell side is drawn red on white with headers, grid lines and column moving
            // turned off; the buy side below uses the same settings in blue.
            _grabSell.BackGroundColor = Color.White;
            _grabSell.ForeGroundColor = Color.Red;
            _grabSell.DefaultGridBorderStyle = GridBorderStyle.None;
            _grabSell.CanShowRowHeader = false;
            _grabSell.CanShowColumnHeader = false;
            _grabSell.ShowGrid = false;
            _grabSell.CanMoveColumn = false;
            // RefreshControls branches on the view's Name, which must read BESTSELL, the string
            // passed to this view's constructor.
            _grabSell.onLastUpDatedTime +=new LastUpdatedTime(grabSell_onLastUpDatedTime);
            // The grid gets its rows from the view once it is its DataSource.
            this.grdSellInfo.DataSource = _grabSell;

            //To Initialize Grab Buy View
            _grabBuy = new VirtualGridDataView(grdBuyInfo, null, "MP", "BESTBUY", true);
            // For this view the Name checked in RefreshControls is BESTBUY.
            _grabBuy.onLastUpDatedTime += new LastUpdatedTime(grabBuy_onLastUpDatedTime);
            _grabBuy.BackGroundColor = Color.White;
            _grabBuy.ForeGroundColor = Color.Blue;
            _grabBuy.DefaultGridBorderStyle = GridBorderStyle.None;
            _grabBuy.CanShowRowHeader = false;
            _grabBuy.CanShowColumnHeader = false;
            _grabBuy.ShowGrid = false;
            _grabBuy.CanMoveColumn = false;
            this.grdBuyInfo.DataSource = _grabBuy;

            // Shares the "GrabOddLot" key with the layout applied next.
            _marketPictureView = new MarketPictureView("GrabOddLot",this);
            applyLayout("GrabOddLot");
        }

        /// <summary>
        /// Method to add event handler
        /// </summary>
        private void RegisteringControlEvents()
        {
            // All four buttons share Button_Click, which dispatches on the caption.
            this.btnGrabBuy.Click += new EventHandler(Button_Click);
            this.btnGrabSell.Click += new EventHandler(Button_Click);
            this.btnBuySort.Click += new EventHandler(Button_Click);
            this.btnSellSort.Click += new EventHandler(Button_Click); 
         
            // Limits the scrip code box to the keys the shared numeric handler allows.
            this.txtScripCode.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            this.cboProCli.SelectedIndexChanged += new EventHandler(cboProCli_SelectedIndexChanged);            
            this.txtClient.Leave += new EventHandler(txtClient_Leave);

            // Both scrip boxes share txtBox_Leave, which decides by sender which one is the lookup
            // key.
            this.txtScripCode.Leave += new EventHandler(txtBox_Leave);
            this.txtScripId.Leave += new EventHandler(txtBox_Leave);

            this.btnSelectAll.Click += new EventHandler(SelectAll_Click);
            this.btnSSelectAll.Click += new EventHandler(SelectAll_Click);

            // Both views are closed before the form goes away; the anonymous handler cannot be
            // detached later.
            this.FormClosing += delegate { _grabBuy.CloseView(); _grabSell.CloseView();} ;
            // Ticks the title bar item when a title bar is showing. The lookup by "mnuTitleBar"
            // depends on the name set in CreateContextMenu; the cast throws if that item is
            // missing.
            this.ctxtOddLot.Opening += delegate { ((ToolStripMenuItem)this.ctxtOddLot.Items["mnuTitleBar"]).Checked = FormBorderStyle != FormBorderStyle.None; };
        }
        /// <summary>
        /// Method to refresh the controls
        /// </summary>
        /// <param name="sender">The sender object</param>
        private void RefreshControls(object sender)
        {
            // Totals start at zero on each call and are rebuilt from the view's full data, not
            // adjusted by the change.
            double bQty = 0;
            double bAvgPrice = 0;
            double sAvgPrice = 0;
            double sQty = 0;
            // The cast throws if the sender is not a VirtualGridDataView; a Name matching neither
            // string updates nothing.
            if (((VirtualGridDataView)sender).Name == "BESTSELL")
            {
                string[][] data = ((VirtualGridDataView)sender).GetData();
                if (data != null)
                {
                    // Row 0 is left out of the sums, and the average divides by data.Length - 1 to
                    // match.
                    for (int i = 1; i < data.Length; i++)
                    {
                        // The price column is summed here and divided by the row count below. For
                        // rows priced 10 and 12, the box shows 11.
                        sAvgPrice += Convert.ToDouble(data[i][3]);
                        sQty += Convert.ToDouble(data[i][4]);
                    }
                    // With only row 0 present, or no rows at all, the sum stays 0 and the box
                    // shows 0.
                    txtSAvgPrice.Text = (data.Length > 1 ? sAvgPrice / (data.Length - 1) : sAvgPrice).ToString();
                    txtTotSSell.Text = sQty.ToString();
                    // The order count comes from the view's RowCount, not from the rows summed
                    // above.
                    txtTotSOrders.Text = _grabSell.RowCount.ToString();
                }
            }

            // A separate if rather than else-if; a single Name matches at most one branch, so only
            // one side updates per event.
            if (((VirtualGridDataView)sender).Name == "BESTBUY")
            {
                string[][] data = ((VirtualGridDataView)sender).GetData();
                if (data != null)
                {
                    for (int i = 1; i < data.Length; i++)
                    {
                        // Buy rows hold quantity in column 1 and price in column 2; quantities 100
                        // and 50 give a total of 150.
                        bQty += Convert.ToDouble(data[i][1]);
                        bAvgPrice += Convert.ToDouble(data[i][2]);
                    }
                    // Buy prices 20 and 22 over rows 1 and 2 give 42 / 2 = 21.
                    txtBAvgPrice.Text = (data.Length > 1 ? bAvgPrice / (data.Length - 1) : bAvgPrice).ToString();
                    txtTotbQty.Text = bQty.ToString();
                    // Read from _grabBuy directly, like the sell branch reads _grabSell.
                    txtTotBOrders.Text = _grabBuy.RowCount.ToString();
                }
            }
        }

        /// <summary>
        /// Method to place order 
        /// </summary>
        /// <param name="isBuy">specifies whether buy or sell</param>
        /// <param name="view">The VirtualGrid view</param>
        private void PlaceOrder(bool isBuy, VirtualGridDataView view)
        {
            TradingObject tradingObject;
            ArrayList selectedItem;

            // Returns the selected row indexes of this view; for a full-grid selection this is
            // whatever the view reports.
            selectedItem = view.GetSelectedItemIndexes();
            // An empty selection shows the side's message and sends no order.
            if (selectedItem != null && selectedItem.Count == 0)
            {
                if (isBuy)
                {
                    CommonUtility.ShowMessage(" No Buy Orders are selected to Grab","", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                CommonUtility.ShowMessage(" No Sell Orders are selected to Grab","", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Orders go one per selected row in the order the indexes are returned.
            foreach (Object index in selectedItem)
            {
                // The indexes are boxed ints; a non-int entry would throw here.
                int count = (int)index;
                // Each row grabbed goes as a new equity order, the action and order type its
                // request names.
                if (isBuy)
                {
                    // Buy and sell orders differ in the BuyOrSellType passed and the "B" or "S"
                    // set under 616.
                    tradingObject = new TradingObject(CommandContextSender.Null, EltaDor.Utility.Enums.Action.ADDORDER, BuyOrSellType.Null, TradeOrderType.EQUITYORDER, null);
                    tradingObject.SetValue(616, "B");
                }
                else
                {
                    tradingObject = new TradingObject(CommandContextSender.Null, EltaDor.Utility.Enums.Action.ADDORDER, BuyOrSellType.Sell, TradeOrderType.EQUITYORDER, null);
                    tradingObject.SetValue(616, "S");
                }             
                
                // Exchange and scrip id are the same for every row; the id is whatever txtScripId
                // holds at click time.
                tradingObject.SetValue(164, ExchangeList.BSE);
                tradingObject.SetValue(662, txtScripId.Text);

                // Only an exact, upper-case "CLI" adds the client fields; any other text sends
                // neither of them.
                if (cboProCli.Text.Equals("CLI"))
                {
                    tradingObject.SetValue(172, "CLI");
                    tradingObject.SetValue(174, txtClient.Text.Trim());
                }
                if (isBuy)
                {
                    // The indexes are one-based against GetCellValue's rows: index 3 reads row 2.
                    // The value under 170 comes from the column RefreshControls averages as price,
                    // and the one under 169 from the column it totals as quantity.
                    tradingObject.SetValue(170, view.GetCellValue(count - 1, 2));
                    tradingObject.SetValue(169, view.GetCellValue(count - 1, 1));
                }
                else
                {
                    // Sell rows keep price in column 3 and quantity in column 4, the depth's sell
                    // side after the buy side. Keep this in step with the BESTSELL reads in
                    // RefreshControls.
                    tradingObject.SetValue(170, view.GetCellValue(count - 1, 3));
                    tradingObject.SetValue(169, view.GetCellValue(count - 1, 4));
                }
                // Set on every order after the side-specific values.
                tradingObject.SetValue(620, "CASH");
                // Each row is placed as its own call, with this form passed as the second
                // argument.
                EltaDorApplication.TradeController.PlaceOrder(tradingObject, this);
            }
        }

        /// <summary>
        /// Method to create the context menu
        /// </summary>
        private void CreateContextMenu()
        {
            ToolStripMenuItem toolMenu;

            // Title Bar Toggle
            toolMenu = new ToolStripMenuItem("TitleBar");
            // The Opening handler in RegisteringControlEvents finds this item by this name.
            toolMenu.Name = "mnuTitleBar";
            // Both menu items share menuItem_Click, which decides by caption.
            toolMenu.Click += new EventHandler(this.menuItem_Click);
            ctxtOddLot.Items.Add(toolMenu);

            // Separates the title bar toggle from Customize.
            ToolStripSeparator sep = new ToolStripSeparator();
            ctxtOddLot.Items.Add(sep);

            // Customize
            toolMenu = new ToolStripMenuItem("Customize");
            // menuItem_Click has no case for this caption, so a click on it changes nothing in
            // this form.
            toolMenu.Name = "mnuCustomize";
            toolMenu.Click += new EventHandler(this.menuItem_Click);
            ctxtOddLot.Items.Add(toolMenu);

        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the tooltip and context menu created with it in InitializeComponent, so disposing
        /// it disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTipGrabOddLot;
        private System.Windows.Forms.ContextMenuStrip ctxtOddLot;
        private System.Windows.Forms.Label lblTotalSellQuantity;
        private System.Windows.Forms.Label lblUpdatedTime;
        private EltaDor.CustomControls.VirtualGrid grdSellInfo;
        private EltaDor.CustomControls.VirtualGrid grdBuyInfo;
        private System.Windows.Forms.Label lbSell;
        private System.Windows.Forms.Label lbBuy;
        private System.Windows.Forms.Label lbAvgSPrice;
        private System.Windows.Forms.Label lbTotSell;
        private System.Windows.Forms.Label lbSTotOrders;
        private System.Windows.Forms.Label lbAvgPrice;
        private System.Windows.Forms.Label lbTotalQty;
        private System.Windows.Forms.Label lbTotalOrders;
        private System.Windows.Forms.Label lbSettlor;
        private System.Windows.Forms.Label lbClient;
        private System.Windows.Forms.Label lbSubBroker;
        private System.Windows.Forms.TextBox txtSettlor;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.TextBox txtSubBroker;
        private System.Windows.Forms.Label lbProCli;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Button btnGrabSell;
        private System.Windows.Forms.Button btnSSelectAll;
        private System.Windows.Forms.Button btnSellSort;
        private System.Windows.Forms.Button btnGrabBuy;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnBuySort;
        private System.Windows.Forms.TextBox txtSAvgPrice;
        private System.Windows.Forms.TextBox txtTotSSell;
        private System.Windows.Forms.TextBox txtTotSOrders;
        private System.Windows.Forms.TextBox txtBAvgPrice;
        private System.Windows.Forms.TextBox txtTotbQty;
        private System.Windows.Forms.TextBox txtTotBOrders;
        private System.Windows.Forms.Label lbUpperLmtQty;
        private System.Windows.Forms.Label lbGroup;
        private System.Windows.Forms.Label lbScripName;
        private System.Windows.Forms.GroupBox grpSortBy;
        private System.Windows.Forms.RadioButton rdbQty;
        private System.Windows.Forms.RadioButton rdbPrice;
        private System.Windows.Forms.TextBox txtUpperLmtQty;
        private System.Windows.Forms.TextBox txtGroup;
        private System.Windows.Forms.TextBox txtScripName;
        private System.Windows.Forms.Label lbScripId;
        private System.Windows.Forms.Label lbScripCode;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox txtScripId;
        private System.Windows.Forms.TextBox txtScripCode;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container; finalizer calls skip it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes the controls after the container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle6 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle7 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.toolTipGrabOddLot = new System.Windows.Forms.ToolTip(this.components);
            this.ctxtOddLot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblTotalSellQuantity = new System.Windows.Forms.Label();
            this.lblUpdatedTime = new System.Windows.Forms.Label();
            this.grdSellInfo = new EltaDor.CustomControls.VirtualGrid();
            this.grdBuyInfo = new EltaDor.CustomControls.VirtualGrid();
            this.lbSell = new System.Windows.Forms.Label();
            this.lbBuy = new System.Windows.Forms.Label();
            this.lbAvgSPrice = new System.Windows.Forms.Label();
            this.lbTotSell = new System.Windows.Forms.Label();
            this.lbSTotOrders = new System.Windows.Forms.Label();
            this.lbAvgPrice = new System.Windows.Forms.Label();
            this.lbTotalQty = new System.Windows.Forms.Label();
            this.lbTotalOrders = new System.Windows.Forms.Label();
            this.lbSettlor = new System.Windows.Forms.Label();
            this.lbClient = new System.Windows.Forms.Label();
            this.lbSubBroker = new System.Windows.Forms.Label();
            this.txtSettlor = new System.Windows.Forms.TextBox();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.txtSubBroker = new System.Windows.Forms.TextBox();
            this.lbProCli = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.btnGrabSell = new System.Windows.Forms.Button();
            this.btnSSelectAll = new System.Windows.Forms.Button();
            this.btnSellSort = new System.Windows.Forms.Button();
            this.btnGrabBuy = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnBuySort = new System.Windows.Forms.Button();
            this.txtSAvgPrice = new System.Windows.Forms.TextBox();
            this.txtTotSSell = new System.Windows.Forms.TextBox();
            this.txtTotSOrders = new System.Windows.Forms.TextBox();
            this.txtBAvgPrice = new System.Windows.Forms.TextBox();
            this.txtTotbQty = new System.Windows.Forms.TextBox();
            this.txtTotBOrders = new System.Windows.Forms.TextBox();
            this.lbUpperLmtQty = new System.Windows.Forms.Label();
            this.lbGroup = new System.Windows.Forms.Label();
            this.lbScripName = new System.Windows.Forms.Label();
            this.grpSortBy = new System.Windows.Forms.GroupBox();
            this.rdbQty = new System.Windows.Forms.RadioButton();
            this.rdbPrice = new System.Windows.Forms.RadioButton();
            this.txtUpperLmtQty = new System.Windows.Forms.TextBox();
            this.txtGroup = new System.Windows.Forms.TextBox();
            this.txtScripName = new System.Windows.Forms.TextBox();
            this.lbScripId = new System.Windows.Forms.Label();
            this.lbScripCode = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtScripId = new System.Windows.Forms.TextBox();
            this.txtScripCode = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdSellInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuyInfo)).BeginInit();
            this.grpSortBy.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxtOddLot
            // 
            this.ctxtOddLot.Name = "ctxtOddLot";
            this.ctxtOddLot.Size = new System.Drawing.Size(61, 4);
            // 
            // lblTotalSellQuantity
            // 
            this.lblTotalSellQuantity.AutoSize = true;
            this.lblTotalSellQuantity.Location = new System.Drawing.Point(386, 124);
            this.lblTotalSellQuantity.Name = "lblTotalSellQuantity";
            this.lblTotalSellQuantity.Size = new System.Drawing.Size(0, 13);
            this.lblTotalSellQuantity.TabIndex = 152;
            // 
            // lblUpdatedTime
            // 
            this.lblUpdatedTime.AutoSize = true;
            this.lblUpdatedTime.Location = new System.Drawing.Point(174, 124);
            this.lblUpdatedTime.Name = "lblUpdatedTime";
            this.lblUpdatedTime.Size = new System.Drawing.Size(0, 13);
            this.lblUpdatedTime.TabIndex = 151;
            // 
            // grdSellInfo
            // 
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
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
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.grdSellInfo.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdSellInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdSellInfo.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdSellInfo.DataSource = null;
            this.grdSellInfo.DefaultGridBorderStyle = (Syncfusion.Windows.Forms.Grid.GridBorderStyle)6;
            this.grdSellInfo.Location = new System.Drawing.Point(228, 84);
            this.grdSellInfo.Name = "grdSellInfo";
            this.grdSellInfo.ReadOnly = true;
            this.grdSellInfo.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdSellInfo.Size = new System.Drawing.Size(213, 92);
            this.grdSellInfo.SmartSizeBox = false;
            this.grdSellInfo.TabIndex = 150;
            this.grdSellInfo.VirtualGridBorderStyle = (Syncfusion.Windows.Forms.Grid.GridBorderStyle)6;
            // 
            // grdBuyInfo
            // 
            gridBaseStyle5.Name = "Row Header";
            gridBaseStyle5.StyleInfo.BaseStyle = "Header";
            gridBaseStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle6.Name = "Column Header";
            gridBaseStyle6.StyleInfo.BaseStyle = "Header";
            gridBaseStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle7.Name = "Standard";
            gridBaseStyle7.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle8.Name = "Header";
            gridBaseStyle8.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle8.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle8.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle8.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle8.StyleInfo.CellType = "Header";
            gridBaseStyle8.StyleInfo.Font.Bold = true;
            gridBaseStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle8.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.grdBuyInfo.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle5,
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8});
            this.grdBuyInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdBuyInfo.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdBuyInfo.DataSource = null;
            this.grdBuyInfo.DefaultGridBorderStyle = (Syncfusion.Windows.Forms.Grid.GridBorderStyle)6;
            this.grdBuyInfo.Location = new System.Drawing.Point(9, 84);
            this.grdBuyInfo.Name = "grdBuyInfo";
            this.grdBuyInfo.ReadOnly = true;
            this.grdBuyInfo.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdBuyInfo.Size = new System.Drawing.Size(213, 92);
            this.grdBuyInfo.SmartSizeBox = false;
            this.grdBuyInfo.TabIndex = 149;
            this.grdBuyInfo.VirtualGridBorderStyle = (Syncfusion.Windows.Forms.Grid.GridBorderStyle)6;
            // 
            // lbSell
            // 
            this.lbSell.AutoSize = true;
            this.lbSell.Location = new System.Drawing.Point(322, 69);
            this.lbSell.Name = "lbSell";
            this.lbSell.Size = new System.Drawing.Size(24, 13);
            this.lbSell.TabIndex = 148;
            this.lbSell.Text = "Sell";
            // 
            // lbBuy
            // 
            this.lbBuy.AutoSize = true;
            this.lbBuy.Location = new System.Drawing.Point(104, 68);
            this.lbBuy.Name = "lbBuy";
            this.lbBuy.Size = new System.Drawing.Size(25, 13);
            this.lbBuy.TabIndex = 147;
            this.lbBuy.Text = "Buy";
            // 
            // lbAvgSPrice
            // 
            this.lbAvgSPrice.AutoSize = true;
            this.lbAvgSPrice.Location = new System.Drawing.Point(374, 180);
            this.lbAvgSPrice.Name = "lbAvgSPrice";
            this.lbAvgSPrice.Size = new System.Drawing.Size(56, 13);
            this.lbAvgSPrice.TabIndex = 136;
            this.lbAvgSPrice.Text = "Avg. Price";
            // 
            // lbTotSell
            // 
            this.lbTotSell.AutoSize = true;
            this.lbTotSell.Location = new System.Drawing.Point(306, 179);
            this.lbTotSell.Name = "lbTotSell";
            this.lbTotSell.Size = new System.Drawing.Size(50, 13);
            this.lbTotSell.TabIndex = 133;
            this.lbTotSell.Text = "Total Qty";
            // 
            // lbSTotOrders
            // 
            this.lbSTotOrders.AutoSize = true;
            this.lbSTotOrders.Location = new System.Drawing.Point(227, 179);
            this.lbSTotOrders.Name = "lbSTotOrders";
            this.lbSTotOrders.Size = new System.Drawing.Size(65, 13);
            this.lbSTotOrders.TabIndex = 130;
            this.lbSTotOrders.Text = "Total Orders";
            // 
            // lbAvgPrice
            // 
            this.lbAvgPrice.AutoSize = true;
            this.lbAvgPrice.Location = new System.Drawing.Point(156, 179);
            this.lbAvgPrice.Name = "lbAvgPrice";
            this.lbAvgPrice.Size = new System.Drawing.Size(56, 13);
            this.lbAvgPrice.TabIndex = 127;
            this.lbAvgPrice.Text = "Avg. Price";
            // 
            // lbTotalQty
            // 
            this.lbTotalQty.AutoSize = true;
            this.lbTotalQty.Location = new System.Drawing.Point(87, 179);
            this.lbTotalQty.Name = "lbTotalQty";
            this.lbTotalQty.Size = new System.Drawing.Size(50, 13);
            this.lbTotalQty.TabIndex = 124;
            this.lbTotalQty.Text = "Total Qty";
            // 
            // lbTotalOrders
            // 
            this.lbTotalOrders.AutoSize = true;
            this.lbTotalOrders.Location = new System.Drawing.Point(9, 179);
            this.lbTotalOrders.Name = "lbTotalOrders";
            this.lbTotalOrders.Size = new System.Drawing.Size(65, 13);
            this.lbTotalOrders.TabIndex = 121;
            this.lbTotalOrders.Text = "Total Orders";
            // 
            // lbSettlor
            // 
            this.lbSettlor.AutoSize = true;
            this.lbSettlor.Location = new System.Drawing.Point(269, 254);
            this.lbSettlor.Name = "lbSettlor";
            this.lbSettlor.Size = new System.Drawing.Size(37, 13);
            this.lbSettlor.TabIndex = 145;
            this.lbSettlor.Text = "Settlor";
            // 
            // lbClient
            // 
            this.lbClient.AutoSize = true;
            this.lbClient.Location = new System.Drawing.Point(176, 254);
            this.lbClient.Name = "lbClient";
            this.lbClient.Size = new System.Drawing.Size(33, 13);
            this.lbClient.TabIndex = 143;
            this.lbClient.Text = "&Client";
            // 
            // lbSubBroker
            // 
            this.lbSubBroker.AutoSize = true;
            this.lbSubBroker.Location = new System.Drawing.Point(107, 254);
            this.lbSubBroker.Name = "lbSubBroker";
            this.lbSubBroker.Size = new System.Drawing.Size(57, 13);
            this.lbSubBroker.TabIndex = 141;
            this.lbSubBroker.Text = "SubBroker";
            // 
            // txtSettlor
            // 
            this.txtSettlor.Enabled = false;
            this.txtSettlor.Location = new System.Drawing.Point(267, 271);
            this.txtSettlor.Name = "txtSettlor";
            this.txtSettlor.Size = new System.Drawing.Size(89, 20);
            this.txtSettlor.TabIndex = 146;
            // 
            // txtClient
            // 
            this.txtClient.Enabled = false;
            this.txtClient.Location = new System.Drawing.Point(176, 271);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(89, 20);
            this.txtClient.TabIndex = 144;
            // 
            // txtSubBroker
            // 
            this.txtSubBroker.Enabled = false;
            this.txtSubBroker.Location = new System.Drawing.Point(111, 271);
            this.txtSubBroker.Name = "txtSubBroker";
            this.txtSubBroker.Size = new System.Drawing.Size(62, 20);
            this.txtSubBroker.TabIndex = 142;
            // 
            // lbProCli
            // 
            this.lbProCli.AutoSize = true;
            this.lbProCli.Location = new System.Drawing.Point(12, 254);
            this.lbProCli.Name = "lbProCli";
            this.lbProCli.Size = new System.Drawing.Size(39, 13);
            this.lbProCli.TabIndex = 139;
            this.lbProCli.Text = "Pro/Cli";
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(14, 270);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(94, 21);
            this.cboProCli.TabIndex = 140;
            // 
            // btnGrabSell
            // 
            this.btnGrabSell.Location = new System.Drawing.Point(370, 221);
            this.btnGrabSell.Name = "btnGrabSell";
            this.btnGrabSell.Size = new System.Drawing.Size(65, 22);
            this.btnGrabSell.TabIndex = 138;
            this.btnGrabSell.Text = "Grab &Sell";
            this.btnGrabSell.UseVisualStyleBackColor = true;
            // 
            // btnSSelectAll
            // 
            this.btnSSelectAll.Location = new System.Drawing.Point(299, 221);
            this.btnSSelectAll.Name = "btnSSelectAll";
            this.btnSSelectAll.Size = new System.Drawing.Size(65, 22);
            this.btnSSelectAll.TabIndex = 135;
            this.btnSSelectAll.Text = "Select Al&l";
            this.btnSSelectAll.UseVisualStyleBackColor = true;
            // 
            // btnSellSort
            // 
            this.btnSellSort.Location = new System.Drawing.Point(227, 221);
            this.btnSellSort.Name = "btnSellSort";
            this.btnSellSort.Size = new System.Drawing.Size(65, 22);
            this.btnSellSort.TabIndex = 132;
            this.btnSellSort.Text = "Sell Sor&t";
            this.btnSellSort.UseVisualStyleBackColor = true;
            // 
            // btnGrabBuy
            // 
            this.btnGrabBuy.Location = new System.Drawing.Point(152, 221);
            this.btnGrabBuy.Name = "btnGrabBuy";
            this.btnGrabBuy.Size = new System.Drawing.Size(65, 22);
            this.btnGrabBuy.TabIndex = 129;
            this.btnGrabBuy.Text = "Grab &Buy";
            this.btnGrabBuy.UseVisualStyleBackColor = true;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(80, 221);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(65, 22);
            this.btnSelectAll.TabIndex = 126;
            this.btnSelectAll.Text = "S&elect All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            // 
            // btnBuySort
            // 
            this.btnBuySort.Location = new System.Drawing.Point(9, 221);
            this.btnBuySort.Name = "btnBuySort";
            this.btnBuySort.Size = new System.Drawing.Size(65, 22);
            this.btnBuySort.TabIndex = 123;
            this.btnBuySort.Text = "Bu&y Sort";
            this.btnBuySort.UseVisualStyleBackColor = true;
            // 
            // txtSAvgPrice
            // 
            this.txtSAvgPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtSAvgPrice.Enabled = false;
            this.txtSAvgPrice.Location = new System.Drawing.Point(370, 195);
            this.txtSAvgPrice.Name = "txtSAvgPrice";
            this.txtSAvgPrice.Size = new System.Drawing.Size(65, 20);
            this.txtSAvgPrice.TabIndex = 137;
            this.txtSAvgPrice.TabStop = false;
            // 
            // txtTotSSell
            // 
            this.txtTotSSell.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotSSell.Enabled = false;
            this.txtTotSSell.Location = new System.Drawing.Point(299, 195);
            this.txtTotSSell.Name = "txtTotSSell";
            this.txtTotSSell.Size = new System.Drawing.Size(65, 20);
            this.txtTotSSell.TabIndex = 134;
            this.txtTotSSell.TabStop = false;
            // 
            // txtTotSOrders
            // 
            this.txtTotSOrders.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotSOrders.Enabled = false;
            this.txtTotSOrders.Location = new System.Drawing.Point(227, 195);
            this.txtTotSOrders.Name = "txtTotSOrders";
            this.txtTotSOrders.Size = new System.Drawing.Size(65, 20);
            this.txtTotSOrders.TabIndex = 131;
            this.txtTotSOrders.TabStop = false;
            // 
            // txtBAvgPrice
            // 
            this.txtBAvgPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtBAvgPrice.Enabled = false;
            this.txtBAvgPrice.Location = new System.Drawing.Point(152, 195);
            this.txtBAvgPrice.Name = "txtBAvgPrice";
            this.txtBAvgPrice.Size = new System.Drawing.Size(65, 20);
            this.txtBAvgPrice.TabIndex = 128;
            this.txtBAvgPrice.TabStop = false;
            // 
            // txtTotbQty
            // 
            this.txtTotbQty.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotbQty.Enabled = false;
            this.txtTotbQty.Location = new System.Drawing.Point(80, 195);
            this.txtTotbQty.Name = "txtTotbQty";
            this.txtTotbQty.Size = new System.Drawing.Size(65, 20);
            this.txtTotbQty.TabIndex = 125;
            this.txtTotbQty.TabStop = false;
            // 
            // txtTotBOrders
            // 
            this.txtTotBOrders.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotBOrders.Enabled = false;
            this.txtTotBOrders.Location = new System.Drawing.Point(9, 195);
            this.txtTotBOrders.Name = "txtTotBOrders";
            this.txtTotBOrders.Size = new System.Drawing.Size(65, 20);
            this.txtTotBOrders.TabIndex = 122;
            this.txtTotBOrders.TabStop = false;
            // 
            // lbUpperLmtQty
            // 
            this.lbUpperLmtQty.AutoSize = true;
            this.lbUpperLmtQty.Location = new System.Drawing.Point(254, 32);
            this.lbUpperLmtQty.Name = "lbUpperLmtQty";
            this.lbUpperLmtQty.Size = new System.Drawing.Size(75, 13);
            this.lbUpperLmtQty.TabIndex = 117;
            this.lbUpperLmtQty.Text = "&Upper Lmt Qty";
            // 
            // lbGroup
            // 
            this.lbGroup.AutoSize = true;
            this.lbGroup.Location = new System.Drawing.Point(217, 32);
            this.lbGroup.Name = "lbGroup";
            this.lbGroup.Size = new System.Drawing.Size(36, 13);
            this.lbGroup.TabIndex = 115;
            this.lbGroup.Text = "Group";
            // 
            // lbScripName
            // 
            this.lbScripName.AutoSize = true;
            this.lbScripName.Location = new System.Drawing.Point(6, 32);
            this.lbScripName.Name = "lbScripName";
            this.lbScripName.Size = new System.Drawing.Size(65, 13);
            this.lbScripName.TabIndex = 113;
            this.lbScripName.Text = "Scrip Name:";
            // 
            // grpSortBy
            // 
            this.grpSortBy.Controls.Add(this.rdbQty);
            this.grpSortBy.Controls.Add(this.rdbPrice);
            this.grpSortBy.Location = new System.Drawing.Point(335, 33);
            this.grpSortBy.Name = "grpSortBy";
            this.grpSortBy.Size = new System.Drawing.Size(106, 35);
            this.grpSortBy.TabIndex = 119;
            this.grpSortBy.TabStop = false;
            this.grpSortBy.Text = "Sort By";
            // 
            // rdbQty
            // 
            this.rdbQty.AutoSize = true;
            this.rdbQty.Checked = true;
            this.rdbQty.Location = new System.Drawing.Point(6, 12);
            this.rdbQty.Name = "rdbQty";
            this.rdbQty.Size = new System.Drawing.Size(41, 17);
            this.rdbQty.TabIndex = 0;
            this.rdbQty.TabStop = true;
            this.rdbQty.Text = "&Qty";
            this.rdbQty.UseVisualStyleBackColor = true;
            // 
            // rdbPrice
            // 
            this.rdbPrice.AutoSize = true;
            this.rdbPrice.Location = new System.Drawing.Point(52, 12);
            this.rdbPrice.Name = "rdbPrice";
            this.rdbPrice.Size = new System.Drawing.Size(49, 17);
            this.rdbPrice.TabIndex = 1;
            this.rdbPrice.TabStop = true;
            this.rdbPrice.Text = "&Price";
            this.rdbPrice.UseVisualStyleBackColor = true;
            // 
            // txtUpperLmtQty
            // 
            this.txtUpperLmtQty.Location = new System.Drawing.Point(257, 48);
            this.txtUpperLmtQty.MaxLength = 8;
            this.txtUpperLmtQty.Name = "txtUpperLmtQty";
            this.txtUpperLmtQty.Size = new System.Drawing.Size(63, 20);
            this.txtUpperLmtQty.TabIndex = 118;
            // 
            // txtGroup
            // 
            this.txtGroup.BackColor = System.Drawing.SystemColors.Control;
            this.txtGroup.Enabled = false;
            this.txtGroup.Location = new System.Drawing.Point(220, 48);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new System.Drawing.Size(35, 20);
            this.txtGroup.TabIndex = 116;
            this.txtGroup.TabStop = false;
            // 
            // txtScripName
            // 
            this.txtScripName.BackColor = System.Drawing.SystemColors.Control;
            this.txtScripName.Enabled = false;
            this.txtScripName.Location = new System.Drawing.Point(10, 48);
            this.txtScripName.Name = "txtScripName";
            this.txtScripName.Size = new System.Drawing.Size(208, 20);
            this.txtScripName.TabIndex = 114;
            this.txtScripName.TabStop = false;
            // 
            // lbScripId
            // 
            this.lbScripId.AutoSize = true;
            this.lbScripId.Location = new System.Drawing.Point(143, 13);
            this.lbScripId.Name = "lbScripId";
            this.lbScripId.Size = new System.Drawing.Size(49, 13);
            this.lbScripId.TabIndex = 111;
            this.lbScripId.Text = "Scri&p Id :";
            // 
            // lbScripCode
            // 
            this.lbScripCode.AutoSize = true;
            this.lbScripCode.Location = new System.Drawing.Point(5, 13);
            this.lbScripCode.Name = "lbScripCode";
            this.lbScripCode.Size = new System.Drawing.Size(62, 13);
            this.lbScripCode.TabIndex = 109;
            this.lbScripCode.Text = "Scrip C&ode:";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(366, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 120;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            // 
            // txtScripId
            // 
            this.txtScripId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtScripId.Location = new System.Drawing.Point(193, 9);
            this.txtScripId.MaxLength = 12;
            this.txtScripId.Name = "txtScripId";
            this.txtScripId.Size = new System.Drawing.Size(100, 20);
            this.txtScripId.TabIndex = 112;
            // 
            // txtScripCode
            // 
            this.txtScripCode.Location = new System.Drawing.Point(69, 9);
            this.txtScripCode.MaxLength = 10;
            this.txtScripCode.Name = "txtScripCode";
            this.txtScripCode.Size = new System.Drawing.Size(68, 20);
            this.txtScripCode.TabIndex = 110;
            // 
            // OddLot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 298);
            this.ContextMenuStrip = this.ctxtOddLot;
            this.Controls.Add(this.lblTotalSellQuantity);
            this.Controls.Add(this.lblUpdatedTime);
            this.Controls.Add(this.grdSellInfo);
            this.Controls.Add(this.grdBuyInfo);
            this.Controls.Add(this.lbSell);
            this.Controls.Add(this.lbBuy);
            this.Controls.Add(this.lbAvgSPrice);
            this.Controls.Add(this.lbTotSell);
            this.Controls.Add(this.lbSTotOrders);
            this.Controls.Add(this.lbAvgPrice);
            this.Controls.Add(this.lbTotalQty);
            this.Controls.Add(this.lbTotalOrders);
            this.Controls.Add(this.lbSettlor);
            this.Controls.Add(this.lbClient);
            this.Controls.Add(this.lbSubBroker);
            this.Controls.Add(this.txtSettlor);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.txtSubBroker);
            this.Controls.Add(this.lbProCli);
            this.Controls.Add(this.cboProCli);
            this.Controls.Add(this.btnGrabSell);
            this.Controls.Add(this.btnSSelectAll);
            this.Controls.Add(this.btnSellSort);
            this.Controls.Add(this.btnGrabBuy);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnBuySort);
            this.Controls.Add(this.txtSAvgPrice);
            this.Controls.Add(this.txtTotSSell);
            this.Controls.Add(this.txtTotSOrders);
            this.Controls.Add(this.txtBAvgPrice);
            this.Controls.Add(this.txtTotbQty);
            this.Controls.Add(this.txtTotBOrders);
            this.Controls.Add(this.lbUpperLmtQty);
            this.Controls.Add(this.lbGroup);
            this.Controls.Add(this.lbScripName);
            this.Controls.Add(this.grpSortBy);
            this.Controls.Add(this.txtUpperLmtQty);
            this.Controls.Add(this.txtGroup);
            this.Controls.Add(this.txtScripName);
            this.Controls.Add(this.lbScripId);
            this.Controls.Add(this.lbScripCode);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.txtScripId);
            this.Controls.Add(this.txtScripCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "OddLot";
            this.Text = "Grab Odd Lot";
            this.Load += new System.EventHandler(this.OddLot_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdSellInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuyInfo)).EndInit();
            this.grpSortBy.ResumeLayout(false);
            this.grpSortBy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
