/*
 * A dialog that takes a new price and trigger price and either applies them to a batch of existing
 * orders or hands the typed price back to the code that opened it. BulkFlag picks the mode. With
 * an order array (the four-argument constructor), Load reads the first order, and Submit builds
 * one DataEntryView per order, then runs its rules and submits it. With the parameterless
 * constructor, Load reads static fields of BulkOrderUploadForm, and Submit stores the price text
 * in txtTradePrice and closes with DialogResult.OK. ConfigurationService.BulkModifyColumn decides
 * which boxes show, and Up/Down in either box steps the price by the exchange tick size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using System.Xml;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.CustomControls;
using EltaDor.Utility.Logging;
using EltaDor.Framework;
using EltaDor.UI.Forms.Market;
using EltaDor.DAL;
using EltaDor.Framework.Services;
using Action = EltaDor.Utility.Enums.Action;
using Exchange = EltaDor.Utility.Enums.ExchangeList;
namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Bulk order-modify dialog that also implements the customize and workspace contracts; those
    /// members work against the _tradeView grid field rather than the two price boxes.
    /// </summary>
    public class MultipleOrderModification : BaseForm, ICustomize, IWorkspace
    {
        /// <summary>
        /// Grid view read by Customize, Print, PrintPreview, LoadWorkspaceDetails and the
        /// context-menu handlers; the price-entry path never touches it.
        /// </summary>
        private VirtualGridDataView _tradeView = null;
        /// <summary>
        /// DataEntryView kept for the cancel and closing handlers; SubmitOrder replaces it once per
        /// order, so after a bulk submit it holds the view for the last order processed.
        /// </summary>
        private DataEntryView _orderEntryView = null;
        /// <summary>
        /// Set only by LoadWorkspaceDetails.
        /// </summary>
        private bool _isLoadingFromWorkspace = false;
        // Typed Form, not MainForm: Mono (no WPF) cannot load a type with a field of the main window's type.
        private Form _mainForm = null;
        /// <summary>
        /// Chooses which color node Customize reads: "Trades Modification" or, for any other value,
        /// "Trades".
        /// </summary>
        private string _viewName = null;
        private XmlNode xmlNode;
        private string _searchString;
        /// <summary>
        /// Drives isSell in bulk mode and is passed to every DataEntryView built in SubmitOrder.
        /// </summary>
        private BuyOrSellType _buyOrSell;
        private Action _action;
        /// <summary>
        /// Set only by the four-argument constructor and cast to TradingObject[] wherever it is
        /// read; element 0 drives Load, the title and the tick-size lookup.
        /// </summary>
        private readonly object _data;
        private bool _isLoadIngFromWorkSpace;
        /// <summary>
        /// Base key for ErrorLogger; callers append a digit, so string-plus-int concatenation gives
        /// "Forms.Orders.MultipleTradeModification1" for submit errors and "...3" for
        /// view-initialization errors.
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.MultipleTradeModification";
        private OrderEntryType _orderEntryType;
        /// <summary>
        /// Set in Load from the first order's order-type column and passed to each DataEntryView;
        /// it keeps its default value if the type matches none of the three known strings.
        /// </summary>
        private TradeOrderType tradeOrderType;
        /// <summary>
        /// Result for the non-bulk mode: btnSubmit_Click copies txtPrice.Text here before closing
        /// with DialogResult.OK, so the caller reads it after ShowDialog returns.
        /// </summary>
        public string txtTradePrice = "";
        /// <summary>
        /// True selects the order-array path in Load and SubmitOrder in btnSubmit_Click; false
        /// selects the upload-form path and the return-the-price path.
        /// </summary>
        public bool BulkFlag = false;
        /// <summary>
        /// Cleared by Customize before the grid is refreshed, so any cached color entries are
        /// dropped.
        /// </summary>
        private Dictionary<string, object[]> colorCollection = new Dictionary<string, object[]>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Panel pnlBulkModifyOrder;
        private System.Windows.Forms.Label lblTP;
        private System.Windows.Forms.TextBox txtTriggerPrice;


        /// <summary>
        /// Set the name for view
        /// </summary>
        public string ViewName
        {
            // Write-only; LoadWorkspaceDetails and Customize read the backing field directly.
            set { _viewName = value; }
        }
        private OrderEntryType OrderEntryType
        {
            get
            {
                return _orderEntryType;
            }
            set
            {
                _orderEntryType = value;
            }
        }
        private bool IsLoadIngFromWorkSpace
        {
            get
            {
                return this._isLoadIngFromWorkSpace;
            }
            set
            {
                this._isLoadIngFromWorkSpace = value;
            }
        }

        /// <summary>
        /// Filter condition stored by the single-string constructor.
        /// </summary>
        string strFilter = string.Empty;
        /// <summary>
        /// Leaves BulkFlag false, so Load reads exchange, symbol and side from BulkOrderUploadForm,
        /// and Submit only returns the typed price.
        /// </summary>
        public MultipleOrderModification()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the filter, empties the price box and sets BulkFlag true, which puts Load on the
        /// order-array path.
        /// </summary>
        public MultipleOrderModification(string strFilterCondition)

        {
            this.strFilter = strFilterCondition;
            InitializeComponent();
            this.txtPrice.Text = "";
            this.BulkFlag=true;

        }

        /// <summary>
        /// Initialize View
        /// </summary>
        public MultipleOrderModification(BuyOrSellType buyOrSell, OrderEntryType orderEntryType, Action action, object data)
        {
            // Focus choice follows the same BulkModifyColumn rule as Load. Any exception is
            // swallowed, so fields assigned before the failure stay set and the rest keep their
            // defaults.
            try
            {
                InitializeComponent();
                // Empty or "BOTH" (case and surrounding spaces ignored) means the price box is in
                // use; any other value means only the trigger box is.
                if (string.IsNullOrEmpty(ConfigurationService.BulkModifyColumn) || ConfigurationService.BulkModifyColumn.ToUpper().Trim().Equals("BOTH"))
                {
                    this.txtPrice.Focus();
                }
                else
                {
                    this.txtTriggerPrice.Focus();
                }
                OrderEntryType = orderEntryType;
                _buyOrSell = buyOrSell;
                _action = action;
                _data = data;
                this.BulkFlag = true;
            }
            catch
            {
            }
        }


        #region Form Events

        /// <summary>
        ///  To load MultipleOrderModification Form
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void MultipleOrderModification_Load(object sender, EventArgs e)
        {
            // Load configures the dialog for its mode. It sets isSell, applies form customization,
            // attaches a KeyPress filter chosen by market, lays out the visible boxes, sets the
            // title and applies the theme. Any exception is logged and the form stays open with
            // whatever was already applied.
            try
            {
                // Everything in the bulk branch comes from element 0 of the order array; a batch
                // mixing order types or exchanges is configured by its first order alone.
                if (this.BulkFlag == true)
                {
                    // Any side other than Buy is treated as sell.
                    if (_buyOrSell == BuyOrSellType.Buy)
                    {
                        this.isSell = false;
                    }
                    else
                    {
                        this.isSell = true;
                    }

                    this.formCustomize("MultipleOrderModification", false);
                    // Both labels get the system Window color, replacing the designer's
                    // WindowText.
                    this.label1.ForeColor = System.Drawing.SystemColors.Window;
                    this.lblTP.ForeColor = System.Drawing.SystemColors.Window;

                    // The order-type string picks which CommonUtility KeyPress filter both boxes
                    // get. If none of EQUITYORDER, DERIVATIVEORDER or COMMODITYORDER matches, no
                    // filter is attached.
                    if (Convert.ToString(((TradingObject[])_data)[0].Data[TradingObject.COLUMNDEFID_ORDERTYPE]) == "EQUITYORDER")
                    {
                        this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                        this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                        this.tradeOrderType = TradeOrderType.EquityOrder;
                    }
                    else if (Convert.ToString(((TradingObject[])_data)[0].Data[TradingObject.COLUMNDEFID_ORDERTYPE]) == "DERIVATIVEORDER")
                    {
                        // Among derivatives, MCXSX, CDNSE and CDBSE get the DerPrice filter; every
                        // other exchange gets the EQAndDer filter.
                        string Exch = Convert.ToString(((TradingObject[])_data)[0].Data[TradingObject.COLUMNDEFID_TRADE_EXCHANGE]);
                        if (Exch.Equals(Exchange.MCXSX.ToString()) || Exch.Equals(Exchange.CDNSE.ToString()) || Exch.Equals(Exchange.CDBSE.ToString()))
                        {
                            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.DerPriceTextBox_KeyPress);
                            this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.DerPriceTextBox_KeyPress);
                        }
                        else
                        {
                            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
                            this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
                        }
                        this.tradeOrderType = TradeOrderType.DerivativeOrder;
                    }
                    else if (Convert.ToString(((TradingObject[])_data)[0].Data[TradingObject.COLUMNDEFID_ORDERTYPE]) == "COMMODITYORDER")
                    {
                        this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.CommPriceTextBox_KeyPress);
                        this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.CommPriceTextBox_KeyPress);
                        this.tradeOrderType = TradeOrderType.CommodityOrder;
                    }


                    // Three layouts. Empty setting: trigger label and box hidden, buttons pulled
                    // left, client area 263 wide. "BOTH": designer layout kept, 427 wide. Any
                    // other value: price label and box hidden, trigger label and box moved into
                    // the price slot, client area 290 wide.
                    if (string.IsNullOrEmpty(ConfigurationService.BulkModifyColumn) || ConfigurationService.BulkModifyColumn.ToUpper().Trim().Equals("BOTH"))
                    {

                        if (string.IsNullOrEmpty(ConfigurationService.BulkModifyColumn))
                        {
                            lblTP.Visible = false;
                            txtTriggerPrice.Visible = false;
                            btnSubmit.Location = new System.Drawing.Point(137, 6);
                            btnCancel.Location = new System.Drawing.Point(200, 6);
                            pnlBulkModifyOrder.Size = new System.Drawing.Size(265, 40);
                            this.ClientSize = new System.Drawing.Size(263, 36);
                        }
                        this.txtPrice.Focus();

                    }
                    else
                    {

                        label1.Visible = false;
                        this.txtPrice.Visible = false;
                        lblTP.Location = new System.Drawing.Point(-1, 12);
                        txtTriggerPrice.Location = new System.Drawing.Point(75, 8);
                        btnSubmit.Location = new System.Drawing.Point(168, 7);
                        btnCancel.Location = new System.Drawing.Point(229, 7);
                        pnlBulkModifyOrder.Size = new System.Drawing.Size(292, 40);
                        this.ClientSize = new System.Drawing.Size(290, 36);


                        this.txtTriggerPrice.Focus();
                    }


                    // Title has the shape "Bulk Modify [<exchange>,Symbol=<symbol>,B/S=<side>]",
                    // built from the first order. The side cell uses ToString, so a null there
                    // throws and is logged by the catch below.
                    this.Text = "Bulk Modify [" + Convert.ToString(((TradingObject[])_data)[0].Data[TradingObject.COLUMNDEFID_TRADE_EXCHANGE]) + ",Symbol=" + Convert.ToString(((TradingObject[])_data)[0].Data[TradingObject.COLUMNDEFID_SYMBOL]) + ",B/S=" + ((TradingObject[])_data)[0].Data[TradingObject.COLUMNDEFID_TRADE_BUYORSELL].ToString() + "]";
                }
                else
                {
                    // Non-bulk mode takes side, exchange and symbol from static fields on
                    // BulkOrderUploadForm; "buy" in any case gives a buy form, anything else a
                    // sell form.
                    if (EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.BuySellData.ToUpper() == "BUY")
                    {
                        this.isSell = false;
                    }
                    else
                    {
                        this.isSell = true;
                    }

                    this.formCustomize("MultipleOrderModification", false);
                    this.label1.ForeColor = System.Drawing.SystemColors.Window;
                    this.lblTP.ForeColor = System.Drawing.SystemColors.Window;


                    // Exchange mapping, compared in upper case: NSE and BSE use the equity filter;
                    // FONSE and FOBSE use EQAndDer; CDNSE, CDBSE and MCXSX use DerPrice; MCX,
                    // NCDEX and COMNSE use the commodity filter; any other exchange falls back to
                    // the equity filter.
                    if (EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg.ToUpper() == "NSE" || EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg.ToUpper() == "BSE")//Equities
                    {
                        this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                        this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                    }
                    else if (EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg.ToUpper() == "FONSE" || EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg.ToUpper() == "FOBSE")
                    {
                        this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
                        this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
                    }
                    else if (EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg.ToUpper().Equals(Exchange.CDNSE.ToString()) || EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg.ToUpper().Equals(Exchange.CDBSE.ToString()) || EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg.ToUpper().Equals(Exchange.MCXSX.ToString()))
                    {
                        this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.DerPriceTextBox_KeyPress);
                        this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.DerPriceTextBox_KeyPress);
                    }
                    else if (EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg.ToUpper().Equals("MCX") || EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg.ToUpper().Equals("NCDEX") || EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg.ToUpper().Equals("COMNSE") )//Commodity
                    {
                        this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.CommPriceTextBox_KeyPress);
                        this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.CommPriceTextBox_KeyPress);
                    }
                    else
                    {
                        this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                        this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
                    }
                    // Same three-way BulkModifyColumn rule as the bulk branch, with wider
                    // coordinates: 313 wide for price only and 320 wide for trigger only.
                    if (string.IsNullOrEmpty(ConfigurationService.BulkModifyColumn) || ConfigurationService.BulkModifyColumn.ToUpper().Trim().Equals("BOTH"))
                    {

                        if (string.IsNullOrEmpty(ConfigurationService.BulkModifyColumn))
                        {
                            lblTP.Visible = false;
                            txtTriggerPrice.Visible = false;
                            btnSubmit.Location = new System.Drawing.Point(148, 7);
                            btnCancel.Location = new System.Drawing.Point(229, 7);
                            pnlBulkModifyOrder.Size = new System.Drawing.Size(315, 40);
                            this.ClientSize = new System.Drawing.Size(313, 36);
                        }
                        this.txtPrice.Focus();

                    }
                    else
                    {

                        label1.Visible = false;
                        this.txtPrice.Visible = false;
                        lblTP.Location = new System.Drawing.Point(-1, 12);
                        txtTriggerPrice.Location = new System.Drawing.Point(75, 9);
                        btnSubmit.Location = new System.Drawing.Point(165, 7);
                        btnCancel.Location = new System.Drawing.Point(240, 7);
                        pnlBulkModifyOrder.Size = new System.Drawing.Size(318, 40);
                        this.ClientSize = new System.Drawing.Size(320, 36);


                        this.txtTriggerPrice.Focus();
                    }


                    // Unlike the bulk title, this one has a space before "Symbol=" and shows the
                    // exchange as stored, not upper-cased.
                    this.Text = "Bulk Modify [" + EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg + ", Symbol=" + EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Scrip + ",B/S=" + EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.BuySellData + "]";
                }

                //For applying Skin to window
                 ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            }
            catch (Exception ex)
            {
                // The log prefix is a fixed string, so entries from this dialog are tagged
                // "TradesDetailsFormLoad".
                EltaDor.Utility.Logging.FileLogger.logMessage("TradesDetailsFormLoad " + ex.Message + " : " + ex.StackTrace);
            }

        }

        #endregion

        #region IntializeView
        /// <summary>
        /// To Intialize Order Entity View
        /// </summary>
        /// <param name="action">Action</param>
        /// <param name="buyOrSell">buySell</param>
        /// <param name="data">object</param>
        /// <returns>void</returns>
        private void IntializeOrderEntityView(Action action, BuyOrSellType buyOrSell, object data)
        {
            // Builds one DataEntryView for the form's order data and registers both price boxes
            // with it through SetControls under the ids shown.
            try
            {

                this._orderEntryView = new DataEntryView(this, action, buyOrSell, tradeOrderType, data);
                _orderEntryView.SetControls(170, (System.ComponentModel.Component)txtPrice);
                _orderEntryView.SetControls(181, (System.ComponentModel.Component)txtTriggerPrice);
            }
            catch (Exception ex)
            {
                // Suffix 3 selects the view-initialization message under the base key.
                ErrorLogger.HandleError("IntializeView", ex, _strMessageString + 3);
            }
        }
        #endregion

        #region View Events

        /// <summary>
        /// To Respond to Menu Item Click Calls the coresponding Delegates
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EltaDorMenuItemClickEventArgs</param>
        /// <returns>void</returns>
        private void _tradeView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {

            // Only named menu items are handled; "menuFilter" does nothing.
            if (((EltaDor.CustomControls.EltaDorMenuItem)sender).Name != null)
            {
                string strItemName = ((EltaDor.CustomControls.EltaDorMenuItem)sender).Name;
                switch (strItemName)
                {
                    case "menuFilter":
                        break;

                    case "mnuCreateProfile":
                        // "mnuCreateProfile" opens a market-watch window as a child of this form's
                        // MDI parent, clears its rows, then loads the "TradeDetails" profile rows
                        // matching _searchString through CommonUtility.returnMapKeyArray.
                        new OrdersBookDAL();
                        MarketWatchForm marketWatchForm;
                        marketWatchForm = new MarketWatchForm();
                        marketWatchForm._CreateProfileCall = true;

                        marketWatchForm.ShowMe(this.MdiParent);
                        marketWatchForm.Text = "Trades";
                        marketWatchForm.ViewInstance.IsSelectLastRow = false;
                        marketWatchForm.ViewInstance.AvailableColumns =
                           marketWatchForm.ViewInstance.AvailableColumns;

                        //Clear Existing data from Collection
                        marketWatchForm.ViewInstance.ClearData();

                        // The profile query is keyed by _searchString exactly as it stands when
                        // the item is clicked.
                        DataTable tradeDetails = EltaDorApplication.ReportDataCache.GetProfileData("TradeDetails", _searchString);
                        marketWatchForm.ViewInstance.AddScrips(CommonUtility.returnMapKeyArray(tradeDetails, ""));
                        break;
                }
            }

        }

        /// <summary>
        /// Returns focus to the form whenever the grid's context menu opens.
        /// </summary>
        private void cxtTradeDetails_Opening(object sender, CancelEventArgs e)
        {
            DataRow selectedRow = (DataRow)_tradeView.GetSelectedItem();
            this.Focus();
        }

        #endregion

        #region Customize Methods

        /// <summary>
        /// To Customize the form values
        /// </summary>
        /// <param name="customizeDO">CustomizeDO</param>
        /// <returns>void</returns>
        public void Customize(CustomizeDO customizeDO)
        {
            // Reads the color node for the current view name, re-applies customization under the
            // grid's name, drops cached colors, then refreshes the grid.
            if (_viewName == "Trades Modification")
                xmlNode = getFormNode("Trades Modification", CustomizeType.enumColor);
            else
                xmlNode = getFormNode("Trades", CustomizeType.enumColor);
            formCustomize(_tradeView.Name, false);
            colorCollection.Clear();
            _tradeView.RefreshGrid();
        }

        #endregion

        #region Save & Load Workspace Details

        /// <summary>
        /// To Save TradeDetails Form Details
        /// </summary>
        /// <returns>Hashtable</returns>
        public System.Collections.Hashtable SaveWorkspaceDetails()
        {
            // Returns an empty table, so nothing is persisted for this form; LoadWorkspaceDetails
            // finds none of its keys in such a table.
            return new Hashtable();
        }

        /// <summary>
        /// To Load TradeDetails Form Details
        /// </summary>
        /// <param name="mainFormInstance">Form</param>
        /// <param name="wspTable">Hashtable</param>
        /// <returns>void</returns>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // MdiParent is set before Show so the form opens as a child of the main window. Size,
            // position and border are restored after Show, onto the visible form.
            _isLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;
            // The Hashtable indexer returns null for a missing key, so _viewName becomes null when
            // "ViewName" is absent; the guarded block below assigns it again only when the key
            // exists.
            this._viewName = (string)wspTable["ViewName"];
            if (wspTable.ContainsKey("ViewName"))
            {
                _tradeView.Name = (string)wspTable["ViewName"];
                _viewName = (string)wspTable["ViewName"];
            }
            Show();

            // Color entries are cast directly, so they must have been stored as Color values.
            if (wspTable.ContainsKey("GridBackColor"))
            {
                _tradeView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _tradeView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }
            // Size is restored only when both width and height are present; either one alone is
            // ignored.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                this.Size = new System.Drawing.Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                // The stored value is cast straight to FormBorderStyle.
                FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
        }

        #endregion
        /// <summary>
        /// To Print the data in grid
        /// </summary>
        /// <see>PrintReport</see>
        public void Print()
        {
            // Sends the grid's current data, headings, dimensions and names to PrintReport for
            // printing.
            PrintReport.Print(_tradeView.GetData(false),
                                _tradeView.ColumnHeadings,
                                _tradeView.ColCount,
                                _tradeView.RowCount,
                                _tradeView.Name,
                                _tradeView.ProfileName,
                                _tradeView.PortFolioName
                                );
        }

        public void PrintPreview()
        {

            // Same arguments as Print, routed to the preview instead.
            PrintReport.PrintPreview(_tradeView.GetData(false),
                              _tradeView.ColumnHeadings,
                              _tradeView.ColCount,
                              _tradeView.RowCount,
                              _tradeView.Name,
                              _tradeView.ProfileName,
                              _tradeView.PortFolioName
                              );
        }

        /// <summary>
        /// To Display Record in Trade View for given Filter
        /// </summary>
        /// <param name="source">string</param>
        /// <param name="scripCode">string</param>
        /// <param name="symbol">string</param>
        /// <param name="series">string</param>
        /// <returns>String</returns>
        private string DisplayRecordInTrade(string source, string scripCode, string symbol, string series)
        {

            // Builds a filter fragment from scripCode and symbol only, doubling single quotes for
            // expression syntax. For example, scripCode "A'B" and symbol "X" give " Code = 'A''B'
            // AND Symbol = 'X'"; with both null the result is null.
            string strSource = null;
            if (scripCode != null)
            {
                strSource = strSource + " Code = '" + scripCode.Replace("'", "''") + "'";
            }
            if (symbol != null)
            {
                strSource = strSource + " AND Symbol = '" + symbol.Replace("'", "''") + "'";
            }
            return strSource;
        }

        private void MultipleOrderModification_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes the last DataEntryView when the form closes; errors are ignored so closing
            // continues.
            try
            {
                if (_orderEntryView != null)
                {
                    _orderEntryView.Dispose();
                }
            }
            catch
            {
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel is also the form's CancelButton, so Escape comes here. Clear runs on the
            // current view, and the Close in finally ensures the form closes even if Clear throws.
            try
            {
                if (_orderEntryView != null)
                {
                    _orderEntryView.Clear();
                }
                this.Close();
            }
            catch
            {
            }
            finally
            {
                this.Close();
            }
        }
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Submit is the AcceptButton, so Enter also lands here.
            try
            {
                // Bulk mode applies the prices to every order.
                if(BulkFlag)
                SubmitOrder();
                else
                {
                    // Non-bulk mode returns only the price box text; the trigger box is not
                    // copied.
                    txtTradePrice = txtPrice.Text;
                    DialogResult = DialogResult.OK;
                    Close();
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SubMitOrder", ex, _strMessageString + 1);
            }
        }
              
        private void SubmitOrder()
        {
            // Processes orders in array order. Each order gets a fresh Modify-mode DataEntryView
            // built with its index and the same two entered prices. Its rules run, and it is
            // submitted if they pass. At the first failure focus goes to the trigger box and the
            // method returns with the form open. Orders before it stay submitted. For example,
            // with three orders where the second fails, only the first is submitted. An empty
            // array skips the loop and closes at once.
            try
            {
                int Count;
                Count = ((TradingObject[])_data).Length;
                for (int index = 0; index < Count; index++)
                {
                    // Index 0 holds the price text and index 1 the trigger text, passed as raw
                    // strings, so a hidden box contributes its current, possibly empty, text.
                    object[] Priceobj=new object[2];
                    Priceobj[0] = txtPrice.Text;
                    Priceobj[1] = txtTriggerPrice.Text;
                    _orderEntryView = new DataEntryView(this, Action.Modify, _buyOrSell, tradeOrderType, _data, index,Priceobj);
                    
                //to check if submitted order satisfies firm level and any trading restrictions.
                    if (_orderEntryView.RunRulesSuccessFully())
                    {
                        //To submit an order as transaction reply is obtained.                        
                        _orderEntryView.SubmitAllOrder();
                    }
                    else
                    {
                        // Returning here skips the Close below, so the user can correct the value
                        // and submit again.
                        txtTriggerPrice.Focus();
                        return;
                        
                    }
                }
                // Reached only when every order passed its rules.
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SubMitOrder", ex, _strMessageString + 1);
            }
        }

        private void btnSubmit_Leave(object sender, EventArgs e)
        {
            try
            {
                // Puts the caption back to "Submit" when it reads "Ctrl", then returns focus to
                // whichever box the BulkModifyColumn rule makes visible.
                if (((Button)sender).Text == "Ctrl")
                    ((Button)sender).Text = "Submit";
                if (string.IsNullOrEmpty(ConfigurationService.BulkModifyColumn) || ConfigurationService.BulkModifyColumn.ToUpper().Trim().Equals("BOTH"))
                {
                    this.txtPrice.Focus();
                }
                else
                {
                    this.txtTriggerPrice.Focus();
                }
            }
            catch
            {
            }
        }

        private void btnSubmit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The Ctrl key submits only while the button caption reads "Ctrl".
                if (e.KeyCode == Keys.ControlKey && ((Button)sender).Text == "Ctrl")
                {
                    btnSubmit_Click(sender, new EventArgs());
                }
            }
            catch
            {
            }

        }


        #region PriceTextBox_KeyDown
        /// <summary>
        /// Event for Price Text Box
        /// This will increase and decrease the value of price in text box
        /// Triggered by pressing up and down key
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void PriceTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Tick used when there is no token or the exchange is in none of the lists below;
                // non-bulk mode has no token, so it always steps by 0.05.
                double ntiticksize = 0.05;
                // Token and instrument name come from the first order, and both are empty in
                // non-bulk mode. The exchange comes from the order, or from the upload form in
                // upper case.
                string Token = _data != null ? Convert.ToString(((TradingObject[])_data)[0].Data[166]) : "";
                string Exch = _data != null ? Convert.ToString(((TradingObject[])_data)[0].Data[TradingObject.COLUMNDEFID_TRADE_EXCHANGE]) : Convert.ToString(EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm.Exchg).ToUpper();
                string instrumentName = _data != null ? Convert.ToString(((TradingObject[])_data)[0].Data[TradingObject.COLUMNDEFID_INSTRUMENTNAME]) : "";
               
           

                #region
                // Minus-sign handling runs only for SPREAD instruments or MCX, compared in upper
                // case.
                if (instrumentName.ToUpper().Equals(InitOfferCalculationType.SPREAD.ToString()) || Exch.ToUpper().Equals("MCX"))
                {
            //Declare string variable and set it with respective textbox data
                string text = ((TextBox)sender).Text;
                // Keeps a single leading minus when the text already starts with one, e.g. "-1-2"
                // has two minus signs and becomes "-12".
                if (text.StartsWith("-"))
                {
                    //keep a single leading minus sign
                    int Count = text.Length - text.Replace("-", "").Length;
                    if (Count > 1)
                    {
                
                        text = text.Replace("-", "");
                        text = "-" + text;
                        ((TextBox)sender).Text = text;
                    }
                }
                //to check if - key is pressed
                int keyValue = e.KeyValue;
                // Keys.OemMinus and Keys.Subtract are the main-keyboard and numeric-keypad minus keys.
                if (keyValue.Equals((int)Keys.OemMinus) || e.KeyValue.Equals((int)Keys.Subtract))
                {
                            // When a minus key is pressed on text without a leading minus,
                            // zero-only values are emptied and trailing zero decimals removed. For
                            // example, "0.00" becomes "" and "12.0000" becomes "12".
                            if (!text.StartsWith("-"))
                            {
                                if (text.Equals("0.0000") || text.Equals("0.00"))
                                {
                                    text = "";
                                }
                                //replace 4 zero with blank character
                                if (text.Contains(".0000"))
                                {
                                    text = text.Replace(".0000", "");
                                }
                                //replace 2 zero with blank character
                                if (text.Contains(".00"))
                                {
                                    text = text.Replace(".00", "");
                                }
                                ((TextBox)sender).MaxLength = 11;
                                ((TextBox)sender).Text = text;
                            }
                        }
                    }
                    
                    #endregion
                // Up and Down step the price, but only when the current text passes
                // TradingObject.IsNumericOrDouble.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    //Check whether current selected token is shares or other to increase and decrease by same tick
                    
                    String value = ((TextBox)sender).Text;
                    if (TradingObject.IsNumericOrDouble(value))
                    {
                       
                        
                        //checks for exchange
                        if (Token != null && Token != "")
                        {
                            // Tick size comes from LookUpService for the exchange and token. BSE,
                            // NSE, NCDEX, MCX and FONSE round it to 2 decimals.
                            if (Exch.ToString().Equals(Exchange.BSE.ToString()) || Exch.ToString().Equals(Exchange.NSE.ToString())
                                || Exch.ToString().Equals(Exchange.NCDEX.ToString())
                                || Exch.ToString().Equals(Exchange.MCX.ToString())
                                || Exch.ToString().Equals(Exchange.FONSE.ToString())
                                )
                            {
                                ntiticksize = Math.Round(Convert.ToDouble(string.Format("{0:F2}", LookUpService.TickSize(Exch, Token))), 2);
                            }
                            else if (Exch.ToString().Equals(Exchange.CDNSE.ToString())
                                || Exch.ToString().Equals(Exchange.MCXSX.ToString())
                                || Exch.ToString().Equals(Exchange.CDBSE.ToString()))
                            {
                                // Currency segments (CDNSE, MCXSX, CDBSE) keep 4 decimals.
                                ntiticksize = Math.Round(Convert.ToDouble(string.Format("{0:F4}", LookUpService.TickSize(Exch, Token))), 4);
                            }
                            //tick size with 2 decimals for FO-BSE exchange
                            else if(Exch.ToString().Equals(Exchange.FOBSE.ToString()))
                            {
                                // FOBSE is formatted to 4 places and then rounded to 2.
                                ntiticksize = Math.Round(Convert.ToDouble(string.Format("{0:F4}", LookUpService.TickSize(Exch, Token))), 2);
                            }
                        }
                        //if just the decimal point is present, then convert it to Double
                        if (!string.IsNullOrEmpty(value) && !value.Equals(".") && !value.Equals("-"))
                        {
                            // The parse accepts the currency-style formatting of the current
                            // culture; an empty box, "." or "-" is treated as 0.
                            value = double.Parse(value, System.Globalization.NumberStyles.Currency).ToString();
                        }
                        else
                        {
                            value = "0";
                        }

                        // Up adds one tick unless that would exceed 999999.9999; at the cap the
                        // value is only reformatted. For example, 100.00 with tick 0.05 shows
                        // "100.05".
                        if (e.KeyCode == Keys.Up)
                        {
                            //check maximum value allowed
                            if (Convert.ToDouble(value) + ntiticksize <= 999999.9999)
                            {
                                //if yes then value is increased by tick size
                                value = ((Convert.ToDouble(value)) + ntiticksize).ToString();
                            }
                            // CDNSE, CDBSE and MCXSX show 4 decimals; all other exchanges show 2.
                            if (Exch.ToString().Equals(Exchange.CDNSE.ToString()) || Exch.ToString().Equals(Exchange.CDBSE.ToString()))
                            {
                                ((TextBox)sender).Text = Convert.ToDouble(value).ToString("F4");
                            }
                            else if (Exch.ToString().Equals(Exchange.MCXSX.ToString()))
                            {
                                ((TextBox)sender).Text = Convert.ToDouble(value).ToString("F4");
                            }
                            else
                            {
                                ((TextBox)sender).Text = Convert.ToDouble(value).ToString("F2");
                            }
                            // Marks the key handled so the TextBox does not also process Up.
                            e.Handled = true;
                        }
                        //the down key pressed, then keep decreasing the price
                        else if (e.KeyCode == Keys.Down)
                        {
                            //decreased value is stored in decVal
                            double decVal = Convert.ToDouble(value) - ntiticksize;
                            //If Option is Spread Selected
                            if (instrumentName.Equals(InitOfferCalculationType.SPREAD.ToString()) || Exch.ToString().Equals(Exchange.MCX.ToString()))
                            {
                                // SPREAD or MCX prices may go negative, down to -999999; below
                                // that the value is left unchanged.
                                if (decVal >= -999999)
                                {
                                    value = decVal.ToString();
                                }
                            }
                            else
                            {
                                //if decVal value is greater than or equal to zero then decreased price will be updated
                                if (decVal >= 0)
                                {
                                    // Other instruments clamp at zero. For example, 0.03 minus a
                                    // 0.05 tick gives -0.02, which becomes "0" and is shown as
                                    // "0.00".
                                    value = decVal.ToString();
                                }                               //if less than zero then price will be zero
                                else
                                {
                                    value = "0";
                                }
                            }
                            
                            // Same decimal rule as Up.
                            if (Exch.ToString().Equals(Exchange.CDNSE.ToString()) || Exch.ToString().Equals(Exchange.CDBSE.ToString()))
                            {
                                ((TextBox)sender).Text = Convert.ToDouble(value).ToString("F4");
                            }
                            else if (Exch.ToString().Equals(Exchange.MCXSX.ToString()))
                            {
                                ((TextBox)sender).Text = Convert.ToDouble(value).ToString("F4");
                            }
                            else
                            {
                                ((TextBox)sender).Text = Convert.ToDouble(value).ToString("F2");
                            }
                            // Marks the key handled so the TextBox does not also process Down.
                            e.Handled = true;
                        }

                    }

                }
            }
            catch
            {
            }
        }
        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Releases designer components before the base form's cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout shows both boxes in a 427-wide strip; Load may hide one box and move or
        /// resize the controls. Both boxes share PriceTextBox_KeyDown, KeyPreview is on, and the
        /// form opens at a fixed manual position.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.pnlBulkModifyOrder = new System.Windows.Forms.Panel();
            this.lblTP = new System.Windows.Forms.Label();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.pnlBulkModifyOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(302, 6);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(58, 23);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnSubmit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSubmit_KeyDown);
            this.btnSubmit.Leave += new System.EventHandler(this.btnSubmit_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(365, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(-1, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Price :";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(43, 7);
            this.txtPrice.MaxLength = 11;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(89, 20);
            this.txtPrice.TabIndex = 0;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PriceTextBox_KeyDown);
            // 
            // pnlBulkModifyOrder
            // 
            this.pnlBulkModifyOrder.Controls.Add(this.lblTP);
            this.pnlBulkModifyOrder.Controls.Add(this.txtTriggerPrice);
            this.pnlBulkModifyOrder.Controls.Add(this.btnCancel);
            this.pnlBulkModifyOrder.Controls.Add(this.label1);
            this.pnlBulkModifyOrder.Controls.Add(this.btnSubmit);
            this.pnlBulkModifyOrder.Controls.Add(this.txtPrice);
            this.pnlBulkModifyOrder.Location = new System.Drawing.Point(-1, -1);
            this.pnlBulkModifyOrder.Name = "pnlBulkModifyOrder";
            this.pnlBulkModifyOrder.Size = new System.Drawing.Size(427, 40);
            this.pnlBulkModifyOrder.TabIndex = 1;
            // 
            // lblTP
            // 
            this.lblTP.AutoSize = true;
            this.lblTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblTP.Location = new System.Drawing.Point(132, 12);
            this.lblTP.Name = "lblTP";
            this.lblTP.Size = new System.Drawing.Size(74, 13);
            this.lblTP.TabIndex = 5;
            this.lblTP.Text = "Trig. Price :";
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Location = new System.Drawing.Point(208, 7);
            this.txtTriggerPrice.MaxLength = 11;
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(89, 20);
            this.txtTriggerPrice.TabIndex = 1;
            this.txtTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTriggerPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PriceTextBox_KeyDown);
            // 
            // MultipleOrderModification
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(427, 36);
            this.Controls.Add(this.pnlBulkModifyOrder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(419, 30);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultipleOrderModification";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Multiple Order Modification";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultipleOrderModification_FormClosing);
            this.Load += new System.EventHandler(this.MultipleOrderModification_Load);
            this.pnlBulkModifyOrder.ResumeLayout(false);
            this.pnlBulkModifyOrder.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Red Highlighter Code
        // Declared delegate for ColorUpdate method
        delegate void crossThreadColorDelegate(object sender, RowColorEventArgs e);
        #endregion

        #region DataChangedEvent_UpdateGrid

        // Declared delegate for DataChangeEvent method
        delegate void crossThreadDataChangeDelegate(object sender, VirtualGridDataChangedEventArgs e);

        #endregion
    }
}
