/*
 * Declares private delegate types nested in the order entry form, giving signatures for server URL
 * details and margin analysis calls.
 */
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;


namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Order entry form
    /// </summary>
    public partial class OrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {

        private delegate void GetServerUrlDetails(string[] UrlData, string nseprice, string bseprice);
        /// <summary>
        /// Quantity, price and trigger price are passed as strings, not numbers.
        /// </summary>
        private delegate void delMarginAnalysis(string symbol, string ClientCode, string TradingAccount, string Exchange, string Qty, string price,
                                                    string trigprice, bool frmButtonClick);
        /// <summary>
        /// Takes only the message text to display.
        /// </summary>
        private delegate void delMarginAnalysisDisplay(string sMessage);
    }
}
