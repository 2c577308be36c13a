using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// The risk disclosure window. The main window controller keeps a field of this type; nothing in the code opens it
    /// or calls a member of it.
    /// </summary>
    public class RiskDisclosureWindow : BaseForm
    {
        public RiskDisclosureWindow()
        {
            this.Name = "RiskDisclosureWindow";
            this.Text = "Risk Disclosure";
        }
    }
}
