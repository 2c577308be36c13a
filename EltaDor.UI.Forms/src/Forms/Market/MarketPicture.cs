/*
 * Fills the MarketPicture security-selection controls (exchange, instrument type, code, ISIN,
 * symbol, series, expiry, strike, option type) from whatever screen or selection opened the form,
 * then asks SecurityInformationDataSingleInstance to load that security. SecurityUserControl_Load
 * picks its source from the active MDI child's Name and from selections held on EltaDorApplication
 * and its ApplicationController, in an else-if chain where the first match wins. PacketLoad
 * handles SelectedPacket, including auction ("AU") packets, and OpenMDepthForDifferentScrip
 * reloads from SelectedPacket when the code box no longer matches the current selection.
 * Scrip-master lookups go through SecuritiesDAL with quoted values passed through SqlValue, and
 * after a load the _current* fields are set to the trimmed control text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.TradeAPI.Utility;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Constatnts;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using WinForms = System.Windows.Forms;
using System.Windows.Forms;
using Common = EltaDor.UI.Utility.CommonUtility;
using System.Data;
using EltaDor.UI.CustomeControls;

namespace EltaDor.UI.Forms.Market
{
    public partial class MarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        #region  SecurityUserControl_Load
        //Security_User_Control Form (Independent Control) Load Method
        void SecurityUserControl_Load(bool Eventregister)
        {
            // Any exception not handled by an inner try ends the load and is logged under
            // SecurityUserControl_Load; the event wiring, control enabling and _current* snapshot
            // further down are then skipped.
            try
            {
                // _fromAuctionWatch picks the exchange list: any value containing "Auction" binds
                // the auction exchanges, and NSEAU is chosen only when it contains "NSE Auction",
                // otherwise BSEAU.
                if (_fromAuctionWatch.Contains("Auction"))
                {
                    cboExchangeCI.DataSource = ListService.GetListValue("AuctionExchange");
                    if (_fromAuctionWatch.Contains("NSE Auction"))
                    {
                        cboExchangeCI.SelectedItem = "NSEAU";
                    }
                    else
                    {
                        cboExchangeCI.SelectedItem = "BSEAU";
                    }
                }
                else
                {
                    // Outside auction mode the regular exchange list is bound and the exchange
                    // from PreferencesController is preselected.
                    cboExchangeCI.DataSource = ListService.GetListValue("CommContractInfoExchange");
                    cboExchangeCI.SelectedItem = PreferencesController.PreferredExchange;
                }
                // The instrument list is bound after the exchange box is set, and its first entry
                // is selected; an empty Items list makes Items[0] throw, which the outer catch
                // logs.
                BindInstrument();
                cboInstrTypeCI.SelectedItem = cboInstrTypeCI.Items[0];

                // Every subscription in this method sits behind Eventregister, so a later call
                // with false refills the values without attaching the handlers a second time.
                if (Eventregister)
                {
                    // Key presses in the instrument-name box go through the shared upper-casing
                    // handler.
                    txtInstrNameCI.KeyPress += new KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);
                }

                // Openform stays empty unless the form has an MDI parent with an active child and
                // more than one child is open; an empty name matches none of the name tests below,
                // so then only the option-chain put branch or the SelectedPacket branch can run.
                string Openform = "";
                if (MdiParent != null && this.ParentForm.ActiveMdiChild != null && MdiParent.MdiChildren.Length > 1)
                {
                    Openform = this.ParentForm.ActiveMdiChild.Name;
                }
                // When an order-entry window is active and WatchController.orderFormPacket is set,
                // nothing is loaded here; the handler wiring, enabling and snapshot after the
                // chain still run.
                if ((Openform.Equals("OrderEntry") || Openform.Equals("DerivativeOrderEntry") || Openform.Equals("CommodityOrderEntry")) && EltaDorApplication.WatchController.orderFormPacket != null)
                {
                }
                else if (EltaDorApplication.DPHSelectedRow != null && (Openform.Equals("DPHoldingReport") || Openform.Equals("MultiLegOrderEntry") || Openform.Equals("OrderEntry") || (Openform.Equals("ClientDashboard") && this.ParentForm.ActiveMdiChild.ActiveControl.Name.Equals("DPHoldingReport"))))
                {
                    // The DP holding row identifies the security by ISIN, and the
                    // exchange-specific token is looked up from it.
                    DataRow drSelected = EltaDorApplication.DPHSelectedRow;
                    string Code = string.Empty;
                    // A ClientCode of "999999999998" or an empty one loads nothing from this row.
                    // The event wiring and the _current* snapshot at the end still run.
                    if (Convert.ToString(drSelected["ClientCode"]).Equals("999999999998") || string.IsNullOrEmpty(Convert.ToString(drSelected["ClientCode"].ToString())))
                    {
                    }
                    else if (!string.IsNullOrEmpty(Convert.ToString(drSelected["NSECode"])))
                    {
                        // NSE wins when the row has an NSECode; BSE is used only when NSECode is
                        // empty and BSECode is not, and a row with neither leaves the boxes as
                        // they were.
                        cboExchangeCI.Text = "NSE";
                        try
                        {
                            // A failed lookup is logged and leaves Code empty, so the code box is
                            // cleared and no security is loaded.
                            using (SecuritiesDAL objData = new SecuritiesDAL())
                            {
                                Code = objData.GetIndexToken("Select Token from NSEScripMaster Where ISINCode = '" + SqlValue(drSelected["ISINCode"]) + "'");
                            }
                        }
                        catch (Exception err) { ErrorLogger.HandleError("SecurityUserControl_Load", err, strMessageString); }
                        txtCodeCI.Text = Code;
                        // The remaining arguments are read back from the text boxes and combos as
                        // they stand; every call on this load path passes true as the last
                        // argument.
                        if (!string.IsNullOrEmpty(Code))
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, "E", txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                    }
                    else if (!string.IsNullOrEmpty(Convert.ToString(drSelected["BSECode"])))
                    {
                        cboExchangeCI.Text = "BSE";
                        try
                        {
                            using (SecuritiesDAL objData = new SecuritiesDAL())
                            {
                                // Same lookup as the NSE branch, against BSEScripMaster.
                                Code = objData.GetIndexToken("Select Token from BSEScripMaster Where ISINCode = '" + SqlValue(drSelected["ISINCode"]) + "'");
                            }
                        }
                        catch (Exception err) { ErrorLogger.HandleError("SecurityUserControl_Load", err, strMessageString); }
                        txtCodeCI.Text = Code;
                        if (!string.IsNullOrEmpty(Code))
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, "E", txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                    }
                }
                else if (EltaDorApplication.OBLSelectedRow != null && (Openform.Equals("ObligationReportForm") || Openform.Equals("OrderEntry")))
                {
                    string strExchange = string.Empty;
                    DataRow drSelected = EltaDorApplication.OBLSelectedRow;
                    // Obligation rows carry the exchange name and a Scrip value that is turned
                    // into a ShortName for the token lookup.
                    strExchange = drSelected["Exchange"].ToString();
                    try
                    {
                        string Code = string.Empty;
                        string Symbol = string.Empty;

                        if (!string.IsNullOrEmpty(drSelected["Exchange"].ToString()))
                        {
                            if (drSelected["Exchange"].ToString().ToUpper().Equals("NSE"))
                            {
                                // For NSE the last two characters of Scrip are cut off, e.g.
                                // "XYZ12" becomes "XYZ"; a Scrip shorter than two characters
                                // throws and the empty catch below drops the load without logging.
                                Symbol = drSelected["Scrip"].ToString().Substring(0, drSelected["Scrip"].ToString().Length - 2);
                            }
                            else
                            {
                                Symbol = drSelected["Scrip"].ToString();
                            }

                            using (SecuritiesDAL objData = new SecuritiesDAL())
                            {
                                // The table name is the Exchange value followed by ScripMaster, so
                                // "BSE" queries BSEScripMaster, and the match is on ShortName
                                // rather than ISIN.
                                Code = objData.GetIndexToken("Select Token from " + drSelected["Exchange"].ToString() + "ScripMaster Where ShortName = '" + SqlValue(Symbol) + "'");
                            }
                        }

                        // Obligation rows are always loaded as equity ("E"), and the load below
                        // runs even when Exchange was empty and Code stayed empty.
                        string instrType = "E";

                        cboExchangeCI.Text = strExchange;
                        txtCodeCI.Text = Code;
                        SecurityInformationDataSingleInstance(cboExchangeCI.Text, instrType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                    }
                    catch { }
                }
                else if (EltaDorApplication.SelectedRow != null && Openform.Equals("PutCallRatio"))
                {
                    string Strexhange = string.Empty;
                    DataRow drSelected = EltaDorApplication.SelectedRow;
                    // Put-call ratio rows always open on FONSE.
                    Strexhange = "FONSE";
                    try
                    {
                        string Code = string.Empty;
                        string instrType = null;

                        using (SecuritiesDAL objData = new SecuritiesDAL())
                        {
                            // The query returns Token and InstrumentName joined by a comma,
                            // matching the row's symbol, an InstrumentName starting with F and the
                            // row's expiry formatted as yyyy/MM/dd.
                            Code = objData.GetIndexToken("Select concat(cast(Token as char),',', InstrumentName) as token  from FONSEScripMaster Where ShortName = '" + SqlValue(drSelected["Symbol"]) + "' and InstrumentName like 'F%' and expirydate='" + Convert.ToDateTime(drSelected["ExpiryDate"]).ToString("yyyy/MM/dd") + "'");

                            // With no future for that expiry the lookup is repeated without the
                            // expiry condition.
                            if (string.IsNullOrEmpty(Code))
                                Code = objData.GetIndexToken("Select concat(cast(Token as char),',', InstrumentName) as token  from FONSEScripMaster Where ShortName = '" + SqlValue(drSelected["Symbol"]) + "' and InstrumentName like 'F%'");
                        }

                        if (!string.IsNullOrEmpty(Code))
                        {
                            // Example: "35001,FUTIDX" gives instrType "FUTIDX" and Code "35001"; a
                            // result without a comma throws at [1] and the empty catch drops the
                            // load.
                            instrType = Code.Split(',')[1];
                            Code = Code.Split(',')[0];
                        }

                        if (string.IsNullOrEmpty(instrType))
                        {
                            // When no future is found the type falls back to "F" and the load
                            // below still runs with an empty code.
                            instrType = "F";
                        }

                        cboExchangeCI.Text = Strexhange;
                        txtCodeCI.Text = Code;
                        SecurityInformationDataSingleInstance(cboExchangeCI.Text, instrType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                    }
                    catch { }
                }
                //Open from Dashboard forms i.e. Client Dashbrd, OrderBook, OrderHistoryDetails, Trades
                else if (Openform.Equals("ClientDashboard") || Openform.Equals("OrderHistoryDetailsForm") || Openform.Equals("OrdersBookForm") || Openform.Equals("TradesForm"))
                {
                    // These grids publish their row through EltaDorApplication.SelectedRow; with
                    // no row nothing is loaded.
                    if (EltaDorApplication.SelectedRow != null)
                    {
                        string Exchange = null;
                        DataRow drSelected = EltaDorApplication.SelectedRow;
                        // FONSE, FOBSE and MCXSXFO are mapped to NSE, BSE and MCXSXEQ before going
                        // into the exchange box; any other value is used unchanged.
                        if (drSelected["Exchange"].ToString().Equals("FONSE"))
                        {
                            Exchange = "NSE";
                        }
                        else if (drSelected["Exchange"].ToString().Equals("FOBSE"))
                        {
                            Exchange = "BSE";
                        }
                        else if (drSelected["Exchange"].ToString().Equals("MCXSXFO"))
                        {
                            Exchange = "MCXSXEQ";
                        }
                        else
                        {
                            Exchange = drSelected["Exchange"].ToString();
                        }
                        try
                        {
                            string Code = null;

                            // Grid tables use either a Code or a UMC column; Code is used whenever
                            // the table has it.
                            if(drSelected.Table.Columns.Contains("Code"))
                            { Code = drSelected["Code"].ToString();}
                            else
                            { Code = drSelected["UMC"].ToString(); }
                            string instrType = null;
                            cboExchangeCI.Text = Exchange;
                            txtCodeCI.Text = Code;
                            // The row's InstrumentType text goes through SetInstrumentType before
                            // being passed as the type argument.
                            instrType = SetInstrumentType(drSelected["InstrumentType"].ToString());
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, instrType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                        catch { }
                    }
                }
                //from Net Posn int
                else if (Openform.Equals("NetPositionIntegratedForm"))
                {
                    // Net position uses the packet stored for quick market depth instead of a grid
                    // row.
                    if (EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth != null)
                    {
                        string strFilter = string.Empty;
                        strFilter = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.InstrumentType);
                        // The same type filter as PacketLoad applies, with the OFSNSE exception
                        // read from SelectedPacketQuickMdepth too.
                        if (strFilter == "I" || strFilter == "F" || strFilter == "O" || strFilter == "E" || strFilter == "S" || strFilter == "ST" || strFilter == "C" || Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.SourceName).Equals("OFSNSE"))
                        {
                            string Instrumenttype = null;
                            // Exchange, code and symbol boxes are filled from the packet first,
                            // because the call below reads its values back from these controls.
                            cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.SourceName);
                            txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.Umc);
                            Instrumenttype = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.InstrumentType);
                            txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.ShortName);
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, Instrumenttype, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                    }
                }
                else if (EltaDorApplication.AlertLogSelectedRow != null && Openform.Equals("AlertLog"))
                {
                    // Alert log rows are read like obligation rows, but Code comes from the row
                    // itself instead of a scrip-master lookup.
                    string Strexhange = string.Empty;
                    DataRow drSelected = EltaDorApplication.AlertLogSelectedRow;
                    Strexhange = drSelected["Exchange"].ToString();
                    try
                    {
                        string Code = string.Empty;
                        string Symbol = string.Empty;

                        if (!string.IsNullOrEmpty(drSelected["Exchange"].ToString()))
                        {
                            if (drSelected["Exchange"].ToString().ToUpper().Equals("NSE"))
                            {
                                Symbol = drSelected["Scrip"].ToString().Substring(0, drSelected["Scrip"].ToString().Length - 2);
                            }
                            else
                            {
                                Symbol = drSelected["Scrip"].ToString();
                            }
                            // Code is read only when Exchange is non-empty; otherwise Code and
                            // Symbol stay empty and the no-code branch below changes nothing.
                            Code = drSelected["Code"].ToString();
                        }

                        string instrType = "E";

                        // Options and futures are recognised by "~O:" and "~F:" inside the symbol;
                        // any other symbol stays "E".
                        if (Symbol.Contains("~O:"))
                        {
                            instrType = "O";
                        }
                        else if (Symbol.Contains("~F:"))
                        {
                            instrType = "F";
                        }

                        cboExchangeCI.Text = Strexhange;
                        txtCodeCI.Text = Code;

                        // Example: an alert symbol containing "~F:" with no Code sets the
                        // instrument-type box to "FUTURES" only.
                        if (string.IsNullOrEmpty(Code))
                        {
                            if (Symbol.Contains("~O:"))
                            {
                                cboInstrTypeCI.Text = "OPTIONS";
                            }
                            else if (Symbol.Contains("~F:"))
                            {
                                cboInstrTypeCI.Text = "FUTURES";
                            }
                            // When the alert row has no Code, only the instrument-type box is set
                            // and no depth is loaded.
                        }
                        else
                        {
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, instrType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                    }
                    catch { }
                }
                else if (_isoptionchainputMDepth && EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain != null)
                {
                    // Used when the form was opened for a put from the option chain, with the same
                    // instrument-type filter and OFSNSE exception as PacketLoad.
                    string strFilter = string.Empty;
                    strFilter = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.InstrumentType);
                    if (strFilter == "I" || strFilter == "F" || strFilter == "O" || strFilter == "E" || strFilter == "S" || strFilter == "ST" || strFilter == "C" || EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.SourceName.Equals("OFSNSE"))
                    {
                        string Instrumenttype = null;
                        cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.SourceName);
                        txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.Umc);
                        Instrumenttype = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.InstrumentType);
                        txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.ShortName);
                        SecurityInformationDataSingleInstance(cboExchangeCI.Text, Instrumenttype, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                    }
                    // This auction check runs whether or not the filter above matched, so an
                    // auction put packet loads here even with a type outside the list.
                    if (EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.PacketType.Equals("AU"))
                    {
                        // If the exchange box does not already show an auction exchange, the
                        // auction list is bound, the choice between NSEAU and BSEAU is recorded
                        // back into _fromAuctionWatch, and the title is changed.
                        if (!(cboExchangeCI.Text.Equals("NSEAU") || cboExchangeCI.Text.Equals("BSEAU")))
                        {
                            cboExchangeCI.DataSource = ListService.GetListValue("AuctionExchange");
                            if (_fromAuctionWatch.Contains("NSE Auction"))
                            {
                                cboExchangeCI.SelectedItem = "NSEAU";
                                _fromAuctionWatch = "NSE Auction Watch";
                            }
                            else
                            {
                                cboExchangeCI.SelectedItem = "BSEAU";
                                _fromAuctionWatch = "BSE Auction Watch";
                            }
                            _formName = "Market Picture ( Best Five for Auction Market) - ";
                            this.Text = _formName;
                        }
                        string strInstrType = "E";
                        // The box values are then overwritten from the packet; this path, unlike
                        // PacketLoad, derives neither symbol nor series from MapKey.
                        cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.SourceName);
                        txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.Umc);
                        strInstrType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.InstrumentType);

                        if (string.IsNullOrEmpty(strInstrType))
                        {
                            // A packet with no instrument type is treated as equity.
                            strInstrType = "E";
                        }
                        txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.ShortName);
                        // count starts at 1, so a failed query or an exchange other than NSEAU or
                        // BSEAU still loads; a count of 0 or more than 1 skips the load.
                        long count = 1;
                        try
                        {
                            using (SecuritiesDAL objData = new SecuritiesDAL())
                            {
                                if (cboExchangeCI.Text.Equals("NSEAU"))
                                {
                                    count = objData.GetCount("select Count(*) from NSEScripMaster where Scrip ='" + SqlValue(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.ScripCode) + "'");
                                }
                                else if (cboExchangeCI.Text.Equals("BSEAU"))
                                {
                                    count = objData.GetCount("select Count(*) from BSEScripMaster where ShortName ='" + SqlValue(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.ScripCode) + "'");
                                }
                            }
                        }
                        catch { }
                        if (count.Equals(1L))
                        {
                            // The first three characters turn NSEAU or BSEAU into NSE or BSE; an
                            // exchange text shorter than three characters throws and the outer
                            // catch logs it.
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text.Substring(0, 3), strInstrType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                    }
                }
                else if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                {
                    // A form opened from a dashboard loads only packets whose SourceName suits the
                    // parent: MCX, NCDEX, COMNSE or COMBSE in CommdityOrderWorkSpace, and NSE,
                    // BSE, CDNSE, CDBSE or MCXSX in DerivativeOrderWorkSpace; any other parent
                    // loads nothing.
                    if (_IsThisOpenFromDashBoard)
                    {
                        if (this.ParentForm != null && this.ParentForm.Name.Equals("CommdityOrderWorkSpace"))
                        {
                            if (EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("MCX") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("NCDEX") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("COMNSE") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("COMBSE"))
                            {
                                PacketLoad();
                            }
                        }
                        else if (this.ParentForm != null && this.ParentForm.Name.Equals("DerivativeOrderWorkSpace"))
                        { 
                            if (EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("NSE") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("BSE") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("CDNSE") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("CDBSE") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("MCXSX"))
                            {
                                PacketLoad();
                            }
                        }
                    }
                    else
                    {
                        // Outside a dashboard every selected packet goes to PacketLoad, which
                        // applies its own type filter.
                        PacketLoad();
                    }
                }

                if (Eventregister)
                {
                    // On a call with Eventregister true the handlers are attached only after the
                    // boxes were filled above, so setting those values during the load does not
                    // raise these handlers.
                    cboExchangeCI.SelectedIndexChanged += new EventHandler(cboExchangeCI_SelectionChanged);
                    cboInstrTypeCI.SelectedIndexChanged += new EventHandler(cboInstrTypeCI_SelectionChanged);
                    cboExpiryDateCI.SelectedIndexChanged += new EventHandler(cboExpiryDateCI_SelectionChanged);
                    cboStrikePriceCI.SelectedIndexChanged += new EventHandler(cboStrikePriceCI_SelectionChanged);
                    cboOptTypeCI.SelectedIndexChanged += new EventHandler(cboOptTypeCI_SelectionChanged);
                    txtCodeCI.Leave += new EventHandler(txtCodeCI_Leave);
                    txtISINNo.Leave += new EventHandler(txtISINNo_Leave);
                    txtSymbolCI.Leave += new EventHandler(txtSymbolCI_Leave);
                    txtInstrNameCI.Leave += new EventHandler(txtInstrNameCI_Leave);
                    cboStrikePriceCI.Leave += new EventHandler(cboStrikePriceCI_Leave);
                    txtISINNo.TextChanged += new EventHandler(txtISINNo_TextChanged);
                    txtSymbolCI.TextChanged += new EventHandler(txtSymbolCI_TextChanged);
                    txtCodeCI.TextChanged += new EventHandler(txtCodeCI_TextChanged);
                    txtInstrNameCI.TextChanged += new EventHandler(txtInstrNameCI_TextChanged);
                    txtSeriesSI.TextChanged += new EventHandler(txtSeriesSI_TextChanged);
                    txtSeriesSI.Leave += new EventHandler(txtSeriesSI_Leave);
                }
                // Option type and strike are disabled before EnableDisableOnInstrumentTypeChange
                // runs for the loaded type.
                cboOptTypeCI.Enabled = false;
                cboStrikePriceCI.Enabled = false;
                EnableDisableOnInstrumentTypeChange();

                // Records the fields as loaded.
                _currentCode = txtCodeCI.Text.Trim();
                _currentISINNo = txtISINNo.Text.Trim();
                _currentSymbol = txtSymbolCI.Text.Trim();
                _currentInstrumentName = txtInstrNameCI.Text.Trim();
                _CurrentSeries = txtSeriesSI.Text.Trim();
                _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
            }
            catch (Exception err)
            {
                // The message goes through the form's strMessageString.
                ErrorLogger.HandleError("SecurityUserControl_Load", err, strMessageString);
            }
        }


        /// <summary>
        /// Compares the trimmed code box with the code of the current selection, taken from a
        /// dashboard grid row's Code or UMC column or from SelectedPacket's Umc for the listed
        /// types, and when they differ reloads the security from SelectedPacket's exchange, type,
        /// symbol and series, then refreshes the _current* snapshot. Exceptions are logged under
        /// the SecurityUserControl_Load name.
        /// </summary>
        public void OpenMDepthForDifferentScrip()
        {
            try
            {
                string textBoxCode = txtCodeCI.Text.Trim();
                string underLyingCode = string.Empty;
                string strInstrType = string.Empty; string openWindowName = "";
                // openWindowName stays empty without a parent form or active child, so only the
                // SelectedPacket branch can apply.
                if (this.ParentForm != null)
                {
                    if (this.ParentForm.ActiveMdiChild != null)
                        openWindowName = this.ParentForm.ActiveMdiChild.Name;
                }
                // Nothing is read for an active order-entry window, so underLyingCode stays empty
                // and the comparison below reloads whenever the code box is not empty.
                if ((openWindowName.Equals("OrderEntry") || openWindowName.Equals("DerivativeOrderEntry") || openWindowName.Equals("CommodityOrderEntry")) && EltaDorApplication.WatchController.orderFormPacket != null)
                {
                }
                else if (openWindowName.Equals("ClientDashboard") || openWindowName.Equals("OrderHistoryDetailsForm") || openWindowName.Equals("OrdersBookForm") || openWindowName.Equals("TradesForm") || openWindowName.Equals("NetPositionIntegratedForm"))
                {
                    if (EltaDorApplication.SelectedRow != null)
                    {
                        DataRow drSelected = EltaDorApplication.SelectedRow;
                        try
                        {
                            // Code is preferred over UMC, as in SecurityUserControl_Load; a
                            // failure here is swallowed and leaves underLyingCode empty.
                            if (drSelected.Table.Columns.Contains("Code"))
                            { underLyingCode = drSelected["Code"].ToString(); }
                            else
                            { underLyingCode = drSelected["UMC"].ToString(); }
                        }
                        catch { }
                    }
                }
                    
                else if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                {
                    strInstrType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                    // For any other instrument type underLyingCode stays empty and
                    // CurrentMDepth_UMC is not updated.
                    if (strInstrType == "I" || strInstrType == "F" || strInstrType == "O" || strInstrType == "E" || strInstrType == "S" || strInstrType == "ST" || strInstrType == "C")
                    {
                        underLyingCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                        this.CurrentMDepth_UMC = underLyingCode;
                    }
                }
                // Equal codes leave the form as it is; for example a code box "500" and a
                // selection code "500" cause no reload.
                if (!textBoxCode.Equals(underLyingCode))
                {
                    string shortName = string.Empty;
                    string series = null;
                    string exch = string.Empty;
                    // All reload values come from SelectedPacket, even when the comparison used a
                    // grid row.
                    shortName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                    series = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series);
                    exch = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                    // Only exchange, type, symbol and series are given; code, ISIN, the sixth
                    // argument, expiry, strike and option type are null and the flag is false,
                    // unlike the load paths that pass the boxes' text and true. strInstrType is
                    // still empty when the comparison came from a grid row.
                    SecurityInformationDataSingleInstance(exch, strInstrType, null, null, shortName,null, series, null, null, null, false);
                    // The snapshot is refreshed only after a reload, from whatever the boxes hold
                    // once it returns.
                    _currentCode = txtCodeCI.Text.Trim();
                    _currentISINNo = txtISINNo.Text.Trim();
                    _currentSymbol = txtSymbolCI.Text.Trim();
                    _currentInstrumentName = txtInstrNameCI.Text.Trim();
                    _CurrentSeries = txtSeriesSI.Text.Trim();
                    _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
                }


            }
            catch (Exception err)
            {
                // Logged with the SecurityUserControl_Load name, so entries from this method
                // appear under it.
                ErrorLogger.HandleError("SecurityUserControl_Load", err, strMessageString);
            }

        }

        /// <summary>
        /// Loads the screen from SelectedPacket. A failure that ends the load is logged.
        /// </summary>
        private void PacketLoad()
        {
            try
            {
                string strFilter = string.Empty;
                // Only the types I, F, O, E, S, ST and C, or any packet whose SourceName is
                // OFSNSE, take the first load; others go straight to the auction check.
                strFilter = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                if (strFilter == "I" || strFilter == "F" || strFilter == "O" || strFilter == "E" || strFilter == "S" || strFilter == "ST" || strFilter == "C" || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("OFSNSE"))
                {
                    string Instrumenttype = null;
                    cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                    txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);

                    // CurrentMDepth_UMC records the packet's Umc as placed in the code box.
                    this.CurrentMDepth_UMC = txtCodeCI.Text;

                    Instrumenttype = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                    txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                    SecurityInformationDataSingleInstance(cboExchangeCI.Text, Instrumenttype, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);

                }
                // Auction packets are handled after any load above and overwrite exchange, code
                // and symbol from the packet; a null PacketType or SourceName throws and the catch
                // at the end logs it.
                if (EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU"))
                {
                    // If the box does not already show an auction exchange, the auction list is
                    // bound, NSEAU or BSEAU is chosen from _fromAuctionWatch and written back to
                    // it, and the title is changed.
                    if (!(cboExchangeCI.Text.Equals("NSEAU") || cboExchangeCI.Text.Equals("BSEAU")))
                    {
                        cboExchangeCI.DataSource = ListService.GetListValue("AuctionExchange");
                        if (_fromAuctionWatch.Contains("NSE Auction"))
                        {
                            cboExchangeCI.SelectedItem = "NSEAU";
                            _fromAuctionWatch = "NSE Auction Watch";
                        }
                        else
                        {
                            cboExchangeCI.SelectedItem = "BSEAU";
                            _fromAuctionWatch = "BSE Auction Watch";
                        }
                        _formName = "Market Picture ( Best Five for Auction Market) - ";
                        this.Text = _formName;
                    }
                    string strInstrType = "E";
                    cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                    txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);

                    strInstrType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);

                    // A packet with no instrument type is treated as equity.
                    if (string.IsNullOrEmpty(strInstrType))
                    {
                        strInstrType = "E";
                    }
                    // The symbol is the second '!'-separated field of MapKey. A MapKey without '!'
                    // throws IndexOutOfRangeException, and the catch at the end of this method
                    // logs it.
                    txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.MapKey).Split('!')[1];
                    // On NSEAU a symbol not ending in "EQ" has its last two characters treated as
                    // the series: they fill the series box only when the packet has no Series, and
                    // are stripped from the symbol either way. Example: "ABCBE" with no packet
                    // series gives series "BE" and symbol "ABC".
                    if (cboExchangeCI.Text.Equals("NSEAU") && !txtSymbolCI.Text.EndsWith("EQ"))
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series)))
                        {
                            txtSeriesSI.Text = txtSymbolCI.Text.Substring(txtSymbolCI.Text.Length - 2);
                        }
                        else
                        {
                            txtSeriesSI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series);
                        }

                        txtSymbolCI.Text = txtSymbolCI.Text.Substring(0, txtSymbolCI.Text.Length - 2);
                    }
                    // count starts at 1, so a failed query, or an exchange other than NSEAU or
                    // BSEAU, still leads to a load.
                    long count = 1;
                    try
                    {
                        using (SecuritiesDAL objData = new SecuritiesDAL())
                        {
                            if (cboExchangeCI.Text.Equals("NSEAU"))
                            {
                                // NSEAU is checked against the Scrip column and BSEAU against
                                // ShortName, both using the packet's ScripCode.
                                count = objData.GetCount("select Count(*) from NSEScripMaster where Scrip ='" + SqlValue(EltaDorApplication.ApplicationController.SelectedPacket.ScripCode) + "'");
                            }
                            else if (cboExchangeCI.Text.Equals("BSEAU"))
                            {
                                count = objData.GetCount("select Count(*) from BSEScripMaster where ShortName ='" + SqlValue(EltaDorApplication.ApplicationController.SelectedPacket.ScripCode) + "'");
                            }
                        }
                    }
                    catch { }
                    // Exactly one master row loads the security under NSE or BSE; any other count
                    // resets the symbol box to the packet's ShortName and loads nothing.
                    if (count.Equals(1L))
                    {
                        // The first three characters turn NSEAU or BSEAU into NSE or BSE; a
                        // shorter exchange text throws and is logged below.
                        SecurityInformationDataSingleInstance(cboExchangeCI.Text.Substring(0, 3), strInstrType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, string.Empty, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                    }
                    else
                    {
                        txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("PacketLoad", err, strMessageString);
            }
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal
        /// </summary>
        private static string SqlValue(object value)
        {
            // Backslashes are doubled and single quotes are doubled, e.g. AB'C becomes AB''C and
            // a\b becomes a\\b; neither replacement adds the other's character, so their order
            // does not change the result. null and DBNull become an empty string.
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }
        #endregion
    }
}
