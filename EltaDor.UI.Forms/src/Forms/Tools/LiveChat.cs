using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Live chat with other users through the trading server. Messages arrive as '^'-separated
    /// Key=Value fields whose third field names the sender; Action=AddUser and Action=DeleteUser
    /// keep the list of users on line.
    /// </summary>
    public partial class LiveChat : BaseForm
    {
        public LiveChat() : this(false)
        {
        }

        /// <summary>
        /// Opened by an incoming message (true) the window only shows it; opened by the trader it
        /// also switches chat on at the server, which answers with the users on line.
        /// </summary>
        public LiveChat(bool isOpenedByMessage)
        {
            InitializeComponent();
            if (!isOpenedByMessage)
                EltaDorApplication.ApplicationController.GetTradeReport("LiveChat", EltaDorApplication.DealerInfo.UserID, "");
        }

        /// <summary>
        /// Key=Value fields of a chat message, and its sender (the value of the third field).
        /// </summary>
        public static Dictionary<string, string> ParseMessage(string message, out string sender)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string[] parts = message.Split('^');
            sender = string.Empty;
            for (int i = 0; i < parts.Length; i++)
            {
                int equals = parts[i].IndexOf('=');
                string key = equals < 0 ? parts[i] : parts[i].Substring(0, equals), value = equals < 0 ? string.Empty : parts[i].Substring(equals + 1);
                fields[key] = value;
                if (i == 2)
                    sender = value;
            }
            return fields;
        }

        public void DisplayLiveChatMessage(string message)
        {
            string sender, action;
            Dictionary<string, string> fields = ParseMessage(message, out sender);
            fields.TryGetValue("Action", out action);
            if ("AddUser".Equals(action, StringComparison.OrdinalIgnoreCase))
            {
                if (sender.Length > 0 && !lstUsers.Items.Contains(sender))
                    lstUsers.Items.Add(sender);
                return;
            }
            if ("DeleteUser".Equals(action, StringComparison.OrdinalIgnoreCase))
            {
                lstUsers.Items.Remove(sender);
                return;
            }
            string text;
            if (!fields.TryGetValue("Message", out text))
                text = message;
            AppendLine(sender, text);
            if (this.WindowState == FormWindowState.Minimized)
                this.Text = "Live Chat - new message from " + sender;
        }

        private void AppendLine(string from, string text)
        {
            txtConversation.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + from + ": " + text + Environment.NewLine);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string text = txtMessage.Text.Trim();
            if (text.Length == 0)
                return;
            if (lstUsers.SelectedItem == null)
            {
                CommonUtility.ShowMessage("Select the user to send the message to.", "Live Chat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            EltaDorApplication.ApplicationController.GetTradeReport("LiveChat", lstUsers.SelectedItem.ToString(), text);
            AppendLine(EltaDorApplication.DealerInfo.UserID + " to " + lstUsers.SelectedItem, text);
            txtMessage.Clear();
        }

        private void LiveChat_Activated(object sender, EventArgs e)
        {
            this.Text = "Live Chat";
        }
    }
}
