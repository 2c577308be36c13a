using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Stubs.TradingServer;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.UI.Forms.Orders;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;

namespace EltaDor.Tests
{
    /// <summary>
    /// Order slicing (job 12): the slicing form opened as the menu opens it, offering the
    /// segments the dealer trades on (its Slice Order button acts only when
    /// BulkOrderView.IsSlicing is set, which no code sets).
    /// </summary>
    public class OrderSlicingJobTests : IDisposable
    {
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, new[] { "DEALER1:pw ClientType=D TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR ExchangeTermsList=BSE^DAY~IOC" });
        readonly FeedServerTests.MainFormRecorder MainForm = new FeedServerTests.MainFormRecorder();

        static OrderSlicingJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
            Controller = new TradeController();
        }

        public OrderSlicingJobTests()
        {
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "DEALER1");
        }

        public void Dispose()
        {
            OrderBookTests.LogOff(_server);
        }

        [Fact]
        public void Job12_SlicingFormOpenedFromTheMenuOffersTheDealersSegment()
        {
            // as the menu opens it (MainFormController.OpenOrderFormInstance, Commands.ORDERSLICING)
            OrderSlicingForm form = new OrderSlicingForm(Commands.ORDERSLICING.ToString(), BuyOrSellType.BUY, null);
            try
            {
                form.Show();
                Application.DoEvents();
                ComboBox segment = (ComboBox)Find(form, "cboMarketSegment");
                Assert.Equal("BSE", segment.Text);
                Assert.NotNull(Find(form, "_bulkOrderDataEntryView"));
            }
            finally
            {
                form.Close();
            }
        }

        static object Find(Control form, string name)
        {
            var field = form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            return field != null ? field.GetValue(form) : form.Controls.Find(name, true).FirstOrDefault();
        }
    }
}
