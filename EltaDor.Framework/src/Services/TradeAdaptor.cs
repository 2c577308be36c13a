using System;
using System.Collections.Generic;
using EltaDor.Framework.Trading;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// Carries order commands from grids, menus and market windows to the main form, which opens
    /// the order window for them. A command raised for an order window is joined to the main
    /// form's branch that opens it, with the data that branch reads; a pick of an order
    /// instruction goes to the trading server.
    /// </summary>
    public class TradeAdaptor
    {
        /// <summary>
        /// A branch of the main form's OpenOrderFormInstance: the command it tests for, and the data it
        /// reads, made from the command's context and its order action.
        /// </summary>
        private class Branch
        {
            public readonly Commands Command;
            public readonly Func<TradingCommandContext, Action, object> Data;

            public Branch(Commands command)
                : this(command, (context, action) => context.Data)
            {
            }

            public Branch(Commands command, Func<TradingCommandContext, Action, object> data)
            {
                Command = command;
                Data = data;
            }
        }

        /// <summary>
        /// The commands raised for an order window, each with the branch that serves it: the order
        /// menus' commands (MainFormController.OrderFormInvoke) and the books' (a trade's or a
        /// position's row, or the orders a book hands over for the bulk order window) and the
        /// external orders' (a request another program sent, for the order window of its exchange).
        /// </summary>
        private static readonly Dictionary<Commands, Branch> Branches = new Dictionary<Commands, Branch>
        {
            { Commands.Cmd_NEWORDER_NEW, new Branch(Commands.NEWORDER, NewOrder(TradeOrderType.EQUITYORDER, "NSE", "BSE", "OFSNSE")) },
            { Commands.Cmd_NEWORDER_DERIVATIVE, new Branch(Commands.DERIVATIVE, NewOrder(TradeOrderType.DERIVATIVEORDER, "FONSE", "FOBSE", "CDNSE", "CDBSE", "MCXSX", "MCXSXFO", "MCXSXEQ")) },
            { Commands.Cmd_NEWORDER_COMMODITY, new Branch(Commands.COMMDITYORDER, NewOrder(TradeOrderType.COMMODITYORDER, "MCX", "NCDEX", "COMNSE", "COMBSE")) },
            { Commands.Cmd_FAST_NEWORDER_NEW, new Branch(Commands.EQUITYFAST, NewOrder(TradeOrderType.EQUITYFASTORDER, "NSE", "BSE")) },
            { Commands.Cmd_FAST_NEWORDER_DERIVATIVE, new Branch(Commands.DERIVATIVEFAST, NewOrder(TradeOrderType.DERIVATIVEFASTORDER, "FONSE", "FOBSE", "CDNSE", "CDBSE", "MCXSX", "MCXSXFO", "MCXSXEQ")) },
            { Commands.Cmd_CREATE_SPREAD, new Branch(Commands.SPREAD) },
            { Commands.Cmd_NEWORDER_BULK, new Branch(Commands.BULKORDER) },
            { Commands.Cmd_EXENTRY_NEW, new Branch(Commands.EXENTRY) },
            { Commands.Cmd_NEWORDER_OFFLINE_NEW_EX, new Branch(Commands.EXOFFENTRY) },
            { Commands.Dummy_DER_NEW, new Branch(Commands.DELIVERYINTENTION) },
            { Commands.OPEN_SLICING, new Branch(Commands.ORDERSLICING) },
            { Commands.PlaceBuyOrder, new Branch(Commands.ORDERMODIFICATIONFORMNEW, BookOrder(CommandContextSender.TRADEDETAILS, Action.MODIFYTRADE, TradeOrderType.BuyAtMarket)) },
            { Commands.PLACE_SELL_ORDER, new Branch(Commands.ORDERMODIFICATIONFORMNEW, BookOrder(CommandContextSender.NETPOSITION, Action.SQUAREOFF, null)) },
            { Commands.NETPOSITIONCONVERSION, new Branch(Commands.ORDERMODIFICATIONFORMNEW, BookOrder(CommandContextSender.NETPOSITION, Action.MODIFYTRADE, TradeOrderType.DELIVERYINSTRUCTION)) },
            { Commands.PLACE_SQUAREOFF_ORDER, new Branch(Commands.BULKORDER) },
            { Commands.OrderTicket, new Branch(Commands.BULKORDER) },
            { Commands.PanicSquareOff, new Branch(Commands.BULKORDER) },
            { Commands.CmsProcessNnfMarketOrder, new Branch(Commands.ORDERMODIFICATIONFORMNEW, ExternalOrder) },
            { Commands.FndProcessNnfMarketOrder, new Branch(Commands.ORDERMODIFICATIONFORMNEW, ExternalOrder) },
            { Commands.CdsProcessNnfMarketOrder, new Branch(Commands.ORDERMODIFICATIONFORMNEW, ExternalOrder) }
        };

        /// <summary>
        /// The commands a report raises on its row, by the report (sender): the Delivery Report's Modify and Cancel Delivery
        /// Intention open the intention's window filled from the row, to modify or cancel it.
        /// </summary>
        private static readonly Dictionary<CommandContextSender, Branch> ReportBranches = new Dictionary<CommandContextSender, Branch>
        {
            { CommandContextSender.DeliveryReport, new Branch(Commands.DELIVERYINTENTION, BookOrder(CommandContextSender.DELIVERYINFN, Action.MODIFY, TradeOrderType.DI)) },
            { CommandContextSender.DeliveryReportCancel, new Branch(Commands.DELIVERYINTENTION, BookOrder(CommandContextSender.DELIVERYINFN, Action.CANCEL, TradeOrderType.DI)) }
        };

        public void ProcessCommand(TradingCommandContext context)
        {
            Action action = GetAction(context.Command);
            Branch branch;
            if (action == Action.PICK)
                EltaDorApplication.TradeController.PlaceOrder(Instruction(context, action), null);
            else if (ReportBranches.TryGetValue(context.Sender, out branch) || Branches.TryGetValue(context.Command, out branch))
                EltaDorApplication.MainFormController.OpenOrderFormInstance(action, context.BuyOrSell, branch.Command, branch.Data(context, action), context.Sender);
            else
                EltaDorApplication.MainFormController.OpenOrderFormInstance(action, context.BuyOrSell, context.Command, context.Data, context.Sender);
        }

        /// <summary>
        /// The new order a branch that reads its exchange opens the window with: from the command's
        /// own data (the OFS item's "OFSNSE", a watch's quote), else on the first exchange of the
        /// segment that the dealer trades.
        /// </summary>
        private static Func<TradingCommandContext, Action, object> NewOrder(TradeOrderType orderType, params string[] exchanges)
        {
            return (context, action) =>
            {
                TradingObject order = new TradingObject(context.Sender, action, context.BuyOrSell, orderType, context.Data);
                if (Array.IndexOf(exchanges, order.GetValue(TradingObject.COLUMNDEFID_TRADE_EXCHANGE)) < 0)
                    order.SetValue(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, Array.Find(exchanges, EltaDorApplication.DealerInfo.ExchangeList.Contains));
                return new TradingObject[] { order };
            };
        }

        /// <summary>
        /// The order a book's row stands for, made from the row as the order code knows it by the
        /// book (sender) and what is done with it: a trade modified or a position converted (of
        /// the kind given), a position squared off (of its exchange's kind).
        /// </summary>
        private static Func<TradingCommandContext, Action, object> BookOrder(CommandContextSender sender, Action bookAction, TradeOrderType? orderType)
        {
            return (context, action) => new TradingObject[] { new TradingObject(sender, bookAction, context.BuyOrSell,
                orderType ?? OrderType(((System.Data.DataRow)context.Data)["Exchange"].ToString()), context.Data) };
        }

        /// <summary>
        /// The order an external program's request (a row of the external order request log) stands for, opened
        /// in the order window of its exchange filled with the request.
        /// </summary>
        private static object ExternalOrder(TradingCommandContext context, Action action)
        {
            System.Data.DataRow request = (System.Data.DataRow)context.Data;
            string exchange = request["Exchange"].ToString();
            TradingObject order = new TradingObject(context.Sender, action, context.BuyOrSell, OrderType(exchange), null);
            order.SetValue(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, exchange);
            order.SetScripRelatedData_Code(exchange, request["ScripCode"].ToString());
            order.SetValue(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, request["ClientCode"].ToString());
            order.SetValue(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, request["TradingAccount"].ToString());
            order.SetValue(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, request["Quantity"].ToString());
            order.SetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY, request["OrderCategory"].ToString());
            order.SetValue(TradingObject.COLUMNDEFID_TRADE_PRICE, request["Price"].ToString());
            // a request without a trigger carries 0 (ATControllerService makes only a request with a trigger a stop-loss order)
            order.SetValue(TradingObject.COLUMNDEFID_TRADE_TRIGPRICE, request["OrderCategory"].ToString() == "SL" ? request["TriggerPrice"].ToString() : "");
            order.SetValue(TradingObject.COLUMNDEFID_TRADE_ORDERTERMS, request["Validity"].ToString());
            return new TradingObject[] { order };
        }

        /// <summary>
        /// The trading server's request for an order instruction's row (a dealer's pick from the
        /// pool): the action on the instruction named by its FAOrderID, of its exchange's kind.
        /// </summary>
        private static TradingObject Instruction(TradingCommandContext context, Action action)
        {
            System.Data.DataRow row = (System.Data.DataRow)context.Data;
            TradingObject instruction = new TradingObject(context.Sender, action, context.BuyOrSell, OrderType(row["Exchange"].ToString()), null);
            instruction.SetValue(TradingObject.COLUMNDEFID_TRADE_FAORDERID, row["FAOrderID"].ToString());
            return instruction;
        }

        /// <summary>
        /// The order kind of an exchange's order window: equity, commodity, else derivative.
        /// </summary>
        public static TradeOrderType OrderType(string exchange)
        {
            switch (exchange)
            {
                case "NSE":
                case "BSE":
                case "OFSNSE":
                    return TradeOrderType.EQUITYORDER;
                case "MCX":
                case "NCDEX":
                case "COMNSE":
                case "COMBSE":
                    return TradeOrderType.COMMODITYORDER;
                default:
                    return TradeOrderType.DERIVATIVEORDER;
            }
        }

        /// <summary>
        /// The order action a command stands for; every other command adds an order.
        /// </summary>
        private static Action GetAction(Commands command)
        {
            switch (command)
            {
                case Commands.MODIFYORDER:
                case Commands.MODIFY:
                case Commands.Modify: return Action.MODIFY;
                case Commands.CANCELORDER: return Action.DELETE;
                case Commands.MODIFYTRADE:
                case Commands.PlaceBuyOrder:
                case Commands.NETPOSITIONCONVERSION: return Action.MODIFYTRADE;
                case Commands.BULKMODIFYORDER: return Action.BULKMODIFYORDER;
                case Commands.FAPICKORDER:
                case Commands.PickOrder: return Action.PICK;
                case Commands.FAUNPICKORDER: return Action.UNPICK;
                case Commands.REJECTINSTRUCTION: return Action.REJECTINSTRUCTION;
                case Commands.READJUSTMENT: return Action.READJUSTMENT;
                case Commands.CANCELINPROCESS: return Action.INPROCESSREJECT;
                default: return Action.ADDORDER;
            }
        }
    }
}
