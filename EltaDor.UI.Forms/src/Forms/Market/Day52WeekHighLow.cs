/*
 * Lists the securities of one exchange whose day high or low has reached the 52 week value, taken
 * from the quotes registered for the "Market Watch" portfolio. LoadData runs on load, on Refresh
 * and when a workspace is restored. It scans the quotes, fills a DataTable with the highs before
 * the lows and hands the table to the VirtualGridDataView. It also keeps the same quotes, in the
 * same order, in _shownPackets for the context menu. The row colour handler reads the table's
 * HighLow column. The exchange and the window bounds are saved to and restored from a workspace
 * Hashtable.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Securities of an exchange whose day high has reached their 52 week high or whose day low
    /// has reached their 52 week low, from the quotes of the securities the watches subscribe.
    /// </summary>
    public partial class Day52WeekHighLow : BaseForm, IWorkspace
    {
        /// <summary>
        /// Prefix of the error ids given to ErrorLogger; for example, Load reports
        /// "Forms.Market.Day52WeekHighLow.1".
        /// </summary>
        private readonly string strMessageString = "Forms.Market.Day52WeekHighLow.";

        /// <summary>
        /// Built in the constructor, so it already exists when Load or LoadWorkspaceDetails calls
        /// LoadData.
        /// </summary>
        private VirtualGridDataView _day52View;

        // The quotes of the rows shown, in grid order, for the market watch portfolio.
        private ArrayList _shownPackets = new ArrayList();

        public Day52WeekHighLow()
        {
            InitializeComponent();
            this._day52View = new VirtualGridDataView(grdDay52WeekHighLow, ctxtMenuDay52, "DS", "Day52WeekHighLow");
            this._day52View.OnUserMenuItemClicked += this.view_OnUserMenuItemClicked;
            this._day52View.onRowColorChange += this.view_onRowColorChange;
            this._day52View.CanShowRowHeader = false;
            this._day52View.ShowGrid = PreferencesController.ShowGrid;
            ContextMenuStrip = ctxtMenuDay52;
            this.grdDay52WeekHighLow.DataSource = this._day52View;
        }

        /// <summary>
        /// The keys must match the ones LoadWorkspaceDetails reads back.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable hashIndividual = new Hashtable();
            hashIndividual.Add("Exchange", cboExchange.Text);
            hashIndividual.Add("Top", Top);
            hashIndividual.Add("Left", Left);
            hashIndividual.Add("Width", Size.Width);
            hashIndividual.Add("Height", Size.Height);
            return hashIndividual;
        }

        /// <summary>
        /// Show runs Load first, which fills the exchange list and loads the preferred exchange.
        /// Only then is the saved exchange set and loaded. Width and Height are restored only when
        /// both are present.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            MdiParent = mainFormInstance;
            Show();
            if (wspTable.ContainsKey("Exchange"))
            {
                cboExchange.Text = wspTable["Exchange"].ToString();
                LoadData();
            }
            if (wspTable.ContainsKey("Top"))
            {
                Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
            {
                Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
            }
        }

        private void Day52WeekHighLow_Load(object sender, EventArgs e)
        {
            try
            {
                this.formCustomize(this._day52View.Name, true);
                ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
                cboExchange.Items.Add("NSE");
                cboExchange.Items.Add("BSE");
                // A preferred exchange that is not one of the two items leaves no selection, so
                // the first item, NSE, is chosen.
                cboExchange.Text = PreferencesController.PreferredExchange;
                if (cboExchange.SelectedIndex < 0)
                {
                    cboExchange.SelectedIndex = 0;
                }
                LoadData();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("Day52WeekHighLow_Load", ex, strMessageString + "1");
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Fills the grid with the subscribed securities of the chosen exchange at a 52 week high
        /// or low today, highs first.
        /// </summary>
        private void LoadData()
        {
            DataTable dtDay52 = new DataTable("MarketDataDay52");
            dtDay52.Columns.Add("Scrip", typeof(string));
            dtDay52.Columns.Add("Price", typeof(double));
            dtDay52.Columns.Add("High", typeof(double));
            dtDay52.Columns.Add("Low", typeof(double));
            dtDay52.Columns.Add("52WeekHigh", typeof(double));
            dtDay52.Columns.Add("52WeekLow", typeof(double));
            dtDay52.Columns.Add("HighLow", typeof(string));
            ArrayList highs = new ArrayList();
            ArrayList lows = new ArrayList();
            // Only quotes registered under "Market Watch" are considered, so a security not
            // subscribed there never appears here.
            ArrayList watchListData = EltaDorApplication.WatchController.GetRegisteredSecurities("Market Watch");
            if (watchListData != null)
            {
                // The feed thread removes quotes while the list is copied: a slot it emptied is skipped.
                foreach (QuotePacket quotePacket in watchListData.ToArray())
                {
                    // SourceName must equal the combo text exactly, so quotes of the other
                    // exchange are skipped.
                    if (quotePacket == null || !cboExchange.Text.Equals(quotePacket.SourceName))
                    {
                        continue;
                    }
                    double high = GetValue(quotePacket, "High");
                    double low = GetValue(quotePacket, "Low");
                    double weekHigh = GetValue(quotePacket, "52WeeksHigh");
                    double weekLow = GetValue(quotePacket, "52WeeksLow");
                    // A day high of 105 against a 52 week high of 104.5 counts as a high. The high
                    // test runs first, so a quote meeting both tests is listed only as a high. A
                    // 52 week value of 0 means the field was missing or unparsable, and it
                    // excludes the quote. A low also needs a day low above 0, since 0 would pass
                    // any low test.
                    if (weekHigh > 0 && high >= weekHigh)
                    {
                        highs.Add(quotePacket);
                    }
                    else if (weekLow > 0 && low > 0 && low <= weekLow)
                    {
                        lows.Add(quotePacket);
                    }
                }
            }
            // Highs first, then lows. This order is both the grid order and the index order used
            // when the context menu builds a market watch.
            _shownPackets = new ArrayList(highs);
            _shownPackets.AddRange(lows);
            foreach (QuotePacket quotePacket in _shownPackets)
            {
                // Values are read again from the live quote, so they may differ from those tested
                // above. The HighLow text follows membership in highs.
                dtDay52.Rows.Add(quotePacket.ShortName, GetValue(quotePacket, "LTP"), GetValue(quotePacket, "High"), GetValue(quotePacket, "Low"),
                    GetValue(quotePacket, "52WeeksHigh"), GetValue(quotePacket, "52WeeksLow"), highs.Contains(quotePacket) ? "High" : "Low");
            }
            this._day52View.AddCompleted(dtDay52);
            // The title shows the refresh time: 12-hour with AM/PM when the preference is "12",
            // otherwise 24-hour.
            Text = "52 Week High / Low - " + cboExchange.Text + " - Last Update Time: " + DateTime.Now.ToString(PreferencesController.TimeFormat.Equals("12") ? "hh:mm:ss tt" : "HH:mm:ss");
        }

        /// <summary>
        /// Returns 0 when the field is absent or not a number, because TryParse leaves the out
        /// value at 0 when it fails.
        /// </summary>
        private static double GetValue(QuotePacket quotePacket, string fieldName)
        {
            double value;
            double.TryParse(quotePacket.getFieldValue(fieldName), out value);
            return value;
        }

        /// <summary>
        /// Rows at a 52 week high are written in green, rows at a 52 week low in red.
        /// </summary>
        private void view_onRowColorChange(object sender, RowColorEventArgs e)
        {
            // Every row keeps the view's background colour. Only the text colour varies, and a
            // null row falls through to red.
            e.RowBackColor = this._day52View.BackGroundColor;
            e.RowForeColor = (e.Row != null && e.Row["HighLow"].ToString().Equals("High")) ? Color.Green : Color.Red;
        }

        /// <summary>
        /// Opens a new market watch holding the securities shown.
        /// </summary>
        private void view_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // Does nothing for other menu items or when no rows are shown. When the market watch
            // limit is reached, the new form is created but never shown.
            if (e.MnuDesc.ID == "mnuOpenMWatch" && _shownPackets.Count > 0)
            {
                MarketWatchForm objMarketWatchForm = new MarketWatchForm();
                if (!objMarketWatchForm.MWLimitover)
                {
                    objMarketWatchForm._CreateProfileCall = true;
                    objMarketWatchForm.ShowMe(this.MdiParent);
                    objMarketWatchForm.Text = "52 Week High / Low - " + cboExchange.Text;
                    // One entry per shown quote: source, scrip code, Umc, short name and long
                    // name, in _shownPackets order.
                    string[][] scrips = new string[_shownPackets.Count][];
                    for (int i = 0; i < _shownPackets.Count; i++)
                    {
                        QuotePacket quotePacket = (QuotePacket)_shownPackets[i];
                        scrips[i] = new string[] { quotePacket.SourceName, quotePacket.ScripCode, quotePacket.Umc, quotePacket.ShortName, quotePacket.LongName };
                    }
                    objMarketWatchForm.ViewInstance.AddScrips(scrips);
                }
            }
        }
    }
}
