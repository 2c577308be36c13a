using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Stubs.TradingServer;
using EltaDor.TradeAPI.Manager;
using EltaDor.UI.Forms.File;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// Log in, log off and change of password as the user does them: LogOnForm and ChangePasswordForm
    /// filled in and clicked (shown, not as dialogs), their requests going through TradeController,
    /// ApplicationController and TradeManager to the trading server stand-in on a free 127.0.0.1 port,
    /// the replies coming back through ApplicationController. The main window is the recording
    /// stand-in of FeedServerTests.
    /// </summary>
    public class LoginTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        readonly FeedServerTests.MainFormRecorder MainForm = new FeedServerTests.MainFormRecorder();
        readonly Server _server = new Server(0, new[] { "DEALER1:secret" });

        public LoginTests()
        {
            _server.Start();
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            ConfigurationService.SetServerSettings();
            // The trading server's port as the config gives it; the stand-in listens on a free one.
            typeof(ConfigurationService).GetField("_tradingServerPortNumber", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, _server.Port.ToString());
            EltaDorApplication.ProxyCredientials = new ProxyCredentials();
            EltaDorApplication.DealerInfo = new DealerClass();
            EltaDorApplication.ApplicationController = new ApplicationController();
            EltaDorApplication.TradeController = new TradeController();
            EltaDorApplication.TradeManager = new TradeManager(EltaDorApplication.ProxyCredientials, EltaDorApplication.DealerInfo.ExecutionClass);
            EltaDorApplication.TradeManager.TradeResponse = EltaDorApplication.ApplicationController;
            EltaDorApplication.MainFormController = (IMainController)MainForm.GetTransparentProxy();
        }

        public void Dispose()
        {
            // Not logged in, the dropped connection counts as an explicit logout: no reconnect, no message box.
            EltaDorApplication.DealerInfo.Reset();
            _server.Dispose();
        }

        [Fact]
        public void LogOn_WrongPasswordIsShownAndRefused_GoodPasswordLogsIn()
        {
            LogOnForm wrong = LogOn("DEALER1", "wrong");
            Assert.True(MainForm.Called("DisplayMessage(Invalid User ID or Password,True,False)"), "refusal shown");
            Assert.False(EltaDorApplication.DealerInfo.IsLoginSuccess);
            wrong.Close();

            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "secret")));
            Assert.Equal("DEALER1", EltaDorApplication.DealerInfo.ClientCode);
            Assert.NotEqual("", EltaDorApplication.DealerInfo.SessionNo);
        }

        [Fact]
        public void LogOff_ReachesTheServer()
        {
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "secret")));
            EltaDorApplication.LogoutFromTradingServer();
            Assert.True(SpinWait.SpinUntil(() => _server.Logouts == 1, Timeout), "logout served");
        }

        [Fact]
        public void ChangePassword_TheNewPasswordLogsIn()
        {
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "secret")));
            ChangePasswordForm form = new ChangePasswordForm();
            form.Show();
            Fill(form, "txtOldPassword", "secret");
            Fill(form, "txtNewPassword", "fresh");
            Fill(form, "txtConfirmPassword", "fresh");
            Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, Wait(form));
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "fresh")));
        }

        [Fact]
        public void TradePassword_IsSentAfterTheLoginAndAccepted()
        {
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "secret")));
            TradePasswordValidation form = new TradePasswordValidation();
            form.Show();
            Fill(form, "txtTradePassword", "secret");
            Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, Wait(form));
        }

        static LogOnForm LogOn(string user, string password)
        {
            LogOnForm form = new LogOnForm();
            form.Show();
            Fill(form, "txtUserId", user);
            Fill(form, "txtPassword", password);
            Click(form, "btnLogin");
            return form;
        }

        static void Fill(Form form, string textBox, string text)
        {
            form.Controls.Find(textBox, true)[0].Text = text;
        }

        static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>Runs the form's timer until it closes with OK, or the time is up</summary>
        static DialogResult Wait(Form form)
        {
            SpinWait.SpinUntil(() => { Application.DoEvents(); return form.DialogResult == DialogResult.OK; }, Timeout);
            return form.DialogResult;
        }
    }
}
