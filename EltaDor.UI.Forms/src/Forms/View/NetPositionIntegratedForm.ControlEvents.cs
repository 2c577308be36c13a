/*
 * Event handlers for the integrated net-position form. Clicks on the tree view set the filter
 * combo boxes to match the chosen node. Tab and Shift+Tab handlers move focus in a loop through
 * the combo boxes, the grid and the tree. Labels show or hide the filter bar and the tree pane,
 * and run conversion or square-off on the grid rows chosen through the view. Several handlers
 * share layout state. splitContainer1 at Y 0 means the filter bar is hidden and at Y 44 means it
 * is shown. A SplitterDistance of 0 means the tree pane is collapsed, and wndstate holds the
 * window state the form copies when it is maximized.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Views;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Interfaces;
using System.Web.UI;

using Syncfusion.Windows.Forms.Grid;
#endregion

namespace EltaDor.UI.Forms.View
{
    public partial class NetPositionIntegratedForm : BaseForm, ICustomize,IPrintable,IWorkspace
    {
        delegate void DelScripDashBoard(string UMC);

        /// <summary>
        /// Sets the filter combo boxes to match tvNetPosition.SelectedNode, which must not be null
        /// because its Parent is read first. A root node resets most filters to "(ALL)". A child
        /// node copies its own text into the combo box for its category and resets the others. Most
        /// child branches return right after setting their combo box.
        /// </summary>
        private void FilterComboBox()
        {
            if (tvNetPosition.SelectedNode.Parent == null)
            {
                // This test appears throughout the method. When the trading source is "7" and
                // multi-level client is off, the client combo is set to the dealer's own client
                // code instead of "(ALL)".
                if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                {
                    this.cboClient.Text = EltaDorApplication.DealerInfo.ClientCode.ToString();
                }
                else if (tvNetPosition.SelectedNode.Text.Equals("Client Wise"))
                {
                    // The children of the "Client Wise" node are rebuilt from the client combo's
                    // items only when TreeHeaderNode is empty and a single client is chosen.
                    // Otherwise the client filter goes back to "(ALL)".
                    if (String.IsNullOrEmpty(TreeHeaderNode) && tvNetPosition.SelectedNode.Text.Equals("Client Wise"))
                    {
                        if (!this.cboClient.Text.Equals("(ALL)"))
                        {
                            // Find searches every level of the tree for the key "ClientWise". The
                            // old children are cleared only when that node is found.
                            TreeNode[] findNode = tvNetPosition.Nodes.Find("ClientWise", true);
                            if (findNode.Length>0)
                                findNode[0].Nodes.Clear();//remove all the exsiting nodes
                            string clientCode = "";
                            // Adds one child per combo item, skipping "(ALL)" and empty entries.
                            // Each child gets the key "ClientWise" + code and the code as its
                            // text. The Find check skips keys already present, so for items
                            // "(ALL)", "A1", "A1", "B2" two children are added, keyed ClientWiseA1
                            // and ClientWiseB2.
                            for (int clientValueCount = 0; clientValueCount < this.cboClient.Items.Count; clientValueCount++)
                            {
                                clientCode = cboClient.Items[clientValueCount].ToString();
                                if (!clientCode.Equals("(ALL)") && clientCode != "" && findNode[0].Nodes.Find("ClientWise" + clientCode, true).Length == 0)
                                {
                                    if (cboClient.Text.Equals(clientCode))
                                    {
                                        findNode[0].Nodes.Add("ClientWise" + clientCode, clientCode); 
                                    }
                                    else
                                    {
                                        findNode[0].Nodes.Add("ClientWise" + clientCode, clientCode);
                                    }
                                    findNode[0].Tag = "ClientWise";
                                }
                            } 
                        }
                    }
                    else
                    {
                        this.cboClient.Text = "(ALL)";
                    }
                }
                else if (this.cboClient.Text.Equals("(ALL)"))
                {
                    this.cboClient.Text = "(ALL)";
                }
                // Any root node selection, other than the trading-source "7" case, also clears the
                // security, trading account and expiry filters.
                this.cboSecurity.Text = "(ALL)";
                this.cboTradingAccount.Text = "(ALL)";
                this.cboExpiryDate.Text = "(ALL)";

                // Selecting the "Periodicity" root picks the first periodicity entry and stops, so
                // none of the other filters below apply.
                if (tvNetPosition.SelectedNode.Text.Equals("Periodicity"))
                {
                    this.cboPeriodicity.SelectedIndex = 0;
                    return;
                }
            }

            else
            {
                // A node with a parent is handled by its own text first, then by its parent's
                // text. Each match sets one filter and returns.
                if (tvNetPosition.SelectedNode.Text.Equals("Client Wise"))
                {
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                    {
                        this.cboClient.Text = EltaDorApplication.DealerInfo.ClientCode.ToString();
                        return;
                    }
                    this.cboClient.Text = "(ALL)";
                    return;
                }
                else if (tvNetPosition.SelectedNode.Text.Equals("Scrip Wise"))
                {
                    this.cboSecurity.Text = "(ALL)";
                    return;
                }
                else if (tvNetPosition.SelectedNode.Text.Equals("Product Wise"))
                {
                    this.cboTradingAccount.Text = "(ALL)";
                    return;
                }
                else if (tvNetPosition.SelectedNode.Text.Equals("Periodicity"))
                {
                    // The default periodicity depends on IsMyNetPositionOpen: "Daily" when it is
                    // true and "Expiry" when it is false.
                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        this.cboPeriodicity.Text = "Daily";
                        return;
                    }
                    else
                    {
                        this.cboPeriodicity.Text = "Expiry";
                    }
                    return;
                }
                else if (tvNetPosition.SelectedNode.Parent.Text.Equals("Scrip Wise"))
                {
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                    {
                        this.cboClient.Text = EltaDorApplication.DealerInfo.ClientCode.ToString();
                    }
                    else
                    {
                        this.cboClient.Text = "(ALL)";
                    }
                    this.cboTradingAccount.Text = "(ALL)";
                    this.cboSecurity.Text = tvNetPosition.SelectedNode.Text;
                    return;
                }
                else if (tvNetPosition.SelectedNode.Parent.Text.Equals("Client Wise"))
                {
                    this.cboSecurity.Text = "(ALL)";
                    this.cboTradingAccount.Text = "(ALL)";
                    this.cboClient.Text = tvNetPosition.SelectedNode.Text;
                    return;
                }
                else if (tvNetPosition.SelectedNode.Parent.Text.Equals("Product Wise"))
                {
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                    {
                        this.cboClient.Text = EltaDorApplication.DealerInfo.ClientCode.ToString();
                    }
                    else
                    {
                        this.cboClient.Text = "(ALL)";
                    }
                    this.cboSecurity.Text = "(ALL)";
                    this.cboTradingAccount.Text = tvNetPosition.SelectedNode.Text;
                    return;
                }
                else if (tvNetPosition.SelectedNode.Parent.Text.Equals("Periodicity"))
                {
                    // Nodes[0] is treated as the Periodicity root, and its first and last children
                    // get the highlight. When IsMyNetPositionOpen is true, "Daily" is treated as
                    // the first child and "Settlement" as the last. Otherwise "Expiry" is first
                    // and "Daily" is last. The chosen entry turns blue and the other gets the
                    // window colour.
                    if (PreferencesController.IsMyNetPositionOpen)
                    {
                        if (tvNetPosition.SelectedNode.Text.Equals("Settlement"))
                        {
                            tvNetPosition.Nodes[0].FirstNode.BackColor = SystemColors.Window;
                            tvNetPosition.Nodes[0].LastNode.BackColor = Color.Blue;
                        } else if (tvNetPosition.SelectedNode.Text.Equals("Daily"))
                        {
                            tvNetPosition.Nodes[0].LastNode.BackColor = SystemColors.Window;
                            tvNetPosition.Nodes[0].FirstNode.BackColor = Color.Blue;
                        }
                    }
                    else
                    {
                        if (tvNetPosition.SelectedNode.Text.Equals("Expiry"))
                        {
                            tvNetPosition.Nodes[0].LastNode.BackColor = SystemColors.Window;
                            tvNetPosition.Nodes[0].FirstNode.BackColor = Color.Blue;
                        }
                        else if (tvNetPosition.SelectedNode.Text.Equals("Daily"))
                        {
                            tvNetPosition.Nodes[0].FirstNode.BackColor = SystemColors.Window;
                            tvNetPosition.Nodes[0].LastNode.BackColor = Color.Blue;
                        }
                    }
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                    {
                        this.cboClient.Text = EltaDorApplication.DealerInfo.ClientCode.ToString();
                    }
                    else
                    {
                        this.cboClient.Text = "(ALL)";
                    }
                    this.cboSecurity.Text = "(ALL)";
                    this.cboTradingAccount.Text = "(ALL)";
                    this.cboPeriodicity.Text = tvNetPosition.SelectedNode.Text;
                    return;
                }
                else
                {
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                    {
                        this.cboClient.Text = EltaDorApplication.DealerInfo.ClientCode.ToString();
                    }
                    else
                    {
                        this.cboClient.Text = "(ALL)";
                    }
                    this.cboSecurity.Text = "(ALL)";
                    this.cboTradingAccount.Text = "(ALL)";
                    this.cboExpiryDate.Text = "(ALL)";
                    return;
                }
            }
        }


        /// <summary>
        /// Handles a click on a tree node. For nodes under "Periodicity", both highlighted
        /// periodicity children are reset to the window colour before the clicked one is painted
        /// again below.
        /// </summary>
        private void tvNetPosition_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.FullPath.StartsWith("Periodicity"))
            {
                tvNetPosition.Nodes[0].FirstNode.BackColor = SystemColors.Window;
                tvNetPosition.Nodes[0].LastNode.BackColor = SystemColors.Window;
            }


            // Clicking the node that is already selected sets SelectedNode to null and then back.
            // This way the repeat click counts as a change of selection instead of being ignored.
            if(tvNetPosition.SelectedNode != e.Node)
                tvNetPosition.SelectedNode = e.Node;
            else
            {
                tvNetPosition.SelectedNode = null;
                tvNetPosition.SelectedNode = e.Node;
            }

            // Clicking the "Periodicity" root itself highlights its first child and does nothing
            // more.
            if (e.Node.Text.Equals("Periodicity"))
            {
                tvNetPosition.Nodes[0].FirstNode.BackColor = Color.Blue;
                return;
            }
            if (!tvNetPosition.SelectedNode.Text.Equals("Client Wise"))
            {
                // Only the periodicity leaves "Daily", "Expiry" and "Settlement" get the blue
                // highlight when clicked.
                if (e.Node.Text.Equals("Daily") || e.Node.Text.Equals("Expiry") || e.Node.Text.Equals("Settlement"))
                {
                    tvNetPosition.SelectedNode.BackColor = Color.Blue;
                }
            }
            
        }


        private void grdNetPositionIntegrated_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Any focus the label receives is handed on to the exchange combo.
        /// </summary>
        private void lblMessage_Enter(object sender, EventArgs e)
        {
            cboExchange.Focus();
        }

        /// <summary>
        /// Records a plain forward Tab out of the trading account combo in
        /// isTabPressfromTradingAccount. The flag is set here but never cleared. Exceptions are
        /// ignored.
        /// </summary>
        private void cboTradingAccount_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Tab) && !e.Modifiers.Equals(Keys.Shift))
                {
                    isTabPressfromTradingAccount = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Tab from the tree decides whether the grid stays in the tab order. With Shift+Tab, or
        /// when the filter bar is hidden (Y offset 0), the grid keeps its tab stop. Otherwise the
        /// grid is removed, so forward Tab passes over it.
        /// </summary>
        private void tvNetPosition_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (e.Modifiers.Equals(Keys.Shift))
                {
                    grdNetPositionIntegrated.TabStop = true;
                    return;
                }

                if (splitContainer1.Location.Y.Equals(0))
                {
                    grdNetPositionIntegrated.TabStop = true;
                    return;
                }

                grdNetPositionIntegrated.TabStop = false;
            }
        }

        /// <summary>
        /// Called to move focus into the grid. Every call selects the grid. Only the first call,
        /// while setFocusFromDashboardFirstTime is true, also moves the current cell to (1, 1) and
        /// scrolls it into view, and only if the grid has rows. Any exception is ignored.
        /// </summary>
        public void setFocusFromDashboard()
        {
            try
            {
                grdNetPositionIntegrated.Select();
                if (setFocusFromDashboardFirstTime)
                {
                    setFocusFromDashboardFirstTime = false;
                    if (grdNetPositionIntegrated.RowCount > 0)
                    {
                        grdNetPositionIntegrated.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.ScrollInView);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports the view under the key "Int Net Position" each time the form is activated. The
        /// same key names this form's layout in UpdateLayoutXML.
        /// </summary>
        private void NetPositionIntegratedForm_Activated(object sender, EventArgs e)
        {
            try
            {
                _myNetPositionIntegratedView.SetSelectedArrayList("Int Net Position");
            }
            catch{}
        }

        /// <summary>
        /// Shows or hides the filter bar, which takes up the top 44 pixels. When Y is 0, the split
        /// container moves down to Y 44 and shrinks by 44, so a 500-high container becomes 456.
        /// When it is shown, the reverse happens. The new state is saved to the layout XML. Nothing
        /// changes when the form was opened from the dashboard.
        /// </summary>
        private void HideandShowFilterbar()
        {
            try
            {
                if (!_IsThisOpenFromDashBoard)
                {
                    if (splitContainer1.Location.Y.Equals(0))
                    {
                        this.FilterBar = true;
                        splitContainer1.Location = new Point(0, 44);
                        splitContainer1.Size = new Size(splitContainer1.Width, splitContainer1.Height - 44);
                        this.panel1.Visible = true;
                        this.panel2.Visible = true;
                        this.panel3.Visible = true;
                        lblFilterBar.Text = "Hide FilterBar";
                    }
                    else
                    {
                        this.FilterBar = false;
                        this.panel1.Visible = false;
                        this.panel2.Visible = false;
                        this.panel3.Visible = false;
                        splitContainer1.Location = new Point(0, 0);
                        splitContainer1.Size = new Size(splitContainer1.Width, splitContainer1.Height + 44);
                        lblFilterBar.Text = "Show FilterBar";
                    }

                    CustomizeUserInterface.UpdateLayoutXML("Int Net Position", this.FilterBar);
                }
            }
            catch
            {
            }
        }

        private void lblFilterBar_Click(object sender, EventArgs e)
        {
            HideandShowFilterbar();
        }

        private void lblTreeView_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_IsThisOpenFromDashBoard)
                {
                    if (lblTreeView.Text.Equals("Show Tree View"))
                    {
                        // Reopening the tree restores the width saved when it was hidden, and also
                        // hides the filter bar. The height grows by 44 only when the bar was
                        // showing (Y offset 44).
                        splitContainer1.SplitterDistance = _TreeViewWindowLength;
                        tvNetPosition.TabStop = true;
                        grdNetPositionIntegrated.TabStop = false;
                        PreferencesController.IsdisplayTreeViewInNP = true;
                        // The tree nodes are rebuilt each time the pane is reopened.
                        populateTreeView();
                        lblTreeView.Text = "Hide Tree View";
                        //By default hiding filter bar when Tree view Opens
                        this.FilterBar = false;
                        this.panel1.Visible = false;
                        this.panel2.Visible = false;
                        this.panel3.Visible = false;
                        if (!splitContainer1.Location.Y.Equals(0))
                            splitContainer1.Size = new Size(splitContainer1.Width, splitContainer1.Height + 44);
                        splitContainer1.Location = new Point(0, 0);
                        lblFilterBar.Text = "Show FilterBar";
                    }
                    else
                    {
                        // The current splitter width is saved before the pane is collapsed to 0.
                        // For example, 220 is stored in _TreeViewWindowLength and set back when
                        // "Show Tree View" is clicked.
                        _TreeViewWindowLength = splitContainer1.SplitterDistance;
                        splitContainer1.SplitterDistance = 0;
                        tvNetPosition.TabStop = false;
                        PreferencesController.IsdisplayTreeViewInNP = false;
                        TvRefresh = false;
                        lblTreeView.Text = "Show Tree View";
                    }
                }
            }
            catch{}
        }

        /// <summary>
        /// Tab from the grid closes the focus loop. Shift+Tab goes back to the trading account
        /// combo. When the tree pane is collapsed (SplitterDistance 0), focus goes to the exchange
        /// combo. Otherwise focus goes to the tree.
        /// </summary>
        private void grdNetPositionIntegrated_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if(e.KeyCode.Equals(Keys.Tab))
                {
                    if ((e.Modifiers == Keys.Shift))
                    {
                        cboTradingAccount.Focus();
                    }
                    else if (splitContainer1.SplitterDistance.Equals(0))
                    {
                        cboExchange.Select();
                    }
                    else
                    {
                        // If no node is selected, or a periodicity node is selected, Nodes[1] is
                        // selected before the tree gets focus. This needs at least two root nodes.
                        if (tvNetPosition.SelectedNode == null)
                        {
                            tvNetPosition.SelectedNode = tvNetPosition.Nodes[1];
                        }
                        else if (tvNetPosition.SelectedNode.Text.Equals("Periodicity") || tvNetPosition.SelectedNode.Text.Equals("Daily") || tvNetPosition.SelectedNode.Text.Equals("Expiry") || tvNetPosition.SelectedNode.Text.Equals("Settlement"))
                        {
                            tvNetPosition.SelectedNode = tvNetPosition.Nodes[1];
                        }
                        tvNetPosition.Focus();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Records Shift+Tab on the exchange combo in isShiftTabExchange. The flag is not cleared
        /// here.
        /// </summary>
        private void cboExchange_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Tab) && e.Modifiers == Keys.Shift)
                {
                    isShiftTabExchange = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends a conversion command for one position. Because &amp;&amp; binds tighter than ||,
        /// the count test passes for a single chosen row, or for two rows where the second row's
        /// column 1 is "999999998" or its column 2 is "999999999". If GetSelectedItem does not
        /// return an ArrayList, rowList is null and the exception that follows is swallowed.
        /// </summary>
        private void lblConversion_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row;
                ArrayList rowList = _myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                double qty;
                
                int GridRowCount = rowList.Count;
                if (GridRowCount.Equals(1) || rowList.Count.Equals(2) && (((DataRow)rowList[1]).ItemArray[1].Equals("999999998") || ((DataRow)rowList[1]).ItemArray[2].Equals("999999999")))
                {
                    row = (DataRow)rowList[0];
                    // The first row is converted only when its Scrip is not empty and not
                    // "999999998". Its Net Qty must also be non-zero, its exchange must be in the
                    // dealer's exchange list, and its Group must not be "AU".
                    if (row != null && !String.IsNullOrEmpty(row["Scrip"].ToString()) && !row["Scrip"].Equals("999999998"))
                    {
                        qty = Convert.ToDouble(row["Net Qty"]);
                        if (qty != 0 && EltaDorApplication.DealerInfo.ExchangeList.Contains(row["Exchange"].ToString()) && !row["Group"].ToString().Equals("AU"))
                        {
                            // The sign of Net Qty chooses the side. For example, 50 sends Buy and
                            // -50 sends Sell.
                            if (qty > 0)
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(CommandContextSender.OtherComponent, Commands.Conversion, BuyOrSellType.Buy, row));
                            else
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(CommandContextSender.OtherComponent, Commands.Conversion, BuyOrSellType.Sell, row));
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Has the same signature as SquareOffPositionFromServer, so that method can be started
        /// with BeginInvoke below.
        /// </summary>
        private delegate void SquareOffFromServer(ArrayList SelectedRow, string NetpositionType);

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal. For example,
        /// AB'C becomes AB''C. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Squares off the chosen positions. When the server-side square-off preference is on, it
        /// asks for confirmation and runs SquareOffPositionFromServer in the background. Otherwise
        /// it gathers accepted orders and the position rows into a DataSet for the order form.
        /// Exceptions are swallowed.
        /// </summary>
        private void lblSquareOff_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList rowList = _myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
                int GridRowCount = rowList.Count;
                // A single chosen row whose column 2 is "999999999" or "999999998" is not squared
                // off.
                if (GridRowCount.Equals(1))
                {
                    if (((DataRow)rowList[0]).ItemArray[2].ToString().Equals("999999999") || ((DataRow)rowList[0]).ItemArray[2].ToString().Equals("999999998"))
                    {
                        return;
                    }
                }
                int Rows = rowList.Count;
                // With exactly two rows, the action stops if the first row's column 2 is
                // "999999998" or the second row's column 2 is "999999999".
                if (Rows.Equals(2))
                {
                    if(((DataRow)rowList[0]).ItemArray[2].ToString().Equals("999999998") || ((DataRow)rowList[1]).ItemArray[2].ToString().Equals("999999999"))
                    {
                        return;
                    }
                }

                if (rowList.Count > 0)
                {
                    if (PreferencesController.IsSqrOffPositionwithoutBulkOrder)
                    {
                        string Caption = string.Empty;
                        // The dialog caption depends on whether the trading source is "7".
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            Caption = "MarketPulse";
                        }
                        else
                        {
                            Caption = "EltaDor";
                        }

                        string msgStr = string.Empty;
                        // The single-row prompt names the client code only when the trading source
                        // is not "7". Several rows get one general prompt.
                        if (rowList.Count == 1)
                        {
                            if (ConfigurationService.getTradingSource().Equals("7"))
                            {
                                msgStr = "Do you want to SquareOff Position with Pending cancellation for " + ((DataRow)rowList[0])["TradingAccount"].ToString() + " " + ((DataRow)rowList[0])["Exchange"].ToString() + " " + ((DataRow)rowList[0])["Scrip"].ToString() + "...?";
                            }
                            else
                            {
                                msgStr = "Do you want to SquareOff Position with Pending cancellation for " + ((DataRow)rowList[0])["ClientCode"].ToString() + " " + ((DataRow)rowList[0])["TradingAccount"].ToString() + " " + ((DataRow)rowList[0])["Exchange"].ToString() + " " + ((DataRow)rowList[0])["Scrip"].ToString() + "...?";
                            }
                        }
                        else
                        {
                            msgStr = "Do you want to SquareOff Position with Pending cancellation for selected NetPosition rows...?";
                        }
                        DialogResult dialog = MessageBox.Show(msgStr, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (dialog.Equals(DialogResult.Yes))
                        {
                            // The square-off type is "Daily" only when the periodicity combo shows
                            // "Daily". Any other value sends "Integrated".
                            string NPtype = "Integrated";
                            if (cboPeriodicity.Text.Equals("Daily"))
                            {
                                NPtype = "Daily";
                            }
                            else
                            {
                                NPtype = "Integrated";
                            }
                            SquareOffFromServer SqrofffromServer = new SquareOffFromServer(SquareOffPositionFromServer);
                            // BeginInvoke runs the square-off on another thread, so the UI thread
                            // does not wait. No callback is given, and exceptions raised there are
                            // not caught by this method's try block.
                            SqrofffromServer.BeginInvoke(rowList, NPtype, null, null);
                        }
                    }
                    else
                    {
                        // myDataSet receives the accepted orders table, if any, first, and then
                        // the position table named "Table1".
                        DataSet myDataSet = new DataSet();
                        DataTable dt = new DataTable();
                        DataTable dtOrder = new DataTable();
                        string Query = string.Empty;
                        string whereclause4OrderforSQ1 = string.Empty;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            // Rows with a non-empty UMC look up their ACCEPTED orders with the
                            // same client, product type (the TradingAccount column), scrip and
                            // exchange. Each value is quoted through EscapeSqlValue.
                            if (!string.IsNullOrEmpty(((DataRow)rowList[i])["UMC"].ToString()))
                            {
                                whereclause4OrderforSQ1 = ("ClientCode = '" + EscapeSqlValue(((DataRow)rowList[i])["ClientCode"].ToString()) + "' and ProductType = '" + EscapeSqlValue(((DataRow)rowList[i])["TradingAccount"].ToString()) + "' and Scrip = '" + EscapeSqlValue(((DataRow)rowList[i])["Scrip"].ToString()) + "' and Exchange = '" + EscapeSqlValue(((DataRow)rowList[i])["Exchange"].ToString()) + "' ");
                                Query = "SELECT * FROM OrdersBookQuery Where Status = 'ACCEPTED' AND " + whereclause4OrderforSQ1 + "";
                                using (OrdersBookDAL objOBDAL = new OrdersBookDAL())
                                {
                                    dtOrder = objOBDAL.GetDatatable(Query);
                                }
                                // The first non-empty order result is copied in as table 0, and
                                // later results are added to it row by row. If no orders match for
                                // any row, the set has no orders table.
                                if (myDataSet.Tables.Count.Equals(0) && dtOrder.Rows.Count > 0)
                                {
                                    myDataSet.Tables.Add(dtOrder.Copy());
                                }
                                else if (myDataSet.Tables.Count.Equals(1) && dtOrder.Rows.Count > 0)
                                {
                                    foreach (DataRow orderrow in dtOrder.Rows)
                                    {
                                        myDataSet.Tables[0].Rows.Add(orderrow.ItemArray);
                                    }
                                }
                            }

                            // Only rows with a non-empty, non-zero Net Qty become square-off rows.
                            if (!string.IsNullOrEmpty(((DataRow)rowList[i])["Net Qty"].ToString()) && Convert.ToDouble(((DataRow)rowList[i])["Net Qty"]) != 0)
                            {
                                DataRow datarow = ((DataRow)rowList[i]).Table.NewRow();
                                // datarow is a detached copy of the selected grid row, so the
                                // Math.Abs writes below change only the copy, not the source row.
                                datarow.ItemArray = ((DataRow)rowList[i]).ItemArray;
                                // Quantity, value and lot count are written as absolute values.
                                // For MCX, NCDEX and MCXSX, Net Qty is then replaced by the lot
                                // count, so NetLot -3 gives Net Qty 3.
                                datarow["Net Qty"] = Math.Abs(Convert.ToInt32(datarow["Net Qty"]));
                                datarow["Net Val"] = Math.Abs(Convert.ToDecimal(datarow["Net Val"]));
                                datarow["NetLot"] = Math.Abs(Convert.ToDecimal(datarow["NetLot"]));
                                if (datarow["Exchange"].Equals("MCX") || datarow["Exchange"].Equals("NCDEX") || datarow["Exchange"].Equals("MCXSX"))
                                {
                                    datarow["Net Qty"] = Math.Abs(Convert.ToInt32(datarow["NetLot"]));
                                }

                                // The first qualifying row sets dt to an empty clone of the grid
                                // table's schema. Later rows are added to that clone, since its
                                // row count is no longer 0.
                                if (dt.Rows.Count.Equals(0))
                                {
                                    dt = datarow.Table.Clone();
                                }
                                dt.Rows.Add(datarow.ItemArray);
                            }
                        }
                        if (myDataSet.Tables.Count > 0)
                        {
                            // The orders table is named "OrdersBookQuery" once all rows are
                            // processed.
                            myDataSet.Tables[0].TableName = "OrdersBookQuery";
                        }
                        // If no row had a non-zero quantity, dt is still the schema-less table
                        // created above. It is passed on empty, and the order form is not opened.
                        dt.TableName = "Table1";
                        using (NetPositionDAL objTest = new NetPositionDAL())
                        {
                            // dt is replaced by the table SplittingByQty returns, and that
                            // returned table is what gets added to the set.
                            dt = objTest.SplittingByQty(dt, false);
                        }
                        // The order form opens only when the set holds a "Table1" with at least
                        // one row.
                        myDataSet.Tables.Add(dt.Copy());
                        if (myDataSet.Tables["Table1"] != null && myDataSet.Tables["Table1"].Rows.Count > 0)
                        {
                            EltaDorApplication.MainFormController.OpenOrderFormInstance(EltaDor.Utility.Enums.Action.OpenOrderForm, BuyOrSellType.SquareOff, Commands.TradeAndSquareOff, myDataSet, CommandContextSender.NetPosition);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Blocks collapsing when no node is selected, when "Periodicity" is selected, or when the
        /// node being collapsed is "Periodicity". This keeps that branch open.
        /// </summary>
        private void tvNetPosition_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (tvNetPosition.SelectedNode == null || tvNetPosition.SelectedNode.Text.Equals("Periodicity") || e.Node.Text.Equals("Periodicity"))
                {
                    e.Cancel = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Handles maximizing in its own way. On the first maximize from Normal, the form moves to
        /// (0, 0) and is sized to fill its area. WindowState is then put back to Normal while
        /// wndstate records Maximized. A second maximize shrinks the form to the MDI minimum size.
        /// </summary>
        private void NetPositionIntegratedForm_Resize(object sender, EventArgs e)
        {
            try
            {
                if (wndstate != WindowState && wndstate.Equals(FormWindowState.Normal) && WindowState.Equals(FormWindowState.Maximized))
                {
                    Location = new Point(0, 0);
                    // A title containing "[OutSide]" fills the whole screen. Otherwise the form
                    // fills the MDI area less 10 by 25, so MDI_X 1200 and MDI_Y 800 give a client
                    // size of 1190 by 775.
                    if (this.Text.Contains("[OutSide]"))
                    {
                        this.ClientSize = new System.Drawing.Size(ConfigurationService.ScreenWidth, ConfigurationService.ScreenHeight);
                    }
                    else
                    {
                        this.ClientSize = new System.Drawing.Size(ConfigurationService.MDI_X - 10, ConfigurationService.MDI_Y - 25);
                    }
                    WindowState = FormWindowState.Normal;
                    wndstate = FormWindowState.Maximized;

                }
                else if (wndstate.Equals(FormWindowState.Maximized) && WindowState.Equals(FormWindowState.Maximized))
                {
                    ClientSize = new System.Drawing.Size(ConfigurationService.MDI_Min_Wdith, ConfigurationService.MDI_Min_Height);
                    WindowState = FormWindowState.Normal;
                    wndstate = FormWindowState.Normal;
                }

                // While wndstate is Maximized, the real WindowState is forced back to Normal.
                if (wndstate.Equals(FormWindowState.Maximized))
                {
                    WindowState = FormWindowState.Normal;
                }
            }
            catch
            {
            }
        }

        private delegate void SelectNewRow();
        /// <summary>
        /// When the form is first shown, it applies the view's column profile. When the form is
        /// loaded from a workspace, it also selects grid row 1. Exceptions are ignored.
        /// </summary>
        private void NetPositionIntegratedForm_Shown(object sender, EventArgs e)
        {
            try
            {
                _myNetPositionIntegratedView.SetPortFolioColumnProfile(_myNetPositionIntegratedView.ViewColumnProfile);
                if (_isLoadingFromWorkspace)
                {
                    Int32 index = 1;
                    grdNetPositionIntegrated.SelectRow(index);
                }
            }
            catch
            { }
        }

        delegate void delRegisterFeed();
    }
}
