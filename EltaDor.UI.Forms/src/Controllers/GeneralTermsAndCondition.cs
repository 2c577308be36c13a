using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// The general terms and conditions window of the login checks. The main window controller keeps a field of this type; nothing in the code opens it
    /// or calls a member of it.
    /// </summary>
    public class GeneralTermsAndCondition : BaseForm
    {
        public GeneralTermsAndCondition()
        {
            this.Name = "GeneralTermsAndCondition";
            this.Text = "Terms and Conditions";
        }
    }
}
