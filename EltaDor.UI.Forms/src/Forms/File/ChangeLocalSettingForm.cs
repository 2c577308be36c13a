/*
 * Fills eight text boxes from RegistryManager when the dialog loads, and on OK writes their
 * trimmed text back under the current user's registry key that the "EltaDorRegistry" appSetting
 * names. The caller reads DialogResult: OK is set only after every value has been written, and
 * Cancel leaves the registry untouched. If saving fails, the error is logged, a message is shown,
 * and the dialog stays open so the user can retry or cancel.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Microsoft.Win32;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// Local settings of this terminal kept in the user's registry: the member id of each
    /// segment and the SEBI/FMC registration number. On OK they are written where
    /// RegistryManager reads them, and the main window shows them again.
    /// </summary>
    public partial class ChangeLocalSettingForm : BaseForm
    {
        public ChangeLocalSettingForm()
        {
            InitializeComponent();
        }

        private void ChangeLocalSettingForm_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            // The boxes show what RegistryManager reads now, so an unchanged box writes back the
            // same value on OK.
            RegistryManager registry = RegistryManager.GetInstance();
            txtCashSegmentID.Text = registry.GetCashSegmentMemberID();
            txtDerivativeSegmentID.Text = registry.GetDerivativeSegmentMemberID();
            txtNSEMemberID.Text = registry.GetNSEMemberID();
            txtBseMemberID.Text = registry.GetBseMemberID();
            txtMCXMemberID.Text = registry.GetMCXMemberID();
            txtMCXSXMemberID.Text = registry.GetMCXSXMemberID();
            txtNCDEXMemberID.Text = registry.GetNCDEXMemberID();
            txtSEBIRegNo.Text = registry.GetSebiRegNo();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // RegistryManager reads each value under the name its appSetting holds, so each
                // value is written under that name.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ConfigurationManager.AppSettings["EltaDorRegistry"]))
                {
                    // Trim drops leading and trailing spaces. An empty box stores an empty string
                    // rather than removing the value.
                    key.SetValue(ConfigurationManager.AppSettings["CashSegmentID"], txtCashSegmentID.Text.Trim());
                    key.SetValue(ConfigurationManager.AppSettings["DerivativeSegmentID"], txtDerivativeSegmentID.Text.Trim());
                    key.SetValue(ConfigurationManager.AppSettings["NSEMemberID"], txtNSEMemberID.Text.Trim());
                    key.SetValue(ConfigurationManager.AppSettings["BseMemberID"], txtBseMemberID.Text.Trim());
                    key.SetValue(ConfigurationManager.AppSettings["MCXMemberID"], txtMCXMemberID.Text.Trim());
                    key.SetValue(ConfigurationManager.AppSettings["MCXSXMemberID"], txtMCXSXMemberID.Text.Trim());
                    key.SetValue(ConfigurationManager.AppSettings["NCDEXMemberID"], txtNCDEXMemberID.Text.Trim());
                    key.SetValue(ConfigurationManager.AppSettings["SEBIRegNo"], txtSEBIRegNo.Text.Trim());
                }
                // This is reached only after the using block has disposed the key, so OK means
                // every value was written.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Values written before the failing call stay in the registry. DialogResult is not
                // set, so the form stays open.
                ErrorLogger.HandleError("ChangeLocalSettingForm.btnOK_Click()", ex, "1");
                CommonUtility.ShowMessage("Unable to save the local settings.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written, so the registry keeps whatever it held before the dialog opened.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
