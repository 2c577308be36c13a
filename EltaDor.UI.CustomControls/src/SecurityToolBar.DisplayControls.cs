using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;

namespace EltaDor.UI.CustomControls
{
    /// <summary>
    ///     Shows the fields of the chosen exchange and instrument type
    /// </summary>
    public partial class SecurityToolBar : UserControl
    {
        /// <summary>
        /// Instrument type of the contract the toolbar shows (E, F, O, S, I ...), as the look-ups take it.
        /// </summary>
        public string InstrumentType { get; private set; }

        /// <summary>
        /// The security the toolbar last looked up in the scrip master (null before any).
        /// </summary>
        public Framework.Trading.ExternalFields LookUpObject
        {
            get { return _lookupObject; }
        }

        /// <summary>
        /// Shows the mark-to-market and booked profit of the client margin report on the toolbar
        /// line (totals of M2M, BPL and M2M+BPL); hovering it lists them per client and segment.
        /// </summary>
        public void ShowM2MBPL()
        {
            if (rchM2MBPL.InvokeRequired)
            {
                rchM2MBPL.BeginInvoke(new DisplayM2MBPL(ShowM2MBPL));
                return;
            }

            DataTable margin;
            using (OrdersBookDAL ordersBook = new OrdersBookDAL())
            {
                margin = ordersBook.GetOrdersDetails("CLIENTMARGIN", "", "");
            }
            double m2m = 0, bpl = 0;
            M2MBPL.Length = 0;
            if (margin != null)
            {
                foreach (DataRow row in margin.Rows)
                {
                    m2m += Convert.ToDouble(row["M2M"]);
                    bpl += Convert.ToDouble(row["BPL"]);
                    M2MBPL.AppendLine(row["ClientCode"] + " " + row["SegmentAccount"] + "  M2M: " + row["M2M"] + "  BPL: " + row["BPL"] + "  M2M+BPL: " + row["M2M+BPL"]);
                }
            }
            M2MBPLDetails = M2MBPL.ToString();
            rchM2MBPL.Text = "M2M: " + m2m.ToString("0.00") + "  BPL: " + bpl.ToString("0.00") + "  M2M+BPL: " + (m2m + bpl).ToString("0.00");
            rchM2MBPL.Visible = true;
        }

        /// <summary>
        /// Reads the instrument type now chosen in cboInsTyp into InstrumentType.
        /// </summary>
        private void GetInstrumentType()
        {
            InstrumentType = cboInsTyp.Text.Trim().ToUpper();
        }

        /// <summary>
        /// Gives the focus back to the first field of the contract.
        /// </summary>
        public void SetFocus()
        {
            SetFocusToControls(string.Empty);
        }

