/*
 * Fills the market depth window's security fields (exchange, code, symbol, instrument type) from
 * whatever the user last selected in another window, and then loads that security through
 * SecurityInformationDataSingleInstance. SecurityUserControl_Load reads the name of the active MDI
 * child and the selections held on EltaDorApplication and its ApplicationController. It walks an
 * if/else-if chain in which only the first matching branch runs, sometimes turning a row into a
 * token with a SecuritiesDAL query. PacketLoad handles the plain selected market packet, including
 * auction packets that need a scrip master count check. OpenMDepthForDifferentScrip reloads when
 * the selected packet's UMC no longer matches the code box. Both entry points end by copying the
 * trimmed field values into the _current* fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Framework.Controllers;
using EltaDor.Utility.Logging;
namespace EltaDor.UI.Forms.Market
{
    public partial class MarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
      #region "Private methods"

        /// <summary>
        /// This function enable the security User Control form i.e. Controls on the form.
        /// </summary>
        private void SecurityUserControl_Load(bool Eventregister)
        {
            // Any exception in the steps below is logged under "SecurityUserControl_Load" and ends
            // the method. The handler wiring, the disabling of the strike and option type combos,
            // and the _current* snapshot at the end are then skipped as well.
            try
            {
                // A _fromAuctionWatch value containing "Auction" switches the exchange list to the
                // auction exchanges. For example, "NSE Auction Watch" selects NSEAU, and any other
                // auction text such as "BSE Auction Watch" selects BSEAU.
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
                    // For a non-auction window, the exchange list and preferred exchange are set
                    // before BindInstrument, which follows, so the instrument list is bound with
                    // an exchange already chosen.
                    cboExchangeCI.DataSource = ListService.GetListValue("CommContractInfoExchange");
                    cboExchangeCI.SelectedItem = PreferencesController.PreferredExchange;
                }
                BindInstrument();
                // If BindInstrument leaves the instrument combo empty, Items[0] throws and the
                // outer catch logs it, so no selection below is loaded.
                cboInstrTypeCI.SelectedItem = cboInstrTypeCI.Items[0];
                // Each += in this method sits behind Eventregister, so a call with false reloads
                // the values without attaching extra handlers.
                if (Eventregister)
                {
                    txtInstrNameCI.KeyPress +=
                        new KeyPressEventHandler(CommonUtility.UpperCaseTextBox_KeyPress);
                }
                // The source name stays empty unless this form has an MDI parent with an active
                // child and at least two MDI children exist. With an empty name, only the option
                // chain put branch and the selected packet branch can match below, because every
                // other branch tests a form name.
                string strFormName = "";
                if (this.MdiParent != null && this.ParentForm.ActiveMdiChild != null && this.MdiParent.MdiChildren.Length > 1)
                {
                    strFormName = this.ParentForm.ActiveMdiChild.Name;
                }
                // && binds tighter than ||, so the block runs when the active child is not one of
                // the three order entry forms, or when WatchController.orderFormPacket is null.
                // With OrderEntry active and an order form packet present, nothing is loaded here.
                if (!strFormName.Equals("OrderEntry") && !strFormName.Equals("DerivativeOrderEntry") && !strFormName.Equals("CommodityOrderEntry") ||
                    EltaDorApplication.WatchController.orderFormPacket == null)
                {
                    #region DP Holding Selected Packet
                    // For ClientDashboard, the dashboard's own active control must be named
                    // DPHoldingReport. If that active control is null, the Name read throws and
                    // the outer catch ends the load.
                    if (EltaDorApplication.DPHSelectedRow != null && (strFormName.Equals("DPHoldingReport") || strFormName.Equals("MultiLegOrderEntry") || strFormName.Equals("OrderEntry") || (strFormName.Equals("ClientDashboard") && this.ParentForm.ActiveMdiChild.ActiveControl.Name.Equals("DPHoldingReport"))))
                    {
                        DataRow selectedRow = EltaDorApplication.DPHSelectedRow;
                        string strToken = string.Empty;

                        // A placeholder or empty client code loads no depth; the event handler
                        // wiring and the snapshot of current values at the end still run.
                        if (Convert.ToString(selectedRow["ClientCode"]).Equals("999999999998") || string.IsNullOrEmpty(Convert.ToString(selectedRow["ClientCode"].ToString())))
                        {
                        }
                        else if (!string.IsNullOrEmpty(Convert.ToString(selectedRow["NSECode"])))
                        {
                            // NSECode is tested before BSECode, so a row carrying both codes is
                            // loaded from NSE. The token is looked up by the row's ISIN in the NSE
                            // scrip master.
                            cboExchangeCI.Text = "NSE";
                            try
                            {
                                using (SecuritiesDAL securityDAL = new SecuritiesDAL())
                                {
                                    // A failed token lookup is logged. strToken then stays
                                    // empty, and no depth is requested without a code.
                                    strToken = securityDAL.GetIndexToken("Select Token from NSEScripMaster Where ISINCode = '" + EscapeSqlLiteral(selectedRow["ISINCode"].ToString()) + "'");
                                }
                            }
                            catch (Exception ex)
                            {
                                // The error is logged and execution continues with strToken still
                                // empty, so the code box is cleared and no depth is requested.
                                ErrorLogger.HandleError("SecurityUserControl_Load", ex, strMessageString);
                            }
                            // The token is written to the code box even when it is empty,
                            // replacing whatever code was shown before.
                            txtCodeCI.Text = strToken;
                            // The instrument type is fixed to "E". ISIN, symbol, series, expiry,
                            // strike and option type come from whatever the controls hold at this
                            // point.
                            if (!string.IsNullOrEmpty(strToken))
                                SecurityInformationDataSingleInstance(cboExchangeCI.Text, "E", txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                        else if (!string.IsNullOrEmpty(Convert.ToString(selectedRow["BSECode"])))
                        {
                            // Reached only when NSECode is empty. The BSE scrip master is then
                            // searched by the same ISIN.
                            cboExchangeCI.Text = "BSE";
                            try
                            {
                                using (SecuritiesDAL securityDAL = new SecuritiesDAL())
                                {
                                    strToken = securityDAL.GetIndexToken("Select Token from BSEScripMaster Where ISINCode = '" + EscapeSqlLiteral(selectedRow["ISINCode"].ToString()) + "'");
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLogger.HandleError("SecurityUserControl_Load", ex, strMessageString);
                            }
                            txtCodeCI.Text = strToken;
                            if (!string.IsNullOrEmpty(strToken))
                                SecurityInformationDataSingleInstance(cboExchangeCI.Text, "E", txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                    }
                    #endregion

                    #region OBL packets
                    else if (EltaDorApplication.OBLSelectedRow != null && (strFormName.Equals("ObligationReportForm") || strFormName.Equals("OrderEntry")))
                    {
                        // The obligation row's Exchange value serves both as the exchange shown in
                        // the combo and as the prefix of the scrip master table name queried
                        // below.
                        string strInstrType = string.Empty;
                        DataRow selectedRow = EltaDorApplication.OBLSelectedRow;
                        strInstrType = selectedRow["Exchange"].ToString();// Exchange in which obligation packets are displayed.

                        try
                        {
                            string strCode = string.Empty;
                            string strShortName = string.Empty;
                            // An empty Exchange skips the lookup. strCode then stays empty, but
                            // the load call below still runs with an empty code.
                            if (!string.IsNullOrEmpty(selectedRow["Exchange"].ToString()))
                            {
                                //Remove Last 2 Characters EQ/BE
                                if (selectedRow["Exchange"].ToString().ToUpper().Equals("NSE"))
                                {
                                    //This substring method is used to remove the last characters like .EQ,.BE,.FU from scrip
                                    strShortName = selectedRow["Scrip"].ToString().Substring(0, selectedRow["Scrip"].ToString().Length - 2);
                                }
                                else
                                {
                                    // For any exchange other than NSE, the Scrip text is used
                                    // unchanged as ShortName. For NSE, two characters are cut off,
                                    // for example "ABCEQ" becomes "ABC".
                                    strShortName = selectedRow["Scrip"].ToString();
                                }

                                using (SecuritiesDAL securityDAL = new SecuritiesDAL())
                                {
                                    // The table name is built from the Exchange value, so "BSE"
                                    // queries BSEScripMaster. A failing query, or an NSE scrip
                                    // shorter than two characters, throws into the empty catch
                                    // below and nothing is loaded.
                                    strCode = securityDAL.GetIndexToken("Select Token from " + selectedRow["Exchange"].ToString() + "ScripMaster Where ShortName = '" + EscapeSqlLiteral(strShortName) + "'");
                                }
                            }

                            // Obligation rows are always treated as instrument type "E" here,
                            // whatever the exchange.
                            string strInstType = "E";
                            cboExchangeCI.Text = strInstrType;
                            txtCodeCI.Text = strCode;
                            // Runs even when strCode is empty, so an obligation with no matching
                            // ShortName still reaches SecurityInformationDataSingleInstance with a
                            // blank code.
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, strInstType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                        catch
                        {
                        }
                    }
                    #endregion

                    #region PutCall Ratio Packet
                    else if (EltaDorApplication.SelectedRow != null && strFormName.Equals("PutCallRatio"))
                    {
                        string strInstType = string.Empty;
                        DataRow selectedRow = EltaDorApplication.SelectedRow;

                        // Put/call ratio rows are loaded from the FONSE exchange only.
                        strInstType = "FONSE";

                        try
                        {
                            string strCode = string.Empty;
                            string strInstrument = null;
                            //You can have QUICKF packet is available in ScripMaster, But if you are selecting from PutCallRatio
                            //QUICKF packet will not be availabe
                            SecuritiesDAL securityDAL = new SecuritiesDAL();

                            try
                            {
                                // The query returns one string "Token,InstrumentName". The first
                                // try matches the row's expiry, formatted as yyyy/MM/dd, and keeps
                                // only instrument names that start with F.
                                strCode = securityDAL.GetIndexToken("Select concat(cast(Token as char),',', InstrumentName) as token  from FONSEScripMaster Where ShortName = '" + EscapeSqlLiteral(selectedRow["Symbol"].ToString()) + "' and InstrumentName like 'F%' and expirydate='" + Convert.ToDateTime(selectedRow["ExpiryDate"]).ToString("yyyy/MM/dd") + "'");
                                
                                // When no future matches that expiry, the same symbol is searched
                                // again without the expiry filter, so some F-prefixed contract of
                                // that symbol is taken instead.
                                if (string.IsNullOrEmpty(strCode))
                                {
                                    strCode = securityDAL.GetIndexToken("Select concat(cast(Token as char),',', InstrumentName) as token  from FONSEScripMaster Where ShortName = '" + EscapeSqlLiteral(selectedRow["Symbol"].ToString()) + "' and InstrumentName like 'F%'");
                                }
                            }
                            finally
                            {
                                // The DAL is disposed whether or not either query throws. An
                                // exception still leaves through the empty catch below, so nothing
                                // is loaded.
                                if (securityDAL != null)
                                    securityDAL.Dispose();
                            }
                            if (!string.IsNullOrEmpty(strCode))
                            {
                                // For example, "12345,FUTIDX" yields the instrument name FUTIDX
                                // and the code 12345.
                                strInstrument = strCode.Split(',')[1];
                                strCode = strCode.Split(',')[0];
                            }
                            // When neither query finds anything, strCode stays empty and the
                            // instrument type falls back to "F".
                            if (string.IsNullOrEmpty(strInstrument))
                            {
                                strInstrument = "F";
                            }


                            cboExchangeCI.Text = strInstType;
                            txtCodeCI.Text = strCode;
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, strInstrument, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                        catch
                        {
                        }
                    }
                    #endregion
                    #region Client Dashboard Packet
                    else if (strFormName.Equals("ClientDashboard") || strFormName.Equals("OrderHistoryDetailsForm") || strFormName.Equals("OrdersBookForm") || strFormName.Equals("TradesForm"))
                    {
                        // This branch is chosen by form name alone. When SelectedRow is null
                        // nothing is loaded, and the later branches such as the selected packet
                        // are not tried.
                        if (EltaDorApplication.SelectedRow != null)
                        {
                            string strInstType = null;
                            DataRow selectedRow = EltaDorApplication.SelectedRow;

                            // Derivative exchange names are mapped to their cash market names, for
                            // example FONSE to NSE, FOBSE to BSE and MCXSXFO to MCXSXEQ. Any other
                            // exchange is passed through unchanged.
                            if (selectedRow["Exchange"].ToString().Equals("FONSE"))
                            {
                                strInstType = "NSE";
                            }
                            else if (selectedRow["Exchange"].ToString().Equals("FOBSE"))
                            {
                                strInstType = "BSE";
                            }
                            else if (selectedRow["Exchange"].ToString().Equals("MCXSXFO"))
                            {
                                strInstType = "MCXSXEQ";
                            }
                            else 
                            {
                                strInstType = selectedRow["Exchange"].ToString();
                            }

                            try
                            {
                                string strCode = null;
                                // Grids that have a Code column give the code from it. Otherwise
                                // the UMC column is read, and if that column is also absent the
                                // indexer throws into the empty catch.
                                if (selectedRow.Table.Columns.Contains("Code"))
                                {
                                    strCode = selectedRow["Code"].ToString();
                                }
                                else
                                {
                                    strCode = selectedRow["UMC"].ToString();
                                }

                                string strInstrType = null;

                                cboExchangeCI.Text = strInstType;
                                txtCodeCI.Text = strCode;
                                // The row's InstrumentType text goes through SetInstrumentType
                                // before it is passed on as the instrument type argument.
                                strInstrType = SetInstrumentType(selectedRow["InstrumentType"].ToString());
                                SecurityInformationDataSingleInstance(cboExchangeCI.Text, strInstrType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                            }
                            catch
                            {
                            }
                        }
                    }
                    #endregion
                        #region NetPositionIntegrated Packet
                    else if (strFormName.Equals("NetPositionIntegratedForm"))
                    {
                        // As with the dashboard branch, a matching form name with no
                        // SelectedPacketQuickMdepth ends the chain without loading anything.
                        if (EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth != null)
                         {
                             string instrumentType = string.Empty;
                             instrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.InstrumentType);

                             // Only these instrument types are loaded. A packet whose source is
                             // OFSNSE is also accepted whatever its type.
                             if (instrumentType == "I" || instrumentType == "F" || instrumentType == "O" || instrumentType == "E" || instrumentType == "S" || instrumentType == "ST" || instrumentType == "C" || Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.SourceName).Equals("OFSNSE"))
                             {
                                 string strInstrType = null;

                                 // The packet supplies the exchange (SourceName), the code (Umc)
                                 // and the symbol (ShortName). The instrument type is passed as
                                 // the packet holds it.
                                 cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.SourceName);
                                 txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.Umc);
                                 strInstrType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.InstrumentType);
                                 txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.ShortName);
                                 SecurityInformationDataSingleInstance(cboExchangeCI.Text, strInstrType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                             }
                         }
                     }
                        #endregion

                    #region AlertLog ID Selected Packet
                    else if (EltaDorApplication.AlertLogSelectedRow != null && strFormName.Equals("AlertLog"))
                    {
                        string strInstrType = string.Empty;
                        DataRow selectedRow = EltaDorApplication.AlertLogSelectedRow;
                        // The Exchange column fills the exchange combo. The instrument type itself
                        // is worked out below from markers in the scrip text.
                        strInstrType = selectedRow["Exchange"].ToString();

                        try
                        {
                            string strCode = string.Empty;
                            string strShortName = string.Empty;
                            if (!string.IsNullOrEmpty(selectedRow["Exchange"].ToString()))
                            {
                                //Remove Last 2 Characters EQ/BE
                                if (selectedRow["Exchange"].ToString().ToUpper().Equals("NSE"))
                                {
                                    //This substring method is used to remove the last characters like .EQ,.BE,.FU from scrip
                                    strShortName = selectedRow["Scrip"].ToString().Substring(0, selectedRow["Scrip"].ToString().Length - 2);

                                }
                                else
                                {
                                    strShortName = selectedRow["Scrip"].ToString();
                                }
                                // Alert rows carry their own code, so no scrip master lookup is
                                // made. When Exchange is empty, both code and short name stay
                                // empty.
                                strCode = selectedRow["Code"].ToString();
                            }
                            // The type defaults to equity "E". A short name containing "~O:" is
                            // treated as an option and one containing "~F:" as a future.
                            string strInstType = "E";
                            if (strShortName.Contains("~O:"))
                            {
                                strInstType = "O";
                                
                            }
                            else if (strShortName.Contains("~F:"))
                            {
                                strInstType = "F";
                                
                            }
                            
                            cboExchangeCI.Text = strInstrType;
                            txtCodeCI.Text = strCode;
                            if (string.IsNullOrEmpty(strCode))
                            {
                                if (strShortName.Contains("~O:"))
                                {
                                    cboInstrTypeCI.Text = "OPTIONS";
                                }
                                else if (strShortName.Contains("~F:"))
                                {
                                    cboInstrTypeCI.Text = "FUTURES";
                                }
                                    // With no code, only the instrument type combo is set, and no
                                    // depth is loaded.
                                    
                            }
                            else
                            {
                                SecurityInformationDataSingleInstance(cboExchangeCI.Text, strInstType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                            }
                        }
                        catch
                        {
                        }
                    }
                    #endregion
                    else if (_isoptionchainputMDepth && EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain != null)
                    {
                        // Chosen when this window was opened for a put from the option chain. It
                        // comes before the general selected packet branch, so the put packet takes
                        // precedence over SelectedPacket.
                        string instrumentType = string.Empty;
                        instrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.InstrumentType);
                        // The same accepted instrument types as PacketLoad apply. The auction
                        // check below runs whether or not this filter passed.
                        if (instrumentType == "I" || instrumentType == "F" || instrumentType == "O" || instrumentType == "E" || instrumentType == "S" || instrumentType == "ST" || instrumentType == "C" || EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.SourceName.Equals("OFSNSE"))
                        {
                            string strInstrType = null;

                            cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.SourceName);
                            txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.Umc);
                            strInstrType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.InstrumentType);
                            txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.ShortName);
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, strInstrType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                        // A null PacketType throws here, and the outer catch then ends the load.
                        if (EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.PacketType.Equals("AU"))
                        {
                            // The exchange combo is switched to the auction list only when its
                            // text is not already NSEAU or BSEAU.
                            if (!cboExchangeCI.Text.Equals("NSEAU") && !cboExchangeCI.Text.Equals("BSEAU"))
                            {
                                cboExchangeCI.DataSource = ListService.GetListValue("AuctionExchange");

                                if (_fromAuctionWatch.Contains("NSE Auction"))
                                {
                                    cboExchangeCI.SelectedItem = "NSEAU";
                                    // _fromAuctionWatch is set to the full watch name, so a later
                                    // Contains("Auction") check in SecurityUserControl_Load
                                    // matches it again.
                                    _fromAuctionWatch="NSE Auction Watch";
                                }
                                else
                                {
                                    cboExchangeCI.SelectedItem = "BSEAU";
                                    _fromAuctionWatch = "BSE Auction Watch";
                                }
                                // The window title is replaced with the auction market title.
                                _formName = "Market Picture ( Best Five for Auction Market) - ";

                                this.Text = _formName ;
                            }

                            string strInstType = "E";
                            // After the list switch, the exchange text is overwritten with the
                            // packet's SourceName, which the count and the load below rely on.
                            cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.SourceName);
                            txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.Umc);
                            strInstType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.InstrumentType);
                            // A packet with no instrument type is loaded as equity "E".
                            if (string.IsNullOrEmpty(strInstType))
                            {
                                strInstType = "E";
                            }
                            txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.ShortName);
                            // data starts at 1, so exchanges other than NSEAU/BSEAU, and a count
                            // query that throws, still let the load go ahead.
                            long data = 1;
                            try
                            {
                                SecuritiesDAL securityDAL = new SecuritiesDAL();
                                
                                   try
                                    {

                                        if (cboExchangeCI.Text.Equals("NSEAU"))
                                        {
                                            // NSE auction packets are counted by the Scrip column
                                            // and BSE auction packets by ShortName, both using the
                                            // packet's ScripCode.
                                            data = securityDAL.GetCount("select Count(*) from NSEScripMaster where Scrip ='" + EscapeSqlLiteral(Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.ScripCode)) + "'");
                                        }
                                        else if (cboExchangeCI.Text.Equals("BSEAU"))
                                        {
                                            data = securityDAL.GetCount("select Count(*) from BSEScripMaster where ShortName ='" + EscapeSqlLiteral(Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.ScripCode)) + "'");
                                        }
                                }
                                   finally
                                   {
                                       if (securityDAL != null)
                                           securityDAL.Dispose();
                                   }
                            }
                            catch
                            {
                            }
                            // The load runs only on exactly one match. A count of 0, or of 2 or
                            // more, leaves the fields filled but loads no depth.
                            if (data.Equals(1L))
                            {
                                // The first three characters turn the auction exchange into its
                                // base exchange, for example NSEAU becomes NSE. Exchange text
                                // shorter than three characters throws into the outer catch.
                                SecurityInformationDataSingleInstance(cboExchangeCI.Text.Substring(0,3), strInstType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                            }
                        }

                    }

                        #region Market Packet
                    else if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                    {
                        // When the window was opened from a dashboard, the packet is loaded only
                        // if its source belongs to the parent workspace. A commodity workspace
                        // takes MCX, NCDEX, COMNSE and COMBSE, and a derivative workspace takes
                        // NSE, BSE, CDNSE, CDBSE and MCXSX.
                        if (_IsThisOpenFromDashBoard)
                        {
                            if (this.ParentForm != null && this.ParentForm.Name.Equals("CommdityOrderWorkSpace"))
                            {
                                if (EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("MCX") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("NCDEX") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("COMNSE") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("COMBSE"))
                                {
                                    // Any other parent form, or a source outside these lists,
                                    // loads nothing.
                                    PacketLoad();
                                }
                            }
                            else if (this.ParentForm != null && this.ParentForm.Name.Equals("DerivativeOrderWorkSpace") && (EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("NSE") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("BSE") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("CDNSE") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("CDBSE") || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("MCXSX"))) 
                            {
                                PacketLoad();
                            }
                        }
                        else
                        {
                            // When the window was not opened from a dashboard, the selected packet
                            // is loaded without any source check.
                            PacketLoad();
                        }
                        
                        }
                    #endregion
                }
              

               
                // On a call with Eventregister true, these handlers are attached after the fields
                // above are filled, so those assignments do not reach them.
                if (Eventregister)
                {
                    cboExchangeCI.SelectedIndexChanged += cboExchangeCI_SelectionChanged;
                    cboInstrTypeCI.SelectedIndexChanged += cboInstrTypeCI_SelectionChanged;
                    cboExpiryDateCI.SelectedIndexChanged += cboExpiryDateCI_SelectionChanged;
                    cboStrikePriceCI.SelectedIndexChanged += cboStrikePriceCI_SelectionChanged;
                    cboOptTypeCI.SelectedIndexChanged += cboOptTypeCI_SelectionChanged;
                    txtCodeCI.Leave += txtCodeCI_Leave;
                    txtISINNo.Leave += txtISINNo_Leave;
                    txtSymbolCI.Leave += txtSymbolCI_Leave;
                    txtInstrNameCI.Leave += txtInstrNameCI_Leave;
                    cboStrikePriceCI.Leave += cboStrikePriceCI_Leave;
                    txtISINNo.TextChanged += txtISINNo_TextChanged;
                    txtSymbolCI.TextChanged += txtSymbolCI_TextChanged;
                    txtCodeCI.TextChanged += txtCodeCI_TextChanged;
                    txtInstrNameCI.TextChanged += txtInstrNameCI_TextChanged;
                    txtSeriesSI.TextChanged += txtSeriesSI_TextChanged;
                    txtSeriesSI.Leave += txtSeriesSI_Leave;
                }
                // The strike price and option type combos are disabled before
                // EnableDisableOnInstrumentTypeChange runs.
                cboOptTypeCI.Enabled = false;
                cboStrikePriceCI.Enabled = false;
                EnableDisableOnInstrumentTypeChange();
                // The trimmed values the load ended with are kept in the _current* fields.
                // OpenMDepthForDifferentScrip refreshes the same fields after a reload.
                _currentCode = txtCodeCI.Text.Trim();
                _currentISINNo = txtISINNo.Text.Trim();
                _currentSymbol = txtSymbolCI.Text.Trim();
                _currentInstrumentName = txtInstrNameCI.Text.Trim();
                _CurrentSeries = txtSeriesSI.Text.Trim();
                _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();

                

            }
            catch (Exception ex)
            {
                // Logged with the form's message string, and the window stays open with whatever
                // was filled before the error.
                ErrorLogger.HandleError("SecurityUserControl_Load", ex, strMessageString);
            }
        }
        /// <summary>
        /// Loads the depth for ApplicationController.SelectedPacket. Auction packets get an extra
        /// scrip master count check before loading. An error that ends the load is logged here.
        /// </summary>
        private void PacketLoad()
            {
                try
                {
                    string instrumentType = string.Empty;
                    // The accepted instrument types are I, F, O, E, S, ST and C. A packet whose
                    // source is OFSNSE is accepted whatever its type.
                    instrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                    if (instrumentType == "I" || instrumentType == "F" || instrumentType == "O" || instrumentType == "E" || instrumentType == "S" || instrumentType == "ST" || instrumentType == "C" || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("OFSNSE"))
                    {
                        string strInstrType = null;

                        cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                        txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                        // CurrentMDepth_UMC keeps the code of the loaded packet.
                        // OpenMDepthForDifferentScrip sets it in the same way.
                        CurrentMDepth_UMC = txtCodeCI.Text;
                        strInstrType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                        txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                        SecurityInformationDataSingleInstance(cboExchangeCI.Text, strInstrType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                    }
                    // An auction packet runs this second block after the filtered load above, so
                    // an accepted auction packet can be passed to
                    // SecurityInformationDataSingleInstance twice.
                    if (EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU"))
                    {
                        if (!cboExchangeCI.Text.Equals("NSEAU") && !cboExchangeCI.Text.Equals("BSEAU")) //two format of exchange possible
                        {
                            cboExchangeCI.DataSource = ListService.GetListValue("AuctionExchange");
                          
                            if (_fromAuctionWatch.Contains("NSE Auction"))
                            {
                                cboExchangeCI.SelectedItem = "NSEAU";
                                // The shortened watch name keeps "NSE Auction" or "BSE Auction" in
                                // it, so later Contains checks still pick the same exchange.
                                _fromAuctionWatch = "NSE Auction Watch";
                            }
                            else
                            {
                                cboExchangeCI.SelectedItem = "BSEAU";
                                _fromAuctionWatch= "BSE Auction Watch";
                            }
                            _formName = "Market Picture ( Best Five for Auction Market) - ";

                            this.Text = _formName;
                       
                        }

                        string strInstType = "E";
                        // The exchange text is reset to the packet's SourceName after the list
                        // switch. The count query and Substring(0, 3) below depend on it.
                        cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                        txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                        strInstType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                        // An empty instrument type falls back to equity "E".
                        if (string.IsNullOrEmpty(strInstType))
                        {
                            strInstType = "E";
                        }
                        // MapKey is split on '!' and its second part is used as the symbol. A
                        // MapKey without '!' throws, and the outer catch then logs it and ends
                        // PacketLoad.
                        txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.MapKey).Split('!')[1];  //It Has MapKey not ShortName
                        // For NSE auction symbols not ending in EQ, the last two characters are a
                        // series. For example, "ABCBE" with no packet Series gives the series "BE"
                        // and the symbol "ABC". A packet Series, when present, is used instead,
                        // but the symbol is still cut by two characters.
                        if ((cboExchangeCI.Text.Equals("NSEAU")) && !txtSymbolCI.Text.EndsWith("EQ"))
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series)))
                            {
                                txtSeriesSI.Text = txtSymbolCI.Text.Substring(txtSymbolCI.Text.Length - 2);
                            }
                            else
                            {
                                txtSeriesSI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series);
                            }
                            txtSymbolCI.Text = txtSymbolCI.Text.Substring(0, txtSymbolCI.Text.Length - 2); //Symbol
                        }
                        // As in the option chain branch, data stays 1 when the exchange is not an
                        // auction exchange or the count query throws, and the load then goes
                        // ahead.
                        long data = 1;
                        try
                        {
                            SecuritiesDAL securityDAL = new SecuritiesDAL();
                            try
                            {
                                if (cboExchangeCI.Text.Equals("NSEAU"))
                                {
                                    data = securityDAL.GetCount("select Count(*) from NSEScripMaster where Scrip ='" + EscapeSqlLiteral(Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ScripCode)) + "'");
                                }
                                else if (cboExchangeCI.Text.Equals("BSEAU"))
                                {
                                    data = securityDAL.GetCount("select Count(*) from BSEScripMaster where ShortName ='" + EscapeSqlLiteral(Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ScripCode)) + "'");
                                }
                            }
                            finally
                            {
                                if (securityDAL != null)
                                    securityDAL.Dispose();
                            }
                        }
                        catch
                        {
                        }
                        // Exactly one matching scrip loads the depth under the three-letter base
                        // exchange, for example NSEAU becomes NSE.
                        if (data.Equals(1L))
                        {
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text.Substring(0, 3), strInstType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                        else
                        {
                            // With no single match, nothing is loaded, and the symbol box shows
                            // the packet's ShortName in place of the MapKey-derived symbol.
                            txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged under "PacketLoad". The caller, SecurityUserControl_Load, then goes
                    // on with its handler wiring and snapshot.
                    ErrorLogger.HandleError("PacketLoad", ex, strMessageString);
                }
            }

        /// <summary>
        /// This function is created to open a mdepth for different scrip which is changed in option chain
        /// </summary>
        public void OpenMDepthForDifferentScrip()
        {
            try
            {
                // The code now in the box is compared at the end with the UMC of the current
                // selection to decide whether a reload is needed.
                string strCode = txtCodeCI.Text.Trim();
                string strPacketUMC = "";
                string strInstrType = string.Empty;
                string activeFormName = "";
                // Unlike SecurityUserControl_Load, this needs no count of MDI children. Any active
                // child name is used.
                if (this.ParentForm != null && this.ParentForm.ActiveMdiChild != null)
                {
                    activeFormName = this.ParentForm.ActiveMdiChild.Name;

                }
                // The same gate as SecurityUserControl_Load applies. When it is closed,
                // strPacketUMC stays empty, so any non-empty code in the box differs from it and
                // triggers the reload below.
                if (!activeFormName.Equals("OrderEntry") && !activeFormName.Equals("DerivativeOrderEntry") && !activeFormName.Equals("CommodityOrderEntry") ||
                    EltaDorApplication.WatchController.orderFormPacket == null)
                {
                    #region Client Dashboard Packet
                    // NetPositionIntegratedForm is grouped with the dashboard forms here, so its
                    // UMC comes from SelectedRow, not from a packet. strInstrType stays empty on
                    // this path.
                    if (activeFormName.Equals("ClientDashboard") || activeFormName.Equals("OrderHistoryDetailsForm") || activeFormName.Equals("OrdersBookForm") || activeFormName.Equals("TradesForm") || activeFormName.Equals("NetPositionIntegratedForm"))
                    {
                        if (EltaDorApplication.SelectedRow != null)
                        {
                            DataRow selectedRow = EltaDorApplication.SelectedRow;
                            try
                            {
                                if (selectedRow.Table.Columns.Contains("Code"))
                                {
                                    strPacketUMC = selectedRow["Code"].ToString();
                                }
                                else
                                {
                                    strPacketUMC = selectedRow["UMC"].ToString();
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    #endregion

                    #region Market Packet
                    else if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                    {
                        // Only the listed instrument types give a UMC. There is no OFSNSE
                        // exception here, unlike PacketLoad.
                        strInstrType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                        if (strInstrType == "I" || strInstrType == "F" || strInstrType == "O" || strInstrType == "E" || strInstrType == "S" || strInstrType == "ST" || strInstrType == "C" )

                        {
                            strPacketUMC = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                            // CurrentMDepth_UMC is updated even when the code box already matches
                            // and no reload follows.
                            CurrentMDepth_UMC = strPacketUMC;

                        }
                    }
                    #endregion
                   
                }

            
                // For example, a box code of "111" against a packet UMC of "222" reloads the
                // packet, while equal codes leave the window unchanged.
                if (!strCode.Equals(strPacketUMC))
                {
                    string strShortname = string.Empty;
                    string strSeriesString = null;
                    string strExchange = string.Empty;

                    // The reload always reads SelectedPacket, even when the UMC came from a
                    // dashboard row. If SelectedPacket is null, this throws and is logged by the
                    // catch below.
                    strShortname = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                    strSeriesString = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series);
                    strExchange = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                    // The lookup goes by exchange, type, short name and series, with code and ISIN
                    // passed as null and the last argument false, unlike the load calls in
                    // SecurityUserControl_Load.
                    SecurityInformationDataSingleInstance(strExchange, strInstrType, null, null, strShortname, null, strSeriesString, null, null, null, false);
                    // The _current* snapshot is refreshed from the reloaded controls, matching the
                    // one taken at the end of SecurityUserControl_Load.
                    _currentCode = txtCodeCI.Text.Trim();
                    _currentISINNo = txtISINNo.Text.Trim();
                    _currentSymbol = txtSymbolCI.Text.Trim();
                    _currentInstrumentName = txtInstrNameCI.Text.Trim();
                    _CurrentSeries = txtSeriesSI.Text.Trim();
                    _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();

                }
            }
            catch (Exception ex)
            {
                // Errors here are logged under the name "SecurityUserControl_Load", not this
                // method's own name.
                ErrorLogger.HandleError("SecurityUserControl_Load", ex, strMessageString);
            }
        }
       #endregion
    }
}
