/*
 * Builds, once at type initialization, a fixed list of 26 ExpressionField entries and exposes it
 * through the static ExpressionFields property. Each entry pairs a bracketed display label with a
 * dotted key. ToString yields the label, so a control listing the structs shows it. The same list
 * instance is handed out on every call.
 */
using System.Collections.Generic;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Structure to hold the fields that are supported by expression builder.
    /// </summary>
    public struct ExpressionField
    {
        private string _displayText;
        private string _key;

        /// <summary>
        /// Immutable pair whose fields are set only here. The default struct value has both strings
        /// null, and ToString then returns null.
        /// </summary>
        public ExpressionField(string displayText, string key)
        {
            _displayText = displayText;
            _key = key;
        }

        public string DisplayText
        {
            get { return this._displayText; }
        }
        public string Key
        {
            get { return this._key; }
        }
        /// <summary>
        /// Shows the label, for example "Price[N_EQ]", rather than its key "NEQ.PRICE".
        /// </summary>
        public override string ToString()
        {
            return _displayText;
        }
    }
    /// <summary>
    /// Class ot provide the utility methods to hlep the expression builder. 
    /// </summary>
    public class ExpressionBuilderUtility
    {
        #region fields
        //list of all the condition fields for feed.
        private static List<ExpressionField> _expressionFields = createExpressionFieldsList();
        #endregion
        #region properties
        /// <summary>
        /// Returns the shared list itself, so a caller that adds or removes entries changes it for
        /// all other callers.
        /// </summary>
        public static List<ExpressionField> ExpressionFields { get { return _expressionFields; } }
        #endregion

        #region privateMeythods
        /// <summary>
        /// Method to return a list of all the fields that are supported for expression building. 
        /// The key takes the unique column name as defined in the database. 
        /// </summary>
        /// <returns>List of all the fields</returns>
        private static List<ExpressionField> createExpressionFieldsList()
        {
            // Labels and keys follow one pattern: "Name[A_B]" maps to "AB.NAME", with underscores
            // dropped and the name upper-cased. For example, "Strike_Price[N_PUT1]" becomes
            // "NPUT1.STRIKEPRICE".
            List<ExpressionField> expressionFields = new List<ExpressionField>();
            expressionFields.Add(new ExpressionField("Price[N_EQ]", "NEQ.PRICE"));
            expressionFields.Add(new ExpressionField("Price[B_EQ]", "BEQ.PRICE"));
            expressionFields.Add(new ExpressionField("Price[N_FUT1]", "NFUT1.PRICE"));
            expressionFields.Add(new ExpressionField("Price[N_FUT2]", "NFUT2.PRICE"));
            expressionFields.Add(new ExpressionField("Price[N_PUT1]", "NPUT1.PRICE"));
            expressionFields.Add(new ExpressionField("Price[N_PUT2]", "NPUT2.PRICE"));
            expressionFields.Add(new ExpressionField("Price[N_CALL1]", "NCALL1.PRICE"));
            expressionFields.Add(new ExpressionField("Price[N_CALL2]", "NCALL2.PRICE"));
            expressionFields.Add(new ExpressionField("Qty[N_EQ]", "NEQ.QTY"));
            expressionFields.Add(new ExpressionField("Qty[B_EQ]", "BEQ.QTY"));
            expressionFields.Add(new ExpressionField("Qty[N_FUT1]", "NFUT1.QTY"));
            expressionFields.Add(new ExpressionField("Qty[N_FUT2]", "NFUT2.QTY"));
            expressionFields.Add(new ExpressionField("Qty[N_PUT1]", "NPUT1.QTY"));
            expressionFields.Add(new ExpressionField("Qty[N_PUT2]", "NPUT2.QTY"));
            expressionFields.Add(new ExpressionField("Qty[N_CALL1]", "NCALL1.QTY"));
            expressionFields.Add(new ExpressionField("Qty[N_CALL2]", "NCALL2.QTY"));
            // Strike-price entries exist only for the PUT and CALL suffixes, and days-from-expiry
            // entries only for FUT, PUT and CALL, so the N_EQ and B_EQ suffixes have only Price
            // and Qty.
            expressionFields.Add(new ExpressionField("Strike_Price[N_PUT1]", "NPUT1.STRIKEPRICE"));
            expressionFields.Add(new ExpressionField("Strike_Price[N_PUT2]", "NPUT2.STRIKEPRICE"));
            expressionFields.Add(new ExpressionField("Strike_Price[N_CALL1]", "NCALL1.STRIKEPRICE"));
            expressionFields.Add(new ExpressionField("Strike_Price[N_CALL2]", "NCALL2.STRIKEPRICE"));
            expressionFields.Add(new ExpressionField("Days_From_Expiry[N_FUT1]", "NFUT1.DAYSFROMEXPIRY"));
            expressionFields.Add(new ExpressionField("Days_From_Expiry[N_FUT2]", "NFUT2.DAYSFROMEXPIRY"));
            expressionFields.Add(new ExpressionField("Days_From_Expiry[N_PUT1]", "NPUT1.DAYSFROMEXPIRY"));
            expressionFields.Add(new ExpressionField("Days_From_Expiry[N_PUT2]", "NPUT2.DAYSFROMEXPIRY"));
            expressionFields.Add(new ExpressionField("Days_From_Expiry[N_CALL1]", "NCALL1.DAYSFROMEXPIRY"));
            expressionFields.Add(new ExpressionField("Days_From_Expiry[N_CALL2]", "NCALL2.DAYSFROMEXPIRY"));

            return expressionFields;
        }
        #endregion
    }
}
