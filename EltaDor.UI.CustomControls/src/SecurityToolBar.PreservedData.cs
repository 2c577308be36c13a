/*
 * Remembers one chosen security for each exchange and instrument type, and restores it when the
 * toolbar's exchange or instrument selection points back to it. RebindStructureData reads the
 * current lookup row into _data and copies it into the matching slot field. GetPreservedData goes
 * the other way: it reads cboExchange together with cboInsTyp or an exchange-specific name combo,
 * and loads the matching slot into _data. FillExchangeControls builds the exchange,
 * instrument-type and market-type combos from LookUpService and applies the preferred exchange,
 * showing FONSE and FOBSE as NSE and BSE. FireFetchValuesEvent and FireRefreshValues share
 * _isRefreshed, so each fetch allows exactly one later run of the refresh handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;
using EltaDor.DataFeed;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.DAL;
namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        #region RebindStructureData
        /// <summary>
        /// Copies the chosen security's fields from _lookupObject into _data, then saves it in a
        /// slot kept for each exchange and instrument type, so GetPreservedData can bring it back
        /// when the user switches back. Nothing happens when no security is chosen.
        /// </summary>
        private void RebindStructureData()
        {
            if (_lookupObject != null)
            {
                // Exchange is read first because the series and instrument-name steps below decide
                // what to copy based on it.
                _data.exchange = _lookupObject.GetFieldValue("Exchange").ToString();
                _data.scripCode = _lookupObject.GetFieldValue("ScripCode").ToString();
                _data.symbol = _lookupObject.GetFieldValue("ShortName").ToString();
                // Series is not copied for NSE rows whose instrument group is F or O. For example,
                // exchange "NSE" with group "F" leaves _data.series holding whatever value it
                // already had.
                if (!((_data.exchange.Equals("NSE") && ((_lookupObject.GetFieldValue("INSTRUMENTGROUP").Equals("F")) || _lookupObject.GetFieldValue("INSTRUMENTGROUP").Equals("O")))))
                {
                    _data.series = _lookupObject.GetFieldValue("Series").ToString();
                }
                
                // For MCX, instrumentName and optionType are not read, so _data keeps its earlier
                // values for those two fields.
                if (!(_data.exchange.Equals("MCX")))
                {
                    _data.instrumentName = _lookupObject.GetFieldValue("InstrumentName").ToString();
                    _data.optionType = _lookupObject.GetFieldValue("OptionType").ToString();
                }
                // This value, together with exchange, chooses the slot in the switch below. It is
                // read under a different casing from the INSTRUMENTGROUP read above, but it is the
                // value that gets stored.
                _data.instrumentType = _lookupObject.GetFieldValue("InstrumentGroup").ToString();
                _data.longName = _lookupObject.GetFieldValue("CompanyName").ToString();
                _data.expiryDate = _lookupObject.GetFieldValue("ExpiryDate").ToString();
                _data.strikePrice = _lookupObject.GetFieldValue("StrikePrice").ToString();

                // With either key empty there is no slot to choose. _data still holds the new
                // values, but nothing is preserved.
                if (!string.IsNullOrEmpty(_data.exchange) && !string.IsNullOrEmpty(_data.instrumentType))
                {
                    // Only the exchange and type pairs listed here are saved. Any other pair, such
                    // as BSE with "S", or an exchange with no case, updates _data only.
                    switch (_data.exchange)
                    {
                        case "BSE":
                            if (_data.instrumentType.Equals("E"))
                            {
                                _dataBSE = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("F"))
                            {
                                _dataBSEF = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("O"))
                            {
                                _dataBSEO = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("I"))
                            {
                                _dataBSEI = _data.Copy();
                            }
                            break;

                        case "NSE":
                            if (_data.instrumentType.Equals("E"))
                            {
                                _dataNSEE = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("F"))
                            {
                                _dataNSEF = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("O"))
                            {
                                _dataNSEO = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("I"))
                            {
                                _dataNSEI = _data.Copy();
                            }
                            break;

                        case "OFSNSE":
                            if (_data.instrumentType.Equals("E"))
                            {
                                _dataOFSNSE = _data.Copy();
                            }
                            break;

                        case "NSE+BSE":
                            if (_data.instrumentType.Equals("E"))
                            {
                                _dataNSEBSE = _data.Copy();
                            }
                            break;

                        case "NCDEX":
                            if (_data.instrumentType.Equals("E"))
                            {
                                _dataNCDEXE = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("F"))
                            {
                                _dataNCDEXF = _data.Copy();
                            }
                            break;

                        // MCX, COMNSE and COMBSE each keep a single slot whatever the instrument
                        // type. GetPreservedData reads the MCX and COMNSE slots back without
                        // checking instrumentType.
                        case "MCX":
                            _dataMCX = _data.Copy();
                            break;

                        case "COMNSE":
                            _dataCOMNSE = _data.Copy();
                            break;

                        case "COMBSE":
                            _dataCOMBSE = _data.Copy();
                            break;

                        // MCXSX keeps one slot for its futures, spreads and options.
                        case "MCXSX":
                            if (_data.instrumentType.Equals("F") || _data.instrumentType.Equals("S") || _data.instrumentType.Equals("O"))
                            {
                                _dataMCXSX = _data.Copy();
                            }
                            break;

                        // CDNSE and CDBSE each split into three slots, for F, S and O. Any other
                        // type is not stored, while the read side falls back to the F slot.
                        case "CDNSE":
                            if (_data.instrumentType.Equals("F"))
                            {
                                _dataCDNSE = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("S"))
                            {
                                _dataCDNSES = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("O"))
                            {
                                _dataCDNSEO = _data.Copy();
                            }
                            break;


                        case "CDBSE":
                            if (_data.instrumentType.Equals("F"))
                            {
                                _dataCDBSE = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("S"))
                            {
                                _dataCDBSES = _data.Copy();
                            }
                            else if (_data.instrumentType.Equals("O"))
                            {
                                _dataCDBSEO = _data.Copy();
                            }
                            break;

                        default: break;
                    }
                }
            }
        }
        #endregion

        #region SetProperties
        private void SetProperties()
        {
        }
        #endregion

        #region FireFetchValuesEvent
        /// <summary>
        /// Sends the selected security's identifiers to fetchValuesDelegate. It does nothing when
        /// no delegate is attached or no security is selected.
        /// </summary>
        private void FireFetchValuesEvent()
        {
            if (fetchValuesDelegate != null)
            {
                if (_lookupObject != null)
                {
                    SetProperties();
                    // Arguments go in this order: exchange, DFCSCRIPCODE, TOKEN, short name,
                    // company name. These are upper-case field names and differ from the fields
                    // RebindStructureData reads.
                    fetchValuesDelegate(_lookupObject.GetFieldValue("EXCHANGE").ToString(), _lookupObject.GetFieldValue("DFCSCRIPCODE").ToString(), _lookupObject.GetFieldValue("TOKEN").ToString(), _lookupObject.GetFieldValue("SHORTNAME").ToString(), _lookupObject.GetFieldValue("COMPANYNAME").ToString());
                    // Clearing _isRefreshed arms FireRefreshValues, so the next refresh after this
                    // fetch runs the handler once.
                    _isRefreshed = false;
                }
            }
        }
        #endregion

        #region FireRefreshValues
        /// <summary>
        /// Runs refreshHandler at most once per fetch. After a run, _isRefreshed is true, and
        /// further calls do nothing until FireFetchValuesEvent clears it again.
        /// </summary>
        private void FireRefreshValues()
        {
            if (refreshHandler != null)
            {
                if (_isRefreshed==false)
                {
                    // isRefreshing and _isClearing are true only while the handler runs and the
                    // selection is reset. They are lowered afterwards in the reverse order they
                    // were raised.
                    isRefreshing = true;
                    _isClearing = true;                    
                    refreshHandler();
                    // The selected security is dropped and marked as changed. Until a new lookup
                    // object is set, RebindStructureData and FireFetchValuesEvent skip their work.
                    _isLookUpObjectChanged = true;
                    _lookupObject = null;
                    _isClearing = false;
                    isRefreshing = false;
                    _isRefreshed = true;
                 }                
              }
        }
        #endregion

        #region FillExchangeControls
        /// <summary>
        /// Rebuilds the three combos from scratch and then selects an exchange and instrument type
        /// from _preferredExchange.
        /// </summary>
        private void FillExchangeControls()
        {            
            // All three combos are cleared first, so calling this again does not duplicate
            // entries.
            cboExchange.Items.Clear();
            cboInsTyp.Items.Clear();
            cboMarketTyp.Items.Clear();            
            cboExchange.BeginUpdate();
            // The raw list is kept in exchangeList. GetPreferredExchange checks against it, and it
            // can still contain FONSE, FOBSE and MCXSXFO, which the combo never shows.
            exchangeList = LookUpService.GetExchangeList();
            foreach (string item in exchangeList)
            {
                // FONSE becomes NSE only when the list has no NSE of its own; FOBSE works the same
                // way for BSE. With [NSE, FONSE], only NSE is added, because FONSE fails all three
                // tests. With [FONSE] alone, NSE is added. MCXSXFO is never added.
                if (item == "FONSE" && (!exchangeList.Contains("NSE")))
                {
                    cboExchange.Items.Add("NSE");
                }
                else if (item == "FOBSE" && (!exchangeList.Contains("BSE")))
                {
                    cboExchange.Items.Add("BSE");
                }
                else if ((item != "FONSE") && (item != "FOBSE") && (item != "MCXSXFO"))
                {
                    cboExchange.Items.Add(item);
                }
            }
            cboExchange.EndUpdate();
            cboInsTyp.BeginUpdate();
            // Instrument types offered are E, F, O and S. The first, E, becomes the initial
            // selection below.
            cboInsTyp.Items.Add("E");
            cboInsTyp.Items.Add("F");
            cboInsTyp.Items.Add("O");
            cboInsTyp.Items.Add("S");
            cboInsTyp.EndUpdate();
            cboMarketTyp.BeginUpdate();
            cboMarketTyp.Items.Add("N");
            cboMarketTyp.Items.Add("O");
            cboMarketTyp.Items.Add("S");
            cboMarketTyp.Items.Add("A");
            cboMarketTyp.EndUpdate();
            cboInsTyp.SelectedIndex = 0;
            // IndexOf returns -1 when _preferredExchange is not a combo item, for example "FONSE"
            // after folding. That leaves no selected item until the Text assignment below.
            if (cboExchange.Items.Count >= 2)
                cboExchange.SelectedIndex = cboExchange.Items.IndexOf(_preferredExchange);
            else
                cboExchange.SelectedIndex = 0;
            cboMarketTyp.SelectedIndex = 0;
            // At design time no preferred exchange is applied, so the indices chosen above stand.
            if (!DesignMode)
            {
                if (!string.IsNullOrEmpty(_preferredExchange))
                {
                    // FONSE and FOBSE never appear as combo items, so they are shown as NSE and
                    // BSE. With no preference at all, NSE is used.
                    if (_preferredExchange.ToUpper().Equals("FONSE"))
                    {
                        cboExchange.Text = "NSE";
                    }
                    else if (_preferredExchange.ToUpper().Equals("FOBSE"))
                    {
                        cboExchange.Text = "BSE";
                    }
                    else
                    {
                        cboExchange.Text = _preferredExchange;
                    }
                    
                }
                else
                {
                    cboExchange.Text = "NSE";
                }                
            }

            // Called only after the exchange text is settled. The futures selection below comes
            // after it.
            GetInstrumentType();
            // A preference of FONSE or FOBSE, once shown as NSE or BSE, also starts the user on
            // instrument type F rather than E.
            if ((cboExchange.Text.ToUpper().Equals("NSE")) && (_preferredExchange != null) && (_preferredExchange.ToUpper().Equals("FONSE")))
            {
                cboInsTyp.SelectedItem = "F";
            }
            else if ((cboExchange.Text.ToUpper().Equals("BSE")) && (_preferredExchange != null) && (_preferredExchange.ToUpper().Equals("FOBSE")))
            {
                cboInsTyp.SelectedItem = "F";
            }
            
        }
        #endregion

        #region GetPreservedData
        
        /// <summary>
        /// Loads _data from the slot matching the current combos. It copies the slot only when the
        /// slot's key fields are filled; otherwise it sets _data to a new, blank ToolBarData. If
        /// the exchange text or instrument type matches no branch (COMBSE, for example, or BSE with
        /// "S"), _data is left unchanged.
        /// </summary>
        private void GetPreservedData()
        {
            switch (cboExchange.Text)
            {
                case "BSE":
                    if (cboInsTyp.Text.Equals("E"))
                    {
                        // Requiring exchange, instrumentType and symbol means a slot that was
                        // never saved, or saved with any of these empty, gives a blank ToolBarData
                        // rather than partial data.
                        if (!string.IsNullOrEmpty(_dataBSE.exchange) && !string.IsNullOrEmpty(_dataBSE.instrumentType) && !string.IsNullOrEmpty(_dataBSE.symbol))
                        {
                            _data = _dataBSE.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("F"))
                    {
                        if (!string.IsNullOrEmpty(_dataBSEF.exchange) && !string.IsNullOrEmpty(_dataBSEF.instrumentType) && !string.IsNullOrEmpty(_dataBSEF.symbol))
                        {
                            _data = _dataBSEF.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("O"))
                    {
                        if (!string.IsNullOrEmpty(_dataBSEO.exchange) && !string.IsNullOrEmpty(_dataBSEO.instrumentType) && !string.IsNullOrEmpty(_dataBSEO.symbol))
                        {
                            _data = _dataBSEO.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("I"))
                    {
                        if (!string.IsNullOrEmpty(_dataBSEI.exchange) && !string.IsNullOrEmpty(_dataBSEI.instrumentType) && !string.IsNullOrEmpty(_dataBSEI.symbol))
                        {
                            _data = _dataBSEI.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    break;

                case "NSE":
                    if (cboInsTyp.Text.Equals("E"))
                    {
                        if (!string.IsNullOrEmpty(_dataNSEE.exchange) && !string.IsNullOrEmpty(_dataNSEE.instrumentType) && !string.IsNullOrEmpty(_dataNSEE.symbol))
                        {
                            _data = _dataNSEE.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("F"))
                    {
                        if (!string.IsNullOrEmpty(_dataNSEF.exchange) && !string.IsNullOrEmpty(_dataNSEF.instrumentType) && !string.IsNullOrEmpty(_dataNSEF.symbol))
                        {
                            _data = _dataNSEF.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("O"))
                    {
                        if (!string.IsNullOrEmpty(_dataNSEO.exchange) && !string.IsNullOrEmpty(_dataNSEO.instrumentType) && !string.IsNullOrEmpty(_dataNSEO.symbol))
                        {
                            _data = _dataNSEO.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("I"))
                    {
                        if (!string.IsNullOrEmpty(_dataNSEI.exchange) && !string.IsNullOrEmpty(_dataNSEI.instrumentType) && !string.IsNullOrEmpty(_dataNSEI.symbol))
                        {
                            _data = _dataNSEI.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    break;

                case "OFSNSE":
                    if (cboInsTyp.Text.Equals("E"))
                    {
                        if (!string.IsNullOrEmpty(_dataOFSNSE.exchange) && !string.IsNullOrEmpty(_dataOFSNSE.instrumentType) && !string.IsNullOrEmpty(_dataOFSNSE.symbol))
                        {
                            _data = _dataOFSNSE.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    break;


                // NCDEX is chosen by the first letter of cboInsNameNCDEX rather than cboInsTyp. A
                // name starting with "C" reads the E slot, and one starting with "F" reads the F
                // slot. Any other name leaves _data unchanged.
                case "NCDEX": if (cboInsNameNCDEX.Text.StartsWith("C"))
                    {
                        if (!string.IsNullOrEmpty(_dataNCDEXE.exchange) && !string.IsNullOrEmpty(_dataNCDEXE.instrumentType) && !string.IsNullOrEmpty(_dataNCDEXE.symbol))
                        {
                            _data = _dataNCDEXE.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsNameNCDEX.Text.StartsWith("F"))
                    {
                        if (!string.IsNullOrEmpty(_dataNCDEXF.exchange) && !string.IsNullOrEmpty(_dataNCDEXF.instrumentType) && !string.IsNullOrEmpty(_dataNCDEXF.symbol))
                        {
                            _data = _dataNCDEXF.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    break;

                case "MCX":
                    // MCX requires only a non-empty name selection, and only exchange and symbol
                    // in the slot, since its slot is saved whatever the instrument type.
                    if (!string.IsNullOrEmpty(cboInsNameMCX.Text))
                    {
                        if (!string.IsNullOrEmpty(_dataMCX.exchange) && !string.IsNullOrEmpty(_dataMCX.symbol))
                        {
                            _data = _dataMCX.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }

                    }
                    break;

                // COMNSE follows the same rule as MCX, keyed on cboInsNameCOMNSE.
                case "COMNSE": if (!string.IsNullOrEmpty(cboInsNameCOMNSE.Text))
                    {
                        if (!string.IsNullOrEmpty(_dataCOMNSE.exchange) && !string.IsNullOrEmpty(_dataCOMNSE.symbol))
                        {
                            _data = _dataCOMNSE.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }

                    }
                    break;

                // All four branches read the same _dataMCXSX slot, matching the single slot
                // RebindStructureData writes for F, S and O.
                case "MCXSX":
                    if (cboInsTyp.Text.Equals("F"))
                    {
                        if (!string.IsNullOrEmpty(_dataMCXSX.exchange) && !string.IsNullOrEmpty(_dataMCXSX.instrumentType) && !string.IsNullOrEmpty(_dataMCXSX.symbol))
                        {
                            _data = _dataMCXSX.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("S"))
                    {
                        if (!string.IsNullOrEmpty(_dataMCXSX.exchange) && !string.IsNullOrEmpty(_dataMCXSX.instrumentType) && !string.IsNullOrEmpty(_dataMCXSX.symbol))
                        {
                            _data = _dataMCXSX.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("O"))
                    {
                        if (!string.IsNullOrEmpty(_dataMCXSX.exchange) && !string.IsNullOrEmpty(_dataMCXSX.instrumentType) && !string.IsNullOrEmpty(_dataMCXSX.symbol))
                        {
                            _data = _dataMCXSX.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(_dataMCXSX.exchange) && !string.IsNullOrEmpty(_dataMCXSX.instrumentType) && !string.IsNullOrEmpty(_dataMCXSX.symbol))
                        {
                            _data = _dataMCXSX.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    break;

                // Any type other than S or O, for example "E", falls back to the CDNSE futures
                // slot.
                case "CDNSE":
                    if (cboInsTyp.Text.Equals("F"))
                    {
                        if (!string.IsNullOrEmpty(_dataCDNSE.exchange) && !string.IsNullOrEmpty(_dataCDNSE.instrumentType) && !string.IsNullOrEmpty(_dataCDNSE.symbol))
                        {
                            _data = _dataCDNSE.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("S"))
                    {
                        if (!string.IsNullOrEmpty(_dataCDNSES.exchange) && !string.IsNullOrEmpty(_dataCDNSES.instrumentType) && !string.IsNullOrEmpty(_dataCDNSES.symbol))
                        {
                            _data = _dataCDNSES.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("O"))
                    {
                        if (!string.IsNullOrEmpty(_dataCDNSEO.exchange) && !string.IsNullOrEmpty(_dataCDNSEO.instrumentType) && !string.IsNullOrEmpty(_dataCDNSEO.symbol))
                        {
                            _data = _dataCDNSEO.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(_dataCDNSE.exchange) && !string.IsNullOrEmpty(_dataCDNSE.instrumentType) && !string.IsNullOrEmpty(_dataCDNSE.symbol))
                        {
                            _data = _dataCDNSE.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    break;

                // CDBSE mirrors CDNSE: there are separate S and O slots, and every other type
                // reads the futures slot.
                case "CDBSE":
                    if (cboInsTyp.Text.Equals("F"))
                    {
                        if (!string.IsNullOrEmpty(_dataCDBSE.exchange) && !string.IsNullOrEmpty(_dataCDBSE.instrumentType) && !string.IsNullOrEmpty(_dataCDBSE.symbol))
                        {
                            _data = _dataCDBSE.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("S"))
                    {
                        if (!string.IsNullOrEmpty(_dataCDBSES.exchange) && !string.IsNullOrEmpty(_dataCDBSES.instrumentType) && !string.IsNullOrEmpty(_dataCDBSES.symbol))
                        {
                            _data = _dataCDBSES.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else if (cboInsTyp.Text.Equals("O"))
                    {
                        if (!string.IsNullOrEmpty(_dataCDBSEO.exchange) && !string.IsNullOrEmpty(_dataCDBSEO.instrumentType) && !string.IsNullOrEmpty(_dataCDBSEO.symbol))
                        {
                            _data = _dataCDBSEO.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(_dataCDBSE.exchange) && !string.IsNullOrEmpty(_dataCDBSE.instrumentType) && !string.IsNullOrEmpty(_dataCDBSE.symbol))
                        {
                            _data = _dataCDBSE.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    break;

                // NSE+BSE keeps only an E slot. Any other type leaves _data unchanged.
                case "NSE+BSE":
                    if (cboInsTyp.Text.Equals("E"))
                    {
                        if (!string.IsNullOrEmpty(_dataNSEBSE.exchange) && !string.IsNullOrEmpty(_dataNSEBSE.instrumentType) && !string.IsNullOrEmpty(_dataNSEBSE.symbol))
                        {
                            _data = _dataNSEBSE.Copy();
                        }
                        else
                        {
                            _data = new ToolBarData();
                        }
                    }
                    break;
            }
        }
        #endregion

        #region  GetPreferredExchange
        /// <summary>
        /// Returns the stored preferred exchange, first replacing it with exchangeList[0] when the
        /// stored value is not in the list. For example, with a preference of "NCDEX" and a list of
        /// [NSE, BSE], "NSE" is written back through PreferencesController and returned.
        /// exchangeList must be filled first, as FillExchangeControls does.
        /// </summary>
        private string GetPreferredExchange()
        {
            if (!exchangeList.Contains(PreferencesController.PreferredExchange))
                PreferencesController.PreferredExchange = exchangeList[0].ToString();
            return PreferencesController.PreferredExchange;

        }
        #endregion
    }
}
