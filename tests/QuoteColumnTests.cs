/*
 * Opens the equity snap quote over the scrip and feed that a MarketJobTests instance sets up, and
 * enters that scrip's code. It then waits until the last traded price box matches the LTP the feed
 * sent for the selected quote packet.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.UI.Forms.Market;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The quote columns the column mapper loads, as the snap quote shows them: over MarketJobTests' J3 scrip and feed stand-in.
    /// </summary>
    public class QuoteColumnTests : IDisposable
    {
        readonly MarketJobTests _market = new MarketJobTests();

        public void Dispose()
        {
            _market.Dispose();
        }

        // The snap quote's LTP box shows the last traded price the feed sends
        [Fact]
        public void SnapQuoteShowsTheLastTradedPriceOfTheFeed()
        {
            // The controller's selected packet is shared state, so it is saved here and put back
            // in finally.
            IPacket selected = EltaDorApplication.ApplicationController.SelectedPacket;
            if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
            FrameworkTests.DefineOrderColumns();
            SnapQuoteEquity snap = new SnapQuoteEquity();
            try
            {
                snap.Show();
                MarketJobTests.Find(snap, "cboExchange").Text = "NSE";
                MarketJobTests.Find(snap, "txtScripCode").Text = "993301";
                // Leave is raised so the window acts on the typed code as it does when focus moves
                // away.
                MarketJobTests.Leave(MarketJobTests.Find(snap, "txtScripCode"));
                Control ltp = MarketJobTests.Find(snap, "txtLastTradePrice");
                QuotePacket quote = null;
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    Application.DoEvents();
                    quote = EltaDorApplication.ApplicationController.SelectedPacket as QuotePacket;
                    // The box must show the feed's LTP with two decimals, so an LTP of 101.5 has
                    // to read 101.50.
                    return quote != null && FeedServerTests.Traded(quote) > 0 && ltp.Text == double.Parse(quote.getFieldValue("LTP")).ToString("0.00");
                }, FeedServerTests.Timeout), "LTP shown: '" + ltp.Text + "'");
                Assert.Equal("NSE!J3SCRIPAEQ", quote.MapKey);
            }
            finally
            {
                snap.Close();
                EltaDorApplication.ApplicationController.SelectedPacket = selected;
            }
        }

    }
}
