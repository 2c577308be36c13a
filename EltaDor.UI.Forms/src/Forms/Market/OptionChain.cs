/*
 * Shows the option chain of one underlying on a chosen exchange, with the calls in one grid and
 * the puts in another. The form reads every option contract of the symbol from that exchange's
 * master table into memory. Each choice of expiry filters those rows into call and put sets and
 * subscribes them to the two live views. Show or an opening symbol reloads the contracts, which
 * refills the expiry list. Setting the expiry then triggers the chain display.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Option chain of an underlying for one expiry: the calls on the left and the puts on the
    /// right, by strike price, with live quotes. The contracts come from the exchange's
    /// derivative scrip master.
    /// </summary>
    public partial class OptionChain : BaseForm
    {
        /// <summary>
        /// Prefix for the error-log source names of this form.
        /// </summary>
        private string strMessageString = "EltaDor.UI.Forms.Market.OptionChain.";
        private VirtualGridDataView _callView;
        private VirtualGridDataView _putView;
        /// <summary>
        /// All option contracts of the symbol across every expiry, ordered by expiry and then
        /// strike.
        /// </summary>
        private DataTable _contracts;
        /// <summary>
        /// Expiry to preselect on the next load only. LoadContracts consumes it and clears it.
        /// </summary>
        private string _requestedExpiry;

        public OptionChain()
        {
            InitializeComponent();
            _callView = new VirtualGridDataView(grdCall, ctxtMenuCall, "QP", "OptionChainCall");
            _putView = new VirtualGridDataView(grdPut, ctxtMenuPut, "QP", "OptionChainPut");
            grdCall.DataSource = _callView;
            grdPut.DataSource = _putView;
            cboExchange.Items.AddRange(new object[] { "NSE", "BSE", "CDNSE", "CDBSE", "MCX", "NCDEX", "MCXSX", "COMNSE" });
            // Index 0 makes NSE the default exchange.
            cboExchange.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens the chain of this underlying; the expiry given is selected when the master has it.
        /// </summary>
        public OptionChain(string exchange, string symbol, string expiryDate) : this()
        {
            // An exchange not in the list leaves NSE selected.
            if (cboExchange.Items.Contains(exchange))
                cboExchange.SelectedItem = exchange;
            txtSymbol.Text = symbol;
            _requestedExpiry = expiryDate;
        }

        private void OptionChain_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            // A symbol is present only when the second constructor set one. In that case the chain
            // loads as soon as the form opens.
            if (txtSymbol.Text.Trim().Length > 0)
                LoadContracts();
        }

        /// <summary>
        /// The derivative master of an exchange; an exchange without options has none.
        /// </summary>
        private static string GetMasterTable(string exchange)
        {
            // Every exchange in the combo has a master table here. Only these names are
            // concatenated into the query text.
            switch (exchange)
            {
                case "NSE": return "FONSESCRIPMASTER";
                case "BSE": return "FOBSESCRIPMASTER";
                case "CDNSE": return "CDNSESCRIPMASTER";
                case "CDBSE": return "CDBSESCRIPMASTER";
                case "MCX": return "MCXSCRIPMASTER";
                case "NCDEX": return "NCDEXSCRIPMASTER";
                case "MCXSX": return "MCXSXSCRIPMASTER";
                case "COMNSE": return "COMNSESCRIPMASTER";
                default: return null;
            }
        }

        /// <summary>
        /// Reads the option contracts of the symbol and fills the expiry list.
        /// </summary>
        private void LoadContracts()
        {
            string exchange = cboExchange.Text;
            string table = GetMasterTable(exchange);
            // An exchange without a master table leaves the form unchanged.
            if (table == null)
                return;
            try
            {
                using (DatabaseHelper db = new DatabaseHelper())
                {
                    db.AddParameter("@exchange", exchange);
                    db.AddParameter("@symbol", txtSymbol.Text.Trim().ToUpper());
                    // The aliased columns give each row its exchange code, instrument type and
                    // symbol under further names. The call and put tables cloned from this table
                    // carry those columns too.
                    _contracts = db.ExecuteDataTable("select *, @exchange as ExchangeCode, InstrumentName as InstrumentType, ShortName as Symbol, 'FALSE' as isBlankRow from "
                        + table + " where ShortName = @symbol and InstrumentName like 'OPT%' order by ExpiryDate, StrikePrice");
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "LoadContracts()", ex, "1");
                // On failure the previous contracts and expiry list stay in place.
                return;
            }
            cboExpiry.Items.Clear();
            foreach (DataRow row in _contracts.Rows)
            {
                string expiry = Convert.ToString(row["ExpiryDate"]);
                // Lists each expiry once, in the order of the query.
                if (!cboExpiry.Items.Contains(expiry))
                    cboExpiry.Items.Add(expiry);
            }
            if (cboExpiry.Items.Count == 0)
            {
                // Clears the grids, because a chain from an earlier symbol would otherwise remain
                // on screen.
                ClearChain();
                CommonUtility.ShowMessage("No option contracts found for " + txtSymbol.Text.Trim(), "EltaDor");
                return;
            }
            // FindString matches the start of an item and ignores case. Without a match the first
            // expiry is used.
            int index = string.IsNullOrEmpty(_requestedExpiry) ? -1 : cboExpiry.FindString(_requestedExpiry);
            _requestedExpiry = null;
            // After Items.Clear the index is -1, so this assignment always raises
            // SelectedIndexChanged. That event is what fills the grids.
            cboExpiry.SelectedIndex = index >= 0 ? index : 0;
        }

        private void ClearChain()
        {
            _callView.ClearData();
            _putView.ClearData();
        }

        /// <summary>
        /// Subscribes the calls and the puts of the selected expiry.
        /// </summary>
        private void ShowChain()
        {
            // Clears the views before the checks, so an early return still leaves the grids empty.
            ClearChain();
            if (_contracts == null || cboExpiry.SelectedItem == null)
                return;
            string expiry = cboExpiry.SelectedItem.ToString();
            // Clone copies only the schema, so rows can be imported into either set without
            // changing _contracts.
            DataTable calls = _contracts.Clone();
            DataTable puts = _contracts.Clone();
            foreach (DataRow row in _contracts.Rows)
            {
                // Compares the same string conversion that filled the expiry list.
                if (!Convert.ToString(row["ExpiryDate"]).Equals(expiry))
                    continue;
                string optionType = Convert.ToString(row["OptionType"]).Trim().ToUpper();
                // Rows whose option type starts with neither C nor P go to neither grid.
                if (optionType.StartsWith("C"))
                    calls.ImportRow(row);
                else if (optionType.StartsWith("P"))
                    puts.ImportRow(row);
            }
            AddContracts(_callView, calls);
            AddContracts(_putView, puts);
            Text = "Option Chain - " + cboExchange.Text + " " + txtSymbol.Text.Trim().ToUpper() + " " + expiry;
        }

        private static void AddContracts(VirtualGridDataView view, DataTable dt)
        {
            string[][] keymaps = CommonUtility.returnMapKeyArray(dt, null);
            // Subscribes nothing when no key map comes back.
            if (keymaps != null && keymaps.Length > 0)
                view.AddScrips(keymaps);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (txtSymbol.Text.Trim().Length == 0)
            {
                CommonUtility.ShowMessage("Symbol should not be empty", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LoadContracts();
        }

        private void cboExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowChain();
        }

        private void grdCall_CellClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            // A call selection and a put selection go to separate slots on the application
            // controller.
            IPacket packet = _callView.GetSelectedItem() as IPacket;
            if (packet != null)
                EltaDorApplication.ApplicationController.SelectedPacket = packet;
        }

        private void grdPut_CellClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            IPacket packet = _putView.GetSelectedItem() as IPacket;
            if (packet != null)
                EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain = packet;
        }

        private void grdCall_CellDoubleClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            // Row 0 is the grid's header row, so a double-click there opens nothing.
            if (e.RowIndex > 0)
                EltaDorApplication.MainFormController.OpenMarketPicture();
        }

        private void grdPut_CellDoubleClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            if (e.RowIndex > 0)
                EltaDorApplication.MainFormController.OpenPutMarketPictureFromOptionChain();
        }

        private void OptionChain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes both views, one for the call grid and one for the put grid.
            _callView.CloseView();
            _putView.CloseView();
        }
    }
}
