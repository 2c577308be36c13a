/*
 * Contract for views that are told of row changes by UpdateType and map keys.
 */
namespace EltaDor.Framework.Interfaces
{
    using EltaDor.Framework.Services;

    public interface ITradeMessageView
    {
        void UpdateView(UpdateType updateType, string[] mapkey);
        void DisplayMessage(string message);
    }
}
