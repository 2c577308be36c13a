using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// The client's account profile window. The main window controller keeps a field of this type; nothing in the code opens it
    /// or calls a member of it.
    /// </summary>
    public class MyAccountProfile : BaseForm
    {
        public MyAccountProfile()
        {
            this.Name = "MyAccountProfile";
            this.Text = "My Account";
        }
    }
}
