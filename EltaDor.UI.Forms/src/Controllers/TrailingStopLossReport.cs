using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The trailing stop loss report window; the context menu mapper tests for it. Nothing in the code opens it.
    /// </summary>
    public class TrailingStopLossReport : BaseForm
    {
        public TrailingStopLossReport()
        {
            this.Name = "TrailingStopLossReport";
            this.Text = "Trailing Stop Loss";
        }
    }
}
