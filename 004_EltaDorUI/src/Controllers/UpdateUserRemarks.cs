using System.Collections;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The user remarks window for a selected row. The main window controller opens it through
    /// OpenUserRemarksForm, which nothing in the code calls.
    /// </summary>
    public class UpdateUserRemarks : BaseForm
    {
        private readonly ArrayList _selectedRow;

        public UpdateUserRemarks(ArrayList selectedRow)
        {
            _selectedRow = selectedRow;
            this.Name = "UpdateUserRemarks";
            this.Text = "User Remarks";
        }
    }
}
