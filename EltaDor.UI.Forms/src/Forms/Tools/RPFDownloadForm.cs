using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// RPF download: lists the files on the FTP server and in the local download folder and
    /// fetches the chosen ones. The controls are read and driven by RPFDownloadView.
    /// </summary>
    public partial class RPFDownloadForm : BaseForm
    {
        private RPFDownloadView _rpfDownloadView;

        public RPFDownloadForm()
        {
            InitializeComponent();
            _rpfDownloadView = new RPFDownloadView(this);
        }
    }
}
