/*
 * Embeds the order, trade and net-position report forms and a set of web report forms as pages of
 * a tab control, moves between those pages by keyboard, and points every report at the currently
 * chosen scrip. LoadReports docks each form into its page; FetchAllDetail then filters the grid
 * reports by token and reloads each web page with a page key chosen from the exchange code. Every
 * tab change, by key or mouse, ends in SetFocusToInnerPageGrid, which uses the selected index to
 * focus the matching grid or scroll its web page. SelectionChangeControl names the combo box to
 * refocus after a fetch and is cleared once focus lands there.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Tools;

namespace EltaDor.UI.Forms.Market
{
    public partial class AdvanceMarketPicture : EltaDor.UI.Forms.Base.BaseForm, IPrintable, EltaDor.UI.Utility.IWorkspace, ICustomize, ISelectedPacket
    {
        /// <summary>
        /// The buy and sell order shortcuts apply only when the form has no MDI parent. Escape
        /// closes the form in either case.
        /// </summary>
        private void MarketPicture_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.MdiParent == null)
            {
                if (e.KeyCode.Equals(Keys.F1) || e.KeyCode.Equals(Keys.Add))
                {
                    // Suppressing the key press keeps the key from reaching the focused control as
                    // a typed character, such as a '+' landing in a text box.
                    e.SuppressKeyPress = true;
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceBuyOrders");
                }
                else if (e.KeyCode.Equals(Keys.F2) || e.KeyCode.Equals(Keys.Subtract))
                {
                    e.SuppressKeyPress = true;
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceSellOrders");
                }
            }
            if (e.KeyCode.Equals(Keys.Escape))
            {
                // The chart is disposed only if it exists, and always before Close.
                if (chart1 != null)
                {
                    chart1.Dispose();
                }
                this.Close();
            }
        }

        private void MarketPicture_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears the series tooltip label so it does not keep showing a value once the pointer
        /// leaves the chart.
        /// </summary>
        private void chart1_MouseLeave(object sender, EventArgs e)
        {
            lblChartSeriesToolTip.Text = "";
        }

        private void lblChartLoadingMsg_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tab is handled both here and in PreviewKeyDown, which leaves a Tab with Ctrl held to this
        /// handler.
        /// </summary>
        private void tabControlAdvReports_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Only Shift alone moves backward. Any other modifier combination that reaches
                // this handler moves forward.
                if (e.Modifiers == Keys.Shift) // Handle Tab KeyPress
                {
                    TabChangeOnShiftTabPress();
                }
                else
                {
                    TabChangeOnTabPress();
                }
            }
        }

        private void tabControlAdvReports_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Added for CTRL + TAB and More than Symbol
            if ((e.KeyCode == Keys.Tab) && (!e.Control))
            {
                if (e.Modifiers == Keys.Shift) // Handle Tab KeyPress
                {
                    TabChangeOnShiftTabPress();
                }
                else
                {
                    TabChangeOnTabPress();
                }
            }
        }

        /// <summary>
        /// Steps to the previous tab. The index is decremented first, and then the page is selected
        /// again by reference for indexes 1 to 8. For example, from index 3 the index becomes 2 and
        /// the net-position page is selected. Reaching index 0 matches no branch, so the index set
        /// by the decrement stands.
        /// </summary>
        private void TabChangeOnShiftTabPress()
        {
            if (tabControlAdvReports.SelectedIndex != 0)
            {
                (tabControlAdvReports.SelectedIndex)--;
                if (tabControlAdvReports.SelectedIndex == 1)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvReportTrade;
                }
                else if (tabControlAdvReports.SelectedIndex == 2)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvReportNetPosition;
                }
                else if (tabControlAdvReports.SelectedIndex == 3)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvChart;
                }
                else if (tabControlAdvReports.SelectedIndex == 4)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvNews;
                }
                else if (tabControlAdvReports.SelectedIndex == 5)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvCompareStock;
                }
                else if (tabControlAdvReports.SelectedIndex == 6)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvCompanyResult;
                }
                else if (tabControlAdvReports.SelectedIndex == 7)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvFinancialData;
                }
                else if (tabControlAdvReports.SelectedIndex == 8)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvStockHistory;
                }
            }
            else
            {

                // From the first tab the selection wraps to a page that depends on the exchange
                // text: the compare-stock page for the first three codes, the company-result page
                // for the next three, and the stock-history page for any other text.
                if ((cboExchangeCI.Text == "CDNSE") || (cboExchangeCI.Text == "CDBSE") || (cboExchangeCI.Text == "MCXSX"))
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvCompareStock;
                }
                else if ((cboExchangeCI.Text == "MCX") || (cboExchangeCI.Text == "NCDEX") || (cboExchangeCI.Text == "COMNSE"))
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvCompanyResult;
                }
                else
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvStockHistory;
                }
            }
        }

        /// <summary>
        /// Steps to the next tab and wraps to the first tab after the last one. With nine pages at
        /// index 8, Count - 1 is 8, so the test fails and the selection goes back to index 0, the
        /// order page.
        /// </summary>
        private void TabChangeOnTabPress()
        {
            if (tabControlAdvReports.SelectedIndex < tabControlAdvReports.TabPages.Count - 1)
            {
                tabControlAdvReports.SelectedIndex = tabControlAdvReports.SelectedIndex + 1;
                if (tabControlAdvReports.SelectedIndex == 1)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvReportTrade;
                }
                else if (tabControlAdvReports.SelectedIndex == 2)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvReportNetPosition;
                }
                else if (tabControlAdvReports.SelectedIndex == 3)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvChart;
                }
                else if (tabControlAdvReports.SelectedIndex == 4)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvNews;
                    // Only the news and compare-stock pages are made tab stops, and only when they
                    // are reached going forward.
                    tabPageAdvNews.TabStop = true;
                }
                else if (tabControlAdvReports.SelectedIndex == 5)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvCompareStock;
                    tabPageAdvCompareStock.TabStop = true;
                }
                else if (tabControlAdvReports.SelectedIndex == 6)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvCompanyResult;
                }
                else if (tabControlAdvReports.SelectedIndex == 7)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvFinancialData;
                }
                else if (tabControlAdvReports.SelectedIndex == 8)
                {
                    tabControlAdvReports.SelectedTab = tabPageAdvStockHistory;
                }
            }
            else
            {
                tabControlAdvReports.SelectedIndex = 0;
                tabControlAdvReports.SelectedTab = tabPageAdvReportOrder;
            }
            // Selects the page at the final index once more, so the page shown always matches
            // SelectedIndex whichever branch ran.
            tabControlAdvReports.SelectedTab = tabControlAdvReports.TabPages[tabControlAdvReports.SelectedIndex];
        }

        private void tabControlAdvReports_Enter(object sender, EventArgs e)
        {
            // Entering the tab control and changing its selection both go through the same focus
            // routine, so they act the same way.
            this.SetFocusToInnerPageGrid(DashBoard_Exchange, DashBoard_Symbol, DashBoard_Series);
        }

        private void tabControlAdvReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFocusToInnerPageGrid(DashBoard_Exchange, DashBoard_Symbol, DashBoard_Series);
        }

        /// <summary>
        /// Acts on the selected index. Indexes 0 to 2 pass focus to the embedded order, trade or
        /// net-position grid. Index 3 has no case. Indexes 4 to 8 scroll the loaded web document by
        /// a fixed vertical offset and then select that page again. Any exception is swallowed, so
        /// a tab change never fails because a report is not ready.
        /// </summary>
        private void SetFocusToInnerPageGrid(string Exchange, string Symbol, string Series)
        {
            try
            {
                int tempPageStatus = tabControlAdvReports.SelectedIndex;

                string contentURL = ConfigurationService.GetContentUrl();
                switch (tempPageStatus)
                {
                    case 0:
                        this.objOrdersBookForm.setFocusFromDashboard();
                        break;

                    case 2:
                        this.objNetPositionIntegratedForm.setFocusFromDashboard();
                        // The scrip is added only when in-memory net-position reports are off and
                        // the add flag is set. The key passed is the exchange, then "!", then the
                        // scrip code.
                        if (!ConfigurationService.inMemoryReportsDataNetposition && AddScripinNPView == true)
                        {
                            // The flag is cleared before the call, so an add that fails inside the
                            // inner catch is not tried again on the next visit to this tab.
                            AddScripinNPView = false;
                            try
                            {
                                this.objNetPositionIntegratedForm.AddF6ScripInNetPostion(DashBoard_Exchange + "!" + T_DfcScipcode);
                            }
                            catch { }
                        }
                        break;

                    case 1:
                        this.objTradesForm.setFocusFromDashboard();
                        break;

                    case 4:
                        // A document that has not loaded yet is not scrolled. For news the page is
                        // still selected again, while cases 5 to 8 select their page only when a
                        // document exists.
                        if (objNewswebform.webBrowser1.Document != null)
                        {
                            // The three codes listed here get no scroll. "CDNSE" gets a smaller
                            // offset than the remaining exchanges.
                            if (!cboExchangeCI.Text.Equals("COMNSE") && !cboExchangeCI.Text.Equals("MCX") && !cboExchangeCI.Text.Equals("NCDEX"))
                            {
                                if (cboExchangeCI.Text.Equals("CDNSE"))
                                {
                                    objNewswebform.webBrowser1.Document.Window.ScrollTo(0, 130);
                                }
                                else
                                {
                                    objNewswebform.webBrowser1.Document.Window.ScrollTo(0, 200);
                                }
                            }
                        }
                        tabControlAdvReports.SelectedTab = tabPageAdvNews;
                        break;

                    case 5:
                        if (objCompareStockwebform.webBrowser1.Document != null)
                        {
                            if (!cboExchangeCI.Text.Equals("COMNSE") && !cboExchangeCI.Text.Equals("MCX") && !cboExchangeCI.Text.Equals("NCDEX"))
                            {
                                objCompareStockwebform.webBrowser1.Document.Window.ScrollTo(0, 180);
                            }
                            tabControlAdvReports.SelectedTab = tabPageAdvCompareStock;
                        }
                        break;
                    case 6:
                        if (objCompanyResultwebform.webBrowser1.Document != null)
                        {
                            if (!cboExchangeCI.Text.Equals("COMNSE") && !cboExchangeCI.Text.Equals("MCX") && !cboExchangeCI.Text.Equals("NCDEX"))
                            {
                                objCompanyResultwebform.webBrowser1.Document.Window.ScrollTo(0, 300);
                            }
                            tabControlAdvReports.SelectedTab = tabPageAdvCompanyResult;
                        }
                        break;
                    case 7:
                        if (objFinancialDatawebform.webBrowser1.Document != null)
                        {
                            // Cases 7 and 8 test the Exchange argument, not the combo text, and
                            // skip scrolling for all six codes that have their own pages in
                            // FetchAllDetail.
                            if (!Exchange.Equals("MCX") && !Exchange.Equals("NCDEX") && !Exchange.Equals("COMNSE") && !Exchange.Equals("CDNSE") && !Exchange.Equals("CDBSE") && !Exchange.Equals("MCXSX"))
                            {
                                objFinancialDatawebform.webBrowser1.Document.Window.ScrollTo(0, 300);
                            }
                            tabControlAdvReports.SelectedTab = tabPageAdvFinancialData;
                        }
                        break;
                    case 8:
                        if (objStockHistorywebform.webBrowser1.Document != null)
                        {
                            if (!Exchange.Equals("MCX") && !Exchange.Equals("NCDEX") && !Exchange.Equals("COMNSE") && !Exchange.Equals("CDNSE") && !Exchange.Equals("CDBSE") && !Exchange.Equals("MCXSX"))
                            {
                                objStockHistorywebform.webBrowser1.Document.Window.ScrollTo(0, 300);
                            }
                            tabControlAdvReports.SelectedTab = tabPageAdvStockHistory;
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The order, trade and net-position reports are always embedded. The five web reports are
        /// embedded only when the F6-without-market-analysis preference is off. Title bars are
        /// turned off before a form is embedded. After any swallowed exception, focus still goes to
        /// the symbol box.
        /// </summary>
        private void LoadReports()
        {
            try
            {
                AddReportInTab(tabPageAdvReportOrder, objOrdersBookForm);
                AddReportInTab(tabPageAdvReportTrade, objTradesForm);
                objNetPositionIntegratedForm.TitleBar = false;
                AddReportInTab(tabPageAdvReportNetPosition, objNetPositionIntegratedForm);

                if (!PreferencesController.F6WithOutMarketAnalysisData)
                {
                    objNewswebform.TitleBar = false;
                    AddReportInTab(tabPageAdvNews, objNewswebform);
                    objCompareStockwebform.TitleBar = false;
                    AddReportInTab(tabPageAdvCompareStock, objCompareStockwebform);
                    objCompanyResultwebform.TitleBar = false;
                    AddReportInTab(tabPageAdvCompanyResult, objCompanyResultwebform);
                    objFinancialDatawebform.TitleBar = false;
                    AddReportInTab(tabPageAdvFinancialData, objFinancialDatawebform);
                    objStockHistorywebform.TitleBar = false;
                    AddReportInTab(tabPageAdvStockHistory, objStockHistorywebform);
                }
            }
            catch
            {
            }
            SetFocusToSymbol();
        }

        /// <summary>
        /// A Form can be placed inside another control only once TopLevel is false. WinForms
        /// refuses to add a top-level control to a Controls collection. The form is borderless and
        /// fills the page, and it becomes visible only after it is added.
        /// </summary>
        private void AddReportInTab(TabPageAdv tbp, Form frm)
        {
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.TopLevel = false;
            frm.Dock = DockStyle.Fill;
            tbp.Controls.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Does nothing unless the advance checkbox has turned on IsMarketPictureWatch. Token must
        /// be numeric. Convert.ToInt32 throws for any other text, and the exception is logged. By
        /// then the order-book filter is already applied, but the net-position and trade filters
        /// and the web pages are not updated.
        /// </summary>
        private void FetchAllDetail(string Exchange, string Symbol, string Token)
        {
            try
            {
                if (IsMarketPictureWatch)
                {
                    objOrdersBookForm.SetFilterFromScripDashboard(Token.Trim());
                    objOrdersBookForm.Token = Convert.ToInt32(Token.Trim());
                    objNetPositionIntegratedForm.SetFilterFromScripDashboard(Token.Trim());
                    objTradesForm.SetFilterFromScripDashboard(Token.Trim());
                    if (!PreferencesController.F6WithOutMarketAnalysisData)
                    {
                        string url = ConfigurationService.GetContentUrl();

                        #region Call WEBPAGES
                        // Compare-stock page key: the first three codes get the advance/decline
                        // key, the next three get the daily-turnover key, and every other exchange
                        // gets the compare-stock key.
                        if (Exchange.Equals("MCX") || Exchange.Equals("NCDEX") || Exchange.Equals("COMNSE"))
                        {
                            objCompareStockwebform.ReloadUrl("MNUCOMADVANCEDECLINES", url, Symbol);
                        }
                        else if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
                        {
                            objCompareStockwebform.ReloadUrl("MNUDAILYTURNOVER", url, Symbol);
                        }
                        else
                        {
                            objCompareStockwebform.ReloadUrl("MNUCOMPARESTOCK", url, Symbol);
                        }

                        // News page key: only the first two codes get the symbol-less commodity
                        // news; "COMNSE" and "MCXSX" fall through to the plain news key. The next
                        // two codes get historical prices.
                        if (Exchange.Equals("MCX") || Exchange.Equals("NCDEX"))
                        {
                            objNewswebform.ReloadUrl("MNUCOMNEWS", url, "");
                        }
                        else if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE"))
                        {
                            objNewswebform.ReloadUrl("MNUHISTORICALPRICES", url, Symbol);
                        }
                        else
                        {
                            objNewswebform.ReloadUrl("MNUNEWS", url, Symbol);
                        }

                        // The second group of three codes matches neither branch, so the
                        // company-result page keeps whatever it last showed.
                        if (Exchange.Equals("MCX") || Exchange.Equals("NCDEX") || Exchange.Equals("COMNSE"))
                        {
                            objCompanyResultwebform.ReloadUrl("MNUCOMMARKETBREADTH", url, Symbol);
                        }
                        else if (!Exchange.Equals("CDNSE") && !Exchange.Equals("CDBSE") && !Exchange.Equals("MCXSX"))
                        {
                            objCompanyResultwebform.ReloadUrl("MNUCOMPANYRESULT", url, Symbol);
                        }

                        // Financial data and stock history are reloaded only for exchanges outside
                        // all six special codes, the same set that SetFocusToInnerPageGrid scrolls
                        // for indexes 7 and 8.
                        if (!Exchange.Equals("MCX") && !Exchange.Equals("NCDEX") && !Exchange.Equals("COMNSE") && !Exchange.Equals("CDNSE") && !Exchange.Equals("CDBSE") && !Exchange.Equals("MCXSX"))
                        {
                            objFinancialDatawebform.ReloadUrl("MNUFINANCIALDATA", url, Symbol);
                        }

                        if (!Exchange.Equals("MCX") && !Exchange.Equals("NCDEX") && !Exchange.Equals("COMNSE") && !Exchange.Equals("CDNSE") && !Exchange.Equals("CDBSE") && !Exchange.Equals("MCXSX"))
                        {
                            objStockHistorywebform.ReloadUrl("MNUSTOCKHISTORY", url, Symbol);
                        }
                        #endregion
                    }
                    // Focus moves only after all reloads have been requested, to the control named
                    // in SelectionChangeControl or else to the symbol box.
                    SetFocus();
                }
            }
            catch (Exception ex)
            {
                // The method name and a context tag are logged so the failure can be traced to
                // this step.
                ErrorLogger.HandleError("FetchAllDetail", ex, " ScripDashBoard");
            }
        }

        //Set focus according to the selection change.
        private void SetFocus()
        {
            // When called off the UI thread, the method posts itself back through BeginInvoke on
            // the target control and returns at once. The posted call then takes the other branch,
            // focuses the control and clears SelectionChangeControl, so the next fetch defaults to
            // the symbol box.
            if (SelectionChangeControl.Equals("cboInstrTypeCI"))
            {
                if (cboInstrTypeCI.InvokeRequired)
                {
                    delSetFocus delSetText = new delSetFocus(SetFocus);
                    cboInstrTypeCI.BeginInvoke(delSetText);
                }
                else
                {
                    cboInstrTypeCI.Focus();
                    SelectionChangeControl = string.Empty;
                }
            }
            else if (SelectionChangeControl.Equals("cboExpiryDateCI"))
            {
                if (cboExpiryDateCI.InvokeRequired)
                {
                    delSetFocus delSetText = new delSetFocus(SetFocus);
                    cboExpiryDateCI.BeginInvoke(delSetText);
                }
                else
                {
                    cboExpiryDateCI.Focus();
                    SelectionChangeControl = string.Empty;
                }
            }
            else if (SelectionChangeControl.Equals("cboStrikePriceCI"))
            {
                if (cboStrikePriceCI.InvokeRequired)
                {
                    delSetFocus delSetText = new delSetFocus(SetFocus);
                    cboStrikePriceCI.BeginInvoke(delSetText);
                }
                else
                {
                    cboStrikePriceCI.Focus();
                    SelectionChangeControl = string.Empty;
                }
            }
            else if (SelectionChangeControl.Equals("cboOptTypeCI"))
            {
                if (cboOptTypeCI.InvokeRequired)
                {
                    delSetFocus delSetText = new delSetFocus(SetFocus);
                    cboOptTypeCI.BeginInvoke(delSetText);
                }
                else
                {
                    cboOptTypeCI.Focus();
                    SelectionChangeControl = string.Empty;
                }
            }
            else
            {
                // Any value other than the four combo names, including an empty string, sends
                // focus to the symbol text box. In this branch SelectionChangeControl is not
                // cleared here.
                if (txtSymbolCI.InvokeRequired)
                {
                    delSetFocus delSetText = new delSetFocus(SetFocus);
                    txtSymbolCI.BeginInvoke(delSetText);
                }
                else
                {
                   SetFocusToSymbol();
                }
            }
        }

        /// <summary>
        /// One chained assignment sets both the trend-indicator preference and
        /// IsMarketPictureWatch. Unchecking the box therefore also stops FetchAllDetail from
        /// updating any report until the box is checked again.
        /// </summary>
        private void chkAdvance_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                string IntradaychkCheckedPreferenceKey;
                if (chkAdvance.Checked == true)
                {
                    // The preference is stored as the text "1" or "0" to match the checkbox state.
                    IntradaychkCheckedPreferenceKey = "1";
                    PreferencesController.DisplayTrendIndicatorInAdvanceMP = IsMarketPictureWatch = true;
                }
                else
                {
                    IntradaychkCheckedPreferenceKey = "0";
                    PreferencesController.DisplayTrendIndicatorInAdvanceMP = IsMarketPictureWatch = false;
                }
                // The DAL object is disposed as soon as the single update finishes. A failure is
                // logged, and the in-memory flags keep the values already set above.
                using (PreferencesDAL utilityObj = new PreferencesDAL())
                {
                    utilityObj.UpdateMktOpenWithTab("update preferencessetting set PreferenceValue='" + IntradaychkCheckedPreferenceKey + "' where preferenceType='otherpreferences' and preferenceKey='IsTrendIndicatorInAdvanceMP'");
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkAdvance_CheckedChanged", ex, "");
            }
        }

        /// <summary>
        /// Standard form disposal: designer components are released only on an explicit dispose
        /// (disposing is true), and the base class is always called so its own resources are freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
