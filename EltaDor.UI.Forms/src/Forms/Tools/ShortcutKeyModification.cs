/*
 * Lists the menu items that have a keyboard shortcut in a grid, lets the user pick a new key for
 * each from a drop-down, and writes the choices back into the menu XML file. On load,
 * ShortcutKeyList fills the fixed candidate list. filldatagrid then reads the XML from
 * ConfigurationService.getMenuItemsInfo(), collects one row per distinct shortcut through
 * AddChildMenuShortcut, and binds the combo column that AddComboBoxColumn builds. Apply copies the
 * grid choices into _htShortcutKey, while Reset fills htshortkey with defaults and sets isdefault.
 * Both then walk the same loaded XmlDocument with savesmlshortcut, save it back to that path, ask
 * the main form controller to reload the menus, and close the form.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EltaDor.UI.Forms.Base;
using System.Collections;
using EltaDor.Utility.Logging;
using System.Text;
using System.Data;
using System.Linq;
using EltaDor.Framework;
using EltaDor.UI.Utility;
using EltaDor.Utility;
#endregion

namespace EltaDor.UI.Forms.Tools
{
    ///<Summary>
    /// Lets the user view and change the keyboard shortcuts of the menu items.
    ///</Summary>
    public class ShortcutKeyModification : BaseForm
    {
        #region Controls
        /// <summary>
        /// Loaded once by filldatagrid and kept, so that Apply and Reset edit these same nodes in
        /// memory and save them back to the file they came from.
        /// </summary>
        XmlDocument xml;
        /// <summary>
        /// Entries of the drop-down, one string column "ShortcutKey"; AddComboBoxColumn fills it
        /// and then replaces it with a sorted copy.
        /// </summary>
        DataTable dtShortcut = new DataTable();
        /// <summary>
        /// Candidate key texts in the form "Modifier Key"; the list may hold repeats and one blank
        /// entry, both of which AddComboBoxColumn handles.
        /// </summary>
        ArrayList alShortcut = new ArrayList();
        /// <summary>
        /// Menu ID to default key text; filled only by DefaultKey during a reset.
        /// </summary>
        Hashtable htshortkey= new Hashtable();
        /// <summary>
        /// Menu ID to the key chosen in the grid, with any " [Available]" suffix removed; rebuilt
        /// on each Apply.
        /// </summary>
        Hashtable _htShortcutKey = new Hashtable();
        /// <summary>
        /// Grid rows: menu ID, display text without "&amp;", and the shortcut currently stored in
        /// the XML.
        /// </summary>
        DataTable _dtmenu;
        /// <summary>
        /// While true, savesmlshortcut writes keys from htshortkey instead of _htShortcutKey; only
        /// the reset handler sets it, and its finally block clears it again.
        /// </summary>
        private bool isdefault = false;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.DataGridView dgvShortcutkey;
        private System.Windows.Forms.Button btnDefaultshortcutkey;
        #endregion
        #region Constructor
        public ShortcutKeyModification()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Builds the candidate list first because AddComboBoxColumn, reached from filldatagrid,
        /// reads alShortcut; both called methods catch and log their own errors, so this outer
        /// catch seldom sees anything.
        /// </summary>
        private void ShortCutKeyModification_Load(object sender, EventArgs e)
        {
            try
            {
                ShortcutKeyList();
                filldatagrid();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds _dtmenu from the XML, sets up the two bound text columns, binds the table and
        /// adds the combo column; any failure is logged and leaves the grid partly built.
        /// </summary>
        private void filldatagrid()
        {
            try
            {
                 _dtmenu = new DataTable();
                xml = new XmlDocument();
                // The same path is used later by xml.Save, so edits overwrite this file.
                xml.Load(ConfigurationService.getMenuItemsInfo());
                _dtmenu.Columns.Add("Id", typeof(string));
                _dtmenu.Columns.Add("ReportName", typeof(string));
                _dtmenu.Columns.Add("ShortcutKey", typeof(string));
                // fill Shortcut Combodatatable
                dtShortcut.Columns.Add("ShortcutKey", typeof(string));
                // Only the children of each top-level Menuitem can become rows; the top-level
                // items themselves are never listed. The ToolStripMenuItem is only passed along
                // and is not shown anywhere.
                foreach (XmlNode node in xml.SelectNodes("Menus/Menuitem"))
                {
                    ToolStripMenuItem menu = new ToolStripMenuItem(node.Attributes["DisplayText"].Value);
                    AddChildMenuShortcut(menu, node);
                }
                dgvShortcutkey.AutoGenerateColumns = false;
                // Creates the Id and ReportName columns; the combo column added later becomes
                // index 2, which btnApply reads as Cells[2].
                dgvShortcutkey.ColumnCount = 2;
                dgvShortcutkey.Columns[0].Name = "Id";
                dgvShortcutkey.Columns[0].DataPropertyName = "Id";
                dgvShortcutkey.Columns[0].MinimumWidth = 2;
                dgvShortcutkey.Columns[0].Width = 2;
                dgvShortcutkey.Columns[0].Visible = false;
                dgvShortcutkey.Columns[1].Name = "ReportName";
                dgvShortcutkey.Columns[1].HeaderText = "Access Name";
                dgvShortcutkey.Columns[1].DataPropertyName = "ReportName";
                dgvShortcutkey.Columns[1].Width = 240;
                dgvShortcutkey.Columns[1].HeaderCell.Style.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Bold);
                dgvShortcutkey.Columns[1].ReadOnly = true;
                // Sorting the default view orders the grid rows by display name without changing
                // the row order in _dtmenu.
                _dtmenu.DefaultView.Sort = "ReportName asc";
                dgvShortcutkey.DataSource = _dtmenu;
                // The combo column is added only when at least one menu item produced a row.
                if (dgvShortcutkey.Rows.Count > 0)
                {
                     AddComboBoxColumn();
                }
                dgvShortcutkey.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                this.dgvShortcutkey.ColumnHeadersHeight = 30;
                this.dgvShortcutkey.RowsDefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular);
              
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("filldatagrid" + ex.Message);
            }
        }
        /// <summary>
        /// Walks the Menuitem children of node depth first and adds a row to _dtmenu for each item,
        /// apart from mnuLogin, whose ShortCutNSE attribute is non-empty and whose key no earlier
        /// row holds. menuItem is not read.
        /// </summary>
        private void AddChildMenuShortcut(ToolStripMenuItem menuItem, XmlNode node)
        {

            try
            {
                var shortCutkey = string.Empty;
                ToolStripMenuItem submenu;
                foreach (XmlNode childnode in node.SelectNodes("Menuitem"))
                {
                    submenu = new ToolStripMenuItem(childnode.Attributes["DisplayText"].Value);
                     // Reset for each child so that a key from the previous sibling is not carried
                     // over to an item without the attribute.
                     shortCutkey = null;

                    if(childnode.Attributes["ShortCutNSE"]!=null)
                    {
                     shortCutkey = childnode.Attributes["ShortCutNSE"].Value;
                    }
                   

                    // mnuLogin is skipped together with its whole subtree, so nothing below it is
                    // listed.
                    if (!childnode.Attributes["ID"].Value.Equals("mnuLogin"))
                    {
                        if (childnode.ChildNodes.Count > 0)
                        {
                            // Recursing before the item's own row is added means descendants are
                            // listed first and win any duplicate check against their parent.
                            AddChildMenuShortcut(submenu, childnode);
                        }

                        if ( !string.IsNullOrEmpty(shortCutkey))
                        {
                            
                            // During load dtShortcut has no rows yet, because AddComboBoxColumn
                            // fills it afterwards, so in practice only the _dtmenu check below
                            // filters anything.
                            bool rowexits = dtShortcut.AsEnumerable().Where(c => c.Field<string>("ShortcutKey").Equals(shortCutkey)).Count()>0;

                            if (!rowexits)
                            {
                                // Only the first item reached with a given key gets a row. If two
                                // items both store "F8", the second is not shown, and because it
                                // never enters _htShortcutKey, Apply leaves its attribute
                                // unchanged.
                                bool _rowexits = _dtmenu.AsEnumerable().Where(c => c.Field<string>("ShortcutKey").Equals(shortCutkey)).Count() > 0;

                                if (!_rowexits)
                                {
                                    DataRow dr = _dtmenu.NewRow();
                                    dr["Id"] = childnode.Attributes["ID"].Value;
                                    // Strips "&", the access-key marker in WinForms menu text, so
                                    // names read plainly in the grid.
                                    dr["ReportName"] = childnode.Attributes["DisplayText"].Value.Replace("&", "").Trim();
                                    dr["ShortcutKey"] = childnode.Attributes["ShortCutNSE"].Value.Trim();
                                    _dtmenu.Rows.Add(dr);
                                }
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {

                ErrorLogger.Errorlog("AddChildMenuShortcut" + ex.Message);
            }

        }
        /// <summary>
        /// Turns alShortcut into drop-down entries, marking keys that no listed menu item uses with
        /// " [Available]", then binds a sorted copy to a new combo column tied to each row's
        /// ShortcutKey.
        /// </summary>
        private void AddComboBoxColumn()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                foreach (string key in alShortcut)
                {
                    sb.Clear();
                    // True when some grid row already holds this key; the comparison uses the key
                    // untrimmed.
                    bool rowexits = _dtmenu.AsEnumerable().Where(c => c.Field<string>("ShortcutKey").Equals(key)).Count() > 0;
                    // Skips a key already present in either form; "F10" and "Shift F9" each occur
                    // twice in alShortcut, and the second occurrence is dropped here.
                    bool AllreadyAdded = dtShortcut.AsEnumerable().Where(c => c.Field<string>("ShortcutKey").Equals(key.Trim()) || c.Field<string>("ShortcutKey").Equals(key.Trim() + " [Available]")).Count() > 0;
                    if (!AllreadyAdded)
                    {
                        // Example: with no row using "Control L", the entry becomes "Control L
                        // [Available]"; if a row uses it, the entry stays "Control L". A used key
                        // must stay bare so that it matches that row's cell value.
                        if (!rowexits && !string.IsNullOrEmpty(key.Trim()))
                        {

                            sb.Append(key + " [Available]");
                        }
                        else
                        {
                            sb.Append(key);
                        }
                        DataRow dr = dtShortcut.NewRow();
                        // Trimming turns the all-space candidate into "", which gives the
                        // drop-down an empty choice.
                        dr["ShortcutKey"] = sb.ToString().Trim();
                        dtShortcut.Rows.Add(dr);
                    }
                }
                DataView dataview;
                  dataview = dtShortcut.DefaultView;
                dataview.Sort = "ShortcutKey asc"; //sort data view based on column
                // ToTable copies the rows in view order, and the field is replaced with that copy;
                // "" sorts first.
                dtShortcut = dataview.ToTable();
                using (DataGridViewComboBoxColumn dataGridViewComboBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn())
                {
                    // Because the cell is bound to ShortcutKey, a stored key that is missing from
                    // the entries cannot be displayed and raises DataError, which
                    // dgvShortcutkey_DataError absorbs.
                    dataGridViewComboBoxColumn.DataSource = dtShortcut;
                    dataGridViewComboBoxColumn.HeaderText = "Shortcut Key";
                    dataGridViewComboBoxColumn.DisplayMember = "ShortcutKey";
                    dataGridViewComboBoxColumn.ValueMember = "ShortcutKey";
                    dataGridViewComboBoxColumn.DataPropertyName = "ShortcutKey";
                    dataGridViewComboBoxColumn.Width = 215;
                    dataGridViewComboBoxColumn.HeaderCell.Style.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Bold);
                    dgvShortcutkey.Columns.Add(dataGridViewComboBoxColumn);
                    // Sets the drop-down to show at most eight entries before it scrolls.
                    dataGridViewComboBoxColumn.MaxDropDownItems = 8;
                   
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("AddComboBoxColumn" + ex.Message);
            }
        }
        /// <summary>
        /// Fills alShortcut once per form load. The order here does not matter because
        /// AddComboBoxColumn sorts the entries, and the repeats and the blank entry are filtered or
        /// trimmed there.
        /// </summary>
        private void ShortcutKeyList()
        {
            try
            {
                alShortcut.Add("Control L");
                alShortcut.Add("Control O");
                alShortcut.Add("Control T");
                alShortcut.Add("Control A");
                alShortcut.Add("Control P");

                alShortcut.Add("F10");
                alShortcut.Add("Alt F10");
            
                alShortcut.Add("Shift F4");
                alShortcut.Add("Control Shift F4");
                alShortcut.Add("Control Shift A");
                alShortcut.Add("Alt Shift F4");
                alShortcut.Add("F8");
                alShortcut.Add("Control F8");
                alShortcut.Add("Alt F5");
                alShortcut.Add("Control F6");
                alShortcut.Add("Control F7");
                alShortcut.Add("Alt F6");

                alShortcut.Add("F7");
                alShortcut.Add("F10");
                alShortcut.Add("Shift F7");
                alShortcut.Add("Alt F8");

                /*REPORTS*/
                alShortcut.Add("Control H");
                alShortcut.Add("Control B");
                alShortcut.Add("Control M");
                alShortcut.Add("Control J");
                alShortcut.Add("Control D");

                /*TOOLS*/
                alShortcut.Add("Control G");

                /*WATCHES*/
                alShortcut.Add("F4");
                alShortcut.Add("F6");
                alShortcut.Add("Control F5");

                /*MARKET INFORMATION*/
                alShortcut.Add("F5");
                alShortcut.Add("F9");
                alShortcut.Add("Shift F11");
                alShortcut.Add("Alt F11");
                alShortcut.Add("Alt Shift F10");
                alShortcut.Add("Alt Control F10");
                alShortcut.Add("Shift F12");
                alShortcut.Add("Control F12");
                alShortcut.Add("Shift F9");
                alShortcut.Add("Control F9");

                /*ORDERS */
                alShortcut.Add("F1");
                alShortcut.Add("F2");
                alShortcut.Add("Control F1");
                alShortcut.Add("Control F2");
                alShortcut.Add("Control Shift F1");
                alShortcut.Add("Control Shift F2");
                /*FASTORDERENTRY*/
                alShortcut.Add("F11");
                alShortcut.Add("Control F11");
                /*ORDER WINDOWS*/
                alShortcut.Add("F3");
                alShortcut.Add("Shift F2");
                alShortcut.Add("Shift F1");
                alShortcut.Add("Shift F3");
                alShortcut.Add("Alt Control F1");
                alShortcut.Add("Control F3");
                /*SIP*/
                alShortcut.Add("Alt Shift F7");
                alShortcut.Add("Alt Shift F8");
                alShortcut.Add("Alt Shift F9");
                /*BASKET TRADING*/
                alShortcut.Add("Alt PageDown");
                alShortcut.Add("Alt PageUp");

                /*PANIC WITHDRAWAL*/
                alShortcut.Add("Control Z");

                /*BACKUP*/
                alShortcut.Add("Alt F7");
                /*PORTFOLIO WINDOW*/
                alShortcut.Add("Alt F3");
                /*OPTIONS CALCULATOR*/
                alShortcut.Add("Control PageUp");

                /*PREFERENCES*/
                alShortcut.Add("Control R");
                /*PROFILE*/
                alShortcut.Add("Control K");
                /*LOCK WORKSTANTION*/
                alShortcut.Add("Control W");
                alShortcut.Add("Control Shift G");
                alShortcut.Add("Alt K");
                alShortcut.Add("Shift F10");
                alShortcut.Add("Control F10");
                alShortcut.Add("Shift F9");
                alShortcut.Add("Control Alt C");
                alShortcut.Add("Control Shift PageUp");
                alShortcut.Add("Alt G");
                alShortcut.Add("Control Shift C");
                alShortcut.Add("Control Shift P");
                // Becomes the empty "" choice in the drop-down after trimming.
                alShortcut.Add("         ");
                alShortcut.Add("Control N");
                alShortcut.Add("Control C");

                alShortcut.Add("Control E");
                alShortcut.Add("Alt A");
                alShortcut.Add("Alt F1");
                alShortcut.Add("Alt F2");
                alShortcut.Add("Alt F9");
                alShortcut.Add("Alt Q");
                alShortcut.Add("Alt Z");
                alShortcut.Add("Alt S");
                alShortcut.Add("Alt X");
                alShortcut.Add("Alt D");
                alShortcut.Add("Alt C");
                alShortcut.Add("Alt R");
                alShortcut.Add("Alt P");
                alShortcut.Add("Alt U");
                alShortcut.Add("Alt J");
                alShortcut.Add("Alt N");
                alShortcut.Add("Alt Y");
                alShortcut.Add("Shift F5");
                alShortcut.Add("Shift F6");
                alShortcut.Add("Shift F8");
                alShortcut.Add("Control Shift F5");
                alShortcut.Add("Control Shift F6");
                alShortcut.Add("Control Shift F7");
                alShortcut.Add("Control Shift F8");
                alShortcut.Add("Control Shift F9");
                alShortcut.Add("Control Shift F10");
                alShortcut.Add("Control Shift F11");
                alShortcut.Add("Control Shift Z");
                alShortcut.Add("Control Shift Q");
                
                alShortcut.Add("Control Shift M");
                alShortcut.Add("Control Shift K");
                alShortcut.Add("Control Shift I");

            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("ShortcutKeyList" + ex.Message);

            }
        }
        /// <summary>
        /// Fills htshortkey with the default key for each menu ID. Hashtable.Add throws on a
        /// repeated ID, so each ID may appear only once here; the catch logs such a failure and
        /// keeps the entries added before it.
        /// </summary>
        private void DefaultKey()
        {
            try
            {
                htshortkey.Add("mnuEODChart", "Control L");
                htshortkey.Add("mnuLogout", "Control O");
                htshortkey.Add("mnuLoadChartImage", "Control T");
                htshortkey.Add("mnuIChart", "Control A");
                htshortkey.Add("mnuPrint", "Control P");

                htshortkey.Add("mnuMessagelog", "F10");
                htshortkey.Add("mnuAlertlog", "Alt F10");
                 
                htshortkey.Add("mnuTickerEquity", "Shift F4");
                htshortkey.Add("mnuTickerDerivatives", "Control Shift F4");
                htshortkey.Add("mnuTickerIntegrated", "Alt Shift F4");
                htshortkey.Add("mnuTrades", "F8");
                htshortkey.Add("mnuTradeModify", "Control F8");
                htshortkey.Add("mnuNetpositionIntegrated", "Alt F6");
                htshortkey.Add("mnuMyNetposition", "Alt F5");
                htshortkey.Add("mnuOrdersHistory", "F7");
                htshortkey.Add("mnuSecurityInformation", "Shift F7");
                htshortkey.Add("mnucommcontractInformation", "Alt F8");

                /*REPORTS*/
                htshortkey.Add("mnuDPHoldingReport", "Control H");
                htshortkey.Add("mnuObligationReport", "Control B");
                htshortkey.Add("mnuClientMarginReport", "Control M");
                htshortkey.Add("mnuReAdjustmentReport", "Control J");
                htshortkey.Add("mnuClientDashboard", "Control D");


                /*TOOLS*/
                htshortkey.Add("mnuSpreadArbitragewatch", "Control G");
                /*WATCHES*/
                htshortkey.Add("mnuMarketwatch", "F4");
                htshortkey.Add("mnuBestFive", "F6");
                htshortkey.Add("mnuCombinedMarketdepth", "Control F5");

                /*MARKET INFORMATION*/
                htshortkey.Add("mnuMarketPicture", "F5");
                htshortkey.Add("mnuMarketSnapshot", "F9");
                htshortkey.Add("mnuNSEAuctionInquiry", "Shift F11");
                htshortkey.Add("mnuBSEAuctionInquiry", "Alt F11");
                htshortkey.Add("mnuMostActiveSecurities", "Alt Shift F10");
                htshortkey.Add("mnuTopGainersLosers", "Alt Control F10");
                htshortkey.Add("mnuMarketMovementEquity", "Shift F12");
                htshortkey.Add("mnuMarketMovementDerivative", "Control F12");
                htshortkey.Add("mnuSnapQuoteEquity", "Shift F9");
                htshortkey.Add("mnuSnapQuoteDerivative", "Control F9");

                /*ORDERS */
                htshortkey.Add("mnuPlaceBuyOrders", "F1");
                htshortkey.Add("mnuPlaceSellOrders", "F2");
                htshortkey.Add("mnuPlaceDervBuyOrders", "Control F1");
                htshortkey.Add("mnuPlaceDervSellOrders", "Control F2");
                htshortkey.Add("mnuPlaceCommBuyOrders", "Control Shift F1");
                htshortkey.Add("mnuPlaceCommSellOrders", "Control Shift F2");
                /*FASTORDERENTRY*/
                htshortkey.Add("mnuFastOrderEntryEquity", "F11");
                htshortkey.Add("mnuFastOrderEntryDerivative", "Control F11");
                /*ORDER WINDOWS*/
                htshortkey.Add("mnuOrdersBook", "F3");

                htshortkey.Add("mnuModify", "Shift F2");
                htshortkey.Add("mnuCancel", "Shift F1");
                htshortkey.Add("mnuCancelAll", "Shift F3");
                htshortkey.Add("mnuBulkOrdersBook", "Alt Control F1");
                htshortkey.Add("mnuPlaceMultiLegOrder", "Control F3");
                /*SIP*/
                htshortkey.Add("mnuSystematicInvestmentPlan", "Alt Shift F7");
                htshortkey.Add("mnuSystematicInvestmentPlanReport", "Alt Shift F8");
                htshortkey.Add("mnuSystematicInvestmentPlanRejectedReport", "Alt Shift F9");

                /*BASKET TRADING*/
                htshortkey.Add("mnuBasketManagement", "Alt PageDown");
                htshortkey.Add("mnuBasketTrading", "Alt PageUp");

                /*PANIC WITHDRAWAL*/
                htshortkey.Add("mnuPanicWithdrawal", "Control Z");

                /*BACKUP*/
                htshortkey.Add("mnuOnlineBackup", "Alt F7");
                /*PORTFOLIO WINDOW*/
                htshortkey.Add("mnuPortfolio", "Alt F3");
                /*OPTIONS CALCULATOR*/
                htshortkey.Add("mnuOptionsCalculator", "Control PageUp");

                /*PREFERENCES*/
                htshortkey.Add("mnuPreferences", "Control R");
                /*PROFILE*/
                htshortkey.Add("mnuColumnProfile", "Control K");
                /*LOCK WORKSTANTION*/
                htshortkey.Add("mnuLockWorkStation", "Control W");
                htshortkey.Add("mnuClientGroupMapping", "Control Shift G");
                htshortkey.Add("mnuShortcut", "Alt K");
                htshortkey.Add("mnuMostActiveSecuritiesWithfilter", "Shift F10");
                htshortkey.Add("mnuTopGainersLosersWithFilter", "Control Shift F10");

                /*MARKET CALCULATOR*/
                htshortkey.Add("mnuCalculator", "Control Alt C");
                /*PIVOT CALCULATOR*/
                htshortkey.Add("mnuPivotCalculator", "Control Shift PageUp");
                /*DynamicReportGallery*/
                htshortkey.Add("mnuDynamicReportGallery", "Alt G");
                /*Live Chat*/
                htshortkey.Add("mnuLiveChat", "Control Shift C");
                /*Option Chain*/
                htshortkey.Add("mnuOptionChain", "Control Shift P");

            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("DefaultKey" + ex.Message);
            }
        }
        /// <summary>
        /// Collects the grid choices, refuses to save if two rows share a key, otherwise rewrites
        /// the XML, saves it, reloads the application menus and closes the form.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared so that choices from an earlier, rejected Apply do not remain.
                _htShortcutKey.Clear();
                foreach (DataGridViewRow dgv in dgvShortcutkey.Rows)
                {
                    // A row left on the empty choice is not added, so savesmlshortcut keeps that
                    // item's current key.
                    if (!string.IsNullOrEmpty(dgv.Cells[2].Value.ToString()))
                    {
                        // The suffix is removed before comparing, so "F8" and "F8 [Available]"
                        // chosen on two rows count as the same key and trigger the warning.
                        if (_htShortcutKey.ContainsValue(dgv.Cells[2].Value.ToString().Replace(" [Available]", "")))
                        {
                            MessageBox.Show("Action fail...! Same Shortcut Key (" + dgv.Cells[2].Value.ToString().Replace(" [Available]", "") + ") " +
                                "is assigned to more than one Menu/Action...", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Returns before any XML node is changed, so a rejected Apply leaves
                            // both the document and the file as they were.
                            return;
                        }
                        // Keyed by the hidden Id column, the same ID that savesmlshortcut looks up
                        // on each XML node.
                        _htShortcutKey.Add(dgv.Cells["Id"].Value.ToString(), dgv.Cells[2].Value.ToString().Replace(" [Available]", ""));
                    }
                }
                // Walks the top-level items just as filldatagrid did, so each listed node is
                // reached again.
                foreach (XmlNode node in xml.SelectNodes("Menus/Menuitem"))
                {
                    ToolStripMenuItem menu = new ToolStripMenuItem(node.Attributes["DisplayText"].Value);
                    savesmlshortcut(menu, node);
                }
                // Saves to the same path the document was loaded from.
                xml.Save(ConfigurationService.getMenuItemsInfo());
                CommonUtility.ShowMessage("Shortcut key saved successfully...(All forms will be close automatically to apply new Shortcut)", "EltaDor", MessageBoxButtons.OK);
                // The success message tells the user that open forms will close when the menus are
                // reloaded.
                EltaDorApplication.MainFormController.ReloadMenuAfterShortcutKeyApply();
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("btnApply_Click" + ex.Message);
            }
        }
        /// <summary>
        /// Recursively rewrites the ShortCutNSE attribute of leaf Menuitem nodes, from htshortkey
        /// when isdefault is set and from _htShortcutKey otherwise. menuItem is not read, and an
        /// exception is logged and ends only the loop of the current level.
        /// </summary>
        private void savesmlshortcut(ToolStripMenuItem menuItem, XmlNode node)
        {
            try
            {
                ToolStripMenuItem submenu;
                foreach (XmlNode childnode in node.SelectNodes("Menuitem"))
                {
                    // In default mode, a leaf whose ID is not in htshortkey is skipped, so items
                    // without a default keep their key; nodes with children always pass so their
                    // subtrees are visited.
                    if ((childnode.ChildNodes.Count != 0) || isdefault == false || htshortkey.ContainsKey(childnode.Attributes["ID"].Value))
                    {
                        if (!childnode.Attributes["ID"].Value.Equals("mnuLogin"))
                        {
                            // A node with child nodes is only descended into; its own attribute is
                            // never rewritten, even if it was listed in the grid.
                            if (childnode.ChildNodes.Count > 0)
                            {
                                submenu = new ToolStripMenuItem(childnode.Attributes["DisplayText"].Value);
                                savesmlshortcut(submenu, childnode);
                            }
                            else
                            {
                                if (childnode.Attributes["ShortCutNSE"] != null)
                                {

                                    if (childnode.Attributes["ShortCutNSE"].Value != null)
                                    {
                                        // Only items that already have a non-blank ShortCutNSE are
                                        // rewritten; an item without one never gains a key here.
                                        if (!childnode.Attributes["ShortCutNSE"].Value.Trim().Equals(string.Empty))
                                        {
                                            // Convert.ToString turns a missing ID lookup (null)
                                            // into "", so items not chosen in the grid are left as
                                            // they are.
                                            if (isdefault || !string.IsNullOrEmpty(Convert.ToString(_htShortcutKey[childnode.Attributes["ID"].Value])))
                                            {
                                                if (isdefault)
                                                {
                                                    // The check above guarantees that the ID is present
                                                    // in htshortkey here: a leaf passes in default mode
                                                    // only when htshortkey contains its ID.
                                                    childnode.Attributes["ShortCutNSE"].Value = htshortkey[childnode.Attributes["ID"].Value].ToString();
                                                }
                                                else
                                                {
                                                    childnode.Attributes["ShortCutNSE"].Value = _htShortcutKey[childnode.Attributes["ID"].Value].ToString();
                                                }
                                            }
                                        }
                                    }

                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("savesmlshortcut", ex, "ShortcutChange");
            }
        }
        /// <summary>
        /// With a handler attached, the grid shows no error dialog of its own; invalid combo
        /// values, such as a stored key that is not in the entry list, end here, and both the early
        /// return and the fall-through leave the cell as it is.
        /// </summary>
        private void dgvShortcutkey_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
          
            try
            {
                if (e.Exception.Message == "DataGridViewComboBoxCell value is not valid.")
                {
                    return;
                }

            }
            catch
            { }

        }
        /// <summary>
        /// After a confirmation, overwrites the listed shortcuts with the defaults from DefaultKey,
        /// saves, reloads the menus and closes the form; the grid selections play no part in this
        /// path.
        /// </summary>
        private void btnDefaultshortcutkey_Click(object sender, EventArgs e)
        {
            try
            {
                // Button2 makes No the default, so pressing Enter does not reset.
                DialogResult result = CommonUtility.ShowMessage("Do you want to Reset all shortcut to Default.", "", MessageBoxButtons.YesNo
                    , MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    // Must be set before savesmlshortcut runs, since that method reads it on every
                    // node.
                    isdefault = true;
                    DefaultKey();
                    // Same walk as Apply, but savesmlshortcut now takes its values from
                    // htshortkey.
                    foreach (XmlNode node in xml.SelectNodes("Menus/Menuitem"))
                    {
                        ToolStripMenuItem menu = new ToolStripMenuItem(node.Attributes["DisplayText"].Value);
                        savesmlshortcut(menu, node);
                    }
                    xml.Save(ConfigurationService.getMenuItemsInfo());
                    CommonUtility.ShowMessage("Reset all shortcut to default saved successfully…(All forms will be close automatically to apply new Shortcut)", "EltaDor", MessageBoxButtons.OK);
                    EltaDorApplication.MainFormController.ReloadMenuAfterShortcutKeyApply();
                    this.Close();

                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("btnDefaultshortcutkey_Click" + ex.Message);

            }
            finally
            {
                // Runs on Yes, on No and on failure, so a later Apply always writes the grid
                // choices rather than the defaults.
                isdefault = false;
            }

        }
        #region Clean up
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.btnApply = new System.Windows.Forms.Button();
            this.dgvShortcutkey = new System.Windows.Forms.DataGridView();
            this.btnDefaultshortcutkey = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShortcutkey)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(301, 406);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(180, 30);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "Save && Apply Shortcut Key";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // dgvShortcutkey
            // 
            this.dgvShortcutkey.AllowUserToAddRows = false;
            this.dgvShortcutkey.AllowUserToDeleteRows = false;
            this.dgvShortcutkey.AllowUserToResizeRows = false;
            this.dgvShortcutkey.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgvShortcutkey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShortcutkey.Location = new System.Drawing.Point(8, 10);
            this.dgvShortcutkey.MultiSelect = false;
            this.dgvShortcutkey.Name = "dgvShortcutkey";
            this.dgvShortcutkey.RowHeadersVisible = false;
            this.dgvShortcutkey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShortcutkey.Size = new System.Drawing.Size(475, 389);
            this.dgvShortcutkey.TabIndex = 3;
            this.dgvShortcutkey.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvShortcutkey_DataError);
            // 
            // btnDefaultshortcutkey
            // 
            this.btnDefaultshortcutkey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultshortcutkey.Location = new System.Drawing.Point(114, 406);
            this.btnDefaultshortcutkey.Name = "btnDefaultshortcutkey";
            this.btnDefaultshortcutkey.Size = new System.Drawing.Size(181, 30);
            this.btnDefaultshortcutkey.TabIndex = 4;
            this.btnDefaultshortcutkey.Text = "Reset All Shortcut To  Default";
            this.btnDefaultshortcutkey.UseVisualStyleBackColor = false;
            this.btnDefaultshortcutkey.Click += new System.EventHandler(this.btnDefaultshortcutkey_Click);
            // 
            // ShortcutKeyModification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 438);
            this.Controls.Add(this.btnDefaultshortcutkey);
            this.Controls.Add(this.dgvShortcutkey);
            this.Controls.Add(this.btnApply);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShortcutKeyModification";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Keyboard Shortcut Key";
            this.Load += new System.EventHandler(this.ShortCutKeyModification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShortcutkey)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
