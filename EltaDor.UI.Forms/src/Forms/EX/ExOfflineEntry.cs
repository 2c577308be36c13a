/*
 * Builds an offline queue of exercise requests. The BulkOrderView wraps the grid and supplies the
 * DataEntryView that the entry fields are bound to, so Add reads those fields and appends a grid
 * row. Each row added this way is paired in _exercises with a snapshot of the entry view's
 * TradingObject, keyed by the row's SequenceNO. The grid's context menu drives copying, modifying,
 * removing, filtering, loading and saving, and its Submit items map the chosen rows back through
 * that dictionary before sending. btnAdd's caption doubles as the add/modify mode flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.EX
{
    /// <summary>
    /// Offline exercise entry: exercise requests are collected in a BulkOrderView grid (entered,
    /// loaded from a file or copied), saved, and transmitted later with Submit / Submit All.
    /// </summary>
    public partial class ExOfflineEntry : BaseForm, ISecurityToolbar
    {
        /// <summary>
        /// This is the open-dialog filter, offering .bst and .csv; SaveFile uses its own filter
        /// with .bst only.
        /// </summary>
        private readonly string _fileType = "Exercise Files (*.bst)|*.bst|Exercise Files (*.csv)|*.csv";
        private readonly BulkOrderView _exerciseGridView;
        private readonly DataEntryView _exerciseEntryView;
        /// <summary>
        /// The exercises added from the entry fields, by the SequenceNO of their grid row: the grid
        /// holds rows, and Submit sends the exercises behind them.
        /// </summary>
        private readonly Dictionary<string, TradingObject> _exercises = new Dictionary<string, TradingObject>();

        /// <summary>
        /// All wiring happens in the constructor rather than on Load, so the fields are bound as
        /// soon as the form exists. Row headers and row dragging are turned off, and Enter triggers
        /// Add.
        /// </summary>
        public ExOfflineEntry()
        {
            InitializeComponent();
            _exerciseGridView = new BulkOrderView(grdExercise, cxtExercise, "RS", "ExOfflineEntry", true, this, Action.ADDORDER, BuyOrSellType.BUY, TradeOrderType.EXERCISECONFIRM, null, "BulkOrder");
            _exerciseGridView.CanShowRowHeader = false;
            _exerciseGridView.CanDragRow = false;
            _exerciseGridView.OnUserMenuItemClicked += exerciseGridView_OnUserMenuItemClicked;
            grdExercise.DataSource = _exerciseGridView;
            // The entry view comes from the grid view rather than being created here, so the
            // fields bound below feed the same view that the grid's add and modify calls work
            // with.
            _exerciseEntryView = _exerciseGridView.TradeEntryView;
            // Field keys as bound in DerivativeOrderEntry.
            _exerciseEntryView.SetControls(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, cboExchange, "EXCHANGE");
            _exerciseEntryView.SetControls(TradingObject.COLUMNDEFID_INSTRUMENTNAME, txtInstrumentName);
            _exerciseEntryView.SetControls(TradingObject.COLUMNDEFID_SYMBOL, txtSymbol);
            _exerciseEntryView.SetControls(TradingObject.COLUMNDEFID_EXPIRYDATE, cboExpiryDate, "EXPIRYDATE");
            _exerciseEntryView.SetControls(TradingObject.COLUMNDEFID_STRIKEPRICE, cboStrikePrice, "STRIKEPRICE");
            _exerciseEntryView.SetControls(TradingObject.COLUMNDEFID_OPTIONTYPE, cboOptionType, "OPTIONTYPE");
            _exerciseEntryView.SetControls(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, txtQuantity);
            _exerciseEntryView.SetControls(TradingObject.COLUMNDEFID_PROCLI, cboProCli, "PROCLI");
            _exerciseEntryView.SetControls(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, txtClient);
            _exerciseEntryView.SetControls(TradingObject.COLUMNDEFID_TRADE_EXERCISETYPE, cboExType, "EXTYPE");
            _exerciseEntryView.Refresh();
            txtQuantity.KeyPress += CommonUtility.numericTextBox_KeyPress;
            AcceptButton = btnAdd;
        }

        /// <summary>
        /// Focus moves forward first so the field being edited gives up focus. The order category
        /// is then set before either branch, so an added row and a modified row both carry MO.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Select(true, true);
            // An exercise carries no price: it goes as a market order, priced 0.
            _exerciseEntryView.SetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY, "MO");
            // The caption is the mode flag: "Modify" is set by the mnuModify item and reset by
            // Remove or by a successful modify.
            if (btnAdd.Text == "Modify")
            {
                // When SetModifyTradingObject returns false the form stays in Modify mode, so the
                // user can correct the fields and press the button again.
                if (_exerciseGridView.SetModifyTradingObject())
                    btnAdd.Text = "Add";
            }
            else
            {
                // The snapshot is taken before the row is added and is stored only if a row comes
                // back. A null row leaves _exercises unchanged, and a SequenceNO already present
                // is overwritten.
                TradingObject exercise = (TradingObject)_exerciseEntryView.OrderTradingObject.Clone();
                DataRow row = _exerciseGridView.AddTradingObjectToGridBulk();
                if (row != null)
                    _exercises[row["SequenceNO"].ToString()] = exercise;
            }
        }

        /// <summary>
        /// Dispatches the grid context menu by item ID; an ID that matches no case does nothing.
        /// </summary>
        private void exerciseGridView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            switch (e.MnuDesc.ID)
            {
                case "mnuCopy":
                    _exerciseGridView.CopyTradingObject(); break;
                // Loads the chosen row into the entry fields and switches the button to Modify, so
                // the next press updates that row instead of adding one.
                case "mnuModify":
                    _exerciseGridView.GetModifyTradingObject();
                    btnAdd.Text = "Modify"; break;
                // Removing a row ends any pending modify by resetting the button to Add.
                case "mnuRemove":
                    _exerciseGridView.RemoveBulkOrder();
                    btnAdd.Text = "Add"; break;
                case "mnuRemoveAll":
                    // Every row is removed only after a Yes answer; No leaves the grid as it is.
                    if (CommonUtility.ShowMessage("Remove all the entries?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        _exerciseGridView.RemoveAllBulkOrder();
                    break;
                case "mnuLoad":
                    LoadFile("ALL"); break;
                case "mnuImportNSE":
                    LoadFile("NSE"); break;
                case "mnuSave":
                    SaveFile(); break;
                case "mnuSubmit":
                    // Only the selected rows are sent, each mapped to its stored exercise through
                    // Exercises.
                    _exerciseGridView.Submit(Exercises(_exerciseGridView.GetSelectedItem() as ArrayList)); break;
                case "mnuSubmitAll":
                    // Every row the grid returns is sent, mapped the same way.
                    _exerciseGridView.Submit(Exercises(_exerciseGridView.GetQuotePacketData())); break;
                // The three filter captions map to the view's filter keys "ALL", "Xmitted" and
                // "N.Xmitted".
                case "All":
                    _exerciseGridView.ChangeFilter("ALL"); break;
                case "Transmitted":
                    _exerciseGridView.ChangeFilter("Xmitted"); break;
                case "Non Transmitted":
                    _exerciseGridView.ChangeFilter("N.Xmitted"); break;
            }
        }

        /// <summary>
        /// The added exercises behind the grid rows given.
        /// </summary>
        private TradingObject[] Exercises(ArrayList rows)
        {
            // Rows are looked up by SequenceNO, and a row with no entry in _exercises adds
            // nothing. For example, three selected rows of which two came from Add yield a
            // two-element array, and a null list yields an empty array.
            List<TradingObject> exercises = new List<TradingObject>();
            if (rows != null)
                foreach (DataRow row in rows)
                    if (_exercises.ContainsKey(row["SequenceNO"].ToString()))
                        exercises.Add(_exercises[row["SequenceNO"].ToString()]);
            return exercises.ToArray();
        }

        /// <summary>
        /// Reads a .bst file in the text format for the exchange ("ALL" or "NSE"), any other file
        /// as CSV.
        /// </summary>
        private void LoadFile(string exchange)
        {
            // Cancelling the dialog returns with the grid and the title unchanged. The dialog is
            // disposed by the using block either way.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = _fileType;
                dlg.InitialDirectory = Path.GetFullPath(ConfigurationService.getWorkSpacePath());
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                try
                {
                    // The extension test ignores case, so "day1.BST" goes to the text reader with
                    // the exchange argument; the CSV reader does not receive it.
                    if (dlg.FileName.EndsWith(".bst", StringComparison.OrdinalIgnoreCase))
                        _exerciseGridView.ReadFromTextFile(dlg.FileName, exchange);
                    else
                        _exerciseGridView.ReadFromCSVFile(dlg.FileName);
                    // The entry fields are cleared only after a successful read.
                    _exerciseGridView.ClearTradingObject();
                    // For example, "C:\work\day1.bst" gives the title "Exercise Offline Entry -
                    // day1"; a failed read skips this line and keeps the old title.
                    Text = "Exercise Offline Entry - " + Path.GetFileNameWithoutExtension(dlg.FileName);
                }
                catch (Exception ex)
                {
                    // A read that throws is logged and the form stays open.
                    ErrorLogger.HandleError("ExOfflineEntry.Load - Corrupt File", ex, "1");
                }
            }
        }

        /// <summary>
        /// DefaultExt appends .bst when the user types a name without an extension; cancelling
        /// writes nothing.
        /// </summary>
        private void SaveFile()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Exercise Files (*.bst)|*.bst";
                dlg.DefaultExt = "bst";
                dlg.InitialDirectory = Path.GetFullPath(ConfigurationService.getWorkSpacePath());
                if (dlg.ShowDialog() == DialogResult.OK)
                    _exerciseGridView.SaveToTextFile(dlg.FileName);
            }
        }

        /// <summary>
        /// Scrip selection from the toolbar goes to the grid view, which owns the entry view.
        /// </summary>
        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            _exerciseGridView.AddScrip(sourceName, scripCode, umc, shortName, longName);
        }
    }
}
