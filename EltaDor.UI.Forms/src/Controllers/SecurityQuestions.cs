using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// The client's security questions window of the login checks. The main window controller keeps a field of this type; nothing in the code opens it
    /// or calls a member of it.
    /// </summary>
    public class SecurityQuestions : BaseForm
    {
        public SecurityQuestions()
        {
            this.Name = "SecurityQuestions";
            this.Text = "Security Questions";
        }
    }
}
