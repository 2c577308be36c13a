/*
 * Toggles the symbol input for the current market segment between a drop-down combo and a
 * free-text search box, and records which of the two is active in the matching IsTextBoxSearch…
 * flag that the SecurityToolBar partial class shares. The click does anything only when the
 * smart-search preference is on and the dealer's client code is non-empty. A single first-match
 * if/else-if chain first checks the visibility of the equity-style pairs (NSE equity, SLBM, BSE
 * equity, OFS, NSE-BSE). After those it branches on cboExchange.Text to per-instrument pairs
 * chosen by the instrument-name combos. Every branch either hides the combo, shows the text box,
 * sets the flag true, focuses and clears the box, or does the reverse without clearing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using Microsoft.VisualBasic;

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        /// <summary>
        /// Handles a click on btnNSEEqSearch. At most one branch of the chain below runs per click,
        /// and the first test that matches wins. So when more than one pair could qualify, the
        /// order of the tests decides which pair gets toggled. A second click on the same pair
        /// normally undoes the first, because the branch that fired moved the pair into the state
        /// the opposite branch looks for.
        /// </summary>
        private void btnNSEEqSearch_Click(object sender, EventArgs e)
        {
            // The empty catch ends the click silently on any exception. Any visibility, flag or
            // layout change already made stays in place. For example, if Focus throws after the
            // Visible flips, the IsTextBoxSearch flag has already been set.
            try
            {
                // First gate. With smart search off, nothing changes at all, including a text box
                // that is already showing, so this button cannot switch it back while the
                // preference stays off.
                if(!PreferencesController.IsSmartSearchOn)
                {
                    return;
                }
                // Second gate. A null or empty DealerInfo.ClientCode skips the whole chain with no
                // message, because there is no else branch.
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ClientCode))
                {
                    // Each pair is tested as two branches: combo visible means switch to text, and
                    // text box visible means switch back. If neither control of a pair is visible,
                    // control falls through to the next pair. These equity-style checks come
                    // before any test of cboExchange.Text, so a visible cboSecSymbolNSE_E is
                    // toggled whatever exchange is selected.
                    if (cboSecSymbolNSE_E.Visible)
                    {
                        // Entering text mode hides the combo, shows txtNSEEQ and sets
                        // IsTextBoxSearchNSEEQ to true. The flag and the visible control are
                        // switched together, so they always agree after the branch completes.
                        cboSecSymbolNSE_E.Visible = false;
                        txtNSEEQ.Visible = true;
                        IsTextBoxSearchNSEEQ = true;
                        // When ResizeSymbolSmartTextBox is true, the text box is widened and the
                        // controls to its right are pushed over. Width goes from 135 to 250
                        // (+115), and the button X goes from 253 to 369 and the series X from 276
                        // to 392 (+116 each). cboSecName is hidden to free the space the wider box
                        // now covers.
                        if (ResizeSymbolSmartTextBox)
                        {
                            cboSecName.Visible = false;
                            // The size is set only in this widened layout. Without the resize
                            // option, txtNSEEQ keeps whatever size it already had.
                            this.txtNSEEQ.Size = new Size(250, 20);
                            this.btnNSEEqSearch.Location = new Point(369, 56);
                            this.cboSecSeries.Location = new Point(392, 56);
                            // Location gives a Y of 56, but these two Top assignments then align
                            // the series combo and the button with cboExchange.Top. The effective
                            // Y is therefore the exchange combo's top. If these lines came before
                            // the Location lines, Location would overwrite them.
                            this.cboSecSeries.Top = this.cboExchange.Top;
                            this.btnNSEEqSearch.Top = this.cboExchange.Top;
                        }
                        // Focus is set and the box is cleared, so each switch into text mode
                        // starts with an empty search and discards anything typed earlier.
                        txtNSEEQ.Focus();
                        txtNSEEQ.Clear();
                    }

                    else if (txtNSEEQ.Visible)
                    {
                        // Switching back reveals the combo and sets IsTextBoxSearchNSEEQ to false.
                        // The combo's own text and selection are left untouched.
                        cboSecSymbolNSE_E.Visible = true;
                        txtNSEEQ.Visible = false;
                        IsTextBoxSearchNSEEQ = false;
                        // The restore values mirror the widened ones: width 135, button X 253,
                        // series X 276, and cboSecName shown again. Toggling on and then off ends
                        // with these numbers, whatever the layout was before the first toggle.
                        if (ResizeSymbolSmartTextBox)
                        {
                            this.txtNSEEQ.Size = new Size(135, 20);
                            this.btnNSEEqSearch.Location = new Point(253, 56);
                            this.cboSecSeries.Location = new Point(276, 56);
                            cboSecName.Visible = true;
                            this.cboSecSeries.Top = this.cboExchange.Top;
                            this.btnNSEEqSearch.Top = this.cboExchange.Top;
                        }
                        // Focus returns to the combo. The text box is not cleared here, because
                        // the next switch into text mode clears it anyway.
                        cboSecSymbolNSE_E.Focus();
                    }

                    else if (cboSLBMNEQSymbol.Visible)
                    {
                        // The SLBM pair follows the same pattern with its own controls and the
                        // IsTextBoxSearchSLBMNEQ flag. It moves the same btnNSEEqSearch to X 369,
                        // together with cboSLBMNSeries to X 392, and hides cboSLBMNCompanyName.
                        cboSLBMNEQSymbol.Visible = false;
                        txtSLBMNEQSymbol.Visible = true;
                        IsTextBoxSearchSLBMNEQ = true;
                        if (ResizeSymbolSmartTextBox)
                        {
                            cboSLBMNCompanyName.Visible = false;
                            // The SLBM text box is widened to 250, the same width the NSE equity
                            // box gets, so both widened layouts put the button at the same X.
                            this.txtSLBMNEQSymbol.Size = new Size(250, 20);
                            this.btnNSEEqSearch.Location = new Point(369, 56);
                            this.cboSLBMNSeries.Location = new Point(392, 56);
                            this.cboSLBMNSeries.Top = this.cboExchange.Top;
                            this.btnNSEEqSearch.Top = this.cboExchange.Top;
                        }
                        txtSLBMNEQSymbol.Focus();
                        txtSLBMNEQSymbol.Clear();
                    }

                    else if (txtSLBMNEQSymbol.Visible)
                    {
                        // Restoring the SLBM combo resets the text box width to 135, the button X
                        // to 253 and the series X to 276, and shows the company-name combo again.
                        cboSLBMNEQSymbol.Visible = true;
                        txtSLBMNEQSymbol.Visible = false;
                        IsTextBoxSearchSLBMNEQ = false;
                        if (ResizeSymbolSmartTextBox)
                        {
                            this.txtSLBMNEQSymbol.Size = new Size(135, 20);
                            this.btnNSEEqSearch.Location = new Point(253, 56);
                            this.cboSLBMNSeries.Location = new Point(276, 56);
                            cboSLBMNCompanyName.Visible = true;
                            this.cboSLBMNSeries.Top = this.cboExchange.Top;
                            this.btnNSEEqSearch.Top = this.cboExchange.Top;
                        }
                        cboSLBMNEQSymbol.Focus();
                    }

                    else if (cboScripID.Visible)
                    {
                        // The BSE equity pair moves btnBSEEqSearch and cboSecGrp rather than the
                        // NSE button. In the widened layout they sit at X 443 and 465.
                        cboScripID.Visible = false;
                        txtBSEEqSymbol.Visible = true;
                        IsTextBoxSearchBSEEq = true;
                        if (ResizeSymbolSmartTextBox)
                        {
                            cboSecDesc.Visible = false;
                            // The box grows to 250, as in the NSE pairs. The BSE button moves from
                            // X 326 to 443 (+117) and the group combo from 348 to 465 (+117).
                            this.txtBSEEqSymbol.Size = new Size(250, 20);
                            this.btnBSEEqSearch.Location = new Point(443, 56);
                            this.cboSecGrp.Location = new Point(465, 56);
                            this.cboSecGrp.Top = this.cboExchange.Top;
                            this.btnBSEEqSearch.Top = this.cboExchange.Top;
                        }
                        txtBSEEqSymbol.Focus();
                        txtBSEEqSymbol.Clear();
                    }

                    else if (txtBSEEqSymbol.Visible)
                    {
                        // Switching back to cboScripID clears IsTextBoxSearchBSEEq and, when
                        // resizing is on, shows cboSecDesc again.
                        cboScripID.Visible = true;
                        txtBSEEqSymbol.Visible = false;
                        IsTextBoxSearchBSEEq = false;
                        if (ResizeSymbolSmartTextBox)
                        {
                            cboSecDesc.Visible = true;
                            this.txtBSEEqSymbol.Size = new Size(135, 20);
                            // The restore locations carry Y values of 27 and 29, unlike the 56
                            // used elsewhere. The Top assignments that follow replace both with
                            // cboExchange.Top, so only the X values 326 and 348 take effect.
                            this.btnBSEEqSearch.Location = new Point(326, 27);
                            this.cboSecGrp.Location = new Point(348, 29);
                            this.cboSecGrp.Top = this.cboExchange.Top;
                            this.btnBSEEqSearch.Top = this.cboExchange.Top;
                        }
                        cboScripID.Focus();
                    }
                    else if (cboOFSNSESymbol.Visible)
                    {
                        // The OFS pair has no layout step. It only swaps visibility, sets
                        // IsTextBoxSearchOFSNSEEQ, and focuses and clears the text box.
                        cboOFSNSESymbol.Visible = false;
                        txtOFSNSESymbol.Visible = true;
                        IsTextBoxSearchOFSNSEEQ = true;
                        txtOFSNSESymbol.Focus();
                        txtOFSNSESymbol.Clear();
                    }
                    else if (txtOFSNSESymbol.Visible)
                    {
                        // The OFS combo is revealed and its flag cleared, with no size or position
                        // changes.
                        cboOFSNSESymbol.Visible = true;
                        txtOFSNSESymbol.Visible = false;
                        IsTextBoxSearchOFSNSEEQ = false;
                        cboOFSNSESymbol.Focus();
                    }
                    else if (cboSecSymbolNSEBSE.Visible)
                    {
                        // The NSE-BSE pair swaps cboSecSymbolNSEBSE for txtSymbolNSEBSE with no
                        // layout step, tracked by IsTextBoxSearchNSEBSE.
                        cboSecSymbolNSEBSE.Visible = false;
                        txtSymbolNSEBSE.Visible = true;
                        IsTextBoxSearchNSEBSE = true;
                        txtSymbolNSEBSE.Focus();
                        txtSymbolNSEBSE.Clear();
                    }
                    else if (txtSymbolNSEBSE.Visible)
                    {
                        // This is the last of the visibility-only tests. Below it, the chain
                        // depends on the exact, case-sensitive, untrimmed text of cboExchange.
                        cboSecSymbolNSEBSE.Visible = true;
                        txtSymbolNSEBSE.Visible = false;
                        IsTextBoxSearchNSEBSE = false;
                        cboSecSymbolNSEBSE.Focus();
                    }
                    else if (cboExchange.Text.Equals("NSE"))
                    {
                        // NSE branch. Instrument names are trimmed but compared case-sensitively.
                        // The futures pairs are tested before the options and index pairs. An
                        // empty futures instrument name counts as FUTIDX, so with
                        // cboSecSymbolNSE_F_FUTIDX visible this branch fires before any options
                        // test is reached.
                        if (((cboInsNameNSE_F.Text.Trim().Equals(String.Empty)) || (cboInsNameNSE_F.Text.Trim().Equals("FUTIDX"))) && cboSecSymbolNSE_F_FUTIDX.Visible)
                        {
                            // txtNSE_F_Symbol and IsTextBoxSearchNSE_F_Symbol are shared by the
                            // FUTIDX, FUTSTK and FUTIVX combos. Only the combo being hidden
                            // differs between those three branches.
                            IsTextBoxSearchNSE_F_Symbol = true;
                            txtNSE_F_Symbol.Visible = true;
                            txtNSE_F_Symbol.Focus();
                            txtNSE_F_Symbol.Clear();
                            cboSecSymbolNSE_F_FUTIDX.Visible = false;
                        }
                        else if (((cboInsNameNSE_F.Text.Trim().Equals(String.Empty)) || (cboInsNameNSE_F.Text.Trim().Equals("FUTIDX"))) && txtNSE_F_Symbol.Visible)
                        {
                            // Leaving text mode picks the combo to reveal from the instrument
                            // name. With an empty name it always reveals the FUTIDX combo, even if
                            // the text box had replaced a different futures combo.
                            IsTextBoxSearchNSE_F_Symbol = false;
                            txtNSE_F_Symbol.Visible = false;
                            cboSecSymbolNSE_F_FUTIDX.Visible = true;
                            cboSecSymbolNSE_F_FUTIDX.Focus();
                        }
                        else if (cboInsNameNSE_F.Text.Trim().Equals("FUTSTK") && cboSecSymbolNSE_F_FUTSTK.Visible)
                        {
                            // FUTSTK needs the exact trimmed name "FUTSTK"; an empty name never
                            // reaches this branch because the FUTIDX pair above catches it first.
                            IsTextBoxSearchNSE_F_Symbol = true;
                            txtNSE_F_Symbol.Visible = true;
                            cboSecSymbolNSE_F_FUTSTK.Visible = false;
                            txtNSE_F_Symbol.Focus();
                            txtNSE_F_Symbol.Clear();
                        }
                        else if (cboInsNameNSE_F.Text.Trim().Equals("FUTSTK") && txtNSE_F_Symbol.Visible)
                        {
                            // Trace for the name "FUTSTK" with txtNSE_F_Symbol visible. The first
                            // two tests fail on the name, and the third fails because the FUTSTK
                            // combo is hidden. This branch matches and brings the FUTSTK combo
                            // back.
                            IsTextBoxSearchNSE_F_Symbol = false;
                            txtNSE_F_Symbol.Visible = false;
                            cboSecSymbolNSE_F_FUTSTK.Visible = true;
                            cboSecSymbolNSE_F_FUTSTK.Focus(); 
                        }
                        else if (cboInsNameNSE_F.Text.Trim().Equals("FUTIVX") && cboSecSymbolNSE_F_FUTIVX.Visible)
                        {
                            // FUTIVX follows the same pattern, reusing the shared futures text box
                            // and flag.
                            IsTextBoxSearchNSE_F_Symbol = true;
                            txtNSE_F_Symbol.Visible = true;
                            cboSecSymbolNSE_F_FUTIVX.Visible = false;
                            txtNSE_F_Symbol.Focus();
                            txtNSE_F_Symbol.Clear();
                        }
                        else if (cboInsNameNSE_F.Text.Trim().Equals("FUTIVX") && txtNSE_F_Symbol.Visible)
                        {
                            // Restores the FUTIVX combo only when the name is exactly "FUTIVX" and
                            // the shared futures text box is the visible input.
                            IsTextBoxSearchNSE_F_Symbol = false;
                            txtNSE_F_Symbol.Visible = false;
                            cboSecSymbolNSE_F_FUTIVX.Visible = true;
                            cboSecSymbolNSE_F_FUTIVX.Focus(); 
                        }
                        else if (cboInsNameNSE_F.Text.Trim().Equals("SPREAD") && cboSecSymbolNSE_F_SPREAD.Visible)
                        {
                            // SPREAD has its own txtNSESpread and IsTextBoxSearchNSESpread rather
                            // than the shared futures box. It is keyed on the futures instrument
                            // combo cboInsNameNSE_F.
                            IsTextBoxSearchNSESpread = true;
                            txtNSESpread.Visible = true;
                            cboSecSymbolNSE_F_SPREAD.Visible = false;
                            txtNSESpread.Focus();
                            txtNSESpread.Clear();
                        }
                        else if (cboInsNameNSE_F.Text.Trim().Equals("SPREAD") && txtNSESpread.Visible)
                        {
                            // Switching back from the spread text box shows
                            // cboSecSymbolNSE_F_SPREAD and clears the spread flag.
                            IsTextBoxSearchNSESpread = false;
                            txtNSESpread.Visible = false;
                            cboSecSymbolNSE_F_SPREAD.Visible = true;
                            cboSecSymbolNSE_F_SPREAD.Focus();
                        }
                        else if (((cboInsNameNSE_O.Text.Trim().Equals(String.Empty)) || (cboInsNameNSE_O.Text.Trim().Equals("OPTIDX"))) && txtNSE_O_Symbol.Visible)
                        {
                            // In the options pairs, the switch-back test comes before the
                            // switch-to-text test, the reverse of the futures order.
                            // txtNSE_O_Symbol and IsTextBoxSearchNSE_O_Symbol are shared by the
                            // OPTIDX and OPTSTK combos. An empty options name counts as OPTIDX.
                            cboSecSymbolNSE_O_OPTIDX.Visible = true;
                            txtNSE_O_Symbol.Visible = false;
                            IsTextBoxSearchNSE_O_Symbol = false;
                            cboSecSymbolNSE_O_OPTIDX.Focus();
                        }
                        else if (((cboInsNameNSE_O.Text.Trim().Equals(string.Empty)) || (cboInsNameNSE_O.Text.Trim().Equals("OPTIDX"))) && cboSecSymbolNSE_O_OPTIDX.Visible)
                        {
                            // Entering text mode from the OPTIDX combo, which also covers an empty
                            // options instrument name.
                            cboSecSymbolNSE_O_OPTIDX.Visible = false;
                            txtNSE_O_Symbol.Visible = true;
                            IsTextBoxSearchNSE_O_Symbol = true;
                            txtNSE_O_Symbol.Focus();
                            txtNSE_O_Symbol.Clear();
                        }
                        else if (cboInsNameNSE_O.Text.Trim().Equals("OPTSTK") && txtNSE_O_Symbol.Visible)
                        {
                            // Trace for the name "OPTSTK" with txtNSE_O_Symbol visible. Both
                            // OPTIDX tests fail on the name, so this branch restores the OPTSTK
                            // combo rather than the OPTIDX one.
                            cboSecSymbolNSE_O_OPTSTK.Visible = true;
                            txtNSE_O_Symbol.Visible = false;
                            IsTextBoxSearchNSE_O_Symbol = false;
                            cboSecSymbolNSE_O_OPTSTK.Focus();
                        }
                        else if (cboInsNameNSE_O.Text.Trim().Equals("OPTSTK") && cboSecSymbolNSE_O_OPTSTK.Visible)
                        {
                            // OPTSTK into text mode. This branch is reached only when the name is
                            // exactly "OPTSTK" and the shared options box is hidden.
                            cboSecSymbolNSE_O_OPTSTK.Visible = false;
                            txtNSE_O_Symbol.Visible = true;
                            IsTextBoxSearchNSE_O_Symbol = true;
                            txtNSE_O_Symbol.Focus();
                            txtNSE_O_Symbol.Clear();
                        }
                        else if (cboExchange.Text.Equals("NSE") && ((cboInsTyp.Text.Trim().ToUpper().Equals(String.Empty)) || (cboInsTyp.Text.Trim().ToUpper().Equals("I"))) && cboIndexSymbol.Visible)
                        {
                            // For the index pair, cboInsTyp is trimmed and upper-cased, so "i" and
                            // " I " both match "I", and empty also qualifies. cboIndexSymbol is
                            // the same combo the BSE index branch uses, but NSE pairs it with
                            // txtNSEIndex.
                            IsTextBoxSearchNSEIndex = true;
                            txtNSEIndex.Visible = true;
                            cboIndexSymbol.Visible = false;
                            txtNSEIndex.Focus();
                            txtNSEIndex.Clear();
                        }
                        else if (cboExchange.Text.Equals("NSE") && ((cboInsTyp.Text.Trim().ToUpper().Equals(string.Empty)) || cboInsTyp.Text.Trim().ToUpper().Equals("I")) && txtNSEIndex.Visible)
                        {
                            // If none of the NSE tests matched, for example when neither control
                            // of any NSE pair is visible, the click changes nothing.
                            IsTextBoxSearchNSEIndex = false;
                            txtNSEIndex.Visible = false;
                            cboIndexSymbol.Visible = true;
                            cboIndexSymbol.Focus();
                        }
                    }
                    else if (cboExchange.Text.Equals("BSE"))
                    {
                        if (((cboInsNameBSE_O.Text.Trim().Equals(String.Empty)) || (cboInsNameBSE_O.Text.Trim().Equals("OPTSTK"))) && txtBSE_O_Symbol.Visible)
                        {
                            // BSE tests options before futures, the reverse of NSE. An empty BSE
                            // options name counts as OPTSTK rather than OPTIDX. txtBSE_O_Symbol
                            // and IsTextBoxSearchBSE_O_Symbol are shared by both option combos.
                            cboSecSymbolBSE_O_OPTSTK.Visible = true;
                            txtBSE_O_Symbol.Visible = false;
                            IsTextBoxSearchBSE_O_Symbol = false;
                            cboSecSymbolBSE_O_OPTSTK.Focus();
                        }
                        else if (((cboInsNameBSE_O.Text.Trim().Equals(string.Empty)) || (cboInsNameBSE_O.Text.Trim().Equals("OPTSTK"))) && cboSecSymbolBSE_O_OPTSTK.Visible)
                        {
                            // OPTSTK, or an empty name, enters text mode when its combo is
                            // visible.
                            cboSecSymbolBSE_O_OPTSTK.Visible = false;
                            txtBSE_O_Symbol.Visible = true;
                            IsTextBoxSearchBSE_O_Symbol = true;
                            txtBSE_O_Symbol.Focus();
                            txtBSE_O_Symbol.Clear();
                        }
                        else if (cboInsNameBSE_O.Text.Trim().Equals("OPTIDX") && txtBSE_O_Symbol.Visible)
                        {
                            // Trace for the name "OPTIDX" with txtBSE_O_Symbol visible. Both
                            // OPTSTK tests fail on the name, so the OPTIDX combo is the one
                            // restored.
                            cboSecSymbolBSE_O_OPTIDX.Visible = true;
                            txtBSE_O_Symbol.Visible = false;
                            IsTextBoxSearchBSE_O_Symbol = false;
                            cboSecSymbolBSE_O_OPTIDX.Focus();
                        }
                        else if (cboInsNameBSE_O.Text.Trim().Equals("OPTIDX") && cboSecSymbolBSE_O_OPTIDX.Visible)
                        {
                            // OPTIDX into text mode. This branch is reached only with the exact
                            // name and the shared options box hidden.
                            cboSecSymbolBSE_O_OPTIDX.Visible = false;
                            txtBSE_O_Symbol.Visible = true;
                            IsTextBoxSearchBSE_O_Symbol = true;
                            txtBSE_O_Symbol.Focus();
                            txtBSE_O_Symbol.Clear();
                        }
                        else if (((cboInsNameBSE_F.Text.Trim().Equals(String.Empty)) || (cboInsNameBSE_F.Text.Trim().Equals("FUTIDX"))) && cboSecSymbolBSE_F_FUTIDX.Visible)
                        {
                            // BSE futures: FUTIDX (or an empty name), FUTSTK and FUTINT all share
                            // txtBSE_F_Symbol and IsTextBoxSearchBSE_F_Symbol.
                            IsTextBoxSearchBSE_F_Symbol = true;
                            txtBSE_F_Symbol.Visible = true;
                            cboSecSymbolBSE_F_FUTIDX.Visible = false;
                            txtBSE_F_Symbol.Focus();
                            txtBSE_F_Symbol.Clear();
                        }
                        else if (((cboInsNameBSE_F.Text.Trim().Equals(string.Empty)) || (cboInsNameBSE_F.Text.Trim().Equals("FUTIDX"))) && txtBSE_F_Symbol.Visible)
                        {
                            // With an empty or FUTIDX name, leaving text mode always reveals the
                            // FUTIDX combo.
                            IsTextBoxSearchBSE_F_Symbol = false;
                            txtBSE_F_Symbol.Visible = false;
                            cboSecSymbolBSE_F_FUTIDX.Visible = true;
                            cboSecSymbolBSE_F_FUTIDX.Focus();
                        }
                        else if (cboInsNameBSE_F.Text.Trim().Equals("FUTSTK") && cboSecSymbolBSE_F_FUTSTK.Visible)
                        {
                            // FUTSTK into text mode on an exact trimmed name match.
                            IsTextBoxSearchBSE_F_Symbol = true;
                            txtBSE_F_Symbol.Visible = true;
                            cboSecSymbolBSE_F_FUTSTK.Visible = false;
                            txtBSE_F_Symbol.Focus();
                            txtBSE_F_Symbol.Clear();
                        }
                        else if (cboInsNameBSE_F.Text.Trim().Equals("FUTSTK") && txtBSE_F_Symbol.Visible)
                        {
                            // Restores the FUTSTK combo when its name is selected and the shared
                            // futures box is visible.
                            IsTextBoxSearchBSE_F_Symbol = false;
                            txtBSE_F_Symbol.Visible = false;
                            cboSecSymbolBSE_F_FUTSTK.Visible = true;
                            cboSecSymbolBSE_F_FUTSTK.Focus();
                        }
                        else if (cboInsNameBSE_F.Text.Trim().Equals("FUTINT") && cboSecSymbolBSE_F_FUTINT.Visible)
                        {
                            // FUTINT into text mode on an exact trimmed name match.
                            IsTextBoxSearchBSE_F_Symbol = true;
                            txtBSE_F_Symbol.Visible = true;
                            cboSecSymbolBSE_F_FUTINT.Visible = false;
                            txtBSE_F_Symbol.Focus();
                            txtBSE_F_Symbol.Clear();
                        }
                        else if (cboInsNameBSE_F.Text.Trim().Equals("FUTINT") && txtBSE_F_Symbol.Visible)
                        {
                            // Restores the FUTINT combo, the last BSE futures case.
                            IsTextBoxSearchBSE_F_Symbol = false;
                            txtBSE_F_Symbol.Visible = false;
                            cboSecSymbolBSE_F_FUTINT.Visible = true;
                            cboSecSymbolBSE_F_FUTINT.Focus();
                        }
                        else if (cboExchange.Text.Equals("BSE") && ((cboInsTyp.Text.Trim().ToUpper().Equals(String.Empty)) || cboInsTyp.Text.Trim().ToUpper().Equals("I")) && cboIndexSymbol.Visible)
                        {
                            // The BSE index pair reuses cboIndexSymbol but switches to txtBSEIndex
                            // with its own IsTextBoxSearchBSEIndex flag. cboInsTyp is trimmed and
                            // upper-cased, as in the NSE index pair.
                            IsTextBoxSearchBSEIndex = true;
                            txtBSEIndex.Visible = true;
                            cboIndexSymbol.Visible = false;
                            txtBSEIndex.Focus();
                            txtBSEIndex.Clear();
                        }
                        else if (cboExchange.Text.Equals("BSE") && ((cboInsTyp.Text.Trim().ToUpper().Equals(String.Empty)) || cboInsTyp.Text.Trim().ToUpper().Equals("I")) && txtBSEIndex.Visible)
                        {
                            // Index combo restored. If no BSE test matched, the click does
                            // nothing.
                            IsTextBoxSearchBSEIndex = false;
                            txtBSEIndex.Visible = false;
                            cboIndexSymbol.Visible = true;
                            cboIndexSymbol.Focus();
                        }
                    }

                    else if (cboExchange.Text.Equals("MCX"))
                    {
                        // MCX branch. The first eight tests compare cboInsNameMCX.Text exactly,
                        // without Trim or ToUpper, so a name with a stray space or in lower case
                        // matches none of them. An empty name qualifies for every pair, and the
                        // FUTCOM pair is tested first.
                        if (((cboInsNameMCX.Text.Equals(String.Empty)) || (cboInsNameMCX.Text.Equals("FUTCOM"))) && cboSecSymbolMCX_FUTCOM.Visible)
                        {
                            // txtMCXFUTSymbol and IsTextBoxSearchMCXFUTSymbol are shared by the
                            // FUTCOM and FUTIDX combos.
                            IsTextBoxSearchMCXFUTSymbol = true;
                            txtMCXFUTSymbol.Visible = true;
                            cboSecSymbolMCX_FUTCOM.Visible = false;
                            txtMCXFUTSymbol.Focus();
                            txtMCXFUTSymbol.Clear();
                        }
                        else if (((cboInsNameMCX.Text.Equals(string.Empty)) || (cboInsNameMCX.Text.Equals("FUTCOM"))) && txtMCXFUTSymbol.Visible)
                        {
                            // With an empty name, leaving text mode always reveals the FUTCOM
                            // combo. The FUTIDX combo stays hidden even if it was the one
                            // replaced.
                            IsTextBoxSearchMCXFUTSymbol = false;
                            txtMCXFUTSymbol.Visible = false;
                            cboSecSymbolMCX_FUTCOM.Visible = true;
                            cboSecSymbolMCX_FUTCOM.Focus();
                        }
                        else if (((cboInsNameMCX.Text.Equals(String.Empty)) || (cboInsNameMCX.Text.Equals("FUTIDX"))) && cboSymbolMCX_FUTIDX.Visible)
                        {
                            // FUTIDX into text mode. With an empty name this branch is reached
                            // only when both FUTCOM-side controls are hidden.
                            IsTextBoxSearchMCXFUTSymbol = true;
                            txtMCXFUTSymbol.Visible = true;
                            cboSymbolMCX_FUTIDX.Visible = false;
                            txtMCXFUTSymbol.Focus();
                            txtMCXFUTSymbol.Clear();
                        }
                        else if (((cboInsNameMCX.Text.Equals(string.Empty)) || (cboInsNameMCX.Text.Equals("FUTIDX"))) && txtMCXFUTSymbol.Visible)
                        {
                            // Trace for the name "FUTIDX" with the text box visible. Both FUTCOM
                            // tests fail on the name, and the FUTIDX combo test fails because that
                            // combo is hidden, so this branch restores it.
                            IsTextBoxSearchMCXFUTSymbol = false;
                            txtMCXFUTSymbol.Visible = false;
                            cboSymbolMCX_FUTIDX.Visible = true;
                            cboSymbolMCX_FUTIDX.Focus();
                        }
                        else if (((cboInsNameMCX.Text.Equals(String.Empty)) || (cboInsNameMCX.Text.Equals("OPTFUT"))) && cboMCXOptionSymbol.Visible)
                        {
                            // txtMCXOptionSymbol and IsTextBoxSearchMCXOPTSymbol are shared by
                            // three combos: cboMCXOptionSymbol (OPTFUT), cboMCXOPTCOMSymbol
                            // (OPTCOM) and cboMCXOPINDSymbol (OPTIDX).
                            IsTextBoxSearchMCXOPTSymbol = true;
                            txtMCXOptionSymbol.Visible = true;
                            cboMCXOptionSymbol.Visible = false;
                            txtMCXOptionSymbol.Focus();
                            txtMCXOptionSymbol.Clear();
                        }
                        else if (((cboInsNameMCX.Text.Equals(string.Empty)) || cboInsNameMCX.Text.Equals("OPTFUT")) && txtMCXOptionSymbol.Visible)
                        {
                            // With an empty name, the shared option box always returns to
                            // cboMCXOptionSymbol, since this test precedes the OPTCOM and OPTIDX
                            // ones.
                            IsTextBoxSearchMCXOPTSymbol = false;
                            txtMCXOptionSymbol.Visible = false;
                            cboMCXOptionSymbol.Visible = true;
                            cboMCXOptionSymbol.Focus();
                        }
                        else if (((cboInsNameMCX.Text.Equals(String.Empty)) || (cboInsNameMCX.Text.Equals("OPTCOM"))) && cboMCXOPTCOMSymbol.Visible)
                        {
                            // OPTCOM into text mode, sharing the option text box and flag.
                            IsTextBoxSearchMCXOPTSymbol = true;
                            txtMCXOptionSymbol.Visible = true;
                            cboMCXOPTCOMSymbol.Visible = false;
                            txtMCXOptionSymbol.Focus();
                            txtMCXOptionSymbol.Clear();
                        }
                        else if (((cboInsNameMCX.Text.Equals(string.Empty)) || cboInsNameMCX.Text.Equals("OPTCOM")) && txtMCXOptionSymbol.Visible)
                        {
                            // Restores cboMCXOPTCOMSymbol when the name is exactly "OPTCOM".
                            IsTextBoxSearchMCXOPTSymbol = false;
                            txtMCXOptionSymbol.Visible = false;
                            cboMCXOPTCOMSymbol.Visible = true;
                            cboMCXOPTCOMSymbol.Focus();
                        }
                        else if (((cboInsNameMCX.Text.Equals(String.Empty)) || (cboInsNameMCX.Text.Equals("OPTIDX"))) && cboMCXOPINDSymbol.Visible)
                        {
                            // OPTIDX into text mode on the shared option box.
                            IsTextBoxSearchMCXOPTSymbol = true;
                            txtMCXOptionSymbol.Visible = true;
                            cboMCXOPINDSymbol.Visible = false;
                            txtMCXOptionSymbol.Focus();
                            txtMCXOptionSymbol.Clear();
                        }
                        else if (((cboInsNameMCX.Text.Equals(string.Empty)) || cboInsNameMCX.Text.Equals("OPTIDX")) && txtMCXOptionSymbol.Visible)
                        {
                            // Trace for the name "OPTIDX" with the option box visible. The OPTFUT
                            // and OPTCOM tests fail on the name, and the OPTIDX combo test fails
                            // because that combo is hidden, so this branch restores
                            // cboMCXOPINDSymbol.
                            IsTextBoxSearchMCXOPTSymbol = false;
                            txtMCXOptionSymbol.Visible = false;
                            cboMCXOPINDSymbol.Visible = true;
                            cboMCXOPINDSymbol.Focus();
                        }
                        else if (((cboInsNameMCX.Text.Equals(String.Empty)) || (cboInsNameMCX.Text.Equals("COM"))) && cboSecSymbolMCX_COM.Visible)
                        {
                            // The COM pair has its own txtMCXCOMSymbol and
                            // IsTextBoxSearchMCXCOMSymbol.
                            IsTextBoxSearchMCXCOMSymbol = true;
                            txtMCXCOMSymbol.Visible = true;
                            cboSecSymbolMCX_COM.Visible = false;
                            txtMCXCOMSymbol.Focus();
                            txtMCXCOMSymbol.Clear();
                        }
                        else if (((cboInsNameMCX.Text.Equals(string.Empty)) || cboInsNameMCX.Text.Equals("COM")) && txtMCXCOMSymbol.Visible)
                        {
                            // The COM combo is restored and its flag cleared.
                            IsTextBoxSearchMCXCOMSymbol = false;
                            txtMCXCOMSymbol.Visible = false;
                            cboSecSymbolMCX_COM.Visible = true;
                            cboSecSymbolMCX_COM.Focus();
                        }
                        else if (((cboInsNameMCX.Text.Trim().ToUpper().Equals(String.Empty)) || cboInsNameMCX.Text.Trim().ToUpper().Equals("INDEX")) && cboComIndex.Visible)
                        {
                            // From here on, MCX names are trimmed and upper-cased, so "index"
                            // matches. cboComIndex is shared with the NCDEX index pair, but MCX
                            // pairs it with txtMCXIndex.
                            IsTextBoxSearchMCXIndex = true;
                            txtMCXIndex.Visible = true;
                            cboComIndex.Visible = false;
                            txtMCXIndex.Focus();
                            txtMCXIndex.Clear();
                        }
                        else if (((cboInsNameMCX.Text.Trim().ToUpper().Equals(string.Empty)) || cboInsNameMCX.Text.Trim().ToUpper().Equals("INDEX")) && txtMCXIndex.Visible)
                        {
                            // The MCX index combo is restored.
                            IsTextBoxSearchMCXIndex = false;
                            txtMCXIndex.Visible = false;
                            cboComIndex.Visible = true;
                            cboComIndex.Focus();
                        }
                        else if (((cboInsNameMCX.Text.Trim().ToUpper().Equals(String.Empty)) || cboInsNameMCX.Text.Trim().ToUpper().Equals("SPREAD")) && cboSecSymbolMCX_SPREAD.Visible)
                        {
                            // The SPREAD pair has its own text box and flag, and uses the same
                            // trimmed, upper-cased comparison.
                            IsTextBoxSearchMCXSpread = true;
                            txtMCXSpread.Visible = true;
                            cboSecSymbolMCX_SPREAD.Visible = false;
                            txtMCXSpread.Focus();
                            txtMCXSpread.Clear();
                        }
                        else if (((cboInsNameMCX.Text.Trim().ToUpper().Equals(string.Empty)) || cboInsNameMCX.Text.Trim().ToUpper().Equals("SPREAD")) && txtMCXSpread.Visible)
                        {
                            // If no MCX test matched, the click changes nothing.
                            IsTextBoxSearchMCXSpread = false;
                            txtMCXSpread.Visible = false;
                            cboSecSymbolMCX_SPREAD.Visible = true;
                            cboSecSymbolMCX_SPREAD.Focus();
                        }
                    }

                    else if (cboExchange.Text.Equals("COMNSE"))
                    {
                        // COMNSE names are compared exactly, with no trimming or case change. An
                        // empty name qualifies for the FUTURE, OPTION and COM pairs, tested in
                        // that order.
                        if (((cboInsNameCOMNSE.Text.Equals(String.Empty)) || (cboInsNameCOMNSE.Text.Equals("FUTURE"))) && cboSymbolCOMNSE_FUTCOM.Visible)
                        {
                            IsTextBoxSearchCOMNSEFUTSymbol = true;
                            txtCOMNSEFUTSymbol.Visible = true;
                            cboSymbolCOMNSE_FUTCOM.Visible = false;
                            txtCOMNSEFUTSymbol.Focus();
                            txtCOMNSEFUTSymbol.Clear();
                        }
                        else if (((cboInsNameCOMNSE.Text.Equals(string.Empty)) || (cboInsNameCOMNSE.Text.Equals("FUTURE"))) && txtCOMNSEFUTSymbol.Visible)
                        {
                            // Switching the COMNSE futures pair back to its combo.
                            IsTextBoxSearchCOMNSEFUTSymbol = false;
                            txtCOMNSEFUTSymbol.Visible = false;
                            cboSymbolCOMNSE_FUTCOM.Visible = true;
                            cboSymbolCOMNSE_FUTCOM.Focus();
                        }
                        else if (((cboInsNameCOMNSE.Text.Equals(string.Empty)) || (cboInsNameCOMNSE.Text.Equals("OPTION"))) && cboCOMNSEOptionSymbol.Visible)
                        {
                            // The OPTION pair has its own text box and
                            // IsTextBoxSearchCOMNSEOPTIONSymbol flag.
                            IsTextBoxSearchCOMNSEOPTIONSymbol = true;
                            txtCOMNSEOptionSymbol.Visible = true;
                            cboCOMNSEOptionSymbol.Visible = false;
                            txtCOMNSEOptionSymbol.Focus();
                            txtCOMNSEOptionSymbol.Clear();
                        }
                        else if (((cboInsNameCOMNSE.Text.Equals(string.Empty)) || (cboInsNameCOMNSE.Text.Equals("OPTION"))) && txtCOMNSEOptionSymbol.Visible)
                        {
                            // Restores cboCOMNSEOptionSymbol and clears its flag.
                            IsTextBoxSearchCOMNSEOPTIONSymbol = false;
                            txtCOMNSEOptionSymbol.Visible = false;
                            cboCOMNSEOptionSymbol.Visible = true;
                            cboCOMNSEOptionSymbol.Focus();
                        }
                        else if (((cboInsNameCOMNSE.Text.Equals(String.Empty)) || (cboInsNameCOMNSE.Text.Equals("COM"))) && cboSymbolCOMNSE_COM.Visible)
                        {
                            // The COM pair is switched through txtSymbolCOMNSE_COM and
                            // IsTextBoxSearchCOMNSECOMSymbol.
                            IsTextBoxSearchCOMNSECOMSymbol = true;
                            txtSymbolCOMNSE_COM.Visible = true;
                            cboSymbolCOMNSE_COM.Visible = false;
                            txtSymbolCOMNSE_COM.Focus();
                            txtSymbolCOMNSE_COM.Clear();
                        }
                        else if (((cboInsNameCOMNSE.Text.Equals(string.Empty)) || (cboInsNameCOMNSE.Text.Equals("COM"))) && txtSymbolCOMNSE_COM.Visible)
                        {
                            // Restores the COMNSE COM combo, the last COMNSE case.
                            IsTextBoxSearchCOMNSECOMSymbol = false;
                            txtSymbolCOMNSE_COM.Visible = false;
                            cboSymbolCOMNSE_COM.Visible = true;
                            cboSymbolCOMNSE_COM.Focus();
                        }
                    }
                    else if (cboExchange.Text.Equals("NCDEX"))
                    {
                        // All NCDEX comparisons are trimmed and upper-cased. An empty name
                        // qualifies for every pair, so FUTCOM, tested first, takes precedence.
                        if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(String.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("FUTCOM"))) && cboSecSymbolNCDEX_FUTCOM.Visible)
                        {
                            IsTextBoxSearchNCDEXFUTSymbol = true;
                            txtNCDEXFUTSymbol.Visible = true;
                            cboSecSymbolNCDEX_FUTCOM.Visible = false;
                            txtNCDEXFUTSymbol.Focus();
                            txtNCDEXFUTSymbol.Clear();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(string.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("FUTCOM"))) && txtNCDEXFUTSymbol.Visible)
                        {
                            // With an empty name, the shared txtNCDEXFUTSymbol always returns to
                            // the FUTCOM combo.
                            IsTextBoxSearchNCDEXFUTSymbol = false;
                            txtNCDEXFUTSymbol.Visible = false;
                            cboSecSymbolNCDEX_FUTCOM.Visible = true;
                            cboSecSymbolNCDEX_FUTCOM.Focus();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(String.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("FUTIDX"))) && cboNCDEXFUTIDXSymbol.Visible)
                        {
                            // FUTIDX shares txtNCDEXFUTSymbol and IsTextBoxSearchNCDEXFUTSymbol
                            // with FUTCOM.
                            IsTextBoxSearchNCDEXFUTSymbol = true;
                            txtNCDEXFUTSymbol.Visible = true;
                            cboNCDEXFUTIDXSymbol.Visible = false;
                            txtNCDEXFUTSymbol.Focus();
                            txtNCDEXFUTSymbol.Clear();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(string.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("FUTIDX"))) && txtNCDEXFUTSymbol.Visible)
                        {
                            // Trace for the name "FUTIDX" with the box visible. Both FUTCOM tests
                            // fail on the name and the FUTIDX combo is hidden, so
                            // cboNCDEXFUTIDXSymbol is restored here.
                            IsTextBoxSearchNCDEXFUTSymbol = false;
                            txtNCDEXFUTSymbol.Visible = false;
                            cboNCDEXFUTIDXSymbol.Visible = true;
                            cboNCDEXFUTIDXSymbol.Focus();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(String.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("OPTFUT"))) && cboNCDEXOptionSymbol.Visible)
                        {
                            // The OPTFUT pair has its own option text box and flag.
                            IsTextBoxSearchNCDEXOPTSymbol = true;
                            txtNCDEXOptionSymbol.Visible = true;
                            cboNCDEXOptionSymbol.Visible = false;
                            txtNCDEXOptionSymbol.Focus();
                            txtNCDEXOptionSymbol.Clear();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(string.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("OPTFUT"))) && txtNCDEXOptionSymbol.Visible)
                        {
                            // Switching the NCDEX options box back to its combo.
                            IsTextBoxSearchNCDEXOPTSymbol = false;
                            txtNCDEXOptionSymbol.Visible = false;
                            cboNCDEXOptionSymbol.Visible = true;
                            cboNCDEXOptionSymbol.Focus();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(String.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("COMDTY"))) && cboSecSymbolNCDEX_COMDT.Visible)
                        {
                            // The instrument name "COMDTY" pairs with cboSecSymbolNCDEX_COMDT and
                            // txtNCDEXCOMSymbol.
                            IsTextBoxSearchNCDEXCOMSymbol = true;
                            txtNCDEXCOMSymbol.Visible = true;
                            cboSecSymbolNCDEX_COMDT.Visible = false;
                            txtNCDEXCOMSymbol.Focus();
                            txtNCDEXCOMSymbol.Clear();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(string.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("COMDTY"))) && txtNCDEXCOMSymbol.Visible)
                        {
                            // Restores the NCDEX COMDTY combo.
                            IsTextBoxSearchNCDEXCOMSymbol = false;
                            txtNCDEXCOMSymbol.Visible = false;
                            cboSecSymbolNCDEX_COMDT.Visible = true;
                            cboSecSymbolNCDEX_COMDT.Focus();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(String.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("INDEX"))) && cboComIndex.Visible)
                        {
                            // The NCDEX index pair reuses cboComIndex but switches to
                            // txtNCDEXIndex and sets IsTextBoxSearchNCDEXIndex rather than the MCX
                            // index flag.
                            IsTextBoxSearchNCDEXIndex = true;
                            txtNCDEXIndex.Visible = true;
                            cboComIndex.Visible = false;
                            txtNCDEXIndex.Focus();
                            txtNCDEXIndex.Clear();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(string.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("INDEX"))) && txtNCDEXIndex.Visible)
                        {
                            // Restores the shared index combo for NCDEX.
                            IsTextBoxSearchNCDEXIndex = false;
                            txtNCDEXIndex.Visible = false;
                            cboComIndex.Visible = true;
                            cboComIndex.Focus();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(String.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("SPREAD"))) && cboSecSymbolNCDEX_SPREAD.Visible)
                        {
                            // The SPREAD pair has its own text box and flag.
                            IsTextBoxSearchNCDEXSpread = true;
                            txtNCDEXSpread.Visible = true;
                            cboSecSymbolNCDEX_SPREAD.Visible = false;
                            txtNCDEXSpread.Focus();
                            txtNCDEXSpread.Clear();
                        }
                        else if (((cboInsNameNCDEX.Text.Trim().ToUpper().Equals(string.Empty)) || (cboInsNameNCDEX.Text.Trim().ToUpper().Equals("SPREAD"))) && txtNCDEXSpread.Visible)
                        {
                            // If no NCDEX test matched, the click changes nothing.
                            IsTextBoxSearchNCDEXSpread = false;
                            txtNCDEXSpread.Visible = false;
                            cboSecSymbolNCDEX_SPREAD.Visible = true;
                            cboSecSymbolNCDEX_SPREAD.Focus();
                        }
                    }
                    else if (cboExchange.Text.Equals("CDNSE"))
                    {
                        // For CDNSE futures, the switch-back test comes first. The FUTCUR name, or
                        // an empty one, pairs with the combo cboSecSymbolCDNSE_F_FUTSTK.
                        // txtCDNSE_F and IsTextBoxSearchCDNSE_F are shared by the FUTCUR, FUTIRD,
                        // FUTIRT and FUTIRC combos.
                        if (((cboInsNameCDNSE_F.Text.Trim().Equals(String.Empty)) || (cboInsNameCDNSE_F.Text.Trim().Equals("FUTCUR"))) && txtCDNSE_F.Visible)
                        {
                            IsTextBoxSearchCDNSE_F = false;
                            cboSecSymbolCDNSE_F_FUTSTK.Visible = true;
                            txtCDNSE_F.Visible = false;
                            cboSecSymbolCDNSE_F_FUTSTK.Focus();
                        }
                        else if (((cboInsNameCDNSE_F.Text.Trim().Equals(string.Empty)) || (cboInsNameCDNSE_F.Text.Trim().Equals("FUTCUR"))) && cboSecSymbolCDNSE_F_FUTSTK.Visible)
                        {
                            // FUTCUR, or an empty name, into text mode.
                            cboSecSymbolCDNSE_F_FUTSTK.Visible = false;
                            txtCDNSE_F.Visible = true;
                            IsTextBoxSearchCDNSE_F = true;
                            txtCDNSE_F.Focus();
                            txtCDNSE_F.Clear();
                        }
                        else if (cboInsNameCDNSE_F.Text.Trim().Equals("FUTIRD") && txtCDNSE_F.Visible)
                        {
                            // Trace for the name "FUTIRD" with txtCDNSE_F visible. Both FUTCUR
                            // tests fail on the name, so the FUTIRD combo is restored rather than
                            // the FUTSTK one.
                            cboSecSymbolCDNSE_F_FUTIRD.Visible = true;
                            txtCDNSE_F.Visible = false;
                            IsTextBoxSearchCDNSE_F = false;
                            cboSecSymbolCDNSE_F_FUTIRD.Focus();
                        }
                        else if (cboInsNameCDNSE_F.Text.Trim().Equals("FUTIRD") && cboSecSymbolCDNSE_F_FUTIRD.Visible)
                        {
                            // FUTIRD into text mode on an exact trimmed name match.
                            cboSecSymbolCDNSE_F_FUTIRD.Visible = false;
                            txtCDNSE_F.Visible = true;
                            IsTextBoxSearchCDNSE_F = true;
                            txtCDNSE_F.Focus();
                            txtCDNSE_F.Clear();
                        }
                        else if (cboInsNameCDNSE_F.Text.Trim().Equals("FUTIRT") && txtCDNSE_F.Visible)
                        {
                            // FUTIRT follows the same pattern as FUTIRD, restoring its own combo.
                            cboSecSymbolCDNSE_F_FUTIRT.Visible = true;
                            txtCDNSE_F.Visible = false;
                            IsTextBoxSearchCDNSE_F = false;
                            cboSecSymbolCDNSE_F_FUTIRT.Focus();
                        }
                        else if (cboInsNameCDNSE_F.Text.Trim().Equals("FUTIRT") && cboSecSymbolCDNSE_F_FUTIRT.Visible)
                        {
                            // FUTIRT into text mode.
                            cboSecSymbolCDNSE_F_FUTIRT.Visible = false;
                            txtCDNSE_F.Visible = true;
                            IsTextBoxSearchCDNSE_F = true;
                            txtCDNSE_F.Focus();
                            txtCDNSE_F.Clear();
                        }
                        else if (cboInsNameCDNSE_F.Text.Trim().Equals("FUTIRC") && txtCDNSE_F.Visible)
                        {
                            // FUTIRC follows the same pattern, the last of the four futures kinds
                            // sharing txtCDNSE_F.
                            cboSecSymbolCDNSE_F_FUTIRC.Visible = true;
                            txtCDNSE_F.Visible = false;
                            IsTextBoxSearchCDNSE_F = false;
                            cboSecSymbolCDNSE_F_FUTIRC.Focus();
                        }
                        else if (cboInsNameCDNSE_F.Text.Trim().Equals("FUTIRC") && cboSecSymbolCDNSE_F_FUTIRC.Visible)
                        {
                            // FUTIRC into text mode.
                            cboSecSymbolCDNSE_F_FUTIRC.Visible = false;
                            txtCDNSE_F.Visible = true;
                            IsTextBoxSearchCDNSE_F = true;
                            txtCDNSE_F.Focus();
                            txtCDNSE_F.Clear();
                        }
                        else if (((cboInsNameCDNSE_F.Text.Trim().Equals(String.Empty)) || (cboInsNameCDNSE_F.Text.Trim().Equals("SPREAD"))) && txtCDNSESpread.Visible)
                        {
                            // SPREAD is keyed on the same futures name combo. With an empty name
                            // it is reached only when neither txtCDNSE_F nor the FUTCUR combo is
                            // visible, because the FUTCUR pair is tested first.
                            cboSecSymbolCDNSE_F_SPREAD.Visible = true;
                            txtCDNSESpread.Visible = false;
                            IsTextBoxSearchCDNSESpread = false;
                            cboSecSymbolCDNSE_F_SPREAD.Focus();
                        }
                        else if (((cboInsNameCDNSE_F.Text.Trim().Equals(string.Empty)) || (cboInsNameCDNSE_F.Text.Trim().Equals("SPREAD"))) && cboSecSymbolCDNSE_F_SPREAD.Visible)
                        {
                            // Spread into text mode, using its own txtCDNSESpread and flag.
                            cboSecSymbolCDNSE_F_SPREAD.Visible = false;
                            txtCDNSESpread.Visible = true;
                            IsTextBoxSearchCDNSESpread = true;
                            txtCDNSESpread.Focus();
                            txtCDNSESpread.Clear();
                        }
                        else if (((cboInsNameCDNSE_O.Text.Trim().Equals(String.Empty)) || (cboInsNameCDNSE_O.Text.Trim().Equals("OPTCUR"))) && txtCDNSE_O.Visible)
                        {
                            // The options pairs use cboInsNameCDNSE_O. OPTCUR and OPTIRC share
                            // txtCDNSE_O and IsTextBoxSearchCDNSE_O. With an empty name and the
                            // text box visible, this branch wins and restores the OPTCUR combo.
                            cboSecSymbolCDNSE_O_OPTCUR.Visible = true;
                            txtCDNSE_O.Visible = false;
                            IsTextBoxSearchCDNSE_O = false;
                            cboSecSymbolCDNSE_O_OPTCUR.Focus();
                        }
                        else if (((cboInsNameCDNSE_O.Text.Trim().Equals(string.Empty)) || (cboInsNameCDNSE_O.Text.Trim().Equals("OPTCUR"))) && cboSecSymbolCDNSE_O_OPTCUR.Visible)
                        {
                            // OPTCUR, or an empty name, into text mode.
                            cboSecSymbolCDNSE_O_OPTCUR.Visible = false;
                            txtCDNSE_O.Visible = true;
                            IsTextBoxSearchCDNSE_O = true;
                            txtCDNSE_O.Focus();
                            txtCDNSE_O.Clear();
                        }
                        else if (((cboInsNameCDNSE_O.Text.Trim().Equals(string.Empty)) || (cboInsNameCDNSE_O.Text.Trim().Equals("OPTIRC"))) && txtCDNSE_O.Visible)
                        {
                            // The OPTIRC tests also accept an empty name, but because the OPTCUR
                            // tests run first, restoring here in practice requires the name
                            // "OPTIRC".
                            cboSecSymbolCDNSE_O_OPTIRC.Visible = true;
                            txtCDNSE_O.Visible = false;
                            IsTextBoxSearchCDNSE_O = false;
                            cboSecSymbolCDNSE_O_OPTIRC.Focus();
                        }
                        else if (((cboInsNameCDNSE_O.Text.Trim().Equals(string.Empty)) || (cboInsNameCDNSE_O.Text.Trim().Equals("OPTIRC"))) && cboSecSymbolCDNSE_O_OPTIRC.Visible)
                        {
                            // OPTIRC into text mode. With an empty name this is reached only when
                            // the OPTCUR combo is hidden.
                            cboSecSymbolCDNSE_O_OPTIRC.Visible = false;
                            txtCDNSE_O.Visible = true;
                            IsTextBoxSearchCDNSE_O = true;
                            txtCDNSE_O.Focus();
                            txtCDNSE_O.Clear();
                        }
                        else if (((cboInsNameCDNSE_S.Text.Trim().Equals(String.Empty)) || (cboInsNameCDNSE_S.Text.StartsWith("U"))) && txtCDNSESpot.Visible)
                        {
                            // The spot test uses StartsWith("U") on the untrimmed text, so any
                            // name whose first character is an uppercase U matches, while a
                            // leading space or a lowercase u does not. An empty trimmed name also
                            // matches.
                            cboSecSymbolCDNSE_S_USDCUR.Visible = true;
                            txtCDNSESpot.Visible = false;
                            IsTextBoxSearchCDNSESpot = false;
                            cboSecSymbolCDNSE_S_USDCUR.Focus();
                        }
                        else if (((cboInsNameCDNSE_S.Text.Trim().Equals(string.Empty)) || (cboInsNameCDNSE_S.Text.StartsWith("U"))) && cboSecSymbolCDNSE_S_USDCUR.Visible)
                        {
                            // Spot combo into text mode via txtCDNSESpot and
                            // IsTextBoxSearchCDNSESpot.
                            cboSecSymbolCDNSE_S_USDCUR.Visible = false;
                            txtCDNSESpot.Visible = true;
                            IsTextBoxSearchCDNSESpot = true;
                            txtCDNSESpot.Focus();
                            txtCDNSESpot.Clear();
                        }
                    }
                    else if (cboExchange.Text.Equals("MCXSX"))
                    {
                        // MCXSX futures: FUTCUR (or an empty name) and FUTIRF share txtMCXSX_F and
                        // IsTextBoxSearchMCXSX_F, with the switch-back test first.
                        if (((cboInsNameMCXSX_F.Text.Trim().Equals(String.Empty)) || (cboInsNameMCXSX_F.Text.Trim().Equals("FUTCUR"))) && txtMCXSX_F.Visible)
                        {
                            cboSecSymbolMCXSX_F_FUTCUR.Visible = true;
                            txtMCXSX_F.Visible = false;
                            IsTextBoxSearchMCXSX_F = false;
                            cboSecSymbolMCXSX_F_FUTCUR.Focus();
                        }
                        else if (((cboInsNameMCXSX_F.Text.Trim().Equals(string.Empty)) || (cboInsNameMCXSX_F.Text.Trim().Equals("FUTCUR"))) && cboSecSymbolMCXSX_F_FUTCUR.Visible)
                        {
                            // FUTCUR, or an empty name, into text mode.
                            cboSecSymbolMCXSX_F_FUTCUR.Visible = false;
                            txtMCXSX_F.Visible = true;
                            IsTextBoxSearchMCXSX_F = true;
                            txtMCXSX_F.Focus();
                            txtMCXSX_F.Clear();
                        }
                        else if (cboInsNameMCXSX_F.Text.Trim().Equals("FUTIRF") && txtMCXSX_F.Visible)
                        {
                            // Trace for the name "FUTIRF" with txtMCXSX_F visible. Both FUTCUR
                            // tests fail on the name, so the FUTIRF combo is restored.
                            cboSecSymbolMCXSX_F_FUTIRF.Visible = true;
                            txtMCXSX_F.Visible = false;
                            IsTextBoxSearchMCXSX_F = false;
                            cboSecSymbolMCXSX_F_FUTIRF.Focus();
                        }
                        else if (cboInsNameMCXSX_F.Text.Trim().Equals("FUTIRF") && cboSecSymbolMCXSX_F_FUTIRF.Visible)
                        {
                            // FUTIRF into text mode.
                            cboSecSymbolMCXSX_F_FUTIRF.Visible = false;
                            txtMCXSX_F.Visible = true;
                            IsTextBoxSearchMCXSX_F = true;
                            txtMCXSX_F.Focus();
                            txtMCXSX_F.Clear();
                        }
                        else if (((cboInsNameMCXSX_O.Text.Trim().Equals(String.Empty)) || (cboInsNameMCXSX_O.Text.Trim().Equals("OPTCUR"))) && txtMCXSX_O.Visible)
                        {
                            // The MCXSX options pairs OPTCUR, OPTINT and OPTIRO share txtMCXSX_O
                            // and IsTextBoxSearchMCXSX_O. An empty name counts only as OPTCUR.
                            cboSecSymbolMCXSX_O_OPTCUR.Visible = true;
                            txtMCXSX_O.Visible = false;
                            IsTextBoxSearchMCXSX_O = false;
                            cboSecSymbolMCXSX_O_OPTCUR.Focus();
                        }
                        else if (((cboInsNameMCXSX_O.Text.Trim().Equals(string.Empty)) || (cboInsNameMCXSX_O.Text.Trim().Equals("OPTCUR"))) && cboSecSymbolMCXSX_O_OPTCUR.Visible)
                        {
                            // OPTCUR into text mode.
                            cboSecSymbolMCXSX_O_OPTCUR.Visible = false;
                            txtMCXSX_O.Visible = true;
                            IsTextBoxSearchMCXSX_O = true;
                            txtMCXSX_O.Focus();
                            txtMCXSX_O.Clear();
                        }
                        else if (cboInsNameMCXSX_O.Text.Trim().Equals("OPTINT") && txtMCXSX_O.Visible)
                        {
                            // OPTINT needs the exact trimmed name. It restores
                            // cboMCXSXSymbolOPTINT from the shared options box.
                            cboMCXSXSymbolOPTINT.Visible = true;
                            txtMCXSX_O.Visible = false;
                            IsTextBoxSearchMCXSX_O = false;
                            cboMCXSXSymbolOPTINT.Focus();
                        }
                        else if (cboInsNameMCXSX_O.Text.Trim().Equals("OPTINT") && cboMCXSXSymbolOPTINT.Visible)
                        {
                            // OPTINT into text mode.
                            cboMCXSXSymbolOPTINT.Visible = false;
                            txtMCXSX_O.Visible = true;
                            IsTextBoxSearchMCXSX_O = true;
                            txtMCXSX_O.Focus();
                            txtMCXSX_O.Clear();
                        }
                        else if (cboInsNameMCXSX_O.Text.Trim().Equals("OPTIRO") && txtMCXSX_O.Visible)
                        {
                            // OPTIRO follows the same exact-name pattern as OPTINT.
                            cboMCXSXSymbolOPTIRO.Visible = true;
                            txtMCXSX_O.Visible = false;
                            IsTextBoxSearchMCXSX_O = false;
                            cboMCXSXSymbolOPTIRO.Focus();
                        }
                        else if (cboInsNameMCXSX_O.Text.Trim().Equals("OPTIRO") && cboMCXSXSymbolOPTIRO.Visible)
                        {
                            // OPTIRO into text mode.
                            cboMCXSXSymbolOPTIRO.Visible = false;
                            txtMCXSX_O.Visible = true;
                            IsTextBoxSearchMCXSX_O = true;
                            txtMCXSX_O.Focus();
                            txtMCXSX_O.Clear();
                        }
                        else if (((cboInsNameMCXSX_S.Text.Trim().ToUpper().Equals(String.Empty)) || (cboInsNameMCXSX_S.Text.Trim().ToUpper().Equals("CUR"))) && txtMCXSXSpot.Visible)
                        {
                            // The spot name is trimmed and upper-cased, so "cur" matches "CUR",
                            // and empty qualifies as well.
                            cboSecSymbolMCXSX_S_CUR.Visible = true;
                            txtMCXSXSpot.Visible = false;
                            IsTextBoxSearchMCXSXSpot = false;
                            cboSecSymbolMCXSX_S_CUR.Focus();
                        }
                        else if (((cboInsNameMCXSX_S.Text.Trim().ToUpper().Equals(string.Empty)) || (cboInsNameMCXSX_S.Text.Trim().ToUpper().Equals("CUR"))) && cboSecSymbolMCXSX_S_CUR.Visible)
                        {
                            // Spot into text mode via txtMCXSXSpot. If no MCXSX test matched, the
                            // click changes nothing.
                            cboSecSymbolMCXSX_S_CUR.Visible = false;
                            txtMCXSXSpot.Visible = true;
                            IsTextBoxSearchMCXSXSpot = true;
                            txtMCXSXSpot.Focus();
                            txtMCXSXSpot.Clear();
                        }
                    }

                    else if (cboExchange.Text.Equals("CDBSE"))
                    {
                        // CDBSE follows the same sequence as CDNSE: FUTCUR (or empty) paired with
                        // cboSecSymbolCDBSE_F_FUTSTK, then FUTIRD, FUTIRT, FUTIRC, spread, then
                        // options. It has no spot pair. txtCDBSE_F and IsTextBoxSearchCDBSE_F are
                        // shared by the four futures kinds.
                        if (((cboInsNameCDBSE_F.Text.Trim().Equals(String.Empty)) || (cboInsNameCDBSE_F.Text.Trim().Equals("FUTCUR"))) && txtCDBSE_F.Visible)
                        {
                            cboSecSymbolCDBSE_F_FUTSTK.Visible = true;
                            txtCDBSE_F.Visible = false;
                            IsTextBoxSearchCDBSE_F = false;
                            cboSecSymbolCDBSE_F_FUTSTK.Focus();
                        }
                        else if (((cboInsNameCDBSE_F.Text.Trim().Equals(string.Empty)) || (cboInsNameCDBSE_F.Text.Trim().Equals("FUTCUR"))) && cboSecSymbolCDBSE_F_FUTSTK.Visible)
                        {
                            // FUTCUR, or an empty name, into text mode.
                            cboSecSymbolCDBSE_F_FUTSTK.Visible = false;
                            txtCDBSE_F.Visible = true;
                            IsTextBoxSearchCDBSE_F = true;
                            txtCDBSE_F.Focus();
                            txtCDBSE_F.Clear();
                        }
                        else if (cboInsNameCDBSE_F.Text.Trim().Equals("FUTIRD") && txtCDBSE_F.Visible)
                        {
                            // Restores the FUTIRD combo when the name is exactly "FUTIRD".
                            cboSecSymbolCDBSE_F_FUTIRD.Visible = true;
                            txtCDBSE_F.Visible = false;
                            IsTextBoxSearchCDBSE_F = false;
                            cboSecSymbolCDBSE_F_FUTIRD.Focus();
                        }
                        else if (cboInsNameCDBSE_F.Text.Trim().Equals("FUTIRD") && cboSecSymbolCDBSE_F_FUTIRD.Visible)
                        {
                            // FUTIRD into text mode.
                            cboSecSymbolCDBSE_F_FUTIRD.Visible = false;
                            txtCDBSE_F.Visible = true;
                            IsTextBoxSearchCDBSE_F = true;
                            txtCDBSE_F.Focus();
                            txtCDBSE_F.Clear();
                        }
                        else if (cboInsNameCDBSE_F.Text.Trim().Equals("FUTIRT") && txtCDBSE_F.Visible)
                        {
                            // Restores the FUTIRT combo for its exact name.
                            cboSecSymbolCDBSE_F_FUTIRT.Visible = true;
                            txtCDBSE_F.Visible = false;
                            IsTextBoxSearchCDBSE_F = false;
                            cboSecSymbolCDBSE_F_FUTIRT.Focus();
                        }
                        else if (cboInsNameCDBSE_F.Text.Trim().Equals("FUTIRT") && cboSecSymbolCDBSE_F_FUTIRT.Visible)
                        {
                            // FUTIRT into text mode.
                            cboSecSymbolCDBSE_F_FUTIRT.Visible = false;
                            txtCDBSE_F.Visible = true;
                            IsTextBoxSearchCDBSE_F = true;
                            txtCDBSE_F.Focus();
                            txtCDBSE_F.Clear();
                        }
                        else if (cboInsNameCDBSE_F.Text.Trim().Equals("FUTIRC") && txtCDBSE_F.Visible)
                        {
                            // Restores the FUTIRC combo for its exact name.
                            cboSecSymbolCDBSE_F_FUTIRC.Visible = true;
                            txtCDBSE_F.Visible = false;
                            IsTextBoxSearchCDBSE_F = false;
                            cboSecSymbolCDBSE_F_FUTIRC.Focus();
                        }
                        else if (cboInsNameCDBSE_F.Text.Trim().Equals("FUTIRC") && cboSecSymbolCDBSE_F_FUTIRC.Visible)
                        {
                            // FUTIRC into text mode.
                            cboSecSymbolCDBSE_F_FUTIRC.Visible = false;
                            txtCDBSE_F.Visible = true;
                            IsTextBoxSearchCDBSE_F = true;
                            txtCDBSE_F.Focus();
                            txtCDBSE_F.Clear();
                        }
                        else if (((cboInsNameCDBSE_F.Text.Trim().Equals(String.Empty)) || (cboInsNameCDBSE_F.Text.Trim().Equals("SPREAD"))) && txtCDBSESpread.Visible)
                        {
                            // The spread pair is keyed on the futures name. With an empty name it
                            // runs only if no FUTCUR control is visible.
                            cboSecSymbolCDBSE_F_SPREAD.Visible = true;
                            txtCDBSESpread.Visible = false;
                            IsTextBoxSearchCDBSESpread = false;
                            cboSecSymbolCDBSE_F_SPREAD.Focus();
                        }
                        else if (((cboInsNameCDBSE_F.Text.Trim().Equals(string.Empty)) || (cboInsNameCDBSE_F.Text.Trim().Equals("SPREAD"))) && cboSecSymbolCDBSE_F_SPREAD.Visible)
                        {
                            // Spread into text mode via txtCDBSESpread and its flag.
                            cboSecSymbolCDBSE_F_SPREAD.Visible = false;
                            txtCDBSESpread.Visible = true;
                            IsTextBoxSearchCDBSESpread = true;
                            txtCDBSESpread.Focus();
                            txtCDBSESpread.Clear();
                        }
                        else if (((cboInsNameCDBSE_O.Text.Trim().Equals(String.Empty)) || (cboInsNameCDBSE_O.Text.Trim().Equals("OPTCUR"))) && txtCDBSE_O.Visible)
                        {
                            // The CDBSE options pairs OPTCUR and OPTIRD share txtCDBSE_O and
                            // IsTextBoxSearchCDBSE_O. An empty name restores the OPTCUR combo,
                            // because that test comes first.
                            cboSecSymbolCDBSE_O_OPTCUR.Visible = true;
                            txtCDBSE_O.Visible = false;
                            IsTextBoxSearchCDBSE_O = false;
                            cboSecSymbolCDBSE_O_OPTCUR.Focus();
                        }
                        else if (((cboInsNameCDBSE_O.Text.Trim().Equals(string.Empty)) || (cboInsNameCDBSE_O.Text.Trim().Equals("OPTCUR"))) && cboSecSymbolCDBSE_O_OPTCUR.Visible)
                        {
                            // OPTCUR, or an empty name, into text mode.
                            cboSecSymbolCDBSE_O_OPTCUR.Visible = false;
                            txtCDBSE_O.Visible = true;
                            IsTextBoxSearchCDBSE_O = true;
                            txtCDBSE_O.Focus();
                            txtCDBSE_O.Clear();
                        }
                        else if (((cboInsNameCDBSE_O.Text.Trim().Equals(string.Empty)) || (cboInsNameCDBSE_O.Text.Trim().Equals("OPTIRD"))) && txtCDBSE_O.Visible)
                        {
                            // In practice this requires the name "OPTIRD", since an empty name
                            // with txtCDBSE_O visible is caught by the OPTCUR test above.
                            cboSecSymbolCDBSE_O_OPTIRD.Visible = true;
                            txtCDBSE_O.Visible = false;
                            IsTextBoxSearchCDBSE_O = false;
                            cboSecSymbolCDBSE_O_OPTIRD.Focus();
                        }
                        else if (((cboInsNameCDBSE_O.Text.Trim().Equals(string.Empty)) || (cboInsNameCDBSE_O.Text.Trim().Equals("OPTIRD"))) && cboSecSymbolCDBSE_O_OPTIRD.Visible)
                        {
                            // OPTIRD into text mode. If no CDBSE test matched, the click changes
                            // nothing.
                            cboSecSymbolCDBSE_O_OPTIRD.Visible = false;
                            txtCDBSE_O.Visible = true;
                            IsTextBoxSearchCDBSE_O = true;
                            txtCDBSE_O.Focus();
                            txtCDBSE_O.Clear();
                        }
                    }
                    else if (cboSecSymbolNSE_F_SPREAD.Visible)
                    {
                        // This runs only when none of the equity-style controls is visible,
                        // cboExchange.Text matches none of the seven exchange names above, and the
                        // NSE spread combo is visible. It changes only the combo's DropDownStyle
                        // to Simple, with no visibility or flag change, and nothing in this method
                        // sets the style back.
                        cboSecSymbolNSE_F_SPREAD.DropDownStyle = ComboBoxStyle.Simple;
                    }
                }
            }
            catch { }

        }
    }
}