        /// <summary>
        /// Hides every exchange field and shows those of the exchange and instrument type given. On
        /// the main form each exchange has its own fields on the one row; any other host shows the
        /// child fields the instrument type needs. isUserAction is false for the first display at
        /// Load, which also puts the exchange into cboExchange.
        /// </summary>
        private void DisplayControls(string exchange, string instrumentType, bool isUserAction)
        {
            if (!isUserAction && cboExchange.Items.Contains(exchange) && !cboExchange.Text.Equals(exchange))
            {
                cboExchange.Text = exchange;
            }

            // Only these exchanges have more than one instrument type to choose from.
            cboInsTyp.Visible = exchange == "NSE" || exchange == "BSE" || exchange == "CDNSE" || exchange == "CDBSE" || exchange == "MCXSX" || exchange == "MCXSXEQ";

            if (!_parentName.Equals(_mainFormName))
            {
                bool option = instrumentType == "O" || instrumentType.StartsWith("OPT");
                bool future = option || instrumentType == "F" || instrumentType == "S" || instrumentType.StartsWith("FUT") || instrumentType == "SPREAD";
                txtSymbolChild.Visible = true;
                txtSeriesChild.Visible = !future;
                txtScripCodeChild.Visible = !future && exchange == "BSE";
                txtInstrumentNameChild.Visible = future;
                cboExpDateChild.Visible = future;
                cboStrikePriceChild.Visible = option;
                cboOptionTypeChild.Visible = option;
                return;
            }

            foreach (Control control in Controls)
            {
                if ((control is ComboBox || control is TextBox || control is Button || control is Label)
                    && control != cboExchange && control != cboInsTyp && !control.Name.EndsWith("Child"))
                {
                    control.Visible = false;
                }
            }

            switch (exchange + "_" + instrumentType)
            {
                case "NSE_E":
                    DisplayTextBoxComboBox(txtNSEEQ, cboSecSymbolNSE_E);
                    ShowControls(cboSecSeries, cboSecName, btnNSEEqSearch);
                    break;
                case "NSE_F":
                    ShowControls(cboInsNameNSE_F, cboExpDateNSE_F, btnNSEFutSearch);
                    break;
                case "NSE_O":
                    ShowControls(cboInsNameNSE_O, cboExpDateNSE_O, cboStrikePrice, cboTyp, btnNSEOptSearchMode);
                    break;
                case "NSE_I":
                    DisplayTextBoxComboBox(txtNSEIndex, cboIndexSymbol);
                    ShowControls(btnIndex);
                    break;
                case "BSE_E":
                    DisplayTextBoxComboBox(txtBSEEqSymbol, cboScripID);
                    ShowControls(cboScripCodeBSE, cboSecGrp, cboSecDesc, btnBSEEqSearch);
                    break;
                case "BSE_F":
                    ShowControls(cboInsNameBSE_F, cboExpDateBSE_F, btnBSEFutSearch);
                    break;
                case "BSE_O":
                    ShowControls(cboInsNameBSE_O, cboExpDateBSE_O, cboStrikePriceBSE, cboTypBSE, btnBSEOptSearch);
                    break;
                case "BSE_I":
                    DisplayTextBoxComboBox(txtBSEIndex, cboIndexSymbol);
                    ShowControls(btnIndex);
                    break;
                case "CDNSE_F":
                    ShowControls(cboInsNameCDNSE_F, cboExpDateCDNSE_F, btnCDNSEFutSearch);
                    break;
                case "CDNSE_O":
                    ShowControls(cboInsNameCDNSE_O, cboExpDateCDNSE_O, cboCDNSE_StrikePrice, cboCDNSETyp, btnCDNSEOpt);
                    break;
                case "CDNSE_S":
                    ShowControls(cboInsNameCDNSE_S, btnCDNSESpread);
                    break;
                case "CDBSE_F":
                    ShowControls(cboInsNameCDBSE_F, cboExpDateCDBSE_F, btnCDBSEFutSpread);
                    break;
                case "CDBSE_O":
                    ShowControls(cboInsNameCDBSE_O, cboExpDateCDBSE_O, cboCDBSE_StrikePrice, cboCDBSETyp, btnCDBSEOpt);
                    break;
                case "CDBSE_S":
                    ShowControls(cboInsNameCDBSE_S);
                    break;
                case "MCXSX_F":
                    ShowControls(cboInsNameMCXSX_F, cboExpDateMCXSX_F, btnMCXSXFut);
                    break;
                case "MCXSX_O":
                    ShowControls(cboInsNameMCXSX_O, cboExpDateMCXSX_O, cboMCXSX_StrikePrice, cboMCXSXTyp, btnMCXSXOpt);
                    break;
                case "MCXSX_S":
                    ShowControls(cboInsNameMCXSX_S, btnMCXSXSpread);
                    break;
                case "OFSNSE_E":
                    DisplayTextBoxComboBox(txtOFSNSESymbol, cboOFSNSESymbol);
                    ShowControls(cboOFSNSESeries, cboOFSNSECompanyName);
                    break;
                case "SLBMN_E":
                    DisplayTextBoxComboBox(txtSLBMNEQSymbol, cboSLBMNEQSymbol);
                    ShowControls(cboSLBMNSeries, cboSLBMNCompanyName);
                    break;
                case "NSE+BSE_E":
                    DisplayTextBoxComboBox(txtSymbolNSEBSE, cboSecSymbolNSEBSE);
                    ShowControls(btnSearchNSEBSE);
                    break;
                default:
                    // The commodity exchanges name the instrument in their own combo; the
                    // instrument-name handler then shows its symbol fields.
                    if (exchange == "MCX")
                        ShowInstrumentName(cboInsNameMCX, instrumentType, btnMCXSearch);
                    else if (exchange == "NCDEX")
                        ShowInstrumentName(cboInsNameNCDEX, instrumentType, btnNCDEXSearch);
                    else if (exchange == "COMNSE")
                        ShowInstrumentName(cboInsNameCOMNSE, instrumentType, btnCOMNSESearchFUTCOM);
                    else if (exchange == "MCXSXEQ")
                        ShowControls(cboInsNameMCXSXEQ);
                    else if (exchange == "ACE")
                        ShowControls(cboSecSymbolACE_FUTCOM);
                    else if (exchange == "ANY")
                        ShowControls(cboCommonCode_ANY, cboNSECode_ANY, cboBSECode_ANY, lblISINCode_ANY);
                    break;
            }

            ShowHideSymbolControls(exchange, instrumentType);
        }

