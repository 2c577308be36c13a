/*
 * Contract for forms that take a buy or sell side, data, an action and a sender string.
 */
namespace EltaDor.Framework.Interfaces
{
    using static EltaDor.Utility.Enums;
    using System;

    public interface ITradeForm
    {
        void SetDataToForm(BuyOrSellType buyOrSell, object data,Utility.Enums.Action action, string sender);
    }
}
