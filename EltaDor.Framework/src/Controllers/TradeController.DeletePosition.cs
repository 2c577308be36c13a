#region Used Directives

using System;
using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;

#endregion

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// Represents the controller which passes data from and to views
    /// </summary>
    public partial class TradeController : ITradeController, ITradeMessageView
    {
      
        /// <summary>
        /// Deletes the position.
        /// </summary>
        /// <param name="buyQty">The buyQty.</param>
        /// <param name="sellQty">The sell qty.</param>
        /// <param name="openPosition">The open position.</param>
        /// <returns>returns true on success</returns>
        private bool DeletePostion(string buyQty, string sellQty, string openPosition)
        {
            // Comparison is ordinal on the raw strings, so "5" and "5.0" or " 5" do not match. A
            // null openPosition throws here; null buyQty or sellQty only gives false.
            if (openPosition.Equals(buyQty))
            {
                // Only the literal "0" counts as zero; "0.0" or "00" keeps the position.
                if (string.IsNullOrEmpty(sellQty) || sellQty.Equals("0"))
                {
                    return true;
                }
                return false;
            }

            // Reached only when the open quantity differs from the buy side, so the buy-side rule
            // always wins when both sides equal it.
            if (openPosition.Equals(sellQty))
            {
                if (string.IsNullOrEmpty(buyQty) || buyQty.Equals("0"))
                {
                    return true;
                }
                return false;
            }

            return false;
        }
    }
}
