using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// EltaDor.UI.Utility and the security toolbar of EltaDor.UI.CustomControls: the filters the order and trade books are searched with, the condition
    /// fields of alerts and scanners, and the dates the order forms show.
    /// </summary>
    public class UiUtilityTests
    {
        [Fact]
        public void TradeFilterFindsTheScripOfTheMatchingOrderInTheOrderBook()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("DELETE FROM OrdersBook WHERE ClientCode = 'UIT-FLT'");
            using (TradesDAL trades = new TradesDAL())
            {
                foreach (string[] o in new[] { new[] { "700101", "NSE", "RELIANCE", "B" }, new[] { "700102", "NSE", "INFY", "S" }, new[] { "700103", "BSE", "TCS", "S" } })
                {
                    trades.CreateOrderEntry(new TradesEntity
                    {
                        OREOrderID = o[0], BrokerTranID = "1", ExchangeOrderId = "X" + o[0], ClientCode = "UIT-FLT", OrderPlacedBy = "UIT-D1",
                        TradingAccount = "TA1", AccRefCode = "CLI", Exchange = o[1], Scrip = o[2], BuySellIndicator = o[3], Quantity = "5",
                        TotalQuantity = "5", OriginalRemainingQty = "5", Price = "100", OrderTerms = "DAY", OrderType = "RL", OrderStatus = "ACCEPTED",
                        OrderCategory = "NORMAL"
                    });
                }
            }

            Hashtable filters = new Hashtable { { "NSEBSE", "NSE" }, { "ClientCode", "UIT-FLT" }, { "BS", "Sell" }, { "ProductType", "(ALL)" } };
            string where = QueryBuilder.BuildQuery("", filters, false, false, false);

            using (TradesDAL trades = new TradesDAL())
                Assert.Equal("INFY", trades.GetScripFromOrderTrade("Select Scrip From OrdersBookQuery where " + where));
        }

        [Fact]
        public void UserFiltersAreJoinedWithAndEscapedAndAllMeansNoFilter()
        {
            Hashtable filters = new Hashtable { { "ClientCode", "O'NEIL" }, { "ProductType", "(ALL)" }, { "OrderType", "(all)" }, { "BS", "Both" } };
            Assert.Equal("(ClientCode = 'O''NEIL')", QueryBuilder.BuildQuery("", filters, false, false, false));

            filters = new Hashtable { { "OrderStatus", "('Accepted','Traded')" }, { "PCWithOutClient", "PRO" } };
            string where = QueryBuilder.BuildQuery("", filters, false, false, false);
            Assert.Contains("Status in('Accepted','Traded')", where);
            Assert.Contains("ProOrCli = 'PRO'", where);
            Assert.Matches(@"^\(.* AND .*\)$", where);
        }

        [Fact]
        public void InstrumentTypesAreOredAheadOfTheUserFilters()
        {
            Hashtable filters = new Hashtable { { "BS", "Buy" } };
            Assert.Equal("(Exchange = 'NSE' OR Exchange = 'BSE') AND (BS = 'B')", QueryBuilder.BuildQuery(" & NSEEq & BSEEq", filters, true, true, false));

            // A single instrument type without the filter form's OR list narrows to the chosen contract.
            string contract = QueryBuilder.BuildQuery("NSEFut", new Hashtable(), true, false, false);
            Assert.StartsWith(new QueryBuilder().getInstrumentFilter(Instrumenttype.NSEFut) + " AND ( ", contract);
            Assert.Contains("ExpiryDate = '$ExpiryDate$'", contract);

            // An instrument type name the enum does not know drops the security filter, not the user filters.
            Assert.Equal("(BS = 'B')", QueryBuilder.BuildQuery("NSEXYZ", filters, true, true, false));
        }

        [Fact]
        public void FuturesAndOptionsOfTheChosenContractAreFoundTogether()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM OrdersBook WHERE ClientCode = 'UIT-FO'");
                db.ExecuteNonQuery("INSERT INTO OrdersBook (OrderID, ClientCode, Exchange, Scrip, InstrumentType, ExpiryDate, StrikePrice, OptionType) VALUES " +
                    "('700201', 'UIT-FO', 'FONSE', 'NIFTY', 'FUTIDX', '28MAR2024', 0, ''), ('700202', 'UIT-FO', 'FONSE', 'NIFTY', 'OPTIDX', '28MAR2024', 22000, 'CE')");
            }

            // The trade filter with NSE futures and options ticked and a contract of the underlying chosen, with and without All;
            // the filter form fills in the contract.
            Hashtable filters = new Hashtable { { "UnderlyingSecurity", "NIFTY" }, { "ClientCode", "UIT-FO" } };
            foreach (bool all in new[] { false, true })
            {
                string where = QueryBuilder.BuildQuery(" & NSEFut & NSEOpt", filters, true, true, all)
                    .Replace("$Scrip$", "NIFTY").Replace("$ExpiryDate$", "28MAR2024").Replace("$StrikePrice$", "22000").Replace("$OptionType$", "CE");
                using (DatabaseHelper db = new DatabaseHelper())
                    Assert.Equal(2, Convert.ToInt32(db.ExecuteScalar("SELECT COUNT(*) FROM OrdersBookQuery WHERE " + where)));
            }
        }

        [Fact]
        public void ConditionFieldsOfOneCategoryAreOnlyComparableValues()
        {
            ConditionField ltp = ConditionUtility.ConditionFields.Single(f => f.DisplayText == "Last Traded Price");
            string[] comparable = ConditionUtility.ConditionFields.Where(f => f.Category == ltp.Category).Select(f => f.Key).ToArray();

            Assert.Equal("LTP", ltp.Key);
            Assert.Contains("BidPrice", comparable);
            Assert.Contains("Close", comparable);
            Assert.DoesNotContain("BidQty", comparable);
            Assert.DoesNotContain("Volume", comparable);
            Assert.Equal("LTP-Close", ConditionUtility.ConditionFields.Single(f => f.DisplayText == "Net Change In Rs").Key);
        }

        [Fact]
        public void DatesAreShownInTheRequestedFormatAndBadOnesAsEmpty()
        {
            Assert.Equal("28MAR2024", DateFormatUtility.ConvertRequiredDateFmt("2024-03-28", "ddMMMyyyy", false));
            Assert.Equal(new DateTime(2024, 3, 28, 15, 30, 0).ToShortTimeString().ToUpper(), DateFormatUtility.ConvertRequiredDateFmt("2024-03-28 15:30:00", "ddMMMyyyy", true));
            Assert.Equal("", DateFormatUtility.ConvertRequiredDateFmt("", "ddMMMyyyy", false));
            Assert.Equal("", DateFormatUtility.ConvertRequiredDateFmt("not a date", "ddMMMyyyy", false));
        }

        [Fact]
        public void SymbolPickedInTheSecurityToolbarIsLookedUpToItsTokenInTheScripMaster()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM NSEScripMaster WHERE ShortName LIKE 'UITSCRIP%'");
                db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol) VALUES " +
                    "(990011, 'UITSCRIP', 'EQ', 'UI TEST SCRIP LTD', 'UITSCRIPEQ', 'UITSCRIP'), (990012, 'UITSCRIPB', 'EQ', 'UI TEST SCRIP B LTD', 'UITSCRIPBEQ', 'UITSCRIPB')");
            }
            // The user picks the symbol in the NSE equity list the toolbar filled from the scrip master, then presses Enter.
            Assert.Equal("990012", TokenFetched("NSE", new[] { "cboSecSymbolNSE_E", "UITSCRIPB" }));
        }

        [Fact]
        public void ACdbseSpotInstrumentPickedInTheSecurityToolbarFetchesTheFirstSymbolOfItsOwnList()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM CDBSEScripMaster WHERE ShortName LIKE 'UITCD%'");
                db.ExecuteNonQuery("INSERT INTO CDBSEScripMaster (Token, ShortName, Scrip, Symbol, InstrumentName) VALUES " +
                    "(990021, 'UITCDUSD', 'UITCDUSD', 'UITCDUSD', 'UNDCUR'), (990022, 'UITCDGSEC', 'UITCDGSEC', 'UITCDGSEC', 'UNDIRC')");
            }
            // The user picks CDBSE, its spot instrument type and then UNDIRC, whose list differs from the UNDCUR list shown first,
            // then presses Enter.
            Assert.Equal("990022", TokenFetched("CDBSE", new[] { "cboExchange", "CDBSE" }, new[] { "cboInsTyp", "S" }, new[] { "cboInsNameCDBSE_S", "UNDIRC" }));
        }

        /// <summary>The token the security toolbar of a dealer of the exchange fetches when the user picks each list's item in turn,
        /// then presses Enter in the last</summary>
        static string TokenFetched(string exchange, params string[][] picks)
        {
            EltaDorApplication.DealerInfo = new DealerClass();
            EltaDorApplication.DealerInfo.ExchangeList.Add(exchange);

            using (Form mainForm = new Form { Name = "MainForm" })
            {
                SecurityToolBar toolbar = ShownToolbar(mainForm);
                string token = null;
                toolbar.FetchValues += (fetchedExchange, scripCode, umc, shortName, longName) => token = umc;
                ComboBox box = Picked(toolbar, picks);
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
                return token;
            }
        }

        /// <summary>The toolbar's lists picked in turn, as the user focuses each and picks its item; the last of them</summary>
        static ComboBox Picked(SecurityToolBar toolbar, params string[][] picks)
        {
            ComboBox box = null;
            foreach (string[] pick in picks)
            {
                box = (ComboBox)toolbar.Controls.Find(pick[0], true)[0];
                box.Focus();
                box.SelectedIndex = box.FindStringExact(pick[1]);
            }
            return box;
        }

        /// <summary>The security toolbar on the main window, its lists filled for the dealer's exchanges, shown</summary>
        static SecurityToolBar ShownToolbar(Form mainForm)
        {
            SecurityToolBar toolbar = new SecurityToolBar();
            mainForm.Controls.Add(toolbar);
            toolbar.PopulateDataSet();
            mainForm.Show();
            return toolbar;
        }

        [Fact]
        public void TheCommodityNseComSymbolSwitchedBackToItsListStaysAListWhenComIsPickedAgain()
        {
            SmartSearchToolbar("COMNSE", toolbar =>
            {
                Control box = toolbar.Controls.Find("txtSymbolCOMNSE_COM", true)[0], list = toolbar.Controls.Find("cboSymbolCOMNSE_COM", true)[0];
                Button search = (Button)toolbar.Controls.Find("btnCOMNSESearchFUTCOM", true)[0];
                Picked(toolbar, new[] { "cboExchange", "COMNSE" }, new[] { "cboInsNameCOMNSE", "COM" });

                // The search button switches the COM symbol entry from its search box to its list.
                Assert.True(box.Visible, "the search box first");
                search.PerformClick();
                Assert.True(list.Visible && !box.Visible, "the list after the click");

                // FUTURE, then COM again: the COM symbol is entered in the list the user left it in.
                Picked(toolbar, new[] { "cboInsNameCOMNSE", "FUTURE" }, new[] { "cboInsNameCOMNSE", "COM" });
                Assert.True(list.Visible && !box.Visible, "the list the user chose");
            });
        }

        [Fact]
        public void TheCdbseSpreadSymbolSwitchedToItsListLeavesTheFuturesSearchBoxAndStaysAList()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM CDBSEScripMaster WHERE ShortName LIKE 'UITSP%'");
                db.ExecuteNonQuery("INSERT INTO CDBSEScripMaster (Token, ShortName, Scrip, Symbol, InstrumentName) VALUES " +
                    "(990031, 'UITSPFUT', 'UITSPFUT', 'UITSPFUT', 'FUTCUR'), (990032, 'UITSPSPR', 'UITSPSPR', 'UITSPSPR', 'SPREAD')");
            }
            SmartSearchToolbar("CDBSE", toolbar =>
            {
                Control box = toolbar.Controls.Find("txtCDBSESpread", true)[0], list = toolbar.Controls.Find("cboSecSymbolCDBSE_F_SPREAD", true)[0];
                Control futuresBox = toolbar.Controls.Find("txtCDBSE_F", true)[0];
                Picked(toolbar, new[] { "cboExchange", "CDBSE" }, new[] { "cboInsTyp", "F" }, new[] { "cboInsNameCDBSE_F", "SPREAD" });

                // The search button switches the spread symbol entry from its search box to its list.
                Assert.True(box.Visible, "the search box first");
                ((Button)toolbar.Controls.Find("btnCDBSEFutSpread", true)[0]).PerformClick();
                Assert.True(list.Visible && !box.Visible, "the list after the click");

                // FUTCUR keeps its own search box; SPREAD again is entered in the list the user left it in.
                Picked(toolbar, new[] { "cboInsNameCDBSE_F", "FUTCUR" });
                Assert.True(futuresBox.Visible, "the futures search box");
                Picked(toolbar, new[] { "cboInsNameCDBSE_F", "SPREAD" });
                Assert.True(list.Visible && !box.Visible, "the list the user chose");
            });
        }

        /// <summary>The security toolbar shown on the main window for a dealer of the exchange, with the smart search preference on</summary>
        static void SmartSearchToolbar(string exchange, Action<SecurityToolBar> steps)
        {
            bool smartSearch = PreferencesController.IsSmartSearchOn;
            PreferencesController.IsSmartSearchOn = true;
            EltaDorApplication.DealerInfo = new DealerClass();
            EltaDorApplication.DealerInfo.SetResponseString("ClientCode=UIT-CL$");
            EltaDorApplication.DealerInfo.ExchangeList.Add(exchange);
            try
            {
                using (Form mainForm = new Form { Name = "MainForm" })
                    steps(ShownToolbar(mainForm));
            }
            finally
            {
                PreferencesController.IsSmartSearchOn = smartSearch;
            }
        }

        [Fact]
        public void DownOnTheClosedExchangeListOfTheSecurityToolbarOpensIt()
        {
            EltaDorApplication.DealerInfo = new DealerClass();
            EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");

            using (Form mainForm = new Form { Name = "MainForm" })
            {
                SecurityToolBar toolbar = ShownToolbar(mainForm);

                // The user presses Down in the exchange list while it is closed.
                ComboBox exchanges = (ComboBox)toolbar.Controls.Find("cboExchange", true)[0];
                exchanges.Focus();
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(exchanges, new object[] { new KeyEventArgs(Keys.Down) });

                bool opened = exchanges.DroppedDown;
                exchanges.DroppedDown = false;
                Assert.True(opened);
            }
        }
    }
}
