/*
 * Lists external order requests loaded from the data layer in a grid, shows the selected request's
 * fields in the bottom labels, and places that request on command. The labels hold the only copy
 * of the selected row, and the Place Order button's Enabled state marks whether that row is still
 * pending. SelectionChanged fills or clears both, and PlaceExternalOrder reads them. Placing can
 * start from the button, from F1 in the grid, or from the right-click menu, and all three go
 * through PlaceExternalOrder. It marks the request Taken in the store and in the bound table, then
 * opens the main order window with a one-row table of typed values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using EltaDor.Framework;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using System.Linq;

namespace EltaDor.UI.Forms.Orders
{
    public partial class ExternalOrders : BaseForm
    {
        #region Private Variables
        /// <summary>
        /// Prefix for error-log entries; each handler appends its own method name.
        /// </summary>
        private string strMessageString = "EltaDor.UI.Forms.Orders.ExternalOrders.";
        
        /// <summary>
        /// Used both to load every request and to mark one request Taken.
        /// </summary>
        ATControllerDAL objATControllerDAL = new ATControllerDAL();
        
        /// <summary>
        /// Grid data source, replaced by the table from the data layer in BindGrid; until then it
        /// has no columns, so AddData fails there and only logs the error.
        /// </summary>
        DataTable dtOrders = new DataTable();


        // Should Place Order Visible
        bool shouldPlaceOrderVisible = false;

        /// <summary>
        /// True while the form has the MDI_X by MDI_Y size; toggled by Ctrl+1.
        /// </summary>
        bool isMaximize = false;
        #endregion


        #region Constructor
        public ExternalOrders()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The market segment OrderFormInvoke opens the order window of, for an exchange an external
        /// request names (NSE, BSE, FONSE, FOBSE, CDNSE, CDBSE, MCX, NCDEX); another name is given as it is.
        /// </summary>
        public static string Segment(string exchange)
        {
            // Matching ignores case, so "fonse" also maps to NSEFO; a null name throws.
            switch (exchange.ToUpper())
            {
                case "NSE": return ExchangeList.NSECM.ToString();
                case "BSE": return ExchangeList.BSECM.ToString();
                case "FONSE": return ExchangeList.NSEFO.ToString();
                case "FOBSE": return ExchangeList.BSEFO.ToString();
                case "CDNSE": return ExchangeList.CDSL.ToString();
                case "CDBSE": return ExchangeList.CDSBFO.ToString();
                // MCX, NCDEX and any unknown name come back unchanged, in their original case.
                default: return exchange;
            }
        }

        /// <summary>
        /// The side OrderFormInvoke reads (Buy, Sell) for the BUY or SELL of an external request.
        /// </summary>
        public static string Side(string buyOrSell)
        {
            // Any value other than SELL, in any case and including "", gives Buy; for example
            // "sell" gives Sell and "B" gives Buy.
            return buyOrSell.ToUpper().Equals("SELL") ? BuyOrSellType.Sell.ToString() : BuyOrSellType.Buy.ToString();
        }

        /// <summary>
        /// Copies one request into the bound table, so it shows in the grid; the source "Id" column
        /// becomes OrderSerialNo, and duplicate ids are not checked.
        /// </summary>
        public void AddData(DataRow data)
        {
            try
            {
                // A null row is ignored, and a missing column is only logged.
                if (data != null)
                {



                    DataRow dtRow = dtOrders.NewRow();
                    DataRow orderRow = (DataRow)data;
                    dtRow["OrderSerialNo"] = orderRow["Id"];
                    dtRow["Exchange"] = orderRow["Exchange"];
                    dtRow["ScripCode"] = orderRow["ScripCode"];
                    dtRow["BuySell"] = orderRow["BuySell"];
                    dtRow["OrderCategory"] = orderRow["OrderCategory"];
                    dtRow["Price"] = orderRow["Price"];
                    dtRow["TriggerPrice"] = orderRow["TriggerPrice"];
                    dtRow["ClientCode"] = orderRow["ClientCode"];
                    dtRow["TradingAccount"] = orderRow["TradingAccount"];
                    dtRow["Validity"] = orderRow["Validity"];
                    dtRow["Quantity"] = orderRow["Quantity"];
                    dtRow["Remarks"] = orderRow["Remarks"];
                    dtRow["LogTime"] = orderRow["LogTime"];
                    dtRow["Action"] = orderRow["Action"];
                    dtOrders.Rows.Add(dtRow);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "AddData(object data) ", ex, strMessageString + "1");
            }
        }

        #endregion
        #region Private Methods
        void ExternalOrders_Load(object sender, EventArgs e)
        {
            // Places the form at the top-left corner of its parent area.
            this.Top = 0;
            this.Left = 0;
            try
            {
                this.ctxtmenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtmenu_Opening);
                // A click on the menu places the order through the same checks as the button, but
                // only while the button is enabled.
                this.ctxtmenu.Click += new EventHandler(ctxtmenu_Click);
                // Detail labels start empty and placing stays disabled until a pending row is
                // selected.
                ClearLables();
                grdOrders.BackgroundColor = Color.White;
                grdOrders.AllowUserToAddRows = false;
                BindGrid();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "ExternalOrders_Load ", ex, strMessageString + "1");
            }
        }

        private void ctxtmenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        void ctxtmenu_Click(object sender, EventArgs e)
        {
            // An enabled button means a pending row is currently selected.
            if (btnPlaceOrder.Enabled)
            {
                PlaceExternalOrder();
            }
        }



        /// <summary>
        /// Resets the selected-order state, and disabling the button blocks placing until
        /// SelectionChanged enables it again.
        /// </summary>
        private void ClearLables()
        {
            lblExchange.Text = "";
            lblOrderSerialNo.Text = "";
            lblScripCode.Text = "";
            lblBuySell.Text = "";
            lblPrice.Text = "";
            lblTriggerPrice.Text = "";
            lblQuantity.Text = "";
            lblOrderCategory.Text = "";
            lblClientCode.Text="";
            lblTradingAccount.Text="";
            lblValidity.Text = "";
            lblAction.Text = "";
            lblRemarks.Text = "";
            btnPlaceOrder.Enabled = false;

        
        }


        private void BindGrid()
        {
            // Grid columns are generated from this table, so it must carry every column that
            // SelectionChanged and CellPainting read by name, such as Action and Remarks.
            dtOrders = objATControllerDAL.GetAllExternalOrderRequest();
            grdOrders.DataSource = dtOrders;
            grdOrders.AutoGenerateColumns = true;
            foreach (DataGridViewRow row in grdOrders.Rows)
            {
                // CellPainting paints every data cell itself and sets Handled, so it draws over
                // this colour.
                row.DefaultCellStyle.BackColor = Color.Orange;
            }
            grdOrders.Refresh();
            grdOrders.Update();
        }

        private void grdOrders_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }
        
        private void grdOrders_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
        }

        private void grdOrders_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void grdOrders_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void grdOrders_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                
              
                // Multi-select is off, so at most one row is selected.
                if (grdOrders.SelectedRows.Count > 0)
                {
                    DataGridViewRow row = grdOrders.SelectedRows[0];
                    // Only a row whose Action and Remarks are both empty counts as pending; a
                    // DBNull cell reads as "", so it counts as empty.
                    if (string.IsNullOrEmpty(row.Cells["Action"].Value.ToString()) && string.IsNullOrEmpty(row.Cells["Remarks"].Value.ToString()))
                    {
                        lblOrderSerialNo.Text = row.Cells["OrderSerialNo"].Value.ToString();
                        lblExchange.Text = row.Cells["Exchange"].Value.ToString();
                        lblScripCode.Text = row.Cells["ScripCode"].Value.ToString();
                        lblBuySell.Text = row.Cells["BuySell"].Value.ToString();
                        lblPrice.Text = row.Cells["Price"].Value.ToString();
                        lblTriggerPrice.Text = row.Cells["TriggerPrice"].Value.ToString();
                        lblQuantity.Text = row.Cells["Quantity"].Value.ToString();
                        lblOrderCategory.Text = row.Cells["OrderCategory"].Value.ToString();
                        lblClientCode.Text = row.Cells["ClientCode"].Value.ToString();
                        lblTradingAccount.Text = row.Cells["TradingAccount"].Value.ToString();
                        lblValidity.Text = row.Cells["Validity"].Value.ToString();
                        lblAction.Text = row.Cells["Action"].Value.ToString();
                        lblRemarks.Text = row.Cells["Remarks"].Value.ToString();
                        // This is the only step that enables placing.
                        btnPlaceOrder.Enabled = true;
                    }
                    else
                    {
                        ClearLables();
                    }
                }
                else
                {
                    ClearLables();
                }





            }
            catch (Exception ex)
            {
                // After any failure reading cells, no stale selection remains for placing.
                ClearLables();
                ErrorLogger.HandleError(strMessageString + "grdOrders_SelectionChanged ", ex, strMessageString + "1");
            }
        }

        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            PlaceExternalOrder();
        }

        public void PlaceExternalOrder()
        {
            try
            {
                // Checks run in this order: no selection, then a remark, then already taken, then
                // a disabled button.
                if (string.IsNullOrEmpty(lblOrderSerialNo.Text))
                {
                    MessageBox.Show("Please select valid record to place order");
                    return;
                }
                if (!string.IsNullOrEmpty(lblRemarks.Text))
                {
                    MessageBox.Show("Invalid Record to place order");
                    return;
                }
                if (!string.IsNullOrEmpty(lblAction.Text))
                {
                    MessageBox.Show("Order is already placed for this record");
                    return;
                }

                if (!btnPlaceOrder.Enabled)
                {
                    MessageBox.Show("Please select valid record to place order");
                    return;
                }
                string serialNo = lblOrderSerialNo.Text;
                string exchange = lblExchange.Text;
                string token = lblScripCode.Text;
                string buyOrSell = lblBuySell.Text;
                string orderCategory = lblOrderCategory.Text;
                string price = lblPrice.Text;
                string triggerPrice = lblTriggerPrice.Text;
                string quantity = lblQuantity.Text;
                string clientCode = lblClientCode.Text;
                string tradingAccount = lblTradingAccount.Text;
                string validity = lblValidity.Text;
                // A one-row table with typed columns, handed to the order window as its data.
                DataTable dtStrings = new DataTable();
                dtStrings.Columns.Add("Exchange", typeof(string));
                dtStrings.Columns.Add("ScripCode", typeof(string));
                dtStrings.Columns.Add("BuySell", typeof(string));
                dtStrings.Columns.Add("OrderCategory", typeof(string));
                dtStrings.Columns.Add("Price", typeof(double));
                dtStrings.Columns.Add("TriggerPrice", typeof(double));
                dtStrings.Columns.Add("Quantity", typeof(Int32));
             
                dtStrings.Columns.Add("ClientCode", typeof(string));
                dtStrings.Columns.Add("TradingAccount", typeof(string));
                dtStrings.Columns.Add("Validity", typeof(string));

                DataRow dr = dtStrings.NewRow();

                dr["Exchange"] =exchange;
                dr["ScripCode"] = token;
                dr["BuySell"] = buyOrSell;
                dr["OrderCategory"] = orderCategory;
                // Text assigned to the double and Int32 columns is converted here; text that does
                // not parse, such as an empty price, throws before UpdateStatus runs and is only
                // logged.
                dr["Price"] = price;
                dr["TriggerPrice"] = triggerPrice;
                dr["Quantity"] = quantity;
                dr["ClientCode"] = clientCode;
                dr["TradingAccount"] = tradingAccount;
                dr["Validity"] = validity;
                dtStrings.Rows.Add(dr);
                // The store is marked Taken before the local row changes and the order window
                // opens.
                objATControllerDAL.UpdateStatus(Convert.ToInt32(serialNo), "Taken");
                DataRow[] rows = null;
                

            
                   // Builds the filter from the label text, for example "17" gives
                   // "OrderSerialNo=17"; the value is numeric because Convert.ToInt32 has already
                   // succeeded on it.
                   rows=  dtOrders.Select("OrderSerialNo=" + serialNo);
                  
                if (rows != null && rows.Length > 0)
                {
                    // Changing the bound row makes CellPainting draw it blue and makes
                    // SelectionChanged treat it as no longer pending.
                    rows[0]["Action"] = "Taken";
                }
              
                
                // Prevents the same row from being placed a second time until another selection
                // reloads the labels.
                lblAction.Text = "Taken";
                btnPlaceOrder.Enabled = false;
 
                if (dtStrings!=null && dtStrings.Rows.Count>0)
                {
                    // Maps the raw exchange and side, for example "FONSE" and "sell" give NSEFO
                    // and Sell.
                    EltaDorApplication.MainFormController.OrderFormInvoke(Segment(exchange), Side(buyOrSell), CommandContextSender.ExternalSystem, dtStrings.Rows[0]);
                }
           }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "PlaceExternalOrder()", ex, strMessageString + "1");
            }
        }


        private void grdOrders_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing F1 in the grid places the selected request.
            if (e.KeyValue == 112 || e.KeyValue == (int)Keys.F1)
            {
                PlaceExternalOrder();
            }
        }








        private void grdOrders_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

    
                    int rowindex = grdOrders.HitTest(e.X, e.Y).RowIndex;
            }
        }
        #endregion

        private void grdOrders_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            shouldPlaceOrderVisible = false;
            // Header cells have index -1, so right-clicks on them leave the menu suppressed.
            if (e.Button == MouseButtons.Right && e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                // Selecting the row first runs SelectionChanged, so the labels and button are set
                // before the menu opens.
                this.grdOrders.Rows[e.RowIndex].Selected = true;
                shouldPlaceOrderVisible = true;
            }
        }

        /// <summary>
        /// Cancels any opening that does not follow a right-click on a cell; otherwise the single
        /// item mirrors the button's enabled state.
        /// </summary>
        private void ctxtmenu_Opening_1(object sender, CancelEventArgs e)
        {
            if (!shouldPlaceOrderVisible)
            {
                e.Cancel = true;
            }
            else
            {
                ctxtmenu.Items[0].Enabled = btnPlaceOrder.Enabled;
            }
            // Resetting the flag means each opening needs a fresh right-click.
            shouldPlaceOrderVisible = false;
        }

        private void grdOrders_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells keep the default painting.
            if (e.RowIndex == -1) return;
        
            // The selected row paints black, Taken rows blue, and all other rows white; each
            // branch fills the background, draws the content and sets Handled to skip the default
            // painting.
            if (grdOrders.SelectedRows.Count > 0 && grdOrders.SelectedRows[0].Index == e.RowIndex)
            {
                using (SolidBrush cellBackground = new SolidBrush(Color.Black))
                    e.Graphics.FillRectangle(cellBackground, e.CellBounds);
                e.PaintContent(e.ClipBounds);
                e.Handled = true;
            }
            else if (grdOrders.Rows[e.RowIndex].Cells["Action"].Value.ToString().Equals("Taken"))
            {
                using (SolidBrush cellBackground = new SolidBrush(Color.Blue))
                    e.Graphics.FillRectangle(cellBackground, e.CellBounds);
                e.PaintContent(e.ClipBounds);
                // White text is set on the row style so it stays readable on the blue fill.
                grdOrders.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.White;
                e.Handled = true;
            }
            else
            {
                using (SolidBrush cellBackground = new SolidBrush(Color.White))
                    e.Graphics.FillRectangle(cellBackground, e.CellBounds);
                e.PaintContent(e.ClipBounds);
                e.Handled = true;
            }
           
        }

        private void ExternalOrders_Shown(object sender, EventArgs e)
        {

        }

        private void grdOrders_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+1 toggles between the configured minimum size and the MDI size, and moves the
            // form to the origin when enlarging it.
            if (e.Control && e.KeyCode == Keys.D1)
            {
                if (isMaximize)
                {
                    this.ClientSize = new System.Drawing.Size(ConfigurationService.MDI_Min_Wdith, ConfigurationService.MDI_Min_Height);
                }
                else
                {
                    this.Location=new Point(0,0);
                    this.ClientSize = new System.Drawing.Size(ConfigurationService.MDI_X,ConfigurationService.MDI_Y);
                }
                isMaximize = !isMaximize;
            }
        }

       

       

       

       
    }
}
