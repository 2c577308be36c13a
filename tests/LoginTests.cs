using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Stubs.TradingServer;
using EltaDor.TradeAPI.Entity;
using EltaDor.UI.Forms.File;
using EltaDor.UI.Forms.Market;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;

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
        static readonly string[] Users = { "DEALER1:pw ClientType=D TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR ExchangeTermsList=BSE^DAY~IOC TradePassword=tsecret" };
        readonly FeedServerTests.MainFormRecorder MainForm = new ReloginWindow();
        Server _server = new Server(0, Users);

        static LoginTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            FrameworkTests.DefineOrderColumns();
        }

        /// <summary>The recording main window, logging in again once the trading server is reachable, as MainFormController.Exception does</summary>
        class ReloginWindow : FeedServerTests.MainFormRecorder
        {
            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                if (((System.Runtime.Remoting.Messaging.IMethodCallMessage)msg).MethodName == "Exception")
                {
                    ConfigurationService.isTradingAutoReconnectStarted = false;
                    EltaDorApplication.DealerInfo.Action = "LOGIN";
                    EltaDorApplication.DealerInfo.MessageType = TradingType.Login;
                    EltaDorApplication.TradeController.SendRequest(EltaDorApplication.DealerInfo);
                }
                return base.Invoke(msg);
            }
        }

        public LoginTests()
        {
            ReportJobTests.Db("DELETE FROM OrdersBook WHERE ClientCode LIKE 'J22%'");
            OrderBookTests.Start(_server, (IMainController)MainForm.GetTransparentProxy(), FeedServerTests.NewController(), new ReportDataCache());
        }

        public void Dispose()
        {
            OrderBookTests.LogOff(_server);
            ReportJobTests.Db("DELETE FROM OrdersBook WHERE ClientCode LIKE 'J22%'");
        }

        /// <summary>
        /// A wrong password is refused at once, the right one logs in and the login downloads the day's reports
        /// by itself; then a market watch opens within the limits the login set and an order reaches the order book.
        /// </summary>
        [Fact]
        public void LogOn_RefusesAWrongPassword_TheRightOneLogsInAndDownloadsTheReports()
        {
            // as the program starts: no market watch until the login has set the limits
            ConfigurationService.MarketWatchLimit = 0;
            LogOnForm form = LogOn("DEALER1", "wrong");
            Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return form.Controls.Find("btnLogin", true)[0].Enabled; }, Timeout), "refusal ends the wait");
            Assert.Equal("Invalid User ID or Password", form.Controls.Find("lblStatus", true)[0].Text);
            Assert.True(MainForm.Called("DisplayMessage(Invalid User ID or Password,True,False)"), "refusal shown");

            Fill(form, "txtPassword", "pw");
            Click(form, "btnLogin");
            Assert.Equal(DialogResult.OK, Wait(form));
            Assert.True(MainForm.Called("SetBroadcastMessage(Report DownLoad Completed ...)"), "report download");

            // still 0, every watch would be refused (with a message box)
            Assert.NotEqual(0, ConfigurationService.MarketWatchLimit);
            // the watch's menu, with the keys the main window files from the menu XML
            MarketTests.MapContextMenus();
            MarketWatchForm watch = new MarketWatchForm();
            try
            {
                watch.ShowMe(null);
                Assert.True(watch.Visible);
            }
            finally
            {
                watch.Tag = "FORCECLOSE";
                watch.Close();
            }
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "J22C1", "10", "101.5"));
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'J22C1' AND Status = 'ACCEPTED'");
        }

        /// <summary>With today's login log there but empty, the login still downloads the day's reports</summary>
        [Fact]
        public void LogOn_TodaysLoginLogEmpty_TheReportsStillDownload()
        {
            string log = System.IO.Path.Combine(Environment.CurrentDirectory, "Log", "LoggedIn_" + DateTime.Now.ToString("ddMMyyyy") + ".Log");
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(log));
            System.IO.File.WriteAllText(log, "");
            try
            {
                Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "pw")));
                Assert.True(SpinWait.SpinUntil(() => MainForm.Called("SetBroadcastMessage(Report DownLoad Completed ...)"), Timeout), "report download");
            }
            finally
            {
                System.IO.File.Delete(log);
            }
        }

        /// <summary>The login log is written under the working folder, where the next login reads it, though the program lies elsewhere</summary>
        [Fact]
        public void LoginLog_WrittenUnderTheWorkingFolder()
        {
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "pw")));
            string home = Environment.CurrentDirectory;
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j1log" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try
            {
                new EventLogger().CreateLoggedInLog();
                Assert.Equal("DEALER1", System.IO.File.ReadAllLines(System.IO.Path.Combine(dir, "Log", "LoggedIn_" + DateTime.Now.ToString("ddMMyyyy") + ".Log"))[0]);
            }
            finally
            {
                Environment.CurrentDirectory = home;
                System.IO.Directory.Delete(dir, true);
            }
        }

        /// <summary>The trading server drops and comes back: the terminal logs in again by itself and its orders go through again</summary>
        [Fact]
        public void TradingServerBack_TheTerminalLogsInAgain()
        {
            // no reconnect under way, as when the program starts (a dropped connection of another test's stand-in may have left one marked)
            ConfigurationService.isTradingAutoReconnectStarted = false;
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "pw")));
            int port = _server.Port;
            _server.Dispose();
            _server = new Server(port, Users);
            _server.Start();
            // the terminal looks for the server every 10 s, then logs in again (a relogin until the reply)
            Assert.True(SpinWait.SpinUntil(() => MainForm.Calls.Contains("Exception()"), TimeSpan.FromSeconds(30)), "server found again");
            Assert.True(SpinWait.SpinUntil(() => !EltaDorApplication.DealerInfo.IsRelogin, Timeout), "logged in again");
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "J22C2", "5", "99"));
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'J22C2' AND Status = 'ACCEPTED'");
        }

        [Fact]
        public void LogOff_ReachesTheServer()
        {
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "pw")));
            EltaDorApplication.LogoutFromTradingServer();
            Assert.True(SpinWait.SpinUntil(() => _server.Logouts == 1, Timeout), "logout served");
        }

        /// <summary>
        /// A wrong old login password is refused (the trading connection shows the server's message) and the
        /// session stays, so the right one then changes it on that session, and the new one logs in; the trading
        /// password is changed in the trade password window and the new one is then accepted
        /// </summary>
        [Fact]
        public void ChangePasswords_AWrongOldOneIsRefusedWithTheSessionKept_TheNewOnesAreTaken()
        {
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "pw")));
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
            // the message box's caption, then its text as the server's reply has it
            Assert.StartsWith("EltaDor|Invalid old password|", refusal);
            Assert.Equal("Password not changed.", Text(form, "lblStatus"));
            Assert.Equal("pw", EltaDorApplication.DealerInfo.Password);
            Fill(form, "txtOldPassword", "pw");
            Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, Wait(form));
            Assert.True(MainForm.Called("DisplayMessage(Password changed successfully,True,False)"), "the server's message");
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

        /// <summary>After the login a wrong trade password is refused in the trade password window, the right one accepted</summary>
        [Fact]
        public void TradePassword_AWrongOneIsRefused_TheRightOneAccepted()
        {
            Assert.Equal(DialogResult.OK, Wait(LogOn("DEALER1", "pw")));
            TradePasswordValidation form = TradePassword("pw");
            Assert.True(ToolJobTests.Pump(() => Text(form, "lblStatus") == "Trade password not accepted."), Text(form, "lblStatus"));
            Assert.False(EltaDorApplication.DealerInfo.IsTradeLoginSuccess);
            Fill(form, "txtTradePassword", "tsecret");
            Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, Wait(form));
        }

        /// <summary>The one-time password Resend OTP has generated (as the user's text message brings it) is accepted, another refused</summary>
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

        internal static LogOnForm LogOn(string user, string password)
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
        internal static DialogResult Wait(Form form)
        {
            SpinWait.SpinUntil(() => { Application.DoEvents(); return form.DialogResult == DialogResult.OK; }, Timeout);
            return form.DialogResult;
        }
    }
}
