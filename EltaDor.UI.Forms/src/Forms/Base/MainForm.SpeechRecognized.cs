/*
 * Handles speech recognition results for the main form: a phrase is acted on only if its
 * confidence is above the user's voice-control threshold, and its text is then matched against
 * fixed command phrases. Order-form commands first write an exchange code to the shared static
 * ConfigurationService.VoiceTradingfilter. They then set the controller's isVoiceTrading flag,
 * call OpenOrderForm with a menu tag, and clear the flag again. Report commands pass a menu tag to
 * the application-wide MainFormController. The partial class also declares static packet markers,
 * a shared WinForms timer and several delegate types.
 */
using System;
using System.Drawing;
using System.Data.Common;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Net.Security;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Controllers;
using System.Speech.Recognition;

namespace EltaDor.UI.Forms.Base
{   
    public partial class MainForm : BaseForm, ICustomize
    {
        /// <summary>
        /// Runs once per recognized phrase and uses only e.Result.Confidence and e.Result.Text.
        /// Branches are tested top to bottom and at most one runs, so a phrase that fits no branch
        /// is ignored.
        /// </summary>
        private void sRecognize_SpeechRecognized(object sender, SpeechRecognizedEventArgs e)
        {
            // The threshold is read on every call, so a change to the preference applies from the
            // next phrase.
            var area = EltaDor.Framework.Controllers.PreferencesController.VoiceControlConfidenceLevel;
            // The comparison is strict: with a level of 0.6, a confidence of exactly 0.6 is
            // ignored and 0.61 is accepted.
            if (e.Result.Confidence > area)
            {
                // These are exact, case-sensitive comparisons, so only these two spellings close
                // the application.
                if (e.Result.Text == "Exit Application" || e.Result.Text == "close Application")
                {
                    // Application.Exit closes the application's forms, and this handler then
                    // returns without checking any other branch.
                    System.Windows.Forms.Application.Exit();
                    
                }
                //Equity Region
                //Equity Buy  Orders
                else if (e.Result.Text.StartsWith("open BSEBuyorderform") || e.Result.Text.StartsWith("open NSEBuyorderform") || e.Result.Text.StartsWith("BSEBuyorderform") || e.Result.Text.StartsWith("NSEBuyorderform"))
                {
                    // The outer test uses StartsWith, so a phrase with extra words after the
                    // prefix still matches. This inner chain repeats the same prefixes to pick the
                    // exchange code, and exactly one branch applies because the outer test already
                    // passed.
                    if (e.Result.Text.StartsWith("open BSEBuyorderform") || e.Result.Text.StartsWith("BSEBuyorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "BSE";
                    else if (e.Result.Text.StartsWith("open NSEBuyorderform") || e.Result.Text.StartsWith("NSEBuyorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "NSE";

                    // The flag is raised only for the duration of OpenOrderForm and lowered right
                    // after. There is no try/finally, so an exception thrown inside OpenOrderForm
                    // would leave it true.
                    _mainWindowController.isVoiceTrading = true;

                    // Buy and sell, equity, derivatives and commodities each pass their own menu
                    // tag, while VoiceTradingfilter carries the chosen exchange.
                    OpenOrderForm("mnuVoiceTradingPlaceBuyOrders");
                    _mainWindowController.isVoiceTrading = false;
                }
                //Equity Sell Orders
                else if (e.Result.Text.StartsWith("open BSESellorderform") || e.Result.Text.StartsWith("open NSESellorderform") || e.Result.Text.StartsWith("BSESellorderform") || e.Result.Text.StartsWith("NSESellorderform"))
                {
                    // This chain works like the buy branch above: the prefix decides whether "BSE"
                    // or "NSE" is written before the sell form opens.
                    if (e.Result.Text.StartsWith("open BSESellorderform") || e.Result.Text.StartsWith("BSESellorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "BSE";
                    else if (e.Result.Text.StartsWith("open NSESellorderform") || e.Result.Text.StartsWith("NSESellorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "NSE";

                    // The flag is set around the sell-form call in the same way as for buy orders.
                    _mainWindowController.isVoiceTrading = true;

                    OpenOrderForm("mnuVoiceTradingPlaceSellOrders");
                    _mainWindowController.isVoiceTrading = false;
                }
                //Derivatives Region
                //Derivatives Buy Orders
                else if (e.Result.Text.StartsWith("open CDNSEBuyorderform") || e.Result.Text.StartsWith("open CDBSEBuyorderform") || e.Result.Text.StartsWith("open FONSEBuyorderform") || e.Result.Text.StartsWith("open FOBSEBuyorderform") || e.Result.Text.StartsWith("open MCXSXBuyorderform") || e.Result.Text.StartsWith("CDNSEBuyorderform") || e.Result.Text.StartsWith("CDBSEBuyorderform") || e.Result.Text.StartsWith("FONSEBuyorderform") || e.Result.Text.StartsWith("FOBSEBuyorderform") || e.Result.Text.StartsWith("MCXSXBuyorderform"))
                {
                    // The derivatives prefixes do not overlap with the commodities ones. For
                    // example, "MCXSXBuyorderform" does not start with "MCXBuyorderform", so MCXSX
                    // phrases reach only this branch.
                    if (e.Result.Text.StartsWith("open CDNSEBuyorderform") || e.Result.Text.StartsWith("CDNSEBuyorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "CDNSE";
                    else if (e.Result.Text.StartsWith("open CDBSEBuyorderform") || e.Result.Text.StartsWith("CDBSEBuyorderform")) 
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "CDBSE";
                    else if (e.Result.Text.StartsWith("open FONSEBuyorderform") || e.Result.Text.StartsWith("FONSEBuyorderform"))  
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "FONSE";
                    else if (e.Result.Text.StartsWith("open FOBSEBuyorderform") || e.Result.Text.StartsWith("FOBSEBuyorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "FOBSE";
                    else if (e.Result.Text.StartsWith("open MCXSXBuyorderform") || e.Result.Text.StartsWith("MCXSXBuyorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "MCXSX";
                
                    // The same set-then-clear pattern is used, here with the derivatives buy tag.
                    _mainWindowController.isVoiceTrading = true;
                
                    OpenOrderForm("mnuVoiceTradingDervPlaceBuyOrders");
                    _mainWindowController.isVoiceTrading = false;

                }
                //Derivatives Sell Orders

                else if (e.Result.Text.StartsWith("open CDNSESellorderform") || e.Result.Text.StartsWith("open CDBSESellorderform") || e.Result.Text.StartsWith("open FONSESellorderform") || e.Result.Text.StartsWith("open FOBSESellorderform") || e.Result.Text.StartsWith("open MCXSXSellorderform") || e.Result.Text.StartsWith("CDNSESellorderform") || e.Result.Text.StartsWith("CDBSESellorderform") || e.Result.Text.StartsWith("FONSESellorderform") || e.Result.Text.StartsWith("FOBSESellorderform") || e.Result.Text.StartsWith("MCXSXSellorderform"))
                {
                    // FOBSE is tested before FONSE here, unlike in the buy chain. The prefixes are
                    // distinct, so the order does not change the result.
                    if (e.Result.Text.StartsWith("open CDNSESellorderform") || e.Result.Text.StartsWith("CDNSESellorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "CDNSE";
                    else if (e.Result.Text.StartsWith("open CDBSESellorderform") || e.Result.Text.StartsWith("CDBSESellorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "CDBSE";
                    else if (e.Result.Text.StartsWith("open FOBSESellorderform") || e.Result.Text.StartsWith("FOBSESellorderform")) 
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "FOBSE";
                    else if (e.Result.Text.StartsWith("open FONSESellorderform") || e.Result.Text.StartsWith("FONSESellorderform")) 
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "FONSE";
                    else if (e.Result.Text.StartsWith("open MCXSXSellorderform") || e.Result.Text.StartsWith("MCXSXSellorderform")) 
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "MCXSX";

                    // The flag is set true before the derivatives sell form opens and false after
                    // it returns.
                    _mainWindowController.isVoiceTrading = true;

                    // The derivatives sell tag is shared by all five derivatives exchanges; only
                    // the filter value differs.
                    OpenOrderForm("mnuVoiceTradingDervPlaceSellOrders");
                    _mainWindowController.isVoiceTrading = false;

                }
                //Commodities Region
                //Commodities Buy Order

                else if (e.Result.Text.StartsWith("open MCXBuyorderform") || e.Result.Text.StartsWith("open NCDEXBuyorderform") || e.Result.Text.StartsWith("open COMNSEBuyorderform") || e.Result.Text.StartsWith("MCXBuyorderform") || e.Result.Text.StartsWith("NCDEXBuyorderform") || e.Result.Text.StartsWith("COMNSEBuyorderform"))
                {
                    // This chain checks the bare form before the "open" form. Either order gives
                    // the same result because the two prefixes cannot both match.
                    if (e.Result.Text.StartsWith("MCXBuyorderform") || e.Result.Text.StartsWith("open MCXBuyorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "MCX";
                    else if (e.Result.Text.StartsWith("NCDEXBuyorderform") || e.Result.Text.StartsWith("open NCDEXBuyorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "NCDEX";
                    else if (e.Result.Text.StartsWith("COMNSEBuyorderform") || e.Result.Text.StartsWith("open COMNSEBuyorderform"))
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "COMNSE";

                    // Commodity orders reuse the same flag protocol as the equity and derivatives
                    // branches.
                    _mainWindowController.isVoiceTrading = true;

                    OpenOrderForm("mnuVoiceTradingCommPlaceBuyOrders");
                    _mainWindowController.isVoiceTrading = false;
                }

                //Commodities Sell Orders

                else if (e.Result.Text.StartsWith("open MCXSellorderform") || e.Result.Text.StartsWith("open NCDEXSellorderform") || e.Result.Text.StartsWith("open COMNSESellorderform") || e.Result.Text.StartsWith("MCXSellorderform") || e.Result.Text.StartsWith("NCDEXSellorderform") || e.Result.Text.StartsWith("COMNSESellorderform"))
                {
                    // The prefix maps to "MCX", "NCDEX" or "COMNSE" and is written before the
                    // commodities sell form opens.
                    if (e.Result.Text.StartsWith("open MCXSellorderform") || e.Result.Text.StartsWith("MCXSellorderform")) 
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "MCX"; 
                    else if (e.Result.Text.StartsWith("open NCDEXSellorderform") || e.Result.Text.StartsWith("NCDEXSellorderform")) 
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "NCDEX"; 
                    else if (e.Result.Text.StartsWith("open COMNSESellorderform") || e.Result.Text.StartsWith("COMNSESellorderform")) 
                        EltaDor.Utility.ConfigurationService.VoiceTradingfilter = "COMNSE";

                    // The flag is lowered after OpenOrderForm returns, so later non-voice order
                    // forms do not see it set.
                    _mainWindowController.isVoiceTrading = true;

                    // This is the commodities sell tag; commodity buy orders use the separate tag
                    // above.
                    OpenOrderForm("mnuVoiceTradingCommPlaceSellOrders");
                    _mainWindowController.isVoiceTrading = false;

                }

                //Voice commands on reports
                else if (e.Result.Text.Equals("open MarketDepth") || e.Result.Text.Equals("open MarketPicture") || e.Result.Text.Equals("open BestFive") || e.Result.Text.Equals("MarketDepth") || e.Result.Text.Equals("MarketPicture") || e.Result.Text.Equals("BestFive"))
                    EltaDor.Framework.EltaDorApplication.MainFormController.OpenMarketPicture();
                else if (e.Result.Text.Equals("open Netposition") || e.Result.Text.Equals("NetPosition") || e.Result.Text.Equals("open MyNetposition") || e.Result.Text.Equals("MyNetPosition"))
                {
                    // Report phrases, including the market-picture branch above, use Equals, so
                    // unlike order-form phrases they must match exactly, with no extra words.
                    string _tag = string.Empty;
                    // "MyNetPosition" phrases open the personal report and every other accepted
                    // net-position phrase opens the integrated one.
                    if (e.Result.Text.Equals("open MyNetposition") || e.Result.Text.Equals("MyNetPosition"))
                        _tag = "mnuMyNetposition";
                    else
                        _tag = "mnuNetpositionIntegrated";

                    // The report to open is chosen only through the tag string passed here.
                    EltaDor.Framework.EltaDorApplication.MainFormController.OpenNetPositionReport(_tag);
                }
                else if (e.Result.Text.Equals("OrderBook") || e.Result.Text.Equals("open OrderBook"))
                {
                    // This sets the order-book tag and routes it through the same
                    // OpenNetPositionReport call as net positions.
                    string _tag = string.Empty;
                    _tag = "mnuOrdersBook";
                    EltaDor.Framework.EltaDorApplication.MainFormController.OpenNetPositionReport(_tag);
                }
                else if (e.Result.Text.Equals("open TradeBook") || e.Result.Text.Equals("TradeBook"))
                {
                    // The trade book is likewise opened through OpenNetPositionReport and is told
                    // apart only by its tag.
                    string _tag = string.Empty;
                    _tag = "mnuTrades";
                    EltaDor.Framework.EltaDorApplication.MainFormController.OpenNetPositionReport(_tag);
                }
                else if (e.Result.Text.Equals("ClientDashBoard") || e.Result.Text.Equals("Open ClientDashBoard"))
                {
                    // "Open" is capitalized here and Equals is case-sensitive, so "open
                    // ClientDashBoard" in lower case does not match this branch.
                    string _tag = string.Empty;
                    _tag = "mnuClientDashboard";
                    EltaDor.Framework.EltaDorApplication.MainFormController.OpenNetPositionReport(_tag);
                }

            }
        }

        /// <summary>
        /// Public static and neither const nor readonly, so the value is shared by every MainForm
        /// instance and can be reassigned.
        /// </summary>
        public static sbyte STARTOFPACKET = 25;
        /// <summary>
        /// This end marker has the same static, reassignable nature as STARTOFPACKET.
        /// </summary>
        public static sbyte ENDOFPACKET = 26;
        /// <summary>
        /// A static string that starts empty and is shared across instances, so a value written by
        /// one form is seen by all.
        /// </summary>
        public static string _segmentExchanges = string.Empty;

        /// <summary>
        /// A delegate type that takes a single on/off flag.
        /// </summary>
        private delegate void CallVoiceTrading(bool isOn);
        /// <summary>
        /// A single WinForms timer is created when the type is initialized and shared by every
        /// instance. Its Tick events run on the UI thread that pumps messages.
        /// </summary>
        private static System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// A static field that starts as an empty string and is shared by all instances.
        /// </summary>
        private static string _WebClientId = string.Empty;
        /// <summary>
        /// Its parameters match the Win32 timer callback shape: window handle, message, timer id
        /// and tick count.
        /// </summary>
        private delegate void TimerProc(IntPtr hWnd, uint nMsg, int nIDEvent, int dwTime);
        /// <summary>
        /// A parameterless delegate type with no return value.
        /// </summary>
        private delegate void crossThreadActiveClientDelegate();
        private delegate void crossThreadDataChangeDelegate();
        
        /// <summary>
        /// Another parameterless, void delegate type.
        /// </summary>
        private delegate void DelAutoLock();
    }
}
