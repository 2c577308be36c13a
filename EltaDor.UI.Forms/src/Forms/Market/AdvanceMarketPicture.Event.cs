/*
 * Handles the scrip dashboard's user events: chart hover read-outs, the right-click menu, binding
 * a scrip, closing, printing, saving and loading the workspace, and customization. Nearly every
 * path acts on two shared views, _marketPictureView and _bestBuySell. Both views are cleared
 * before a new scrip is subscribed and closed when the form closes. Menu actions dock the form
 * inside or outside the MDI main window, keep it above all, show the trend indicator panel or
 * toggle the analysis tabs. The last two write their flag to the OtherPreferences table at once.
 * The title prefix "[OutSide]" marks a detached window, and the menu handler and workspace save
 * and load both read it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;

namespace EltaDor.UI.Forms.Market
{
    public partial class AdvanceMarketPicture : EltaDor.UI.Forms.Base.BaseForm, EltaDor.UI.Utility.IPrintable, EltaDor.UI.Utility.IWorkspace, EltaDor.Framework.Interfaces.ICustomize, EltaDor.Framework.Interfaces.ISelectedPacket     
    {
        #region Market Depth Form Event Handling Code

        /// <summary>
        /// To Display Chart Series Tool tip by  moving cursor on chart
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The same pixel coordinates from the mouse event drive both the hit test and the
                // vertical cursor line on the first chart area.
                HitTestResult result = chart1.HitTest(e.X, e.Y);
                ChartArea ca = chart1.ChartAreas[0];
                var point = new Point(e.X, e.Y);

                chart1.ChartAreas[0].CursorX.SetCursorPixelPosition(point, true);
                // SetCursorPixelPosition has just placed the cursor. Position is then overwritten
                // with the axis value at the mouse X, so the line follows the mouse itself.
                ca.CursorX.Position = ca.AxisX.PixelPositionToValue(e.X);

                // HitTest reports -1 when the cursor is not over a data point, so only a hit on a
                // real point takes the direct branch.
                int currentInd = result.PointIndex;
                if (currentInd >= 0)
                {
                    // X values are stored as OLE Automation dates, so the point's X converts back
                    // to a DateTime and only its time of day is shown. For example, a point at
                    // 10:15:30 with Y 245.5 gives "Time:10:15:30 AM, 245.5".
                    DateTime questTime =
                        DateTime.FromOADate(Convert.ToDouble(result.Series.Points[currentInd].XValue.ToString()));
                    lblChartSeriesToolTip.Text = "Time:" + questTime.ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + ", "
                                                 + result.Series.Points[currentInd].YValues[0].ToString();
                }
                else
                {
                    // Away from a point, the mouse X is turned into an axis value and read as an
                    // OLE Automation date, and a matching record is looked up in listData instead.
                    var MovingDataTime = DateTime.FromOADate(Convert.ToDouble(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X)));
                    // The time is rebuilt on today's date at whole-second precision. An axis value
                    // of 10:15:30.4 becomes today at 10:15:30, so only a listData entry whose Date
                    // is exactly today at that second can match. Fractional seconds or entries
                    // from other days do not match.
                    var MovingDateTime1 = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + " " + MovingDataTime.ToString("hh:mm:ss tt", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    var graphdata = listData.FirstOrDefault(x => x.Date.Equals(MovingDateTime1));
                    // The label changes only when the entry found has a non-zero ClosePrice;
                    // otherwise it keeps its previous text.
                    if (graphdata.ClosePrice != 0)
                    {
                        lblChartSeriesToolTip.Text = "Time:" + graphdata.Date.ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + ", " +
                                                     graphdata.ClosePrice;
                        // Visibility is set only in this branch; a direct hit on a point changes
                        // the text alone.
                        lblChartSeriesToolTip.Visible = true;
                    }
                }
            }
            catch
            {
            }
        }

        private void ctxtMenuMarketPicture_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Before the menu is shown, each check mark and visibility is set again from the
                // form's live state, so items changed elsewhere display correctly.
                this.Focus();
                if (FormBorderStyle == FormBorderStyle.None)
                {
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuTitleBar"]).Checked = false;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuTitleBar"]).Checked = true;
                }
                if (isAboveAll)
                {
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuAboveAll"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuAboveAll"]).Checked = false;
                }

                // Market analysis can be toggled only while the trend indicator is shown. Its
                // check mark is the inverse of F6WithOutMarketAnalysisData, and with the indicator
                // off the item is both disabled and unchecked.
                if (PreferencesController.DisplayTrendIndicatorInAdvanceMP)
                {
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuDisplayTrendInd"]).Checked = true;
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuMarketAnalysis"]).Enabled = true;
                    if (PreferencesController.F6WithOutMarketAnalysisData)
                        ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuMarketAnalysis"]).Checked = false;
                    else
                        ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuMarketAnalysis"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuDisplayTrendInd"]).Checked = false;
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuMarketAnalysis"]).Enabled = false;
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuMarketAnalysis"]).Checked = false;
                }

                // A form that sits inside the MDI main window or another parent offers only "open
                // outside". A top-level form offers only "open inside".
                if (this.MdiParent != null || this.Parent != null)
                {
                    ctxtMenuMarketPicture.Items["mnuOpenOutSide"].Visible = true;
                    ctxtMenuMarketPicture.Items["mnuOpenInSide"].Visible = false;
                }
                else
                {
                    ctxtMenuMarketPicture.Items["mnuOpenOutSide"].Visible = false;
                    ctxtMenuMarketPicture.Items["mnuOpenInSide"].Visible = true;
                }
            }
            catch
            {
            }
        }

        private void _bestBuy_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                // Several menu items share this handler, and it dispatches on the sender's name
                // compared in upper case.
                string menuName = ((EltaDorMenuItem)sender).Name;
                // Both docking items map to one action chosen by the title. A title starting with
                // "[OutSide]" docks back inside and any other title detaches, whichever of the two
                // items was clicked.
                if (menuName.ToUpper().Equals("MNUOPENOUTSIDE") || menuName.ToUpper().Equals("MNUOPENINSIDE"))
                {
                    if (this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        menuName = "mnuOpenInSide";
                    }
                    else
                    {
                        menuName = "mnuOpenOutSide";
                    }
                }
                switch (menuName.ToUpper())
                {
                    case "SIZETOFIT":
                        // Resizes the bid/offer grid through the best buy/sell view.
                        _bestBuySell.SizeToFitBestView(grdBidOfferInfo);
                        break;
                    case "MNUOPENOUTSIDE":
                        // Clearing MdiParent makes the dashboard a top-level window. The prefix is
                        // added only when absent, so repeated clicks do not stack it.
                        this.MdiParent = null;
                        this.Focus();
                        if (!this.Text.ToString().StartsWith("[OutSide]"))
                        {
                            this.Text = "[OutSide] " + this.Text.Trim();
                        }
                        OpenOutSide = true;
                        break;
                    case "MNUOPENINSIDE":
                        // Docking back also maximizes the main window.
                        this.MdiParent = MainFormController._mainForm;
                        MainFormController._mainForm.WindowState = FormWindowState.Maximized;
                        if (this.Text.ToString().StartsWith("[OutSide]"))
                        {
                            // Only the first "[OutSide]" is removed and the leftover space
                            // trimmed, so "[OutSide] Scrip Dashboard" becomes "Scrip Dashboard".
                            Regex r = new Regex("\\[OutSide\\]");
                            this.Text = r.Replace(this.Text, "", 1).Trim();
                        }
                        OpenOutSide = false;
                        break;
                    case "MNUBUYORDER":
                        // The order items only open the main form's order entry under the given
                        // menu key.
                        MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");
                        break;
                    case "MNUSELLORDER":
                        MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
                        break;
                    case "MNUFASTBUYORDER":
                        MainFormController._mainForm.OpenOrderForm("mnuFastOrderEntryEquity");
                        break;
                    case "MNUABOVEALL":
                        // The check state is read before it is flipped. A checked item therefore
                        // means always-on-top is on now and is being turned off.
                        if (((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuAboveAll"]).Checked)
                        {
                            isAboveAll = false;
                            ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuAboveAll"]).Checked = false;
                            EltaDorApplication.MainFormController.OpenAdvanceMarketPicture();
                        }
                        else
                        {
                            isAboveAll = true;
                            ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuAboveAll"]).Checked = true;
                            // The form is hidden first because Form.Show(owner) rejects a form
                            // that is already visible. Detaching from the MDI parent makes it a
                            // top-level window the main form can own, and an owned window stays in
                            // front of its owner.
                            this.Visible = false;
                            ShowInTaskbar = false;
                            MdiParent = null;
                            Show(MainFormController._mainForm);
                            this.BringToFront();
                            MainFormController._mainForm.TopMost = false;
                            SetFocusToSymbol();
                        }
                        break;
                    case "MNUDISPLAYTRENDIND":
                        // The same read-before-flip rule applies: checked means the indicator is
                        // being hidden. That only shrinks the client area to 842 x 155 and leaves
                        // the chart panel as it is.
                        if (((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuDisplayTrendInd"]).Checked)
                        {
                            PreferencesController.DisplayTrendIndicatorInAdvanceMP = false;
                            _isMarketPictureWatch = false;
                            this.ClientSize = new System.Drawing.Size(842, 155);
                        }
                        else
                        {
                            PreferencesController.DisplayTrendIndicatorInAdvanceMP = true;
                            _isMarketPictureWatch = true;

                            // Setup runs only while the chart panel is still hidden. The off
                            // branch above does not hide the panel, so re-enabling after a first
                            // setup only restores the 842 x 440 size and does not subscribe the
                            // tab and chart handlers a second time.
                            if (!panelIntradayChart.Visible)
                            {
                                objdelTab = new delFetchAllDetail(FetchAllDetail);

                                // _isMarketPictureWatch was set true just above, so this block
                                // always runs. The two branches differ only in the message shown
                                // while LoadChart runs for the current exchange and code.
                                if (_isMarketPictureWatch)
                                {
                                    if (string.IsNullOrEmpty(T_DfcScipcode))
                                    {
                                        lblChartLoadingMsg.Text = "Chart is Empty .. ";
                                        lblChartLoadingMsg.Visible = true;
                                        LoadChart(DashBoard_Exchange, T_DfcScipcode);
                                    }
                                    else
                                    {
                                        lblChartLoadingMsg.Text = "Loading Chart, Please Wait .. ";
                                        lblChartLoadingMsg.Visible = true;
                                        LoadChart(DashBoard_Exchange, T_DfcScipcode);
                                    }
                                }

                                // The tab handlers added here are the ones DeregisteredLeaveEvent
                                // removes on close, and that removal is gated on the same
                                // IsMarketPictureWatch test.
                                if (IsMarketPictureWatch)
                                {
                                    this.tabControlAdvReports.SelectedIndexChanged += new System.EventHandler(this.tabControlAdvReports_SelectedIndexChanged);
                                    this.tabControlAdvReports.Enter += new System.EventHandler(this.tabControlAdvReports_Enter);
                                    this.tabControlAdvReports.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControlAdvReports_KeyDown);
                                    this.tabControlAdvReports.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tabControlAdvReports_PreviewKeyDown);

                                    LoadReports();
                                }

                                if (_isMarketPictureWatch)
                                {
                                    lblChartLoadingMsg.Text = "Loading Chart, Please Wait .. ";
                                    lblChartLoadingMsg.Visible = true;
                                    panelIntradayChart.BorderStyle = BorderStyle.FixedSingle;
                                    panelIntradayChart.Visible = true;
                                    lblChartSeriesToolTip.Text = "";
                                    lblChartSeriesToolTip.Location = new Point(175, 5);
                                    lblChartSeriesToolTip.ForeColor = Color.Blue;
                                    chart1.GetToolTipText += new EventHandler<ToolTipEventArgs>(chart1_GetToolTipText);
                                    chart1.MouseMove += new MouseEventHandler(chart1_MouseMove);

                                    // Tab captions and visibility follow the exchange text. CDNSE,
                                    // CDBSE and MCXSX reuse two tabs as "Daily Turnover" and
                                    // "Historical Price" and hide the other three. MCX, NCDEX and
                                    // COMNSE always hide stock history and financial data. Any
                                    // other exchange shows the full equity set. With
                                    // F6WithOutMarketAnalysisData on, the last two cases leave the
                                    // remaining captions and tabs untouched.
                                    if (cboExchangeCI.Text.Equals("CDNSE") || cboExchangeCI.Text.Equals("CDBSE") || cboExchangeCI.Text.Equals("MCXSX"))
                                    {
                                        tabPageAdvCompareStock.Text = "Daily Turnover";
                                        tabPageAdvNews.Text = "Historical Price";
                                        tabPageAdvCompanyResult.TabVisible = false;
                                        tabPageAdvStockHistory.TabVisible = false;
                                        tabPageAdvFinancialData.TabVisible = false;
                                    }
                                    else if (cboExchangeCI.Text.Equals("MCX") || cboExchangeCI.Text.Equals("NCDEX") || cboExchangeCI.Text.Equals("COMNSE"))
                                    {
                                        if (!PreferencesController.F6WithOutMarketAnalysisData)
                                        {
                                            tabPageAdvCompanyResult.TabVisible = true;
                                            tabPageAdvCompareStock.Text = "Advance Declines";
                                            tabPageAdvCompanyResult.Text = "Market Breadth";
                                            tabPageAdvNews.Text = "News";
                                        }
                                        tabPageAdvStockHistory.TabVisible = false;
                                        tabPageAdvFinancialData.TabVisible = false;
                                    }
                                    else
                                    {
                                        if (!PreferencesController.F6WithOutMarketAnalysisData)
                                        {
                                            tabPageAdvCompareStock.Text = "Compare Stock";
                                            tabPageAdvNews.Text = "News";
                                            tabPageAdvCompanyResult.Text = "Company Result";
                                            tabPageAdvCompanyResult.TabVisible = true;
                                            tabPageAdvStockHistory.TabVisible = true;
                                            tabPageAdvFinancialData.TabVisible = true;
                                        }
                                    }
                                    // The fourth tab page is selected whatever the exchange.
                                    tabControlAdvReports.SelectedIndex = 3;

                                }
                            }
                            // The enlarged size is applied whether or not the setup block ran.
                            this.ClientSize = new System.Drawing.Size(842, 440);
                        }
                        using (PreferencesDAL _preferencesDAL = new PreferencesDAL())
                        {
                            // The flag is stored after either branch. The bool is concatenated
                            // into the statement as its text form, True or False.
                            _preferencesDAL.ExecuteNonQuery("Update OtherPreferences set IsTrendIndicatorInAdvanceMP=" + PreferencesController.DisplayTrendIndicatorInAdvanceMP);
                        }
                        break;
                    case "MNUMARKETANALYSIS":
                        // Checked means market analysis is on and being turned off: the flag is
                        // set and the five analysis tab pages are hidden. The else branch clears
                        // the flag and shows them again.
                        if (((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuMarketAnalysis"]).Checked)
                        {
                            PreferencesController.F6WithOutMarketAnalysisData = true;

                            try
                            {

                                int tabcount = tabControlAdvReports.TabPages.Count;
                                for (int iCount = 0; iCount < tabcount; iCount++)
                                {
                                    if (!iCount.Equals(0))
                                    {
                                        // Controls.Owner of a tab page's collection is the page
                                        // itself, so this compares the tab page's own name. Index
                                        // 0 is skipped in both loops, so the first page is never
                                        // hidden or shown here.
                                        if (tabControlAdvReports.TabPages[iCount].Controls.Owner.Name.Equals("tabPageAdvStockHistory") ||
                                            tabControlAdvReports.TabPages[iCount].Controls.Owner.Name.Equals("tabPageAdvFinancialData") ||
                                            tabControlAdvReports.TabPages[iCount].Controls.Owner.Name.Equals("tabPageAdvNews") ||
                                            tabControlAdvReports.TabPages[iCount].Controls.Owner.Name.Equals("tabPageAdvCompareStock") ||
                                            tabControlAdvReports.TabPages[iCount].Controls.Owner.Name.Equals("tabPageAdvCompanyResult"))
                                        {
                                            tabControlAdvReports.TabPages[iCount].TabVisible = false;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLogger.HandleError(strMessageString + "FormClosing", ex);
                            }
                        }
                        else
                        {
                            PreferencesController.F6WithOutMarketAnalysisData = false;
                            try
                            {

                                int tabcount = tabControlAdvReports.TabPages.Count;
                                for (int iCount = 0; iCount < tabcount; iCount++)
                                {
                                    if (!iCount.Equals(0))
                                    {
                                        if (tabControlAdvReports.TabPages[iCount].Controls.Owner.Name.Equals("tabPageAdvStockHistory") ||
                                            tabControlAdvReports.TabPages[iCount].Controls.Owner.Name.Equals("tabPageAdvFinancialData") ||
                                            tabControlAdvReports.TabPages[iCount].Controls.Owner.Name.Equals("tabPageAdvNews") ||
                                            tabControlAdvReports.TabPages[iCount].Controls.Owner.Name.Equals("tabPageAdvCompareStock") ||
                                            tabControlAdvReports.TabPages[iCount].Controls.Owner.Name.Equals("tabPageAdvCompanyResult"))
                                        {
                                            tabControlAdvReports.TabPages[iCount].TabVisible = true;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLogger.HandleError(strMessageString + "FormClosing", ex);
                            }
                        }
                        using (PreferencesDAL _preferencesDAL = new PreferencesDAL())
                        {
                            // As with the trend flag, the new value is saved after either branch.
                            _preferencesDAL.ExecuteNonQuery("Update OtherPreferences set F6WithOutMarketAnalysisData=" + PreferencesController.F6WithOutMarketAnalysisData);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "_bestBuy_OnUserMenuItemClicked", ex);
            }
        }

        private void grdBuyInfo_Enter(object sender, EventArgs e)
        {
        }


        private void grdBuyInfo_CurrentCellKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grdSellInfo_Enter(object sender, EventArgs e)
        {
        }

        private void grdSellInfo_CurrentCellKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void securityToolBar1_Enter(object sender, EventArgs e)
        {
        }

        private void MarketPicture_Activated(object sender, EventArgs e)
        {
            // Each activation clears the shared close flag, returns focus to the symbol box and
            // asks the market picture view to set its quote packet.
            ConfigurationService.isCloseForm = false;
            SetFocusToSymbol();
            _marketPictureView.SetQuotePacket();
        }

        private void securityToolBar1_RefreshValues()
        {
            // Clears both views and the trend image, so nothing from the previous scrip stays on
            // screen.
            _marketPictureView.ClearData();
            _bestBuySell.ClearData();
            picTrendIndicator.Image = null;
        }

        private void MarketPicture_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The field Leave handlers are detached first, so focus moving away during
                // teardown no longer runs them.
                DeregisteredLeaveEvent();
                _marketPictureView.MDepthLTP = "";
                // The instance counter drops by one here, before the layout save that may fail.
                _mpCount--;
                // Layout is saved only when the form is not minimized, so a minimized window does
                // not overwrite the stored size and position.
                if (WindowState != FormWindowState.Minimized)
                {
                    Size formsize;
                    // If the shared trend preference no longer matches this form's own state, the
                    // standard size for the preference is saved instead: 842 x 440 with the
                    // indicator on, 842 x 155 with it off. Otherwise the current client size is
                    // saved; both outer branches do the same, one first copying ClientSize into a
                    // new Size.
                    if (_isMarketPictureWatch)
                    {
                        if (!PreferencesController.DisplayTrendIndicatorInAdvanceMP.Equals(_isMarketPictureWatch))
                        {
                            if (PreferencesController.DisplayTrendIndicatorInAdvanceMP)
                                formsize = new Size(842, 440);
                            else
                                formsize = new Size(842, 155);

                            CustomizeUserInterface.WriteLayoutXMLAfterClose("SCRIPDASHBOARD", formsize, this.Top, this.Left);
                        }
                        else
                        {
                            formsize = new Size(ClientSize.Width, ClientSize.Height);
                            CustomizeUserInterface.WriteLayoutXMLAfterClose("SCRIPDASHBOARD", formsize, this.Top, this.Left);
                        }
                    }
                    else
                    {
                        if (!PreferencesController.DisplayTrendIndicatorInAdvanceMP.Equals(_isMarketPictureWatch))
                        {
                            if (PreferencesController.DisplayTrendIndicatorInAdvanceMP)
                                formsize = new Size(842, 440);
                            else
                                formsize = new Size(842, 155);

                            CustomizeUserInterface.WriteLayoutXMLAfterClose("SCRIPDASHBOARD", formsize, this.Top, this.Left);
                        }
                        else
                        {
                            CustomizeUserInterface.WriteLayoutXMLAfterClose("SCRIPDASHBOARD", this.ClientSize, this.Top, this.Left);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("MarketPicture_FormClosing", ex, strMessageString + "6");
            }
            finally
            {
                // Both views are closed in finally, even when saving the layout threw.
                _marketPictureView.CloseView();
                _bestBuySell.CloseView();
            }
        }

        private void AdvanceMarketPicture_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Each tab page after the first is expected to host an embedded Form as its first
                // child, which is closed here. A page whose first child is the chart loading label
                // is skipped. An error on one page is logged, stops the loop over the remaining
                // pages and does not cancel the close.
                int tabcount = tabControlAdvReports.TabPages.Count;
                for (int iCount = 0; iCount < tabcount; iCount++)
                {
                    if (!iCount.Equals(0))
                    {
                        if (tabControlAdvReports.TabPages[iCount].Controls.Count > 0 && tabControlAdvReports.TabPages[iCount].Controls[0] != null && !tabControlAdvReports.TabPages[iCount].Controls[0].Name.Equals("lblChartLoadingMsg"))
                            ((System.Windows.Forms.Form)tabControlAdvReports.TabPages[iCount].Controls[0]).Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "FormClosing", ex);
            }
        }
        private void DeregisteredLeaveEvent()
        {
            try
            {
                // Each -= with a new delegate removes the earlier subscription, because delegates
                // compare equal when their target and method match.
                txtCodeCI.Leave -= new System.EventHandler(this.txtCodeCI_Leave);
                txtISINNo.Leave -= new System.EventHandler(this.txtISINNo_Leave);
                txtSymbolCI.Leave -= new System.EventHandler(this.txtSymbolCI_Leave);
                txtInstrNameCI.Leave -= new System.EventHandler(this.txtInstrNameCI_Leave);
                cboStrikePriceCI.Leave -= new System.EventHandler(this.cboStrikePriceCI_Leave);
                txtSeriesSI.Leave -= new System.EventHandler(this.txtSeriesSI_Leave);

                // The tab handlers are removed under the same IsMarketPictureWatch test that
                // guarded adding them in the trend menu.
                if (IsMarketPictureWatch)
                {
                    this.tabControlAdvReports.SelectedIndexChanged -= new System.EventHandler(this.tabControlAdvReports_SelectedIndexChanged);
                    this.tabControlAdvReports.Enter -= new System.EventHandler(this.tabControlAdvReports_Enter);
                    this.tabControlAdvReports.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.tabControlAdvReports_KeyDown);
                    this.tabControlAdvReports.PreviewKeyDown -= new System.Windows.Forms.PreviewKeyDownEventHandler(this.tabControlAdvReports_PreviewKeyDown);

                }
            }
            catch
            {
            }
        }

        private void grdBuyInfo_CellClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            // A click in the bid/offer grid lets the best buy/sell view select even while inactive
            // and gives it the view name BESTBUYSELL.
            _bestBuySell.CanSelectDeactiveGrid = true;
            _bestBuySell.MarketPictureViewname = "BESTBUYSELL";
        }

        #endregion

        /// <summary>
        /// Binds the dashboard to the given scrip and reloads the chart
        /// </summary>
        public void BindData(string DfcScipcode, string exchange, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType, string series)
        {
            // DfcScipcode must not be null, since Equals is called on it. An empty value clears
            // both views and the cached long name and code instead of subscribing.
            if (DfcScipcode.Equals(string.Empty))
            {
                _marketPictureView.ClearData();
                _bestBuySell.ClearData();
                _longName = string.Empty;
                T_DfcScipcode = string.Empty;
            }
            else
            {
                LocalAddScrip(exchange, scripCode, Umc, ISINNo, shortName, longName, InstrumentType, series);
            }
            // DisplayText runs on both branches, after the code and name have been set or reset.
            DisplayText();
            
            // The chart is reloaded with scripCode rather than DfcScipcode. An empty scripCode
            // still calls LoadChart, only with the "Chart is Empty" message shown.
            if (_isMarketPictureWatch)
            {
                if (string.IsNullOrEmpty(scripCode))
                {
                    lblChartLoadingMsg.Text = "Chart is Empty .. ";
                    lblChartLoadingMsg.Visible = true;
                    LoadChart(exchange, scripCode);
                }
                else
                {
                    lblChartLoadingMsg.Text = "Loading Chart, Please Wait .. ";
                    lblChartLoadingMsg.Visible = true;
                    LoadChart(exchange, scripCode);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through BeginInvoke. Subscription failures are logged.
        /// </summary>
        private void SendSecurity(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName)
        {
            try
            {
                // The market picture view is subscribed before the depth view, with a
                // one-millisecond sleep after each call.
                _marketPictureView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
                System.Threading.Thread.Sleep(1);
                _bestBuySell.AddScripMarketDepth(sourceName, scripCode, Umc, shortName, longName, true);
                System.Threading.Thread.Sleep(1);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "SendSecurity", ex);
            }
        }

        private void LocalAddScrip(string sourceName, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType, string series)
        {
            // Both views are cleared on the calling thread before the subscription is queued, so
            // the clear always happens before SendSecurity starts.
            _marketPictureView.ClearData();
            _bestBuySell.ClearData();

            System.Threading.Thread.Sleep(1);

            AsyncCallSendSecurity callSendSecurity = new AsyncCallSendSecurity(SendSecurity);
            // BeginInvoke runs SendSecurity on a thread-pool thread with no callback and no
            // EndInvoke, so this method returns without waiting for either subscription.
            callSendSecurity.BeginInvoke(sourceName, scripCode, Umc, ISINNo, shortName, longName, null, null);

            // The control state and the shared MarketPicPrice and MarketPicQuantity reset run at
            // once, in parallel with the background subscription. InstrumentType and series are
            // used only for this call.
            EnableOrDisableControls(sourceName, InstrumentType, series);
            EltaDorApplication.MarketPicPrice = 0.0;
            EltaDorApplication.MarketPicQuantity = 0;
        }

        #region IPrintable Members

        public void Print()
        {
            // Printing takes the best buy/sell grid's data, headings and row and column counts;
            // the market picture view is not printed.
            EltaDor.UI.Utility.PrintReport.Print(_bestBuySell.GetData(), _bestBuySell.ColumnHeadings, _bestBuySell.ColCount, _bestBuySell.RowCount,
                                      _bestBuySell.FormName, _bestBuySell.ProfileName, _bestBuySell.PortFolioName);
        }
        public void PrintPreview()
        {
        }

        #endregion

        #region IWorkspace Members

        /// <summary>
        /// To Save Info Workspace Details
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // LoadWorkspaceDetails reads these keys back. Colours are stored as Color values and
            // the title bar as a FormBorderStyle, which matches the casts there.
            Hashtable _tableWorkspace = new Hashtable();

            _tableWorkspace.Add("TrendUp", _bestBuySell.TrendUpBackColor);
            _tableWorkspace.Add("GridForeColor", _bestBuySell.ForeGroundColor);

            _tableWorkspace.Add("TrendDown", _bestBuySell.TrendDownBackColor);
            // GridSellColor stores the same ForeGroundColor as GridForeColor. On load it is
            // applied second, so both end up as one colour.
            _tableWorkspace.Add("GridSellColor", _bestBuySell.ForeGroundColor);

            // The outer Size is saved, not ClientSize, and LoadWorkspaceDetails restores it to
            // Size as well.
            _tableWorkspace.Add("SizeWidth", Size.Width);
            _tableWorkspace.Add("SizeHeight", Size.Height);
            _tableWorkspace.Add("Top", this.Top);
            _tableWorkspace.Add("Left", this.Left);
            _tableWorkspace.Add("TitleBar", this.FormBorderStyle);
            _tableWorkspace.Add("ViewName", _marketPictureView.Name);

            _tableWorkspace.Add("MP_Exchange", cboExchangeCI.Text.Trim());
            _tableWorkspace.Add("MP_InstrumentType", cboInstrTypeCI.Text.Trim());
            _tableWorkspace.Add("MP_UMC", txtCodeCI.Text.Trim());

            // The detached state is taken from the title prefix rather than from the OpenOutSide
            // property.
            _tableWorkspace.Add("OpenOutSide", this.Text.StartsWith("[OutSide]"));

            return _tableWorkspace;
        }
        /// <summary>
        /// To Load Workspace Details
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            bool isOpenOutSide = false;
            // The flag is set at the start and is not reset within this method.
            _isLoadingFromWorkspace = true;

            if (wspTable.ContainsKey("OpenOutSide"))
            {
                isOpenOutSide = Convert.ToBoolean(wspTable["OpenOutSide"]);
            }

            // The MDI parent is chosen before Show, so the form first appears either docked in
            // mainFormInstance or as a top-level window.
            if (isOpenOutSide)
            {
                this.MdiParent = null;
            }
            else
            {
                this.MdiParent = mainFormInstance;
            }
            this.Show();

            // The prefix is added only after Show and only when absent, as in the open-outside
            // menu action.
            if (isOpenOutSide && !this.Text.ToString().StartsWith("[OutSide]"))
                this.Text = "[OutSide] " + this.Text.Trim();

            if (wspTable.ContainsKey("ViewName"))
            {
                _marketPictureView.Name = (string)wspTable["ViewName"];
            }

            // Every key is optional, and a missing key leaves that setting unchanged. TrendUp and
            // TrendDown colour both the grid background and the market picture text.
            if (wspTable.ContainsKey("TrendUp"))
            {
                _bestBuySell.TrendUpBackColor = (Color)wspTable["TrendUp"];
                _marketPictureView.TrendUpForeColor = (Color)wspTable["TrendUp"];
            }

            if (wspTable.ContainsKey("GridForeColor"))
            {
                _bestBuySell.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }

            if (wspTable.ContainsKey("TrendDown"))
            {
                _bestBuySell.TrendDownBackColor = (Color)wspTable["TrendDown"];
                _marketPictureView.TrendDownForeColor = (Color)wspTable["TrendDown"];
            }

            if (wspTable.ContainsKey("GridSellColor"))
            {
                _bestBuySell.ForeGroundColor = (Color)wspTable["GridSellColor"];
            }

            // Size is restored only when both keys exist. Top and Left are then set one at a time.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                this.Size = new System.Drawing.Size(Convert.ToInt32(wspTable["SizeWidth"]),
                                                    Convert.ToInt32(wspTable["SizeHeight"]));
            }

            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }

            // The stored border style is restored and the title bar check mark synced with it, by
            // the same rule used when the menu opens.
            if (wspTable.ContainsKey("TitleBar"))
            {
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
                if (FormBorderStyle == FormBorderStyle.None)
                {
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuTitleBar"]).Checked = false;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuMarketPicture.Items["mnuTitleBar"]).Checked = true;
                }
            }

            string exchange = string.Empty;
            string InstrType = string.Empty;
            string UMC = string.Empty;

            if (wspTable.ContainsKey("MP_Exchange"))
            {
                exchange = (string)wspTable["MP_Exchange"];
            }
            if (wspTable.ContainsKey("MP_InstrumentType"))
            {
                InstrType = (string)wspTable["MP_InstrumentType"];
            }
            if (wspTable.ContainsKey("MP_UMC"))
            {
                UMC = (string)wspTable["MP_UMC"];
            }

            // HeaderText is copied after the title may have gained its [OutSide] prefix.
            this.HeaderText = this.Text;

            // A scrip is looked up only when a UMC was saved. Exchange and instrument type stay
            // empty strings when their keys are absent.
            if (!string.IsNullOrEmpty(UMC))
            {
                bool isDataGet = SecurityInformationDataSingleInstance(exchange, InstrType, UMC, null, null, null, null, null, null, null, true);
                if (isDataGet)
                {
                    // On a successful lookup, the trimmed text of the entry fields is cached as
                    // the current code, ISIN, symbol, instrument name, series and strike price.
                    _currentCode = txtCodeCI.Text.Trim();
                    _currentISINNo = txtISINNo.Text.Trim();
                    _currentSymbol = txtSymbolCI.Text.Trim();
                    _currentInstrumentName = txtInstrNameCI.Text.Trim();
                    _CurrentSeries = txtSeriesSI.Text.Trim();
                    _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
                }
            }
        }

        #endregion

        #region ICustomize Members

        public void Customize(CustomizeDO customizeDO)
        {
            // Applies the SCRIPDASHBOARD customization first, then copies the grid's trend colours
            // to the market picture text so both views share them.
            formCustomize("SCRIPDASHBOARD", false);
            _marketPictureView.TrendUpForeColor = _bestBuySell.TrendUpBackColor;
            _marketPictureView.TrendDownForeColor = _bestBuySell.TrendDownBackColor;

            // Calls SizeToFitBestView on the bid/offer grid after the new settings are in place.
            _bestBuySell.SizeToFitBestView((EltaDor.Framework.Interfaces.IVirtualGrid)grdBidOfferInfo);
        }
        #endregion
    }
}
