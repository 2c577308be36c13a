/*
 * Drives the contract-information toolbar of a market picture form. It resolves an instrument
 * through LookUpService, fills the toolbar boxes and the expiry, strike and option-type combos,
 * and enables, hides or moves controls to suit the exchange and instrument type. When the user
 * edits an identifying box, it clears the bound market data. The _isToolBarCleared flag and the
 * _current* fields are shared with the TextChanged handlers: those handlers clear data only when
 * text differs from the last accepted value and the toolbar is not already cleared. The combos
 * must be filled in order: expiry first, then strike, then option type, because each step reads
 * the one before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
namespace EltaDor.UI.Forms.Market
{
    public partial class AdvanceMarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
		#region Methods
		/// <summary>
		/// Resolves one instrument and loads it into the toolbar, then calls BindData. Returns true
		/// on success. Returns false when an index or spread token cannot be found, when the lookup
		/// returns nothing, or when any exception occurs, since the outer catch swallows
		/// everything.
		/// </summary>
		private bool PopulateBasicInfo(string Exchange, string InstrumentType, string ScripCode, string ISINNo, string Symbol,
			  string InstrumentName, string Series, string ExpiryDate, string StrikePrice, string OptionType, bool OnLoad)
		{
			try
			{
				string Option = "";
				if (!string.IsNullOrEmpty(Symbol))
				{
					// A symbol with at least three parts is split. For example, "A-B-C" gives
					// Option "C" and Symbol "A", while "X~Y~Z" gives Option "X" and Symbol "Z".
					// Symbols with fewer parts are left whole.
					if (Symbol.Contains("-") && Symbol.Split('-').Length > 2)
					{
						Option = Symbol.Split('-')[2];
						Symbol = Symbol.Split('-')[0];
					}
					else if (Symbol.Contains("~") && Symbol.Split('~').Length > 2)
					{
						Option = Symbol.Split('~')[0];
						Symbol = Symbol.Split('~')[2];
					}
				}
				InstrumentType = SetInstrumentType(InstrumentType);
				// For type "I" with no code, a token is looked up in indexmapping only when the
				// exchange combo shows MCX or NCDEX. On any other exchange the code stays empty
				// and the method returns false.
				if (InstrumentType.Equals("I") && string.IsNullOrEmpty(ScripCode))
				{
					using (var _SecuritiesDAL = new EltaDor.DAL.SecuritiesDAL())
					{
						if (cboExchangeCI.Text.Equals("MCX") || cboExchangeCI.Text.Equals("NCDEX"))
						{
							ScripCode = _SecuritiesDAL.GetIndexToken("select Token from indexmapping where Exchange='" + cboExchangeCI.Text + "' and DisplayIndex = '" + (Symbol ?? "").Replace("'", "''") + "'");
						}
					}
					if (string.IsNullOrEmpty(ScripCode))
					{
						return false;
					}
				}
				// For a SPREAD with no code, the token is looked up by the full text of the symbol
				// box, not by the split Symbol. The lookup happens only when that text has three
				// or more '-' or '~' parts.
				if (cboInstrTypeCI.Text.Equals("SPREAD") && string.IsNullOrEmpty(ScripCode))
				{
					var cmd = string.Empty;
					if ((txtSymbolCI.Text.Contains("-") && cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('-').Length > 2)
						|| (txtSymbolCI.Text.Contains("~") && cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('~').Length > 2))
					{
						string shortName = txtSymbolCI.Text.Replace("'", "''");
						// NSE and BSE spreads read the FO-prefixed scrip master tables. Any other
						// exchange name is put directly in front of "ScripMaster" to form the
						// table name.
						if (cboExchangeCI.Text.Equals("NSE"))
						{
							cmd = "Select Token from FONSEScripMaster where ShortName = '" + shortName + "'";
						}
						else if (cboExchangeCI.Text.Equals("BSE"))
						{
							cmd = "Select Token from FOBSEScripMaster where ShortName = '" + shortName + "'";
						}
						else
						{
							cmd = "Select Token from " + cboExchangeCI.Text + "ScripMaster where ShortName = '" + shortName + "'";
						}
						using (var _SecuritiesDAL = new EltaDor.DAL.SecuritiesDAL())
						{
							ScripCode = _SecuritiesDAL.GetIndexToken(cmd);
						}
					}
				}
				ExternalFields LookUpObject = null;
				// Strike price and option type are passed only when at least one of them is given;
				// otherwise both are passed as null.
				if (!string.IsNullOrEmpty(StrikePrice) || !string.IsNullOrEmpty(OptionType))
				{
					LookUpObject = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, ISINNo, Symbol, Series, Option, InstrumentName, ExpiryDate, StrikePrice, OptionType, true);
				}
				else
				{
					LookUpObject = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, ISINNo, Symbol, Series, Option, InstrumentName, ExpiryDate, null, null, true);
				}
				// Setting the cleared flag stops the TextChanged handlers from clearing data again
				// while the toolbar holds no instrument.
				if (LookUpObject == null)
				{
					_isToolBarCleared = true;
					return false;
				}
				cboExchangeCI.SelectedItem = LookUpObject.GetFieldValue("EXCHANGE").ToString();
				// On load, EnableDisableOnExchangeChange rebinds the instrument-type list for the
				// new exchange, so the type selected below can be found in the combo.
				if (OnLoad)
				{
					EnableDisableOnExchangeChange();
				}
				string tInstrumentType = LookUpObject.GetFieldValue("INSTRUMENTTYPE").ToString();
				// The lookup says EQUITIES, but the instrument list item is EQUITY.
				if (tInstrumentType.Equals("EQUITIES"))
				{
					tInstrumentType = "EQUITY";
				}
				// CDBSE spreads are selected by the lookup's INSTRUMENTNAME ("SPREAD") instead of
				// its instrument type.
				if (Exchange.Equals("CDBSE") && LookUpObject.GetFieldValue("INSTRUMENTNAME").ToString().Equals("SPREAD"))
				{
					cboInstrTypeCI.SelectedItem = LookUpObject.GetFieldValue("INSTRUMENTNAME").ToString();
				}
				else
				{
					cboInstrTypeCI.SelectedItem = tInstrumentType;
				}
				// Setting these boxes raises their TextChanged handlers. Those handlers clear data
				// only if _isToolBarCleared is false and the new text differs from the stored
				// _current* value.
				txtCodeCI.Text = LookUpObject.GetFieldValue("TOKEN").ToString();
				txtInstrNameCI.Text = LookUpObject.GetFieldValue("InstrumentName").ToString();
				txtISINNo.Text = LookUpObject.GetFieldValue("ISINCode").ToString();
				txtSymbolCI.Text = LookUpObject.GetFieldValue("ShortName").ToString();
				txtInstrNameCI.Text = LookUpObject.GetFieldValue("InstrumentName").ToString();
				txtSeriesSI.Text = LookUpObject.GetFieldValue("SERIES").ToString();
				T_ExpiryDate = LookUpObject.GetFieldValue("EXPIRYDATE").ToString();
				T_StrikePrice = LookUpObject.GetFieldValue("StrikePrice").ToString();
				T_OptionType = LookUpObject.GetFieldValue("OPTIONTYPE").ToString();
				T_DfcScipcode = LookUpObject.GetFieldValue("DFCSCRIPCODE").ToString();
				T_InstrumentName = LookUpObject.GetFieldValue("InstrumentName").ToString();
				// Storing the accepted token makes txtCodeCI_TextChanged treat the current text as
				// unchanged.
				_currentCode = txtCodeCI.Text.Trim();
				string LocalScripCode = txtCodeCI.Text, CompanyName = LookUpObject.GetFieldValue("COMPANYNAME").ToString();
				string LocalInstrumentType = SetInstrumentType(tInstrumentType); string LocalSelectedSeries = LookUpObject.GetFieldValue("SERIES").ToString();

				// The flag is reset only after all the boxes are filled, so later edits by the
				// user clear the picture again.
				_isToolBarCleared = false;
				InstName = cboInstrTypeCI.Text;
				// In auction mode, an exchange such as "NSE" becomes "NSEAU" and the combo is
				// switched to match. The next step then re-reads Exchange from the combo, so the
				// combo's text is what BindData receives.
				if (_fromAuctionWatch.ToUpper().Contains("AUCTION"))
				{
					if (!Exchange.EndsWith("AU"))
					{
						Exchange += "AU";
					}
					if (Exchange.StartsWith("BSE"))
					{
						cboExchangeCI.SelectedItem = "BSEAU";
					}
					else if (Exchange.StartsWith("NSE"))
					{
						cboExchangeCI.SelectedItem = "NSEAU";
					}
				}
				Exchange = cboExchangeCI.Text;
				if (LookUpObject != null)
				{
					// For OPTFUT instruments the long name is taken from DFCSCRIPCODE; for all
					// others it comes from COMPANYNAME.
					if (LookUpObject.GetFieldValue("INSTRUMENTNAME").ToString().Equals("OPTFUT"))
					{
						_longName = LookUpObject.GetFieldValue("DFCSCRIPCODE").ToString();
					}
					else
					{
						_longName = LookUpObject.GetFieldValue("COMPANYNAME").ToString();
					}
				}
				else
				{
					_longName = "";
				}
				// The DFC scrip code is passed as both the first and the third argument. The scrip
				// code, ISIN and symbol are taken from the boxes just filled.
				BindData(T_DfcScipcode, Exchange, T_DfcScipcode, LocalScripCode, txtISINNo.Text, txtSymbolCI.Text, CompanyName, LocalInstrumentType, LocalSelectedSeries);
				DashBoard_Exchange = cboExchangeCI.Text;
				DashBoard_Symbol = txtSymbolCI.Text;
				string DashBoard_ScripCode = txtCodeCI.Text;
				DashBoard_Series = LocalSelectedSeries;
				// In market picture watch mode, the tab delegate is invoked asynchronously, with
				// no callback and no state, only when the token differs from the order book form's
				// token. A token that is not numeric makes Convert.ToInt32 throw, and the method
				// then returns false.
				if (IsMarketPictureWatch && !string.IsNullOrEmpty(txtCodeCI.Text))
				{
					if (!Convert.ToInt32(txtCodeCI.Text.Trim()).Equals(objOrdersBookForm.Token))
					{
						objdelTab.BeginInvoke(DashBoard_Exchange, DashBoard_Symbol, DashBoard_ScripCode, null, null);
					}
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
        /// <summary>
        /// Fills the expiry combo with dates shown as ddMMMyyyy and records a display-to-raw date
        /// map in _hashTableDate, which PopulateStrikePrice reads. Dates are fetched only for a
        /// non-empty type other than "E", and are kept only when the instrument name contains FUT,
        /// OPT or SPR. It selects tExpiryDate if listed, or else the first date. Exceptions are
        /// swallowed.
        /// </summary>
        private void PopulateExpiryDate(string Exchange, string InstrumentType, string InstrumentName, string tExpiryDate)
        {
            try
            {
                InstrumentType = SetInstrumentType(InstrumentType);
                // The index-change flag is held false while the combo is refilled and set back to
                // true once the fill completes.
                _expiryDateIndexChange = false;
                cboExpiryDateCI.Items.Clear();
                List<string> lstresul = null;
                if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
                {
                    lstresul = LookUpService.GetSecurityToolBarDistinctValues(Exchange, InstrumentType.ToString(), "ExpiryDate", txtSymbolCI.Text, null, -1);
                }
                // A null instrument name leaves the combo empty and the date map unchanged.
                if (InstrumentName != null)
                {
                    _hashTableDate.Clear();
                    if (lstresul != null)
                    {
                        foreach (string s in lstresul)
                        {
                            string newString = DateFormatUtility.ConvertRequiredDateFmt(s, "ddMMMyyyy", false);
                            if (InstrumentName.Contains("FUT") || InstrumentName.Contains("OPT") || InstrumentName.Contains("SPR"))
                            {
                                if (!cboExpiryDateCI.Items.Contains(newString))
                                {
                                    cboExpiryDateCI.Items.Add(newString);
                                    if (!_hashTableDate.Contains(s))
                                    {
                                        _hashTableDate.Add(newString, s);
                                    }
                                }
                            }
                        }
                        if (cboExpiryDateCI.Items.Count > 0)
                        {
                            int index = 0;
                            // The wanted expiry is converted to the same display format so that
                            // IndexOf can match a list entry.
                            index = cboExpiryDateCI.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(tExpiryDate, "ddMMMyyyy", false));
                            if (index > -1)
                            {
                                cboExpiryDateCI.SelectedIndex = index;
                            }
                            else
                            {
                                cboExpiryDateCI.SelectedIndex = 0;
                            }
                        }
                    }
                }
                _expiryDateIndexChange = true;
            }
            catch
            {
            }
        }
		/// <summary>
		/// Fills the strike combo for the chosen expiry. It converts the displayed expiry back to
		/// its raw value through _hashTableDate, so PopulateExpiryDate must run first. It returns
		/// early if no expiry is chosen, and a missing map key or a non-numeric strike throws and
		/// is swallowed.
		/// </summary>
		private void PopulateStrikePrice(string Exchange, string InstrumentType, string ElementObject_StrikePrice)
		{
			try
			{
				InstrumentType = SetInstrumentType(InstrumentType);
				_strikePriceIndexChange = false;
				cboStrikePriceCI.Items.Clear();
				double strikePrice;
				List<string> lstresul = null;
				if (string.IsNullOrEmpty(cboExpiryDateCI.Text))
				{
					return;
				}
				lstresul = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "StrikePrice", txtSymbolCI.Text,
					_hashTableDate[cboExpiryDateCI.Text.Trim().ToString()].ToString());
				foreach (string s in lstresul)
				{
					strikePrice = Convert.ToDouble(s);
					// Currency exchanges (CDNSE, CDBSE, MCXSX) show four decimals and others show
					// two. For example, 1.25 appears as "1.2500" or "1.25".
					if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
					{
						cboStrikePriceCI.Items.Add(strikePrice.ToString("0.0000"));
					}
					else
					{
						cboStrikePriceCI.Items.Add(strikePrice.ToString("0.00"));
					}
				}
				double dStrikePrice;
				// The wanted strike is formatted the same way, so "100" matches the entry
				// "100.00". If there is no match, the first strike is selected. If the value is
				// not numeric, nothing is selected.
				if (cboStrikePriceCI.Items.Count > 0 && IsNumber(ElementObject_StrikePrice, out dStrikePrice))
				{
					int i = 0;
					if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
					{
						i = cboStrikePriceCI.Items.IndexOf(dStrikePrice.ToString("0.0000"));
					}
					else
					{
						i = cboStrikePriceCI.Items.IndexOf(dStrikePrice.ToString("0.00"));
					}
					if (i > -1)
					{
						cboStrikePriceCI.SelectedIndex = i;
					}
					else
					{
						cboStrikePriceCI.SelectedIndex = 0;
					}
				}
				_strikePriceIndexChange = true;
			}
			catch
			{
			}
		}
        /// <summary>
        /// Fills the option-type combo from the current expiry text and strike text, so both combos
        /// must already be set. There is no try block here, so lookup errors reach the caller. A
        /// null result returns early with the index-change flag still false.
        /// </summary>
        private void PopulateOptionType(string Exchange, string InstrumentType, string ElementObject_OPTIONTYPE)
        {
            InstrumentType = SetInstrumentType(InstrumentType);
            _optionTypeIndexChange = false;
            cboOptTypeCI.Items.Clear();
            List<string> lstresul = LookUpService.GetDistictOptionType(Exchange, 
                InstrumentType.ToString(), "OptionType", txtSymbolCI.Text, cboExpiryDateCI.Text, 
                cboStrikePriceCI.Text);
            if (lstresul == null)
            {
                return;
            }
            foreach (string s in lstresul)
            {
                cboOptTypeCI.Items.Add(s);
            }
            // A single option type is selected automatically. Otherwise IndexOf gives -1 when the
            // wanted type is missing, and setting that index leaves the combo with no selection.
            if (lstresul.Count == 1)
            {
                cboOptTypeCI.SelectedIndex = 0;
            }
            else
            {
                cboOptTypeCI.SelectedIndex = cboOptTypeCI.Items.IndexOf(ElementObject_OPTIONTYPE);
            }
            _optionTypeIndexChange = true;
        }
        /// <summary>
        /// Resets the toolbar fields that depend on the control named by CallFrom, then calls
        /// BindData with empty values. The work runs under _lockObj. The lock-taken flag makes sure
        /// Exit runs only if Enter succeeded.
        /// </summary>
        private void ClearFields(enumControlName CallFrom, bool IsSymbolClear)
        {
			bool _lockGat = false;
            try
            {
                System.Threading.Monitor.Enter(_lockObj, ref _lockGat);
                cboStrikePriceCI.Text = "";
                // Only the Exchange and InstrumentType cases also reset the _current* tracking
                // values. Series clears just the series box. ExpiryDate, StrikePrice and
                // OptionType clear only the strike text set above.
                switch (CallFrom)
                {
                    case enumControlName.Exchange:
                        txtCodeCI.Text = string.Empty;
                        txtInstrNameCI.Text = string.Empty;
						txtISINNo.Text = string.Empty;
                        if (IsSymbolClear)
                        {
                            txtSymbolCI.Text = string.Empty;
                        }
                        txtSeriesSI.Text = string.Empty;
                        cboExpiryDateCI.Items.Clear();
                        cboStrikePriceCI.Items.Clear();
                        cboOptTypeCI.Items.Clear();
						_currentCode = string.Empty;
						_currentInstrumentName = string.Empty;
						_CurrentSeries = string.Empty;
						_currentISINNo = string.Empty;
						_currentSymbol = string.Empty;
						_CurrentStrikePrice = string.Empty;
                        break;
                    case enumControlName.InstrumentType:
                        txtCodeCI.Text = string.Empty;
                        txtInstrNameCI.Text = string.Empty;
						txtISINNo.Text = string.Empty;
                        if (IsSymbolClear)
                        {
                            txtSymbolCI.Text = string.Empty;
                        }
                        txtSeriesSI.Text = string.Empty;
                        cboExpiryDateCI.Items.Clear();
                        cboStrikePriceCI.Items.Clear();
                        cboOptTypeCI.Items.Clear();
						_currentCode = string.Empty;
						_currentInstrumentName = string.Empty;
						_CurrentSeries = string.Empty;
						_currentISINNo = string.Empty;
						_currentSymbol = string.Empty;
						_CurrentStrikePrice = string.Empty;
                        break;
                    case enumControlName.Code:
                        txtCodeCI.Text = string.Empty;
						txtISINNo.Text = string.Empty;
                        txtSymbolCI.Text = string.Empty;
                        txtSeriesSI.Text = string.Empty;
                        cboExpiryDateCI.Items.Clear();
                        cboStrikePriceCI.Items.Clear();
                        cboOptTypeCI.Items.Clear();
                        break;
                    case enumControlName.InstrumentName:
                        txtInstrNameCI.Text = string.Empty;
                        txtCodeCI.Text = string.Empty;
						txtISINNo.Text = string.Empty;
						txtSymbolCI.Text = string.Empty;
                        txtSeriesSI.Text = string.Empty;
                        cboExpiryDateCI.Items.Clear();
                        cboStrikePriceCI.Items.Clear();
                        cboOptTypeCI.Items.Clear();
                        break;
                    case enumControlName.ISINNo:
                        txtCodeCI.Text = string.Empty;
                        txtISINNo.Text = string.Empty;
                        txtSymbolCI.Text = string.Empty;
                        txtSeriesSI.Text = string.Empty;
                        cboExpiryDateCI.Items.Clear();
                        cboStrikePriceCI.Items.Clear();
                        cboOptTypeCI.Items.Clear();
                        break;
                    case enumControlName.Symbol:
                        txtCodeCI.Text = string.Empty;
						txtISINNo.Text = string.Empty;
                        txtSymbolCI.Text = string.Empty;
                        txtSeriesSI.Text = string.Empty;
                        cboExpiryDateCI.Items.Clear();
                        cboStrikePriceCI.Items.Clear();
                        cboOptTypeCI.Items.Clear();
                        break;
                    case enumControlName.Series:
                        txtSeriesSI.Text = string.Empty;
                        break;
                    case enumControlName.ExpiryDate:
                        break;
                    case enumControlName.StrikePrice:
                        break;
                    case enumControlName.OptionType:
                        break;
                }
				BindData("", "", "", "", "", "", "", "", "");
            }
            catch
            {
            }
			finally { if (_lockGat) { System.Threading.Monitor.Exit(_lockObj); } }
        }
        /// <summary>
        /// Builds the form caption from the current toolbar values. It uses _lockObjCap, a lock
        /// separate from the one ClearFields holds.
        /// </summary>
        private void DisplayText()
        {
			bool _lockGat = false;
			try
			{
				System.Threading.Monitor.Enter(_lockObjCap, ref _lockGat);
				SetCaption(cboExchangeCI.Text.Trim(), cboInstrTypeCI.Text.ToString().Trim(),
					txtInstrNameCI.Text.ToString().Trim(), txtSymbolCI.Text.ToString().Trim(), txtSeriesSI.Text.ToString().Trim(), cboExpiryDateCI.Text.ToString().Trim(),
					cboStrikePriceCI.Text.ToString().Trim(), cboOptTypeCI.Text.ToString().Trim());
			}
			finally { if (_lockGat) { System.Threading.Monitor.Exit(_lockObjCap); } }
        }
        /// <summary>
        /// Chooses the instrument-type list from the selected exchange. The index-change flag is
        /// false during the rebind, so EnableDisableOnInstrumentTypeChange does nothing while the
        /// data source changes. Errors are logged, not rethrown.
        /// </summary>
        private void BindInstrument()
		{
			try
			{
				_InstrumentTypeIndexChange = false;
				if (cboExchangeCI.Text.Equals("MCX"))
				{
					cboInstrTypeCI.DataSource = ListService.GetListValue("ComContractInfoInstrument");
				}
				else if (cboExchangeCI.Text.Equals("NCDEX"))
				{
					cboInstrTypeCI.DataSource = ListService.GetListValue("ComdtyContractInfoInstrument");
				}
				else if (cboExchangeCI.Text.Equals("CDBSE") || cboExchangeCI.Text.Equals("CDNSE") || cboExchangeCI.Text.Equals("MCXSX"))
				{
					cboInstrTypeCI.DataSource = ListService.GetListValue("CurContractInfoInstrument");
				}
				else if (cboExchangeCI.Text.Equals("BSEAU") || cboExchangeCI.Text.Equals("NSEAU") || cboExchangeCI.Text.Equals("OFSNSE"))
				{
					cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForEquity");
				}
				else
				{
					cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrument");
					// For NSE and BSE, the dealer's exchange list narrows the choices. Without the
					// FO exchange, only the equity list is offered; without the cash exchange,
					// only the derivative list is offered. Because the cash check runs last, a
					// dealer with neither gets the derivative list.
					if (cboExchangeCI.Text.Equals("NSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
					{
						cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForEquity");
					}
					if (cboExchangeCI.Text.Equals("BSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
					{
						cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForEquity");
					}
					if (cboExchangeCI.Text.Equals("NSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
					{
						cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForDerivative");
					}
					if (cboExchangeCI.Text.Equals("BSE") && !EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
					{
						cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForDerivative");
					}
				}
				_InstrumentTypeIndexChange = true;
			}
			catch (Exception ex)
			{
				ErrorLogger.HandleError("BindInstrument", ex, strMessageString);
			}
		}
        /// <summary>
        /// Rebinds the instrument list first, then sets which controls are enabled for the
        /// exchange. Commodity and currency exchanges default to FUTURES, clear the instrument name
        /// and disable strike and option type. MCX and NCDEX leave the expiry combo's enabled state
        /// as it was.
        /// </summary>
        private void EnableDisableOnExchangeChange()
        {
            try
            {
                BindInstrument();
                if (cboExchangeCI.Text.Equals("MCX"))
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = true;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    txtInstrNameCI.Text = string.Empty;
                    cboInstrTypeCI.Text = "FUTURES";
                    txtSeriesSI.Enabled = false;
                }
                else if (cboExchangeCI.Text.Equals("NCDEX"))
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = true;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    txtInstrNameCI.Text = string.Empty;
                    txtSeriesSI.Enabled = false;
                    cboInstrTypeCI.Text = "FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("MCXSX"))
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = false;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    txtInstrNameCI.Text = string.Empty;
                    txtSeriesSI.Enabled = false;
                    cboInstrTypeCI.Text = "FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("CDNSE"))
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = true;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    cboExpiryDateCI.Enabled = true;
                    txtInstrNameCI.Text = string.Empty;
                    txtSeriesSI.Enabled = false;
                    cboInstrTypeCI.Text = "FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("CDBSE"))
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = true;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    cboExpiryDateCI.Enabled = true;
                    txtInstrNameCI.Text = string.Empty;
                    txtSeriesSI.Enabled = false;
                    cboInstrTypeCI.Text = "FUTURES";
                }
                else
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = false;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    cboExpiryDateCI.Enabled = false;
                    txtSeriesSI.Enabled = true;
                    if (cboInstrTypeCI.Text.Equals("FUTURES"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboExpiryDateCI.Enabled = true;
                        cboStrikePriceCI.Enabled = false;
                        cboOptTypeCI.Enabled = false;
                        txtSeriesSI.Enabled = false;
                    }
                    else if (cboInstrTypeCI.Text.Equals("OPTIONS"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboExpiryDateCI.Enabled = true;
                        cboStrikePriceCI.Enabled = true;
                        cboOptTypeCI.Enabled = true;
                        txtSeriesSI.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("EnableDisableOnExchangeChange", ex, strMessageString);
            }
        }
        /// <summary>
        /// Works only while _InstrumentTypeIndexChange is true. It first restores the derivative
        /// layout: all combos visible, symbol box 179 wide, series and ISIN at their left
        /// positions. Then it adjusts controls for the selected type.
        /// </summary>
        private void EnableDisableOnInstrumentTypeChange()
        {
            if (_InstrumentTypeIndexChange)
            {
                try
                {
                    cboStrikePriceCI.Visible = true;
                    cboExpiryDateCI.Visible = true; 
                    cboOptTypeCI.Visible = true;
                    label9.Visible = true;
                    label10.Visible = true;
                    label11.Visible = true;

                    txtSymbolCI.Width = 179;
                    label12.Location = new Point(431, -2);
                    label14.Location = new Point(484, -2);
                    txtSeriesSI.Location = new Point(428, 11);
                    txtISINNo.Location = new Point(470, 11);
                    
                    // A null SelectedItem throws here; the catch logs the error and leaves the
                    // controls in the restored layout.
                    if (cboInstrTypeCI.SelectedItem.Equals("OPTIONS"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboStrikePriceCI.Enabled = true;
                        cboExpiryDateCI.Enabled = true;
                        cboOptTypeCI.Enabled = true;
                        txtSeriesSI.Enabled = false;
						txtISINNo.Enabled = false;
					}
                    else if (cboInstrTypeCI.SelectedItem.Equals("FUTURES"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboStrikePriceCI.Enabled = false;
                        cboExpiryDateCI.Enabled = true;
                        cboOptTypeCI.Enabled = false;
                        txtSeriesSI.Enabled = false;
						txtISINNo.Enabled = false;
					}
                    else if (cboInstrTypeCI.SelectedItem.Equals("EQUITY"))
                    {
                        // EQUITY hides the expiry, strike and option-type combos and their labels.
                        // It widens the symbol box to 260 and moves the series and ISIN boxes
                        // right to fill the space.
                        txtInstrNameCI.Enabled = false;
                        cboStrikePriceCI.Visible = false;
                        cboExpiryDateCI.Visible = false;
                        cboOptTypeCI.Visible = false;
                        label9.Visible = false;
                        label10.Visible = false;
                        label11.Visible = false;

                        txtSymbolCI.Width = 260;
                        label12.Location = new Point(510, -2);
                        label14.Location = new Point(560, -2);
                        txtSeriesSI.Location = new Point(509, 11);
                        txtISINNo.Location = new Point(550, 11);

                        txtSeriesSI.Enabled = true;
						txtISINNo.Enabled = true;
						// The ISIN box stays disabled on OFSNSE even for equity.
						if (cboExchangeCI.Text.Equals("OFSNSE"))
						{
							txtISINNo.Enabled = false;
						}
						else
						{
							txtISINNo.Enabled = true;
						}
                    }
                    else if (cboInstrTypeCI.SelectedItem.Equals("SPREAD"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboStrikePriceCI.Enabled = false;
                        cboExpiryDateCI.Enabled = true;
                        cboOptTypeCI.Enabled = false;
                        txtSeriesSI.Enabled = false;
						txtISINNo.Enabled = false;
					}
                    else if (cboInstrTypeCI.SelectedItem.Equals("SPOT"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboStrikePriceCI.Enabled = false;
                        cboExpiryDateCI.Enabled = false;
                        cboOptTypeCI.Enabled = false;
                        txtSeriesSI.Enabled = false;
						txtISINNo.Enabled = false;
					}
                    else if (cboInstrTypeCI.SelectedItem.ToString().Equals("COM") || cboInstrTypeCI.SelectedItem.ToString().Equals("COMDTY"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboStrikePriceCI.Enabled = false;
                        cboExpiryDateCI.Enabled = false;
                        cboOptTypeCI.Enabled = false;
                        txtSeriesSI.Enabled = false;
						txtISINNo.Enabled = false;
					}
                    // Recording the instrument name makes txtInstrNameCI_TextChanged treat the
                    // current text as unchanged.
                    _currentInstrumentName = txtInstrNameCI.Text.Trim();
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("EnableDisableOnInstrumentTypeChange", ex, strMessageString);
                }
            }
        }
        /// <summary>
        /// When the strike text has changed and focus leaves the combo, a numeric entry is snapped
        /// to the matching list item, or to the first item if none matches. Text that is not
        /// numeric is kept as typed. Either way, the result is stored as the current strike.
        /// </summary>
        private void cboStrikePriceCI_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!cboStrikePriceCI.Text.Trim().Equals(_CurrentStrikePrice))
                {
                    double strikePrice;
                    if (cboStrikePriceCI.Items.Count > 0 && IsNumber(cboStrikePriceCI.Text.Trim(), out strikePrice))
                    {
                        int i = 0;
                        if (cboExchangeCI.Text.Equals("CDNSE") || cboExchangeCI.Text.Equals("CDBSE") || cboExchangeCI.Text.Equals("MCXSX"))
                        {
                            i = cboStrikePriceCI.Items.IndexOf(strikePrice.ToString("0.0000"));
                        }
                        else
                        {
                            i = cboStrikePriceCI.Items.IndexOf(strikePrice.ToString("0.00"));
                        }
                        if (i > -1)
                        {
                            cboStrikePriceCI.SelectedIndex = i;
                        }
                        else
                        {
                            cboStrikePriceCI.SelectedIndex = 0;
                        }
                    }
                    _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// An edit clears the picture only when it differs from the last accepted symbol and the
        /// toolbar is not already cleared. ClearBindData sets the cleared flag first, so blanking
        /// the ISIN box afterwards does not trigger its own handler.
        /// </summary>
        private void txtSymbolCI_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!txtSymbolCI.Text.ToUpper().Equals(_currentSymbol) && !_isToolBarCleared)
                {

                    _currentSymbol = "";
                    ClearBindData();
					txtISINNo.Text = string.Empty;
				}

            }
            catch
            {
            }
        }
		
		/// <summary>
		/// Same pattern as the symbol handler: an ISIN edit clears the picture and blanks the
		/// symbol box. The cleared flag stops that second change from clearing again.
		/// </summary>
		private void txtISINNo_TextChanged(object sender, EventArgs e)
		{
			if (!txtISINNo.Text.ToUpper().Equals(_currentISINNo) && !_isToolBarCleared)
			{
				_currentISINNo = "";
				ClearBindData();
				txtSymbolCI.Text = string.Empty;
			}
		}

		/// <summary>
		/// A code edit that differs from the accepted token clears the bound data once. Further
		/// edits do nothing until PopulateBasicInfo resets the flag.
		/// </summary>
		private void txtCodeCI_TextChanged(object sender, EventArgs e)
        {
            if (!txtCodeCI.Text.ToUpper().Equals(_currentCode)&&!_isToolBarCleared)
            {
                _currentCode = "";
                ClearBindData();
            }
        }
        private void txtInstrNameCI_TextChanged(object sender, EventArgs e)
        {
            if (!txtInstrNameCI.Text.ToUpper().Equals(_currentInstrumentName)&&!_isToolBarCleared)
            {
                _currentInstrumentName = "";
                ClearBindData();
            }

        }
        /// <summary>
        /// The comparison uses the uppercased box text, so the stored _CurrentSeries has to be held
        /// in uppercase for unchanged text to match.
        /// </summary>
        private void txtSeriesSI_TextChanged(object sender, EventArgs e)
        {
            if (!txtSeriesSI.Text.ToUpper().Equals(_CurrentSeries) && !_isToolBarCleared)
            {
                _CurrentSeries = "";
                ClearBindData();
            }
        }
        #endregion
        /// <summary>
        /// Marks the toolbar as cleared, saves the current caption into HeaderText, resets the
        /// title and binds empty data.
        /// </summary>
        private void ClearBindData()
        {
            _isToolBarCleared = true;
            HeaderText = this.Text;
            this.Text = "Market Picture";
            BindData("", "", "", "", "", "", "", "", "");
        }
        /// <summary>
        /// Loads a scrip chosen in the main form's security toolbar, and does nothing if that
        /// toolbar has no lookup. The ISIN box is blanked first, so an empty ISIN is passed along
        /// with the lookup's instrument group and short name. Errors are swallowed.
        /// </summary>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            try
            {
                if (((MainForm)MdiParent).securityToolbar1.LookUpObject != null)
                {
					txtISINNo.Text = "";
                    _marketPictureView.ClearData();
                    _bestBuySell.ClearData();
					string ExternalFields1;
						ExternalFields1 = ((MainForm)MdiParent).securityToolbar1.LookUpObject.GetFieldValue("InstrumentGroup").ToString();
					string ExternalFields2 ;
						ExternalFields2 = ((MainForm)MdiParent).securityToolbar1.LookUpObject.GetFieldValue("ShortName").ToString();

					SecurityInformationDataSingleInstance(sourceName, ExternalFields1, Umc, txtISINNo.Text, ExternalFields2, "", null, null, null, null, true);
                    txtSymbolCI.Focus();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records the instrument type shown when the combo gets focus.
        /// </summary>
        private void cboInstrTypeCI_Enter(object sender, EventArgs e)
        {
            InstName = cboInstrTypeCI.Text;
        }

        /// <summary>
        /// Selects the whole symbol on entry so that typing replaces it.
        /// </summary>
        private void txtSymbolCI_Enter(object sender, EventArgs e)
        {
            txtSymbolCI.SelectAll();

        }
    }
}
