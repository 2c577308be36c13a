using System.Windows.Forms;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Picks the menu for the configured exchange.
    /// </summary>
    public class DynamicMenu
    {
        /// <summary>
        /// Varaible to store the stock exchange type
        /// </summary>
        private EltaDor.Utility.Enums.ExchangeType m_stockExchangeType;

        /// <summary>
        /// Contains reference of the MenuStrip for main menu
        /// </summary>
        private MenuStrip m_mnuMain;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="exchangeType">ExchangeType</param>
        /// <param name="mnuMain">MenuStrip</param>
        public DynamicMenu(ExchangeType exchangeType, MenuStrip mnuMain)
        {
            m_stockExchangeType = exchangeType;
            m_mnuMain = mnuMain;
        }

        /// <summary>
        /// It Assigns the shortcut key by calling the method as per exchange type.
        /// If exchange type is BSE it will call AssignBSEShortCutKeys, if
        /// exchange type is NSE it will call AssignNSEShortCutKeys, otherwise it returns null.
        /// </summary>
        /// <remarks>
        /// It will return a MenuStrip object for main menu and right click
        /// </remarks> 
        public MenuStrip AssignShortCutKeys()
        {
            switch (m_stockExchangeType)
            {
                case ExchangeType.BSE:
                    return AssignBSEShortCutKeys();
                case ExchangeType.NSE:
                    return AssignNSEShortCutKeys();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the main menu for the BSE exchange.
        /// </summary>
        /// <remarks>
        /// It will return a MenuStrip object for main menu and right click.
        /// </remarks> 
        private MenuStrip AssignBSEShortCutKeys()
        {
            return m_mnuMain;
        }

        /// <summary>
        /// Returns the main menu for the NSE exchange.
        /// </summary>
        /// <remarks>
        /// It will return a MenuStrip object for main menu and right click.
        /// </remarks> 
        private MenuStrip AssignNSEShortCutKeys()
        {
            return m_mnuMain;
        }
    }
}
