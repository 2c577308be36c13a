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
    /// Log in, log off, trade password, one-time password and change of passwords as the user does them:
    /// LogOnForm, TradePasswordValidation, ValidateOTP and ChangePasswordForm filled in and clicked (shown,
    /// not as dialogs), their requests going through TradeController, ApplicationController and TradeManager
    /// to the trading server stand-in on a free 127.0.0.1 port (the OTP through WebRequestProcessor to the
    /// API server stand-in), the replies coming back through ApplicationController. The main window is the
    /// recording stand-in of FeedServerTests.
    /// </summary>
    public class LoginTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        readonly FeedServerTests.MainFormRecorder MainForm = new FeedServerTests.MainFormRecorder();
        readonly Server _server = new Server(0, new[] { "DEALER1:secret TradePassword=tsecret" });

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

        /// <summary>
        /// Job 3: a wrong old login password is refused (the trading connection shows the server's message) and the
        /// session stays, so the right one then changes it on that session, and the new one logs in; the trading
        /// password is changed in the trade password window and the new one is then accepted
        /// </summary>
        [Fact]
        public void ChangePasswords_AWrongOldOneIsRefusedWithTheSessionKept_TheNewOnesAreTaken()
        {
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "secret")));
            ChangePasswordForm form = new ChangePasswordForm();
            form.Show();
            Fill(form, "txtOldPassword", "wrong");
            Fill(form, "txtNewPassword", "fresh");
            Fill(form, "txtConfirmPassword", "fresh");
            string refusal = ToolJobTests.AnswerModal(() =>
            {
                Click(form, "btnOK");
                ToolJobTests.Pump(() => Text(form, "lblStatus") == "Password not changed.");
            });
            Assert.Contains("Invalid old password", refusal);
            Assert.Equal("Password not changed.", Text(form, "lblStatus"));
            Assert.Equal("secret", EltaDorApplication.DealerInfo.Password);
            Fill(form, "txtOldPassword", "secret");
            Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, Wait(form));
            Assert.Equal(0, _server.Logouts);
            Assert.Equal("fresh", EltaDorApplication.DealerInfo.Password);

            TradePasswordValidation trade = new TradePasswordValidation();
            trade.Show();
            Fill(trade, "txtTradePassword", "tsecret");
            Fill(trade, "txtNewTradePassword", "tfresh");
            Fill(trade, "txtConfirmTradePassword", "tfresh");
            Click(trade, "btnOK");
            Assert.Equal(DialogResult.OK, Wait(trade));
            Assert.Equal(DialogResult.OK, Wait(TradePassword("tfresh")));
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "fresh")));
        }

        /// <summary>Job 1: after the login a wrong trade password is refused in the trade password window, the right one accepted</summary>
        [Fact]
        public void TradePassword_AWrongOneIsRefused_TheRightOneAccepted()
        {
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "secret")));
            TradePasswordValidation form = TradePassword("secret");
            Assert.True(ToolJobTests.Pump(() => Text(form, "lblStatus") == "Trade password not accepted."), Text(form, "lblStatus"));
            Assert.False(EltaDorApplication.DealerInfo.IsTradeLoginSuccess);
            Fill(form, "txtTradePassword", "tsecret");
            Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, Wait(form));
        }

        /// <summary>Job 1: the one-time password Resend OTP has generated (as the user's text message brings it) is accepted, another refused</summary>
        [Fact]
        public void Otp_TheOneGeneratedIsAccepted_AnotherRefused()
        {
            using (ApiServerFixture api = new ApiServerFixture())
            {
                ValidateOTP form = new ValidateOTP("DEALER1");
                form.Show();
                Click(form, "btnRegenerate");
                string otp = api.Server.Otps["DEALER1"];
                Fill(form, "txtOTP", "WRONG");
                Assert.Contains("Invalid OTP", ToolJobTests.AnswerModal(() => Click(form, "btnOK")));
                Assert.Equal(DialogResult.None, form.DialogResult);
                Fill(form, "txtOTP", otp);
                Click(form, "btnOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        /// <summary>The trade password window with the trade password sent</summary>
        static TradePasswordValidation TradePassword(string tradePassword)
        {
            TradePasswordValidation form = new TradePasswordValidation();
            form.Show();
            Fill(form, "txtTradePassword", tradePassword);
            Click(form, "btnOK");
            return form;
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

        static string Text(Form form, string control)
        {
            return form.Controls.Find(control, true)[0].Text;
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