        /// <summary>
        /// Makes the controls given visible.
        /// </summary>
        private static void ShowControls(params Control[] controls)
        {
            foreach (Control control in controls)
            {
                control.Visible = true;
            }
        }

        /// <summary>
        /// Shows a commodity instrument-name combo with its search button, selects the instrument
        /// name when the combo lists it, and lets its handler show the symbol fields.
        /// </summary>
        private void ShowInstrumentName(ComboBox insName, string instrumentName, Button search)
        {
            ShowControls(insName, search);
            if (insName.Items.Count > 0 && insName.FindStringExact(instrumentName) >= 0)
            {
                insName.SelectedIndex = insName.FindStringExact(instrumentName);
            }
            if (insName == cboInsNameMCX)
                cboInsNameMCX_SelectedIndexChanged(insName, EventArgs.Empty);
            else if (insName == cboInsNameNCDEX)
                cboInsNameNCDEX_SelectedIndexChanged(insName, EventArgs.Empty);
            else
                cboInsNameCOMNSE_SelectedIndexChanged(insName, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the symbol field of the instrument name chosen and hides the other symbol pickers
        /// of its row. A change the user makes also records the instrument name and selects its
        /// first symbol, clearing the expiry dates (if the row has any) when there is none.
        /// </summary>
        private void SelectInstrumentName(ComboBox insName, ComboBox symbol, TextBox symbolBox, ComboBox expiry, params ComboBox[] symbols)
        {
            if (_isToolBarCleared)
            {
                return;
            }

            foreach (ComboBox other in symbols)
            {
                if (other != symbol)
                {
                    other.Visible = false;
                }
            }
            DisplayTextBoxComboBox(symbolBox, symbol);
            if (!insName.Focused)
            {
                return;
            }

            string id = string.Empty;
            _isLookUpObjectChanged = true;
            _controlName = insName.Name;
            SetStructureData(insName.Name, insName.Text.Trim().ToUpper());
            if (symbol.Items.Count > 0)
            {
                symbol.SelectedItem = symbol.Items[0];
                id = Convert.ToString(symbol.SelectedValue);
            }
            else
            {
                symbol.Text = string.Empty;
                if (expiry != null)
                {
                    expiry.Items.Clear();
                    expiry.Text = string.Empty;
                }
            }
            _controlName = symbol.Name;
            SetStructureData(symbol.Name, id);
        }

        private void cboInsNameBSE_F_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = cboInsNameBSE_F.Text.Trim().ToUpper();
            ComboBox symbol = name.Equals("FUTIDX") ? cboSecSymbolBSE_F_FUTIDX : name.Equals("FUTINT") ? cboSecSymbolBSE_F_FUTINT : cboSecSymbolBSE_F_FUTSTK;
            SelectInstrumentName(cboInsNameBSE_F, symbol, txtBSE_F_Symbol, cboExpDateBSE_F, cboSecSymbolBSE_F_FUTIDX, cboSecSymbolBSE_F_FUTINT, cboSecSymbolBSE_F_FUTSTK);
        }

        private void cboInsNameBSE_O_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox symbol = cboInsNameBSE_O.Text.Trim().ToUpper().Equals("OPTIDX") ? cboSecSymbolBSE_O_OPTIDX : cboSecSymbolBSE_O_OPTSTK;
            SelectInstrumentName(cboInsNameBSE_O, symbol, txtBSE_O_Symbol, cboExpDateBSE_O, cboSecSymbolBSE_O_OPTIDX, cboSecSymbolBSE_O_OPTSTK);
        }

