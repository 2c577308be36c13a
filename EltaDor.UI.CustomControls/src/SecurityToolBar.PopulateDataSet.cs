/*
 * Fills the security toolbar's combo boxes from the scrip master tables, then picks which
 * exchange's controls to show. PopulateDataSet first reads the exchange list and the preferred
 * exchange. For each exchange and instrument type it runs a query through GetDataTableSource and
 * binds the returned table to a combo, leaving the combo's text blank. After FillExchangeControls
 * it rebuilds the instrument-name combos, some from fixed strings and some from queries. It then
 * calls DisplayControls with an exchange and a segment letter derived from the preferred exchange,
 * rewires the exchange selection handler and loads scrip autocomplete. It returns false only when
 * an exception escapes every inner catch.
 */
#region Using NameSpaces
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework.Services;
#endregion

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        #region PopulateDataSet
        /// <summary>
        /// populates all the values in the controls
        /// </summary>
        public bool PopulateDataSet()
        {
            //Causes runtime errors while Loading from Designer ToolBox
            if (this.DesignMode)
                return true;
            // Any exception not absorbed by one of the per-group catches below lands in the bare
            // catch at the end. That catch returns false and skips every step after the failing
            // statement, including DisplayControls and the handler wiring.
            try
            {
                // exchangeList and _preferredExchange are loaded before any binding. They are only
                // consulted after the using block, where they decide which exchange's controls
                // DisplayControls shows.
                this.exchangeList = LookUpService.GetExchangeList();
                // _preferredExchange may be null or blank. The selection logic at the end treats a
                // null or blank value together with an empty exchangeList as a fall back to NSE
                // equity.
                _preferredExchange = GetPreferredExchange();

                // The SecurityMasterDAL instance lives through the whole binding phase. It is
                // disposed when the block exits, whether the block ends normally or an exception
                // carries control to the outer catch.
                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                {

                    // One variable is reused for every query. Each combo keeps the table reference
                    // it was given, so pointing tableSource at the next result does not change
                    // combos bound earlier.
                    DataTable tableSource = null;

                    // _isToolBarCleared is lowered before any combo is touched. It is therefore
                    // already false even if a later query throws and the method returns false.
                    _isToolBarCleared = false;
                    // Only these nine combos are detached up front. If a later query for one of
                    // them returns null, it stays empty. Combos not in this list, such as
                    // cboOFSNSESymbol or the MCX ones, keep whatever table an earlier call bound
                    // to them.
                    cboSecSymbolNSE_E.DataSource = null;
                    cboSecName.DataSource = null;
                    cboScripID.DataSource = null;
                    cboSecDesc.DataSource = null;
                    cboScripCodeBSE.DataSource = null;
                    cboSecSymbolNSE_F_FUTIDX.DataSource = null;
                    cboSecSymbolNSE_O_OPTIDX.DataSource = null;
                    cboSLBMNEQSymbol.DataSource = null;
                    cboSLBMNCompanyName.DataSource = null;

                    #region NSE

                    // Each try block covers one group of combos and swallows its exception. A
                    // failure stops the remaining bindings in that group, but the next group still
                    // runs and the method can still return true. Here, if the ShortName query
                    // throws, cboSecName is left unbound as well.
                    try
                    {
                        // GetDataTableSource is called with the select list, the table name and
                        // the trailing clause as separate strings. A null result is treated as
                        // nothing to bind, and that combo is simply skipped.
                        tableSource = GetDataTableSource("Distinct ShortName", "NSEScripMaster",
                            "ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            // ValueMember and DisplayMember name the same column, so SelectedValue
                            // is the same short name the user sees. Both are set before
                            // DataSource, so the column names are already in place when the table
                            // is attached.
                            cboSecSymbolNSE_E.ValueMember = "ShortName";
                            cboSecSymbolNSE_E.DisplayMember = "ShortName";
                            cboSecSymbolNSE_E.DataSource = tableSource;
                            // Attaching a DataSource makes a WinForms combo select its first row.
                            // Clearing Text afterwards leaves the box blank, so no symbol appears
                            // chosen before the user picks one.
                            cboSecSymbolNSE_E.Text = string.Empty;
                        }

                        // Distinct company names from the same NSE table are sorted on their own,
                        // separately from the symbol list. The two combos are not row-aligned, and
                        // their row counts can differ.
                        tableSource = GetDataTableSource("DISTINCT CompanyName", "NSEScripMaster",
                            "ORDER BY CompanyName ASC");

                        if (tableSource != null)
                        {
                            cboSecName.ValueMember = "CompanyName";
                            cboSecName.DisplayMember = "CompanyName";
                            cboSecName.DataSource = tableSource;
                            cboSecName.Text = string.Empty;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // The SLBM combos run the same two NSE queries again through separate calls
                    // rather than sharing the tables bound above. Handing one table object to two
                    // combos on the same form would tie their current row together through the
                    // shared BindingContext.
                    try
                    {

                        tableSource = GetDataTableSource("Distinct ShortName", "NSEScripMaster",
                            "ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSLBMNEQSymbol.ValueMember = "ShortName";
                            cboSLBMNEQSymbol.DisplayMember = "ShortName";
                            cboSLBMNEQSymbol.DataSource = tableSource;
                            cboSLBMNEQSymbol.Text = string.Empty;
                        }

                        // SLBM company names come from NSEScripMaster with the same filter and
                        // order as cboSecName, so both combos offer the same names.
                        tableSource = GetDataTableSource("DISTINCT CompanyName", "NSEScripMaster", 
                            "ORDER BY CompanyName ASC");
                        

                        if (tableSource != null)
                        {
                            cboSLBMNCompanyName.ValueMember = "CompanyName";
                            cboSLBMNCompanyName.DisplayMember = "CompanyName";
                            cboSLBMNCompanyName.DataSource = tableSource;
                            cboSLBMNCompanyName.Text = string.Empty;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {

                        // OFSNSE symbols and company names come from their own master table. These
                        // two combos are not in the detach list at the start, so they are only
                        // replaced when their query returns a table.
                        tableSource = GetDataTableSource("Distinct ShortName", "OFSNSEScripMaster",
                            "ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboOFSNSESymbol.ValueMember = "ShortName";
                            cboOFSNSESymbol.DisplayMember = "ShortName";
                            cboOFSNSESymbol.DataSource = tableSource;
                            cboOFSNSESymbol.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT CompanyName", "OFSNSEScripMaster", 
                            "ORDER BY CompanyName ASC");

                        if (tableSource != null)
                        {
                            cboOFSNSECompanyName.ValueMember = "CompanyName";
                            cboOFSNSECompanyName.DisplayMember = "CompanyName";
                            cboOFSNSECompanyName.DataSource = tableSource;
                            cboOFSNSECompanyName.Text = string.Empty;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    #endregion

                    #region BSE

                    try
                    {
                        // BSE equity short names and company names come from BSEScripMaster.
                        // cboScripID and cboSecDesc were both detached at the start, so a null
                        // result here leaves them empty.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "BSEScripMaster", 
                            "ORDER BY ShortName ASC");
                       

                        if (tableSource != null)
                        {
                            cboScripID.ValueMember = "ShortName";
                            cboScripID.DisplayMember = "ShortName";
                            cboScripID.DataSource = tableSource;
                            cboScripID.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT CompanyName", "BSEScripMaster", 
                            "ORDER BY CompanyName ASC");
                        if (tableSource != null)
                        {
                            cboSecDesc.ValueMember = "CompanyName";
                            cboSecDesc.DisplayMember = "CompanyName";
                            cboSecDesc.DataSource = tableSource;
                            cboSecDesc.Text = string.Empty;
                        }

                        // Unlike the other queries, this one has no DISTINCT. Every row of
                        // BSEScripMaster contributes its token to cboScripCodeBSE, in ascending
                        // token order.
                        tableSource = GetDataTableSource("Token", "BSEScripMaster", "ORDER BY Token ASC");
                      

                        if (tableSource != null)
                        {
                            cboScripCodeBSE.ValueMember = "Token";
                            cboScripCodeBSE.DisplayMember = "Token";
                            cboScripCodeBSE.DataSource = tableSource;
                            cboScripCodeBSE.Text = string.Empty;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    #endregion

                    #region NSE F O Combos

                    // A failure in any of these six FONSE queries skips the remaining FONSE
                    // combos. The NCDEX group that follows still runs.
                    try
                    {
                        // The FONSE table holds several instrument types. Each query filters on
                        // one exact InstrumentName and feeds the combo for that type; for example,
                        // only rows with InstrumentName 'OPTSTK' reach cboSecSymbolNSE_O_OPTSTK.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "FONSEScripMaster",
                            "WHERE InstrumentName ='FUTIDX' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolNSE_F_FUTIDX.ValueMember = "ShortName";
                            cboSecSymbolNSE_F_FUTIDX.DisplayMember = "ShortName";
                            cboSecSymbolNSE_F_FUTIDX.DataSource = tableSource;
                            cboSecSymbolNSE_F_FUTIDX.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT ShortName", "FONSEScripMaster",
                            "WHERE InstrumentName ='FUTSTK' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolNSE_F_FUTSTK.ValueMember = "ShortName";
                            cboSecSymbolNSE_F_FUTSTK.DisplayMember = "ShortName";
                            cboSecSymbolNSE_F_FUTSTK.DataSource = tableSource;
                            cboSecSymbolNSE_F_FUTSTK.Text = string.Empty;
                        }


                        tableSource = GetDataTableSource("DISTINCT ShortName", "FONSEScripMaster",
                            "WHERE InstrumentName ='FUTIVX' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolNSE_F_FUTIVX.ValueMember = "ShortName";
                            cboSecSymbolNSE_F_FUTIVX.DisplayMember = "ShortName";
                            cboSecSymbolNSE_F_FUTIVX.DataSource = tableSource;
                            cboSecSymbolNSE_F_FUTIVX.Text = string.Empty;
                        }

                        // SPREAD short names get a combo of their own, separate from the index and
                        // stock futures. The fixed NSE futures instrument list further down still
                        // offers SPREAD alongside them.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "FONSEScripMaster",
                            "WHERE InstrumentName ='SPREAD' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolNSE_F_SPREAD.ValueMember = "ShortName";
                            cboSecSymbolNSE_F_SPREAD.DisplayMember = "ShortName";
                            cboSecSymbolNSE_F_SPREAD.DataSource = tableSource;
                            cboSecSymbolNSE_F_SPREAD.Text = string.Empty;
                        }


                        tableSource = GetDataTableSource("DISTINCT ShortName", "FONSEScripMaster",
                            "WHERE InstrumentName ='OPTIDX' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolNSE_O_OPTIDX.ValueMember = "ShortName";
                            cboSecSymbolNSE_O_OPTIDX.DisplayMember = "ShortName";
                            cboSecSymbolNSE_O_OPTIDX.DataSource = tableSource;
                            cboSecSymbolNSE_O_OPTIDX.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT ShortName", "FONSEScripMaster",
                            "WHERE InstrumentName ='OPTSTK' ORDER BY ShortName ASC");


                        if (tableSource != null)
                        {
                            cboSecSymbolNSE_O_OPTSTK.ValueMember = "ShortName";
                            cboSecSymbolNSE_O_OPTSTK.DisplayMember = "ShortName";
                            cboSecSymbolNSE_O_OPTSTK.DataSource = tableSource;
                            cboSecSymbolNSE_O_OPTSTK.Text = string.Empty;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    #endregion

                    #region NCDEX Combos

                    // This try block does not close at the end of the NCDEX region. It also covers
                    // the MCX and COMNSE queries, and its catch sits after the NSE-BSE query. A
                    // throw in any NCDEX query therefore skips every MCX and COMNSE combo as well.
                    try
                    {
                        // NCDEX symbols are split by exact InstrumentName into five combos:
                        // FUTCOM, FUTIDX, OPTFUT, COMDTY and SPREAD.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "NCDEXScripMaster",
                            "WHERE InstrumentName ='FUTCOM' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolNCDEX_FUTCOM.ValueMember = "ShortName";
                            cboSecSymbolNCDEX_FUTCOM.DisplayMember = "ShortName";
                            cboSecSymbolNCDEX_FUTCOM.DataSource = tableSource;
                            cboSecSymbolNCDEX_FUTCOM.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT ShortName", "NCDEXScripMaster",
                            "WHERE InstrumentName ='FUTIDX' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboNCDEXFUTIDXSymbol.ValueMember = "ShortName";
                            cboNCDEXFUTIDXSymbol.DisplayMember = "ShortName";
                            cboNCDEXFUTIDXSymbol.DataSource = tableSource;
                            cboNCDEXFUTIDXSymbol.Text = string.Empty;
                        }

                        // OPTFUT short names go to cboNCDEXOptionSymbol. The extra space around
                        // the equals sign does not change the exact match.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "NCDEXScripMaster",
                            "WHERE InstrumentName = 'OPTFUT' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboNCDEXOptionSymbol.ValueMember = "ShortName";
                            cboNCDEXOptionSymbol.DisplayMember = "ShortName";
                            cboNCDEXOptionSymbol.DataSource = tableSource;
                            cboNCDEXOptionSymbol.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT ShortName", "NCDEXScripMaster",
                            "WHERE InstrumentName ='COMDTY' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolNCDEX_COMDT.ValueMember = "ShortName";
                            cboSecSymbolNCDEX_COMDT.DisplayMember = "ShortName";
                            cboSecSymbolNCDEX_COMDT.DataSource = tableSource;
                            cboSecSymbolNCDEX_COMDT.Text = string.Empty;
                        }


                        tableSource = GetDataTableSource("DISTINCT ShortName", "NCDEXScripMaster",
                            "WHERE InstrumentName ='SPREAD' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolNCDEX_SPREAD.ValueMember = "ShortName";
                            cboSecSymbolNCDEX_SPREAD.DisplayMember = "ShortName";
                            cboSecSymbolNCDEX_SPREAD.DataSource = tableSource;
                            cboSecSymbolNCDEX_SPREAD.Text = string.Empty;
                        }

                    #endregion

                    #region MCX Combos

                        // MCX symbols follow the same pattern with seven InstrumentName values.
                        // They still run inside the NCDEX try block, so they are reached only if
                        // no NCDEX query threw.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "MCXScripMaster",
                            "WHERE InstrumentName = 'FUTCOM' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolMCX_FUTCOM.ValueMember = "ShortName";
                            cboSecSymbolMCX_FUTCOM.DisplayMember = "ShortName";
                            cboSecSymbolMCX_FUTCOM.DataSource = tableSource;
                            cboSecSymbolMCX_FUTCOM.Text = string.Empty;
                        }


                        tableSource = GetDataTableSource("DISTINCT ShortName", "MCXScripMaster",
                            "WHERE InstrumentName = 'FUTIDX' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSymbolMCX_FUTIDX.ValueMember = "ShortName";
                            cboSymbolMCX_FUTIDX.DisplayMember = "ShortName";
                            cboSymbolMCX_FUTIDX.DataSource = tableSource;
                            cboSymbolMCX_FUTIDX.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT ShortName", "MCXScripMaster",
                            "WHERE InstrumentName = 'OPTFUT' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboMCXOptionSymbol.ValueMember = "ShortName";
                            cboMCXOptionSymbol.DisplayMember = "ShortName";
                            cboMCXOptionSymbol.DataSource = tableSource;
                            cboMCXOptionSymbol.Text = string.Empty;
                        }

                        // OPTCOM, OPTIDX and OPTFUT each get their own MCX combo, because each
                        // query matches one InstrumentName exactly.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "MCXScripMaster",
                            "WHERE InstrumentName = 'OPTCOM' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboMCXOPTCOMSymbol.ValueMember = "ShortName";
                            cboMCXOPTCOMSymbol.DisplayMember = "ShortName";
                            cboMCXOPTCOMSymbol.DataSource = tableSource;
                            cboMCXOPTCOMSymbol.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT ShortName", "MCXScripMaster",
                            "WHERE InstrumentName = 'OPTIDX' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboMCXOPINDSymbol.ValueMember = "ShortName";
                            cboMCXOPINDSymbol.DisplayMember = "ShortName";
                            cboMCXOPINDSymbol.DataSource = tableSource;
                            cboMCXOPINDSymbol.Text = string.Empty;
                        }

                        // 'COM' is matched with '=', so only rows whose InstrumentName is exactly
                        // COM are listed. FUTCOM or OPTCOM rows do not appear in
                        // cboSecSymbolMCX_COM.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "MCXScripMaster",
                            "WHERE InstrumentName = 'COM' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolMCX_COM.ValueMember = "ShortName";
                            cboSecSymbolMCX_COM.DisplayMember = "ShortName";
                            cboSecSymbolMCX_COM.DataSource = tableSource;
                            cboSecSymbolMCX_COM.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT ShortName", "MCXScripMaster",
                            "WHERE InstrumentName = 'SPREAD' ORDER BY ShortName ASC");


                        if (tableSource != null)
                        {
                            cboSecSymbolMCX_SPREAD.ValueMember = "ShortName";
                            cboSecSymbolMCX_SPREAD.DisplayMember = "ShortName";
                            cboSecSymbolMCX_SPREAD.DataSource = tableSource;
                            cboSecSymbolMCX_SPREAD.Text = string.Empty;
                        }

                    #endregion

                    #region COMNSE Combos
                        // COMNSE is filtered on InstrumentType. The other master tables in this
                        // method are filtered on InstrumentName.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "COMNSEScripMaster",
                            "WHERE InstrumentType = 'FUTURE' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSymbolCOMNSE_FUTCOM.ValueMember = "ShortName";
                            cboSymbolCOMNSE_FUTCOM.DisplayMember = "ShortName";
                            cboSymbolCOMNSE_FUTCOM.DataSource = tableSource;
                            cboSymbolCOMNSE_FUTCOM.Text = string.Empty;
                        }
                        // LIKE 'OPT%' gathers every COMNSE instrument type that begins with OPT
                        // into a single option-symbol combo. MCX and NCDEX use a separate combo
                        // for each option type instead.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "COMNSEScripMaster",
                            "WHERE InstrumentType LIKE 'OPT%' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboCOMNSEOptionSymbol.ValueMember = "ShortName";
                            cboCOMNSEOptionSymbol.DisplayMember = "ShortName";
                            cboCOMNSEOptionSymbol.DataSource = tableSource;
                            cboCOMNSEOptionSymbol.Text = string.Empty;
                        }
                        // The exact match on InstrumentType 'COM' keeps futures and option types
                        // out of cboSymbolCOMNSE_COM.
                        tableSource = GetDataTableSource("DISTINCT ShortName", "COMNSEScripMaster",
                            "WHERE InstrumentType = 'COM' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSymbolCOMNSE_COM.ValueMember = "ShortName";
                            cboSymbolCOMNSE_COM.DisplayMember = "ShortName";
                            cboSymbolCOMNSE_COM.DataSource = tableSource;
                            cboSymbolCOMNSE_COM.Text = string.Empty;
                        }

                        // This nested try keeps a failure of the join query from reaching the
                        // surrounding catch. The join query itself only runs if none of the NCDEX,
                        // MCX or COMNSE queries above threw.
                        try
                        {
                            // This call passes a complete SQL statement as one string. The inner
                            // join on shortname keeps only names present in both the BSE and the
                            // NSE scrip masters, so a symbol listed on only one of them never
                            // appears in cboSecSymbolNSEBSE.
                            tableSource = GetDataTableSource("select distinct BS.shortname from bsescripmaster as BS inner join nsescripmaster as NS on BS.shortname=NS.shortname order by shortname asc");
                            if (tableSource != null)
                            {
                                cboSecSymbolNSEBSE.ValueMember = "ShortName";
                                cboSecSymbolNSEBSE.DisplayMember = "ShortName";
                                cboSecSymbolNSEBSE.DataSource = tableSource;
                                cboSecSymbolNSEBSE.Text = string.Empty;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (Exception)
                    {
                    }
                    #endregion

                    #region BSE Derivative Combos
                    // The BSE derivatives table FOBSE is split into four combos by InstrumentName:
                    // FUTIDX, FUTSTK, OPTIDX and OPTSTK. A failure stops the rest of this group
                    // only.
                    try
                    {
                        tableSource = GetDataTableSource("DISTINCT ShortName",
                            "FOBSEScripMaster", "WHERE InstrumentName ='FUTIDX' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolBSE_F_FUTIDX.ValueMember = "ShortName";
                            cboSecSymbolBSE_F_FUTIDX.DisplayMember = "ShortName";
                            cboSecSymbolBSE_F_FUTIDX.DataSource = tableSource;
                            cboSecSymbolBSE_F_FUTIDX.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT ShortName",
                            "FOBSEScripMaster", "WHERE InstrumentName ='FUTSTK' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolBSE_F_FUTSTK.ValueMember = "ShortName";
                            cboSecSymbolBSE_F_FUTSTK.DisplayMember = "ShortName";
                            cboSecSymbolBSE_F_FUTSTK.DataSource = tableSource;
                            cboSecSymbolBSE_F_FUTSTK.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT ShortName",
                            "FOBSEScripMaster", "WHERE InstrumentName ='OPTIDX' ORDER BY ShortName ASC");

                        if (tableSource != null)
                        {
                            cboSecSymbolBSE_O_OPTIDX.ValueMember = "ShortName";
                            cboSecSymbolBSE_O_OPTIDX.DisplayMember = "ShortName";
                            cboSecSymbolBSE_O_OPTIDX.DataSource = tableSource;
                            cboSecSymbolBSE_O_OPTIDX.Text = string.Empty;
                        }

                        tableSource = GetDataTableSource("DISTINCT ShortName",
                            "FOBSEScripMaster", "WHERE InstrumentName ='OPTSTK' ORDER BY ShortName ASC");


                        if (tableSource != null)
                        {
                            cboSecSymbolBSE_O_OPTSTK.ValueMember = "ShortName";
                            cboSecSymbolBSE_O_OPTSTK.DisplayMember = "ShortName";
                            cboSecSymbolBSE_O_OPTSTK.DataSource = tableSource;
                            cboSecSymbolBSE_O_OPTSTK.Text = string.Empty;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    #endregion

                    #region MCXSX Combos
                    // From here to the end of the CDBSE region there is no per-group try. An
                    // exception in any of these queries or bindings goes straight to the outer
                    // catch. FillExchangeControls, the instrument-name lists, DisplayControls, the
                    // handler wiring and the autocomplete load are then all skipped, and the
                    // method returns false.
                    tableSource = GetDataTableSource("DISTINCT ShortName", "MCXSXScripMaster",
                        "WHERE InstrumentName = 'FUTCUR' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolMCXSX_F_FUTCUR.ValueMember = "ShortName";
                        cboSecSymbolMCXSX_F_FUTCUR.DisplayMember = "ShortName";
                        cboSecSymbolMCXSX_F_FUTCUR.DataSource = tableSource;
                        cboSecSymbolMCXSX_F_FUTCUR.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName", "MCXSXScripMaster",
                        "WHERE InstrumentName = 'FUTIRF' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolMCXSX_F_FUTIRF.ValueMember = "ShortName";
                        cboSecSymbolMCXSX_F_FUTIRF.DisplayMember = "ShortName";
                        cboSecSymbolMCXSX_F_FUTIRF.DataSource = tableSource;
                        cboSecSymbolMCXSX_F_FUTIRF.Text = string.Empty;
                    }

                    // 'CUR' is an exact match, so futures and option names such as FUTCUR and
                    // OPTCUR are not included in cboSecSymbolMCXSX_S_CUR.
                    tableSource = GetDataTableSource("DISTINCT ShortName", "MCXSXScripMaster",
                        "WHERE InstrumentName = 'CUR' ORDER BY ShortName ASC");


                    if (tableSource != null)
                    {
                        cboSecSymbolMCXSX_S_CUR.ValueMember = "ShortName";
                        cboSecSymbolMCXSX_S_CUR.DisplayMember = "ShortName";
                        cboSecSymbolMCXSX_S_CUR.DataSource = tableSource;
                        cboSecSymbolMCXSX_S_CUR.Text = string.Empty;
                    }

                    // MCXSX option symbols are split by exact InstrumentName, with OPTCUR, OPTINT
                    // and OPTIRO each in its own combo. The OPT% instrument-name query further
                    // down merges those names into one list.
                    tableSource = GetDataTableSource("DISTINCT ShortName", "MCXSXScripMaster",
                        "WHERE InstrumentName = 'OPTCUR' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolMCXSX_O_OPTCUR.ValueMember = "ShortName";
                        cboSecSymbolMCXSX_O_OPTCUR.DisplayMember = "ShortName";
                        cboSecSymbolMCXSX_O_OPTCUR.DataSource = tableSource;
                        cboSecSymbolMCXSX_O_OPTCUR.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName", "MCXSXScripMaster",
                        "WHERE InstrumentName = 'OPTINT' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboMCXSXSymbolOPTINT.ValueMember = "ShortName";
                        cboMCXSXSymbolOPTINT.DisplayMember = "ShortName";
                        cboMCXSXSymbolOPTINT.DataSource = tableSource;
                        cboMCXSXSymbolOPTINT.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName", "MCXSXScripMaster",
                        "WHERE InstrumentName = 'OPTIRO' ORDER BY ShortName ASC");


                    if (tableSource != null)
                    {
                        cboMCXSXSymbolOPTIRO.ValueMember = "ShortName";
                        cboMCXSXSymbolOPTIRO.DisplayMember = "ShortName";
                        cboMCXSXSymbolOPTIRO.DataSource = tableSource;
                        cboMCXSXSymbolOPTIRO.Text = string.Empty;
                    }
                    #endregion

                    #region CDNSE Combos
                    // Rows with InstrumentName FUTCUR are bound to cboSecSymbolCDNSE_F_FUTSTK. Any
                    // code that reads that combo gets CDNSE FUTCUR short names.
                    tableSource = GetDataTableSource("DISTINCT ShortName", "CDNSEScripMaster",
                        "WHERE InstrumentName = 'FUTCUR' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDNSE_F_FUTSTK.ValueMember = "ShortName";
                        cboSecSymbolCDNSE_F_FUTSTK.DisplayMember = "ShortName";
                        cboSecSymbolCDNSE_F_FUTSTK.DataSource = tableSource;
                        cboSecSymbolCDNSE_F_FUTSTK.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName", "CDNSEScripMaster",
                        "WHERE InstrumentName = 'FUTIRD' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDNSE_F_FUTIRD.ValueMember = "ShortName";
                        cboSecSymbolCDNSE_F_FUTIRD.DisplayMember = "ShortName";
                        cboSecSymbolCDNSE_F_FUTIRD.DataSource = tableSource;
                        cboSecSymbolCDNSE_F_FUTIRD.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName", "CDNSEScripMaster",
                       "WHERE InstrumentName = 'FUTIRC' ORDER BY ShortName ASC");


                    if (tableSource != null)
                    {
                        cboSecSymbolCDNSE_F_FUTIRC.ValueMember = "ShortName";
                        cboSecSymbolCDNSE_F_FUTIRC.DisplayMember = "ShortName";
                        cboSecSymbolCDNSE_F_FUTIRC.DataSource = tableSource;
                        cboSecSymbolCDNSE_F_FUTIRC.Text = string.Empty;
                    }
                    // UNDCUR rows feed cboSecSymbolCDNSE_S_USDCUR.
                    tableSource = GetDataTableSource("DISTINCT ShortName", "CDNSEScripMaster",
                        "WHERE InstrumentName ='UNDCUR' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDNSE_S_USDCUR.ValueMember = "ShortName";
                        cboSecSymbolCDNSE_S_USDCUR.DisplayMember = "ShortName";
                        cboSecSymbolCDNSE_S_USDCUR.DataSource = tableSource;
                        cboSecSymbolCDNSE_S_USDCUR.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName", "CDNSEScripMaster",
                        "WHERE InstrumentName = 'OPTCUR' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDNSE_O_OPTCUR.ValueMember = "ShortName";
                        cboSecSymbolCDNSE_O_OPTCUR.DisplayMember = "ShortName";
                        cboSecSymbolCDNSE_O_OPTCUR.DataSource = tableSource;
                        cboSecSymbolCDNSE_O_OPTCUR.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName", "CDNSEScripMaster",
                        "WHERE InstrumentName = 'OPTIRC' ORDER BY ShortName ASC");


                    if (tableSource != null)
                    {
                        cboSecSymbolCDNSE_O_OPTIRC.ValueMember = "ShortName";
                        cboSecSymbolCDNSE_O_OPTIRC.DisplayMember = "ShortName";
                        cboSecSymbolCDNSE_O_OPTIRC.DataSource = tableSource;
                        cboSecSymbolCDNSE_O_OPTIRC.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName", "CDNSEScripMaster",
                        "WHERE InstrumentName = 'SPREAD' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDNSE_F_SPREAD.ValueMember = "ShortName";
                        cboSecSymbolCDNSE_F_SPREAD.DisplayMember = "ShortName";
                        cboSecSymbolCDNSE_F_SPREAD.DataSource = tableSource;
                        cboSecSymbolCDNSE_F_SPREAD.Text = string.Empty;
                    }

                    // With FUTIRT, CDNSE has eight per-type symbol combos: FUTCUR, FUTIRD, FUTIRC,
                    // UNDCUR, OPTCUR, OPTIRC, SPREAD and FUTIRT.
                    tableSource = GetDataTableSource("DISTINCT ShortName", "CDNSEScripMaster",
                        "WHERE InstrumentName = 'FUTIRT' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDNSE_F_FUTIRT.ValueMember = "ShortName";
                        cboSecSymbolCDNSE_F_FUTIRT.DisplayMember = "ShortName";
                        cboSecSymbolCDNSE_F_FUTIRT.DataSource = tableSource;
                        cboSecSymbolCDNSE_F_FUTIRT.Text = string.Empty;
                    }

                    #endregion

                    #region CDBSE Derivative Combos
                    // CDBSE mirrors the CDNSE layout. FUTCUR rows go to
                    // cboSecSymbolCDBSE_F_FUTSTK, and UNDCUR rows go to
                    // cboSecSymbolCDBSE_S_USDCUR.
                    tableSource = GetDataTableSource("DISTINCT ShortName",
                        "CDBSEScripMaster", "WHERE InstrumentName = 'FUTCUR' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDBSE_F_FUTSTK.ValueMember = "ShortName";
                        cboSecSymbolCDBSE_F_FUTSTK.DisplayMember = "ShortName";
                        cboSecSymbolCDBSE_F_FUTSTK.DataSource = tableSource;
                        cboSecSymbolCDBSE_F_FUTSTK.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName",
                        "CDBSEScripMaster", "WHERE InstrumentName = 'FUTIRD' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDBSE_F_FUTIRD.ValueMember = "ShortName";
                        cboSecSymbolCDBSE_F_FUTIRD.DisplayMember = "ShortName";
                        cboSecSymbolCDBSE_F_FUTIRD.DataSource = tableSource;
                        cboSecSymbolCDBSE_F_FUTIRD.Text = string.Empty;
                    }


                    tableSource = GetDataTableSource("DISTINCT ShortName",
                        "CDBSEScripMaster", "WHERE InstrumentName = 'FUTIRC' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDBSE_F_FUTIRC.ValueMember = "ShortName";
                        cboSecSymbolCDBSE_F_FUTIRC.DisplayMember = "ShortName";
                        cboSecSymbolCDBSE_F_FUTIRC.DataSource = tableSource;
                        cboSecSymbolCDBSE_F_FUTIRC.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName",
                        "CDBSEScripMaster", "WHERE InstrumentName ='UNDCUR' ORDER BY ShortName ASC");


                    if (tableSource != null)
                    {
                        cboSecSymbolCDBSE_S_USDCUR.ValueMember = "ShortName";
                        cboSecSymbolCDBSE_S_USDCUR.DisplayMember = "ShortName";
                        cboSecSymbolCDBSE_S_USDCUR.DataSource = tableSource;
                        cboSecSymbolCDBSE_S_USDCUR.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT ShortName",
                        "CDBSEScripMaster", "WHERE InstrumentName = 'OPTCUR' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDBSE_O_OPTCUR.ValueMember = "ShortName";
                        cboSecSymbolCDBSE_O_OPTCUR.DisplayMember = "ShortName";
                        cboSecSymbolCDBSE_O_OPTCUR.DataSource = tableSource;
                        cboSecSymbolCDBSE_O_OPTCUR.Text = string.Empty;
                    }

                    // For CDBSE the second option combo is filled from OPTIRD rows. The CDNSE
                    // block above uses OPTIRC for the same slot.
                    tableSource = GetDataTableSource("DISTINCT ShortName", "CDBSEScripMaster",
                        "WHERE InstrumentName = 'OPTIRD' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDBSE_O_OPTIRD.ValueMember = "ShortName";
                        cboSecSymbolCDBSE_O_OPTIRD.DisplayMember = "ShortName";
                        cboSecSymbolCDBSE_O_OPTIRD.DataSource = tableSource;
                        cboSecSymbolCDBSE_O_OPTIRD.Text = string.Empty;
                    }


                    tableSource = GetDataTableSource("DISTINCT ShortName",
                        "CDBSEScripMaster", "WHERE InstrumentName = 'SPREAD' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDBSE_F_SPREAD.ValueMember = "ShortName";
                        cboSecSymbolCDBSE_F_SPREAD.DisplayMember = "ShortName";
                        cboSecSymbolCDBSE_F_SPREAD.DataSource = tableSource;
                        cboSecSymbolCDBSE_F_SPREAD.Text = string.Empty;
                    }


                    tableSource = GetDataTableSource("DISTINCT ShortName", "CDBSEScripMaster",
                        "WHERE InstrumentName = 'FUTIRT' ORDER BY ShortName ASC");

                    if (tableSource != null)
                    {
                        cboSecSymbolCDBSE_F_FUTIRT.ValueMember = "ShortName";
                        cboSecSymbolCDBSE_F_FUTIRT.DisplayMember = "ShortName";
                        cboSecSymbolCDBSE_F_FUTIRT.DataSource = tableSource;
                        cboSecSymbolCDBSE_F_FUTIRT.Text = string.Empty;
                    }
                    #endregion

                    // FillExchangeControls runs only after every symbol combo above has been
                    // bound, and only if none of the unguarded queries threw.
                    FillExchangeControls();

                    #region InstrumentFilters (NSE,BSE,NCDEX,MCX Combos)

                    /*Instrument Filters*/

                    if (cboInsNameNSE_F.Items.Count > 0)
                        cboInsNameNSE_F.Items.Clear();

                    // Fixed-list combos are emptied before new entries are added. Without the
                    // Clear, each later call to PopulateDataSet would append another copy of every
                    // instrument name.
                    if (cboInsNameNSE_O.Items.Count > 0)
                        cboInsNameNSE_O.Items.Clear();

                    if (cboInsNameBSE_F.Items.Count > 0)
                        cboInsNameBSE_F.Items.Clear();

                    if (cboInsNameBSE_O.Items.Count > 0)
                        cboInsNameBSE_O.Items.Clear();

                    if (cboInsNameNCDEX.Items.Count > 0)
                        cboInsNameNCDEX.Items.Clear();


                    // These four combos are data-bound further down. A WinForms combo that has a
                    // DataSource rejects Items.Clear, so they are detached by setting DataSource
                    // to null instead.
                    if (cboInsNameCDNSE_F.Items.Count > 0)
                        cboInsNameCDNSE_F.DataSource = null;

                    if (cboInsNameCDNSE_S.Items.Count > 0)
                        cboInsNameCDNSE_S.DataSource = null;

                    if (cboInsNameMCX.Items.Count > 0)
                        cboInsNameMCX.Items.Clear();

                    if (cboInsNameCOMNSE.Items.Count > 0)
                        cboInsNameCOMNSE.Items.Clear();

                    if (cboInsNameMCXSXEQ.Items.Count > 0)
                        cboInsNameMCXSXEQ.Items.Clear();

                    if (cboInsNameCDBSE_F.Items.Count > 0)
                        cboInsNameCDBSE_F.DataSource = null;

                    if (cboInsNameCDBSE_S.Items.Count > 0)
                        cboInsNameCDBSE_S.DataSource = null;


                    // NSE futures and options instrument names are fixed strings: four for futures
                    // and two for options. They match the InstrumentName values used in the FONSE
                    // symbol queries above.
                    cboInsNameNSE_F.Items.Add("FUTIDX");
                    cboInsNameNSE_F.Items.Add("FUTSTK");
                    cboInsNameNSE_F.Items.Add("FUTIVX");
                    cboInsNameNSE_F.Items.Add("SPREAD");
                    cboInsNameNSE_O.Items.Add("OPTIDX");
                    cboInsNameNSE_O.Items.Add("OPTSTK");

                    // NCDEX gets six fixed names, MCX seven and COMNSE four. Each list is in the
                    // order it is added here, not sorted.
                    cboInsNameNCDEX.Items.Add("FUTCOM");
                    cboInsNameNCDEX.Items.Add("FUTIDX");
                    cboInsNameNCDEX.Items.Add("COMDTY");
                    cboInsNameNCDEX.Items.Add("INDEX");
                    cboInsNameNCDEX.Items.Add("OPTFUT");
                    cboInsNameNCDEX.Items.Add("SPREAD");

                    cboInsNameMCX.Items.Add("FUTCOM");
                    cboInsNameMCX.Items.Add("FUTIDX");
                    cboInsNameMCX.Items.Add("COM");
                    cboInsNameMCX.Items.Add("OPTFUT");
                    cboInsNameMCX.Items.Add("OPTCOM");
                    cboInsNameMCX.Items.Add("OPTIDX");
                    cboInsNameMCX.Items.Add("INDEX");

                    // COMNSE's fixed names are FUTURE, COM, OPTION and INDEX. The COMNSE symbol
                    // queries above filtered InstrumentType on 'FUTURE', 'OPT%' and 'COM'.
                    cboInsNameCOMNSE.Items.Add("FUTURE");
                    cboInsNameCOMNSE.Items.Add("COM");
                    cboInsNameCOMNSE.Items.Add("OPTION");
                    cboInsNameCOMNSE.Items.Add("INDEX");

                    // The BSE futures and options lists take the same two index/stock names as the
                    // FOBSE symbol queries above.
                    cboInsNameBSE_F.Items.Add("FUTIDX");
                    cboInsNameBSE_F.Items.Add("FUTSTK");
                    cboInsNameBSE_O.Items.Add("OPTIDX");
                    cboInsNameBSE_O.Items.Add("OPTSTK");

                    cboInsNameMCXSXEQ.Items.Add("EQUITY");
                    cboInsNameMCXSXEQ.Items.Add("AUCBI");

                    #region Currency

                    // Currency instrument names are read from the master tables, so each list
                    // holds only types that actually have rows. DISTINCT returns each name once;
                    // for example, many OPTCUR rows give a single OPTCUR entry.
                    tableSource = GetDataTableSource("DISTINCT InstrumentName", "CDNSEScripMaster",
                        "WHERE InstrumentName like  'OPT%' ORDER BY InstrumentName ASC");

                    if (tableSource != null)
                    {
                        cboInsNameCDNSE_O.ValueMember = "InstrumentName";
                        cboInsNameCDNSE_O.DisplayMember = "InstrumentName";
                        cboInsNameCDNSE_O.DataSource = tableSource;
                        cboInsNameCDNSE_O.Text = string.Empty;
                    }

                    // This query matches every name starting with FUT plus the literal 'Spread',
                    // so futures and spreads share one instrument list. The SPREAD symbol combo
                    // above is filled separately.
                    tableSource = GetDataTableSource("DISTINCT InstrumentName", "CDNSEScripMaster",
                        "WHERE InstrumentName Like 'FUT%' or Instrumentname = 'Spread' ORDER BY InstrumentName ASC");

                    if (tableSource != null)
                    {
                        cboInsNameCDNSE_F.ValueMember = "InstrumentName";
                        cboInsNameCDNSE_F.DisplayMember = "InstrumentName";
                        cboInsNameCDNSE_F.DataSource = tableSource;
                        cboInsNameCDNSE_F.Text = string.Empty;
                    }

                    // The IN list limits this combo to at most the four named underlying types. A
                    // type with no rows in the table is simply absent from the list.
                    tableSource = GetDataTableSource("DISTINCT InstrumentName", "CDNSEScripMaster",
                        "WHERE InstrumentName in ('UNDCUR','UNDIRD','UNDIRT','UNDIRC') ORDER BY InstrumentName ASC");

                    if (tableSource != null)
                    {
                        cboInsNameCDNSE_S.ValueMember = "InstrumentName";
                        cboInsNameCDNSE_S.DisplayMember = "InstrumentName";
                        cboInsNameCDNSE_S.DataSource = tableSource;
                        cboInsNameCDNSE_S.Text = string.Empty;
                    }

                    // CDBSE instrument names use the same three filters as CDNSE: OPT%, FUT% or
                    // Spread, and the four underlying types.
                    tableSource = GetDataTableSource("DISTINCT InstrumentName",
                        "CDBSEScripMaster", "WHERE InstrumentName like  'OPT%' ORDER BY InstrumentName ASC");

                    if (tableSource != null)
                    {
                        cboInsNameCDBSE_O.ValueMember = "InstrumentName";
                        cboInsNameCDBSE_O.DisplayMember = "InstrumentName";
                        cboInsNameCDBSE_O.DataSource = tableSource;
                        cboInsNameCDBSE_O.Text = string.Empty;
                    }
                    tableSource = GetDataTableSource("DISTINCT InstrumentName", "CDBSEScripMaster",
                        "WHERE InstrumentName Like 'FUT%' or Instrumentname = 'Spread' ORDER BY InstrumentName ASC");

                    if (tableSource != null)
                    {
                        cboInsNameCDBSE_F.ValueMember = "InstrumentName";
                        cboInsNameCDBSE_F.DisplayMember = "InstrumentName";
                        cboInsNameCDBSE_F.DataSource = tableSource;
                        cboInsNameCDBSE_F.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT InstrumentName", "CDBSEScripMaster",
                        "WHERE InstrumentName in ('UNDCUR','UNDIRD','UNDIRT','UNDIRC') ORDER BY InstrumentName ASC");

                    if (tableSource != null)
                    {
                        cboInsNameCDBSE_S.ValueMember = "InstrumentName";
                        cboInsNameCDBSE_S.DisplayMember = "InstrumentName";
                        cboInsNameCDBSE_S.DataSource = tableSource;
                        cboInsNameCDBSE_S.Text = string.Empty;
                    }
                    #endregion

                    #region MCXSX

                    // MCXSX instrument names use the OPT% and FUT% prefixes. The spot list uses
                    // the exact name 'CUR', so it holds at most one entry.
                    tableSource = GetDataTableSource("DISTINCT InstrumentName", "MCXSXScripMaster",
                        "WHERE InstrumentName Like 'OPT%' ORDER BY InstrumentName ASC");

                    if (tableSource != null)
                    {
                        cboInsNameMCXSX_O.ValueMember = "InstrumentName";
                        cboInsNameMCXSX_O.DisplayMember = "InstrumentName";
                        cboInsNameMCXSX_O.DataSource = tableSource;
                        cboInsNameMCXSX_O.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT InstrumentName", "MCXSXScripMaster",
                        "WHERE InstrumentName Like 'FUT%' ORDER BY InstrumentName ASC");

                    if (tableSource != null)
                    {
                        cboInsNameMCXSX_F.ValueMember = "InstrumentName";
                        cboInsNameMCXSX_F.DisplayMember = "InstrumentName";
                        cboInsNameMCXSX_F.DataSource = tableSource;
                        cboInsNameMCXSX_F.Text = string.Empty;
                    }

                    tableSource = GetDataTableSource("DISTINCT InstrumentName", "MCXSXScripMaster",
                        "WHERE InstrumentName = 'CUR' ORDER BY InstrumentName ASC");

                    if (tableSource != null)
                    {
                        cboInsNameMCXSX_S.ValueMember = "InstrumentName";
                        cboInsNameMCXSX_S.DisplayMember = "InstrumentName";
                        cboInsNameMCXSX_S.DataSource = tableSource;
                        cboInsNameMCXSX_S.Text = string.Empty;
                    }

                    #endregion

                    #endregion
                }

                // A null or blank preferred exchange with no exchanges listed falls back to NSE
                // with segment 'E'. The else-if branch runs when the preferred exchange is in the
                // list, or when the list is empty; the preferred value is then non-blank, because
                // the first test failed. Otherwise the exchange already shown in cboExchange is
                // used with 'E'; for example, list {NSE, BSE} with preferred MCX gives
                // DisplayControls(cboExchange.Text, "E", false).
                if ((_preferredExchange == null || _preferredExchange.Trim().Length == 0) && exchangeList.Count == 0)
                    DisplayControls("NSE", "E", false);
                else if (exchangeList.Contains(_preferredExchange) || exchangeList.Count == 0)
                {
                    // BSE, NSE and OFSNSE keep their own name and use segment 'E'. These
                    // comparisons are case-sensitive, unlike the FONSE and FOBSE checks below.
                    if (_preferredExchange.Equals("BSE") ||
                        _preferredExchange.Equals("NSE") ||
                        _preferredExchange.Equals("OFSNSE"
                        ))
                    {
                        DisplayControls(_preferredExchange, "E", false);
                    }
                    else if (_preferredExchange.Equals("NSEL"))
                    {
                        // NSEL uses segment 'C' with its own name.
                        DisplayControls(_preferredExchange, "C", false);
                    }
                    else if (_preferredExchange.Equals("MCXSXEQ"))
                    {
                        // MCXSXEQ also uses segment 'C', the same as NSEL.
                        DisplayControls(_preferredExchange, "C", false);

                    }
                    else
                    {
                        // Any other exchange uses segment 'F'. FONSE and FOBSE, compared through
                        // ToUpper, are renamed to their base exchange. For example, 'FOBSE' gives
                        // DisplayControls("BSE", "F", false), while 'MCX' passes through unchanged
                        // as DisplayControls("MCX", "F", false).
                        string exchange = string.Empty;
                        if (_preferredExchange.ToUpper().Equals("FONSE"))
                        {
                            exchange = "NSE";
                        }
                        else if (_preferredExchange.ToUpper().Equals("FOBSE"))
                        {
                            exchange = "BSE";
                        }
                        else
                        {
                            exchange = _preferredExchange;
                        }

                        DisplayControls(exchange, "F", false);
                    }
                }
                else
                    DisplayControls(cboExchange.Text, "E", false);

                // Removing the handler before adding it keeps repeated calls to PopulateDataSet
                // from stacking extra subscriptions. Removing a handler that is not attached does
                // nothing.
                cboExchange.SelectedIndexChanged -= cboExchange_SelectedIndexChanged;
                cboExchange.SelectedIndexChanged += cboExchange_SelectedIndexChanged;

                // Autocomplete is loaded last, after every combo has been bound and the chosen
                // exchange's controls are shown.
                LoadAutoCompleteForScrip();

                // True means no exception escaped to the outer catch. Groups whose own catch
                // swallowed an error may still have unbound combos.
                return true;
            }
            catch
            {
                // Any exception not absorbed by a group catch ends here. The bare catch also
                // covers failures in FillExchangeControls, DisplayControls and
                // LoadAutoCompleteForScrip.
                return false;
            }
        }
        #endregion
    }
}
