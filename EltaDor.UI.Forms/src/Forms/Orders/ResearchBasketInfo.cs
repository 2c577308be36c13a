using System.Windows.Forms;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Summary description for ResearchBasketInfo.
    /// </summary>
    internal class ResearchBasketInfo
    {
        #region Public Attributes

        /// <summary>
        /// Attribute which holds login Name
        /// </summary>
        public string LoginName = string.Empty;

        /// <summary>
        /// Attribute which holds SessionNo
        /// </summary>
        public string SessionNo = string.Empty;

        /// <summary>
        /// Attribute which holds Source 
        /// </summary>
        public string Source = string.Empty;
        
        /// <summary>
        /// Attribute which holds Basket Name
        /// </summary>
        public string BasketName = string.Empty;
        
        /// <summary>
        /// Attribute which holds Basket Code 
        /// </summary>
        public string BasketCode = string.Empty;

        /// <summary>
        /// Attribute which holds Basket Details 
        /// </summary>
        public string BasketDetails = string.Empty;
        
        /// <summary>
        /// Attribute which holds Action
        /// </summary>
        public string Action = string.Empty;
        
        /// <summary>
        /// Attribute which holds Client Code
        /// </summary>
        public string ClientCode = string.Empty;

        /// <summary>
        /// Attribute which holds Trading Account Type
        /// </summary>
        public string TradingAccountType = string.Empty;

        #endregion Public Attributes
    } // End of Class ResearchBasketInfo
} // End of namespace EltaDor.UI.Forms.Orders
