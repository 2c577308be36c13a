/*
 * Declares three private delegate types for the order-entry form partial class; the code shown
 * neither creates nor invokes them.
 */
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Framework.Interfaces;


namespace EltaDor.UI.Forms.Orders
{
    #region Public Class
    public partial class OrderEntryClientActivity : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {

        #region Private@Protected Members

        private delegate void GetServerUrlDetails(string[] UrlData, string nseprice, string bseprice);
        /// <summary>
        /// Quantity and prices arrive as strings; frmButtonClick is the only non-string parameter.
        /// </summary>
        private delegate void delMarginAnalysis(string symbol, string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick);
        private delegate void delMarginAnalysisDisplay(string sMessage);
        #endregion

    }
    #endregion
}
