using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// The about window. The main window controller keeps a field of this type; nothing in the code opens it
    /// or calls a member of it.
    /// </summary>
    public class AboutBox : BaseForm
    {
        public AboutBox()
        {
            this.Name = "AboutBox";
            this.Text = "About";
        }
    }
}
