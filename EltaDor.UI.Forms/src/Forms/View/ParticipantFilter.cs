using System;
using System.Windows.Forms;

using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Filter dialog of the participants window: the participant code typed gives the filter
    /// (QueryString) that shows that participant's clients; an empty code gives no filter.
    /// </summary>
    public partial class ParticipantFilter : BaseForm
    {
        public ParticipantFilter()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The filter for the participants view, empty when no code was typed.
        /// </summary>
        public string QueryString
        {
            get
            {
                string code = this.txtCode.Text.Trim();
                return code.Length == 0 ? string.Empty : "Participants^ParticipantCode = '" + code.Replace("'", "''") + "'";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
