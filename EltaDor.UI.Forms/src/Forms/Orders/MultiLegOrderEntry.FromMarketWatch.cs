/*
 * Fills the multi-leg order entry form from two outside sources: saved per-exchange preferences
 * and the security selected in a market watch window. SetClientFromPreference switches on the
 * first leg's exchange text, picks a client code from preferences or from the dealer's active
 * client, and runs the client-code leave handling. ShowFromMarketWatch copies the selected quote's
 * exchange into all three leg exchange combos and asks the SecurityInformationDataSingleInstance
 * methods to load each leg's contract. The third leg, and the first leg's price, are loaded only
 * when Smart Sauda or three legs is configured and the fromMarketWatch flag is set.
 * SetClientFromPreference reads cboExchangeL1.Text, so that combo must hold an exchange code
 * before it is called.
 */
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using System;
using System.Windows.Forms;

namespace EltaDor.UI.Forms.Orders
{
    public partial class MultiLegOrderEntry : BaseForm, IWorkspace
    {
        #region Private Methods

        /// <summary>
        /// Sets the client from preference.
        /// </summary>
        private void SetClientFromPreference()
        {
            // The box is cleared first, so if neither the preferences nor the active client supply
            // a value, no client from an earlier selection is left in it.
            txtClientCode.Text = "";
            string scripCodePrefix = string.Empty;
            string prefixClientIDWith = string.Empty;
            string ProOrCli = string.Empty;
            string retainClientID = string.Empty;

            // The match is an exact, case-sensitive comparison on the first leg's combo text. For
            // any text not listed, including an empty combo, every local stays empty and only the
            // dealer's active client can fill the box.
            switch (cboExchangeL1.Text)
            {
                //----------NEAT EQ-----------//
                case "NSE":

                    // Each case reads the same group of settings for its own exchange. Of these,
                    // only prefixClientIDWith decides what is written to the client box after the
                    // switch.
                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForNSEEQ;
                    ProOrCli = PreferencesController.ProOrCli_ForNSEEQ;

                    if (PreferencesController.IsRetainUserRemarks_ForNSEEQ)
                        retainClientID = PreferencesController.RetainUserRemarks_ForNSEEQ;

                    if (PreferencesController.IsPrefixWithClientID_ForNSEEQ)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForNSEEQ;

                    // Both flags can be on at once. The retain-last value is assigned after the
                    // prefix value, so it replaces it. For example, with prefix "A1" and retained
                    // "C9", the box gets "C9".
                    if (PreferencesController.IsRetainLastClientID_ForNSEEQ)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForNSEEQ;
                    string orderValidity_NSEEQ = PreferencesController.Validity_ForNSEEQ;
                    string orderCategory_NSEEQ = PreferencesController.OrderCategory_ForNSEEQ;
                    break;

                //----------BSE EQ-----------//
                case "BSE":

                    // "BSE" selects the cash segment settings. Futures and options on BSE arrive
                    // as "FOBSE", because ShowFromMarketWatch renames the exchange for F and O
                    // instruments.
                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForBSEEQ;
                    ProOrCli = PreferencesController.ProOrCli_ForBSEEQ;

                    if (PreferencesController.IsRetainUserRemarks_ForBSEEQ)
                        retainClientID = PreferencesController.RetainUserRemarks_ForBSEEQ;

                    if (PreferencesController.IsPrefixWithClientID_ForBSEEQ)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForBSEEQ;

                    // As in the other cases, the retained last client wins over the prefix when
                    // both are enabled.
                    if (PreferencesController.IsRetainLastClientID_ForBSEEQ)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForBSEEQ;
                    string orderValidity_BSEEQ = PreferencesController.Validity_ForBSEEQ;
                    string orderCategory_BSEEQ = PreferencesController.OrderCategory_ForBSEEQ;
                    break;

                //----------BSE FO-----------//
                case "FOBSE":

                    // This derivatives code is the one ShowFromMarketWatch produces for a BSE
                    // future or option, so such a selection reads these settings rather than the
                    // BSE cash ones.
                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForBSEFO;
                    ProOrCli = PreferencesController.ProOrCli_ForBSEFO;

                    if (PreferencesController.IsRetainUserRemarks_ForBSEFO)
                        retainClientID = PreferencesController.RetainUserRemarks_ForBSEFO;

                    if (PreferencesController.IsPrefixWithClientID_ForBSEFO)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForBSEFO;

                    // The same override order applies here: the retained client ID is assigned
                    // last.
                    if (PreferencesController.IsRetainLastClientID_ForBSEFO)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForBSEFO;
                    string orderValidity_BSEFO = PreferencesController.Validity_ForBSEFO;
                    string orderCategory_BSEFO = PreferencesController.OrderCategory_ForBSEFO;
                    break;

                //----------NSE FO-----------//
                case "FONSE":

                    // This is the NSE derivatives counterpart of the case above, reached when an
                    // NSE F or O instrument has been renamed to "FONSE".
                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForNSEFO;
                    ProOrCli = PreferencesController.ProOrCli_ForNSEFO;

                    if (PreferencesController.IsRetainUserRemarks_ForNSEFO)
                        retainClientID = PreferencesController.RetainUserRemarks_ForNSEFO;

                    if (PreferencesController.IsPrefixWithClientID_ForNSEFO)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForNSEFO;

                    if (PreferencesController.IsRetainLastClientID_ForNSEFO)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForNSEFO;
                    string orderValidity_NSEFO = PreferencesController.Validity_ForNSEFO;
                    string orderCategory_NSEFO = PreferencesController.OrderCategory_ForNSEFO;
                    break;

                //----------NCDEX-----------//
                case "NCDEX":

                    // The commodity and currency exchanges from here on use their own preference
                    // groups. Their codes pass through from market watch unchanged.
                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForNCDEX;
                    ProOrCli = PreferencesController.ProOrCli_ForNCDEX;

                    if (PreferencesController.IsRetainUserRemarks_ForNCDEX)
                        retainClientID = PreferencesController.RetainUserRemarks_ForNCDEX;

                    if (PreferencesController.IsPrefixWithClientID_ForNCDEX)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForNCDEX;

                    if (PreferencesController.IsRetainLastClientID_ForNCDEX)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForNCDEX;
                    string orderValidity_NCDEX = PreferencesController.Validity_ForNCDEX;
                    string orderCategory_NCDEX = PreferencesController.OrderCategory_ForNCDEX;
                    break;

                //----------MCX-----------//
                case "MCX":

                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForMCX;
                    ProOrCli = PreferencesController.ProOrCli_ForMCX;

                    if (PreferencesController.IsRetainUserRemarks_ForMCX)
                        retainClientID = PreferencesController.RetainUserRemarks_ForMCX;

                    if (PreferencesController.IsPrefixWithClientID_ForMCX)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForMCX;

                    if (PreferencesController.IsRetainLastClientID_ForMCX)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForMCX;
                    string orderValidity_MCX = PreferencesController.Validity_ForMCX;
                    string orderCategory_MCX = PreferencesController.OrderCategory_ForMCX;
                    break;

                //----------CDNSE-----------//
                case "CDNSE":

                    // Currency derivative codes such as "CDNSE" are matched as they stand. No
                    // remapping in this part of the class produces them.
                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForCDNSE;
                    ProOrCli = PreferencesController.ProOrCli_ForCDNSE;

                    if (PreferencesController.IsRetainUserRemarks_ForCDNSE)
                        retainClientID = PreferencesController.RetainUserRemarks_ForCDNSE;

                    if (PreferencesController.IsPrefixWithClientID_ForCDNSE)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForCDNSE;

                    if (PreferencesController.IsRetainLastClientID_ForCDNSE)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForCDNSE;
                    string orderValidity_CDNSE = PreferencesController.Validity_ForCDNSE;
                    string orderCategory_CDNSE = PreferencesController.OrderCategory_ForCDNSE;
                    break;

                //----------MCXSX-----------//
                case "MCXSX":

                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForMCXSX;
                    ProOrCli = PreferencesController.ProOrCli_ForMCXSX;

                    if (PreferencesController.IsRetainUserRemarks_ForMCXSX)
                        retainClientID = PreferencesController.RetainUserRemarks_ForMCXSX;

                    if (PreferencesController.IsPrefixWithClientID_ForMCXSX)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForMCXSX;

                    if (PreferencesController.IsRetainLastClientID_ForMCXSX)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForMCXSX;
                    string orderValidity_MCXSX = PreferencesController.Validity_ForMCXSX;
                    string orderCategory_MCXSX = PreferencesController.OrderCategory_ForMCXSX;
                    break;

                //----------CDBSE-----------//
                case "CDBSE":

                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForCDBSE;
                    ProOrCli = PreferencesController.ProOrCli_ForCDBSE;

                    if (PreferencesController.IsRetainUserRemarks_ForCDBSE)
                        retainClientID = PreferencesController.RetainUserRemarks_ForCDBSE;

                    if (PreferencesController.IsPrefixWithClientID_ForCDBSE)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForCDBSE;

                    if (PreferencesController.IsRetainLastClientID_ForCDBSE)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForCDBSE;
                    string orderValidity_CDBSE = PreferencesController.Validity_ForCDBSE;
                    string orderCategory_CDBSE = PreferencesController.OrderCategory_ForCDBSE;
                    break;

                //----------COMNSE-----------//
                case "COMNSE":

                    // The last two cases follow the same pattern as the others, keyed on "COMNSE"
                    // and "COMBSE".
                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForCOMNSE;
                    ProOrCli = PreferencesController.ProOrCli_ForCOMNSE;

                    if (PreferencesController.IsRetainUserRemarks_ForCOMNSE)
                        retainClientID = PreferencesController.RetainUserRemarks_ForCOMNSE;

                    if (PreferencesController.IsPrefixWithClientID_ForCOMNSE)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForCOMNSE;

                    if (PreferencesController.IsRetainLastClientID_ForCOMNSE)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForCOMNSE;
                    string orderValidity_COMNSE = PreferencesController.Validity_ForCOMNSE;
                    string orderCategory_COMNSE = PreferencesController.OrderCategory_ForCOMNSE;
                    break;

                //----------COMBSE-----------//
                case "COMBSE":

                    scripCodePrefix = PreferencesController.ScripCodePrefix_ForCOMBSE;
                    ProOrCli = PreferencesController.ProOrCli_ForCOMBSE;

                    if (PreferencesController.IsRetainUserRemarks_ForCOMBSE)
                        retainClientID = PreferencesController.RetainUserRemarks_ForCOMBSE;

                    if (PreferencesController.IsPrefixWithClientID_ForCOMBSE)
                        prefixClientIDWith = PreferencesController.PrefixClientIDWith_ForCOMBSE;

                    if (PreferencesController.IsRetainLastClientID_ForCOMBSE)
                        prefixClientIDWith = PreferencesController.RetainLastClientID_ForCOMBSE;
                    string orderValidity_COMBSE = PreferencesController.Validity_ForCOMBSE;
                    string orderCategory_COMBSE = PreferencesController.OrderCategory_ForCOMBSE;
                    break;
            }

            // The order of precedence is the preference value first, then the dealer's active
            // client. A non-empty preference value always hides the active client.
            if (!string.IsNullOrEmpty(prefixClientIDWith))
            {
                txtClientCode.Text = prefixClientIDWith;
                // Setting Text in code does not move focus, so the logic that normally runs when
                // the user leaves the client box is called directly here. This lets the new code
                // go through the same processing as a typed one.
                txtClientCodeLeave();
            }
            else
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    txtClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                    txtClientCodeLeave();
                }
        }

