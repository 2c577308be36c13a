/*
 * Lets the user choose, for each reverse message type in the combo box, which fields are used and
 * in what order, and stores that choice as one comma-separated string per type. Choosing a type
 * fills the available list from a fixed field set and loads that type's saved order into the
 * selected list through ProfileDAL. The add, remove and move buttons change only the selected
 * list. Saving writes the joined string under the combo's display text, then clears
 * ConfigurationService.ReverseMessageColumnsListDic and refills it from the rows TradesDAL
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.Framework.Views;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Framework;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.View;


namespace EltaDor.UI.Forms.Tools
{
    public partial class ReverseMessageColumnSelection : BaseForm
    {
        private string strMessageString = "Forms.View.AdminMessages.";
        /// <summary>
        /// The one list bound to the available list box; cboRverseMessageType_SelectedIndexChanged
        /// refills it in place for each type.
        /// </summary>
        List<string> _items = new List<string>();
        List<string> _selectedColumns = new List<string>();
        #region Constructor
        public ReverseMessageColumnSelection()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Accessors

        public System.Collections.ArrayList SelectedColumnList
        {
            get
            {
                return this._selectedColumnList;
            }
            set
            {
                this._selectedColumnList = value;
            }
        }

        #endregion

        #region Members
        private System.Collections.ArrayList _selectedColumnList = new System.Collections.ArrayList();
        /// <summary>
        /// Table from the last reload in SaveColumnProfile; each row gives a ReverseMessageType key
        /// and its ReverseMessageColumn string.
        /// </summary>
        private System.Data.DataTable RMdatatable;
        #endregion
       
        #region Events
        private void ColumnSelectionForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The status label is cleared first so an old success message is not left showing after a
        /// failed save; only a true result sets it again, and exceptions are logged, not shown.
        /// </summary>
        private void btnSaveMktWatColSel_Click(object sender, EventArgs e)
        {
            lblMsg.Text = "";
            bool saved = false;
            try
            {
                saved = this.SaveColumnProfile();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnSaveMktWatColSel_Click " + ex.Message + " : " + ex.StackTrace);
            }
            if (saved)
            {
                lblMsg.Text = "Profile has been saved.";
            }
        }

        /// <summary>
        /// Appends each highlighted available field to the end of the selected list, skipping names
        /// already there; the available list is not changed. Example: with Price already selected
        /// and Price and Scrip highlighted, only Scrip is added.
        /// </summary>
        private void btnAddMktWatColSel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lstAvailableColumnsMktWatColSel.SelectedItems != null)
                {
                    foreach (string columnName in this.lstAvailableColumnsMktWatColSel.SelectedItems)
                    {
                        if (!this.lstSelectedColumnsMktWatColSel.Items.Contains(columnName))
                        {
                            this.lstSelectedColumnsMktWatColSel.Items.Add(columnName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnAddMktWatColSel_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        private void btnRemoveMktWatColSel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lstSelectedColumnsMktWatColSel.SelectedItems != null)
                {
                    // Removing an item also drops it from SelectedItems, so the loop keeps taking
                    // element 0 until nothing is selected; a foreach over SelectedItems would
                    // change the collection while enumerating it.
                    while (this.lstSelectedColumnsMktWatColSel.SelectedItems.Count > 0)
                    {
                        this.lstSelectedColumnsMktWatColSel.Items.Remove(this.lstSelectedColumnsMktWatColSel.SelectedItems[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnRemoveMktWatColSel_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Moves the item at SelectedIndex, the first selected one, up one row by inserting a copy
        /// of its Text and deleting the original; the guard skips row 0 and no selection (-1).
        /// </summary>
        private void btnMoveUpMktWatColSel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lstSelectedColumnsMktWatColSel.SelectedIndex > 0)
                {
                    this.lstSelectedColumnsMktWatColSel.Items.Insert(this.lstSelectedColumnsMktWatColSel.SelectedIndex - 1, this.lstSelectedColumnsMktWatColSel.Text);
                    // The offsets count from the original, which the insert pushed one row down.
                    // Example: selection at 3, the copy goes in at 2 and the original sits at 4;
                    // the selection becomes 2 and the item at 2 + 2 = 4 is removed.
                    this.lstSelectedColumnsMktWatColSel.SelectedIndex = this.lstSelectedColumnsMktWatColSel.SelectedIndex - 2;
                    this.lstSelectedColumnsMktWatColSel.Items.RemoveAt(this.lstSelectedColumnsMktWatColSel.SelectedIndex + 2);
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnMoveUpMktWatColSel_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Moves the first selected item down one row; the guard skips no selection and the last
        /// row. The copy is inserted past the next item, and the original is removed only
        /// afterwards.
        /// </summary>
        private void btnMoveDownMktWatColSel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lstSelectedColumnsMktWatColSel.SelectedIndex >= 0 && this.lstSelectedColumnsMktWatColSel.SelectedIndex != (this.lstSelectedColumnsMktWatColSel.Items.Count - 1))
                {
                    int index = this.lstSelectedColumnsMktWatColSel.SelectedIndex;
                    this.lstSelectedColumnsMktWatColSel.Items[index + 1].ToString();
                    this.lstSelectedColumnsMktWatColSel.Items.Insert(index + 2, this.lstSelectedColumnsMktWatColSel.Text);
                    // Example: items A, B, C with A selected at 0; the copy goes in at 2 giving A,
                    // B, A, C, the copy is selected, and removing index 0 leaves B, A, C with A at
                    // 1.
                    this.lstSelectedColumnsMktWatColSel.SelectedIndex = index + 2;
                    this.lstSelectedColumnsMktWatColSel.Items.RemoveAt(index);
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnMoveDownMktWatColSel_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void btnCancelMktWatColSel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("btnCancelMktWatColSel_Click " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The form has KeyPreview set, so Escape reaches this handler even while a list or button
        /// has focus.
        /// </summary>
        private void ColumnSelectionForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
#endregion

        /// <summary>
        /// Returns true only when both the save and the reload finish; a blank type shows a message
        /// and returns false, and any exception is logged and also gives false.
        /// </summary>
        private bool SaveColumnProfile()
        {
           
            try
            {
                
                // The combo is a DropDownList, so its Text is empty only while no type is chosen.
                if (string.IsNullOrEmpty(cboRverseMessageType.Text) || cboRverseMessageType.Text.Trim().Length==0)
                {
                    CommonUtility.ShowMessage("Please Select Reverse Message Type ", "EltaDor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
                string strValue = string.Empty;

               
               
                // Joins the selected fields in list order, e.g. Exchange, Price, Scrip becomes
                // "Exchange,Price,Scrip"; an empty list saves an empty string. The Split(',') on
                // load reverses this.
                foreach (string st in lstSelectedColumnsMktWatColSel.Items)
                {
                    if (string.IsNullOrEmpty(strValue))
                    {
                        strValue = st;
                    }
                    else
                        strValue += "," + st;

                }
                using (ProfileDAL objProfileDAL = new ProfileDAL())
                {
                    // The combo's display text, such as "Trade", is the key here and also when the
                    // value is read back.
                    objProfileDAL.SaveReverseMessageColumn(cboRverseMessageType.Text, strValue);
                }

                // Cleared after the save and refilled from every saved row; an exception during
                // the reload leaves it holding only the rows added before it.
                ConfigurationService.ReverseMessageColumnsListDic.Clear();

                using (TradesDAL objTradesDAL = new TradesDAL())
                {
                      RMdatatable = objTradesDAL.GetReverseMessageColumn();
                }
                  if (RMdatatable != null)
                    {
                        for (int i = 0; i < RMdatatable.Rows.Count; i++)
                        {
                            ConfigurationService.ReverseMessageColumnsListDic.Add(RMdatatable.Rows[i]["ReverseMessageType"].ToString(), RMdatatable.Rows[i]["ReverseMessageColumn"].ToString());
                        }
                    }
                  
                    return true;
              }
            
            catch (Exception ex)
            {
                FileLogger.logMessage("SaveColumnProfile " + ex.Message + " : " + ex.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Changing the type discards unsaved edits in the selected list, rebuilds the available
        /// fields and loads the saved order for the new type.
        /// </summary>
        private void cboRverseMessageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblMsg.Text = "";
            string strValue = string.Empty;
            lstSelectedColumnsMktWatColSel.Items.Clear();
            // _items is refilled in place and List<string> raises no change events, so the list
            // box is unbound here and bound to the same list again after the refill.
            lstAvailableColumnsMktWatColSel.DataSource = null;
            // Indexes follow the combo's item order: 0 Order Response, 1 Modify Order, 2 Cancel
            // Orders, 3 Rejected Order, 4 Trade; the final else takes 5 Partial Trade and any
            // other index.
            if (cboRverseMessageType.SelectedIndex == 0)
            {
                _items.Clear();
                _items.Add("Exchange");
                _items.Add("ExchangeOrderId");
                _items.Add("BuySellIndicator");
                _items.Add("TradingAccount");  
                _items.Add("OREOrderID");
                _items.Add("ResponseType");
                _items.Add("Quantity");
                _items.Add("Scrip");
                _items.Add("Price");
                _items.Add("TriggerPrice");
                _items.Add("OrderPlacedBy");
                _items.Add("AccountRefCode");
                _items.Add("ClientCode");
                _items.Add("OrderStatus");
            
            }
            else if (cboRverseMessageType.SelectedIndex == 1)
            {
                // Order Response fields plus ErrorMessage, RemainingQty and TotalQuantity.
                _items.Clear();
                _items.Add("Exchange");
                _items.Add("ExchangeOrderId");
                _items.Add("BuySellIndicator");
                _items.Add("TradingAccount");
                _items.Add("OREOrderID");
                _items.Add("ResponseType");
                _items.Add("Quantity");
                _items.Add("Scrip");
                _items.Add("Price");
                _items.Add("TriggerPrice");
                _items.Add("OrderPlacedBy");
                _items.Add("AccountRefCode");
                _items.Add("ClientCode");
                _items.Add("OrderStatus");
                _items.Add("ErrorMessage");
                _items.Add("RemainingQty");
                _items.Add("TotalQuantity");
            }
            else if (cboRverseMessageType.SelectedIndex == 2)
            {
                // The Modify Order set without TriggerPrice.
                _items.Clear();
                _items.Add("Exchange");
                _items.Add("ExchangeOrderId");
                _items.Add("BuySellIndicator");
                _items.Add("TradingAccount");
                _items.Add("OREOrderID");
                _items.Add("ResponseType");
                _items.Add("Quantity");
                _items.Add("Scrip");
                _items.Add("Price");
                _items.Add("OrderPlacedBy");
                _items.Add("AccountRefCode");
                _items.Add("ClientCode");
                _items.Add("OrderStatus");
                _items.Add("ErrorMessage");
                _items.Add("RemainingQty");
                _items.Add("TotalQuantity");
            }
            else if (cboRverseMessageType.SelectedIndex == 3)
            {
                // The Order Response set without OrderPlacedBy and with ErrorMessage.
                _items.Clear();
                _items.Add("Exchange");
                _items.Add("ExchangeOrderId");
                _items.Add("BuySellIndicator");
                _items.Add("TradingAccount");
                _items.Add("OREOrderID");
                _items.Add("ResponseType");
                _items.Add("Quantity");
                _items.Add("Scrip");
                _items.Add("Price");
                _items.Add("TriggerPrice");
                _items.Add("AccountRefCode");
                _items.Add("ClientCode");
                _items.Add("OrderStatus");
                _items.Add("ErrorMessage");
            }
            else if (cboRverseMessageType.SelectedIndex == 4)
            {
                // Adds TradedQuantity, ExchangeTradeTime and ExchangeTradeID, and has no
                // ResponseType, TriggerPrice or OrderStatus.
                _items.Clear();
                _items.Add("Exchange");
                _items.Add("BuySellIndicator");
                _items.Add("TradingAccount");
                _items.Add("ExchangeOrderId");
                _items.Add("OREOrderID");
                _items.Add("RemainingQty");
                _items.Add("Quantity");
                _items.Add("TradedQuantity");
                _items.Add("Scrip");
                _items.Add("Price");
                _items.Add("ExchangeTradeTime");
                _items.Add("OrderPlacedBy");
                _items.Add("AccountRefCode");
                _items.Add("ClientCode");
                _items.Add("ExchangeTradeID");
            }
            else
            {
                // Same fields, in the same order, as Trade.
                _items.Clear();
                _items.Add("Exchange");
                _items.Add("BuySellIndicator");
                _items.Add("TradingAccount");
                _items.Add("ExchangeOrderId");
                _items.Add("OREOrderID");
                _items.Add("RemainingQty");
                _items.Add("Quantity");
                _items.Add("TradedQuantity");
                _items.Add("Scrip");
                _items.Add("Price");
                _items.Add("ExchangeTradeTime");
                _items.Add("OrderPlacedBy");
                _items.Add("AccountRefCode");
                _items.Add("ClientCode");
                _items.Add("ExchangeTradeID");
            }


            lstAvailableColumnsMktWatColSel.DataSource = _items;
            using (ProfileDAL objProfileDAL = new ProfileDAL())
            {
                // A null or empty result leaves the selected list empty.
                strValue = objProfileDAL.GetReverseMessageColumn(cboRverseMessageType.Text);
            }

            if (!string.IsNullOrEmpty(strValue))
            {
                // Saved names are added as stored, without checking them against the available
                // fields.
                string[] arrColValue = strValue.Split(',');
            
                foreach (string st in arrColValue)
                {
                    lstSelectedColumnsMktWatColSel.Items.Add(st);
                }
            }
            
        }
    }
}
