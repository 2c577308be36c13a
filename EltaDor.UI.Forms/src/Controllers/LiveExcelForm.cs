using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// The window that hands a market watch to Excel. The common command handler opens it for
    /// "Open Market Watch in Ms-Excel", which no context menu offers.
    /// </summary>
    public class LiveExcelForm : BaseForm
    {
        public LiveExcelForm()
        {
            this.Name = "LiveExcelForm";
            this.Text = "Market Watch in Excel";
        }

        /// <summary>
        /// The market watch view whose rows go to Excel.
        /// </summary>
        public VirtualGridDataView MWView { get; set; }
    }
}
