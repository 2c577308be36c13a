using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The participant-wise derivatives window, the counterpart of ParticipantsEquity; the context menu mapper tests for it. Nothing in the code opens it.
    /// </summary>
    public class ParticipantsDerivatives : BaseForm
    {
        public ParticipantsDerivatives()
        {
            this.Name = "ParticipantsDerivatives";
            this.Text = "Participants Derivatives";
        }
    }
}
