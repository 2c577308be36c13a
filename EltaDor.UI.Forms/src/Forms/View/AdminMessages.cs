/*
 * Shows admin messages in a sortable virtual grid, loaded once from the message log store when the
 * form loads, and turns a selected research message into an action. The action either opens a
 * research basket report, or stages order details in a shared list and opens a multi-leg, equity,
 * derivative or commodity order form. The context menu's Opening handler and OnActionClick apply
 * the same row tests, so the menu action is shown only for rows the action can handle. A left
 * click on a non-empty Action cell also runs the action and sets a flag, and the next Activated
 * event hands focus to the form that was opened. Workspace save and load round-trip grid colour,
 * position, size and border style through a Hashtable, and a separate path builds dated URLs and
 * issues asynchronous GET requests with a five-second abort.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;

using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.View
{
    public class AdminMessages : BaseForm, ICustomize, IWorkspace
    {
        /// <summary>
        /// Prefix for error-log keys. Each catch appends its own number, from "1" to "5".
        /// </summary>
        readonly string strMessageString = "Forms.View.AdminMessages.";
        /// <summary>
        /// Created in AdminMessages_Load and bound as the grid's data source. Customize, the menu
        /// handlers and LoadWorkspaceDetails all dereference it, so they rely on Load having run
        /// first.
        /// </summary>
        VirtualGridDataView _adminLogView;
        /// <summary>
        /// Set by a grid click that ran the action. AdminMessages_Activated consumes it once and
        /// clears it together with _formName.
        /// </summary>
        private bool lostfocus;
        /// <summary>
        /// Name of the last form the action opened: ResearchBasket, MultiLeg, Equity, Derivative or
        /// Commodity. It is passed to SetFocus on the next activation after a cell click.
        /// </summary>
        private string _formName = string.Empty;

        /// <summary>
        /// Set by LoadWorkspaceDetails before it calls Show, so the Load handler that Show triggers
        /// skips its default formCustomize call.
        /// </summary>
        bool _isLoadingFromWorkspace;

        /// <summary>
        /// Reconfigured on every hover over a non-empty grid and disposed along with the designer
        /// components.
        /// </summary>
        ToolTip ToolTipMessage = new ToolTip();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuAdminMessages;
        private EltaDor.CustomControls.VirtualGrid grdAdminMessages;

        #region Delegates
        private delegate void AddDatatoGrid(string UrlData);
        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the controls and applies the named layout; the grid view itself is not created
        /// until the Load event.
        /// </summary>
        public AdminMessages()
        {
            InitializeComponent();
            applyLayout("Admin Message");
        }

        #region ICustomize

        /// <summary>
        /// Reapplies the column customization for the grid view by its name, then redraws the grid.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            formCustomize(_adminLogView.Name, false);
            _adminLogView.RefreshGrid();
        }

        #endregion

        #endregion

        #region Private Methods

        private bool IsLoadingFromWorkspace
        {
            get { return _isLoadingFromWorkspace; }
            set { _isLoadingFromWorkspace = value; }
        }

        /// <summary>
        /// Order matters: the view must exist before it becomes the grid's DataSource, and AddData
        /// fills it only after binding. The title set here replaces the designer text.
        /// </summary>
        private void AdminMessages_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.Text = "Admin Messages (Research/Intraday Call)";
                _adminLogView = new VirtualGridDataView(grdAdminMessages, ctxtMenuAdminMessages, "RS", "Admin Message", "MessageLog^MessageLog^SRNO|Descending", "MessageType='AdminMessages'", true);
                _adminLogView.CanShowRowHeader = false;
                _adminLogView.ShowGrid = true;
                _adminLogView.CanSort = true;
                grdAdminMessages.DataSource = _adminLogView;
                AddData();
                Location = new Point(0, 0);
                MaximizeBox = false;

                if (!IsLoadingFromWorkspace)
                {
                    formCustomize(_adminLogView.Name, false);
                }

                ApplyTheam(Name, Application.OpenForms);

                // Both menu handlers are attached last, so if any earlier step throws, the catch
                // logs the error and neither handler is attached.
                _adminLogView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(OnUserMenuClick_MenuItems);

                ctxtMenuAdminMessages.Opening += new CancelEventHandler(ctxtMenuAdminMessages_Opening);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("AdminMessages_Load", ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// Only the item named mnuAction does anything; other item names, or a click with no view,
        /// fall through silently. The sender is cast directly, so it must be a custom menu item.
        /// </summary>
        private void OnUserMenuClick_MenuItems(object sender, EltaDorMenuItemClickEventArgs e)
        {
            string get_menuName = ((EltaDor.CustomControls.EltaDorMenuItem)(sender)).Name;
            if (get_menuName != null && e.View != null)
            {
                switch (get_menuName)
                {
                    case "mnuAction":
                        OnActionClick();
                        break;
                }
            }
        }

        /// <summary>
        /// Visibility is reset on every opening, so the action item reflects only the row selected
        /// at that moment. For example, a row with BasketName X reads "Open Research Basket : X",
        /// and a "Research Calls" row with a Scrip and BS SELL reads "Open SELL Order Form" in the
        /// sell colour.
        /// </summary>
        private void ctxtMenuAdminMessages_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                ctxtMenuAdminMessages.Items["mnuAction"].Visible = false;
                ctxtMenuAdminMessages.Items["SizeToFitColumn"].Enabled = true;

                // Size-to-fit is offered only when the view holds at least one row.
                if (_adminLogView.RowCount > 0)
                {
                    ctxtMenuAdminMessages.Items["SizeToFit"].Enabled = true;
                }
                else
                {
                    ctxtMenuAdminMessages.Items["SizeToFit"].Enabled = false;
                }

                DataRow dr = _adminLogView.GetSelectedItem() as DataRow;
                if (dr != null)
                {
                    // A non-empty BasketName takes precedence; the research-call test is checked
                    // only when it is empty.
                    if (!string.IsNullOrEmpty(dr["BasketName"].ToString()))
                    {
                        ctxtMenuAdminMessages.Items["mnuAction"].Visible = true;
                        ctxtMenuAdminMessages.Items["mnuAction"].Text = "Open Research Basket : " + dr["BasketName"].ToString();
                        ctxtMenuAdminMessages.Items["mnuAction"].BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
                        ctxtMenuAdminMessages.Items["mnuAction"].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    }
                    else if (dr["Message"].ToString().StartsWith("Research Calls") && !string.IsNullOrEmpty(dr["Scrip"].ToString()))
                    {
                        ctxtMenuAdminMessages.Items["mnuAction"].Visible = true;
                        ctxtMenuAdminMessages.Items["mnuAction"].Text = "Open " + dr["BS"].ToString() + " Order Form";
                        // Only the exact text BUY gets the buy colour; any other BS value,
                        // including lowercase, gets the sell colour.
                        if (dr["BS"].ToString().Equals("BUY"))
                        {
                            ctxtMenuAdminMessages.Items["mnuAction"].BackColor = System.Drawing.Color.FromArgb(50, 50, 225);
                        }
                        else
                        {
                            ctxtMenuAdminMessages.Items["mnuAction"].BackColor = System.Drawing.Color.FromArgb(225, 50, 50);
                        }
                        ctxtMenuAdminMessages.Items["mnuAction"].ForeColor = System.Drawing.Color.White;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the same two row tests as the menu Opening handler. A research call is handed to
        /// the order form through the shared ConfigurationService.arrResearchCall list before the
        /// form is opened.
        /// </summary>
        private void OnActionClick()
        {
            try
            {
                DataRow dr = _adminLogView.GetSelectedItem() as DataRow;
                if (dr != null)
                {
                    if (!string.IsNullOrEmpty(dr["BasketName"].ToString()))
                    {
                        _formName = "ResearchBasket";
                        EltaDorApplication.MainFormController.OpenResearchBasketRpt(dr["BasketName"].ToString());
                    }
                    else if (dr["Message"].ToString().StartsWith("Research Calls") && !string.IsNullOrEmpty(dr["Scrip"].ToString()))
                    {
                        string segment = string.Empty;
                        // A Scrip containing "~" marks a futures-and-options contract on NSE or
                        // BSE. For example, Exchange NSE with Scrip "ABC~X" gives FONSE, while
                        // Exchange NSE with Scrip "ABC" keeps the segment NSE.
                        if (dr["Exchange"].ToString().Equals("NSE") && dr["Scrip"].ToString().Contains("~"))
                        {
                            segment = "FONSE";
                        }
                        else if (dr["Exchange"].ToString().Equals("BSE") && dr["Scrip"].ToString().Contains("~"))
                        {
                            segment = "FOBSE";
                        }
                        else
                        {
                            segment = dr["Exchange"].ToString();
                        }

                        // Values are appended in a fixed order: side letter, segment, scrip,
                        // price, cover trigger, cover target, trading account, token, short name
                        // and quantity. An empty BS makes Substring throw, which ends in the catch
                        // that clears the list.
                        ConfigurationService.arrResearchCall.Add(dr["BS"].ToString().Substring(0, 1));
                        ConfigurationService.arrResearchCall.Add(segment);
                        ConfigurationService.arrResearchCall.Add(dr["Scrip"].ToString());
                        ConfigurationService.arrResearchCall.Add(dr["Price"].ToString());
                        // A value of exactly "0" is stored as a single space. Other zero spellings
                        // such as "0.00" are kept as they are.
                        ConfigurationService.arrResearchCall.Add((dr["CoverTriggerPrice"].ToString().Equals("0") ? " " : dr["CoverTriggerPrice"].ToString()));
                        ConfigurationService.arrResearchCall.Add((dr["CoverTargetPrice"].ToString().Equals("0") ? " " : dr["CoverTargetPrice"].ToString()));
                        ConfigurationService.arrResearchCall.Add(dr["TradingAccount"].ToString());
                        ConfigurationService.arrResearchCall.Add(dr["Token"].ToString());
                        ConfigurationService.arrResearchCall.Add(dr["ShortName"].ToString());
                        ConfigurationService.arrResearchCall.Add(dr["Quantity"].ToString());

                        // Cash NSE and BSE segments also get Series as an eleventh entry; every
                        // other segment stages ten.
                        if (segment.Equals("NSE") || segment.Equals("BSE"))
                        {
                            ConfigurationService.arrResearchCall.Add(dr["Series"].ToString());
                        }

                        // A positive cover target or cover trigger opens the multi-leg form
                        // instead of a plain order form. A non-numeric value throws here and ends
                        // in the catch below, so no form opens.
                        if ((!string.IsNullOrEmpty(dr["CoverTargetPrice"].ToString()) && Convert.ToDecimal(dr["CoverTargetPrice"].ToString()) > 0) || (!string.IsNullOrEmpty(dr["CoverTriggerPrice"].ToString()) && Convert.ToDecimal(dr["CoverTriggerPrice"].ToString()) > 0))
                        {
                            _formName = "MultiLeg";
                            EltaDorApplication.MainFormController.OpenMultiLegOrderFormBroadcastMsg();
                        }
                        else
                        {
                            // An empty BS or BUY opens a buy form; any other value opens a sell
                            // form.
                            if (string.IsNullOrEmpty(dr["BS"].ToString()) || dr["BS"].ToString().Equals("BUY"))
                            {
                                // Segments are routed as follows: NSE, BSE and OFSNSE go to the
                                // equity order; FONSE, FOBSE, CDNSE, CDBSE and MCXSX go to the
                                // derivative order; anything else goes to the commodity order. For
                                // example, a segment of MCX opens the commodity form.
                                if (segment.Equals("NSE") || segment.Equals("BSE") || segment.Equals("OFSNSE"))
                                {
                                    _formName = "Equity";
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.WorkSpaceForm, Commands.MarketOrder, BuyOrSellType.BUY, null));
                                }
                                else if (segment.Equals("FONSE") || segment.Equals("FOBSE") || segment.Equals("CDNSE") || segment.Equals("CDBSE") || segment.Equals("MCXSX"))
                                {
                                    _formName = "Derivative";
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.WorkSpaceForm, Commands.DerivativeMarketOrder, BuyOrSellType.BUY, null));
                                }
                                else
                                {
                                    _formName = "Commodity";
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.WorkSpaceForm, Commands.CommodityMarketOrder, BuyOrSellType.BUY, null));
                                }
                            }
                            else
                            {
                                if (segment.Equals("NSE") || segment.Equals("BSE") || segment.Equals("OFSNSE"))
                                {
                                    _formName = "Equity";
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.WorkSpaceForm, Commands.MarketOrder, BuyOrSellType.SELL, null));
                                }
                                else if (segment.Equals("FONSE") || segment.Equals("FOBSE") || segment.Equals("CDNSE") || segment.Equals("CDBSE") || segment.Equals("MCXSX"))
                                {
                                    _formName = "Derivative";
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.WorkSpaceForm, Commands.DerivativeMarketOrder, BuyOrSellType.SELL, null));
                                }
                                else
                                {
                                    _formName = "Commodity";
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.WorkSpaceForm, Commands.CommodityMarketOrder, BuyOrSellType.SELL, null));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Clearing the list means a failed attempt leaves no partial entries behind for
                // the next action.
                ConfigurationService.arrResearchCall.Clear();
                ErrorLogger.HandleError("AdminMessages_OnActionClick", ex, strMessageString + "5");
                CommonUtility.ShowMessage("Unable to open the form for the selected message.");
            }
        }

        /// <summary>
        /// Starts one asynchronous GET per URL, with ReadUrl as the completion callback and a
        /// one-shot 5000 ms wait that aborts the request. Each URL has its own try block, so one
        /// bad URL does not stop the rest. A null or empty array returns at once.
        /// </summary>
        private void GetMessages(string[] readUrl)
        {
            if (readUrl == null || readUrl.Length == 0) return;

            // Only the first URL gets the $clientcode$ placeholder replaced with the dealer's
            // client code.
            readUrl[0] = readUrl[0].Replace("$clientcode$", EltaDorApplication.DealerInfo.ClientCode.ToString());

            foreach (string tempUrl in readUrl)
            {
                try
                {
                    var requestUri = new Uri(tempUrl);

                    //Creating an HttpWebrequest
                    var request = GetWebRequest(requestUri, false);

                    //Initiating an Asynchronous call to get Response for the passed URL
                    var getResultAsyc = request.BeginGetResponse(ReadUrl, request);

                    //Registering a timeout callback in case the web page does not respond in the specified time
                    ThreadPool.RegisterWaitForSingleObject(getResultAsyc.AsyncWaitHandle, ScanTimeoutCallback, request, 5000, true);
                }
                catch (UriFormatException)
                {
                    CommonUtility.ShowMessage("Invalid URL; Please provide a valid URL");
                }
                catch (NotSupportedException ex)
                {
                    ErrorLogger.HandleError("AdminMessages_Load", ex, strMessageString + "2");
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("AdminMessages_Load", ex, strMessageString + "2");
                }
            }
        }

        /// <summary>
        /// Splits the input on '^'. In each part that contains "&amp;Date=", everything from the
        /// first "&amp;Date=" onward is cut off and replaced by "&amp;Date=" plus today in ddMMyyyy
        /// form. For example, "p?x=1&amp;Date=old&amp;y=2" becomes "p?x=1&amp;Date=" plus today,
        /// and "&amp;y=2" is dropped. Empty or null input returns null.
        /// </summary>
        private string[] FormatURL(string ReadURl)
        {
            string[] arrUrl = null;
            if (!string.IsNullOrEmpty(ReadURl))
            {
                arrUrl = ReadURl.Split('^');
                for (int i = 0; i < arrUrl.Length; i++)
                {
                    if (arrUrl[i].Contains("&Date="))
                    {
                        int firstPartPosition = arrUrl[i].IndexOf("&Date=");
                        arrUrl[i] = arrUrl[i].Remove(firstPartPosition);
                        if (!arrUrl[i].Contains("&Date="))
                        {
                            arrUrl[i] = arrUrl[i].Insert(firstPartPosition, "&Date=" + DateTime.Today.ToString("ddMMyyyy"));
                        }
                    }
                }
            }
            return arrUrl;
        }

        /// <summary>
        /// Builds a non-pipelined HTTP/1.1 GET with a 10-second timeout, using the application's
        /// proxy and proxy credentials.
        /// </summary>
        private HttpWebRequest GetWebRequest(Uri uriToConnect, bool keepAlive)
        {
            var webRequest = (HttpWebRequest)WebRequest.Create(uriToConnect);
            webRequest.Method = "GET";
            webRequest.KeepAlive = keepAlive;
            webRequest.ProtocolVersion = HttpVersion.Version11;
            webRequest.Timeout = 10000;
            webRequest.Accept = "*/*";
            webRequest.Headers.Add("Accept-Language", "us-en");
            webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 5.5; Windows NT 4.0)";
            webRequest.Proxy = EltaDorApplication.ProxyCredientials.GetProxy();
            webRequest.Proxy.Credentials = EltaDorApplication.ProxyCredientials.GetProxyUserCredentials();
            return webRequest;
        }

        /// <summary>
        /// Registered with executeOnlyOnce, so it runs once: either when the response arrives, with
        /// timedOut false and nothing to do, or after 5000 ms, when it aborts the request. The
        /// abort makes EndGetResponse in ReadUrl throw a WebException.
        /// </summary>
        private void ScanTimeoutCallback(object state, bool timedOut)
        {
            if (timedOut)
            {
                var webRequest = (WebRequest)state;
                if (webRequest != null)
                {
                    webRequest.Abort();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread as the BeginGetResponse callback. The host comparison
        /// catches a redirect to a different host, shows a message and stops before the body is
        /// read.
        /// </summary>
        private void ReadUrl(IAsyncResult result)
        {
            try
            {
                var webRequest = (HttpWebRequest)result.AsyncState;

                using (var response = (HttpWebResponse)webRequest.EndGetResponse(result))
                {
                    if (webRequest.RequestUri.Host != response.ResponseUri.Host)
                    {
                        CommonUtility.ShowMessage("Couldn't able to read from Url, Check Network connection");
                        return;
                    }

                    using (Stream receiveStream = response.GetResponseStream())
                    {
                        var readStream = new StreamReader(receiveStream);
                        readStream.ReadToEnd();
                        readStream.Close();
                        return;
                    }
                }
            }
            catch (WebException)
            {
                string errorMessage = string.Empty;
            }
            catch (Exception ex)
            {
                string errorMessage = string.Empty;
                ErrorLogger.HandleError("AdminMessages_ReadUrl", ex, strMessageString + "3");
            }

        }

        /// <summary>
        /// The empty table is replaced by whatever SelectAdminMessage returns, and the data-access
        /// object is disposed before the rows are pushed into the view. On failure the error is
        /// logged and the grid stays as it was.
        /// </summary>
        private void AddData()
        {
            try
            {
                DataTable dtMain = new System.Data.DataTable("MsgTable");

                using (MesssageLogDAL messageLog = new MesssageLogDAL())
                {
                    dtMain = messageLog.SelectAdminMessage();
                }
                _adminLogView.AddCompleted(dtMain);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("AdminMessages_Load", ex, strMessageString + "4");
            }
        }
        #endregion

        #region IWorkspace Members

        /// <summary>
        /// The keys here are the ones LoadWorkspaceDetails looks for. Width and Height are stored
        /// separately and restored only as a pair.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            return new Hashtable
            {
                {"GridBackColor", _adminLogView.BackGroundColor},

                {"Top", Top},
                {"Left", Left},
                {"Width", Size.Width},
                {"Height", Size.Height},

                {"TitleBar", FormBorderStyle}
            };
        }

        /// <summary>
        /// Show runs before any value is applied, so the Load event has already created the grid
        /// view that GridBackColor is written to. Each key is optional, and a missing key leaves
        /// that setting at its current value.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            IsLoadingFromWorkspace = true;
            MdiParent = mainFormInstance;
            Show();

            if (wspTable.ContainsKey("GridBackColor"))
            {
                _adminLogView.BackGroundColor = ((Color)wspTable["GridBackColor"]);
            }

            if (wspTable.ContainsKey("Top"))
            {
                Top = Convert.ToInt32(wspTable["Top"]);
            }

            if (wspTable.ContainsKey("Left"))
            {
                Left = Convert.ToInt32(wspTable["Left"]);
            }

            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
            {
                Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
            }

            if (wspTable.ContainsKey("TitleBar"))
            {
                FormBorderStyle = ((FormBorderStyle)wspTable["TitleBar"]);
            }

            // Keeps the title-bar menu check in step with the restored border style: None leaves
            // it unchecked, and any other style checks it.
            if (FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)(ctxtMenuAdminMessages.Items["mnuTitleBar"])).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)(ctxtMenuAdminMessages.Items["mnuTitleBar"])).Checked = true;
            }
        }

        #endregion

        /// <summary>
        /// Grid indexes start at 1, with row 0 as the header, so both indexes are shifted down by
        /// one. For example, a double-click at row 3, column 2 reads column entry 1 of the selected
        /// list. Only the MESSAGE column opens the full text in a dialog.
        /// </summary>
        private void grdAdminMessages_CellDoubleClick(object sender, GridCellClickEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int colIndex = e.ColIndex;

            ColumnDefinition column = null;
            if (rowIndex - 1 >= 0)
            {
                column = (ColumnDefinition)_adminLogView.ViewColumnProfile.SelectedColumnList[colIndex - 1];

                if (column.Key.Equals("MESSAGE") && (rowIndex - 1 >= 0))
                {
                    string msg = null;
                    DataRow dr = (DataRow)_adminLogView.GetSelectedItem();
                    msg = Convert.ToString(dr["Message"]);
                    WordWarp wordWarp = new WordWarp(msg);
                    wordWarp.ShowDialog();
                }
            }
        }

        #region VirtualGrid Events

        /// <summary>
        /// Shows a hand cursor only over non-empty Action cells below the header row; any lookup
        /// failure leaves the default cursor.
        /// </summary>
        private void grdAdminMessages_CellCursor(object sender, GridCellCursorEventArgs e)
        {
            try
            {
                ArrayList columns = _adminLogView.SelectedColumns;
                string columnName = columns[e.ColIndex - 1].ToString();
                if (columnName.Equals("Action") && e.RowIndex > 0)
                {
                    var value = grdAdminMessages.Model[e.RowIndex, e.ColIndex].CellValue;
                    if (!string.IsNullOrEmpty(value.ToString()))
                    {
                        e.Cursor = Cursors.Hand;
                        e.Cancel = true;
                    }
                }
            } catch { }
        }

        /// <summary>
        /// Only a left click on a non-empty Action cell below the header runs the action. The flag
        /// is set first, so the next activation focuses the form that was opened.
        /// </summary>
        private void grdAdminMessages_CellClick(object sender, GridCellClickEventArgs e)
        {
            string value = string.Empty;
            try
            {
                ArrayList columns = _adminLogView.SelectedColumns;
                string columnName = columns[e.ColIndex - 1].ToString();
                if (e.MouseEventArgs.Button.Equals(System.Windows.Forms.MouseButtons.Left) && columnName.Equals("Action") && e.RowIndex > 0)
                {
                    value = grdAdminMessages.Model[e.RowIndex, e.ColIndex].CellValue.ToString();
                    if (!string.IsNullOrEmpty(value))
                    {
                        lostfocus = true;
                        OnActionClick();
                    }
                }
            } catch { }
        }

        #endregion

        /// <summary>
        /// Runs the focus hand-off at most once per action click, then resets both the flag and the
        /// stored form name.
        /// </summary>
        private void AdminMessages_Activated(object sender, EventArgs e)
        {
            if (lostfocus)
            {
                EltaDorApplication.MainFormController.SetFocus(_formName);
                lostfocus = false;
                _formName = string.Empty;
            }
        }

        /// <summary>
        /// The tooltip is cleared and reattached on each hover, and only while the grid has rows.
        /// </summary>
        private void grdAdminMessages_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (grdAdminMessages.RowCount > 0)
                {
                    ToolTipMessage.RemoveAll();
                    ToolTipMessage.IsBalloon = true;
                    ToolTipMessage.ShowAlways = true;
                    ToolTipMessage.AutoPopDelay = 5000;
                    ToolTipMessage.InitialDelay = 100;
                    ToolTipMessage.ReshowDelay = 0;
                    ToolTipMessage.SetToolTip(grdAdminMessages, "To view complete Message, double click on message.");
                }
            }
            catch { }
        }

        /// <summary>
        /// The tooltip is disposed only when the designer container exists and the form is being
        /// disposed explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                ToolTipMessage.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid and context menu and wires the grid's click, double-click, cursor and
        /// hover events, plus the form's Load and Activated events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.ctxtMenuAdminMessages = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdAdminMessages = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdminMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // ctxtMenuAdminMessages
            // 
            this.ctxtMenuAdminMessages.Name = "contextMenuStrip1";
            this.ctxtMenuAdminMessages.Size = new System.Drawing.Size(61, 4);
            // 
            // grdAdminMessages
            // 
            this.grdAdminMessages.DataSource = null;
            this.grdAdminMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAdminMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.grdAdminMessages.HScrollPixel = true;
            this.grdAdminMessages.IsParentFormActive = false;
            this.grdAdminMessages.Location = new System.Drawing.Point(0, 0);
            this.grdAdminMessages.Name = "grdAdminMessages";
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle1.StyleInfo.Font.Bold = false;
            gridRangeStyle1.StyleInfo.Font.Facename = "Open Sans";
            gridRangeStyle1.StyleInfo.Font.Italic = false;
            gridRangeStyle1.StyleInfo.Font.Size = 9F;
            gridRangeStyle1.StyleInfo.Font.Strikeout = false;
            gridRangeStyle1.StyleInfo.Font.Underline = false;
            gridRangeStyle1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.grdAdminMessages.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1});
            this.grdAdminMessages.RowCount = 0;
            this.grdAdminMessages.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grdAdminMessages.Size = new System.Drawing.Size(913, 325);
            this.grdAdminMessages.SmartSizeBox = false;
            this.grdAdminMessages.TabIndex = 1;
            this.grdAdminMessages.Text = "grdAdminMessages";
            this.grdAdminMessages.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdAdminMessages.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdAdminMessages_CellClick);
            this.grdAdminMessages.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdAdminMessages_CellDoubleClick);
            this.grdAdminMessages.CellCursor += new Syncfusion.Windows.Forms.Grid.GridCellCursorEventHandler(this.grdAdminMessages_CellCursor);
            this.grdAdminMessages.MouseHover += new System.EventHandler(this.grdAdminMessages_MouseHover);
            // 
            // AdminMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 325);
            this.Controls.Add(this.grdAdminMessages);
            this.KeyPreview = true;
            this.Name = "AdminMessages";
            this.ShowIcon = false;
            this.Text = "Admin Messages";
            this.Activated += new System.EventHandler(this.AdminMessages_Activated);
            this.Load += new System.EventHandler(this.AdminMessages_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdAdminMessages)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
