/*
 * Loads the profile rows of the chosen exchange and report type into the grid when either combo
 * changes. Saving deletes the stored profile and inserts the grid's rows again. _profile is shared
 * by both handlers: Selection_Changed replaces and binds it, and btnSave_Click reads it. The
 * grid's row order becomes the stored row number, and the separator box's value is stored with
 * every row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Lays out the profile-wise online backup file of an exchange and report type: the fields
    /// written, in order, with their header, type, length, date format, default and separator
    /// (table onlinebackupprofile).
    /// </summary>
    public partial class OnlineBackupProfiler : BaseForm
    {
        /// <summary>
        /// Stays null until the first load, and saving does nothing while it is null.
        /// </summary>
        private DataTable _profile;

        public OnlineBackupProfiler()
        {
            InitializeComponent();
            if (EltaDorApplication.DealerInfo != null && EltaDorApplication.DealerInfo.ExchangeList != null)
                cboExchange.Items.AddRange(EltaDorApplication.DealerInfo.ExchangeList.ToArray());
            cboReportType.Items.AddRange(new object[] { "Trade", "Order" });
            // The empty choice keeps rows saved without a value showable in the combo cells.
            colDataType.Items.AddRange(new object[] { "", "String", "Numeric", "DateTime" });
            colTruncateExcess.Items.AddRange(new object[] { "", "Yes", "No" });
            colIsFixedLength.Items.AddRange(new object[] { "", "Yes", "No" });
            // This fires Selection_Changed while no exchange is selected yet, so it returns early;
            // selecting the exchange next triggers the load.
            cboReportType.SelectedIndex = 0;
            if (cboExchange.Items.Count > 0)
                cboExchange.SelectedIndex = 0;
        }

        private void Selection_Changed(object sender, EventArgs e)
        {
            if (cboExchange.SelectedItem == null || cboReportType.SelectedItem == null)
                return;
            using (OnlineBackUpProfilerDAL profilerDAL = new OnlineBackUpProfilerDAL())
            {
                _profile = profilerDAL.GetProfile(cboExchange.Text, cboReportType.Text);
            }
            using (OnlineBackUpProfilerDAL profilerDAL = new OnlineBackUpProfilerDAL())
            {
                // With no stored rows, the separator starts as a comma; otherwise it is read from
                // the store.
                txtSeparator.Text = _profile.Rows.Count > 0 ? profilerDAL.GetSeparator(cboExchange.Text, cboReportType.Text) : ",";
            }
            grdProfile.DataSource = _profile;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_profile == null)
                return;
            // Commits the cell being edited, so its value is in _profile before the rows are read.
            grdProfile.EndEdit();
            using (OnlineBackUpProfilerDAL profilerDAL = new OnlineBackUpProfilerDAL())
            {
                profilerDAL.DeleteProfile(cboExchange.Text, cboReportType.Text);
                // Numbers count only saved rows, so rows A, blank, B are stored as 1 and 2.
                int rowNo = 0;
                foreach (DataRow row in _profile.Rows)
                {
                    // Deleted rows must be checked first, because reading a field of a deleted
                    // DataRow throws.
                    if (row.RowState == DataRowState.Deleted || string.IsNullOrEmpty(row["FieldName"].ToString()))
                        continue;
                    // A blank header takes the field name, and a null default is stored as "0".
                    profilerDAL.InsertProfile(cboExchange.Text, cboReportType.Text, ++rowNo, row["FieldName"].ToString(),
                        row["HeaderName"] == DBNull.Value || row["HeaderName"].ToString().Length == 0 ? row["FieldName"].ToString() : row["HeaderName"].ToString(),
                        row["DataType"].ToString(), row["MaxLength"].ToString(), row["TruncateExcess"].ToString(), row["DateTimeFormat"].ToString(),
                        row["DefaultValue"] == DBNull.Value ? "0" : row["DefaultValue"].ToString(), row["IsFixedLength"].ToString(), txtSeparator.Text);
                }
            }
            CommonUtility.ShowMessage("Profile saved.", "Online Backup Profiler", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloads so the grid and separator show what is now stored.
            Selection_Changed(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
