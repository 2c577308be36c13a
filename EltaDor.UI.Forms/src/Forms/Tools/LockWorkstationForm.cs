/*
 * Blocks the terminal behind a fixed dialog until the logged-in user's password is typed again.
 * Load fills the read-only user ID and logs the lock. The unlock click checks the password,
 * restarts the auto-lock window and closes the form. The closing handler cancels every close
 * before that, except application exit, Windows shutdown or Task Manager.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Locks the terminal until the logged-in user enters the login password again. The form
    /// cannot be closed otherwise, except when the application itself ends.
    /// </summary>
    public partial class LockWorkstationForm : BaseForm
    {
        private bool _unlocked;

        public LockWorkstationForm()
        {
            InitializeComponent();
        }

        private void LockWorkstationForm_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            txtUserId.Text = EltaDorApplication.DealerInfo.UserID;
            FileLogger.logMessage("Workstation locked");
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            // Ordinal, case-sensitive match against the stored login password; on a miss the text
            // is selected so the retry overwrites it.
            if (!txtPassword.Text.Equals(EltaDorApplication.DealerInfo.Password))
            {
                CommonUtility.ShowMessage("Invalid Password", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.SelectAll();
                txtPassword.Select();
                return;
            }
            // Must be set before Close, or the closing handler would cancel the close.
            _unlocked = true;
            // The auto-lock starts counting again from the unlock.
            PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);
            // The countdown only resumes if the auto-lock preference is on.
            PreferencesController.IsAutoLockStart = PreferencesController.IsAutoLockWorkstation;
            FileLogger.logMessage("Workstation unlocked");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void LockWorkstationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_unlocked && e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown
                && e.CloseReason != CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
            }
        }
    }
}
