/*
 * Struct grouping download settings as strings together with a ProgressBar; copies of the struct
 * share the same ProgressBar reference.
 */
namespace EltaDor.Framework.Services
{
    using System.Windows.Forms;

    public struct DownloadData
    {
        public string downloadFTP;
        public string downloadUid;
        public string downloadPassword;
        public string downloadFile;
        public string downloadFolder;
        public ProgressBar downloadProgressBar;
    }
}
