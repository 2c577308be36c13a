using System;
using System.Windows.Forms;
using EltaDor.UI.CustomControls;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    ///Display the client Facilites
    /// </summary>
    public partial class ClientFacilitiesForm : Form
    {
        /// <summary>
        /// Construction intialized
        /// </summary>
        public ClientFacilitiesForm()
        {
            // Every facility checkbox is built with AutoCheck false and Checked true, so the user
            // cannot toggle them and the dialog is display-only.
            InitializeComponent();
        }

        /// <summary>
        /// chkBulkOrderView_CheckedChanged
        /// </summary>
        /// <param name="sender">Pass the object value</param>
        /// <param name="e">Pass that contain the event data</param>
        private void checkBox14_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
