using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// The CIP permission window. The main window controller keeps a field of this type; nothing in the code opens it
    /// or calls a member of it.
    /// </summary>
    public class CIP_Permission : BaseForm
    {
        public CIP_Permission()
        {
            this.Name = "CIP_Permission";
            this.Text = "CIP Permission";
        }
    }
}
