using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Stubs.TradingServer;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;

namespace EltaDor.Tests
{
    /// <summary>
    /// The dealer's client list downloaded from the trading server stand-in into the client map, shown in
    /// Map Client View, a client activated for a dealer of client type A, and a client group made of those clients.
    /// </summary>
    public class ClientMapJobTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, new[] { "J26DEALER:pw ClientType=A Clients=J26C1~ALPHA,J26C2~BETA", "J26OTHER:pw Clients=J26C9~GAMMA" });
        readonly FeedServerTests.MainFormRecorder MainForm = new FeedServerTests.MainFormRecorder();
        readonly DealerClass _dealer = EltaDorApplication.DealerInfo;

        static ClientMapJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            MarketTests.MapContextMenus();
            Controller = FeedServerTests.NewController();
        }

        public ClientMapJobTests()
        {
            DeleteOwnRows();
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "J26DEALER");
        }

        public void Dispose()
        {
            OrderBookTests.LogOff(_server);
            EltaDorApplication.DealerInfo = _dealer;
            DeleteOwnRows();
        }

        static void DeleteOwnRows()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID LIKE 'J26%'");
                db.ExecuteNonQuery("DELETE FROM ClientGroupMap WHERE GroupName = 'J26GROUP'");
            }
        }

        [Fact]
        public void DownloadedClientList_IsShownInMapClientView_AndAClientOfTheDealerIsActivated()
        {
            DownloadClientList();
            DealerClientMapViewForm view = new DealerClientMapViewForm();
            view.Show();
            string[] clients = ReportJobTests.Column(view, "grdDealerMap", "ClientID", "J26C2");
            Assert.Equal("ALPHA", ReportJobTests.Column(view, "grdDealerMap", "ClientName", "BETA")[Array.IndexOf(clients, "J26C1")]);
            Assert.DoesNotContain("J26C9", clients);
            view.Close();

            // the client box and its Active button (MainForm, which Mono cannot load)
            Activate("J26C1");
            Assert.True(MainForm.Called("SetBroadcastMessage(Active Client :J26C1)"), "client activated");
            Assert.Equal("J26C1", EltaDorApplication.DealerInfo.ActiveClient);
            // the active client's reports follow; they are in before the next activation
            Assert.True(SpinWait.SpinUntil(() => Controller.RptExtenedProp.Count == 0, Timeout), "the active client's reports");
            Activate("J26C9");
            Assert.True(MainForm.Called("SetBroadcastMessage( Client : J26C9 is not available to active.)"), "another dealer's client refused");
            Assert.True(SpinWait.SpinUntil(() => EltaDorApplication.DealerInfo.ActiveClient == "", Timeout), "no client active");
        }

        [Fact]
        public void ClientGroup_SavedInClientGroupMapping_GivesItsClientsQuoted()
        {
            DownloadClientList();
            ClientGroupMapping form = new ClientGroupMapping();
            form.Show();
            Field<ComboBox>(form, "cbogroupname").Text = "J26GROUP";
            ListBox available = Field<ListBox>(form, "lstAvailableClient");
            available.ClearSelected();
            foreach (string client in new[] { "J26C1 (ALPHA)", "J26C2 (BETA)" })
                available.SetSelected(available.Items.Cast<DataRowView>().Select(r => r["ClientList"]).ToList().IndexOf(client), true);
            Field<Button>(form, "btnAddSelectedUsers").PerformClick();
            // the same clients added again stay listed once
            Field<Button>(form, "btnAddSelectedUsers").PerformClick();
            Assert.Equal(2, Field<ListBox>(form, "lstAssignedClient").Items.Count);
            Assert.Contains("Client group is saved successfully.", ToolJobTests.AnswerModal(Field<Button>(form, "btnsave").PerformClick));
            form.Close();

            // as panic square-off reads a group for its "ClientCode in (...)" filter
            using (MapClientDAL clients = new MapClientDAL())
                Assert.Equal("'J26C1','J26C2'", clients.GetClientList("J26GROUP"));
        }

        /// <summary>The Download Reports window asked for the dealer's client list, once it is in</summary>
        void DownloadClientList()
        {
            DownloadReportForm download = new DownloadReportForm();
            download.Show();
            CheckedListBox reports = Field<CheckedListBox>(download, "chkLstReports");
            reports.SetItemChecked(reports.Items.IndexOf("DealerClientMap"), true);
            Field<Button>(download, "btnDownload").PerformClick();
            Assert.True(MainForm.Called("SetBroadcastMessage(DealerClientMap Loaded.)"), "client list downloaded");
            // the main window closes it once the download is done
            download.Dispose();
        }

        /// <summary>The client typed in the client box made active, as the Active button does</summary>
        void Activate(string client)
        {
            EltaDorApplication.DealerInfo.ActiveClient = client;
            EltaDorApplication.ApplicationController.GetTradeReport("ActiveClient", ReportDownloadType.ActiveClient, "");
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
