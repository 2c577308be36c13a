using EltaDor.TradeAPI.Entity;

namespace EltaDor.TradeAPI.Manager
{
    /// <summary>
    /// Interface that should be implemented by all trading objects.
    /// </summary>
    public interface ITradingObject
    {
        #region Methods

        /// <summary>
        /// The method should form the string that need to be sent to the trading server. 
        /// </summary>
        string GetRequestString();

        string GetRequestParameters();

        /// <summary>
        /// The The method should set the response.
        /// </summary>
        /// <param name="responseString"></param>
        void SetResponseString(string responseString);

        #endregion Methods

        #region Property

        TradingType MessageType { get; }

        #endregion Property
    }
}
