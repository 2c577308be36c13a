/*
 * Fills a trade's column store with starting values and lets callers overwrite single columns by
 * key. SetDefaultValues first resets the listed columns, then fills session and placed-by from the
 * dealer when login succeeded, and sets the pro/client column to client when the dealer is in
 * arbitrage mode. Both methods write the shared _data store indexed by column id.
 */
using System;
using System.Runtime.Serialization;
using EltaDor.Framework.Interfaces;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;

namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// All Trading related OverRides
    /// </summary>
    public partial class TradingObject : ITradingObject, ITrade, ICloneable, ISerializable
    {
        #region Members

        /// <summary>
        /// The order matters here: the login block must come after the reset, or the session number
        /// it writes would be cleared again.
        /// </summary>
        private void SetDefaultValues()
        {
            _data[COLUMNDEFID_TRADE_SOURCE] = ConfigurationService.getTradingSource();
            _data[COLUMNDEFID_TRADE_SESSIONNO] = "";
            // Minimum quantity is stored as the text "0", like every other value in this store.
            _data[COLUMNDEFID_TRADE_MINQUANTITY] = "0";
            _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = "";
            _data[COLUMNDEFID_TRADE_MATCHIND] = "";
            _data[COLUMNDEFID_TRADE_SPREADSCRIP] = "";
            _data[COLUMNDEFID_TRADE_PASSWORD] = "";
            _data[(int)DataFieldConstants.TradingMode] = "";
            _data[(int)DataFieldConstants.TradingPAN] = "";

            // If login did not succeed, the session number and placed-by columns keep the values
            // set above.
            if (EltaDorApplication.DealerInfo.IsLoginSuccess)
            {
                _data[COLUMNDEFID_TRADE_SESSIONNO] = EltaDorApplication.DealerInfo.SessionNo;
                _data[COLUMNDEFID_TRADE_PASSWORD] = "";
                _data[COLUMNDEFID_TRADE_ORDERPLACEDBY] = EltaDorApplication.DealerInfo.ClientCode;
            }

            if (EltaDorApplication.DealerInfo.IsArbitrage)
            {
                _data[COLUMNDEFID_PROCLI] = "CLI";

            }
        }
        #endregion

        #region public_Methods

        /// <summary>
        /// Sets the value for a Column
        /// </summary>
        public void SetKeyValues(int key, string value)
        {
            // The key is not checked, so this call can also replace any column that
            // SetDefaultValues filled.
            _data[key] = value;
        }
        #endregion
    }
}
