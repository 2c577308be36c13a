using System;
using System.IO;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.BulkOrders
{
    /// <summary>
    /// Bulk order upload: orders are entered, loaded from a .bst/.csv file or handed over from a
    /// book, kept in a BulkOrderView grid and submitted from there.
    /// </summary>
    public partial class BulkOrderUploadForm : BaseForm, ISecurityToolbar
    {
        /// <summary>
        /// Exchange, symbol and side of the row last opened for modification; the bulk modify
        /// form reads them.
        /// </summary>
        public static string Exchg = string.Empty;
        public static string Scrip = string.Empty;
        public static string BuySellData = string.Empty;

        private readonly string _fileType = "Bulk Order Files (*.bst)|*.bst|Bulk Order Files (*.csv)|*.csv";
        private readonly string _command;
        private BulkOrderView _bulkOrderGridView;
        private DataEntryView _bulkOrderDataEntryView;
        private string _filterBy = "All";
        private bool _isChange;

        public BulkOrderUploadForm(string command, object data)
        {
            InitializeComponent();
            _command = command;
            // The view is named after the command: BulkOrderView checks it for the modify variants.
            _bulkOrderGridView = new BulkOrderView(grdBulkOrder, cxtBulkOrders, "RS", command, true, this, Action.ADDORDER, BuyOrSellType.BUY, TradeOrderType.BULKORDER, data, "BulkOrder");
            _bulkOrderGridView.OnUserMenuItemClicked += bulkOrderGridView_OnUserMenuItemClicked;
            _bulkOrderGridView.CanShowRowHeader = false;
            _bulkOrderGridView.CanDragRow = false;
            grdBulkOrder.DataSource = _bulkOrderGridView;
            _bulkOrderDataEntryView = _bulkOrderGridView.TradeEntryView;
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_EXCHANGE, cboExchange, "EXCHANGE");
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_BUYORSELL, cboBuySell, "BUYSELLTYPES");
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_CODE, txtCode);
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_SYMBOL, txtSymbol);
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_SERIES, txtSeries);
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_TOTALQTY, txtTotalQty);
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_PRICE, txtPrice);
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_TRIGPRICE, txtTrigPrice);
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_PROCLI, cboProCli, "PROCLI");
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, txtClient);
            _bulkOrderDataEntryView.SetControls(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, cboProductType, "TRADINGACCOUNTS");
            _bulkOrderDataEntryView.Refresh();
            txtTotalQty.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtPrice.KeyPress += CommonUtility.EQAndDerPriceTextBox_KeyPress;
            txtTrigPrice.KeyPress += CommonUtility.EQAndDerPriceTextBox_KeyPress;
            AcceptButton = btnAdd;
            // Orders handed over from a book (modify and price modify) open as rows of the grid;
            // a data set (square off, withdrawal, research basket) is turned into orders.
            if (data is System.Data.DataSet)
                _bulkOrderGridView.LoadSquareOffWithdrawData((System.Data.DataSet)data);
            else
                _bulkOrderGridView.SetDataForBulkOrder(data);
        }

        /// <summary>
        /// True while the entry fields hold a row opened for modification.
        /// </summary>
        public bool IsModify
        {
            get { return btnAdd.Text == "Modify"; }
        }

        public string FilterBy
        {
            get { return _filterBy; }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Select(true, true);
            if (IsModify)
            {
                // the order opened from a row by Modify (MODIFYORDER) is saved back into its row, as BasketManagement's Modify does
                if (_bulkOrderGridView.AddTradingObjectToGridBulk() != null)
                    btnAdd.Text = "Add";
            }
            else
                _bulkOrderGridView.AddTradingObjectToGridBulk();
            _isChange = true;
        }

        private void btnSubmitAll_Click(object sender, EventArgs e)
        {
            SubmitAll();
        }

        private void grdBulkOrder_CellDoubleClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            if (e.RowIndex > 0 && e.RowIndex <= _bulkOrderGridView.RowCount)
                Modify();
        }

        /// <summary>
        /// The grid's menu runs the bulk menu's actions.
        /// </summary>
        private void bulkOrderGridView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            switch (e.MnuDesc.ID)
            {
                case "Load":
                    LoadData("Menu", string.Empty, "ALL"); break;
                case "Import NSE Format":
                    LoadData("Menu", string.Empty, "NSE"); break;
                case "Save":
                    FileSave(); break;
                case "Submit":
                    Submit(); break;
                case "SubmitAll":
                    SubmitAll(); break;
                case "Copy":
                    Copy(); break;
                case "Modify":
                    Modify(); break;
                case "Remove":
                    Remove(); break;
                case "RemoveAll":
                    RemoveAll(); break;
            }
        }

        private void BulkOrderUploadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isChange && _bulkOrderGridView.RowCount > 0 && PreferencesController.IsAskToSavePrevBulkOrder
                && CommonUtility.ShowMessage("The contents have been changed. \n Do you want to save the changes?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                FileSave();
        }

        /// <summary>
        /// "Combo" and "PathToolStrip" load fileName when it exists, other sources ask for a file.
        /// A .bst file is read in the text format for the given exchange ("ALL" or "NSE"), any
        /// other file as CSV.
        /// </summary>
        public void LoadData(string source, string fileName, string exchange)
        {
            try
            {
                if (!((source == "Combo" || source == "PathToolStrip") && System.IO.File.Exists(fileName)))
                {
                    using (OpenFileDialog dlg = new OpenFileDialog())
                    {
                        dlg.Filter = _fileType;
                        dlg.InitialDirectory = Path.GetFullPath(ConfigurationService.getWorkSpacePath());
                        dlg.RestoreDirectory = true;
                        if (dlg.ShowDialog() != DialogResult.OK)
                            return;
                        fileName = dlg.FileName;
                    }
                }
                if (fileName.EndsWith(".bst", StringComparison.OrdinalIgnoreCase))
                    _bulkOrderGridView.ReadFromTextFile(fileName, exchange);
                else
                    _bulkOrderGridView.ReadFromCSVFile(fileName);
                _bulkOrderGridView.ClearTradingObject();
                btnAdd.Text = "Add";
                Text = "Bulk Order - " + Path.GetFileNameWithoutExtension(fileName);
                _isChange = false;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("LoadData - Corrupt File", ex, "BulkOrderUploadForm");
            }
        }

        /// <summary>
        /// Saves the grid in the .bst text format that LoadData reads back.
        /// </summary>
        public void FileSave()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Bulk Order Files (*.bst)|*.bst";
                dlg.DefaultExt = "bst";
                dlg.InitialDirectory = Path.GetFullPath(ConfigurationService.getWorkSpacePath());
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                _bulkOrderGridView.SaveToTextFile(dlg.FileName);
                Text = "Bulk Order - " + Path.GetFileNameWithoutExtension(dlg.FileName);
                _isChange = false;
            }
        }

        public void Submit()
        {
            // the selected rows are BulkOrder rows, submitted as Submit All submits its rows
            if (CommonUtility.ShowMessage("Submit the Selected Inprocess Orders?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                SubmitRows(_bulkOrderGridView.GetSelectedItem() as System.Collections.ArrayList);
        }

        public void SubmitAll()
        {
            if (CommonUtility.ShowMessage("Submit All Inprocess Orders?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                SubmitRows(_bulkOrderGridView.GetQuotePacketData());
        }

        private void SubmitRows(System.Collections.ArrayList rows)
        {
            if (rows != null)
            {
                // The grid holds BulkOrder rows. As BasketManagement's Modify does, each row is put
                // into the entry fields (exchange and type as their combos set them, with the fields
                // that follow from them), its scrip is looked up by exchange and code as
                // OrderSlicingForm does, and the view submits the order and marks the row Submitted.
                string[] columns = { "B/S", "Quantity", "Price", "Trigger Price", "Pro/Cli", "Client", "Product Type", "Category" };
                int[] ids = { Framework.Trading.TradingObject.COLUMNDEFID_TRADE_BUYORSELL, Framework.Trading.TradingObject.COLUMNDEFID_TRADE_TOTALQTY, Framework.Trading.TradingObject.COLUMNDEFID_TRADE_PRICE, Framework.Trading.TradingObject.COLUMNDEFID_TRADE_TRIGPRICE, Framework.Trading.TradingObject.COLUMNDEFID_PROCLI, Framework.Trading.TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, Framework.Trading.TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, Framework.Trading.TradingObject.COLUMNDEFID_ORDERCATEGORY };
                foreach (System.Data.DataRow dr in rows)
                {
                    _bulkOrderDataEntryView.OrderTradingObject.SetValue(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_EXCHANGE, dr["Market Segment"]);
                    _bulkOrderDataEntryView.OrderTradingObject.SetValue(Framework.Trading.TradingObject.COLUMNDEFID_TYPE, dr["Type"]);
                    for (int i = 0; i < ids.Length; i++)
                        _bulkOrderDataEntryView.SetValue(ids[i], dr[columns[i]]);
                    _bulkOrderDataEntryView.setScripDetails_Code(_bulkOrderDataEntryView.OrderTradingObject, dr["Market Segment"].ToString(), dr["Code"].ToString());
                    // a row handed over to be cancelled (Type DELETE, the panic withdrawal's) cancels the order whose id its ProductType holds
                    bool cancel = dr["Type"].ToString() == "DELETE";
                    _bulkOrderDataEntryView.OrderTradingObject.SetValue(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_ACTION, cancel ? "DELETE" : "ADDORDER");
                    _bulkOrderDataEntryView.OrderTradingObject.SetValue(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_OREORDERID, cancel ? dr["ProductType"] : "");
                    _bulkOrderGridView.Submit(_bulkOrderDataEntryView.OrderTradingObject, dr["Status"].ToString(), Convert.ToInt32(dr["SequenceNO"]));
                }
                // the grid shows the rows' new status
                _bulkOrderGridView.UpdateView(Framework.Services.UpdateType.RowUpdate);
            }
        }

        public void Copy()
        {
            // the grid holds BulkOrder rows: each selected row is taken into an order field by field, as
            // GetModifyTradingObjectBulkOrder takes it, and added as a new Inprocess row
            foreach (System.Data.DataRow dr in (System.Collections.ArrayList)_bulkOrderGridView.GetSelectedItem())
            {
                Framework.Trading.TradingObject copy = (Framework.Trading.TradingObject)_bulkOrderDataEntryView.OrderTradingObject.Clone();
                foreach (ColumnDefinition cd in _bulkOrderGridView.AvailableColumns)
                    copy.Data[cd.ID] = dr[cd.DisplayText];
                copy.SetValue(Framework.Trading.TradingObject.COLUMNDEFID_BULK_STATUS, "Inprocess");
                copy.SetValue(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_ACTION, "ADDORDER");
                _bulkOrderGridView.AddCompleted(copy);
            }
            _isChange = true;
        }

        public void Remove()
        {
            _bulkOrderGridView.RemoveBulkOrder();
            btnAdd.Text = "Add";
            _isChange = true;
        }

        public void RemoveAll()
        {
            if (CommonUtility.ShowMessage("Remove all the orders?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _bulkOrderGridView.RemoveAllBulkOrder();
                btnAdd.Text = "Add";
                _isChange = true;
            }
        }

        /// <summary>
        /// Brings the selected in-process row into the entry fields (the order takes the row's fields,
        /// as BasketManagement's Modify does) and remembers its exchange, symbol and side for the bulk modify form.
        /// </summary>
        public void Modify()
        {
            _bulkOrderGridView.GetModifyTradingObjectBulkOrder(_bulkOrderDataEntryView.OrderTradingObject);
            // with its row's sequence number, by which AddCompleted updates the row
            _bulkOrderDataEntryView.OrderTradingObject.SetValue(Framework.Trading.TradingObject.COLUMNDEFID_BULK_SEQUENCENO, _bulkOrderGridView.GetSelectedBulkOrder()["SequenceNO"]);
            Exchg = Convert.ToString(_bulkOrderDataEntryView.OrderTradingObject.GetValue(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_EXCHANGE));
            Scrip = Convert.ToString(_bulkOrderDataEntryView.OrderTradingObject.GetValue(Framework.Trading.TradingObject.COLUMNDEFID_SYMBOL));
            BuySellData = Convert.ToString(_bulkOrderDataEntryView.OrderTradingObject.GetValue(Framework.Trading.TradingObject.COLUMNDEFID_TRADE_BUYORSELL));
            // its scrip is looked up by exchange and code, as SubmitRows does
            _bulkOrderDataEntryView.setScripDetails_Code(_bulkOrderDataEntryView.OrderTradingObject, Exchg, Convert.ToString(_bulkOrderDataEntryView.OrderTradingObject.GetValue(Framework.Trading.TradingObject.COLUMNDEFID_CODE)));
            btnAdd.Text = "Modify";
        }

        /// <summary>
        /// Maps the menu captions to a filter on the rows' Status (the grid holds BulkOrder rows).
        /// </summary>
        public void CreateFilter(string criteria)
        {
            _filterBy = criteria;
            if (criteria == "Non Transmitted")
                criteria = "Status <> 'Submitted'";
            else if (criteria == "Transmitted")
                criteria = "Status = 'Submitted'";
            else if (criteria == "All")
                criteria = string.Empty;
            _bulkOrderGridView.ChangeFilter(criteria);
        }

        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            _bulkOrderGridView.AddScrip(sourceName, scripCode, umc, shortName, longName);
        }
    }
}