        /// <summary>
        /// Show From Market Watch
        /// </summary>
        private void ShowFromMarketWatch()
        {
            // Starting from an empty string keeps the later Equals calls valid when no MDI child
            // is active. In that case neither name matches and the method does nothing.
            string vActiveChild = "";
            if (ParentForm.ActiveMdiChild != null)
            {
                // Upper-casing the child's Name makes the comparison below independent of how the
                // form name is cased.
                vActiveChild = ParentForm.ActiveMdiChild.Name.ToUpper();
            }
            // Only the two market watch form names are accepted. If any other window is active,
            // the form is left untouched even when a selected packet exists.
            if ((vActiveChild.Equals("MARKETWATCHFORM") || vActiveChild.Equals("MARKETWATCHCONTAINER")))
            {
                // SelectedPacket holds the application-wide current market watch selection. With
                // no selection, nothing is copied.
                if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                {
                    //Only these instrument types of the selected MarketWatch security can be taken into the Multi Leg Window
                    string SelectedPacketType = string.Empty;
                    SelectedPacketType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                    // Any instrument type outside these six codes is ignored and leaves the form
                    // unchanged.
                    if (SelectedPacketType == "F" || SelectedPacketType == "O" || SelectedPacketType == "E" || SelectedPacketType == "S" || SelectedPacketType == "ST" || SelectedPacketType == "C")
                    {
                        string SelectedPacketExchange = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                        string SelectedPacketUMC = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                        // This reads InstrumentType again, so it holds the same text as
                        // SelectedPacketType. The code below uses this copy for all leg loading.
                        string SelectedPacketType1 = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                        string selectedPacketMapKey = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.MapKey);
                        string selectedPacketScripCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ScripCode);

                        // Example: an "O" instrument on "NSE" becomes "FONSE", and an "F" on "BSE"
                        // becomes "FOBSE". An "E" on "NSE", or any instrument on "MCX", keeps its
                        // exchange as is. This keeps the combos and the preference switch on the
                        // derivative segment codes.
                        if ((SelectedPacketType1.Equals("F") || SelectedPacketType1.Equals("O")) && ((SelectedPacketExchange.Equals("NSE") || SelectedPacketExchange.Equals("BSE"))))
                        {
                            if (SelectedPacketExchange.Equals("NSE")) SelectedPacketExchange = "FONSE";
                            else if (SelectedPacketExchange.Equals("BSE")) SelectedPacketExchange = "FOBSE";
                        }

                        // All three legs start on the same exchange as the selected security. This
                        // also sets the combo that SetClientFromPreference switches on.
                        cboExchangeL1.Text = SelectedPacketExchange;
                        cboExchangeL2.Text = SelectedPacketExchange;
                        cboExchangeL3.Text = SelectedPacketExchange;
                        //Fill contract for first leg of Multi Leg Sauda
                        SecurityInformationDataSingleInstance1(SelectedPacketExchange, SelectedPacketType1, SelectedPacketUMC, null, null, null, null, null, null, true);
                        //Fill contract for second leg of Multi Leg Sauda
                        SecurityInformationDataSingleInstance2(SelectedPacketExchange, SelectedPacketType1, SelectedPacketUMC, null, null, null, null, null, null, true);
                        // The first two legs are always filled above. A third leg is loaded only
                        // when Smart Sauda is on or the preferred leg count is 3.
                        if (PreferencesController.IsSmartSauda || PreferencesController.MultiLegNo.Equals(3))
                        {
                            // Within that configuration, the third leg and the first leg's price
                            // are filled only when the form was opened from market watch.
                            if (fromMarketWatch)
                            {
                                // A quote is looked up with the possibly remapped exchange plus
                                // the map key, UMC and scrip code, and its offerPrice field is
                                // written as text into the first leg's price box. After that, the
                                // third leg's contract is loaded the same way as the first two.
                                QuotePacket SelectedPacket = EltaDorApplication.ApplicationController.GetQuotePacket(SelectedPacketExchange, selectedPacketMapKey, SelectedPacketUMC, selectedPacketScripCode);
                                //Take the offer price of the selected security as the price of the first leg when opened from MarketWatch.
                                txtPrice1.Text = Convert.ToString(SelectedPacket.getFieldValue("offerPrice"));

                                //Fill contract for third leg of Multi Leg Sauda
                                SecurityInformationDataSingleInstance3(SelectedPacketExchange, SelectedPacketType1, SelectedPacketUMC, null, null, null, null, null, null, true);
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
