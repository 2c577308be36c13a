using System;
using System.Windows.Forms;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Online backup: writes the day's trades, orders and spread orders of the chosen market
    /// segment to the backup files. The controls are read and driven by OnlineBackupView.
    /// </summary>
    public partial class OnlineBackupForm : BaseForm
    {
        private OnlineBackupView _onlineBackupView;

        public OnlineBackupForm()
        {
            InitializeComponent();
            // The view attaches its handlers and fills the segment list, which sets the file names.
            _onlineBackupView = new OnlineBackupView(this);
        }
    }
}
