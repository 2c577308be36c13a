/*
 * Fills the security fields of the advanced market picture (exchange, code, symbol, series,
 * instrument type) from whatever is selected elsewhere in the application, then asks
 * SecurityInformationDataSingleInstance to load the matching contract. SecurityUserControl_Load
 * reads the name of the active MDI child to pick the source: a grid row held on
 * EltaDorApplication, the application's selected packet, or the quick market depth packet.
 * OpenMDepthForDifferentScrip and MDepthForDifferentScrip compare the displayed code with that
 * same source to decide whether a reload is needed. The Leave handlers re-query only when the text
 * differs from the cached _current* values, and every path refreshes those caches. RemoveHandler
 * undoes the subscriptions that a load with Eventregister true adds.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using System.Speech.Synthesis;

using EltaDor.Framework;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;
using EltaDor.Framework.Controllers;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using FTUtility = EltaDor.UI.Utility.CommonUtility;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Chart;
#endregion
using enumControlName = EltaDor.UI.Forms.Market.MarketPicture.enumControlName;

namespace EltaDor.UI.Forms.Market
{
    #region AdvanceMarketPicture

    /// <summary>
    /// Summary description for MarketPicture.
    /// </summary>
    public partial class AdvanceMarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        #region Count Instances...
        #endregion

        #region Form Custom Methods...

        /// <summary>
        /// Loads the exchange list and instruments, then fills the fields from the selection in the
        /// active form and ends by caching what is shown. With Eventregister true it also
        /// subscribes every field handler, and each such call adds another subscription.
        /// OpenMDepthForDifferentScrip therefore passes false. RemoveHandler is the matching undo.
        /// </summary>
        private void SecurityUserControl_Load(bool Eventregister)
        {
            try
            {
                // The auction exchange list is used whenever _fromAuctionWatch contains "Auction".
                // "NSE Auction" anywhere in it selects NSEAU, and any other auction text selects
                // BSEAU. For example, "BSE Auction Watch" gives BSEAU.
                if (_fromAuctionWatch.Contains("Auction"))
                {
                    cboExchangeCI.DataSource = ListService.GetListValue(ListType.AuctionExchange.ToString());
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
                    // Outside auction mode, the contract-info exchange list is loaded and the
                    // user's preferred exchange is preselected.
                    cboExchangeCI.DataSource = ListService.GetListValue(ListType.CommContractInfoExchange.ToString());
                    cboExchangeCI.SelectedItem = PreferencesController.PreferredExchange;
                }

                // BindInstrument must fill cboInstrTypeCI first. Items[0] throws on an empty list,
                // and the outer catch then logs the error and skips the rest of the load.
                BindInstrument();

                cboInstrTypeCI.SelectedItem = cboInstrTypeCI.Items[0];

                if (Eventregister)
                {
                    txtInstrNameCI.KeyPress += new KeyPressEventHandler(FTUtility.UpperCaseTextBox_KeyPress);
                }

                // The name stays empty unless this form has an MDI parent with an active child and
                // at least one other child. An empty name matches none of the named branches
                // below, so it falls through to the SelectedPacket branch at the end.
                string strActiveFormName = string.Empty;
                if (MdiParent != null && ParentForm.ActiveMdiChild != null && MdiParent.MdiChildren.Length > 1)
                {
                    strActiveFormName = ParentForm.ActiveMdiChild.Name;
                }

                // When an order entry form is active and the watch controller holds an order form
                // packet, no field is filled from any source. The fields keep only what the
                // binding above set.
                if ((strActiveFormName.Equals("OrderEntry") ||
                    strActiveFormName.Equals("DerivativeOrderEntry") ||
                    strActiveFormName.Equals("CommodityOrderEntry"))
                    && EltaDorApplication.WatchController.orderFormPacket != null)
                {
                }
                else
                {
                    // This branch reads the obligation row. OrderEntry reaches it only when there
                    // is no order form packet, because the case with a packet was taken above.
                    if (EltaDorApplication.OBLSelectedRow != null &&
                        (strActiveFormName.Equals("ObligationReportForm") ||
                        strActiveFormName.Equals("OrderEntry")))
                    {
                        string exchange = string.Empty;

                        DataRow rowSelected = EltaDorApplication.OBLSelectedRow;
                        exchange = rowSelected["Exchange"].ToString();

                        #region Get Code

                        try
                        {
                            string code = string.Empty;
                            string companyname = string.Empty;
                            // The token lookup runs only when the row has an exchange. Otherwise
                            // code stays empty, and the load call below still runs with an empty
                            // code.
                            if (!string.IsNullOrEmpty(rowSelected["Exchange"].ToString()))
                            {
                                if (rowSelected["Exchange"].ToString().ToUpper().Equals("NSE"))
                                {
                                    // For NSE rows the last two characters of Scrip are dropped
                                    // before the lookup, so a six-character Scrip is matched on
                                    // its first four. A Scrip shorter than two characters makes
                                    // Substring throw, and the empty catch below abandons this
                                    // branch.
                                    companyname = rowSelected["Scrip"].ToString().Substring(0, rowSelected["Scrip"].ToString().Length - 2);
                                }
                                else
                                {
                                    companyname = rowSelected["Scrip"].ToString();
                                }

                                using (DAL.SecuritiesDAL securityData = new EltaDor.DAL.SecuritiesDAL())
                                {
                                    // The table name is the row's exchange followed by
                                    // "ScripMaster", e.g. "NSE" gives NSEScripMaster. The company
                                    // name is matched against ShortName with its quotes doubled.
                                    string strQuery = "Select Token from " + rowSelected["Exchange"].ToString() + "ScripMaster Where ShortName = '" + EscapeSqlLiteral(companyname) + "'";
                                    code = securityData.GetIndexToken(strQuery);
                                }
                            }

                            #endregion

                            // Rows from this source are always loaded with instrument type "E".
                            string instrument = "E";
                            cboExchangeCI.Text = exchange;
                            txtCodeCI.Text = code;

                            // Every argument after the code is read from the controls as they
                            // currently stand, so values left from an earlier selection are passed
                            // through unchanged.
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, instrument, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }
                        catch
                        {
                        }
                    }
                    // code is used when put call ratio form is in top of form
                    else if (EltaDorApplication.SelectedRow != null && strActiveFormName.Equals("PutCallRatio"))
                    {
                        string exchange = string.Empty;

                        DataRow rowSelected = EltaDorApplication.SelectedRow;
                        // The put-call ratio source always loads from FONSE, whatever exchange the
                        // row carries.
                        exchange = "FONSE";

                        #region Get Code

                        try
                        {
                            string code = string.Empty;
                            string instrumenttype = null;
                            using (DAL.SecuritiesDAL securityData = new EltaDor.DAL.SecuritiesDAL())
                            {
                                // Each query returns one string, the token and InstrumentName
                                // joined by a comma. The first query also matches the row's expiry
                                // date formatted as yyyy/MM/dd. If it finds nothing, the second
                                // query drops the expiry condition and keeps only the symbol and
                                // an InstrumentName starting with F.
                                string strQuery = "Select concat(cast(Token as char),',', InstrumentName) as token "
                                                  + " from FONSEScripMaster Where ShortName = '" + EscapeSqlLiteral(rowSelected["Symbol"].ToString())
                                                  + "' and InstrumentName like 'F%' and expirydate='" + Convert.ToDateTime(rowSelected["ExpiryDate"]).ToString("yyyy/MM/dd") + "'";

                                code = securityData.GetIndexToken(strQuery);

                                if (string.IsNullOrEmpty(code))
                                {
                                    strQuery = "Select concat(cast(Token as char),',', InstrumentName) as token  from FONSEScripMaster Where ShortName = '"
                                               + EscapeSqlLiteral(rowSelected["Symbol"].ToString()) + "' and InstrumentName like 'F%'";
                                    code = securityData.GetIndexToken(strQuery);
                                }
                            }

                            // Splitting on the comma separates the two parts. For example,
                            // "101,FABC" gives instrumenttype "FABC" and code "101".
                            if (!string.IsNullOrEmpty(code))
                            {
                                instrumenttype = code.Split(',')[1];
                                code = code.Split(',')[0];
                            }

                            // When neither query finds a row, the code stays empty and the
                            // instrument type falls back to "F".
                            if (string.IsNullOrEmpty(instrumenttype))
                            {
                                instrumenttype = "F";
                            }

                            cboExchangeCI.Text = exchange;
                            txtCodeCI.Text = code;

                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, instrumenttype, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                        }

                        #endregion
                        catch
                        {
                        }
                    }
                    else if (strActiveFormName.Equals("ClientDashboard") ||
                        strActiveFormName.Equals("OrderHistoryDetailsForm") ||
                        strActiveFormName.Equals("OrdersBookForm") ||
                        strActiveFormName.Equals("TradesForm"))
                    {
                        if (EltaDorApplication.SelectedRow != null)
                        {
                            string exchange = null;

                            DataRow rowSelected = EltaDorApplication.SelectedRow;
                            // Three exchange names from the row are mapped before loading: FONSE
                            // to NSE, FOBSE to BSE and MCXSXFO to MCXSXEQ. Any other exchange is
                            // used as it stands.
                            if (rowSelected["Exchange"].ToString().Equals("FONSE"))
                            {
                                exchange = "NSE";
                            }
                            else if (rowSelected["Exchange"].ToString().Equals("FOBSE"))
                            {
                                exchange = "BSE";
                            }
                            else if (rowSelected["Exchange"].ToString().Equals("MCXSXFO"))
                            {
                                exchange = "MCXSXEQ";
                            }
                            else
                            {
                                exchange = rowSelected["Exchange"].ToString();
                            }

                            #region Get Code

                            try
                            {
                                string code = null;
                                // The code comes from a Code column when the table has one,
                                // otherwise from UMC. A table with neither column throws, and the
                                // empty catch leaves the fields as they are.
                                if (rowSelected.Table.Columns.Contains("Code"))
                                {
                                    code = rowSelected["Code"].ToString();
                                }
                                else
                                {
                                    code = rowSelected["UMC"].ToString();
                                }

                                string instrument = null;
                                cboExchangeCI.Text = exchange;
                                txtCodeCI.Text = code;

                                // The row's InstrumentType text passes through SetInstrumentType
                                // before it is given to the load call.
                                instrument = SetInstrumentType(rowSelected["InstrumentType"].ToString());

                                SecurityInformationDataSingleInstance(cboExchangeCI.Text, instrument, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                            }

                            #endregion
                            catch
                            {
                            }
                        }
                    }
                    else if (strActiveFormName.Equals("NetPositionIntegratedForm"))
                    {
                        // This branch reads SelectedPacketQuickMdepth instead of SelectedPacket.
                        // The two comparison methods below instead treat this form name as a
                        // SelectedRow source.
                        if (EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth != null)
                        {
                            string instrumentType = string.Empty;

                            instrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.InstrumentType);

                            // Both the type and the SourceName are read from
                            // SelectedPacketQuickMdepth.
                            if (instrumentType == "I" || instrumentType == "F" || instrumentType == "O" || instrumentType == "E" || instrumentType == "S" || instrumentType == "ST" || instrumentType == "C" || Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.SourceName).Equals("OFSNSE"))
                            {
                                // Exchange, code and symbol are written into the controls first,
                                // because the load call takes its arguments back from those same
                                // controls.
                                string instrument = null;
                                cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.SourceName);
                                txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.Umc);
                                txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.ShortName);

                                instrument = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.InstrumentType);

                                SecurityInformationDataSingleInstance(cboExchangeCI.Text, instrument, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                            }

                        }
                    }
                    #region AlertLog Binding Code

                    else if (EltaDorApplication.AlertLogSelectedRow != null && strActiveFormName.Equals("AlertLog"))
                    {
                        // Alert log rows supply their code directly from the Code column, so no
                        // scrip master lookup runs here.
                        string exchange = string.Empty;

                        DataRow rowSelected = EltaDorApplication.AlertLogSelectedRow;
                        exchange = rowSelected["Exchange"].ToString();

                        #region Get Code

                        try
                        {
                            string code = string.Empty;
                            string companyname = string.Empty;
                            if (!string.IsNullOrEmpty(rowSelected["Exchange"].ToString()))
                            {
                                if (rowSelected["Exchange"].ToString().ToUpper().Equals("NSE"))
                                {
                                    // The same NSE rule as the obligation branch applies: the last
                                    // two characters of Scrip are cut off, and a Scrip shorter
                                    // than two characters throws into the empty catch.
                                    companyname = rowSelected["Scrip"].ToString().Substring(0, rowSelected["Scrip"].ToString().Length - 2);
                                }
                                else
                                {
                                    companyname = rowSelected["Scrip"].ToString();
                                }
                                code = rowSelected["Code"].ToString();
                            }

                            // The type starts as "E" and is switched only by a "~O:" or "~F:"
                            // marker inside the company name. "~O:" is tested first, so a name
                            // containing both markers becomes "O".
                            string instrumentType = "E";

                            if (companyname.Contains("~O:"))
                            {
                                instrumentType = "O";
                            }
                            else if (companyname.Contains("~F:"))
                            {
                                instrumentType = "F";
                            }

                            #endregion

                            cboExchangeCI.Text = exchange;
                            txtCodeCI.Text = code;

                            // With no code, only the instrument type combo is set from the
                            // "~O:"/"~F:" marker and no lookup runs.
                            if (string.IsNullOrEmpty(code))
                            {
                                if (companyname.Contains("~O:"))
                                {
                                    cboInstrTypeCI.Text = "OPTIONS";
                                }
                                else if (companyname.Contains("~F:"))
                                {
                                    cboInstrTypeCI.Text = "FUTURES";
                                }
                            }
                            else
                            {
                                SecurityInformationDataSingleInstance(cboExchangeCI.Text, instrumentType, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                            }
                        }
                        catch
                        {
                        }
                    }
                    #endregion
                    else
                    {
                        // This is the default source. It is also used when the active form name is
                        // empty or matches no branch above.
                        if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                        {
                            string instrumentType = string.Empty;

                            instrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);

                            // Only the listed InstrumentType codes or a SourceName of "OFSNSE"
                            // trigger a load. SourceName.Equals is called on the value itself, so
                            // a null SourceName reaches this test only if the type is not listed,
                            // and it then throws into the outer catch, which logs it.
                            if (instrumentType == "I" || instrumentType == "F" || instrumentType == "O" || instrumentType == "E" || instrumentType == "S" || instrumentType == "ST" || instrumentType == "C" || EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("OFSNSE"))
                            {
                                string instrument = null;
                                cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                                txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                                txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);

                                instrument = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);

                                SecurityInformationDataSingleInstance(cboExchangeCI.Text, instrument, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                            }

                            // The "AU" handling runs after the general fill above, so it
                            // overwrites exchange, code and symbol for auction packets. A null
                            // PacketType throws here, and the outer catch logs it.
                            if (EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU"))
                            {
                                // If the exchange combo does not already show an auction exchange,
                                // the combo is rebound to the auction list. _fromAuctionWatch is
                                // rewritten so that later reloads take the auction path at the top
                                // of this method, and the form title is changed as well.
                                if (!(cboExchangeCI.Text.Equals("NSEAU") || cboExchangeCI.Text.Equals("BSEAU")))
                                {
                                    cboExchangeCI.DataSource = ListService.GetListValue(ListType.AuctionExchange.ToString());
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

                                string instrument = null;
                                cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                                txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);

                                // For Auction After B-Coming Scrip.
                                txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.MapKey).Split('!')[1];

                                // The symbol set just above is the piece of MapKey after the first
                                // '!', up to any next '!'. A MapKey without '!' makes that index
                                // throw, and the outer catch logs it.
                                instrument = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);

                                // For NSEAU symbols that do not end in "EQ", the last two
                                // characters are split off. The series is taken from the packet's
                                // Series when it has one, otherwise from those two characters. For
                                // example, "ABCDXY" with no Series gives series "XY" and symbol
                                // "ABCD".
                                if (cboExchangeCI.Text.Equals("NSEAU") && !(txtSymbolCI.Text.EndsWith("EQ")))
                                {
                                    if (string.IsNullOrEmpty(Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series)))
                                        txtSeriesSI.Text = txtSymbolCI.Text.Substring(txtSymbolCI.Text.Length - 2);
                                    else
                                        txtSeriesSI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series);

                                    txtSymbolCI.Text = txtSymbolCI.Text.Substring(0, txtSymbolCI.Text.Length - 2);
                                }
                                // The count starts at 1. It therefore stays 1, and the load still
                                // runs, when the exchange is neither NSEAU nor BSEAU or when the
                                // query throws into the empty catch. NSEAU checks NSEScripMaster
                                // by Scrip, and BSEAU checks BSEScripMaster by ShortName, both
                                // against the packet's ScripCode.
                                long auctionmarketopen = 1;
                                try
                                {
                                    using (EltaDor.DAL.SecuritiesDAL objSec = new EltaDor.DAL.SecuritiesDAL())
                                   {
                                    if (cboExchangeCI.Text.Equals("NSEAU"))
                                    {
                                        auctionmarketopen = objSec.GetCount("select Count(*) from NSEScripMaster where Scrip ='" + EscapeSqlLiteral(Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ScripCode)) + "'");
                                    }
                                    else if (cboExchangeCI.Text.Equals("BSEAU"))
                                    {
                                        auctionmarketopen = objSec.GetCount("select Count(*) from BSEScripMaster where ShortName ='" + EscapeSqlLiteral(Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ScripCode)) + "'");
                                    }
                                   }
                                }
                                catch
                                {

                                }

                                // Only a count of exactly one loads the contract, using the first
                                // three characters of the exchange, so "NSEAU" becomes "NSE". A
                                // count of zero or more than one only resets the symbol to the
                                // packet's ShortName.
                                if (auctionmarketopen.Equals(1))
                                {
                                    SecurityInformationDataSingleInstance(cboExchangeCI.Text.Substring(0, 3), instrument, txtCodeCI.Text, txtISINNo.Text, txtSymbolCI.Text, "", txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text, cboStrikePriceCI.Text, cboOptTypeCI.Text, true);
                                }
                                else
                                {
                                    txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                                }
                            }
                        }
                    }
                }
                // Each handler added here has a matching removal in RemoveHandler. Calling this
                // method twice with true without removing them makes every handler run twice per
                // event.
                if (Eventregister)
                {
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

                // Strike price and option type are disabled on every load, whatever source filled
                // the fields, before the instrument type rules are applied.
                cboOptTypeCI.Enabled = false;
                cboStrikePriceCI.Enabled = false;
                EnableDisableOnInstrumentTypeChange();

                //Save current value
                _currentCode = txtCodeCI.Text.Trim();
                // The Leave handlers compare against these cached values. Caching what was just
                // loaded stops the next focus change from re-querying the same contract.
                _currentISINNo = txtISINNo.Text.Trim();
                _currentSymbol = txtSymbolCI.Text.Trim();
                _currentInstrumentName = txtInstrNameCI.Text.Trim();
                _CurrentSeries = txtSeriesSI.Text.Trim();
                _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();

            }
            catch (Exception ex)
            {
                // Any failure in the load is logged with strMessageString, and the fields keep
                // whatever was set before the exception.
                ErrorLogger.HandleError("SecurityUserControl_Load", ex, strMessageString);
            }
        }

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal, e.g. A'B
        /// becomes A''B. A null value becomes an empty string, so the query then compares against
        /// ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Detaches each handler that SecurityUserControl_Load attaches with Eventregister true,
        /// the KeyPress upper-casing included. Removing with a new delegate to the same method
        /// drops one matching subscription, and removing one that is not attached changes nothing.
        /// Any exception is ignored.
        /// </summary>
        private void RemoveHandler()
        {
            try
            {
                txtInstrNameCI.KeyPress -= new KeyPressEventHandler(FTUtility.UpperCaseTextBox_KeyPress);
                cboExchangeCI.SelectedIndexChanged -= new System.EventHandler(this.cboExchangeCI_SelectionChanged);
                cboInstrTypeCI.SelectedIndexChanged -= new System.EventHandler(this.cboInstrTypeCI_SelectionChanged);
                cboExpiryDateCI.SelectedIndexChanged -= new System.EventHandler(this.cboExpiryDateCI_SelectionChanged);
                cboStrikePriceCI.SelectedIndexChanged -= new System.EventHandler(this.cboStrikePriceCI_SelectionChanged);
                cboOptTypeCI.SelectedIndexChanged -= new System.EventHandler(this.cboOptTypeCI_SelectionChanged);
                txtCodeCI.Leave -= new System.EventHandler(this.txtCodeCI_Leave);
                txtISINNo.Leave -= new System.EventHandler(this.txtISINNo_Leave);
                txtSymbolCI.Leave -= new System.EventHandler(this.txtSymbolCI_Leave);
                txtInstrNameCI.Leave -= new System.EventHandler(this.txtInstrNameCI_Leave);
                cboStrikePriceCI.Leave -= new System.EventHandler(this.cboStrikePriceCI_Leave);
                txtISINNo.TextChanged -= new System.EventHandler(this.txtISINNo_TextChanged);
                txtSymbolCI.TextChanged -= new System.EventHandler(this.txtSymbolCI_TextChanged);
                txtCodeCI.TextChanged -= new System.EventHandler(this.txtCodeCI_TextChanged);
                txtInstrNameCI.TextChanged -= new System.EventHandler(this.txtInstrNameCI_TextChanged);

                txtSeriesSI.TextChanged -= new System.EventHandler(this.txtSeriesSI_TextChanged);
                txtSeriesSI.Leave -= new System.EventHandler(this.txtSeriesSI_Leave);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Check received data is for same Scrip or different Scrip...
        /// </summary>
        public void OpenMDepthForDifferentScrip()
        {
            // Reloads the fields, without subscribing handlers again, when the displayed code
            // differs from the code of the current selection source. Its source rules are a subset
            // of the load's. There are no obligation, put-call ratio or alert log branches, so
            // those forms fall to SelectedPacket here.
            try
            {
                string Code = txtCodeCI.Text.Trim();
                string SourceCode = "";
                string strActiveFormName = string.Empty;
                // Unlike the load, this check does not require more than one MDI child, so the
                // active form name is read even when this form has no siblings.
                if (this.ParentForm != null && ParentForm.ActiveMdiChild != null)
                {
                    strActiveFormName = this.ParentForm.ActiveMdiChild.Name;
                }
                // With an order form packet, SourceCode stays empty. Any non-empty displayed code
                // then triggers a reload, and the load's matching branch leaves the fields as they
                // are.
                if ((strActiveFormName.Equals("OrderEntry")
                     || strActiveFormName.Equals("DerivativeOrderEntry")
                     || strActiveFormName.Equals("CommodityOrderEntry"))
                    && EltaDorApplication.WatchController.orderFormPacket != null)
                {
                }
                else
                {
                    if (strActiveFormName.Equals("ClientDashboard") ||
                        strActiveFormName.Equals("OrderHistoryDetailsForm") ||
                        strActiveFormName.Equals("OrdersBookForm") ||
                        strActiveFormName.Equals("TradesForm") ||
                        strActiveFormName.Equals("NetPositionIntegratedForm")
                        )
                    {
                        if (EltaDorApplication.SelectedRow != null)
                        {
                            DataRow rowSelected = EltaDorApplication.SelectedRow;

                            #region Get Code
                            try
                            {
                                // This uses the same Code-then-UMC rule as the load. A failure
                                // leaves SourceCode empty, which counts as different from any
                                // non-empty code.
                                if (rowSelected.Table.Columns.Contains("Code"))
                                {
                                    SourceCode = rowSelected["Code"].ToString();
                                }
                                else
                                {
                                    SourceCode = rowSelected["UMC"].ToString();
                                }
                            }
                            catch
                            {
                            }
                            #endregion
                        }
                    }
                    else if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                    {
                        string instrumentType = string.Empty;

                        instrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);

                        // Unlike the load, "OFSNSE" is not accepted here. A packet with an
                        // unlisted type leaves SourceCode empty.
                        if (instrumentType == "I" || instrumentType == "F" || instrumentType == "O" || instrumentType == "E" || instrumentType == "S" || instrumentType == "ST" || instrumentType == "C")
                        {
                            SourceCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                        }
                    }
                }

                // Equal strings skip the reload. For example, "500010" against "500010" does
                // nothing, and so does an empty code against an empty source.
                if (!Code.Equals(SourceCode))
                {
                    // false keeps the event subscriptions from being added again.
                    SecurityUserControl_Load(false);
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SecurityUserControl_Load", ex, strMessageString);
            }
        }

        /// <summary>
        /// Check received data is for same Scrip or different Scrip...
        /// </summary>
        public bool MDepthForDifferentScrip()
        {
            // Returns true only when the displayed code matches the source code and the packet's
            // auction status agrees with the exchange text. Callers get false for a different
            // scrip, for a switch between auction and normal market, or for any exception.
            try
            {
                string Code = txtCodeCI.Text.Trim();
                string strEXch = cboExchangeCI.Text;
                string SourceCode = "";
                string strActiveFormName = string.Empty;
                if (this.ParentForm != null && ParentForm.ActiveMdiChild != null)
                {
                    strActiveFormName = this.ParentForm.ActiveMdiChild.Name;
                }
                if ((strActiveFormName.Equals("OrderEntry")
                     || strActiveFormName.Equals("DerivativeOrderEntry")
                     || strActiveFormName.Equals("CommodityOrderEntry"))
                    && EltaDorApplication.WatchController.orderFormPacket != null)
                {
                }
                else
                {
                    if (strActiveFormName.Equals("ClientDashboard") ||
                        strActiveFormName.Equals("OrderHistoryDetailsForm") ||
                        strActiveFormName.Equals("OrdersBookForm") ||
                        strActiveFormName.Equals("TradesForm") ||
                        strActiveFormName.Equals("NetPositionIntegratedForm")
                        )
                    {
                        if (EltaDorApplication.SelectedRow != null)
                        {
                            DataRow rowSelected = EltaDorApplication.SelectedRow;

                            #region Get Code
                            try
                            {
                                if (rowSelected.Table.Columns.Contains("Code"))
                                {
                                    SourceCode = rowSelected["Code"].ToString();
                                }
                                else
                                {
                                    SourceCode = rowSelected["UMC"].ToString();
                                }
                            }
                            catch
                            {
                            }
                            #endregion
                        }
                    }
                    else if (EltaDorApplication.AlertLogSelectedRow != null && strActiveFormName.Equals("AlertLog"))
                    {

                        #region Get Code

                        // The alert log code is used only when it is non-empty. A missing Code
                        // column throws into the empty catch, which leaves SourceCode empty.
                        try
                        {
                            DataRow rowSelected = EltaDorApplication.AlertLogSelectedRow;
                            if (!string.IsNullOrEmpty(rowSelected["Code"].ToString()))
                            {
                                SourceCode = rowSelected["Code"].ToString();
                            }
                        }

                        #endregion
                        catch
                        {
                        }
                    }
                    else if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                    {
                        string instrumentType = string.Empty;

                        instrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);

                        if (instrumentType == "I" || instrumentType == "F" || instrumentType == "O" || instrumentType == "E" || instrumentType == "S" || instrumentType == "ST" || instrumentType == "C")
                        {
                            SourceCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                        }

                        // Auction packets always supply their Umc, even when the instrument type
                        // is not in the list above.
                        if (EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU"))
                        {
                            SourceCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                        }
                    }
                }

                if (!Code.Equals(SourceCode))
                {
                    return false;
                }

                // These two checks read SelectedPacket even when the code came from a selected
                // row. For example, an "AU" packet with exchange "NSE" returns false, and so does
                // a non-auction packet with exchange "BSEAU".
                if ((EltaDorApplication.ApplicationController.SelectedPacket != null) && (EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU")) && !(strEXch.EndsWith("AU")))
                {
                    return false;
                }
                if ((EltaDorApplication.ApplicationController.SelectedPacket != null) && !(EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU")) && strEXch.EndsWith("AU"))
                {
                    return false;
                }

                return true;
            }
            catch
            {
                // Any exception is reported as a different scrip instead of being logged.
                return false;
            }
        }

        /// <summary>
        /// This sets the focus to Symbol Text box...
        /// </summary>
        public void SetFocusToSymbol()
        {
            txtSymbolCI.Focus();
        }

        #endregion

        #region Control Event Handling...
        /// <summary>
        /// Event Handling for leave event of Code Text Box
        /// </summary>
        private void txtCodeCI_Leave(object sender, EventArgs e)
        {
            // Runs a lookup only when the trimmed code is non-empty and its upper-cased text
            // differs from the cached _currentCode. A cleared code box empties the related fields
            // instead.
            try
            {
                //Code Added to avoid Off Loop Event 
                if (txtCodeCI.Text.Trim().Length != 0)
                {
                    //Code added to avoid "Off Loop" event if data is Unchanged.
                    if (!(txtCodeCI.Text.ToUpper().Equals(_currentCode)))
                    {
                        #region BSE Auto Code Fill
                        // BSE codes shorter than six characters are padded to six with a leading 5
                        // and then zeros. totalLength is 6 - (length + 1) for lengths up to 4, and
                        // stays 0 for length 5. For example, "123" gives totalLength 2 and
                        // "500123", "1" gives "500001", and "12345" gives "512345".
                        if (cboExchangeCI.Text.ToUpper().Equals("BSE") && (txtCodeCI.Text.Length < 6))
                        {
                            int totalLength = 0;
                            if (txtCodeCI.Text.Length <= 4)
                            {
                                totalLength = 6 - (Convert.ToInt32(txtCodeCI.Text.Length) + 1);
                            }
                            if (totalLength == 0)
                            {
                                txtCodeCI.Text = "5" + txtCodeCI.Text;
                            }
                            else if (totalLength == 1)
                            {
                                txtCodeCI.Text = "50" + txtCodeCI.Text;
                            }
                            else if (totalLength == 2)
                            {
                                txtCodeCI.Text = "500" + txtCodeCI.Text;
                            }
                            else if (totalLength == 3)
                            {
                                txtCodeCI.Text = "5000" + txtCodeCI.Text;
                            }
                            else if (totalLength == 4)
                            {
                                txtCodeCI.Text = "50000" + txtCodeCI.Text;
                            }
                        }
                        #endregion
                        // Only exchange, instrument type text and the code are passed. The
                        // remaining arguments are null, so the lookup works from the code alone.
                        bool dataLoaded = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, txtCodeCI.Text.Trim(), null, null, null, null, null, null, null, false);

                        //if no data for the entered code the Clear Flags
                        if (!dataLoaded)
                        {
                            // A failed lookup clears the fields tied to the code, so no stale
                            // contract stays shown beside the new code.
                            ClearFields(enumControlName.Code, true);
                        }
                    }
                }
                else
                {
                    ClearFields(enumControlName.Code, true);
                }

                //Update current value
                _currentCode = txtCodeCI.Text.Trim();
                // The caches are refreshed after every leave, including after fields are cleared,
                // so the next comparison uses what is displayed now.
                _currentISINNo = txtISINNo.Text.Trim();
                _currentSymbol = txtSymbolCI.Text.Trim();
                _currentInstrumentName = txtInstrNameCI.Text.Trim();
                _CurrentSeries = txtSeriesSI.Text.Trim();
                _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
            }
            catch (Exception ex)
            {
                // Errors are logged with strMessageString and the caches are left as they were.
                ErrorLogger.HandleError("txtCodeCI_Leave", ex, strMessageString);
            }
        }


        /// <summary>
        /// Event Handling for leave event of ISIN No Text Box
        /// </summary>
        private void txtISINNo_Leave(object sender, EventArgs e)
        {
            // Looks up by ISIN together with the current symbol and instrument name, and passes a
            // null code. An emptied ISIN clears the fields on every exchange except NSEAU, where
            // the other fields are kept.
            try
            {
                //Code Added to avoid Off Loop Event 
                if (txtISINNo.Text.Trim().Length != 0)
                {
                    //Code added to avoid "Off Loop" event if data is Unchanged.
                    if (!(txtISINNo.Text.ToUpper().Equals(_currentISINNo)))
                    {
                        // The instrument name is trimmed, but the ISIN and symbol are passed as
                        // typed.
                        bool dataLoaded = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), null, null, null, null, false);

                        //if no data for the entered code the Clear Flags
                        if (!dataLoaded)
                        {
                            ClearFields(enumControlName.ISINNo, true);
                        }
                    }
                }
                else if (!(cboExchangeCI.Text.Equals("NSEAU")))
                {
                    ClearFields(enumControlName.ISINNo, true);
                }

                //Update current value
                _currentCode = txtCodeCI.Text.Trim();
                // As with the code box, these caches are what the next Leave of any field compares
                // against.
                _currentISINNo = txtISINNo.Text.Trim();
                _currentSymbol = txtSymbolCI.Text.Trim();
                _currentInstrumentName = txtInstrNameCI.Text.Trim();
                _CurrentSeries = txtSeriesSI.Text.Trim();
                _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtISINNo_Leave", ex, strMessageString);
            }
        }

        #endregion

        /// <summary>
        /// Returns the ShortName for a company name only when the instrument text is "EQUITY",
        /// compared case-insensitively. Any other instrument returns an empty string. A null
        /// instrument throws inside the try, so it also ends with an empty string.
        /// </summary>
        private string GetShortName(string exch, string instrument, string companyname)
        {
            string ShortName = string.Empty;
            try
            {
                if (!(instrument.ToUpper().Equals("EQUITY")))
                {
                    return "";
                }

                string TableName = string.Empty;
                string strQuery = string.Empty;

                // The exchange prefix picks the table, e.g. "BSE" queries BSEScripMaster. The
                // company name is matched exactly after its quotes are doubled.
                TableName = exch + "ScripMaster";
                strQuery = "select ShortName from " + TableName + " where CompanyName = '" + EscapeSqlLiteral(companyname) + "'";
                using (DAL.ScripMappingDAL scMapData = new EltaDor.DAL.ScripMappingDAL())
                {
                    ShortName = scMapData.GetUMCDetails(strQuery);
                }
            }
            catch
            {
            }
            // A failed query or lookup leaves ShortName empty, so callers cannot tell "not found"
            // from an error.
            return ShortName;
        }
    }

    #endregion

}
