/*
 * Re-exports the scrip field keys of ExternalFields as compile-time constants in this namespace,
 * so form code can name them without the EO_ prefix.
 */
using EltaDor.Framework.Trading;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Keys of the scrip fields an ExternalFields lookup returns (GetFieldValue upper-cases them).
    /// </summary>
    public static class ExternalFieldConstants
    {
        public const string SHORTNAME = ExternalFields.EO_SHORTNAME;
        public const string SERIES = ExternalFields.EO_SERIES;
        public const string EXPIRYDATE = ExternalFields.EO_EXPIRYDATE;
        /// <summary>
        /// Each mixed-case name repeats the upper-case one with the same value, so either spelling
        /// looks up the same field.
        /// </summary>
        public const string ExpiryDate = ExternalFields.EO_EXPIRYDATE;
        public const string INSTRUMENTNAME = ExternalFields.EO_INSTRUMENTNAME;
        public const string INSTRUMENTTYPE = ExternalFields.EO_INSTRUMENTTYPE;
        public const string STRIKEPRICE = ExternalFields.EO_STRIKEPRICE;
        public const string StrikePrice = ExternalFields.EO_STRIKEPRICE;
        public const string TOKEN = ExternalFields.EO_TOKEN;
        public const string Token = ExternalFields.EO_TOKEN;
    }
}