        private void cboInsNameCDNSE_S_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectInstrumentName(cboInsNameCDNSE_S, cboSecSymbolCDNSE_S_USDCUR, txtCDNSESpot, null);
        }

        /// <summary>
        /// MCX names its contracts FUTCOM, FUTIDX, SPREAD, OPTFUT, OPTCOM, OPTIDX, INDEX or the
        /// commodity itself; options show their own expiry, strike and type.
        /// </summary>
        private void cboInsNameMCX_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = cboInsNameMCX.Text.Trim().ToUpper();
            bool option = name.StartsWith("OPT");
            ComboBox symbol = cboSecSymbolMCX_COM;
            TextBox symbolBox = txtMCXCOMSymbol;
            switch (name)
            {
                case "FUTCOM": symbol = cboSecSymbolMCX_FUTCOM; symbolBox = txtMCXFUTSymbol; break;
                case "FUTIDX": symbol = cboSymbolMCX_FUTIDX; symbolBox = txtMCXFUTSymbol; break;
                case "SPREAD": symbol = cboSecSymbolMCX_SPREAD; symbolBox = txtMCXSpread; break;
                case "OPTFUT": symbol = cboMCXOptionSymbol; symbolBox = txtMCXOptionSymbol; break;
                case "OPTCOM": symbol = cboMCXOPTCOMSymbol; symbolBox = txtMCXOptionSymbol; break;
                case "OPTIDX": symbol = cboMCXOPINDSymbol; symbolBox = txtMCXOptionSymbol; break;
                case "INDEX": symbol = cboComIndex; symbolBox = txtMCXIndex; break;
            }
            cboExpDateMCX.Visible = name.StartsWith("F") || name.Equals("SPREAD");
            cboMCXOptionExpiryDate.Visible = option;
            cboMCXOptionStrikePrice.Visible = option;
            cboMCXOptionType.Visible = option;
            SelectInstrumentName(cboInsNameMCX, symbol, symbolBox, option ? cboMCXOptionExpiryDate : cboExpDateMCX,
                cboSecSymbolMCX_COM, cboSecSymbolMCX_FUTCOM, cboSymbolMCX_FUTIDX, cboSecSymbolMCX_SPREAD, cboMCXOptionSymbol, cboMCXOPTCOMSymbol, cboMCXOPINDSymbol, cboComIndex);
        }

        /// <summary>
        /// Strike price of the child toolbar: digits, one decimal point and the editing keys.
        /// </summary>
        private void cboStrikePriceChild_KeyPress(object sender, KeyPressEventArgs e)
        {
            _isLookUpObjectChanged = true;
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 127 && !(e.KeyChar == '.' && !cboStrikePriceChild.Text.Contains(".")))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A double click on the M2M / buying power line opens the net position.
        /// </summary>
        private void rchM2MBPL_DoubleClick(object sender, EventArgs e)
        {
            if (openNetPositionDelegate != null)
            {
                openNetPositionDelegate();
            }
        }

        /// <summary>
        /// Hovering the M2M / buying power line shows its details.
        /// </summary>
        private void rchM2MBPL_MouseHover(object sender, EventArgs e)
        {
            ToolTipM2MBPLdetails.SetToolTip(rchM2MBPL, M2MBPLDetails);
        }
    }
}
