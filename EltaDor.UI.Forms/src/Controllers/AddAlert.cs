using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// The user alert window for the scrip selected in a watch. The common command handler opens
    /// it for "Add Alert" and "Update/Delete Alert", which no context menu offers.
    /// </summary>
    public class AddAlert : BaseForm
    {
        private readonly Form _callingForm;
        private readonly QuotePacket _quotePacket;

        public AddAlert(Form callingForm, QuotePacket quotePacket)
        {
            _callingForm = callingForm;
            _quotePacket = quotePacket;
            this.Name = "AddAlert";
            this.Text = "Alert";
        }
    }
}
