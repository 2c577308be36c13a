using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// The power-of-attorney terms and conditions window of the login checks. The main window controller keeps a field of this type; nothing in the code opens it
    /// or calls a member of it.
    /// </summary>
    public class POATermsAndCondition : BaseForm
    {
        public POATermsAndCondition()
        {
            this.Name = "POATermsAndCondition";
            this.Text = "POA Terms and Conditions";
        }
    }
}
