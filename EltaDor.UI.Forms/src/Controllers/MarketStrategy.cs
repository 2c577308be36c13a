using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The market strategy window; its context menu holds the filter bar toggle. The main window controller keeps a field of this type; nothing in the code opens it
    /// or calls a member of it.
    /// </summary>
    public class MarketStrategy : BaseForm
    {
        public MarketStrategy()
        {
            this.Name = "MarketStrategy";
            this.Text = "Market Strategy";
        }
    }
}
