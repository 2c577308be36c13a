/*
 * Applies the user's message-bar and ticker colour and font settings to the main window, shows or
 * hides the ticker strips, and handles auto-lock, active-client typing and incoming IVR client
 * codes. Customize reads the colours into System.Drawing colour fields and WPF brush fields,
 * styles the six WPF message lists, then recolours each existing list item through returnColor,
 * which picks one of those colour fields from the item's Tag text and a tab key. AddAndShowTicker
 * picks a panel, speed and portfolio by ticker name, builds trade-based portfolio rows for the
 * trades ticker, and allows at most three visible ticker panels. AutoLockWS starts or stops the
 * activity hook from preferences and runs the workstation lock on the UI thread once its deadline
 * passes. IVR_Run moves a received client code into the active-client box on the UI thread and
 * replays the combo's Enter and Leave handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Data;
using EltaDor.DAL;
using EltaDor.Framework.Interfaces;
using EltaDor.CustomControls;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Framework;
using EltaDor.Framework.Views;
using System.Windows.Media;

using Color = System.Drawing.Color;
using WpfListViewItem = System.Windows.Controls.ListViewItem;
using MsgList = System.Collections.Generic.List<string>;

namespace EltaDor.UI.Forms.Base
{
    public partial class MainForm : BaseForm, ICustomize
    {
        #region Customize

        /// <summary>
        /// returnColor only reads the colour fields filled here, so Customize has to run before
        /// items are recoloured. Every lookup uses the "MessageBarAll" section with an item name
        /// and either "ForegroundColor" or "BackgroundColor". There is no try/catch, so an
        /// exception from any lookup or item below stops the rest of the restyling, ticker
        /// included.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            // These System.Drawing colours are what returnColor hands out; the brush fields
            // further down hold the same settings as WPF brushes for direct use on list items.
            msgBarBuyForeColor = CustomizeUserInterface.GetColor("MessageBarAll", "Buy Messages", "ForegroundColor");
            msgBarSellForeColor = CustomizeUserInterface.GetColor("MessageBarAll", "Sell Messages", "ForegroundColor");
            msgBarExchangeMsg = CustomizeUserInterface.GetColor("MessageBarAll", "Exchange Message", "ForegroundColor");
            msgBarSystemMsg = CustomizeUserInterface.GetColor("MessageBarAll", "System Message", "ForegroundColor");
            msgBarAdminMsg = CustomizeUserInterface.GetColor("MessageBarAll", "Admin Message", "ForegroundColor");
            msgBarAlertMsg = CustomizeUserInterface.GetColor("MessageBarAll", "Alert Message", "ForegroundColor");
            msgBarBuyCancelled = CustomizeUserInterface.GetColor("MessageBarAll", "Buy Cancelled Order", "ForegroundColor");
            msgBarSellCancelled = CustomizeUserInterface.GetColor("MessageBarAll", "Sell Cancelled Order", "ForegroundColor");
            msgBarBuyTraded = CustomizeUserInterface.GetColor("MessageBarAll", "Buy Messages", "ForegroundColor");
            msgBarSellTraded = CustomizeUserInterface.GetColor("MessageBarAll", "Sell Messages", "ForegroundColor");
            // msgBarBuyTraded and msgBarSellTraded end up with the "Buy Trade" and "Sell Trade"
            // values, because these assignments come after the "Buy Messages" and "Sell Messages"
            // ones.
            msgBarBuyTraded = CustomizeUserInterface.GetColor("MessageBarAll", "Buy Trade", "ForegroundColor");
            msgBarSellTraded = CustomizeUserInterface.GetColor("MessageBarAll", "Sell Trade", "ForegroundColor");
            msgBarMarketStatusColor = CustomizeUserInterface.GetColor("MessageBarAll", "Market Status", "ForegroundColor");

            // Each colour is passed through GetColorBrush so it can be assigned to WPF Foreground
            // and Background properties.
            ExchangeMsgBackColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Exchange Message", "BackgroundColor"));
            ExchangeMsgForeColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Exchange Message", "ForegroundColor"));

            SystemMsgBackColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "System Message", "BackgroundColor"));
            SystemMsgForeColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "System Message", "ForegroundColor"));


            AdminMsgBackColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Admin Message", "BackgroundColor"));
            AdminMsgForeColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Admin Message", "ForegroundColor"));
            
            AlertMsgBackColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Alert Message", "BackgroundColor"));
            AlertMsgForeColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Alert Message", "ForegroundColor"));

            AllMsgBackColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "View", "BackgroundColor"));
            AllMsgForeColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "View", "ForegroundColor"));
            msgBarBuyForeColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Buy Messages", "ForegroundColor"));
            msgBarSellForeColorBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Sell Messages", "ForegroundColor"));

            msgBarBuyCancelledBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Buy Cancelled Order", "ForegroundColor"));
            msgBarSellCancelledBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Sell Cancelled Order", "ForegroundColor"));
            msgBarBuyTradedBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Buy Trade", "ForegroundColor"));
            msgBarSellTradedBrush = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Sell Trade", "ForegroundColor"));

            // Messages
            // Broadcast Message
            ucBroadcastMessage.lstStatusMsg.Background = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "View", "BackgroundColor"));
            // The broadcast list's foreground set here is read back further down as ViewMsgColor,
            // so it must stay the "View" foreground and be set before that read.
            ucBroadcastMessage.lstStatusMsg.Foreground = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "View", "ForegroundColor"));
            ucBroadcastMessage.lstStatusMsg.FontFamily = new System.Windows.Media.FontFamily(CustomizeUserInterface.GetFont("MessageBarAll").Name);
            // WPF FontSize is in device-independent units of 1/96 inch while the font size is in
            // points of 1/72 inch, so a 9 pt font becomes 9 × 96 / 72 = 12.
            ucBroadcastMessage.lstStatusMsg.FontSize = CustomizeUserInterface.GetFont("MessageBarAll").SizeInPoints * 96.0 / 72.0;
            // The Drawing font style is passed as text, for example "Bold", and GetFontStyle's
            // result is assigned to FontWeight.
            ucBroadcastMessage.lstStatusMsg.FontWeight = GetFontStyle(CustomizeUserInterface.GetFont("MessageBarAll").Style.ToString());

            // Trade Message
            ucOrderTradeMessage.lstStatusMsg.Background = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "View", "BackgroundColor"));
            // The trade list uses the same "View" colours and font as the broadcast list.
            ucOrderTradeMessage.lstStatusMsg.Foreground = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "View", "ForegroundColor"));
            ucOrderTradeMessage.lstStatusMsg.FontFamily = new System.Windows.Media.FontFamily(CustomizeUserInterface.GetFont("MessageBarAll").Name);
            ucOrderTradeMessage.lstStatusMsg.FontSize = CustomizeUserInterface.GetFont("MessageBarAll").SizeInPoints * 96.0 / 72.0;
            ucOrderTradeMessage.lstStatusMsg.FontWeight = GetFontStyle(CustomizeUserInterface.GetFont("MessageBarAll").Style.ToString());

            // System Message
            ucSystemMessage.lstStatusMsg.Background = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "System Message", "BackgroundColor"));
            // The system, admin, alert and exchange lists each take the background and foreground
            // of their own message type, but all lists share the one "MessageBarAll" font.
            ucSystemMessage.lstStatusMsg.Foreground = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "System Message", "ForegroundColor"));
            ucSystemMessage.lstStatusMsg.FontFamily = new System.Windows.Media.FontFamily(CustomizeUserInterface.GetFont("MessageBarAll").Name);
            ucSystemMessage.lstStatusMsg.FontSize = CustomizeUserInterface.GetFont("MessageBarAll").SizeInPoints * 96.0 / 72.0;
            ucSystemMessage.lstStatusMsg.FontWeight = GetFontStyle(CustomizeUserInterface.GetFont("MessageBarAll").Style.ToString());

            // Admin  Message
            ucAdminMessage.lstStatusMsg.Background = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Admin Message", "BackgroundColor"));
            ucAdminMessage.lstStatusMsg.Foreground = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Admin Message", "ForegroundColor"));
            ucAdminMessage.lstStatusMsg.FontFamily = new System.Windows.Media.FontFamily(CustomizeUserInterface.GetFont("MessageBarAll").Name);
            ucAdminMessage.lstStatusMsg.FontSize = CustomizeUserInterface.GetFont("MessageBarAll").SizeInPoints * 96.0 / 72.0;
            ucAdminMessage.lstStatusMsg.FontWeight = GetFontStyle(CustomizeUserInterface.GetFont("MessageBarAll").Style.ToString());

            // Alert  Message
            ucAlertMessage.lstStatusMsg.Background = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Alert Message", "BackgroundColor"));
            ucAlertMessage.lstStatusMsg.Foreground = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Alert Message", "ForegroundColor"));
            ucAlertMessage.lstStatusMsg.FontFamily = new System.Windows.Media.FontFamily(CustomizeUserInterface.GetFont("MessageBarAll").Name);
            ucAlertMessage.lstStatusMsg.FontSize = CustomizeUserInterface.GetFont("MessageBarAll").SizeInPoints * 96.0 / 72.0;
            ucAlertMessage.lstStatusMsg.FontWeight = GetFontStyle(CustomizeUserInterface.GetFont("MessageBarAll").Style.ToString());

            // Exchange  Message
            ucExchangeMessage.lstStatusMsg.Background = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Exchange Message", "BackgroundColor"));
            ucExchangeMessage.lstStatusMsg.Foreground = GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Exchange Message", "ForegroundColor"));
            ucExchangeMessage.lstStatusMsg.FontFamily = new System.Windows.Media.FontFamily(CustomizeUserInterface.GetFont("MessageBarAll").Name);
            ucExchangeMessage.lstStatusMsg.FontSize = CustomizeUserInterface.GetFont("MessageBarAll").SizeInPoints * 96.0 / 72.0;
            ucExchangeMessage.lstStatusMsg.FontWeight = GetFontStyle(CustomizeUserInterface.GetFont("MessageBarAll").Style.ToString());

            // Then Assign default view colors to Viewmess color
            SolidColorBrush viewmsgColor = (SolidColorBrush)ucBroadcastMessage.lstStatusMsg.Foreground;
            // ViewMessages color
            ViewMsgColor = System.Drawing.Color.FromArgb(viewmsgColor.Color.A, viewmsgColor.Color.R, viewmsgColor.Color.G, viewmsgColor.Color.B);


            #region View Message
            // View Message..
            foreach (WpfListViewItem item in ucBroadcastMessage.lstStatusMsg.Items)
            {
                // ViewMsgColor, copied from the broadcast list's foreground just above, is the
                // fallback returnColor gives in these loops, so it has to be set before them. The
                // content tests run in order and are case-sensitive, so a line containing both
                // "CANCEL" and "TRADE" gets the cancel colour.
                if (item.Content.ToString().Contains("CANCEL"))
                {
                    // The Tag text decides buy or sell, for example "S|99000" with the "CANCELLED"
                    // key gives msgBarSellCancelled. item.Tag.ToString() needs every item to carry
                    // a Tag.
                    item.Foreground = GetColorBrush(returnColor(item.Tag.ToString(), Convert.ToString("CANCELLED")));
                    // if cancelled set color to cancel color
                }
                else if (item.Content.ToString().Contains("TRADE"))
                {
                    item.Foreground = GetColorBrush(returnColor(item.Tag.ToString(), Convert.ToString("TradeConfirmations")));
                    // if order confirmed set color to confirm color
                }
                else if (item.Content.ToString().Contains(" Messages$"))
                {
                    // Contains matches the literal text " Messages$", dollar sign included; such
                    // lines get the exchange brush directly rather than a colour from returnColor.
                    item.Foreground = ExchangeMsgForeColorBrush;
                }
                else if (item.Content.ToString().Contains("Alert Message:") || item.Content.ToString().Contains("Security Alert:") || item.Content.ToString().Contains("M2M Alert Message:") || item.Content.ToString().Contains("[Market Indicator]") || item.Content.ToString().Contains("Default Alert Message:"))
                {
                    // Alert lines are recognised by their content prefix and get the alert brush
                    // whatever their Tag holds.
                    item.Foreground = AlertMsgForeColorBrush;
                }
                else
                {
                    //set to view msg color
                    item.Foreground = GetColorBrush(returnColor(item.Tag.ToString(), "AllTransactionMessages"));
                }
                // now assign all the backcolor and fonts to all 
                item.Background = ucBroadcastMessage.lstStatusMsg.Background;
                // Items receive the list's current background and font as their own values, so
                // later list style changes only reach existing items when Customize runs again.
                item.FontFamily = ucBroadcastMessage.lstStatusMsg.FontFamily;
                item.FontSize = ucBroadcastMessage.lstStatusMsg.FontSize;
                item.FontStyle = ucBroadcastMessage.lstStatusMsg.FontStyle;
                item.FontWeight = ucBroadcastMessage.lstStatusMsg.FontWeight;
            }
            #endregion

            #region TradeMessage
            // Trade Message.. get from trademessage listview
            foreach (WpfListViewItem item in ucOrderTradeMessage.lstStatusMsg.Items)
            {
                // The trade list tests only for CANCEL and TRADE; the broadcast list's exchange
                // and alert content tests are not applied here.
                if (item.Content.ToString().Contains("CANCEL"))
                {
                    item.Foreground = GetColorBrush(returnColor(item.Tag.ToString(), "CANCELLED"));
                    // if cancelled set color to cancel color
                }
                else if (item.Content.ToString().Contains("TRADE"))
                {
                    item.Foreground = GetColorBrush(returnColor(item.Tag.ToString(), "TradeConfirmations"));
                    // if order confirmed set color to confirm color
                }
                else
                {
                    // With "AllTransactionMessages", a Tag containing "B|" gives the buy
                    // foreground colour; a Tag with neither "B|" nor "S|" ends at ViewMsgColor
                    // unless it contains market-status or alert text.
                    item.Foreground = GetColorBrush(returnColor(item.Tag.ToString(), "AllTransactionMessages"));
                }
                // now assign all the backcolor and fonts to all 
                item.Background = ucOrderTradeMessage.lstStatusMsg.Background;
                item.FontFamily = ucOrderTradeMessage.lstStatusMsg.FontFamily;
                item.FontSize = ucOrderTradeMessage.lstStatusMsg.FontSize;
                item.FontStyle = ucOrderTradeMessage.lstStatusMsg.FontStyle;
                item.FontWeight = ucOrderTradeMessage.lstStatusMsg.FontWeight;
            }
            #endregion
            #region SystemMessage
            // System Message..
            foreach (WpfListViewItem item in ucSystemMessage.lstStatusMsg.Items)
            {
                //set to system msg color
                item.Foreground = GetColorBrush(returnColor(item.Tag.ToString(), "SystemMessages"));

                // now assign all the backcolor and fonts to all view msg
                item.Background = ucSystemMessage.lstStatusMsg.Background;
                // The foreground just set comes from returnColor with "SystemMessages", which
                // gives msgBarSystemMsg unless the Tag contains "B|" or "S|" (those switches have
                // no such case, so the colour stays black), market-status text or alert text.
                item.FontFamily = ucSystemMessage.lstStatusMsg.FontFamily;
                item.FontSize = ucSystemMessage.lstStatusMsg.FontSize;
                item.FontStyle = ucSystemMessage.lstStatusMsg.FontStyle;
                item.FontWeight = ucSystemMessage.lstStatusMsg.FontWeight;
            }
            #endregion

            #region AdminMessage
            // Admin Message..
            foreach (WpfListViewItem item in ucAdminMessage.lstStatusMsg.Items)
            {
                //set to admin msg color
                item.Foreground = GetColorBrush(returnColor(item.Tag.ToString(), "AdminMessages"));
                // now assign all the backcolor and fonts to all view msg
                item.Background = ucAdminMessage.lstStatusMsg.Background;
                // The "AdminMessages" key gives msgBarAdminMsg under the same Tag conditions as
                // the system list.
                item.FontFamily = ucAdminMessage.lstStatusMsg.FontFamily;
                item.FontSize = ucAdminMessage.lstStatusMsg.FontSize;
                item.FontStyle = ucAdminMessage.lstStatusMsg.FontStyle;
                item.FontWeight = ucAdminMessage.lstStatusMsg.FontWeight;
            }
            #endregion
            #region AlertMessage
            // Alert Message..
            foreach (WpfListViewItem item in ucAlertMessage.lstStatusMsg.Items)
            {
                //set to alert msg color
                item.Foreground = GetColorBrush(returnColor(item.Tag.ToString(), "AlertMessages"));
                // now assign all the backcolor and fonts to all view msg
                item.Background = ucAlertMessage.lstStatusMsg.Background;
                // The "AlertMessages" key gives msgBarAlertMsg both through the alert-text branch
                // and through the key switches, so only "B|", "S|" or market-status Tags change
                // it.
                item.FontFamily = ucAlertMessage.lstStatusMsg.FontFamily;
                item.FontSize = ucAlertMessage.lstStatusMsg.FontSize;
                item.FontStyle = ucAlertMessage.lstStatusMsg.FontStyle;
                item.FontWeight = ucAlertMessage.lstStatusMsg.FontWeight;
            }
            #endregion
            #region ExchangeMessage
            // Exchange Message..
            foreach (WpfListViewItem item in ucExchangeMessage.lstStatusMsg.Items)
            {
                //set to exchange msg color
                item.Foreground = GetColorBrush(returnColor(item.Tag.ToString(), "MarketMessages"));
                // now assign all the backcolor and fonts to all view msg
                item.Background = ucExchangeMessage.lstStatusMsg.Background;
                // Exchange items use the "MarketMessages" key, which maps to msgBarExchangeMsg.
                item.FontFamily = ucExchangeMessage.lstStatusMsg.FontFamily;
                item.FontSize = ucExchangeMessage.lstStatusMsg.FontSize;
                item.FontStyle = ucExchangeMessage.lstStatusMsg.FontStyle;
                item.FontWeight = ucExchangeMessage.lstStatusMsg.FontWeight;
            }
            #endregion
            // Ticker styling targets the form's ticker field, chosen by tickerId and tickerName;
            // nothing is done when tickerId is empty or "SpotTicker".
            if (!string.IsNullOrEmpty(tickerId) && !tickerId.Equals("SpotTicker"))
            {
                ticker.BackColor = CustomizeUserInterface.GetColor(tickerId, tickerName, "BackgroundColor");
                // The trade ticker keeps its foreground and no-trend colour as they are and
                // instead takes buy and sell indicator colours for its trend images; other tickers
                // use up-trend and down-trend colours.
                if (!tickerId.Equals("TradeTicker"))
                {
                    ticker.ForeColor = CustomizeUserInterface.GetColor(tickerId, tickerName, "ForegroundColor");
                    ticker.NoTrendImageColor = CustomizeUserInterface.GetColor(tickerId, "No-Trend", "ForegroundColor");
                }
                if (tickerId.Equals("TradeTicker"))
                {
                    ticker.UpTrendImageColor = CustomizeUserInterface.GetColor(tickerId,
                                                                               "Buy Indicator",
                                                                               "ForegroundColor");
                    ticker.DownTrendImageColor = CustomizeUserInterface.GetColor(tickerId,
                                                                                 "Sell Indicator",
                                                                                 "ForegroundColor");
                }
                else
                {
                    ticker.UpTrendImageColor = CustomizeUserInterface.GetColor(tickerId, "Up-Trend", "ForegroundColor");
                    ticker.DownTrendImageColor = CustomizeUserInterface.GetColor(tickerId,
                                                                                 "Down-Trend",
                                                                                 "ForegroundColor");
                }
                // The font comes from the section named by tickerId itself, not from
                // "MessageBarAll".
                ticker.Font = CustomizeUserInterface.GetFont(tickerId);
            }

        }
        #endregion
        #region returnColor  (To get font color for  View msg)
        /// <summary>
        /// To return color
        /// </summary>
        /// <param name="switchString">Switchstring is as follows S|99000 / B|99000  </param>
        /// <returns></returns>
        public Color returnColor(string switchString, string sTab)
        {
            // Black is returned whenever no branch assigns a colour, for example Tag "B|99000"
            // with the key "SystemMessages".
            Color sColor = Color.Black;
            // Tests are made on the upper-cased text, so "b|" also counts as buy; a string holding
            // both "B|" and "S|" is treated as buy because that test comes first.
            if (switchString.ToUpper().Contains("B|"))//buy
            {
                switch (sTab)
                {
                    case ("AllTransactionMessages"):
                        sColor = msgBarBuyForeColor;
                        break;
                    case ("TradeConfirmations"):
                        sColor = msgBarBuyTraded;
                        break;
                    case ("CANCELLED"):
                        sColor = msgBarBuyCancelled;
                        break;
                }
            }
            else if (switchString.ToUpper().Contains("S|"))//sell
            {
                // Sell mirrors buy: "AllTransactionMessages", "TradeConfirmations" and "CANCELLED"
                // select the sell colours, any other key leaves Black.
                switch (sTab)
                {
                    case ("AllTransactionMessages"):
                        sColor = msgBarSellForeColor;
                        break;
                    case ("TradeConfirmations"):
                        sColor = msgBarSellTraded;
                        break;
                    case ("CANCELLED"):
                        sColor = msgBarSellCancelled;
                        break;
                }
            }
            else if (switchString.ToUpper().Contains("MARKETSTATUS")) // Market
            {
                // Market-status text wins over the tab key, so such lines get this colour in
                // whichever list they are recoloured.
                sColor = msgBarMarketStatusColor;
            }
            else if (switchString.Contains("Alert Message:") || switchString.Contains("Security Alert:") || switchString.Contains("M2M Alert Message:") || switchString.Contains("[Market Indicator]") || switchString.Contains("Default Alert Message:"))//Alert
            {
                // Unlike the other tests, the alert prefixes are matched case-sensitively on the
                // original string.
                sColor = msgBarAlertMsg;
            }
            else if (switchString.ToUpper().Contains("MESSAGES"))//Messages
            {
                // This branch and the final else map keys the same way; any key not listed,
                // including "AllTransactionMessages", "TradeConfirmations" and "CANCELLED", gives
                // ViewMsgColor.
                switch (sTab)
                {
                    case ("MarketMessages"):
                        sColor = msgBarExchangeMsg;
                        break;
                    case ("SystemMessages"):
                        sColor = msgBarSystemMsg;
                        break;
                    case ("AdminMessages"):
                        sColor = msgBarAdminMsg;
                        break;
                    case ("AlertMessages"):
                        sColor = msgBarAlertMsg;
                        break;
                    default:
                        sColor = ViewMsgColor;
                        break;
                }
            }
            else
            {
                switch (sTab)
                {
                    case ("MarketMessages"):
                        sColor = msgBarExchangeMsg;
                        break;
                    case ("SystemMessages"):
                        sColor = msgBarSystemMsg;
                        break;
                    case ("AdminMessages"):
                        sColor = msgBarAdminMsg;
                        break;
                    case ("AlertMessages"):
                        sColor = msgBarAlertMsg;
                        break;
                    default:
                        sColor = ViewMsgColor;
                        break;
                }
            }
            return sColor;
        }
        #endregion
        #region AddTicker
        /// <summary>
        /// Returns true when the ticker was shown or hidden, and false when the three-ticker limit
        /// blocks it or an exception was logged. Inside this method ticker is the parameter, not
        /// the form's ticker field used by Customize.
        /// </summary>
        public bool AddAndShowTicker(Ticker ticker, bool showTicker)
        {
            try
            {
                Panel parentPanel = null;
                // The defaults of speed 5 and portfolio 0 stay in effect for the trades and spot
                // tickers, which read no speed or portfolio preference here.
                int tickerSpeed = 5;
                int portfolioId = 0;
                SelectSegment segmentDialog;
                DataTable portfolioDetails;
                DataTable tickerTrade;
                string trdFilter;
                // Items are cleared up front on both the show and the hide path.
                ticker.ClearTickerItems();
                #region Ticker Select

                // An unmatched name leaves parentPanel null, so the later Show or Hide call throws
                // and the catch logs it and returns false.
                switch (ticker.Name.ToUpper())
                {
                    // For Equity Ticker
                    case "TICKEREQ":
                        parentPanel = TickerEqPanel;
                        tickerSpeed = PreferencesController.EquityTickerSpeed;
                        portfolioId = PreferencesController.DefaultEquityTickerPortfolio;
                        if (showTicker)
                        {
                            // Each show drops any earlier hover subscription before adding one, and
                            // each hide removes it, so the handler runs once per hover.
                            tickerEq.MouseHover -= new EventHandler(tickerEq_MouseHover);
                            tickerEq.MouseHover += new EventHandler(tickerEq_MouseHover);
                        }
                        else
                        {
                            tickerEq.MouseHover -= new EventHandler(tickerEq_MouseHover);
                            // Hiding clears Tickerequity; showing leaves its value as it is.
                            Tickerequity = string.Empty;
                        }
                        break;
                    // For Derivative Ticker
                    case "TICKERDER":
                        parentPanel = TickerDerivativePanel;
                        tickerSpeed = PreferencesController.DerivativesTickerSpeed;
                        portfolioId = PreferencesController.DefaultDerivativesTickerPortfolio;
                        if (showTicker)
                        {
                            tickerDer.MouseHover -= new EventHandler(tickerDer_MouseHover);
                            tickerDer.MouseHover += new EventHandler(tickerDer_MouseHover);
                        }
                        else
                        {
                            tickerDer.MouseHover -= new EventHandler(tickerDer_MouseHover);
                            Tickerderivative = string.Empty;
                        }
                        break;
                    // For Integrated Ticker
                    case "TICKERINTEGRATED":
                        parentPanel = TickerItegratedPanel;
                        tickerSpeed = PreferencesController.IntegratedTickerSpeed;
                        portfolioId = PreferencesController.DefaultIntegratedTickerPortfolio;
                        if (showTicker)
                        {
                            tickerIntegrated.MouseHover -= new EventHandler(tickerIntegrated_MouseHover);
                            tickerIntegrated.MouseHover += new EventHandler(tickerIntegrated_MouseHover);
                            // Tickerint is set to "MyHolding" on show and cleared on hide, unlike
                            // the equity and derivative tickers, which set nothing on show.
                            Tickerint = "MyHolding";
                        }
                        else
                        {
                            tickerIntegrated.MouseHover -= new EventHandler(tickerIntegrated_MouseHover);
                            Tickerint = string.Empty;
                        }
                        // The label text is set on both show and hide.
                        lblIntegrated.Text = "Intg. :";
                        break;
                    case "TICKERTRADES":
                        parentPanel = TickerTradePanel;
                        // formCustomize("TradeTicker", ...) runs for the trades ticker on both
                        // show and hide, before any other step.
                        formCustomize("TradeTicker",false,false);
                        if (showTicker)
                        {

                            tickerTrades.MouseHover -= new EventHandler(tickerTrades_MouseHover);
                            tickerTrades.MouseHover += new EventHandler(tickerTrades_MouseHover);
                            segmentDialog = new SelectSegment();
                            ticker.ClearTickerItems();
                            portfolioDetails = new DataTable();
                            trdFilter = string.Empty;
                           using (TradesDAL objTradeDal = new TradesDAL())
                            {
                                // Only the schema of "PortFolioDetails" is fetched; its rows are
                                // built below from the client's trades.
                                portfolioDetails = objTradeDal.getTableSchema("PortFolioDetails");
                            }
                            // OrderPlacedBy = ClientCode
                            trdFilter = String.Format(" OrderPlacedBy='{0}'", (EltaDorApplication.DealerInfo.ClientCode ?? string.Empty).Replace("'", "''"));
                            using (OrdersBookDAL objOrderbokk = new OrdersBookDAL())
                            {
                                tickerTrade = objOrderbokk.GetTradeOrdersDetails("Trade", null, trdFilter);// Getting Trades from Orders_Book and Orders_Book_Deleted table based on client code                               
                                // The fetched trades and their filter are kept in static members
                                // of TickerView, so they outlive this call and are shared with
                                // that class.
                                EltaDor.Framework.Views.TickerView._tickerTrade = tickerTrade;
                                TickerView._tickerTradeFilter = trdFilter;
                            }
                            // With no trades, portfolioDetails keeps its schema and no rows and is
                            // still passed to LoadPortPolioDetails, giving an empty trade ticker.
                            if (tickerTrade != null && tickerTrade.Rows.Count > 0)
                            {
                                foreach (DataRow objRow in tickerTrade.Rows)
                                {
                                    string crntExchg = objRow["Exchange"] as string;
                                    // ScripCode must convert to int; a DBNull or non-numeric value
                                    // throws and the whole call ends in the catch, returning
                                    // false.
                                    int crntscripCode = Convert.ToInt32(objRow["ScripCode"]);
                                    string symbol = objRow["SymbolScripID"] as string;
                                    string sInstrumentType = objRow["InstrumentType"].ToString();
                                    // Each trade row adds one portfolio row, so two trades in the
                                    // same scrip add two rows with the same token; all get
                                    // PortFolioID 1 and Status "Added".
                                    if (portfolioDetails != null)
                                    {
                                        DataRow drRow = portfolioDetails.NewRow();
                                        drRow["PortFolioID"] = 1;
                                        drRow["ExchangeCode"] = crntExchg;
                                        drRow["Token"] = crntscripCode;
                                        drRow["InstrumentType"] = sInstrumentType;
                                        drRow["Status"] = "Added";
                                        drRow["Symbol"] = symbol;
                                        portfolioDetails.Rows.Add(drRow);
                                    }
                                }
                            }
                            ticker.ViewTicker.LoadPortPolioDetails(portfolioDetails);
                            TickerTrade = String.Format("{0}{1}", segmentDialog._selectedSegment.ToString(), segmentDialog.checkedListBoxSegment.Text.Split(' ')[0]);
                        }
                        else
                        {
                            tickerTrades.MouseHover -= new EventHandler(tickerTrades_MouseHover);
                            TickerTrade = string.Empty;
                        }
                        break;
                    case "TICKERSPOT":
                        parentPanel = TickerSpotPanel;
                        break;
                }
                #endregion
                #region Function to Show Ticker
                // Showing is allowed only while fewer than three panels in TickerCommonPanel are
                // visible; the count includes this ticker's own panel if it is already visible.
                if (showTicker)
                {
                    int opendTickerCount = 0;
                    // The foreach casts every child of TickerCommonPanel to Panel, so a child of
                    // another type would throw and end in the catch.
                    foreach (Panel p in TickerCommonPanel.Controls)
                        if (p.Visible)
                            opendTickerCount++;

                    if(opendTickerCount<3)
                    { 
                    // The speed preference becomes a timer interval where a higher speed means a
                    // shorter interval: 5 gives 100 − 50 = 50, 3 gives 70, and 10 gives 0, which
                    // is raised to 1.
                    tickerSpeed = 100 - (tickerSpeed * 10);
                    if (tickerSpeed <= 0) tickerSpeed = 1;

                    ticker.TimerInterval = tickerSpeed;
                    ticker.DownTrendImage = EltaDor.UI.Properties.Resources.TickerIconDown1;
                    ticker.UpTrendImage = EltaDor.UI.Properties.Resources.TickerIconUp;
                    ticker.NoTrendImage = EltaDor.UI.Properties.Resources.TickerNoTrendImage;
                    ticker.UpTrendTradeImage = EltaDor.UI.Properties.Resources.TickerTradeIconUp;
                    // The panel is shown before the ticker, and AddPortfolio runs last with
                    // portfolioId, for example DefaultEquityTickerPortfolio for the equity ticker
                    // or 0 for trades and spot.
                    parentPanel.Show();
                    ticker.Show();
                  ticker.ViewTicker.AddPortfolio(portfolioId);
                    }
                    else
                    {
                        // When the limit is hit for a ticker whose panel is hidden, the recursive
                        // call with false runs the hide path, dropping its hover handler and
                        // clearing its marker string; a ticker already visible is left untouched.
                        if (!parentPanel.Visible)
                            AddAndShowTicker(ticker, false);
                        // The user is told about the limit and the caller gets false.
                        CommonUtility.ShowMessage("Only Three ticker can be opened simultaneously, Please retry after closing one of the Tickers", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                #endregion
                else
                {
                    parentPanel.Hide();
                    // The trades ticker is matched here by exact, case-sensitive name, unlike the
                    // upper-cased switch above; it is hidden through HideTradeTicker instead of
                    // clearing items and calling Hide.
                    if (ticker.Name.Equals("tickerTrades"))
                        ticker.HideTradeTicker();
                    else
                    {
                        ticker.ClearTickerItems();
                        ticker.Hide();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, with the current time and the upper-cased
                // ticker name.
                ErrorLogger.Errorlog(String.Format("{0} AddAndShowTicker: not able to add/hide Ticker {1}, Exception: {2}", DateTime.Now.ToString(), ticker.Name.ToUpper(), ex.Message));
                return false;
            }

        }
        #endregion

        #region AutoLockWS
        /// <summary>
        /// Each call arms or disarms the activity hook and checks the lock deadline. Within this
        /// method IsDynamicLocking true means the hook still needs starting: it is set false once
        /// started and back to true once stopped, so Start and Stop each run once per change of
        /// IsAutoLockWorkstation.
        /// </summary>
        private void AutoLockWS()
        {
            if (PreferencesController.IsAutoLockWorkstation == true)
            {
                bool isDynamicLocking;
                isDynamicLocking = PreferencesController.IsDynamicLocking;
                if (isDynamicLocking.Equals(true))
                {
                    try
                    {
                        actHook.Start();
                        PreferencesController.IsAutoLockStart = true;
                        // The deadline is the start time plus the configured minutes, for example
                        // start time plus 10 when LockWorkStationTimeInMinute is 10.
                        PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);
                        PreferencesController.IsDynamicLocking = false;
                    }
                    catch (Exception ex)
                    {
                        // A failed Start leaves all three flags unchanged, so IsDynamicLocking
                        // stays true and the next call tries again.
                        ErrorLogger.HandleError("AutoLock: Not able to Start the Auto Lock Feature", ex, strMessageString + "4");
                    }
                }
                // IsAutoLockStart is cleared before the lock runs, so one expired deadline locks
                // once; Invoke runs AutoLockWorkStn on the UI thread and waits for it to finish.
                if (DateTime.Now >= PreferencesController.EndTimeAutoLock && PreferencesController.IsAutoLockStart)
                {
                    PreferencesController.IsAutoLockStart = false;
                    this.Invoke(new DelAutoLock(_mainWindowController.AutoLockWorkStn));
                }
            }
            else
            {
                // The hook is stopped only when this method had started it, that is when
                // IsDynamicLocking is false.
                if (PreferencesController.IsDynamicLocking.Equals(false))
                {
                    try
                    {
                        actHook.Stop();
                        PreferencesController.IsDynamicLocking = true;
                    }
                    catch (Exception ex)
                    {
                        // A failed Stop leaves IsDynamicLocking false, so the stop is retried on
                        // the next call.
                        ErrorLogger.HandleError("AutoLock: not able to close the Auto Lock Feature", ex, strMessageString + "5");
                    }
                }
            }
        }
        #endregion AutoLockWS

        #region tabMessages_Resize
        private void tabMessages_Resize(object sender, EventArgs e)
        {
            try
            {
                // The tab's Top is kept as text; any exception reading it stores "0" instead.
                Currentlocation = tabMessages.Top.ToString();
            }
            catch
            {
                Currentlocation = "0";
            }
        }
        #endregion 

        #region cboActiveClient_KeyPress
        /// <summary>
        /// Only letters and digits may be typed into the active-client combo. Ctrl+V, Ctrl+C,
        /// backspace and character 17 are let through before that test; anything else, for example
        /// a space or '-', is marked handled so it is not inserted. char.IsLetterOrDigit also
        /// accepts non-Latin letters and digits.
        /// </summary>
        private void cboActiveClient_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                string key = e.KeyChar.ToString();
                if (key == "\u0016")
                {
                    // ctrl+v
                    return;
                }
                if (key == "\u0003")
                {
                    // ctrl+c
                    return;
                }
                if (e.KeyChar == 8)
                {
                    // for backspace
                    return;
                }
                if (e.KeyChar == 17)
                    return;
                if (!char.IsLetterOrDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch { }
        }
        #endregion cboActiveClient_KeyPress

        #region IVR_Run
        public void IVR_Run()
        {
            try
            {
                // Data of one character, or only whitespace, is ignored and the call just sleeps
                // for 1 ms.
                if (!string.IsNullOrEmpty(RecivedData) && RecivedData.Trim().Length > 1)
                {
                    // Off the UI thread the method re-enters itself through Invoke, so the work
                    // below runs on the UI thread and the calling thread waits for it.
                    if (this.InvokeRequired)
                    {
                        crossThreadActiveClientDelegate MyDelegate = new crossThreadActiveClientDelegate(IVR_Run);

                        this.Invoke(MyDelegate);

                    }
                    else
                    {
                        // The code is written to DealerInfo, the form field and the combo text
                        // before the handlers run, so the replayed handlers see the new client.
                        EltaDorApplication.DealerInfo.ActiveClient = RecivedData;// change the active client code from code instead of combobox selection  
                        ActiveClient = RecivedData;
                        cboActiveClient.Text = ActiveClient;
                        KeyEventArgs ke = new KeyEventArgs(Keys.Enter);
                        // Enter key-down and Leave are replayed with a null sender, and Leave also
                        // gets null event args, so those handlers must not depend on either.
                        cboActiveClient_KeyDown(null, ke);
                        cboActiveClient_Leave(null, null);
                        securityToolbar1.Focus();
                        btnIVR.BackColor = Color.Lime;
                        // Clearing RecivedData afterwards keeps the same code from being applied
                        // again on the next call.
                        RecivedData = "";
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(1);
                }

            }
            catch
            {
            }
        }
        #endregion
    }
}
