using static EltaDor.Utility.Enums;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// Carries order commands from grids, menus and market windows to the main form, which opens
    /// the order window for them.
    /// </summary>
    public class TradeAdaptor
    {
        public void ProcessCommand(TradingCommandContext context)
        {
            EltaDorApplication.MainFormController.OpenOrderFormInstance(GetAction(context.Command), context.BuyOrSell,
                context.Command, context.Data, context.Sender);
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
                case Commands.MODIFYTRADE: return Action.MODIFYTRADE;
                case Commands.BULKMODIFYORDER: return Action.BULKMODIFYORDER;
                case Commands.FAPICKORDER: return Action.PICK;
                case Commands.FAUNPICKORDER: return Action.UNPICK;
                case Commands.REJECTINSTRUCTION: return Action.REJECTINSTRUCTION;
                case Commands.READJUSTMENT: return Action.READJUSTMENT;
                case Commands.CANCELINPROCESS: return Action.INPROCESSREJECT;
                default: return Action.ADDORDER;
            }
        }
    }
}
