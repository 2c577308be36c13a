/*
 * A fixed dialog for connecting or disconnecting the feed by hand. On load it fills two read-only
 * fields with the server IP and port from ConfigurationService.GetServerDetails. It then enables
 * only one of Connect or Disconnect, chosen from ConfigurationService.IsFeedConnected. Connect
 * checks that both fields are non-empty, writes them to the executable's config file through
 * AppConfig.SetValue, and calls EltaDorApplication.ConnectToDFC with the dealer's credentials.
 * Disconnect stops EltaDorApplication.DataFeed and clears the "FS" status on the main form. On
 * closing, the button state is copied into a static field, and Escape closes the dialog.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;
namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// This Form Is For Broadcast Service Tool.
    /// Manual Connect And Disconnect To Broadcast Server.
    /// </summary>
    public class BroadcastServerReconnect : BaseForm
    {
        /// <summary>
        /// Survives closing the dialog because it is static. True means Connect was left enabled,
        /// which is the disconnected state. The next opening sets the buttons from the feed state.
        /// </summary>
        private static bool _lastStateConnection = false;

        /// <summary>
        /// Holds the message string used in the catch block.
        /// </summary>
        string strMessageString = "";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTCPPort;
        private System.Windows.Forms.TextBox txtTCPPort;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDisconnect;

        private string serverIpAddress = string.Empty;
        private string portNumber = string.Empty;
        /// <summary>
        /// Holds the Feed IP from the configuration file.
        /// </summary>
        private string feedIpAddress = string.Empty;
        private System.Windows.Forms.TextBox txtFeedServerIpAddress;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds the Feed port number from the configuration file.
        /// </summary>
        private string portNumberTCP = string.Empty;

        public BroadcastServerReconnect()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // These handlers are attached after InitializeComponent because that call creates
            // txtTCPPort; attaching them earlier would hit a null field.
            this.txtTCPPort.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            txtTCPPort.MouseDown += new MouseEventHandler(EltaDor.UI.Utility.CommonUtility.NumericPasteValidation_MouseDown);
        }

        private void BroadcastServerReconnect_Load(object sender, EventArgs e)
        {
            // Both fields are read-only, so the user cannot edit them and Connect sends the values
            // loaded from configuration.
            txtFeedServerIpAddress.ReadOnly = true;
            txtTCPPort.ReadOnly = true;

            Hashtable serverDetailsTable = ConfigurationService.GetServerDetails();
            // With a null or empty table the fields keep their empty designer text, so a later
            // Connect click stops at the empty-field check in validateFields.
            if (serverDetailsTable != null && serverDetailsTable.Count > 0)
            {
                txtFeedServerIpAddress.Text = serverDetailsTable["ServerIPAddress"].ToString();
                txtTCPPort.Text = serverDetailsTable["ServerPortNumber"].ToString();
            }

            // When the feed is connected, only Disconnect is enabled. This comes from
            // ConfigurationService.IsFeedConnected, not from the remembered state.
            if (ConfigurationService.IsFeedConnected)
            {
                btnConnect.Enabled = false;
                btnDisconnect.Enabled = true;
                _lastStateConnection = false;
            }
            else
            {
                btnDisconnect.Enabled = false;
                btnConnect.Enabled = true;
                _lastStateConnection = true;
            }
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
        }
        

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Nothing is logged, saved or connected unless both fields hold non-blank text.
            bool checkConnect = validateFields();
            if (checkConnect)
            {
                    //write into config
                    FileLogger.logMessage("Manual Feed Connect From BroadCast Reconnect Form");
                    // This must run before ConnectToDFC because it is what fills feedIpAddress and
                    // portNumberTCP; without it the connect call would get empty strings.
                    ChangeIPconfig();
                    EltaDorApplication.ConnectToDFC(EltaDorApplication.DealerInfo.UserID, EltaDorApplication.DealerInfo.Password, feedIpAddress, portNumberTCP);
                    // The buttons are swapped right after the call returns, without checking
                    // IsFeedConnected.
                    btnDisconnect.Enabled = true;
                    btnConnect.Enabled = false;
            }
        }       
        /// <summary>
        ///change the ip address and port in config file.
        /// </summary>
        private void ChangeIPconfig()
        {
            feedIpAddress = txtFeedServerIpAddress.Text.Trim();
            portNumberTCP = txtTCPPort.Text.Trim();
            // Each SetValue call reloads and rewrites the config file, so this saves the file
            // twice, once per key.
            AppConfig.SetValue("ServerIPAddress", feedIpAddress);
            AppConfig.SetValue("ServerPortNumber", portNumberTCP);
        }

        /// <summary>
        /// Blank means empty after Trim, so a field of only spaces fails too; the IP is checked
        /// first, so only one message shows at a time.
        /// </summary>
        private bool validateFields()
        {
            if (txtFeedServerIpAddress.Text.Trim().Equals(""))
            {
                CommonUtility.ShowMessage("Feed Server IP should not be empty", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            if (txtTCPPort.Text.Trim().Equals(""))
            {
                CommonUtility.ShowMessage("Feed TCP Port number should not be empty", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Before doing anything, the handler compares the live feed state with the buttons, since
        /// the feed may have dropped while the dialog was open.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            //This Is For Feed or Broadcast Disconnect. 
            if (ConfigurationService.IsFeedConnected == false)
            {
                // When the feed is already down, the buttons are reset to match, and the handler
                // returns before logging, disconnecting or changing the status.
                FileLogger.ShowInfomartion("Feed Already disconnected, Manual Feed Disconnection is not allowed at the moment.");
                btnConnect.Enabled = true;
                btnDisconnect.Enabled = false;
                return;
            }
            FileLogger.logMessage("Manual Feed Disconnect From BroadCast Reconnect UI");
            // Even when DataFeed is null, the buttons and status below are still updated, so the
            // dialog shows the disconnected state either way.
            if (EltaDorApplication.DataFeed != null)
            {
                EltaDorApplication.DataFeed.disconnect();
            }
            btnConnect.Enabled = true;
            btnDisconnect.Enabled = false;
            // The status key "FS" is set to false only on the path where the feed was reported
            // connected.
            EltaDorApplication.MainFormController.Status("FS", false);
        }

        private void BroadcastServerReconnect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Connect being enabled means the last action was a disconnect.
            if (btnConnect.Enabled == true)
            {
                _lastStateConnection = true;
            }
            else
            {
                _lastStateConnection = false;
            }
        }

        /// <summary>
        /// The form's KeyPreview is set to true, so this handler sees Escape even while a text box
        /// or button has focus.
        /// </summary>
        private void BroadcastServerReconnect_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                // strMessageString is only ever set to "", so the message passed here is "2".
                ErrorLogger.HandleError("BroadcastServerReconnect_KeyDown", ex, strMessageString + "2");
            }
        }

        private void OnLoadValues(string ipAddress)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTCPPort = new System.Windows.Forms.Label();
            this.txtTCPPort = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.txtFeedServerIpAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTCPPort
            // 
            this.lblTCPPort.AutoSize = true;
            this.lblTCPPort.Location = new System.Drawing.Point(21, 48);
            this.lblTCPPort.Name = "lblTCPPort";
            this.lblTCPPort.Size = new System.Drawing.Size(77, 13);
            this.lblTCPPort.TabIndex = 8;
            this.lblTCPPort.Text = "Feed TCP Port";
            // 
            // txtTCPPort
            // 
            this.txtTCPPort.Location = new System.Drawing.Point(108, 44);
            this.txtTCPPort.MaxLength = 8;
            this.txtTCPPort.Name = "txtTCPPort";
            this.txtTCPPort.Size = new System.Drawing.Size(57, 20);
            this.txtTCPPort.TabIndex = 1;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(108, 75);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 5;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Location = new System.Drawing.Point(193, 75);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(75, 23);
            this.btnDisconnect.TabIndex = 6;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // txtFeedServerIpAddress
            // 
            this.txtFeedServerIpAddress.Location = new System.Drawing.Point(108, 17);
            this.txtFeedServerIpAddress.Name = "txtFeedServerIpAddress";
            this.txtFeedServerIpAddress.Size = new System.Drawing.Size(160, 20);
            this.txtFeedServerIpAddress.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Feed Server IP";
            // 
            // BroadcastServerReconnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 106);
            this.Controls.Add(this.txtFeedServerIpAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDisconnect);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.txtTCPPort);
            this.Controls.Add(this.lblTCPPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BroadcastServerReconnect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Broadcast Server Reconnect";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BroadcastServerReconnect_FormClosing);
            this.Load += new System.EventHandler(this.BroadcastServerReconnect_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BroadcastServerReconnect_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
       
    }
}
