using static EltaDor.Utility.Enums;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// A request to open an order window: who asks, which command, buy or sell, and the row or
    /// packet the order starts from.
    /// </summary>
    public class TradingCommandContext
    {
        public CommandContextSender Sender { get; private set; }
        public Commands Command { get; private set; }
        public BuyOrSellType BuyOrSell { get; private set; }
        public object Data { get; private set; }

        public TradingCommandContext(CommandContextSender sender, Commands command, BuyOrSellType buyOrSell)
            : this(sender, command, buyOrSell, null)
        {
        }

        public TradingCommandContext(CommandContextSender sender, Commands command, BuyOrSellType buyOrSell, object data)
        {
            Sender = sender;
            Command = command;
            BuyOrSell = buyOrSell;
            Data = data;
        }
    }
}
