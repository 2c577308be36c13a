/*
 * Fills the symbol text boxes of the security toolbar with autocomplete suggestions taken from a
 * shared, already-loaded cache of scrip lists. LoadAutoCompleteForScrip first detaches the
 * suggestion lists from five boxes. It then builds a fixed list of 32 cache keys, looks each one
 * up in ConfigurationService.preLoadedScripMaster, and hands each collection it finds to the box
 * or boxes for that market segment. The cache has to be filled before the call, since the method
 * only reads it and builds no list itself. An exception ends the pass and goes to ErrorLogger
 * instead of reaching the caller.
 */
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EltaDor.UI.CustomControls
{
	public partial class SecurityToolBar: UserControl
	{
		/// <summary>
		/// Can be run again after the cache changes: each box whose key is found gets the
		/// collection cached at that moment, replacing whatever it held before.
		/// </summary>
		private void LoadAutoCompleteForScrip()
		{
			// One try block covers the whole pass, so a failure on one key stops the loop there
			// and leaves the boxes for all later keys as they were.
			try
			{
				// Only these five boxes are detached up front. A box outside this group keeps its
				// earlier suggestion list when its key is missing from the cache or maps to null.
				this.txtNSEEQ.AutoCompleteCustomSource = null;
				this.txtBSEEqSymbol.AutoCompleteCustomSource = null;
				this.txtNSE_F_Symbol.AutoCompleteCustomSource = null;
				this.txtNSE_O_Symbol.AutoCompleteCustomSource = null;
				this.txtSymbolNSEBSE.AutoCompleteCustomSource = null;
				// All 32 slots are filled below, so the loop never meets a null key. Each key has
				// its own branch, so the order only sets the order in which boxes are assigned.
				string[] listNames = new string[32];
				// ResizeSymbolSmartTextBox picks which NSE list the equity box uses: true looks up
				// "NSE-EQUITY", false looks up "NSE-SHORTNAME". The other name is never looked up
				// in that pass.
				if (this.ResizeSymbolSmartTextBox)
				{
					listNames[0] = "NSE-EQUITY";
				}
				else
				{
					listNames[0] = "NSE-SHORTNAME";
				}
				listNames[1] = "NSE-FUTOPT";
				// Same switch for BSE: true gives "BSE-EQUITY" and false gives "BSE-SHORTNAME",
				// and either one ends up in txtBSEEqSymbol.
				if (this.ResizeSymbolSmartTextBox)
				{
					listNames[2] = "BSE-EQUITY";
				}
				else
				{
					listNames[2] = "BSE-SHORTNAME";
				}
				listNames[3] = "BSE-FUTOPT";
				listNames[4] = "MCX-FUTURE";
				listNames[5] = "MCX-COM";
				listNames[6] = "NCDEX-FUTURE";
				listNames[7] = "NCDEX-COMDTY";
				listNames[8] = "NSE-INDEX";
				listNames[9] = "BSE-INDEX";
				listNames[10] = "MCX-INDEX";
				listNames[11] = "NCDEX-INDEX";
				listNames[12] = "CDNSE-FUTURES";
				listNames[13] = "CDNSE-OPTIONS";
				listNames[14] = "CDNSE-SPREAD";
				listNames[15] = "CDNSE-SPOT";
				listNames[16] = "CDBSE-FUTURES";
				listNames[17] = "CDBSE-OPTIONS";
				listNames[18] = "CDBSE-SPREAD";
				listNames[19] = "MCXSX-FUTURES";
				listNames[20] = "MCXSX-OPTIONS";
				listNames[21] = "MCXSX-SPOT";
				listNames[22] = "NCDEX-SPREAD";
				listNames[23] = "MCX-SPREAD";
				listNames[24] = "NSE-SPREAD";
				listNames[25] = "OFSNSE-SHORTNAME";
				listNames[26] = "NSE+BSE";
				listNames[27] = "NCDEX-OPTION";
				listNames[28] = "MCX-OPTION";
				listNames[29] = "COMNSE-FUTURE";
				listNames[30] = "COMNSE-OPTION";
				listNames[31] = "COMNSE-COM";
				// A key that is missing, or that is stored with a null value, is skipped without
				// error. A key that maps to a collection is wired to its box.
				foreach (string listName in listNames)
				{
					// Reset for each key so that a miss cannot reuse the collection found for the
					// previous key.
					AutoCompleteStringCollection autoCompleteStringCollection = null;
                    // The cache is cast to Dictionary<string, object> on every pass. If it is null
                    // or of another type, the first key already throws, the catch takes over, and
                    // no box is given a list.
                    if (((Dictionary<string, object>)ConfigurationService.preLoadedScripMaster).ContainsKey(listName))
					{
                        // A direct cast, not "as", so a cached value of another type throws and
                        // ends the loop rather than being skipped.
                        autoCompleteStringCollection = (AutoCompleteStringCollection)((Dictionary<string, object>)ConfigurationService.preLoadedScripMaster)[listName];
					}
					if (autoCompleteStringCollection != null)
					{
						// Comparisons are ordinal and case-sensitive, so a key must match its
						// literal exactly. Each of the 32 listed keys has exactly one branch, and
						// both NSE names lead here, so txtNSEEQ works with whichever name slot 0
						// holds.
						if (listName.Equals("NSE-EQUITY") || listName.Equals("NSE-SHORTNAME"))
						{
							// Every branch sets the mode and CustomSource before attaching the
							// collection. SuggestAppend both shows a drop-down of matches and
							// completes the typed text inline.
							this.txtNSEEQ.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtNSEEQ.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtNSEEQ.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("NSE-FUTOPT"))
						{
							// The futures and options boxes get the same collection instance from
							// the "NSE-FUTOPT" entry, so any later change to that collection shows
							// in both.
							this.txtNSE_F_Symbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtNSE_F_Symbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtNSE_F_Symbol.AutoCompleteCustomSource = autoCompleteStringCollection;
							this.txtNSE_O_Symbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtNSE_O_Symbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtNSE_O_Symbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("NSE-INDEX"))
						{
							// txtNSEIndex is not among the boxes detached at the top, so it keeps
							// a prior list when "NSE-INDEX" is absent from the cache.
							this.txtNSEIndex.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtNSEIndex.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtNSEIndex.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("BSE-EQUITY") || listName.Equals("BSE-SHORTNAME"))
						{
							// Reached by either BSE name chosen at slot 2.
							this.txtBSEEqSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtBSEEqSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtBSEEqSymbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("BSE-FUTOPT"))
						{
							// As with NSE, the BSE futures and options boxes share the single
							// "BSE-FUTOPT" collection.
							this.txtBSE_F_Symbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtBSE_F_Symbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtBSE_F_Symbol.AutoCompleteCustomSource = autoCompleteStringCollection;
							this.txtBSE_O_Symbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtBSE_O_Symbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtBSE_O_Symbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("BSE-INDEX"))
						{
							this.txtBSEIndex.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtBSEIndex.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtBSEIndex.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("MCX-FUTURE"))
						{
							// The MCX futures, options, commodity and index lists each go to a
							// separate box.
							this.txtMCXFUTSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtMCXFUTSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtMCXFUTSymbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("MCX-OPTION"))
						{
							this.txtMCXOptionSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtMCXOptionSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtMCXOptionSymbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("MCX-COM"))
						{
							this.txtMCXCOMSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtMCXCOMSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtMCXCOMSymbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("MCX-INDEX"))
						{
							this.txtMCXIndex.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtMCXIndex.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtMCXIndex.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("NCDEX-FUTURE"))
						{
							// The NCDEX lists are split the same way, with "NCDEX-COMDTY" as the
							// commodity key.
							this.txtNCDEXFUTSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtNCDEXFUTSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtNCDEXFUTSymbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("NCDEX-OPTION"))
						{
							this.txtNCDEXOptionSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtNCDEXOptionSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtNCDEXOptionSymbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("NCDEX-COMDTY"))
						{
							this.txtNCDEXCOMSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtNCDEXCOMSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtNCDEXCOMSymbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("NCDEX-INDEX"))
						{
							this.txtNCDEXIndex.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtNCDEXIndex.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtNCDEXIndex.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("CDNSE-FUTURES"))
						{
							// Each currency-segment list goes to its own box. The BSE group has
							// futures, options and spread keys but no spot key in the list, so no
							// BSE spot box is filled here.
							this.txtCDNSE_F.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtCDNSE_F.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtCDNSE_F.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("CDNSE-OPTIONS"))
						{
							this.txtCDNSE_O.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtCDNSE_O.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtCDNSE_O.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("CDNSE-SPREAD"))
						{
							this.txtCDNSESpread.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtCDNSESpread.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtCDNSESpread.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("CDBSE-FUTURES"))
						{
							this.txtCDBSE_F.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtCDBSE_F.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtCDBSE_F.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("CDBSE-OPTIONS"))
						{
							this.txtCDBSE_O.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtCDBSE_O.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtCDBSE_O.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("CDBSE-SPREAD"))
						{
							this.txtCDBSESpread.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtCDBSESpread.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtCDBSESpread.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("MCXSX-FUTURES"))
						{
							// The MCXSX futures, options and spot lists feed three separate boxes.
							this.txtMCXSX_F.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtMCXSX_F.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtMCXSX_F.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("MCXSX-OPTIONS"))
						{
							this.txtMCXSX_O.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtMCXSX_O.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtMCXSX_O.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("MCXSX-SPOT"))
						{
							this.txtMCXSXSpot.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtMCXSXSpot.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtMCXSXSpot.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("CDNSE-SPOT"))
						{
							this.txtCDNSESpot.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtCDNSESpot.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtCDNSESpot.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("NCDEX-SPREAD"))
						{
							// Spread lists for NCDEX, MCX and NSE each have their own box, apart
							// from the futures boxes of the same exchange.
							this.txtNCDEXSpread.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtNCDEXSpread.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtNCDEXSpread.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("MCX-SPREAD"))
						{
							this.txtMCXSpread.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtMCXSpread.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtMCXSpread.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("NSE-SPREAD"))
						{
							this.txtNSESpread.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtNSESpread.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtNSESpread.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("OFSNSE-SHORTNAME"))
						{
							// Filled from the "OFSNSE-SHORTNAME" key, the only key ending in
							// "SHORTNAME" that ResizeSymbolSmartTextBox does not affect.
							this.txtOFSNSESymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtOFSNSESymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtOFSNSESymbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("NSE+BSE"))
						{
							// txtSymbolNSEBSE is one of the five boxes detached at the top, so it
							// has no suggestions after this pass when "NSE+BSE" is absent or null.
							this.txtSymbolNSEBSE.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtSymbolNSEBSE.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtSymbolNSEBSE.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("COMNSE-FUTURE"))
						{
							// The three COMNSE keys feed futures, options and commodity boxes.
							this.txtCOMNSEFUTSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtCOMNSEFUTSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtCOMNSEFUTSymbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("COMNSE-OPTION"))
						{
							this.txtCOMNSEOptionSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtCOMNSEOptionSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtCOMNSEOptionSymbol.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
						else if (listName.Equals("COMNSE-COM"))
						{
							this.txtSymbolCOMNSE_COM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
							this.txtSymbolCOMNSE_COM.AutoCompleteSource = AutoCompleteSource.CustomSource;
							this.txtSymbolCOMNSE_COM.AutoCompleteCustomSource = autoCompleteStringCollection;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Logs the exception with the method name and the argument "1", then returns
				// normally, so the caller gets no sign that the pass stopped partway through.
				ErrorLogger.HandleError(".LoadAutoCompleteForScrip() ", ex, "1");
			}
		}
	}
}
