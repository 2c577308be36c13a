using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.TradeAPI.Entity;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.File;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// The IMainController calls of the trading session: login and relogin, trade password,
    /// OTP, terms and password change prompts, connection errors, and the status, SIP, alert log
    /// and market picture calls that arrive from other threads.
    /// </summary>
    partial class MainFormController : IMainController
    {
        /// <summary>
        /// The menus and ribbon are rebuilt for the logged-in state once the reports are in; the
        /// status set here is what they read.
        /// </summary>
        public void OnLoginSuccess()
        {
            if (_mainForm.InvokeRequired)
            {
                _mainForm.BeginInvoke(new dreloadMenusAfterDownload(OnLoginSuccess));
                return;
            }
            PREFERED_LOGIN_STATUS = "login";
            Status("TS", true);
            if (rm != null && !rm.IsDisposed)
                rm.Close();
        }

        /// <summary>
        /// On a relogin the menus are built again here for the logged-in state, as the trade
        /// controller's call asks.
        /// </summary>
        public void OnTradePasswordSuccess()
        {
            if (_mainForm.InvokeRequired)
            {
                _mainForm.BeginInvoke(new dreloadMenusAfterDownload(OnTradePasswordSuccess));
                return;
            }
            PREFERED_LOGIN_STATUS = "login";
            Status("TS", true);
            if (rm != null && !rm.IsDisposed)
                rm.Close();
            if (EltaDorApplication.DealerInfo.IsRelogin)
                loadMenu();
        }

        /// <summary>
        /// The trading server is reachable again after a drop: the same dealer logs in again.
        /// DealerInfo.IsRelogin is already set, so no trade password is asked for.
        /// </summary>
        public void Exception()
        {
            try
            {
                ConfigurationService.isTradingAutoReconnectStarted = false;
                _mainForm.BeginInvoke(new MethodInvoker(delegate
                {
                    if (rm == null || rm.IsDisposed)
                        rm = new ReloginMessagePopper("Trading server reachable, logging in again...");
                    rm.Show();
                }));
                EltaDorApplication.DealerInfo.Action = "LOGIN";
                EltaDorApplication.DealerInfo.MessageType = TradingType.Login;
                SetBroadcastMessage("Trading server reachable, logging in again.");
                EltaDorApplication.TradeController.SendRequest(EltaDorApplication.DealerInfo);
            }
            catch (System.Exception ex)
            {
                ErrorLogger.HandleError("MainFormController.Exception()", ex, "");
            }
        }

        /// <summary>
        /// The connection to the trading server is lost and is not reconnected.
        /// </summary>
        public void OnException(Exception exception)
        {
            ErrorLogger.HandleError("MainFormController.OnException()", exception, "");
            if (_mainForm.InvokeRequired)
            {
                _mainForm.BeginInvoke(new Action<Exception>(OnException), exception);
                return;
            }
            Status("TS", false);
            SetBroadcastMessage("Trading disconnected: " + exception.Message);
        }

        /// <summary>
        /// The user logs in again by hand; the logon form is shown and, once it succeeds, the
        /// masters load as after the first login.
        /// </summary>
        public void OnExplicitReLogin()
        {
            if (_mainForm.InvokeRequired)
            {
                _mainForm.BeginInvoke(new dreloadMenusAfterDownload(OnExplicitReLogin));
                return;
            }
            EltaDorApplication.DealerInfo.IsExplicitReLogin = true;
            login = new LogOnForm();
            formInvoker = login;
            if (login.ShowDialog(_mainForm) == DialogResult.OK)
                LoadMastersLogon();
        }

        public bool TradePassword()
        {
            if (_mainForm.InvokeRequired)
                return (bool)_mainForm.Invoke(new Func<bool>(TradePassword));
            trade = new TradePasswordValidation();
            formInvoker = trade;
            return trade.ShowDialog(_mainForm) == DialogResult.OK;
        }

        public bool ChangePassword(string ClientCode)
        {
            if (_mainForm.InvokeRequired)
                return (bool)_mainForm.Invoke(new Func<string, bool>(ChangePassword), ClientCode);
            ChangePasswordForm changePassword = new ChangePasswordForm();
            formInvoker = changePassword;
            return changePassword.ShowDialog(_mainForm) == DialogResult.OK;
        }

        public bool ValidateOTP(string ClientCode)
        {
            if (_mainForm.InvokeRequired)
                return (bool)_mainForm.Invoke(new Func<string, bool>(ValidateOTP), ClientCode);
            validateOTP = new ValidateOTP(ClientCode);
            formInvoker = validateOTP;
            return validateOTP.ShowDialog(_mainForm) == DialogResult.OK;
        }

        /// <summary>
        /// Terms the client has not accepted yet are put to the user; an accepted answer is
        /// stored on the server for the account type the login reply named.
        /// </summary>
        public bool ValidateTermsAndCondition(string ClientCode, string SessionNo)
        {
            if (_mainForm.InvokeRequired)
                return (bool)_mainForm.Invoke(new Func<string, string, bool>(ValidateTermsAndCondition), ClientCode, SessionNo);
            LoginValidationUtility validation = new LoginValidationUtility();
            if (validation.ValidateClientAcceptedTerms(EltaDorApplication.DealerInfo.UserID).Trim().Equals("0"))
                return true;
            if (CommonUtility.ShowMessage("Do you accept the Terms and Conditions (" + ClientCode + ")?", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            return validation.UpdateTermsAndCondition(EltaDorApplication.DealerInfo.UserID, SessionNo);
        }

        /// <summary>
        /// The password boxes of the form that sent the request are emptied when the server's
        /// reply arrives.
        /// </summary>
        private void ClearFormFields(string message)
        {
            Form form = formInvoker;
            if (form == null || form.IsDisposed)
                return;
            form.BeginInvoke(new MethodInvoker(delegate { ClearPasswordBoxes(form.Controls); }));
        }

        private static void ClearPasswordBoxes(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                TextBox box = control as TextBox;
                if (box != null && (box.UseSystemPasswordChar || box.PasswordChar != '\0'))
                    box.Clear();
                ClearPasswordBoxes(control.Controls);
            }
        }

        /// <summary>
        /// With server time sync on, the local clock is set to the login time the server sent.
        /// </summary>
        public void SetLoginTime()
        {
            DateTime time = EltaDorApplication.DealerInfo.LoggedInTime;
            SYSTEMTIME systemTime = new SYSTEMTIME();
            systemTime.wYear = (ushort)time.Year;
            systemTime.wMonth = (ushort)time.Month;
            systemTime.wDayOfWeek = (ushort)time.DayOfWeek;
            systemTime.wDay = (ushort)time.Day;
            systemTime.wHour = (ushort)time.Hour;
            systemTime.wMinute = (ushort)time.Minute;
            systemTime.wSecond = (ushort)time.Second;
            systemTime.wMilliseconds = (ushort)time.Millisecond;
            try
            {
                if (!Forms.Base.MainForm.SetLocalTime(ref systemTime))
                    ErrorLogger.Errorlog("SetLoginTime: the local time could not be set to " + time);
            }
            catch (System.Exception ex)
            {
                ErrorLogger.HandleError("MainFormController.SetLoginTime()", ex, "");
            }
        }

        /// <summary>
        /// The box is shown on a pool thread, so the caller does not wait for it.
        /// </summary>
        public void ShowPopupMessage(string text, string caption, MessageBoxButtons buttons, uint uTimeout)
        {
            ThreadPool.QueueUserWorkItem(delegate { MessageBoxEx.Show(text, caption, buttons, uTimeout); });
        }

        public void ShowStatusbarMessages(string message)
        {
            if (_mainForm.sbAdvPnlMessage.InvokeRequired)
            {
                _mainForm.sbAdvPnlMessage.BeginInvoke(new ClearFormData(ShowStatusbarMessages), message);
                return;
            }
            _mainForm.sbAdvPnlMessage.Text = message;
        }

        /// <summary>
        /// The SIP frequencies (SIPFrequencyMaster: FrequencyID, Name) become the FREQUENCYLIST
        /// the SIP order form offers.
        /// </summary>
        public void SIPDetailsTable(DataSet ds)
        {
            _sipReportData = ds;
            List<object> frequencies = new List<object>();
            foreach (DataRow row in ds.Tables[0].Rows)
                frequencies.Add(new ListItem(row["Name"].ToString(), row["FrequencyID"].ToString()));
            _frequencyList = frequencies;
        }

        public void OpenAlertLogReport(string exchange, string scrip, string instrumentname, string expirydate, string strikeprice, string optiontype, string alertname, string AlertType)
        {
            if (_mainForm.InvokeRequired)
            {
                _mainForm.BeginInvoke(new MethodInvoker(delegate { OpenAlertLogReport(exchange, scrip, instrumentname, expirydate, strikeprice, optiontype, alertname, AlertType); }));
                return;
            }
            try
            {
                // Each call replaces the open alert log, so the filter is always the latest one.
                if (objalertlog != null && !objalertlog.IsDisposed)
                    objalertlog.Close();
                objalertlog = new AlertLog(exchange, scrip, instrumentname, expirydate, strikeprice, optiontype, alertname, AlertType);
                objalertlog.MdiParent = _mainForm;
                objalertlog.Show();
                objalertlog.BringToFront();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.HandleError("MainFormController.OpenAlertLogReport()", ex, "");
            }
        }

        /// <summary>
        /// Excel asks from its own thread; the market picture opens on the main form's thread.
        /// </summary>
        public void OpenMarketPictureFromExcel()
        {
            if (_mainForm.InvokeRequired)
                _mainForm.BeginInvoke(new OpenMarketPictureFrmExcel(OpenMarketPicture));
            else
                OpenMarketPicture();
        }
    

        /// <summary>
        /// The quick access buttons open windows that need a session, so they work only while
        /// logged in.
        /// </summary>
        private void AddQuickAccessMenu(string loginStatus)
        {
            bool loggedIn = !loginStatus.Equals("LOGOUT");
            foreach (ToolStripItem item in _mainForm.ribbonControlAdv1.Header.QuickItems)
                item.Enabled = loggedIn;
        }

        /// <summary>
        /// Nodes of the server's copy that the local document lacks are copied in; at every level
        /// a node is matched by element name and name attribute, and a node both have keeps the
        /// local content.
        /// </summary>
        private XmlDocument LoopThroughAndCreateMissingNodes(XmlDocument localDoc, XmlNode serverNode, string rootName)
        {
            XmlNode localRoot = localDoc.SelectSingleNode(rootName);
            if (localRoot == null)
            {
                if (localDoc.DocumentElement != null)
                    localDoc.RemoveChild(localDoc.DocumentElement);
                localDoc.AppendChild(localDoc.ImportNode(serverNode, true));
                return localDoc;
            }
            CreateMissingNodes(localDoc, localRoot, serverNode);
            return localDoc;
        }

        private static void CreateMissingNodes(XmlDocument localDoc, XmlNode localNode, XmlNode serverNode)
        {
            foreach (XmlNode serverChild in serverNode.ChildNodes)
            {
                if (serverChild.NodeType != XmlNodeType.Element)
                    continue;
                XmlNode localChild = null;
                foreach (XmlNode candidate in localNode.ChildNodes)
                {
                    if (candidate.Name == serverChild.Name && NodeName(candidate) == NodeName(serverChild))
                    {
                        localChild = candidate;
                        break;
                    }
                }
                if (localChild == null)
                    localNode.AppendChild(localDoc.ImportNode(serverChild, true));
                else
                    CreateMissingNodes(localDoc, localChild, serverChild);
            }
        }

        private static string NodeName(XmlNode node)
        {
            return node.Attributes != null && node.Attributes["name"] != null ? node.Attributes["name"].Value : string.Empty;
        }
    }
}
