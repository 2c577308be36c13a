/*
 * Routes incoming status strings to the main form's message panes and shows popup, balloon and
 * dialog messages. FlashOrderTradeMSG moves itself onto the UI thread, cleans the text, splits it
 * at the first pipe into a tag and a body, and picks a colour. It then inserts the message into
 * one category pane and into the broadcast pane. Each pane is kept near the
 * nMessageBarTotalRowCount cap, and the default branch stores its text in sMsgSystem. Most popup
 * helpers start their display method through a delegate's BeginInvoke so the caller does not wait;
 * ProfileSwapMessage is the exception and returns the user's answer.
 */
using System;

using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using EltaDor.DataFeed;
using System.Drawing;
using System.Security.Cryptography;
using EltaDor.UI.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Xml.Serialization;
using Syncfusion.Windows.Forms.Grid.Grouping;
using EltaDor.UI.CustomControls;
using EltaDor.Framework;
using System.Windows.Media;
using Syncfusion.Windows.Forms.Tools;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;

namespace EltaDor.UI.Controllers
{
    partial class MainFormController : IMainController
    {
        /// <summary>
        /// Formats one status string and routes it by its tag: B|/S| order-trade, O|, alert
        /// prefixes, admin prefixes, exchange prefixes, or the system pane as the fallback. Every
        /// branch also puts a separate item at the top of the broadcast pane.
        /// </summary>
        private void FlashOrderTradeMSG(string storedMessage)
        {
            // Called from a non-UI thread, the method calls itself again through Invoke on the
            // tabMessages control and returns. A disposed control, or any exception from Invoke,
            // silently drops the message.
            if (_mainForm.tabMessages.InvokeRequired)
            {
                if (!_mainForm.tabMessages.IsDisposed)
                {
                    try
                    {
                        // Invoke blocks this worker thread until the UI thread has finished the
                        // re-entrant call.
                        callDisplayBoradCastMessages _DisplayBoradCastMessages = new callDisplayBoradCastMessages(FlashOrderTradeMSG);
                        object[] parameters = new object[] { storedMessage };
                        _mainForm.tabMessages.Invoke(_DisplayBoradCastMessages, parameters);
                    }
                    catch (Exception)
                    {

                    }
                }
                // Skipping the rest is required; the code below touches WPF list items that belong
                // to the UI thread.
                return;
            }
            // tmpMsg is the item destined for the broadcast pane. Each branch builds its own
            // second item, because one WPF element cannot sit in two lists at once.
            System.Windows.Controls.ListViewItem tmpMsg = new System.Windows.Controls.ListViewItem();
            bool isAdminMessage = false;

            // Text starting with one of these admin prefixes is kept whole and flagged for the
            // admin pane; the leading space in most prefixes is part of the match.
            if (!(storedMessage.StartsWith(" Compliance Calls")) && !(storedMessage.StartsWith(" RMS Calls")) &&
                !(storedMessage.StartsWith(" Live Calls")) && !(storedMessage.StartsWith(" Other Calls")) &&
                !(storedMessage.StartsWith(" Intra Day Calls")) && !(storedMessage.StartsWith(" Intraday Calls")) &&
                !(storedMessage.StartsWith("Scrip Alert")) && !(storedMessage.StartsWith(" Research Calls")))
            {
                if (((storedMessage.Contains("!"))))
                {
                    // Keeps only the text between the first and second '!', e.g. "x!NSE|Order
                    // placed!y" becomes "NSE|Order placed". With a single '!' it keeps everything
                    // after it.
                    storedMessage = storedMessage.Split('!')[1].ToString();

                }
            }
            else
            {
                isAdminMessage = true;
            }

            // Underscores are removed before the pipe is looked for, so the split point below is
            // taken in the shortened text.
            if (storedMessage.Contains(" _"))
            {
                storedMessage = storedMessage.Replace("_", "");
            }

            // The tag is everything up to and including the first pipe, and the body is everything
            // after it. For "B|Order 12 placed" the index is 1 and becomes 2, giving tag "B|" and
            // body "Order 12 placed".
            int nFirstPipeIndex = storedMessage.IndexOf("|");
            if (nFirstPipeIndex < 0)
            {
                // Without a pipe, the whole string serves as both body and tag. The alert and
                // exchange tests below then look at the start of the full message.
                nFirstPipeIndex = 0;
            }
            else
                if (nFirstPipeIndex > 0)
                {
                    // A pipe at index 0 is not advanced. The start stays 0, so the body keeps the
                    // leading '|' and the tag is again the whole string.
                    nFirstPipeIndex++;
                }

            tmpMsg.Content = storedMessage.Substring(nFirstPipeIndex).TrimStart();
            if (nFirstPipeIndex > 0)
            {
                tmpMsg.Tag = storedMessage.Substring(0, nFirstPipeIndex);
            }
            else
                tmpMsg.Tag = storedMessage;

            // This dark red replaces plain red for connection and warning texts when the trading
            // source setting is "7".
            System.Drawing.Color c = System.Drawing.Color.FromArgb(180, 20, 20);
            SolidColorBrush myBrushLoss = _mainForm.GetColorBrush(c);

            string subContent = tmpMsg.Content.ToString().Trim();
            string tagName = tmpMsg.Tag.ToString();

            // lvMsgss carries the same tag and body into the order/trade pane. subContext below
            // therefore always equals subContent.
            System.Windows.Controls.ListViewItem lvMsgss = new System.Windows.Controls.ListViewItem();
            lvMsgss.Tag = tmpMsg.Tag;
            lvMsgss.Content = tmpMsg.Content;
            string subContext = lvMsgss.Content.ToString().Trim();
            System.Windows.Controls.ListViewItem lvMsg;

            #region Message Colour

            // The first matching phrase decides tmpMsg's colour. Every routing branch further down
            // assigns tmpMsg.Foreground again, to the category colour or to the system colour.
            if (subContent.Contains("trying to reconnect") || subContent.Contains("Disconnected from Feed Server"))
            {
                if (ConfigurationService.getTradingSource().Equals("7"))
                    tmpMsg.Foreground = myBrushLoss;
                else
                    tmpMsg.Foreground = System.Windows.Media.Brushes.Red;
            }
            else if (subContent.Contains("Feed Reconnected") || subContent.Contains("Feed Connected") || subContent.Contains("Trading Connected") || subContent.Contains("Trading Reconnected"))
            {
                tmpMsg.Foreground = System.Windows.Media.Brushes.Lime;
            }
            else if (subContent.Contains("CANCEL"))
            {
                // returnColor receives the tag, so the side prefix (B|/S|) can affect the cancel
                // and trade colours.
                tmpMsg.Foreground = _mainForm.GetColorBrush(_mainForm.returnColor(tagName, "CANCELLED"));
            }
            else if (subContent.Contains("TRADE"))
            {
                tmpMsg.Foreground = _mainForm.GetColorBrush(_mainForm.returnColor(tagName, "TradeConfirmations"));
            }
            else if (subContent.Contains("Client mapped, Please download reports for Order and Trade."))
            {
                tmpMsg.Foreground = System.Windows.Media.Brushes.Black;
            }
            else if (subContent.Contains("SIP") && subContent.Contains("CODE:"))
            {
                tmpMsg.Foreground = System.Windows.Media.Brushes.Blue;
            }
            else if (subContent.Contains("Exchange Certificate Expiry"))
            {
                if (ConfigurationService.getTradingSource().Equals("7"))
                    tmpMsg.Foreground = myBrushLoss;
                else
                    tmpMsg.Foreground = System.Windows.Media.Brushes.Red;
            }
            else if (subContent.Contains("Feed Server Warning $"))
            {
                if (ConfigurationService.getTradingSource().Equals("7"))
                    tmpMsg.Foreground = myBrushLoss;
                else
                    tmpMsg.Foreground = System.Windows.Media.Brushes.Red;
            }
            else if (subContent.Contains(" Messages$"))
            {
                tmpMsg.Foreground = _mainForm.ExchangeMsgForeColorBrush;
            }
            else if (subContent.Contains("Failed Activity : "))
            {
                tmpMsg.Foreground = System.Windows.Media.Brushes.DarkRed;
            }
            else
            {
                tmpMsg.Foreground = _mainForm.SystemMsgForeColorBrush;
            }
            #endregion Message Colour

            #region Order/Trade Messages

            // The broadcast pane is trimmed here once, whatever the branch. When Count exceeds the
            // cap, only the item at index N is removed, so after the insert at index 0 the list
            // holds N+1 items. For example, with N = 100, a list of 101 items drops index 100 and
            // grows back to 101.
            if (_mainForm.ucBroadcastMessage.lstStatusMsg.Items.Count > nMessageBarTotalRowCount)
            {
                _mainForm.ucBroadcastMessage.lstStatusMsg.Items.RemoveAt(nMessageBarTotalRowCount);
            }

            // Order and trade messages go to both the broadcast and the order/trade panes. Unlike
            // the other branches, they are inserted without a timestamp.
            if (tagName.Contains("B|") || tagName.Contains("S|"))
            {
                if (_mainForm.ucOrderTradeMessage.lstStatusMsg.Items.Count > nMessageBarTotalRowCount)
                    _mainForm.ucOrderTradeMessage.lstStatusMsg.Items.RemoveAt(nMessageBarTotalRowCount);
                // The spaces around " CANCEL " and " TRADE " require whole status words. The
                // colour region above matched "CANCEL" and "TRADE" anywhere in the text.
                if (subContent.Contains(" CANCEL "))
                {
                    if (tagName.Contains("B|"))
                        lvMsgss.Foreground = _mainForm.msgBarBuyCancelledBrush;
                    else if (tagName.Contains("S|"))
                        lvMsgss.Foreground = _mainForm.msgBarSellCancelledBrush;
                }
                else if (subContent.Contains(" TRADE ") || subContent.Contains(" PARTIALTRADE "))
                {
                    if (tagName.Contains("B|"))
                        lvMsgss.Foreground = _mainForm.msgBarBuyTradedBrush;
                    else if (tagName.Contains("S|"))
                        lvMsgss.Foreground = _mainForm.msgBarSellTradedBrush;
                }
                else if (tagName.Contains("B|"))
                    lvMsgss.Foreground = _mainForm.msgBarBuyForeColorBrush;
                else if (tagName.Contains("S|"))
                    lvMsgss.Foreground = _mainForm.msgBarSellForeColorBrush;

                // Both panes show the side-specific colour chosen for lvMsgss.
                tmpMsg.Foreground = lvMsgss.Foreground;
                _mainForm.ucBroadcastMessage.lstStatusMsg.Items.Insert(0, tmpMsg);
                _mainForm.ucBroadcastMessage.lstStatusMsg.ScrollIntoView(tmpMsg);
                _mainForm.ucOrderTradeMessage.lstStatusMsg.Items.Insert(0, lvMsgss);
                _mainForm.ucOrderTradeMessage.lstStatusMsg.ScrollIntoView(lvMsgss);
            }
            #endregion Order/Trade Messages

            #region BO Messages

            else if (tagName.Contains("O|"))
            {
                // Since the tag ends at its only pipe, a tag containing "O|" cannot also contain
                // "B|" or "S|" here. These items therefore take AllMsgForeColorBrush.
                if (_mainForm.ucOrderTradeMessage.lstStatusMsg.Items.Count > nMessageBarTotalRowCount)
                    _mainForm.ucOrderTradeMessage.lstStatusMsg.Items.RemoveAt(nMessageBarTotalRowCount);
                if (tagName.Contains("B|"))
                    lvMsgss.Foreground = _mainForm.msgBarBuyForeColorBrush;
                else if (tagName.Contains("S|"))
                    lvMsgss.Foreground = _mainForm.msgBarSellForeColorBrush;
                else if (tagName.Contains("O|"))
                    lvMsgss.Foreground = _mainForm.AllMsgForeColorBrush;

                // From this branch on, both items get the current local time in long format, plus
                // a space, in front of the body.
                lvMsgss.Content = DateTime.Now.ToLongTimeString() + " " + subContext;

                tmpMsg.Content = DateTime.Now.ToLongTimeString() + " " + subContent;
                tmpMsg.Foreground = lvMsgss.Foreground;
                _mainForm.ucBroadcastMessage.lstStatusMsg.Items.Insert(0, tmpMsg);
                _mainForm.ucBroadcastMessage.lstStatusMsg.ScrollIntoView(tmpMsg);
                _mainForm.ucOrderTradeMessage.lstStatusMsg.Items.Insert(0, lvMsgss);
                _mainForm.ucOrderTradeMessage.lstStatusMsg.ScrollIntoView(lvMsgss);
            }
            #endregion BO Messages

            #region Alert Messages

            else if (tagName.Trim().StartsWith("Alert Message:") || tagName.Trim().StartsWith("Security Alert:") || tagName.Trim().StartsWith("M2M Alert Message:") || tagName.Trim().Contains("[Market Indicator]") || tagName.Trim().StartsWith("Default Alert Message:"))
            {
                // Alert tags go to the alert pane with AlertMsgForeColorBrush. The copy into lvMsg
                // keeps tmpMsg free for the broadcast pane.
                lvMsg = new System.Windows.Controls.ListViewItem();
                lvMsg.Tag = tmpMsg.Tag;
                lvMsg.Content = tmpMsg.Content;
                if (_mainForm.ucAlertMessage.lstStatusMsg.Items.Count > nMessageBarTotalRowCount)
                    _mainForm.ucAlertMessage.lstStatusMsg.Items.RemoveAt(nMessageBarTotalRowCount);

                lvMsg.Foreground = _mainForm.AlertMsgForeColorBrush;
                
                lvMsg.Content = DateTime.Now.ToLongTimeString() + " " + lvMsg.Content.ToString().Trim();
                
                tmpMsg.Content = DateTime.Now.ToLongTimeString() + " " + subContent;
                tmpMsg.Foreground = lvMsg.Foreground;
                _mainForm.ucAlertMessage.lstStatusMsg.Items.Insert(0, lvMsg);
                _mainForm.ucAlertMessage.lstStatusMsg.ScrollIntoView(lvMsg);
                _mainForm.ucBroadcastMessage.lstStatusMsg.Items.Insert(0, tmpMsg);
                _mainForm.ucBroadcastMessage.lstStatusMsg.ScrollIntoView(tmpMsg);
            }
            #endregion Alert Messages

            #region Admin Messages
            else if (isAdminMessage)
            {
                // Admin messages were flagged by prefix before any '!' splitting. Alert tags take
                // priority over them because that test comes first.
                lvMsg = new System.Windows.Controls.ListViewItem();
                lvMsg.Tag = tmpMsg.Tag;
                lvMsg.Content = tmpMsg.Content;
                if (_mainForm.ucAdminMessage.lstStatusMsg.Items.Count > nMessageBarTotalRowCount)
                    _mainForm.ucAdminMessage.lstStatusMsg.Items.RemoveAt(nMessageBarTotalRowCount);
                lvMsg.Foreground = _mainForm.AdminMsgForeColorBrush;
                lvMsg.Content = DateTime.Now.ToLongTimeString() + " " + lvMsg.Content.ToString().Trim();
                tmpMsg.Content = DateTime.Now.ToLongTimeString() + " " + subContent;
                tmpMsg.Foreground = lvMsg.Foreground;
                _mainForm.ucAdminMessage.lstStatusMsg.Items.Insert(0, lvMsg);
                _mainForm.ucAdminMessage.lstStatusMsg.ScrollIntoView(lvMsg);
                _mainForm.ucBroadcastMessage.lstStatusMsg.Items.Insert(0, tmpMsg);
                _mainForm.ucBroadcastMessage.lstStatusMsg.ScrollIntoView(tmpMsg);
            }
            #endregion Admin Messages

            #region Exchange Message

            else if (!tagName.ToUpper().Trim().Contains("SCRIPMASTER LOADED") &&
                (tagName.ToUpper().Trim().StartsWith("NSE") || tagName.ToUpper().Trim().StartsWith("OFSNSE") || tagName.ToUpper().Trim().StartsWith("BSE") ||
                tagName.ToUpper().Trim().StartsWith("FONSE") || tagName.ToUpper().Trim().StartsWith("FOBSE") || tagName.ToUpper().Trim().StartsWith("CDNSE") || tagName.ToUpper().Trim().StartsWith("CDBSE") || tagName.ToUpper().Trim().StartsWith("MCX") || tagName.ToUpper().Trim().StartsWith("NCDEX") || tagName.ToUpper().Trim().StartsWith("MCXSX")))
            {
                // The exchange branch matches tags that start, after upper-casing and trimming,
                // with one of the listed exchange codes, unless they contain "SCRIPMASTER LOADED".
                // Those texts fall through to the system pane instead.
                lvMsg = new System.Windows.Controls.ListViewItem();
                lvMsg.Tag = tmpMsg.Tag;
                lvMsg.Content = tmpMsg.Content;
                if (_mainForm.ucExchangeMessage.lstStatusMsg.Items.Count > nMessageBarTotalRowCount)
                    _mainForm.ucExchangeMessage.lstStatusMsg.Items.RemoveAt(nMessageBarTotalRowCount);

                lvMsg.Foreground = _mainForm.ExchangeMsgForeColorBrush;
                lvMsg.Content = DateTime.Now.ToLongTimeString() + " " + lvMsg.Content.ToString().Trim();
                tmpMsg.Content = DateTime.Now.ToLongTimeString() + " " + subContent;
                tmpMsg.Foreground = lvMsg.Foreground;
                _mainForm.ucExchangeMessage.lstStatusMsg.Items.Insert(0, lvMsg);
                _mainForm.ucExchangeMessage.lstStatusMsg.ScrollIntoView(lvMsg);
                _mainForm.ucBroadcastMessage.lstStatusMsg.Items.Insert(0, tmpMsg);
                _mainForm.ucBroadcastMessage.lstStatusMsg.ScrollIntoView(tmpMsg);
            }
            #endregion Exchange Message
            else
            {
                #region Default Message
                System.Windows.Controls.ListViewItem sysMsg = new System.Windows.Controls.ListViewItem();
                sysMsg.Content = tmpMsg.Content;
                sysMsg.Tag = tmpMsg.Tag;
                // logMessage is taken before the timestamp is added, so the log and sMsgSystem
                // receive the untimed body.
                string logMessage = sysMsg.Content.ToString();
                if (_mainForm.ucSystemMessage.lstStatusMsg.Items.Count > nMessageBarTotalRowCount)
                    _mainForm.ucSystemMessage.lstStatusMsg.Items.RemoveAt(nMessageBarTotalRowCount);
                sysMsg.Foreground = _mainForm.SystemMsgForeColorBrush;
                sysMsg.Content = DateTime.Now.ToLongTimeString() + " " + logMessage.Trim();
                tmpMsg.Content = DateTime.Now.ToLongTimeString() + " " + subContent;
                // Connection-loss texts are also copied into the order/trade pane in dark red.
                // That copy happens before the broadcast and system inserts below.
                if (subContent.Contains("Unable to connect Feed Server") || subContent.Contains("Trading disconnected due") || subContent.Contains("Disconnected from Feed Server"))
                {
                    lvMsgss.Foreground = myBrushLoss;
                    lvMsgss.Content = DateTime.Now.ToLongTimeString() + " " + subContext;
                    _mainForm.ucOrderTradeMessage.lstStatusMsg.Items.Insert(0, lvMsgss);
                    _mainForm.ucOrderTradeMessage.lstStatusMsg.ScrollIntoView(lvMsgss);
                    sysMsg.Foreground = myBrushLoss;
                }
                // These explicit ARGB brushes are pure green, black, blue and red. They override
                // the system colour, or the dark red set just above when a text matches both
                // lists.
                if (subContent.Contains("Feed Reconnected") || subContent.Contains("Feed Connected") || subContent.Contains("Trading Connected") || subContent.Contains("Trading Reconnected"))
                {
                    sysMsg.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0, 0xFF, 0));
                }
                else if (subContent.Contains("Client mapped, Please download reports for Order and Trade."))
                {
                    sysMsg.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0, 0, 0));
                }
                else if (subContent.Contains("SIP") && subContent.Contains("CODE:"))
                {
                    sysMsg.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0, 0, 0xFF));
                }
                else if (subContent.Contains("Exchange Certificate Expiry"))
                {
                    if (ConfigurationService.getTradingSource().Equals("7"))
                        sysMsg.Foreground = myBrushLoss;
                    else
                        sysMsg.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x0, 0));
                }
                else if (subContent.Contains("Feed Server Warning $"))
                {
                    if (ConfigurationService.getTradingSource().Equals("7"))
                        sysMsg.Foreground = myBrushLoss;
                    else
                        sysMsg.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x0, 0));
                }

                // "Failed Activity" entries get dark red (139, 0, 0) in the broadcast pane only;
                // the system item keeps its own colour.
                if (subContent.Contains("Failed Activity : "))
                {
                    tmpMsg.Foreground = (System.Windows.Media.Brush)new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 139, 0, 0));
                }
                else
                {
                    tmpMsg.Foreground = sysMsg.Foreground;

                }
                _mainForm.ucBroadcastMessage.lstStatusMsg.Items.Insert(0, tmpMsg);
                _mainForm.ucBroadcastMessage.lstStatusMsg.ScrollIntoView(tmpMsg);
                _mainForm.ucSystemMessage.lstStatusMsg.Items.Insert(0, sysMsg);
                _mainForm.ucSystemMessage.lstStatusMsg.ScrollIntoView(sysMsg);
                // Texts containing '$' are shown but not written to the message log.
                if (!logMessage.Contains("$"))
                    EltaDorApplication.MessagesLogger.logMessages(logMessage);

                // sMsgSystem keeps the latest system message with apostrophes removed.
                sMsgSystem = logMessage.Replace("'", "");

                #endregion Default Message

                // Once the message is displayed, a disconnect with auto-reconnect off shows a
                // modal box on the UI thread and then calls logout.
                if (subContent.Contains("trying to reconnect") || subContent.Contains("Disconnected from Feed Server"))
                {
                    if (!ConfigurationService._isAutoReconnect)
                    {
                        System.Windows.Forms.MessageBox.Show("Disconnected from Server.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        logout(); // Logs Out the application
                    }

                }
            }

        }

        /// <summary>
        /// Shows the auto-closing popup message asynchronously.
        /// </summary>
        /// <param name="message"></param>
        private void ShowPopUpMessageAutoClose(string message)
        {
            // Returns at once; the delegate's BeginInvoke runs DisplayPopUpMessageBoxAutoClose on
            // a thread-pool thread. Any exception raised while starting it is swallowed.
            try
            {
                DisplayPopUpMessage display = new DisplayPopUpMessage(DisplayPopUpMessageBoxAutoClose);
                display.BeginInvoke(message, null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Queues DisplayNotifyIcon through BeginInvoke so the caller is not delayed by the balloon
        /// tip. Any exception raised while starting it is ignored.
        /// </summary>
        private void ShowNotifyIcon(string label, string message)
        {
            try
            {
                NotifyIconMessage display = new NotifyIconMessage(DisplayNotifyIcon);
                display.BeginInvoke(label, message, null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the title and text on the niPopUpMessage tray icon, then shows its balloon. Any
        /// exception is discarded.
        /// </summary>
        private void DisplayNotifyIcon(string sLabel, string sMessage)
        {
            try
            {

                niPopUpMessage.BalloonTipTitle = sLabel;
                niPopUpMessage.BalloonTipText = sMessage;
                // 5000 is the requested balloon timeout in milliseconds; Windows may apply its own
                // display time.
                niPopUpMessage.ShowBalloonTip(5000);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows an OK box through MessageBoxEx, passing 10000 where
        /// DisplayAutoClosePopUpMessageBox passes 5000.
        /// </summary>
        private void DisplayPopUpMessageBoxAutoClose(string sMessage)
        {
            MessageBoxEx.Show(sMessage, " EltaDor", MessageBoxButtons.OK, 10000);
        }

        /// <summary>
        /// Implementation of IMainController/BaseController interface
        /// To show the PopUp Message
        /// </summary>
        /// <param name="message">Display's the message for the user</param>
        /// <returns>Returns the user's choice to the calling method</returns>
        public System.Windows.Forms.DialogResult ProfileSwapMessage(string message)
        {
            // Runs on the calling thread and blocks until MessageBoxEx returns. The default button
            // is Yes.
            try
            {
                return MessageBoxEx.Show(message, "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 10000);
            }
            catch
            {
                // If the box cannot be shown, the caller gets Yes, the same as the default button.
                return System.Windows.Forms.DialogResult.Yes;
            }
        }

        /// <summary>
        /// To show the PopUp Message which will close automatically after 5 seconds 
        /// </summary>
        /// <param name="message">Display's the message for the user</param>
        /// <returns>None</returns>
        public void ShowAutoClosePopUpMessage(string message)
        {
            // Unlike ShowPopUpMessageAutoClose, this has no try/catch, so a failure to start the
            // delegate reaches the caller.
            DisplayPopUpMessage PopUpMessage = new DisplayPopUpMessage(DisplayAutoClosePopUpMessageBox);
            PopUpMessage.BeginInvoke(message, null, null);
            return;
        }

        /// <summary>
        /// Worker for ShowAutoClosePopUpMessage; runs on the thread the delegate was started on,
        /// not the UI thread.
        /// </summary>
        private void DisplayAutoClosePopUpMessageBox(string sMessage)
        {
            MessageBoxEx.Show(sMessage, " EltaDor", MessageBoxButtons.OK, 5000);
        }

        /// <summary>
        /// Starts DisplayPopUpMessageBox through BeginInvoke and returns without waiting for the
        /// message to be dismissed.
        /// </summary>
        private void ShowPopUpMessage(string message)
        {
            DisplayPopUpMessage display = new DisplayPopUpMessage(DisplayPopUpMessageBox);
            display.BeginInvoke(message, null, null);
        }

        //Displays the message to User as a MessageBox
        private void DisplayPopUpMessageBox(string sMessage)
        {
            // CommonUtility.ShowMessage does the actual display, on the thread-pool thread that
            // BeginInvoke chose.
            CommonUtility.ShowMessage(sMessage);
        }


    }
}
