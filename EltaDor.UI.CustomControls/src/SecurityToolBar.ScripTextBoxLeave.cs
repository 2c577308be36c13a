/*
 * Resolves what the user typed into a security toolbar symbol text box when focus leaves it, and
 * keeps that box and its paired symbol combo box showing the same text. The sender is matched by
 * reference against the known text boxes to pick the paired combo. For derivative boxes the choice
 * also depends on the current text of the matching instrument-name combo. The three equity boxes
 * resolve their text through LookUpService and store the result in _lookupObject. Every other box
 * copies its text into the combo as typed. The combo's own leave handler then runs, and its final
 * text is copied back into the text box.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Services;
using EltaDor.DataFeed;
using EltaDor.UI.Utility;
using System.Drawing.Drawing2D;

namespace EltaDor.UI.CustomControls
{
	/// <summary>
	/// Defines Class for SecurityToolBar User Control
	/// </summary>
	public partial class SecurityToolBar : UserControl
	{
		#region Control Events

		
		/// <summary>
		/// Leave handler shared by every symbol text box. When the sender matches no branch, or its
		/// instrument name matches none of the listed values, sbarCombo stays null and the method
		/// does nothing.
		/// </summary>
		private void ScripTextBoxLeave(object sender, System.EventArgs e)
		{
            // Errors from the lookup, the casts or the combo leave handler are caught below and
            // shown to the user instead of propagating out of the event.
            try
            {
                // Holds the combo paired with the sender, and stays null when there is no match;
                // the null check further down depends on that.
                ComboBox sbarCombo = null;
                if (sender == this.txtNSEEQ)
                {
                    sbarCombo = this.cboSecSymbolNSE_E;
                }
				else if (sender == this.txtSLBMNEQSymbol)
				{
					sbarCombo = this.cboSLBMNEQSymbol;
				}
                else if (sender == this.txtNSEIndex)
                {
                    // The NSE and BSE index boxes both feed the same cboIndexSymbol.
                    sbarCombo = this.cboIndexSymbol;
                }
                else if (sender == this.txtOFSNSESymbol)
                {
                    sbarCombo = this.cboOFSNSESymbol;
                }
                else if (sender == this.txtBSEEqSymbol)
                {
                    sbarCombo = this.cboScripID;
                }
                else if (sender == this.txtBSEIndex)
                {
                    sbarCombo = this.cboIndexSymbol;
                }
                else if (sender == this.txtNSE_F_Symbol || sender == this.txtNSESpread)
                {
                    // The symbol and spread boxes share one instrument-name picker, and an empty
                    // name counts as FUTIDX. The other names are compared exactly and are
                    // case-sensitive, so with "SPREAD" selected either box feeds
                    // cboSecSymbolNSE_F_SPREAD, while "spread" matches nothing.
                    if (this.cboInsNameNSE_F.Text.Trim().Length == 0 || this.cboInsNameNSE_F.Text.Equals("FUTIDX"))
                    {
                        sbarCombo = this.cboSecSymbolNSE_F_FUTIDX;
                    }
                    else if (this.cboInsNameNSE_F.Text.Equals("FUTINT"))
                    {
                        sbarCombo = this.cboSecSymbolNSE_F_FUTINT;
                    }
                    else if (this.cboInsNameNSE_F.Text.Equals("SPREAD"))
                    {
                        sbarCombo = this.cboSecSymbolNSE_F_SPREAD;
                    }
                    else if (this.cboInsNameNSE_F.Text.Equals("FUTIVX"))
                    {
                        sbarCombo = this.cboSecSymbolNSE_F_FUTIVX;
                    }
                    else if (this.cboInsNameNSE_F.Text.Equals("FUTSTK"))
                    {
                        sbarCombo = this.cboSecSymbolNSE_F_FUTSTK;
                    }
                }
                else if (sender == this.txtNSE_O_Symbol)
                {
                    // An empty or OPTIDX name picks the index-option combo and OPTSTK picks the
                    // stock-option combo. Any other name leaves sbarCombo null.
                    if (this.cboInsNameNSE_O.Text.Trim().Length == 0 || this.cboInsNameNSE_O.Text.Trim().Equals("OPTIDX"))
                    {
                        sbarCombo = this.cboSecSymbolNSE_O_OPTIDX;
                    }
                    else if (this.cboInsNameNSE_O.Text.Trim().Equals("OPTSTK"))
                    {
                        sbarCombo = this.cboSecSymbolNSE_O_OPTSTK;
                    }
                }
                else if (sender == this.txtBSE_F_Symbol)
                {
                    if (this.cboInsNameBSE_F.Text.Trim().Length == 0 || this.cboInsNameBSE_F.Text.Equals("FUTIDX"))
                    {
                        sbarCombo = this.cboSecSymbolBSE_F_FUTIDX;
                    }
                    else if (this.cboInsNameBSE_F.Text.Equals("FUTINT"))
                    {
                        sbarCombo = this.cboSecSymbolBSE_F_FUTINT;
                    }
                    else if (this.cboInsNameBSE_F.Text.Equals("FUTSTK"))
                    {
                        sbarCombo = this.cboSecSymbolBSE_F_FUTSTK;
                    }
                }
                else if (sender == this.txtBSE_O_Symbol)
                {
                    if (this.cboInsNameBSE_O.Text.Trim().Length == 0 || this.cboInsNameBSE_O.Text.Trim().Equals("OPTIDX"))
                    {
                        sbarCombo = this.cboSecSymbolBSE_O_OPTIDX;
                    }
                    else if (this.cboInsNameBSE_O.Text.Trim().Equals("OPTSTK"))
                    {
                        sbarCombo = this.cboSecSymbolBSE_O_OPTSTK;
                    }
                }
                else if (sender == this.txtMCXFUTSymbol)
                {
                    // All the MCX boxes read the single cboInsNameMCX picker. A box therefore gets
                    // a combo only when that picker names one of its own instruments; for example,
                    // txtMCXFUTSymbol with "OPTFUT" selected gets null.
                    if (this.cboInsNameMCX.Text.Trim().Length == 0 || this.cboInsNameMCX.Text.Equals("FUTCOM"))
                    {
                        sbarCombo = this.cboSecSymbolMCX_FUTCOM;
                    }
                    else if (this.cboInsNameMCX.Text.Trim().Equals("FUTIDX"))
                    {
                        sbarCombo = this.cboSymbolMCX_FUTIDX;
                    }

                }
                else if (sender == this.txtMCXOptionSymbol)
                {
                    // An empty instrument name is caught by this first test, so it always maps to
                    // cboMCXOptionSymbol. The empty checks in the next two conditions never decide
                    // the outcome.
                    if (this.cboInsNameMCX.Text.Trim().Length == 0 || this.cboInsNameMCX.Text.Equals("OPTFUT"))
                    {
                        sbarCombo = this.cboMCXOptionSymbol;
                    }
                    else if (this.cboInsNameMCX.Text.Trim().Length == 0 || this.cboInsNameMCX.Text.Equals("OPTCOM"))
                    {
                        sbarCombo = this.cboMCXOPTCOMSymbol;
                    }
                    else if (this.cboInsNameMCX.Text.Trim().Length == 0 || this.cboInsNameMCX.Text.Equals("OPTIDX"))
                    {
                        sbarCombo = this.cboMCXOPINDSymbol;
                    }
                }
                else if (sender == this.txtMCXCOMSymbol)
                {
                    if (this.cboInsNameMCX.Text.Trim().Length == 0 || this.cboInsNameMCX.Text.Equals("COM"))
                    {
                        sbarCombo = this.cboSecSymbolMCX_COM;
                    }
                }
                else if (sender == this.txtMCXSpread)
                {
                    if (this.cboInsNameMCX.Text.Trim().Length == 0 || this.cboInsNameMCX.Text.Equals("SPREAD"))
                    {
                        sbarCombo = this.cboSecSymbolMCX_SPREAD;
                    }
                }
                else if (sender == this.txtNCDEXFUTSymbol)
                {
                    if (this.cboInsNameNCDEX.Text.Trim().Length == 0 || this.cboInsNameNCDEX.Text.Equals("FUTCOM"))
                    {
                        sbarCombo = this.cboSecSymbolNCDEX_FUTCOM;
                    }
                    else if (this.cboInsNameNCDEX.Text.Trim().Equals("FUTIDX"))
                    {
                        sbarCombo = this.cboNCDEXFUTIDXSymbol;
                    }
                }
                else if (sender == this.txtNCDEXOptionSymbol)
                {
                    if (this.cboInsNameNCDEX.Text.Trim().Length == 0 || this.cboInsNameNCDEX.Text.Equals("OPTFUT"))
                    {
                        sbarCombo = this.cboNCDEXOptionSymbol;
                    }
                }
                else if (sender == this.txtNCDEXCOMSymbol)
                {
                    // The name is trimmed and upper-cased before the comparison, so "comdty" also
                    // selects the commodity combo.
                    if (this.cboInsNameNCDEX.Text.Trim().Length == 0 || this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("COMDTY"))
                    {
                        sbarCombo = this.cboSecSymbolNCDEX_COMDT;
                    }
                }
                else if (sender == this.txtNCDEXSpread)
                {
                    if (this.cboInsNameNCDEX.Text.Trim().Length == 0 || this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("SPREAD"))
                    {
                        sbarCombo = this.cboSecSymbolNCDEX_SPREAD;
                    }
                }
                else if (sender == this.txtMCXIndex)
                {
                    // Both commodity index boxes, MCX here and NCDEX below, share cboComIndex.
                    sbarCombo = this.cboComIndex;
                }
                else if (sender == this.txtNCDEXIndex)
                {
                    sbarCombo = this.cboComIndex;
                }
                else if (sender == this.txtCDNSE_F || sender == this.txtCDNSESpread)
                {
                    // The symbol and spread boxes share this picker. An empty name or FUTCUR maps
                    // to the combo named with FUTSTK.
                    if (this.cboInsNameCDNSE_F.Text.Trim().Length == 0 || this.cboInsNameCDNSE_F.Text.Trim().Equals("FUTCUR"))
                    {
                        sbarCombo = this.cboSecSymbolCDNSE_F_FUTSTK;
                    }
                    else if (this.cboInsNameCDNSE_F.Text.Equals("FUTIRD"))
                    {
                        sbarCombo = this.cboSecSymbolCDNSE_F_FUTIRD;
                    }
                    else if (this.cboInsNameCDNSE_F.Text.Equals("SPREAD"))
                    {
                        sbarCombo = this.cboSecSymbolCDNSE_F_SPREAD;
                    }
                    else if (this.cboInsNameCDNSE_F.Text.Equals("FUTIRT"))
                    {
                        sbarCombo = this.cboSecSymbolCDNSE_F_FUTIRT;
                    }
                    else if (this.cboInsNameCDNSE_F.Text.Equals("FUTIRC"))
                    {
                        sbarCombo = this.cboSecSymbolCDNSE_F_FUTIRC;
                    }
                }
                else if (sender == this.txtCDNSE_O)
                {
                    // An empty or OPTCUR name picks the currency-option combo and OPTIRC picks its
                    // own combo. Other names give null.
                    if (this.cboInsNameCDNSE_O.Text.Trim().Length == 0 || this.cboInsNameCDNSE_O.Text.Trim().Equals("OPTCUR"))
                    {
                        sbarCombo = this.cboSecSymbolCDNSE_O_OPTCUR;
                    }
                    else if (this.cboInsNameCDNSE_O.Text.Trim().Equals("OPTIRC"))
                    {
                        sbarCombo = this.cboSecSymbolCDNSE_O_OPTIRC;
                    }
                }
                else if (sender == this.txtCDNSESpot)
                {
                    // Any instrument name that starts with "U", as well as an empty one, selects
                    // the USD spot combo.
                    if (this.cboInsNameCDNSE_S.Text.Trim().Length == 0 || this.cboInsNameCDNSE_S.Text.StartsWith("U"))
                    {
                        sbarCombo = this.cboSecSymbolCDNSE_S_USDCUR;
                    }
                }
                else if (sender == this.txtCDBSE_F)
                {
                    if (this.cboInsNameCDBSE_F.Text.Trim().Length == 0 || this.cboInsNameCDBSE_F.Text.Trim().Equals("FUTCUR"))
                    {
                        sbarCombo = this.cboSecSymbolCDBSE_F_FUTSTK;
                    }
                    else if (this.cboInsNameCDBSE_F.Text.Equals("FUTIRD"))
                    {
                        sbarCombo = this.cboSecSymbolCDBSE_F_FUTIRD;
                    }
                    else if (this.cboInsNameCDBSE_F.Text.Equals("FUTIRT"))
                    {
                        sbarCombo = this.cboSecSymbolCDBSE_F_FUTIRT;
                    }
                    else if (this.cboInsNameCDBSE_F.Text.Equals("FUTIRC"))
                    {
                        sbarCombo = this.cboSecSymbolCDBSE_F_FUTIRC;
                    }
                }
                else if (sender == this.txtCDBSE_O)
                {
                    if (this.cboInsNameCDBSE_O.Text.Trim().Length == 0 || this.cboInsNameCDBSE_O.Text.Trim().Equals("OPTCUR"))
                    {
                        sbarCombo = this.cboSecSymbolCDBSE_O_OPTCUR;
                    }
                    else if (this.cboInsNameCDBSE_O.Text.Trim().Equals("OPTIRD"))
                    {
                        sbarCombo = this.cboSecSymbolCDBSE_O_OPTIRD;
                    }
                }
                else if (sender == this.txtCDBSESpread)
                {
                    // The BSE currency spread box reads the BSE futures instrument picker
                    // cboInsNameCDBSE_F, because it has no picker of its own.
                    if (this.cboInsNameCDBSE_F.Text.Trim().Length == 0 || this.cboInsNameCDBSE_F.Text.Equals("SPREAD"))
                    {
                        sbarCombo = this.cboSecSymbolCDBSE_F_SPREAD;
                    }
                }
                else if (sender == this.txtMCXSX_F)
                {
                    if (this.cboInsNameMCXSX_F.Text.Trim().Length == 0 || this.cboInsNameMCXSX_F.Text.Trim().Equals("FUTCUR"))
                    {
                        sbarCombo = this.cboSecSymbolMCXSX_F_FUTCUR;
                    }
                    else if (this.cboInsNameMCXSX_F.Text.Equals("FUTIRF"))
                    {
                        sbarCombo = this.cboSecSymbolMCXSX_F_FUTIRF;
                    }
                }
                else if (sender == this.txtMCXSX_O)
                {
                    if (this.cboInsNameMCXSX_O.Text.Trim().Length == 0 || this.cboInsNameMCXSX_O.Text.Equals("OPTCUR"))
                    {
                        sbarCombo = this.cboSecSymbolMCXSX_O_OPTCUR;
                    }
                    else if (this.cboInsNameMCXSX_O.Text.Equals("OPTINT"))
                    {
                        sbarCombo = this.cboMCXSXSymbolOPTINT;
                    }
                    else if (this.cboInsNameMCXSX_O.Text.Trim().Equals("OPTIRO"))
                    {
                        sbarCombo = this.cboMCXSXSymbolOPTIRO;
                    }
                }
                else if (sender == this.txtMCXSXSpot)
                {
                    // The spot box maps only for an empty name or "CUR", with the comparison made
                    // after trimming.
                    if (this.cboInsNameMCXSX_S.Text.Trim().Length == 0 || this.cboInsNameMCXSX_S.Text.Trim().Equals("CUR"))
                    {
                        sbarCombo = this.cboSecSymbolMCXSX_S_CUR;
                    }
                }
                else if (sender == this.txtSymbolNSEBSE)
                {
                    // The combined NSE/BSE box always maps, whatever any instrument picker shows.
                    sbarCombo = this.cboSecSymbolNSEBSE;
                }
                else if (sender == this.txtCOMNSEFUTSymbol)
                {
                    if (this.cboInsNameCOMNSE.Text.Trim().Length == 0 || this.cboInsNameCOMNSE.Text.Equals("FUTURE"))
                    {
                        sbarCombo = this.cboSymbolCOMNSE_FUTCOM;
                    }
                }
                else if (sender == this.txtCOMNSEOptionSymbol)
                {
                    if ((this.cboInsNameCOMNSE.Text.Trim().Length == 0 || this.cboInsNameCOMNSE.Text.Equals("OPTION")))
                    {
                        sbarCombo = this.cboCOMNSEOptionSymbol;
                    }
                }
                else if (sender == this.txtSymbolCOMNSE_COM)
                {
                    if (this.cboInsNameCOMNSE.Text.Trim().Length == 0 || this.cboInsNameCOMNSE.Text.Equals("COM"))
                    {
                        sbarCombo = this.cboSymbolCOMNSE_COM;
                    }
                }


                // This step is reached only when the sender and its instrument name produced a
                // combo.
                if (sbarCombo != null)
                {
					// The three equity boxes resolve free text through LookUpService, so a value
					// such as a symbol plus series can be typed in a single box.
					if (sender == this.txtNSEEQ || sender == this.txtBSEEqSymbol || sender == this.txtSLBMNEQSymbol)
					{
						ExternalFields lookupVal = null;
						// Text with at least two '-' separators is split into its first three
						// parts, which are passed in order as the fifth to seventh arguments. For
						// example, "A-B-C" passes "A", "B", "C". This test runs before the '~'
						// test, so text with two dashes always takes this route.
						if (((TextBox)sender).Text.Contains("-") && ((TextBox)sender).Text.Split('-').Length > 2)
						{
							lookupVal = LookUpService.GetLookUpValue(cboExchange.Text, this.InstrumentType,
								null, null,
								((TextBox)sender).Text.Split('-')[0], ((TextBox)sender).Text.Split('-')[1], ((TextBox)sender).Text.Split('-')[2], null, null, null, null, true);
						}
						else if (((TextBox)sender).Text.Contains("~") && ((TextBox)sender).Text.Split('~').Length > 2)
						{
							// With '~' separators the first three parts are passed in reverse
							// order, so "A~B~C" passes "C", "B", "A".
							lookupVal = LookUpService.GetLookUpValue(cboExchange.Text, this.InstrumentType,
								null, null,
								((TextBox)sender).Text.Split('~')[2], ((TextBox)sender).Text.Split('~')[1], ((TextBox)sender).Text.Split('~')[0], null, null, null, null, true);
						}
						else if (sender == this.txtBSEEqSymbol)
						{
							// With fewer separators, the BSE box sends the text before the first
							// '-' (or all of it when there is none). The group picker's text goes
							// second and an empty string third.
							lookupVal = LookUpService.GetLookUpValue(cboExchange.Text, this.InstrumentType,
								null, null,
								((TextBox)sender).Text.Split('-')[0], this.cboSecGrp.Text, "", null, null, null, null, true);
						}
						else if (sender == this.txtSLBMNEQSymbol)
						{
							// The SLBM box does the same, taking its second value from
							// cboSLBMNSeries.
							lookupVal = LookUpService.GetLookUpValue(cboExchange.Text, this.InstrumentType,
								null, null,
								((TextBox)sender).Text.Split('-')[0], this.cboSLBMNSeries.Text, "", null, null, null, null, true);
						}
						else
						{
							// The NSE equity box takes its second value from cboSecSeries.
							lookupVal = LookUpService.GetLookUpValue(cboExchange.Text, this.InstrumentType,
								null, null,
								((TextBox)sender).Text.Split('-')[0], this.cboSecSeries.Text, "", null, null, null, null, true);
						}

						// When the lookup returns null, both the combo text and _lookupObject keep
						// their earlier values.
						if (lookupVal != null)
						{
							this._lookupObject = lookupVal;
							// The combo shows the resolved SHORTNAME, not the raw typed text.
							sbarCombo.Text = lookupVal.GetFieldValue("SHORTNAME").ToString();
						}
					}
                    else
					{
                        // Non-equity boxes copy their text into the combo verbatim.
                        sbarCombo.Text = ((TextBox)sender).Text;
					}
                    
                    // The NSE equity combo leave handler runs for every paired combo, with that
                    // combo as the sender. It has to come after the combo text is set so that it
                    // works on the new value.
                    cboSecSymbolNSE_E_Leave(sbarCombo, e);
					// The text box is overwritten only if the combo text now differs, for example
					// when a lookup turned typed text into a short name. Its text is then selected
					// so the user can retype it at once.
					if (((TextBox)sender).Text != sbarCombo.Text)
					{
						((TextBox)sender).Text = sbarCombo.Text;
						((TextBox)sender).SelectAll();
					}
				}
            }
            catch (Exception ex)
            {
                // The warning box uses the exception message as its text and the control's Text as
                // its caption. The text box keeps whatever it held when the error occurred.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
		#endregion
	}
}
