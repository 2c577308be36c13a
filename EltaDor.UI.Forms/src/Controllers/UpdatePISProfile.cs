using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// The window for the client's portfolio and income profile of the login checks. The main window controller keeps a field of this type; nothing in the code opens it
    /// or calls a member of it.
    /// </summary>
    public class UpdatePISProfile : BaseForm
    {
        public UpdatePISProfile()
        {
            this.Name = "UpdatePISProfile";
            this.Text = "Update Profile";
        }
    }
}
