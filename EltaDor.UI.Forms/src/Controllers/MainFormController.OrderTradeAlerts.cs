/*
 * Turns one order or trade status update into the alerts the user has switched on: a flash
 * message, a system beep, a ShowPopUpMessageAutoClose popup, a ShowPopUpMessage popup and a tray
 * notification. The text before a '!' in the message names an exchange, which picks a preference
 * group on PreferencesController, and the status word picks the event within that group. When a
 * beep, auto-close popup or notification fires for an acceptance or a trade, a class-level flag
 * records it. A closing all-exchange section then filters by who placed the order and which client
 * it is for, and repeats only the channels whose flag is still false.
 */
using System;
using System.Linq;
using Syncfusion.Windows.Forms;
using EltaDor.DAL;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.UI.Forms;
using EltaDor.UI.Utility;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;

namespace EltaDor.UI.Controllers
{
    partial class MainFormController : IMainController
    {
        /// <summary>
        /// Returns nothing; all of its work is done through UI calls and the six flags. status must
        /// equal one of the exact upper-case words in the switches to raise any per-exchange alert.
        /// message is expected as 'TAG!rest', where rest usually holds a '|' before the readable
        /// text. storedMessage goes to FlashOrderTradeMSG exactly as given. Nothing here catches
        /// exceptions, so a failure in any alert call skips the remaining channels and the closing
        /// section. A null message throws on the first Contains call, before any alert is shown.
        /// </summary>
        private void PrefUtilOrderTradeMSG(string status, string message, string storedMessage)
        {
            // The six flags are class members, not locals, so they are cleared at the start of
            // every call. Without this, a beep or popup from an earlier update would still count
            // as done, and the closing all-exchange section would stay silent for this one. The
            // Order flags serve the ACCEPTED case and the Trade flags serve the trade cases. After
            // the method returns they keep their values until the next call.
            OrderBeepCall = false;
            OrderAutoClosePopUpCall = false;
            OrderNotificationCall = false;
            TradeBeepCall = false;
            TradeAutoClosePopUpCall = false;
            TradeNotificationCall = false;
            // Stays empty when the message has no '!'. An empty tag matches none of the exchange
            // names, so such messages reach the final fallback branch, which alerts without
            // reading any preference.
            string _MessageType = string.Empty;

            // Worked example: for 'NSE!ACCEPTED|Order 12 placed' the first split piece is 'NSE'
            // and the second is 'ACCEPTED|Order 12 placed'. Only pieces 0 and 1 are read, so any
            // text after a second '!' is not carried into message.
            if (message.Contains("!"))
            {
                // The tag is later compared with exact, case-sensitive Equals, so 'nse', or a tag
                // with a trailing space, would not select the NSE preferences and would go to the
                // fallback branch instead.
                _MessageType = message.Split('!')[0].ToString();
                // From here on message no longer holds the tag, while storedMessage still holds
                // exactly what the caller passed. The flash calls use storedMessage, and every
                // other channel, plus the user and client parsing at the end, uses this shortened
                // message.
                message = message.Split('!')[1].ToString();
            }

            // Each exchange tag selects its own preference group. The tags are compared in an
            // else-if chain and a tag can equal at most one literal, so exactly one branch runs
            // per call: an exchange branch or the fallback.
            if (_MessageType.Equals("NSE"))
            {
                // Statuses not named in a case, such as an unknown word or a lower-case variant,
                // fall through this switch with no alert. The closing all-exchange section still
                // runs afterwards, and it acts only on ACCEPTED and TRADED.
                switch (status)
                {
                    // The five preferences are checked one after another and do not depend on each
                    // other, so a user can get any combination, from none to all five. They run in
                    // a fixed order: flash, beep, auto-close popup, ShowPopUpMessage popup,
                    // notification.
                    case "ACCEPTED":
                        // Flash always receives the untouched storedMessage, so the tag split and
                        // the '|' trimming done for the other channels never reach it. No flag is
                        // kept for flash because the closing section has no flash channel to
                        // de-duplicate.
                        if (PreferencesController.OnNSEOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        // Setting OrderBeepCall right after the beep stops the closing
                        // all-exchange section from playing a second beep for the same acceptance.
                        // Without this assignment, a user with both the NSE beep and the
                        // all-exchange beep enabled would hear two beeps.
                        if (PreferencesController.OnNSEOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        // Worked example: for 'ACCEPTED|Order 12 placed' IndexOf returns 8, so
                        // Substring(9) yields 'Order 12 placed'. With no '|', IndexOf returns -1,
                        // the start becomes 0 and the whole message is shown. Only the first '|'
                        // counts; any later ones stay in the text.
                        if (PreferencesController.OnNSEOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        // This popup sets no flag. The closing section offers only beep,
                        // auto-close popup and notification, so it has nothing to skip for this
                        // channel, and this popup can appear alongside an all-exchange auto-close
                        // popup.
                        if (PreferencesController.OnNSEOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        // The title 'Order Confirmation' is the same one the closing section uses
                        // for acceptances. OrderNotificationCall keeps that section from raising a
                        // second tray notification with the same title and text.
                        if (PreferencesController.OnNSEOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    // TRADED covers both partial and full fills. The message body decides which
                    // preference rule applies here, while the closing section later treats every
                    // TRADED update alike.
                    case "TRADED":
                        // The marker needs a space on each side. Text such as 'PARTIALTRADED', or
                        // 'PARTIALTRADE' at the very start or end of the message, does not match,
                        // and the update is handled as a full trade. The check runs on the
                        // shortened message, after the tag has been removed.
                        if (message.Contains(" PARTIALTRADE "))
                        {
                            // Partial fills read only the TradeConfirmation preferences. The
                            // FullyTradeConfirmation ones are never consulted on this path, so
                            // switching them on alone gives no alert for a partial trade.
                            if (PreferencesController.OnNSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            // TradeBeepCall, TradeAutoClosePopUpCall and TradeNotificationCall do
                            // for trades what the Order flags do for acceptances: each one tells
                            // the closing section that this channel has already fired for the
                            // current update.
                            if (PreferencesController.OnNSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnNSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnNSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnNSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        else
                        {
                            // Full fills fire when either the FullyTradeConfirmation or the
                            // general TradeConfirmation preference is on. Worked example: Fully
                            // off and Trade on gives a flash; Fully on and Trade off also gives a
                            // flash; only both off gives none. So the general trade switches cover
                            // full and partial fills, while the Fully switches add full fills
                            // only.
                            if (PreferencesController.OnNSEFullyTradeConfirmationFlashMessage || PreferencesController.OnNSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            // The same TradeBeepCall flag is raised whichever of the two
                            // preferences caused the beep, so the closing section sees one trade
                            // beep already played.
                            if (PreferencesController.OnNSEFullyTradeConfirmationEventBeep || PreferencesController.OnNSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnNSEFullyTradeConfirmationMessageBoxAutoClose || PreferencesController.OnNSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnNSEFullyTradeConfirmationMessageBoxShow || PreferencesController.OnNSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnNSEFullyTradeConfirmationNotificationMessage || PreferencesController.OnNSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        break;
                    // PARTIALTRADED is a separate status word from a TRADED message that carries '
                    // PARTIALTRADE ', yet it reads the same TradeConfirmation preferences as that
                    // partial path. The closing section has no PARTIALTRADED case, so these are
                    // the only alerts this status can produce.
                    case "PARTIALTRADED":
                        if (PreferencesController.OnNSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // Frozen orders use their own FrozenOrders preference group and set no flag,
                    // because the closing section ignores FROZEN.
                    case "FROZEN":
                        if (PreferencesController.OnNSEFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSEFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNSEFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSEFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        // 'Order Frozen Notification' is the only title used for this status. The
                        // same first-'|' trimming as acceptances applies, so the text after the
                        // status prefix is shown.
                        if (PreferencesController.OnNSEFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // Order errors trim at the first '|' like acceptances, whereas REJECTED below
                    // removes only a fixed marker. Both read the same OrderError preferences and
                    // use the same 'Order Reject Notification' title.
                    case "ORDERERROR":
                        if (PreferencesController.OnNSEOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSEOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNSEOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSEOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSEOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // Stop-loss triggers pass message unchanged to the popups and the
                    // notification, with no '|' trimming and no marker removal, so any status
                    // prefix still in the text is displayed as it is.
                    case "TRIGGERED":
                        if (PreferencesController.OnNSEStopLossTriggeredFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSEStopLossTriggeredEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNSEStopLossTriggeredMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message); }
                        if (PreferencesController.OnNSEStopLossTriggeredMessageBoxShow) { ShowPopUpMessage(message); }
                        if (PreferencesController.OnNSEStopLossTriggeredNotificationMessage) { ShowNotifyIcon("Order Triggered", message); }
                        break;
                    // REJECTED shares the OrderError preferences with ORDERERROR, so one group of
                    // five switches governs both statuses. There are no separate rejection
                    // switches.
                    case "REJECTED":
                        if (PreferencesController.OnNSEOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSEOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        // Replace removes every occurrence of the exact literal 'REJECTED^B|'
                        // anywhere in the text and leaves everything else in place. If the literal
                        // is absent, for instance with different capitalisation, the full message
                        // is shown, prefix and all. Unlike the Substring trimming, nothing before
                        // the marker is cut.
                        if (PreferencesController.OnNSEOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnNSEOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnNSEOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else if (_MessageType.Equals("OFSNSE"))
            {
                // OFSNSE handles only ACCEPTED, FROZEN, ORDERERROR and REJECTED. TRADED,
                // PARTIALTRADED and TRIGGERED produce nothing here. For a TRADED update the three
                // Trade flags therefore stay false, and the closing section can beep, pop up and
                // notify on its own.
                switch (status)
                {
                    // Acceptances read the OFSNSE preference group. It is separate from the NSE
                    // group even though the trimming and titles are the same.
                    case "ACCEPTED":
                        if (PreferencesController.OnOFSNSEOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        // As in every exchange branch, only the beep, the auto-close popup and the
                        // notification raise Order flags. The flash and the ShowPopUpMessage popup
                        // never do.
                        if (PreferencesController.OnOFSNSEOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        if (PreferencesController.OnOFSNSEOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        if (PreferencesController.OnOFSNSEOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnOFSNSEOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    // Frozen updates for this tag are trimmed at the first '|', exactly as for the
                    // other exchanges; no message handling is specific to OFSNSE.
                    case "FROZEN":
                        if (PreferencesController.OnOFSNSEFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnOFSNSEFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnOFSNSEFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnOFSNSEFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnOFSNSEFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // ORDERERROR and the REJECTED case below both read the OnOFSNSEOrderError
                    // switches, so turning one of those five off silences that channel for both
                    // statuses.
                    case "ORDERERROR":
                        if (PreferencesController.OnOFSNSEOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnOFSNSEOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnOFSNSEOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnOFSNSEOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnOFSNSEOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // If none of the matching switches is on, a rejection for this tag produces no
                    // alert here. The closing section has no REJECTED case, so nothing else alerts
                    // for it either.
                    case "REJECTED":
                        if (PreferencesController.OnOFSNSEOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnOFSNSEOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnOFSNSEOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnOFSNSEOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnOFSNSEOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else if (_MessageType.Equals("FONSE"))
            {
                // The FONSE tag is served by the NSEFO preference group, not by a group named
                // after the tag, so changing FONSE alerts means changing the NSEFO settings.
                switch (status)
                {
                    // Worked example: with only the NSEFO beep and notification switched on, an
                    // acceptance plays one beep and shows one notification. OrderBeepCall and
                    // OrderNotificationCall become true, while OrderAutoClosePopUpCall stays
                    // false, so the closing section may still show its auto-close popup.
                    case "ACCEPTED":
                        if (PreferencesController.OnNSEFOOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSEFOOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        if (PreferencesController.OnNSEFOOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        if (PreferencesController.OnNSEFOOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSEFOOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    // For this tag the full-fill rule again ORs the NSEFO FullyTrade and Trade
                    // switches, and the partial rule uses the Trade switches alone.
                    case "TRADED":
                        // The ' PARTIALTRADE ' test is case-sensitive, so a marker written in
                        // lower case is treated as a full trade and goes through the OR rule.
                        if (message.Contains(" PARTIALTRADE "))
                        {
                            if (PreferencesController.OnNSEFOTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnNSEFOTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnNSEFOTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnNSEFOTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnNSEFOTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        else
                        {
                            // Worked example: a full fill with
                            // OnNSEFOFullyTradeConfirmationEventBeep on and
                            // OnNSEFOTradeConfirmationEventBeep off still beeps here and sets
                            // TradeBeepCall.
                            if (PreferencesController.OnNSEFOFullyTradeConfirmationFlashMessage || PreferencesController.OnNSEFOTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnNSEFOFullyTradeConfirmationEventBeep || PreferencesController.OnNSEFOTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnNSEFOFullyTradeConfirmationMessageBoxAutoClose || PreferencesController.OnNSEFOTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnNSEFOFullyTradeConfirmationMessageBoxShow || PreferencesController.OnNSEFOTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnNSEFOFullyTradeConfirmationNotificationMessage || PreferencesController.OnNSEFOTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        break;
                    // This status is decided by the status word alone; the message text is not
                    // checked for a partial marker. The three Trade flags are raised here just as
                    // for TRADED.
                    case "PARTIALTRADED":
                        if (PreferencesController.OnNSEFOTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSEFOTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                        if (PreferencesController.OnNSEFOTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                        if (PreferencesController.OnNSEFOTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSEFOTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        break;
                    // Frozen-order alerts for this tag come from the NSEFO FrozenOrders switches
                    // and do not depend on the NSE frozen-order settings.
                    case "FROZEN":
                        if (PreferencesController.OnNSEFOFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSEFOFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNSEFOFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSEFOFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSEFOFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // The error text shown is whatever follows the first '|'. An error message
                    // whose readable part itself contains a '|' keeps that later '|' in the text.
                    case "ORDERERROR":
                        if (PreferencesController.OnNSEFOOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSEFOOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNSEFOOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSEFOOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNSEFOOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // Triggered alerts for this tag read the NSEFO StopLossTriggered switches. The
                    // title 'Order Triggered' is shared by every exchange branch.
                    case "TRIGGERED":
                        if (PreferencesController.OnNSEFOStopLossTriggeredFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSEFOStopLossTriggeredEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNSEFOStopLossTriggeredMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message); }
                        if (PreferencesController.OnNSEFOStopLossTriggeredMessageBoxShow) { ShowPopUpMessage(message); }
                        if (PreferencesController.OnNSEFOStopLossTriggeredNotificationMessage) { ShowNotifyIcon("Order Triggered", message); }
                        break;
                    case "REJECTED":
                        if (PreferencesController.OnNSEFOOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNSEFOOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        // Worked example: 'REJECTED^B|Price out of range' becomes 'Price out of
                        // range' before it reaches the popups and the notification.
                        if (PreferencesController.OnNSEFOOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnNSEFOOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnNSEFOOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else if (_MessageType.Equals("NCDEX"))
            {
                // NCDEX has its own complete preference group, covering all seven statuses handled
                // for NSE.
                switch (status)
                {
                    // Each of the five checks reads one boolean, so the cost of a call is a
                    // handful of property reads plus the alerts actually shown.
                    case "ACCEPTED":
                        if (PreferencesController.OnNCDEXOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNCDEXOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        if (PreferencesController.OnNCDEXOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        if (PreferencesController.OnNCDEXOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNCDEXOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    case "TRADED":
                        // A message such as 'TRADED|5 qty PARTIALTRADE at 100' takes the partial
                        // path. A message with no spaced marker takes the full-fill path.
                        if (message.Contains(" PARTIALTRADE "))
                        {
                            if (PreferencesController.OnNCDEXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnNCDEXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnNCDEXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnNCDEXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnNCDEXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        else
                        {
                            // Turning on the NCDEX full-trade flash while leaving the trade flash
                            // off gives flashes for full fills only. Turning on the trade flash
                            // gives flashes for both kinds of fill.
                            if (PreferencesController.OnNCDEXFullyTradeConfirmationFlashMessage || PreferencesController.OnNCDEXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnNCDEXFullyTradeConfirmationEventBeep || PreferencesController.OnNCDEXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnNCDEXFullyTradeConfirmationMessageBoxAutoClose || PreferencesController.OnNCDEXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnNCDEXFullyTradeConfirmationMessageBoxShow || PreferencesController.OnNCDEXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnNCDEXFullyTradeConfirmationNotificationMessage || PreferencesController.OnNCDEXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        break;
                    // Both TRADED with a partial marker and PARTIALTRADED read the NCDEX
                    // TradeConfirmation switches here, so a user sees the same channels for either
                    // form of partial fill.
                    case "PARTIALTRADED":
                        if (PreferencesController.OnNCDEXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNCDEXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                        if (PreferencesController.OnNCDEXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                        if (PreferencesController.OnNCDEXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNCDEXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        break;
                    // Frozen updates read only NCDEX FrozenOrders switches. No flag is touched, so
                    // frozen alerts never suppress anything in the closing section.
                    case "FROZEN":
                        if (PreferencesController.OnNCDEXFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNCDEXFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNCDEXFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNCDEXFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNCDEXFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    case "ORDERERROR":
                        if (PreferencesController.OnNCDEXOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNCDEXOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNCDEXOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNCDEXOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnNCDEXOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // The text goes to the popups and the notification unchanged, so the reader
                    // sees the full stop-loss message, including any leading status and '|'.
                    case "TRIGGERED":
                        if (PreferencesController.OnNCDEXStopLossTriggeredFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNCDEXStopLossTriggeredEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNCDEXStopLossTriggeredMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message); }
                        if (PreferencesController.OnNCDEXStopLossTriggeredMessageBoxShow) { ShowPopUpMessage(message); }
                        if (PreferencesController.OnNCDEXStopLossTriggeredNotificationMessage) { ShowNotifyIcon("Order Triggered", message); }
                        break;
                    // Rejections reuse the NCDEX OrderError group; removing the marker is the only
                    // difference from ORDERERROR in what the user sees.
                    case "REJECTED":
                        if (PreferencesController.OnNCDEXOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnNCDEXOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnNCDEXOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnNCDEXOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnNCDEXOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else if (_MessageType.Equals("BSE"))
            {
                // The BSE tag reads the OnBSE preferences. Messages tagged FOBSE use the separate
                // BSEFO group, so settings here do not cover them.
                switch (status)
                {
                    // The acceptance handling is identical in shape to the other exchanges; only
                    // the preference group differs, so a change to how acceptances are shown has
                    // to be repeated in every branch.
                    case "ACCEPTED":
                        if (PreferencesController.OnBSEOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        if (PreferencesController.OnBSEOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        if (PreferencesController.OnBSEOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    case "TRADED":
                        // When the marker is present only BSE TradeConfirmation switches matter.
                        // When it is absent, a BSE FullyTradeConfirmation switch alone is enough
                        // to fire that channel.
                        if (message.Contains(" PARTIALTRADE "))
                        {
                            if (PreferencesController.OnBSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnBSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnBSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnBSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnBSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        else
                        {
                            // Worked example: both BSE flash switches on still gives one flash,
                            // because the two preferences are ORed into a single check.
                            if (PreferencesController.OnBSEFullyTradeConfirmationFlashMessage || PreferencesController.OnBSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnBSEFullyTradeConfirmationEventBeep || PreferencesController.OnBSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnBSEFullyTradeConfirmationMessageBoxAutoClose || PreferencesController.OnBSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnBSEFullyTradeConfirmationMessageBoxShow || PreferencesController.OnBSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnBSEFullyTradeConfirmationNotificationMessage || PreferencesController.OnBSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        break;
                    // A BSE PARTIALTRADED update with all BSE trade switches off produces nothing,
                    // since the closing section does not handle this status.
                    case "PARTIALTRADED":
                        if (PreferencesController.OnBSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                        if (PreferencesController.OnBSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                        if (PreferencesController.OnBSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        break;
                    // Frozen alerts here use the title 'Order Frozen Notification', the same title
                    // as every other exchange.
                    case "FROZEN":
                        if (PreferencesController.OnBSEFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnBSEFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // ORDERERROR trims at the first '|', so a message with no '|' is shown whole.
                    case "ORDERERROR":
                        if (PreferencesController.OnBSEOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnBSEOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // BSE stop-loss triggers read the BSE StopLossTriggered switches and pass
                    // message through untrimmed.
                    case "TRIGGERED":
                        if (PreferencesController.OnBSEStopLossTriggeredFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEStopLossTriggeredEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnBSEStopLossTriggeredMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message); }
                        if (PreferencesController.OnBSEStopLossTriggeredMessageBoxShow) { ShowPopUpMessage(message); }
                        if (PreferencesController.OnBSEStopLossTriggeredNotificationMessage) { ShowNotifyIcon("Order Triggered", message); }
                        break;
                    // The BSE OrderError switches also govern rejections; switching off the BSE
                    // order-error beep stops beeps for both errors and rejections.
                    case "REJECTED":
                        if (PreferencesController.OnBSEOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnBSEOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnBSEOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnBSEOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else if (_MessageType.Equals("FOBSE"))
            {
                // FOBSE is served by the BSEFO preference group, so changing FOBSE alerts means
                // changing the BSEFO settings.
                switch (status)
                {
                    // Acceptances raise Order flags exactly as in the other branches, so the
                    // closing section de-duplicates FOBSE acceptances against these BSEFO alerts.
                    case "ACCEPTED":
                        if (PreferencesController.OnBSEFOOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEFOOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        if (PreferencesController.OnBSEFOOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        if (PreferencesController.OnBSEFOOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEFOOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    case "TRADED":
                        // The same spaced-marker rule decides partial versus full fill for this
                        // tag.
                        if (message.Contains(" PARTIALTRADE "))
                        {
                            if (PreferencesController.OnBSEFOTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnBSEFOTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnBSEFOTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnBSEFOTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnBSEFOTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        else
                        {
                            // Full fills fire on either BSEFO FullyTrade or BSEFO Trade switches,
                            // and each fired channel among beep, auto-close popup and notification
                            // raises its Trade flag.
                            if (PreferencesController.OnBSEFOFullyTradeConfirmationFlashMessage || PreferencesController.OnBSEFOTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnBSEFOFullyTradeConfirmationEventBeep || PreferencesController.OnBSEFOTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnBSEFOFullyTradeConfirmationMessageBoxAutoClose || PreferencesController.OnBSEFOTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnBSEFOFullyTradeConfirmationMessageBoxShow || PreferencesController.OnBSEFOTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnBSEFOFullyTradeConfirmationNotificationMessage || PreferencesController.OnBSEFOTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        break;
                    // PARTIALTRADED here reads the BSEFO Trade switches and raises the Trade
                    // flags, in the same way as the marker path of TRADED.
                    case "PARTIALTRADED":
                        if (PreferencesController.OnBSEFOTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEFOTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                        if (PreferencesController.OnBSEFOTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                        if (PreferencesController.OnBSEFOTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEFOTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        break;
                    // FOBSE frozen orders use the BSEFO FrozenOrders switches only.
                    case "FROZEN":
                        if (PreferencesController.OnBSEFOFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEFOFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnBSEFOFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEFOFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEFOFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // Order errors for this tag read the BSEFO OrderError switches, which the
                    // REJECTED case below also reads.
                    case "ORDERERROR":
                        if (PreferencesController.OnBSEFOOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEFOOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnBSEFOOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEFOOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnBSEFOOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // Stop-loss triggers for this tag use the BSEFO StopLossTriggered switches.
                    case "TRIGGERED":
                        if (PreferencesController.OnBSEFOStopLossTriggeredFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEFOStopLossTriggeredEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnBSEFOStopLossTriggeredMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message); }
                        if (PreferencesController.OnBSEFOStopLossTriggeredMessageBoxShow) { ShowPopUpMessage(message); }
                        if (PreferencesController.OnBSEFOStopLossTriggeredNotificationMessage) { ShowNotifyIcon("Order Triggered", message); }
                        break;
                    // If the rejection text lacks the exact marker, the popups show the whole
                    // message, including whatever precedes the readable text.
                    case "REJECTED":
                        if (PreferencesController.OnBSEFOOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnBSEFOOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnBSEFOOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnBSEFOOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnBSEFOOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else if (_MessageType.Equals("CDNSE"))
            {
                // CDNSE has its own preference group, separate from NSE and NSEFO, even though the
                // status handling is the same.
                switch (status)
                {
                    // An acceptance for this tag reads the CDNSE OrderConfirmation switches only;
                    // the NSE switches play no part.
                    case "ACCEPTED":
                        if (PreferencesController.OnCDNSEOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDNSEOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        if (PreferencesController.OnCDNSEOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        if (PreferencesController.OnCDNSEOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDNSEOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    case "TRADED":
                        // Partial versus full fill is decided by the spaced marker in the
                        // shortened message.
                        if (message.Contains(" PARTIALTRADE "))
                        {
                            if (PreferencesController.OnCDNSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnCDNSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnCDNSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnCDNSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnCDNSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        else
                        {
                            // For CDNSE full fills each channel fires if either its FullyTrade or
                            // its Trade switch is on.
                            if (PreferencesController.OnCDNSEFullyTradeConfirmationFlashMessage || PreferencesController.OnCDNSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnCDNSEFullyTradeConfirmationEventBeep || PreferencesController.OnCDNSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnCDNSEFullyTradeConfirmationMessageBoxAutoClose || PreferencesController.OnCDNSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnCDNSEFullyTradeConfirmationMessageBoxShow || PreferencesController.OnCDNSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnCDNSEFullyTradeConfirmationNotificationMessage || PreferencesController.OnCDNSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        break;
                    // PARTIALTRADED reads the CDNSE TradeConfirmation switches and raises the
                    // Trade flags for the channels that fire.
                    case "PARTIALTRADED":
                        if (PreferencesController.OnCDNSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDNSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                        if (PreferencesController.OnCDNSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                        if (PreferencesController.OnCDNSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDNSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        break;
                    // CDNSE frozen orders use the CDNSE FrozenOrders switches.
                    case "FROZEN":
                        if (PreferencesController.OnCDNSEFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDNSEFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnCDNSEFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDNSEFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDNSEFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // Errors for this tag trim at the first '|' and use the CDNSE OrderError
                    // switches.
                    case "ORDERERROR":
                        if (PreferencesController.OnCDNSEOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDNSEOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnCDNSEOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDNSEOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDNSEOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // CDNSE stop-loss triggers use the CDNSE StopLossTriggered switches, with the
                    // message passed through unchanged.
                    case "TRIGGERED":
                        if (PreferencesController.OnCDNSEStopLossTriggeredFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDNSEStopLossTriggeredEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnCDNSEStopLossTriggeredMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message); }
                        if (PreferencesController.OnCDNSEStopLossTriggeredMessageBoxShow) { ShowPopUpMessage(message); }
                        if (PreferencesController.OnCDNSEStopLossTriggeredNotificationMessage) { ShowNotifyIcon("Order Triggered", message); }
                        break;
                    // Rejections for this tag share the CDNSE OrderError switches with ORDERERROR.
                    case "REJECTED":
                        if (PreferencesController.OnCDNSEOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDNSEOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnCDNSEOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnCDNSEOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnCDNSEOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else if (_MessageType.Equals("CDBSE"))
            {
                // CDBSE has its own preference group, separate from BSE and CDNSE.
                switch (status)
                {
                    // An acceptance for this tag can raise any of the three Order flags, which
                    // then govern the closing section.
                    case "ACCEPTED":
                        if (PreferencesController.OnCDBSEOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDBSEOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        if (PreferencesController.OnCDBSEOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        if (PreferencesController.OnCDBSEOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDBSEOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    case "TRADED":
                        // A CDBSE TRADED message with the spaced marker takes the partial path and
                        // reads only the CDBSE Trade switches.
                        if (message.Contains(" PARTIALTRADE "))
                        {
                            if (PreferencesController.OnCDBSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnCDBSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnCDBSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnCDBSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnCDBSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        else
                        {
                            // Without the marker, either the CDBSE FullyTrade or the CDBSE Trade
                            // switch fires each channel.
                            if (PreferencesController.OnCDBSEFullyTradeConfirmationFlashMessage || PreferencesController.OnCDBSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnCDBSEFullyTradeConfirmationEventBeep || PreferencesController.OnCDBSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnCDBSEFullyTradeConfirmationMessageBoxAutoClose || PreferencesController.OnCDBSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnCDBSEFullyTradeConfirmationMessageBoxShow || PreferencesController.OnCDBSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnCDBSEFullyTradeConfirmationNotificationMessage || PreferencesController.OnCDBSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        break;
                    // PARTIALTRADED for this tag behaves like the marker path of TRADED, using the
                    // same switches and the same flags.
                    case "PARTIALTRADED":
                        if (PreferencesController.OnCDBSETradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDBSETradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                        if (PreferencesController.OnCDBSETradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                        if (PreferencesController.OnCDBSETradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDBSETradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        break;
                    // CDBSE frozen orders use the CDBSE FrozenOrders switches.
                    case "FROZEN":
                        if (PreferencesController.OnCDBSEFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDBSEFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnCDBSEFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDBSEFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDBSEFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // CDBSE errors use the CDBSE OrderError switches.
                    case "ORDERERROR":
                        if (PreferencesController.OnCDBSEOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDBSEOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnCDBSEOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDBSEOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnCDBSEOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // CDBSE stop-loss triggers use the CDBSE StopLossTriggered switches.
                    case "TRIGGERED":
                        if (PreferencesController.OnCDBSEStopLossTriggeredFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDBSEStopLossTriggeredEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnCDBSEStopLossTriggeredMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message); }
                        if (PreferencesController.OnCDBSEStopLossTriggeredMessageBoxShow) { ShowPopUpMessage(message); }
                        if (PreferencesController.OnCDBSEStopLossTriggeredNotificationMessage) { ShowNotifyIcon("Order Triggered", message); }
                        break;
                    // CDBSE rejections use the CDBSE OrderError switches and strip only the exact
                    // marker.
                    case "REJECTED":
                        if (PreferencesController.OnCDBSEOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnCDBSEOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnCDBSEOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnCDBSEOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnCDBSEOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else if (_MessageType.Equals("MCX"))
            {
                // The MCX preference group is also read by the COMNSE branch, so any change to an
                // OnMCX switch affects alerts for both tags.
                switch (status)
                {
                    // Worked example: with the MCX auto-close switch on, an acceptance shows the
                    // trimmed text and sets OrderAutoClosePopUpCall, so the closing section does
                    // not open a second auto-close popup.
                    case "ACCEPTED":
                        if (PreferencesController.OnMCXOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        if (PreferencesController.OnMCXOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        if (PreferencesController.OnMCXOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    case "TRADED":
                        // MCX trade messages follow the same marker rule as every other exchange.
                        if (message.Contains(" PARTIALTRADE "))
                        {
                            if (PreferencesController.OnMCXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnMCXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnMCXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnMCXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnMCXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        else
                        {
                            // Full fills fire on either the MCX FullyTrade or the MCX Trade
                            // switch.
                            if (PreferencesController.OnMCXFullyTradeConfirmationFlashMessage || PreferencesController.OnMCXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnMCXFullyTradeConfirmationEventBeep || PreferencesController.OnMCXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnMCXFullyTradeConfirmationMessageBoxAutoClose || PreferencesController.OnMCXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnMCXFullyTradeConfirmationMessageBoxShow || PreferencesController.OnMCXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnMCXFullyTradeConfirmationNotificationMessage || PreferencesController.OnMCXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        break;
                    // PARTIALTRADED reads the MCX Trade switches and raises the Trade flags.
                    case "PARTIALTRADED":
                        if (PreferencesController.OnMCXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                        if (PreferencesController.OnMCXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                        if (PreferencesController.OnMCXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        break;
                    // MCX frozen orders use the MCX FrozenOrders switches, and so do COMNSE frozen
                    // orders.
                    case "FROZEN":
                        if (PreferencesController.OnMCXFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // MCX errors use the MCX OrderError switches.
                    case "ORDERERROR":
                        if (PreferencesController.OnMCXOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // MCX stop-loss triggers use the MCX StopLossTriggered switches.
                    case "TRIGGERED":
                        if (PreferencesController.OnMCXStopLossTriggeredFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXStopLossTriggeredEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXStopLossTriggeredMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message); }
                        if (PreferencesController.OnMCXStopLossTriggeredMessageBoxShow) { ShowPopUpMessage(message); }
                        if (PreferencesController.OnMCXStopLossTriggeredNotificationMessage) { ShowNotifyIcon("Order Triggered", message); }
                        break;
                    // MCX rejections use the MCX OrderError switches.
                    case "REJECTED":
                        if (PreferencesController.OnMCXOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnMCXOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnMCXOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else if (_MessageType.Equals("MCXSX"))
            {
                // MCXSX reads its own MCXSX group. Despite the shared prefix, the MCX switches do
                // not apply to this tag.
                switch (status)
                {
                    // An acceptance for this tag can raise any of the three Order flags, as in the
                    // other branches.
                    case "ACCEPTED":
                        if (PreferencesController.OnMCXSXOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXSXOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        if (PreferencesController.OnMCXSXOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        if (PreferencesController.OnMCXSXOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXSXOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    case "TRADED":
                        // The spaced marker decides partial versus full for MCXSX trades.
                        if (message.Contains(" PARTIALTRADE "))
                        {
                            if (PreferencesController.OnMCXSXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnMCXSXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnMCXSXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnMCXSXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnMCXSXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        else
                        {
                            // MCXSX full fills fire on either the MCXSX FullyTrade or the MCXSX
                            // Trade switch.
                            if (PreferencesController.OnMCXSXFullyTradeConfirmationFlashMessage || PreferencesController.OnMCXSXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnMCXSXFullyTradeConfirmationEventBeep || PreferencesController.OnMCXSXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnMCXSXFullyTradeConfirmationMessageBoxAutoClose || PreferencesController.OnMCXSXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnMCXSXFullyTradeConfirmationMessageBoxShow || PreferencesController.OnMCXSXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnMCXSXFullyTradeConfirmationNotificationMessage || PreferencesController.OnMCXSXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        break;
                    // MCXSX PARTIALTRADED reads the MCXSX Trade switches.
                    case "PARTIALTRADED":
                        if (PreferencesController.OnMCXSXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXSXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                        if (PreferencesController.OnMCXSXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                        if (PreferencesController.OnMCXSXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXSXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        break;
                    // MCXSX frozen orders use the MCXSX FrozenOrders switches.
                    case "FROZEN":
                        if (PreferencesController.OnMCXSXFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXSXFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXSXFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXSXFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXSXFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // MCXSX errors use the MCXSX OrderError switches.
                    case "ORDERERROR":
                        if (PreferencesController.OnMCXSXOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXSXOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXSXOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXSXOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXSXOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // MCXSX stop-loss triggers use the MCXSX StopLossTriggered switches.
                    case "TRIGGERED":
                        if (PreferencesController.OnMCXSXStopLossTriggeredFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXSXStopLossTriggeredEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXSXStopLossTriggeredMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message); }
                        if (PreferencesController.OnMCXSXStopLossTriggeredMessageBoxShow) { ShowPopUpMessage(message); }
                        if (PreferencesController.OnMCXSXStopLossTriggeredNotificationMessage) { ShowNotifyIcon("Order Triggered", message); }
                        break;
                    // MCXSX rejections use the MCXSX OrderError switches.
                    case "REJECTED":
                        if (PreferencesController.OnMCXSXOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXSXOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXSXOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnMCXSXOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnMCXSXOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else if (_MessageType.Equals("COMNSE"))
            {
                // COMNSE has no preference group of its own and reads the MCX switches throughout,
                // so its alerts always match the MCX settings. A separate COMNSE setting would
                // have to replace every OnMCX read in this branch.
                switch (status)
                {
                    // A COMNSE acceptance beeps, pops up or notifies according to the MCX
                    // OrderConfirmation switches.
                    case "ACCEPTED":
                        if (PreferencesController.OnMCXOrderConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXOrderConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); OrderBeepCall = true; }
                        if (PreferencesController.OnMCXOrderConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); OrderAutoClosePopUpCall = true; }
                        if (PreferencesController.OnMCXOrderConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXOrderConfirmationNotificationMessage) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); OrderNotificationCall = true; }
                        break;
                    case "TRADED":
                        // COMNSE trades apply the same marker rule, using MCX Trade and FullyTrade
                        // switches.
                        if (message.Contains(" PARTIALTRADE "))
                        {
                            if (PreferencesController.OnMCXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnMCXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnMCXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnMCXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnMCXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        else
                        {
                            if (PreferencesController.OnMCXFullyTradeConfirmationFlashMessage || PreferencesController.OnMCXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                            if (PreferencesController.OnMCXFullyTradeConfirmationEventBeep || PreferencesController.OnMCXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                            if (PreferencesController.OnMCXFullyTradeConfirmationMessageBoxAutoClose || PreferencesController.OnMCXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                            if (PreferencesController.OnMCXFullyTradeConfirmationMessageBoxShow || PreferencesController.OnMCXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                            if (PreferencesController.OnMCXFullyTradeConfirmationNotificationMessage || PreferencesController.OnMCXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        }
                        break;
                    // COMNSE PARTIALTRADED reads the MCX Trade switches.
                    case "PARTIALTRADED":
                        if (PreferencesController.OnMCXTradeConfirmationFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXTradeConfirmationEventBeep) { System.Media.SystemSounds.Beep.Play(); TradeBeepCall = true; }
                        if (PreferencesController.OnMCXTradeConfirmationMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); TradeAutoClosePopUpCall = true; }
                        if (PreferencesController.OnMCXTradeConfirmationMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXTradeConfirmationNotificationMessage) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); TradeNotificationCall = true; }
                        break;
                    // COMNSE frozen orders read the MCX FrozenOrders switches.
                    case "FROZEN":
                        if (PreferencesController.OnMCXFrozenOrdersFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXFrozenOrdersEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXFrozenOrdersMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXFrozenOrdersMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXFrozenOrdersNotificationMessage) { ShowNotifyIcon("Order Frozen Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // COMNSE errors read the MCX OrderError switches.
                    case "ORDERERROR":
                        if (PreferencesController.OnMCXOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Substring(message.IndexOf("|") + 1)); }
                        if (PreferencesController.OnMCXOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Substring(message.IndexOf("|") + 1)); }
                        break;
                    // COMNSE stop-loss triggers read the MCX StopLossTriggered switches.
                    case "TRIGGERED":
                        if (PreferencesController.OnMCXStopLossTriggeredFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXStopLossTriggeredEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXStopLossTriggeredMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message); }
                        if (PreferencesController.OnMCXStopLossTriggeredMessageBoxShow) { ShowPopUpMessage(message); }
                        if (PreferencesController.OnMCXStopLossTriggeredNotificationMessage) { ShowNotifyIcon("Order Triggered", message); }
                        break;
                    // COMNSE rejections read the MCX OrderError switches.
                    case "REJECTED":
                        if (PreferencesController.OnMCXOrderErrorFlashMessage) { FlashOrderTradeMSG(storedMessage); }
                        if (PreferencesController.OnMCXOrderErrorEventBeep) { System.Media.SystemSounds.Beep.Play(); }
                        if (PreferencesController.OnMCXOrderErrorMessageBoxAutoClose) { ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnMCXOrderErrorMessageBoxShow) { ShowPopUpMessage(message.Replace("REJECTED^B|", "")); }
                        if (PreferencesController.OnMCXOrderErrorNotificationMessage) { ShowNotifyIcon("Order Reject Notification", message.Replace("REJECTED^B|", "")); }
                        break;
                }
            }
            else
            {
                // Reached when the tag is empty or names none of the listed exchanges. No
                // preference is read, so the flash and the auto-close popup are always shown, for
                // any status word. No flag is set here.
                FlashOrderTradeMSG(storedMessage);
                // Only the exact rejection marker is removed. Any other status prefix before a '|'
                // stays in the popup text, because no '|' trimming is done on this path.
                ShowPopUpMessageAutoClose(message.Replace("REJECTED^B|", ""));
            }

            // The closing all-exchange section runs only when application notifications are on and
            // the trading source is not '7'. It runs after any branch, the fallback included, and
            // it acts only on ACCEPTED and TRADED.
            if (PreferencesController.IsApplicationNotification && !ConfigurationService.getTradingSource().Equals("7"))
            {
                // Both start empty and are filled only for ACCEPTED and TRADED. Other statuses
                // reach no case in the switch below, so the empty values are never compared.
                string UserID = string.Empty;
                string ClientCodeID = string.Empty;

                // The parse is limited to these two statuses because they are the only ones the
                // switch below handles. A message of another status does not have to contain '
                // USER:' or ' FOR '.
                if (status.Equals("ACCEPTED") || status.Equals("TRADED"))
                {
                    // Worked example: for 'ACCEPTED|Order 12 USER:D01 FOR C77 qty 5', splitting on
                    // ' USER:' gives 'ACCEPTED|Order 12' and 'D01 FOR C77 qty 5', and the first
                    // whitespace-separated word of the second piece is 'D01'. If ' USER:' is
                    // missing, index 1 does not exist and IndexOutOfRangeException ends the
                    // method.
                    UserID = message.Split(new string[] { " USER:" }, StringSplitOptions.RemoveEmptyEntries)[1].Split()[0].ToString();
                    // For the same message, splitting on ' FOR ' gives 'ACCEPTED|Order 12
                    // USER:D01' and 'C77 qty 5', so ClientCodeID is 'C77'. The word right after
                    // the first ' FOR ' is taken. A message with no ' FOR ' throws
                    // IndexOutOfRangeException here.
                    ClientCodeID = message.Split(new string[] { " FOR " }, StringSplitOptions.RemoveEmptyEntries)[1].Split()[0].ToString();
                }

                // FROZEN, ORDERERROR, TRIGGERED, REJECTED and PARTIALTRADED reach no case here, so
                // they get only their per-exchange alerts.
                switch (status)
                {
                    // Acceptances are filtered twice: first by who placed the order, then by which
                    // client it belongs to. The final beep, popup and notification each also
                    // depend on their own flag.
                    case "ACCEPTED":
                        // Worked cases for the placed-by setting: 'Any User' always passes;
                        // 'Myself' passes only when the dealer's client code equals UserID; 'Other
                        // than me' fails here and is tested in the else-if. With 'Myself' and a
                        // different user, neither block runs and no all-exchange alert is raised.
                        // The comparison is exact and case-sensitive.
                        if ((EltaDorApplication.DealerInfo.ClientCode.ToString().Equals(UserID) && PreferencesController.OnAllExchOrderPlacedBy.Equals("Myself")) || PreferencesController.OnAllExchOrderPlacedBy.Equals("Any User"))
                        {
                            // Either the client code passes OrderGroupClient's Contains check, or
                            // the group setting is 'All Client', which admits every client.
                            if (ConfigurationService.OrderGroupClient.Contains(ClientCodeID) || PreferencesController.OnAllExchOrderClientGroup.Equals("All Client"))
                            {
                                // Worked example: if the NSE acceptance already beeped,
                                // OrderBeepCall is true and this beep is skipped even with the
                                // all-exchange beep on. If the NSE beep was off, the flag is false
                                // and this beep plays.
                                if (PreferencesController.OnAllExchOrderConfirmationEventBeep && !OrderBeepCall) { System.Media.SystemSounds.Beep.Play(); }
                                // The AutoPopUp setting drives the same auto-close popup as the
                                // per-exchange AutoClose switches, which is why
                                // OrderAutoClosePopUpCall is the guard here.
                                if (PreferencesController.OnAllExchOrderConfirmationAutoPopUp && !OrderAutoClosePopUpCall) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                                // The text is trimmed at the first '|', as in the per-exchange
                                // acceptance notification, so a de-duplicated pair would have
                                // shown the same words.
                                if (PreferencesController.OnAllExchOrderConfirmationNotificationMessage && !OrderNotificationCall) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); }
                            }
                        }
                        else if (!EltaDorApplication.DealerInfo.ClientCode.ToString().Equals(UserID) && PreferencesController.OnAllExchOrderPlacedBy.Equals("Other than me"))
                        {
                            // Reached only when UserID differs from the dealer's client code and
                            // the setting is 'Other than me'. The client filter is the same as in
                            // the first block.
                            if (ConfigurationService.OrderGroupClient.Contains(ClientCodeID) || PreferencesController.OnAllExchOrderClientGroup.Equals("All Client"))
                            {
                                // The same three flags guard this block. Only one of the two
                                // blocks can run per call, so each channel fires at most once from
                                // this section.
                                if (PreferencesController.OnAllExchOrderConfirmationEventBeep && !OrderBeepCall) { System.Media.SystemSounds.Beep.Play(); }
                                if (PreferencesController.OnAllExchOrderConfirmationAutoPopUp && !OrderAutoClosePopUpCall) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                                if (PreferencesController.OnAllExchOrderConfirmationNotificationMessage && !OrderNotificationCall) { ShowNotifyIcon("Order Confirmation", message.Substring(message.IndexOf("|") + 1)); }
                            }
                        }
                        break;
                    // Every TRADED update arrives here, partial marker or not, so a partial fill
                    // and a full fill are filtered the same way.
                    case "TRADED":
                        // Trades use their own placed-by setting, so acceptances and trades can be
                        // filtered differently, for example 'Myself' for acceptances and 'Any
                        // User' for trades.
                        if ((EltaDorApplication.DealerInfo.ClientCode.ToString().Equals(UserID) && PreferencesController.OnAllExchTradeOrderPlacedBy.Equals("Myself")) || PreferencesController.OnAllExchTradeOrderPlacedBy.Equals("Any User"))
                        {
                            // Trades are checked against TradeGroupClient, a list separate from
                            // OrderGroupClient, with 'All Client' again admitting every client.
                            if (ConfigurationService.TradeGroupClient.Contains(ClientCodeID) || PreferencesController.OnAllExchTradeClientGroup.Equals("All Client"))
                            {
                                // TradeBeepCall is true only if a per-exchange trade path beeped
                                // during this call. A TRADED update for OFSNSE therefore always
                                // leaves it false.
                                if (PreferencesController.OnAllExchTradeConfirmationEventBeep && !TradeBeepCall) { System.Media.SystemSounds.Beep.Play(); }
                                // Skipped when a per-exchange trade path already opened an
                                // auto-close popup for this update.
                                if (PreferencesController.OnAllExchTradeConfirmationAutoPopUp && !TradeAutoClosePopUpCall) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                                // 'Trade Notification' is the same title the per-exchange trade
                                // paths use, and TradeNotificationCall prevents showing it twice.
                                if (PreferencesController.OnAllExchTradeConfirmationNotificationMessage && !TradeNotificationCall) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); }
                            }
                        }
                        else if (!EltaDorApplication.DealerInfo.ClientCode.ToString().Equals(UserID) && PreferencesController.OnAllExchTradeOrderPlacedBy.Equals("Other than me"))
                        {
                            // Reached only when UserID differs from the dealer's client code and
                            // the trade placed-by setting is 'Other than me'.
                            if (ConfigurationService.TradeGroupClient.Contains(ClientCodeID) || PreferencesController.OnAllExchTradeClientGroup.Equals("All Client"))
                            {
                                // The same Trade flags guard these channels, and only one of the
                                // two trade blocks runs per call.
                                if (PreferencesController.OnAllExchTradeConfirmationEventBeep && !TradeBeepCall) { System.Media.SystemSounds.Beep.Play(); }
                                if (PreferencesController.OnAllExchTradeConfirmationAutoPopUp && !TradeAutoClosePopUpCall) { ShowPopUpMessageAutoClose(message.Substring(message.IndexOf("|") + 1)); }
                                if (PreferencesController.OnAllExchTradeConfirmationNotificationMessage && !TradeNotificationCall) { ShowNotifyIcon("Trade Notification", message.Substring(message.IndexOf("|") + 1)); }
                            }
                        }
                        // After this the method returns; the six flags keep their values until the
                        // next call resets them.
                        break;
                }
            }
        }
    }
}
