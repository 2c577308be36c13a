/*
 * Picks which symbol entry control the security toolbar shows for the active market segment: a
 * free-text search box or its paired combo box. It also exposes two string properties and four
 * events whose handlers are combined into and removed from private delegate fields by hand.
 * DisplayTextBoxComboBox hides every symbol text box first, then switches on the name of the text
 * box passed in, and a per-segment IsTextBoxSearch flag decides whether that text box or the given
 * combo box becomes visible. For the BSE equity, NSE equity and SLBM cases, a
 * ResizeSymbolSmartTextBox flag also widens or narrows the text box and moves the neighbouring
 * search button and combos, with x positions that differ by a pixel or two when the trading source
 * is "7". The method does nothing while logged out, and the empty catch turns any exception into a
 * silent no-op.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        /// <summary>
        /// Plain wrapper over _dealerType with no checks, so null or any string is stored and
        /// returned exactly as given.
        /// </summary>
        public string DealerType
        {
            get { return _dealerType; }
            set { _dealerType = value; }
        }

        /// <summary>
        /// Handlers are kept in fetchValuesDelegate, so anything that raises FetchValues must read
        /// that field, not the event.
        /// </summary>
        public event SecurityToolBarDelegate FetchValues
        {
            add
            {
                // Delegate.Combine appends the new handler to the invocation list; when the field
                // is still null the result is just the new handler, so the first subscription
                // needs no special case.
                fetchValuesDelegate = (SecurityToolBarDelegate)System.Delegate.Combine(fetchValuesDelegate, value);
            }

            remove
            {
                // Delegate.Remove drops the last matching occurrence; removing a handler that was
                // never added leaves the field unchanged, and removing the only handler sets the
                // field back to null.
                fetchValuesDelegate = (SecurityToolBarDelegate)System.Delegate.Remove(fetchValuesDelegate, value);
            }
        }

        /// <summary>
        /// Same hand-written add/remove pattern as FetchValues, backed by refreshHandler.
        /// </summary>
        public event SecurityToolBarRefresh RefreshValues
        {
            add
            {
                refreshHandler = (SecurityToolBarRefresh)System.Delegate.Combine(refreshHandler, value);
            }

            remove
            {
                refreshHandler = (SecurityToolBarRefresh)System.Delegate.Remove(refreshHandler, value);
            }
        }

        /// <summary>
        /// OpenNetPosition and OpenAssetsReport share the OpenNetPositionReport delegate type but
        /// have separate fields, so subscribing to one does not register the handler for the other.
        /// </summary>
        public event OpenNetPositionReport OpenNetPosition
        {
            add
            {
                openNetPositionDelegate = (OpenNetPositionReport)System.Delegate.Combine(openNetPositionDelegate, value);
            }

            remove
            {
                openNetPositionDelegate = (OpenNetPositionReport)System.Delegate.Remove(openNetPositionDelegate, value);
            }
        }

        /// <summary>
        /// Backed by openAssetsReportDelegate; its handlers are kept apart from those of
        /// OpenNetPosition.
        /// </summary>
        public event OpenNetPositionReport OpenAssetsReport
        {
            add
            {
                openAssetsReportDelegate = (OpenNetPositionReport)System.Delegate.Combine(openAssetsReportDelegate, value);
            }

            remove
            {
                openAssetsReportDelegate = (OpenNetPositionReport)System.Delegate.Remove(openAssetsReportDelegate, value);
            }
        }

        /// <summary>
        /// Plain wrapper over _CallFromFrom with no validation; the value is stored as given.
        /// </summary>
        public string CallFromFrom
        {
            get { return _CallFromFrom; }
            set { _CallFromFrom = value; }
        }
     
        /// <summary>
        /// Both arguments are typed object and cast to Control. The text box's Name, not its
        /// reference, selects the case, so the string labels below must match the designer names
        /// exactly. A cast failure or any other exception lands in the empty catch, which can leave
        /// every symbol text box hidden.
        /// </summary>
        private void DisplayTextBoxComboBox(object senderTextBox, object senderComboBox)
        {
            try
            {
                // Returning before the reset means a logged-out session keeps whatever visibility
                // the controls already had.
                if (ConfigurationService.IsLogOut == true)
                    return;

                // Everything is hidden first so that at most one symbol text box ends up visible.
                // A new segment text box must be added to this reset as well, or it stays on
                // screen after the user switches segments.
                this.txtBSEEqSymbol.Visible = false;
                this.txtBSE_F_Symbol.Visible = false;
                this.txtBSE_O_Symbol.Visible = false;
                this.txtBSEIndex.Visible = false;

                this.txtNSEEQ.Visible = false;                
                this.txtNSE_F_Symbol.Visible = false;
                this.txtNSE_O_Symbol.Visible = false;
                this.txtNSEIndex.Visible = false;
                
                this.txtNCDEXFUTSymbol.Visible = false;
                this.txtNCDEXIndex.Visible = false;
                this.txtNCDEXCOMSymbol.Visible = false;
                this.txtNCDEXOptionSymbol.Visible = false;

                this.txtMCXFUTSymbol.Visible = false;
                this.txtMCXCOMSymbol.Visible = false;
                this.txtMCXIndex.Visible = false;                
                this.txtMCXOptionSymbol.Visible = false;

                this.txtCOMNSEFUTSymbol.Visible = false;
                this.txtCOMNSEOptionSymbol.Visible = false;
                this.txtSymbolCOMNSE_COM.Visible = false;

                this.txtCDNSE_F.Visible = false;
                this.txtCDNSE_O.Visible = false;
                this.txtCDNSESpread.Visible = false;

                this.txtCDBSE_F.Visible = false;
                this.txtCDBSE_O.Visible = false;
                this.txtCDBSESpread.Visible = false;

                this.txtMCXSX_F.Visible = false;
                this.txtMCXSX_O.Visible = false;
                this.txtMCXSXSpot.Visible = false;
                this.txtCDNSESpot.Visible = false;

                this.txtMCXSpread.Visible = false;
                this.txtNCDEXSpread.Visible =false;
                this.txtNSESpread.Visible =false;
                
                this.txtSymbolNSEBSE.Visible = false;
                this.txtOFSNSESymbol.Visible = false;

                // Last step of the reset. The combo boxes are not touched here, so each case below
                // shows its own combo, and combos of other segments keep whatever visibility they
                // had.
                this.txtSLBMNEQSymbol.Visible = false; 
                //Do Not change TextBox Name
                switch (((Control)senderTextBox).Name)
                {


                    // If the passed name matches no case, nothing is made visible: the text box
                    // stays hidden from the reset and the combo keeps its previous state.
                    case "txtBSEEqSymbol":
                        // When the flag is set the user types the symbol, so the text box is shown
                        // and the combo hidden. Otherwise the combo is shown and the text box
                        // stays hidden from the reset.
                        if (IsTextBoxSearchBSEEq == true)
                        {
                            // The resize layout is optional. With ResizeSymbolSmartTextBox false,
                            // only visibility changes and every position stays as the designer
                            // left it.
                            if (ResizeSymbolSmartTextBox == true)
                            {
                                // The description combo is hidden to free room for the wider text
                                // box, which grows from 135 to 250 px. That 115 px gain is why the
                                // search button moves from x 326 to 441 or 443.
                                cboSecDesc.Visible = false;
                                txtBSEEqSymbol.Size = new System.Drawing.Size(250, 20);

                                // Trading source "7" places the button at x 441 and every other
                                // source at x 443. Only the horizontal position differs between
                                // the two.
                                if (ConfigurationService.getTradingSource().Equals("7"))
                                    btnBSEEqSearch.Location = new System.Drawing.Point(441, 56);
                                
                                else
                                btnBSEEqSearch.Location = new System.Drawing.Point(443, 56);

                                // The group combo sits just right of the button, at x 465, which
                                // is 22 px past the button's x of 443.
                                cboSecGrp.Location = new Point(465, 56);

                                // Setting Top after Location overrides the y of 56 used above, so
                                // the group combo and search button line up vertically with
                                // cboExchange whatever y the Points carried.
                                cboSecGrp.Top = cboExchange.Top;
                                btnBSEEqSearch.Top = cboExchange.Top;
                               
                            }
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;                           
                        }
                        else
                        {
                            ((Control)senderComboBox).Visible = true;
                            // Restores the narrow layout, returning the text box to 135 px and
                            // showing cboSecDesc again. Unlike the wide layout, the button x of
                            // 326 here does not depend on the trading source.
                            if (ResizeSymbolSmartTextBox == true)
                            {
                                cboSecDesc.Visible = true;
                                txtBSEEqSymbol.Size = new System.Drawing.Size(135, 20);

                                // The y values 27 and 29 given here are replaced by
                                // cboExchange.Top two lines below, so only the x of 326 and 348
                                // take effect.
                                btnBSEEqSearch.Location = new System.Drawing.Point(326, 27);

                                cboSecGrp.Location = new Point(348, 29);

                                cboSecGrp.Top = cboExchange.Top;
                                btnBSEEqSearch.Top = cboExchange.Top;
                            }
                        }
                        break;

                    //BSE SYMBOL(F)
                    //Do Not change TextBox Name
                    case "txtBSE_F_Symbol":
                        // The plain pattern shared by most segments: flag true shows the text box
                        // and hides the combo, and flag false only shows the combo.
                        if (IsTextBoxSearchBSE_F_Symbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //BSE SYMBOL(O)
                    //Do Not change TextBox Name
                    case "txtBSE_O_Symbol":
                        if (IsTextBoxSearchBSE_O_Symbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //BSE INDEX
                    //Do Not change TextBox Name
                    case "txtBSEIndex":
                        // Index symbols follow the same two-way choice, driven by
                        // IsTextBoxSearchBSEIndex.
                        if (IsTextBoxSearchBSEIndex == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;
                    
                    // The OFS case always positions btnNSEEqSearch, whatever its search flag. It
                    // uses the same x (252 or 253 by trading source) as the narrow NSE equity
                    // layout.
                    case "txtOFSNSESymbol":

                        if (ConfigurationService.getTradingSource().Equals("7"))
                            btnNSEEqSearch.Location = new System.Drawing.Point(252, 56);
                        else
                        btnNSEEqSearch.Location = new System.Drawing.Point(253, 56);
                        // The Point's y of 56 is replaced so the button sits level with
                        // cboExchange.
                        btnNSEEqSearch.Top = cboExchange.Top;

                        

                        // Visibility follows IsTextBoxSearchOFSNSEEQ only after the button has
                        // been placed, so the button moves even when the combo is chosen.
                        if (IsTextBoxSearchOFSNSEEQ == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;
                    //NSE SYMBOL(EQ)
                    //Do Not change TextBox Name
                    case "txtNSEEQ":
                        // NSE equity mirrors the BSE equity logic with its own controls. In the
                        // wide layout cboSecName is hidden and the text box grows to 250 px.
                        if (IsTextBoxSearchNSEEQ == true)
                        {
                            if (ResizeSymbolSmartTextBox == true)
                            {
                                cboSecName.Visible = false;
                                txtNSEEQ.Size = new System.Drawing.Size(250, 20);


                                // Worked shift: widening by 115 px moves the search button from
                                // 252/253 to 368/369 and the series combo from 276 to 392, a 116
                                // px step in each case.
                                if (ConfigurationService.getTradingSource().Equals("7"))
                                    btnNSEEqSearch.Location = new System.Drawing.Point(368, 56);
                                else
                                btnNSEEqSearch.Location = new System.Drawing.Point(369, 56);

                                

                                // The series combo stays 24 px right of the button in both
                                // layouts: 392 against 368 here, and 276 against 252 in the narrow
                                // one.
                                cboSecSeries.Location = new Point(392, 56);

                                cboSecSeries.Top = cboExchange.Top;
                                btnNSEEqSearch.Top = cboExchange.Top;
                            }
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                        {
                            ((Control)senderComboBox).Visible = true;
                            // Narrow layout: the text box shrinks back to 135 px and the button
                            // and series combo return to their left positions. cboSecName is shown
                            // again only after the series combo has moved.
                            if (ResizeSymbolSmartTextBox == true)
                            {
                                txtNSEEQ.Size = new System.Drawing.Size(135, 20);

                                if (ConfigurationService.getTradingSource().Equals("7"))
                                    btnNSEEqSearch.Location = new System.Drawing.Point(252, 56);
                                else
                                    btnNSEEqSearch.Location = new System.Drawing.Point(253, 56);

                                cboSecSeries.Location = new Point(276, 56);
                                cboSecName.Visible = true;

                                cboSecSeries.Top = cboExchange.Top;
                                btnNSEEqSearch.Top = cboExchange.Top;
                            }
                        }
                        break;

                    //NSE SYMBOL(F)
                    //Do Not change TextBox Name
                    case "txtNSE_F_Symbol":
                        if (IsTextBoxSearchNSE_F_Symbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //NSE SYMBOL(O)
                    //Do Not change TextBox Name
                    case "txtNSE_O_Symbol":
                        if (IsTextBoxSearchNSE_O_Symbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //NSE INDEX
                    //Do Not change TextBox Name
                    case "txtNSEIndex":
                        if (IsTextBoxSearchNSEIndex == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //NSE SPREAD
                    //Do Not change TextBox Name
                    case "txtNSESpread":
                        // The spread case, like the others, follows its own IsTextBoxSearch flag.
                        if (IsTextBoxSearchNSESpread == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;
                        
                    //NCDEX FUT
                    //Do Not change TextBox Name
                    case "txtNCDEXFUTSymbol":
                        if (IsTextBoxSearchNCDEXFUTSymbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //NCDEX INDEX
                    //Do Not change TextBox Name
                    case "txtNCDEXIndex":
                        if (IsTextBoxSearchNCDEXIndex == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //NCDEX COM OPTION
                    //Do Not change TextBox Name
                    case "txtNCDEXCOMSymbol":
                        if (IsTextBoxSearchNCDEXCOMSymbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //MCX FUT
                    //Do Not change TextBox Name
                    case "txtMCXFUTSymbol":
                        // Each case is paired with its flag by hand. A case reading the wrong flag
                        // would still compile and would only show up as the wrong control
                        // appearing.
                        if (IsTextBoxSearchMCXFUTSymbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //MCX OPTION
                    //Do Not change TextBox Name
                    case "txtMCXOptionSymbol":
                        // The flag name IsTextBoxSearchMCXOPTSymbol is not built from the case
                        // label, so the two cannot be matched mechanically when adding or renaming
                        // segments.
                        if (IsTextBoxSearchMCXOPTSymbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //MCX COM OPTION
                    //Do Not change TextBox Name
                    case "txtMCXCOMSymbol":
                        if (IsTextBoxSearchMCXCOMSymbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;

                        break;

                    //MCX INDEX
                    //Do Not change TextBox Name
                    case "txtMCXIndex":
                        if (IsTextBoxSearchMCXIndex == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;

                        break;

                    //COM FUT
                    //Do Not change TextBox Name
                    case "txtCOMNSEFUTSymbol":
                        // The COM futures, options and equity cases use the IsTextBoxSearchCOMNSE*
                        // flags.
                        if (IsTextBoxSearchCOMNSEFUTSymbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;

                        break;

                    //COM OPTION
                    //Do Not change TextBox Name
                    case "txtCOMNSEOptionSymbol":
                        if (IsTextBoxSearchCOMNSEOPTIONSymbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;

                        break;                   

                    //COM SYMBOL(EQ)
                    //Do Not change TextBox Name
                    case "txtSymbolCOMNSE_COM":
                        if (IsTextBoxSearchCOMNSECOMSymbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;

                        break;

                    //CDNSE SYMBOL(F)
                    //Do Not change TextBox Name
                    case "txtCDNSE_F":
                        // The currency cases for CDNSE and CDBSE (futures, options and spread)
                        // each repeat the two-way choice with their own flag.
                        if (IsTextBoxSearchCDNSE_F == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //CDNSE SYMBOL(O)
                    //Do Not change TextBox Name
                    case "txtCDNSE_O":
                        if (IsTextBoxSearchCDNSE_O == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //CDNSE SPREAD
                    //Do Not change TextBox Name
                    case "txtCDNSESpread":
                        if (IsTextBoxSearchCDNSESpread == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //CDBSE SYMBOL(F)
                    //Do Not change TextBox Name
                    case "txtCDBSE_F":
                        if (IsTextBoxSearchCDBSE_F == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //CDBSE SYMBOL(O)
                    //Do Not change TextBox Name
                    case "txtCDBSE_O":
                        if (IsTextBoxSearchCDBSE_O == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //CDBSE SPREAD
                    //Do Not change TextBox Name
                    case "txtCDBSESpread":
                        if (IsTextBoxSearchCDBSESpread == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //MCXSX SYMBOL(F)
                    //Do Not change TextBox Name
                    case "txtMCXSX_F":
                        // The MCXSX futures, options and spot cases follow the same pattern.
                        if (IsTextBoxSearchMCXSX_F == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //MCXSX SYMBOL(O)
                    //Do Not change TextBox Name
                    case "txtMCXSX_O":
                        if (IsTextBoxSearchMCXSX_O == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //MCXSX spot
                    //Do Not change TextBox Name
                    case "txtMCXSXSpot":
                        if (IsTextBoxSearchMCXSXSpot == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //CDNSE spot
                    //Do Not change TextBox Name
                    case "txtCDNSESpot":
                        // The CDNSE spot case sits beside the MCXSX cases but reads its own
                        // IsTextBoxSearchCDNSESpot flag.
                        if (IsTextBoxSearchCDNSESpot == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;


                    //MCX Spread
                    //Do Not change TextBox Name
                    case "txtMCXSpread":
                        if (IsTextBoxSearchMCXSpread == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    //NCDEX Spread
                    //Do Not change TextBox Name
                    case "txtNCDEXSpread":
                        if (IsTextBoxSearchNCDEXSpread == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;  
                      
                    // The order of cases does not matter, since the switch matches exact strings.
                    // A duplicate label here would be a compile error, so each text box name can
                    // appear only once.
                    case "txtNCDEXOptionSymbol":
                        if (IsTextBoxSearchNCDEXOPTSymbol == true)
                        {
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                            ((Control)senderComboBox).Visible = true;
                        break;

                    // The NSE/BSE combined search aligns btnSearchNSEBSE with cboExchange in both
                    // branches, so the button's height matches whichever control is shown.
                    case "txtSymbolNSEBSE":
                        if (IsTextBoxSearchNSEBSE == true)
                        {
                            btnSearchNSEBSE.Top = cboExchange.Top;
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                        {
                            ((Control)senderComboBox).Visible = true;
                            btnSearchNSEBSE.Top = cboExchange.Top;
                        }
                        break;


                    // SLBM equity copies the NSE equity layout using the SLBM company-name and
                    // series combos.
                    case "txtSLBMNEQSymbol":

                        // It moves the same btnNSEEqSearch as the NSE equity and OFS cases, so
                        // whichever of those ran last decides where that shared button sits.
                        if(IsTextBoxSearchSLBMNEQ == true)
                        {if (ResizeSymbolSmartTextBox == true)
                            {
                                cboSLBMNCompanyName.Visible = false;
                                txtSLBMNEQSymbol.Size = new System.Drawing.Size(250, 20);

                                // As in the NSE equity case, trading source "7" gives x 368 and
                                // any other source x 369 for the wide layout.
                                if (ConfigurationService.getTradingSource().Equals("7"))
                                    btnNSEEqSearch.Location = new System.Drawing.Point(368, 56);
                                else
                                btnNSEEqSearch.Location = new System.Drawing.Point(369, 56);



                                // The SLBM series combo takes the same x of 392 as cboSecSeries,
                                // 24 px right of the shared button.
                                cboSLBMNSeries.Location = new Point(392, 56);

                                cboSLBMNSeries.Top = cboExchange.Top;
                                btnNSEEqSearch.Top = cboExchange.Top;
                            }
                            ((Control)senderTextBox).Visible = true;
                            ((Control)senderComboBox).Visible = false;
                        }
                        else
                        {
                            ((Control)senderComboBox).Visible = true;
                            // The narrow SLBM layout restores the 135 px width, puts the button
                            // back at 252/253 and the series combo at 276, then shows the
                            // company-name combo again.
                            if (ResizeSymbolSmartTextBox == true)
                            {
                                txtSLBMNEQSymbol.Size = new System.Drawing.Size(135, 20);

                                if (ConfigurationService.getTradingSource().Equals("7"))
                                    btnNSEEqSearch.Location = new System.Drawing.Point(252, 56);
                                else
                                    btnNSEEqSearch.Location = new System.Drawing.Point(253, 56);

                                cboSLBMNSeries.Location = new Point(276, 56);
                                cboSLBMNCompanyName.Visible = true;

                                // The final Top alignment keeps the series combo and the shared
                                // search button level with cboExchange after the x positions
                                // change.
                                cboSLBMNSeries.Top = cboExchange.Top;
                                btnNSEEqSearch.Top = cboExchange.Top;
                            }
                        }
                        break;
                }
            }
            catch
            {
            }
        }
    }
}
