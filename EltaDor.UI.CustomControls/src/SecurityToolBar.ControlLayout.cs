/*
 * Arranges and filters the security toolbar's many selector controls depending on whether it is
 * hosted by the main form or by another form, decided each time by comparing _parentName with
 * _mainFormName. PositionControls moves every selector onto the same row as cboExchange.
 * HideUnusedControls uses the same test to set the exchange tooltip and hide whichever set of
 * controls does not belong to that host, so the two methods always agree on which set is active.
 * The remaining helpers pick a warning text from the exchange, instrument type and _controlName,
 * move keyboard focus, convert strings to numbers without throwing, and drop the current lookup
 * result when its expiry date is not among the listed dates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Utility;
using EltaDor.UI.Utility;
using EltaDor.Framework.Services;

namespace EltaDor.UI.CustomControls
{
    #region SecurityToolBar

    public partial class SecurityToolBar : UserControl
    {
        #region Private Methods
        /// <summary>
        /// Used to show or hide controls according to parent form
        /// </summary>
        private void PositionControls()
        {
            // Equals is called on _parentName, so it must be non-null here or a
            // NullReferenceException is thrown. The comparison is case-sensitive, and
            // HideUnusedControls repeats the same test.
            if (_parentName.Equals(_mainFormName))
            {
                // Every main-form selector is given the Top of cboExchange, so all of them sit on
                // one row and overlap wherever their Left values coincide. Which of them appears
                // is then controlled only through Visible, not through position.
                cboExpDateNSE_F.Top = cboExchange.Top;
                cboExpDateNSE_O.Top = cboExchange.Top;
                cboInsNameNSE_F.Top = cboExchange.Top;
                cboInsNameNSE_O.Top = cboExchange.Top;
                cboInsTyp.Top = cboExchange.Top;
                cboMarketTyp.Top = cboExchange.Top;
                cboTmpScripCodeBSE.Top = cboExchange.Top;
                cboTmpScripID.Top = cboExchange.Top;
                cboTmpSecDesc.Top = cboExchange.Top;
                cboTmpSecGrp.Top = cboExchange.Top;
                cboScripCodeBSE.Top = cboExchange.Top;
                cboScripID.Top = cboExchange.Top;
                cboSecDesc.Top = cboExchange.Top;
                cboSecGrp.Top = cboExchange.Top;
                cboSecName.Top = cboExchange.Top;
                cboSecSeries.Top = cboExchange.Top;
                cboSecSymbolNSE_E.Top = cboExchange.Top;
                cboSecSymbolNSE_F_FUTIDX.Top = cboExchange.Top;
                cboSecSymbolNSE_F_FUTSTK.Top = cboExchange.Top;
                cboSecSymbolNSE_F_FUTIVX.Top = cboExchange.Top;
                cboSecSymbolNSE_F_FUTINT.Top = cboExchange.Top;
                cboSecSymbolNSE_O_OPTIDX.Top = cboExchange.Top;
                cboSecSymbolNSE_O_OPTSTK.Top = cboExchange.Top;
                cboStrikePrice.Top = cboExchange.Top;
                cboTyp.Top = cboExchange.Top;
                cboSecSymbolNCDEX_FUTCOM.Top = cboExchange.Top;
                cboExpDateNCDEX_FUTCOM.Top = cboExchange.Top;
                cboInsNameNCDEX.Top = cboExchange.Top;
                cboSecSymbolNCDEX_COMDT.Top = cboExchange.Top;
                cboSecSymbolMCX_FUTCOM.Top = cboExchange.Top;
                cboSymbolMCX_FUTIDX.Top = cboExchange.Top;
                cboSecSymbolMCX_COM.Top = cboExchange.Top;
                cboNCDEXOptionExpDate.Top = cboExchange.Top;
                cboNCDEXOptionStrikePrice.Top = cboExchange.Top;
                cboNCDEXOptionSymbol.Top = cboExchange.Top;
                cboNCDEXOptionType.Top = cboExchange.Top;
                cboNCDEXFUTIDXSymbol.Top = cboExchange.Top;
                cboMCXOptionSymbol.Top = cboExchange.Top;
                cboMCXOPINDSymbol.Top = cboExchange.Top;
                cboMCXOptionExpiryDate.Top = cboExchange.Top;
                cboMCXOptionStrikePrice.Top = cboExchange.Top;
                cboMCXOptionType.Top = cboExchange.Top;
                cboExpDateMCX.Top = cboExchange.Top;
                cboInsNameMCX.Top = cboExchange.Top;
                cboMCXOPTCOMSymbol.Top = cboExchange.Top;
                cboSymbolCOMNSE_FUTCOM.Top = cboExchange.Top;
                cboCOMNSEOptionSymbol.Top = cboExchange.Top;
                cboSymbolCOMNSE_COM.Top = cboExchange.Top;
                cboCOMNSEOptionExpiryDate.Top = cboExchange.Top;
                cboExpDateCOMNSE.Top = cboExchange.Top;
                cboCOMNSE_StrikePrice.Top = cboExchange.Top;
                cboCOMNSEOptionType.Top = cboExchange.Top;
                cboInsNameCOMNSE.Top = cboExchange.Top;
                cboSecSymbolACE_FUTCOM.Top = cboExchange.Top;
                cboSecSymbolNSEBSE.Top = cboExchange.Top;


                cboSecSymbolBSE_F_FUTIDX.Top = cboExchange.Top;
                cboSecSymbolBSE_F_FUTSTK.Top = cboExchange.Top;
                cboSecSymbolBSE_F_FUTINT.Top = cboExchange.Top;
                cboExpDateBSE_F.Top = cboExchange.Top;
                cboInsNameBSE_F.Top = cboExchange.Top;
                cboInsNameBSE_O.Top = cboExchange.Top;
                cboExpDateBSE_O.Top = cboExchange.Top;
                cboSecSymbolBSE_O_OPTIDX.Top = cboExchange.Top;
                cboSecSymbolBSE_O_OPTSTK.Top = cboExchange.Top;
                cboStrikePriceBSE.Top = cboExchange.Top;
                cboTypBSE.Top = cboExchange.Top;

                cboCommonCode_ANY.Top = cboExchange.Top;
                cboNSECode_ANY.Top = cboExchange.Top;
                cboBSECode_ANY.Top = cboExchange.Top;
                // The ISIN label is set 2 pixels lower than the combos rather than level with
                // them. For example, if cboExchange.Top is 5, the label gets Top 7 while every
                // combo gets 5.
                lblISINCode_ANY.Top = cboExchange.Top +2;

                cboExpDateMCXSX_O.Top = cboExchange.Top;
                cboInsNameMCXSX_O.Top = cboExchange.Top;
                cboSecSymbolMCXSX_O_OPTCUR.Top = cboExchange.Top;
                cboMCXSXSymbolOPTINT.Top = cboExchange.Top;
                cboMCXSXSymbolOPTIRO.Top = cboExchange.Top;
                cboMCXSX_StrikePrice.Top = cboExchange.Top;
                cboMCXSXTyp.Top = cboExchange.Top;

                cboExpDateMCXSX_F.Top = cboExchange.Top;
                cboInsNameMCXSX_F.Top = cboExchange.Top;
                cboSecSymbolMCXSX_F_FUTCUR.Top = cboExchange.Top;
                cboSecSymbolMCXSX_F_FUTIRF.Top = cboExchange.Top;

                cboExpDateCDNSE_F.Top = cboExchange.Top;
                cboInsNameCDNSE_F.Top = cboExchange.Top;
                cboSecSymbolCDNSE_F_FUTSTK.Top = cboExchange.Top;
                cboSecSymbolCDNSE_F_FUTIRD.Top = cboExchange.Top;
                cboSecSymbolCDNSE_F_FUTIRT.Top = cboExchange.Top;
                cboSecSymbolCDNSE_F_FUTIRC.Top = cboExchange.Top;

                cboInsNameMCXSX_S.Top = cboExchange.Top;
                cboSecSymbolMCXSX_S_CUR.Top = cboExchange.Top;

                cboExpDateCDNSE_O.Top = cboExchange.Top;
                cboInsNameCDNSE_O.Top = cboExchange.Top;
                cboSecSymbolCDNSE_O_OPTCUR.Top = cboExchange.Top;
                cboSecSymbolCDNSE_O_OPTIRC.Top = cboExchange.Top;

                cboInsNameCDNSE_S.Top = cboExchange.Top;
                cboSecSymbolCDNSE_S_USDCUR.Top = cboExchange.Top;
                cboCDNSE_StrikePrice.Top = cboExchange.Top;
                cboCDNSETyp.Top = cboExchange.Top;
                cboSecSymbolNSE_F_SPREAD.Top = cboExchange.Top;
                cboSecSymbolCDNSE_F_SPREAD.Top = cboExchange.Top;
                cboSecSymbolNCDEX_SPREAD.Top = cboExchange.Top;
                cboSecSymbolMCX_SPREAD.Top = cboExchange.Top;
                cboSecSymbolCDBSE_F_SPREAD.Top = cboExchange.Top;

                cboInsNameMCXSXEQ.Top = cboExchange.Top;
                CbomcxsxfoEDate.Top = cboExchange.Top;
                CboMcxsxfoOptionT.Top = cboExchange.Top;
                CbomcsxfoStricP.Top = cboExchange.Top;
                cboInsTyp.Top = cboExchange.Top;

                cbomcxsxeqseries.Top = cboExchange.Top;
                cbomcxsxeqcompname.Top = cboExchange.Top;
                cbomcxsxeqsymbolname.Top = cboExchange.Top;

                cboExpDateCDBSE_F.Top = cboExchange.Top;
                cboInsNameCDBSE_F.Top = cboExchange.Top;
                cboSecSymbolCDBSE_F_FUTSTK.Top = cboExchange.Top;
                cboSecSymbolCDBSE_F_FUTIRD.Top = cboExchange.Top;
                cboSecSymbolCDBSE_F_FUTIRT.Top = cboExchange.Top;
                cboSecSymbolCDBSE_F_FUTIRC.Top = cboExchange.Top;

                cboExpDateCDBSE_O.Top = cboExchange.Top;
                cboInsNameCDBSE_O.Top = cboExchange.Top;
                cboSecSymbolCDBSE_O_OPTCUR.Top = cboExchange.Top;
                cboSecSymbolCDBSE_O_OPTIRD.Top = cboExchange.Top;

                cboInsNameCDBSE_S.Top = cboExchange.Top;
                cboSecSymbolCDBSE_S_USDCUR.Top = cboExchange.Top;
                cboCDBSE_StrikePrice.Top = cboExchange.Top;
                cboCDBSETyp.Top = cboExchange.Top;

                cboIndexSymbol.Top = cboExchange.Top;
                cboComIndex.Top = cboExchange.Top;

                cboOFSNSESeries.Top = cboExchange.Top;
                cboOFSNSECompanyName.Top = cboExchange.Top;
                cboOFSNSESymbol.Top = cboExchange.Top;

                // The search buttons are aligned to the same row as the combos, so they move
                // together with the rest of the toolbar.
                btnBSEEqSearch.Top = cboExchange.Top;
                btnNSEEqSearch.Top = cboExchange.Top;
                btnNSEFutSearch.Top = cboExchange.Top;
                btnNSEOptSearchMode.Top = cboExchange.Top;
                btnBSEFutSearch.Top = cboExchange.Top;
                btnBSEOptSearch.Top = cboExchange.Top;
                btnCDBSEOpt.Top = cboExchange.Top;
                btnCDBSEFutSpread.Top = cboExchange.Top;
                btnCDNSEFutSearch.Top = cboExchange.Top;
                btnCDNSEOpt.Top = cboExchange.Top;
                btnCDNSESpread.Top = cboExchange.Top;

                btnMCXSXFut.Top = cboExchange.Top;
                btnMCXSXOpt.Top = cboExchange.Top;
                btnMCXSXSpread.Top = cboExchange.Top;

                btnIndex.Top = cboExchange.Top;
                btnMCXSearch.Top = cboExchange.Top;
                btnNCDEXSearch.Top = cboExchange.Top;
                btnCOMNSESearchFUTCOM.Top = cboExchange.Top;

                // The symbol text boxes follow the same rule: their Top is copied from cboExchange
                // like every other control in this branch.
                txtNSEEQ.Top = cboExchange.Top;
                txtNSE_F_Symbol.Top = cboExchange.Top;
                txtNSE_O_Symbol.Top = cboExchange.Top;
                txtBSEEqSymbol.Top = cboExchange.Top;
                txtBSE_O_Symbol.Top = cboExchange.Top;
                txtBSE_F_Symbol.Top = cboExchange.Top;
                txtMCXFUTSymbol.Top = cboExchange.Top;
                txtMCXOptionSymbol.Top = cboExchange.Top;
                txtNCDEXOptionSymbol.Top = cboExchange.Top;
                txtNCDEXFUTSymbol.Top = cboExchange.Top;
                txtMCXCOMSymbol.Top = cboExchange.Top;
                txtNCDEXCOMSymbol.Top = cboExchange.Top;
                txtNSEIndex.Top = cboExchange.Top;
                txtMCXIndex.Top = cboExchange.Top;
                txtBSEIndex.Top = cboExchange.Top;
                txtNCDEXIndex.Top = cboExchange.Top;

                txtCDNSE_F.Top = cboExchange.Top;
                txtCDNSE_O.Top = cboExchange.Top;
                txtCDNSESpread.Top = cboExchange.Top;


                txtCDBSE_F.Top = cboExchange.Top;
                txtCDBSE_O.Top = cboExchange.Top;
                txtCDBSESpread.Top = cboExchange.Top;

                txtMCXSX_F.Top = cboExchange.Top;
                txtMCXSX_O.Top = cboExchange.Top;

                txtCDNSESpot.Top = cboExchange.Top;
                txtMCXSXSpot.Top = cboExchange.Top;

                txtMCXSpread.Top = cboExchange.Top;
                txtNCDEXSpread.Top = cboExchange.Top;

                txtNSESpread.Top = cboExchange.Top;

                txtOFSNSESymbol.Top = cboExchange.Top;
                txtSymbolNSEBSE.Top = cboExchange.Top;
                txtCOMNSEFUTSymbol.Top = cboExchange.Top;
                txtCOMNSEOptionSymbol.Top = cboExchange.Top;
                txtSymbolCOMNSE_COM.Top = cboExchange.Top;

                #region Tagging
                // The tagged SLBM controls get the same alignment as the rest of the main-form
                // set.
                cboSLBMNEQSymbol.Top = cboExchange.Top;
                cboSLBMNSeries.Top = cboExchange.Top;
                cboSLBMNCompanyName.Top = cboExchange.Top;
                txtSLBMNEQSymbol.Top = cboExchange.Top;
                #endregion
            }
            else
            {
                // Controls for second level or child
                txtScripCodeChild.Top = cboExchange.Top;
                // Only the eight child controls are moved in this branch; the main-form selectors
                // keep whatever Top they already had, and HideUnusedControls hides part of them
                // for this host.
                txtInstrumentNameChild.Top = cboExchange.Top;
                txtSymbolChild.Top = cboExchange.Top;
                txtSeriesChild.Top = cboExchange.Top;
                cboExpDateChild.Top = cboExchange.Top;
                cboStrikePriceChild.Top = cboExchange.Top;
                cboOptionTypeChild.Top = cboExchange.Top;
                txtMarketTypeChild.Top = cboExchange.Top;
            }
        }

        /// <summary>
        /// Used to hide the controls those are not used in currrent module and assign the tooltip text to the exchanges
        /// </summary>
        private void HideUnusedControls()
        {
            if (_parentName.Equals(_mainFormName))
            {
                // On the main form the tooltip also shows the keyboard shortcut; on other hosts
                // the else branch sets a plain label instead.
                ttSecurityToolbar.SetToolTip(cboExchange, "Exchange (Ctrl + S)");
                // MaxLength limits only what the user types into these two combos to 3 characters;
                // items added in code are not cut to that length.
                cboSecSeries.MaxLength = 3;
                cboSecGrp.MaxLength = 3;

                // Hide controls of level-2 or child
                txtScripCodeChild.Visible = false;
                // On the main form only the child controls are hidden here. The visibility of the
                // main-form selectors is left unchanged by this method.
                txtInstrumentNameChild.Visible = false;
                txtSymbolChild.Visible = false;
                txtSeriesChild.Visible = false;
                cboExpDateChild.Visible = false;
                cboStrikePriceChild.Visible = false;
                cboOptionTypeChild.Visible = false;
                txtMarketTypeChild.Visible = false;
            }
            else
            {
                // A host other than the main form gets a tooltip without the shortcut hint.
                ttSecurityToolbar.SetToolTip(cboExchange, "Exchange Name");
                // Hide controls of Order window
                cboScripCodeBSE.Visible = false;
                // Only the combos listed in this branch and the ISIN label are hidden. The buttons
                // and text boxes aligned in PositionControls, and combos not named here, keep
                // their current visibility.
                cboInsNameNSE_F.Visible = false;
                cboInsNameNSE_O.Visible = false;
                cboScripID.Visible = false;

                cboSecSymbolNSE_E.Visible = false;
                cboSecSymbolNSE_F_FUTIDX.Visible = false;
                cboSecSymbolNSE_F_FUTINT.Visible = false;
                cboSecSymbolNSE_F_FUTSTK.Visible = false;
                cboSecSymbolNSE_F_FUTIVX.Visible = false;
                cboSecSymbolNSE_O_OPTIDX.Visible = false;
                cboSecSymbolNSE_O_OPTSTK.Visible = false;

                cboInsNameNCDEX.Visible = false;
                cboSecSymbolNCDEX_COMDT.Visible = false;
                cboSecSymbolNCDEX_FUTCOM.Visible = false;

                cboSymbolMCX_FUTIDX.Visible = false;

                cboExpDateNCDEX_FUTCOM.Visible = false;
                cboSecSymbolMCX_FUTCOM.Visible = false;
                cboNCDEXFUTIDXSymbol.Visible = false;
                cboSecSymbolMCX_COM.Visible = false;

                cboExpDateMCX.Visible = false;
                cboInsNameMCX.Visible = false;
                cboSecSymbolACE_FUTCOM.Visible = false;
                cboSecSymbolNSEBSE.Visible = false;

                cboSecGrp.Visible = false;
                cboSecSeries.Visible = false;
                cboSecDesc.Visible = false;
                cboSecName.Visible = false;

                cboSecSymbolBSE_F_FUTIDX.Visible = false;
                cboSecSymbolBSE_F_FUTINT.Visible = false;
                cboSecSymbolBSE_F_FUTSTK.Visible = false;

                cboInsNameBSE_F.Visible = false;
                cboExpDateBSE_F.Visible = false;

                cboTmpScripCodeBSE.Visible = false;
                cboTmpScripID.Visible = false;
                cboTmpSecDesc.Visible = false;
                cboTmpSecGrp.Visible = false;

                cboExpDateNSE_F.Visible = false;
                cboExpDateNSE_O.Visible = false;
                cboStrikePrice.Visible = false;
                cboTyp.Visible = false;
                cboMarketTyp.Visible = false;

                cboInsNameBSE_O.Visible = false;
                cboExpDateBSE_O.Visible = false;
                cboSecSymbolBSE_O_OPTIDX.Visible = false;
                cboSecSymbolBSE_O_OPTSTK.Visible = false;
                cboStrikePriceBSE.Visible = false;
                cboTypBSE.Visible = false;


                // The three code combos and the ISIN label are hidden together, so no part of that
                // lookup group stays visible without the others.
                cboCommonCode_ANY.Visible = false;
                cboNSECode_ANY.Visible = false;
                cboBSECode_ANY.Visible = false;
                lblISINCode_ANY.Visible = false;

                cboInsNameCDNSE_S.Visible = false;
                cboInsNameCDNSE_F.Visible = false;
                cboSecSymbolCDNSE_S_USDCUR.Visible = false;
                cboSecSymbolCDNSE_F_FUTSTK.Visible = false;
                cboExpDateCDNSE_F.Visible = false;

                cboSecSymbolCDNSE_O_OPTCUR.Visible = false;
                cboSecSymbolCDNSE_O_OPTIRC.Visible = false;
                cboInsNameCDNSE_O.Visible = false;
                cboExpDateCDNSE_O.Visible = false;
                cboCDNSE_StrikePrice.Visible = false;
                cboCDNSETyp.Visible = false;

                cboSecSymbolMCXSX_O_OPTCUR.Visible = false;
                cboMCXSXSymbolOPTINT.Visible = false;
                cboMCXSXSymbolOPTIRO.Visible = false;
                cboInsNameMCXSX_O.Visible = false;
                cboExpDateMCXSX_O.Visible = false;
                cboMCXSX_StrikePrice.Visible = false;
                cboMCXSXTyp.Visible = false;

                cboSecSymbolMCXSX_F_FUTCUR.Visible = false;
                cboSecSymbolMCXSX_F_FUTIRF.Visible = false;
                cboInsNameMCXSX_F.Visible = false;
                cboExpDateMCXSX_F.Visible = false;

                // MCXSX STRIP
                cboInsNameMCXSX_S.Visible = false;
                // The strip combos for this exchange are hidden alongside its futures and options
                // combos.
                cboSecSymbolMCXSX_S_CUR.Visible = false;

                cboSecSymbolNSE_F_SPREAD.Visible = false;
                cboSecSymbolCDNSE_F_SPREAD.Visible = false;
                cboSecSymbolNCDEX_SPREAD.Visible = false;
                cboSecSymbolMCX_SPREAD.Visible = false;
                cboSecSymbolCDBSE_F_SPREAD.Visible = false;
                cboInsNameMCXSXEQ.Visible = false;
                CbomcxsxfoEDate.Visible = false;
                CboMcxsxfoOptionT.Visible = false;
                CbomcsxfoStricP.Visible = false;

                cbomcxsxeqseries.Visible = false;
                cbomcxsxeqcompname.Visible = false;
                cbomcxsxeqsymbolname.Visible = false;

                cboInsNameCDBSE_S.Visible = false;
                cboInsNameCDBSE_F.Visible = false;
                cboSecSymbolCDBSE_S_USDCUR.Visible = false;
                cboSecSymbolCDBSE_F_FUTSTK.Visible = false;
                cboExpDateCDBSE_F.Visible = false;

                cboSecSymbolCDBSE_O_OPTCUR.Visible = false;
                cboSecSymbolCDBSE_O_OPTIRD.Visible = false;
                cboInsNameCDBSE_O.Visible = false;
                cboExpDateCDBSE_O.Visible = false;
                cboCDBSE_StrikePrice.Visible = false;
                cboCDBSETyp.Visible = false;

                // The SLBM combos are hidden, but txtSLBMNEQSymbol is not set here, so its
                // visibility stays as it was.
                cboSLBMNEQSymbol.Visible = false;
                cboSLBMNSeries.Visible = false;
                cboSLBMNCompanyName.Visible = false;
            }
        }

        /// <summary>
        /// Show error message according the exchange and instrument type selected
        /// </summary>
        /// <param name="exchange">Exchange selected from toolbar</param>
        /// <param name="instrumentType">Instrument type selected from toolbar</param>
        private void DisplayError(string exchange, string instrumentType)
        {
            // A null or empty exchange returns without showing any message, so the caller gets no
            // feedback in that case.
            if (string.IsNullOrEmpty(exchange))
                return;
            // The exchange is matched by exact, case-sensitive comparison with the enum name, so
            // "nse" falls through to the final else. _controlName is only read when the instrument
            // type equals EQ, because && short-circuits, so it must be non-null only in that case.
            if (!string.IsNullOrEmpty(instrumentType) && exchange.Equals(Enums.ExchangeType.NSE.ToString()))
            {
                // Example: exchange "NSE", instrumentType "EQ" and _controlName
                // "txtScripCodeChild" skip this test and show "Invalid Scrip Code !". The same
                // exchange with instrumentType "FUTIDX" gives "Invalid Scrip Details !".
                if (instrumentType.Equals(Enums.InstrumentType.EQ.ToString()) && _controlName.Equals("txtSymbolChild"))
                    CommonUtility.ShowMessage("Invalid Symbol/Series !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (instrumentType.Equals(Enums.InstrumentType.EQ.ToString()) && _controlName.Equals("txtScripCodeChild"))
                    CommonUtility.ShowMessage("Invalid Scrip Code !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    CommonUtility.ShowMessage("Invalid Scrip Details !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!string.IsNullOrEmpty(instrumentType) && exchange.Equals(Enums.ExchangeType.BSE.ToString()))
            {
                // This BSE branch picks its text by exactly the same rules as the NSE branch
                // above.
                if (instrumentType.Equals(Enums.InstrumentType.EQ.ToString()) && _controlName.Equals("txtSymbolChild"))
                    CommonUtility.ShowMessage("Invalid Symbol/Series !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (instrumentType.Equals(Enums.InstrumentType.EQ.ToString()) && _controlName.Equals("txtScripCodeChild"))
                    CommonUtility.ShowMessage("Invalid Scrip Code !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    CommonUtility.ShowMessage("Invalid Scrip Details !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                CommonUtility.ShowMessage("Invalid Symbol/Series !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Used to set the cursor to controls
        /// </summary>
        /// <param name="selectControl">For setting the focus</param>
        public void SetFocusToControls(string selectControl)
        {
            // A null selectControl fails every test here and reaches the final else, which focuses
            // txtSymbolChild. An empty or whitespace-only value does nothing on the main form, and
            // on any other host it focuses txtSymbolChild.
            if (selectControl != null && selectControl.Trim().Length == 0)
            {
                if (_parentName.Equals(_mainFormName))
                    return;
                // This line runs only when the host is not the main form, because the main form
                // returned just above.
                txtSymbolChild.Focus();
            }
            else if (selectControl != null && selectControl.Equals("First"))
                cboExchange.Focus();
            else if (selectControl != null && selectControl.Equals("txtSymbolChild"))
            {
                // Selecting the whole text after giving focus lets the next keystroke replace the
                // symbol instead of appending to it. For example, with Text "INFY", SelectionStart
                // becomes 0 and SelectionLength becomes 4.
                txtSymbolChild.Focus();
                txtSymbolChild.SelectionStart = 0;
                txtSymbolChild.SelectionLength = txtSymbolChild.Text.Length;
            }
            else
            {
                // Any unrecognised value, including null, focuses txtSymbolChild and leaves its
                // current selection as it is.
                txtSymbolChild.Focus();
            }
        }

        /// <summary>
        /// Used for converting the string to double
        /// </summary>
        /// <param name="valueToCheck">Value to be checked</param>
        /// <param name="result">Converted value</param>
        /// <returns>Return whether the given value is double or not</returns>
        private bool IsNumber(string valueToCheck, out double result)
        {
            // The result is reported through the returned flag rather than an exception, so
            // callers can test input in a plain if statement.
            bool convertedFlag;
            try
            {
                result = Convert.ToDouble(valueToCheck);
                convertedFlag = true;
            }
            catch
            {
                // A FormatException or OverflowException from the conversion lands here. The out
                // parameter must still be assigned on this path, so it is set to 0; for example,
                // "abc" gives false and 0.
                result = 0;
                convertedFlag = false;
            }
            return convertedFlag;
        }

        /// <summary>
        /// Works like IsNumber but parses through decimal first, so it accepts a narrower set of
        /// inputs. Example: "1e5" is accepted by IsNumber but fails here, because decimal parsing
        /// does not allow an exponent by default.
        /// </summary>
        private bool IsDouble(string valueToCheck, out double result)
        {
            bool convertedFlag;
            try
            {
                // Values outside the decimal range, roughly ±7.9e28, throw OverflowException and
                // are reported as false, even though they would fit in a double.
                decimal valueIs = Convert.ToDecimal(valueToCheck);
                // The cast to double may round digits beyond about 15 to 17 significant figures,
                // so the value coming out can differ slightly from the decimal that was parsed.
                result = (double)valueIs;
                convertedFlag = true;
            }
            catch
            {
                // On any failure the method reports false with result 0, matching IsNumber, so
                // callers can treat the two helpers the same way.
                result = 0;
                convertedFlag = false;
            }
            return convertedFlag;
        }

        /// <summary>
        /// Clears _lookupObject when its expiry date is not among the expiry dates listed for the
        /// current exchange, instrument type and symbol in _data. Nothing is returned; callers find
        /// out by checking whether _lookupObject became null.
        /// </summary>
        private void CheckForDates()
        {
            //Checking whether the expiry date corresponds to listed dates in exchange file
            List<string> ddlexpiry = LookUpService.GetDistictValues(_data.exchange, _data.instrumentType, "ExpiryDate", _data.symbol, null, 3);
            // A null or empty list keeps _lookupObject unchanged, so an unlisted symbol is never
            // rejected here. Otherwise the match is an exact string comparison against
            // EXPIRYDATE's ToString form. For example, "27-Mar-2025" does not match "27/03/2025".
            // When the list is non-empty, _lookupObject and that field value must be non-null, or
            // a NullReferenceException is thrown.
            if (ddlexpiry != null && ddlexpiry.Count > 0 && !ddlexpiry.Contains(_lookupObject.GetFieldValue("EXPIRYDATE").ToString()))
                _lookupObject = null;
        }
        #endregion
    }

    #endregion
}
