/*
 * Builds three fixed lists of market-data fields once, when the ConditionUtility type is first
 * initialized, and exposes each list through a static read-only property. Each entry is a
 * ConditionField struct that pairs a grouping label, the text a user sees and a key string.
 * ToString returns the display text, so a control that shows items through ToString, such as a
 * ComboBox, shows the readable name. The feed list uses descriptive display text, while the
 * customize-column and alert-engine lists mostly reuse the key as display text. The only shared
 * state is the three static lists, and the properties hand out the same list instances on every
 * call.
 */
using System.Collections.Generic;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Immutable value type: the three fields are set only in the constructor and read through
    /// getter-only properties. A default(ConditionField) or new ConditionField() leaves all three
    /// strings null, and ToString then returns null.
    /// </summary>
    public struct ConditionField
    {
        #region fields
        private string _category;
        private string _displayText;
        private string _key;
        #endregion

        #region constructor
        /// <summary>
        /// Stores the arguments as given, with no null or empty checks and no change of case, so
        /// each key keeps the exact spelling passed in.
        /// </summary>
        public ConditionField(string category,string displayText,string key)
        {
            _category = category;
            _displayText = displayText;
            _key = key;
        }
        #endregion

        #region properties
        //gives the category by which the field is categorized for displaying at ComboBox
        public string Category { get { return _category; } }
        //gives the text by which the field will be displayed in combo box
        public string DisplayText { get { return _displayText; } }
        //gives the esssence of the fields required to creat ethe control
        public string Key { get { return _key; } }
        #endregion

        #region overloadedMethods
        /// <summary>
        /// Returns the display text rather than the key, so anything that renders the struct
        /// through ToString shows, for example, "Buy Quantity" for the entry whose key is "BidQty".
        /// </summary>
        public override string ToString()
        {
            return _displayText;
        }
        #endregion

    }
    /// <summary>
    /// Static-only holder for the three field lists; nothing in it depends on an instance.
    /// </summary>
    public class ConditionUtility
    {
        #region fields
        //list of all the condition fields for feed.
        private static List<ConditionField> _conditionFields = createConditionFieldsList();
        //list of all the condition fields for alert engine
        private static List<ConditionField> _conditionFieldsAlertEngine = createConditionFieldsListAlertEngine();
        /// <summary>
        /// Filled by createCustomizeColumnList during type initialization, like the two fields
        /// above; none of the three builders reads another list, so their order does not affect the
        /// results.
        /// </summary>
        private static List<ConditionField> _CustomizeFields = createCustomizeColumnList();
        #endregion

        #region properties
        /// <summary>
        /// Each property returns the live List instance, not a copy, so an Add or Remove by any
        /// caller changes what every later caller sees for the rest of the process.
        /// </summary>
        public static List<ConditionField> ConditionFields { get { return _conditionFields; } }
        public static List<ConditionField> ConditionFieldsAlertEngine { get { return _conditionFieldsAlertEngine; } }
        public static List<ConditionField> CustomizeFields { get { return _CustomizeFields; } }
        #endregion

        #region privateMeythods
        //method to create the condition fields supported
        private static List<ConditionField> createConditionFieldsList()
        {
            // Adds 24 entries, and the list keeps the order of the Add calls. Keys here include
            // "52WeekHigh" and "52WeekLow", whereas the customize list spells them "52WeeksHigh"
            // and "52WeeksLow", so a key from one list cannot be assumed to exist in another.
            List<ConditionField> conditionFields = new List<ConditionField>();
            conditionFields.Add(new ConditionField("thirdCategory", "Buy Quantity", "BidQty"));
            conditionFields.Add(new ConditionField("firstCategory", "Buy Price", "BidPrice"));
            conditionFields.Add(new ConditionField("thirdCategory", "Sell Quantity", "OfferQty"));
            conditionFields.Add(new ConditionField("firstCategory", "Sell Price", "OfferPrice"));
            conditionFields.Add(new ConditionField("thirdCategory", "Last Traded Quantity", "LTQ"));
            conditionFields.Add(new ConditionField("firstCategory", "Last Traded Price", "LTP"));
            conditionFields.Add(new ConditionField("fourthCategory", "Volume (in '000s)", "Volume"));
            conditionFields.Add(new ConditionField("fifthCategory", "Value (in Lacs)", "ValueInLacs"));
            conditionFields.Add(new ConditionField("sixthCategory", "% Change", "PercentageChange"));
            conditionFields.Add(new ConditionField("firstCategory", "Average Traded Price", "WeightedAverage"));
            conditionFields.Add(new ConditionField("firstCategory", "High", "High"));
            conditionFields.Add(new ConditionField("firstCategory", "Low", "Low"));
            conditionFields.Add(new ConditionField("firstCategory", "Open", "Open"));
            conditionFields.Add(new ConditionField("firstCategory", "Close", "Close"));
            conditionFields.Add(new ConditionField("fourthCategory", "Total Buy Quantity", "TotalBuyQty"));
            conditionFields.Add(new ConditionField("fourthCategory", "Total Sell Quantity", "TotalSellQty"));
            // The key is the literal composite text "LTP-Close", kept as written, and
            // "seventhCategory" appears in no other entry of the three lists.
            conditionFields.Add(new ConditionField("seventhCategory", "Net Change In Rs", "LTP-Close"));
            conditionFields.Add(new ConditionField("firstCategory", "52 W High", "52WeekHigh"));
            conditionFields.Add(new ConditionField("firstCategory", "52 W Low", "52WeekLow"));
            conditionFields.Add(new ConditionField("thirdCategory", "Open Interest", "OpenInterest"));
            conditionFields.Add(new ConditionField("firstCategory", "Previous High", "PreviousHigh"));
            conditionFields.Add(new ConditionField("firstCategory", "Previous Low", "PreviousLow"));
            conditionFields.Add(new ConditionField("firstCategory", "Previous Open", "PreviousOpen"));
            conditionFields.Add(new ConditionField("firstCategory", "Previous Close", "PreviousClose"));
            return conditionFields;
        }

        private static List<ConditionField> createCustomizeColumnList()
        {
            // Adds 20 entries, and for every one the display text equals the key, so ToString
            // shows the raw key, such as "OfferQty". Of the four previous-day fields in the feed
            // list, only "PreviousClose" appears here, and there is no "LTP-Close" entry.
            List<ConditionField> conditionFields = new List<ConditionField>();
            conditionFields.Add(new ConditionField("thirdCategory", "BidQty", "BidQty"));
            conditionFields.Add(new ConditionField("firstCategory", "BidPrice", "BidPrice"));
            conditionFields.Add(new ConditionField("thirdCategory", "OfferQty", "OfferQty"));
            conditionFields.Add(new ConditionField("firstCategory", "OfferPrice", "OfferPrice"));
            conditionFields.Add(new ConditionField("thirdCategory", "LTQ", "LTQ"));
            conditionFields.Add(new ConditionField("firstCategory", "LTP", "LTP"));
            conditionFields.Add(new ConditionField("fourthCategory", "Volume", "Volume"));
            conditionFields.Add(new ConditionField("fifthCategory", "ValueInLacs", "ValueInLacs"));
            conditionFields.Add(new ConditionField("sixthCategory", "PercentageChange", "PercentageChange"));
            conditionFields.Add(new ConditionField("firstCategory", "WeightedAverage", "WeightedAverage"));
            conditionFields.Add(new ConditionField("firstCategory", "High", "High"));
            conditionFields.Add(new ConditionField("firstCategory", "Low", "Low"));
            conditionFields.Add(new ConditionField("firstCategory", "Open", "Open"));
            conditionFields.Add(new ConditionField("firstCategory", "Close", "Close"));
            conditionFields.Add(new ConditionField("fourthCategory", "TotalBuyQty", "TotalBuyQty"));
            conditionFields.Add(new ConditionField("fourthCategory", "TotalSellQty", "TotalSellQty"));
            conditionFields.Add(new ConditionField("firstCategory", "52WeeksHigh", "52WeeksHigh"));
            conditionFields.Add(new ConditionField("firstCategory", "52WeeksLow", "52WeeksLow"));
            conditionFields.Add(new ConditionField("thirdCategory", "OpenInterest", "OpenInterest"));
            conditionFields.Add(new ConditionField("firstCategory", "PreviousClose", "PreviousClose"));
            return conditionFields;
        }
        /// <summary>
        /// Method to create the condition fields for the alert Engine.
        /// The field valu estring must be similar to the filed name in underlying data source.
        /// </summary>
        /// <returns>List of condition fields</returns>
        private static List<ConditionField> createConditionFieldsListAlertEngine()
        {
            // Adds 19 entries. Display text equals the key except for "%Change" (key
            // "PercentageChange"), "52 W High", "52 W Low" and "Open Interest". Where the feed and
            // customize lists put "Volume" and "ValueInLacs" in fourthCategory and fifthCategory,
            // this list puts the keys "TTQ" and "TTV". It has no previous-day entries and no
            // "LTP-Close" entry.
            List<ConditionField> conditionFields = new List<ConditionField>();
            conditionFields.Add(new ConditionField("thirdCategory", "BidQty", "BidQty"));
            conditionFields.Add(new ConditionField("firstCategory", "BidPrice", "BidPrice"));
            conditionFields.Add(new ConditionField("thirdCategory", "OfferQty", "OfferQty"));
            conditionFields.Add(new ConditionField("firstCategory", "OfferPrice", "OfferPrice"));
            conditionFields.Add(new ConditionField("thirdCategory", "LTQ", "LTQ"));
            conditionFields.Add(new ConditionField("firstCategory", "LTP", "LTP"));
            conditionFields.Add(new ConditionField("fourthCategory", "TTQ", "TTQ"));
            conditionFields.Add(new ConditionField("fifthCategory", "TTV", "TTV"));
            conditionFields.Add(new ConditionField("sixthCategory", "%Change", "PercentageChange"));
            conditionFields.Add(new ConditionField("firstCategory", "WeightedAverage", "WeightedAverage"));
            conditionFields.Add(new ConditionField("firstCategory", "High", "High"));
            conditionFields.Add(new ConditionField("firstCategory", "Low", "Low"));
            conditionFields.Add(new ConditionField("firstCategory", "Open", "Open"));
            conditionFields.Add(new ConditionField("firstCategory", "Close", "Close"));
            conditionFields.Add(new ConditionField("fourthCategory", "TotalBuyQty", "TotalBuyQty"));
            conditionFields.Add(new ConditionField("fourthCategory", "TotalSellQty", "TotalSellQty"));
            conditionFields.Add(new ConditionField("firstCategory", "52 W High", "52WeekHigh"));
            conditionFields.Add(new ConditionField("firstCategory", "52 W Low", "52WeekLow"));
            conditionFields.Add(new ConditionField("thirdCategory", "Open Interest", "OpenInterest"));
            return conditionFields;
        }
        #endregion
    }
}
