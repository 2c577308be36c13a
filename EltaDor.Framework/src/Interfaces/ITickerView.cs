/*
 * Extends IBaseView with adding a portfolio chosen by its integer ID.
 */
namespace EltaDor.Framework.Interfaces
{
    public interface ITickerView : IBaseView
    {
        void AddPortfolio(int portfolioID);
    }
}
