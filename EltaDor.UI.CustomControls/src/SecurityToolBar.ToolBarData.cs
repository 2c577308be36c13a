/*
 * Nests a private value type in the SecurityToolBar control that holds a snapshot of the toolbar's
 * text values, each paired with a validity flag. Copy gives a second, independent snapshot of the
 * same data. The control also declares a parameterless private delegate, DisplayM2MBPL, for calls
 * that take no arguments and return nothing.
 */
using System.Windows.Forms;

using EltaDor.DataFeed;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.CustomControls
{
    /// <summary>
    /// User control to represent the security "short-code" tool bar and handle the associated events.
    /// </summary>
    public partial class SecurityToolBar : UserControl
    {
        #region Member Structures

        /// <summary>
        /// Maintain toolbar state data to support the undocking and re-docking process.
        /// </summary>
        private struct ToolBarData
        {
            //the data
            public string exchange;
            /// <summary>
            /// Each value field is followed by a bool that records whether that value is valid. The
            /// flags are plain fields, so nothing in the struct keeps a flag in step with its
            /// string.
            /// </summary>
            public bool isValidExchange;

            public string instrumentType;
            public bool isValidInstrumentType;

            public string scripCode;
            public bool isValidScripCode;

            public string symbol;
            public bool isValidSymbol;

            public string series;
            public bool isValidSeries;

            public string instrumentName;
            public bool isValidInstrumentName;

            public string longName;
            public bool isValidLongName;

            public string expiryDate;
            public bool isValidExpiryDate;

            public string strikePrice;
            public bool isValidStrikePrice;

            public string optionType;
            public bool isValidOptionType;

            /// <summary>
            /// isValidData is stored on its own and is not computed from the per-field flags, so it
            /// can disagree with them.
            /// </summary>
            public bool isValidData;

            /// <summary>
            /// These three strings have no validity flag of their own.
            /// </summary>
            public string any_commonCode;
            public string any_nseCode;
            public string any_bseCode;

            /// <summary>
            /// Copy starts from a new struct and assigns every one of the 24 fields by name. The
            /// strings are immutable, so sharing the same instances with the source is harmless.
            /// </summary>
            public ToolBarData Copy()
            {
                // A new ToolBarData starts with every string null and every flag false, which
                // holds for any field that is not assigned below.
                ToolBarData dataCopy = new ToolBarData();

                dataCopy.exchange = this.exchange;
                dataCopy.isValidExchange = this.isValidExchange;

                dataCopy.instrumentType = this.instrumentType;
                dataCopy.isValidInstrumentType = this.isValidInstrumentType;

                dataCopy.scripCode = this.scripCode;
                dataCopy.isValidScripCode = this.isValidScripCode;

                dataCopy.symbol = this.symbol;
                dataCopy.isValidSymbol = this.isValidSymbol;

                dataCopy.series = this.series;
                dataCopy.isValidSeries = this.isValidSeries;

                dataCopy.instrumentName = this.instrumentName;
                dataCopy.isValidInstrumentName = this.isValidInstrumentName;

                dataCopy.longName = this.longName;
                dataCopy.isValidLongName = this.isValidLongName;

                dataCopy.expiryDate = this.expiryDate;
                dataCopy.isValidExpiryDate = this.isValidExpiryDate;

                dataCopy.strikePrice = this.strikePrice;
                dataCopy.isValidStrikePrice = this.isValidStrikePrice;

                dataCopy.optionType = this.optionType;
                dataCopy.isValidOptionType = this.isValidOptionType;

                dataCopy.isValidData = this.isValidData;

                dataCopy.any_commonCode = this.any_commonCode;
                dataCopy.any_bseCode = this.any_bseCode;
                dataCopy.any_nseCode = this.any_nseCode;

                // ToolBarData is a value type, so the caller gets an independent copy, and later
                // field changes on either struct do not appear in the other.
                return dataCopy;
            }
        }

        #endregion // Member Structures

        #region Event Delegates
        /// <summary>
        /// Display M2M BPL
        /// </summary>
        private delegate void DisplayM2MBPL();
        #endregion
    }
}
