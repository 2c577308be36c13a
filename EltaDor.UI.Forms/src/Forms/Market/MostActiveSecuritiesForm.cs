/*
 * Ranks the securities registered under the "Market Watch" list by traded quantity or traded value
 * for one exchange and shows them in a read-only grid through a VirtualGridDataView. The Load
 * handler fills the exchange choices and loads once. The Refresh button checks the requested count
 * before reloading, and a restored workspace reloads with the saved exchange and ranking mode.
 * Each load replaces _shownPackets. The context menu handler reads that list, so a new market
 * watch holds what the last load displayed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// The most traded securities of an exchange by volume (TTQ) or value (TTV), ranked from the
    /// quotes of the securities the watches subscribe.
    /// </summary>
    public partial class MostActiveSecuritiesForm : BaseForm, ICustomize, IWorkspace
    {
        /// <summary>
        /// Prefix for error message keys; the Load handler appends "1" to build the key it passes
        /// to ErrorLogger.
        /// </summary>
        private readonly string strMessageString = "Forms.Market.MostActiveSecuritiesForm.";

        private VirtualGridDataView _mostActiveView;

        // The quotes of the rows shown, in grid order, for the market watch portfolio.
        private List<QuotePacket> _shownPackets = new List<QuotePacket>();

        public MostActiveSecuritiesForm()
        {
            InitializeComponent();
            // The view needs the grid and context menu, so it is built after InitializeComponent.
            // With CanSort false the grid keeps the ranked order that _shownPackets holds.
            this._mostActiveView = new VirtualGridDataView(grdMostActive, ctxtMenuMostActive, "DS", "MostActiveSecurities");
            this._mostActiveView.OnUserMenuItemClicked += this.view_OnUserMenuItemClicked;
            this._mostActiveView.CanShowRowHeader = false;
            this._mostActiveView.ShowGrid = PreferencesController.ShowGrid;
            this._mostActiveView.CanSort = false;
            ContextMenuStrip = ctxtMenuMostActive;
            this.grdMostActive.DataSource = this._mostActiveView;
        }

        public void Customize(CustomizeDO customizeDO)
        {
            this.formCustomize(this._mostActiveView.Name, false);
            this._mostActiveView.RefreshGrid();
        }

        public Hashtable SaveWorkspaceDetails()
        {
            // LoadWorkspaceDetails reads these same keys back. Only rdbValue is stored because the
            // two radio buttons form a pair.
            Hashtable hashIndividual = new Hashtable();
            hashIndividual.Add("GridBackColor", this._mostActiveView.BackGroundColor);
            hashIndividual.Add("Exchange", cboExchange.Text);
            hashIndividual.Add("ByValue", rdbValue.Checked);
            hashIndividual.Add("Top", Top);
            hashIndividual.Add("Left", Left);
            hashIndividual.Add("Width", Size.Width);
            hashIndividual.Add("Height", Size.Height);
            hashIndividual.Add("TitleBar", FormBorderStyle);
            return hashIndividual;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            MdiParent = mainFormInstance;
            // Showing the form for the first time raises Load. That fills the exchange list and
            // loads once with the preferred exchange, so the items exist before the saved exchange
            // text is applied below.
            Show();
            if (wspTable.ContainsKey("GridBackColor"))
            {
                this._mostActiveView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            // Exchange and mode are restored only as a pair. Both radio buttons are set, since
            // unchecking rdbValue in code does not check rdbVolume. The security count is not
            // saved, so LoadData uses whatever the text box holds.
            if (wspTable.ContainsKey("Exchange") && wspTable.ContainsKey("ByValue"))
            {
                cboExchange.Text = wspTable["Exchange"].ToString();
                rdbValue.Checked = Convert.ToBoolean(wspTable["ByValue"]);
                rdbVolume.Checked = !rdbValue.Checked;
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
            if (wspTable.ContainsKey("TitleBar"))
            {
                FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
        }

        private void MostActiveSecuritiesForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.formCustomize(this._mostActiveView.Name, true);
                ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
                this.txtSecurityCnt.KeyPress += EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress;
                this.txtSecurityCnt.MouseUp += EltaDor.UI.Utility.CommonUtility.NumericTextPasteValidation_MouseUp;
                cboExchange.Items.Add("NSE");
                cboExchange.Items.Add("BSE");
                // If the preferred exchange matches neither item, SelectedIndex stays at -1 and
                // the first item is chosen instead.
                cboExchange.Text = PreferencesController.PreferredExchange;
                if (cboExchange.SelectedIndex < 0)
                {
                    cboExchange.SelectedIndex = 0;
                }
                LoadData();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("MostActiveSecuritiesForm_Load", ex, strMessageString + "1");
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Only counts from 1 to 200 reach LoadData. For example, "0" or an empty box shows the
            // invalid message, "250" shows the maximum message, and "15" loads up to 15 rows. A
            // rejected count leaves the grid as it was. MaxLength 3 keeps the text within Int32
            // range.
            if (string.IsNullOrEmpty(txtSecurityCnt.Text) || Convert.ToInt32(txtSecurityCnt.Text) == 0)
            {
                EltaDor.UI.Utility.CommonUtility.ShowMessage("Invalid Security Count", FTIMessage.FTIMessageDetails.FINDER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (Convert.ToInt32(txtSecurityCnt.Text) > 200)
            {
                EltaDor.UI.Utility.CommonUtility.ShowMessage("Maximum 200 Securities can be requested", FTIMessage.FTIMessageDetails.FINDER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                LoadData();
            }
        }

        /// <summary>
        /// Fills the grid with the requested number of subscribed securities of the chosen
        /// exchange that traded, the most traded first; untraded securities are left out.
        /// </summary>
        private void LoadData()
        {
            // The chosen field drives both the filter and the ordering below.
            string fieldName = rdbValue.Checked ? "TTV" : "TTQ";
            List<QuotePacket> traded = new List<QuotePacket>();
            ArrayList watchListData = EltaDorApplication.WatchController.GetRegisteredSecurities("Market Watch");
            if (watchListData != null)
            {
                // The feed thread removes quotes while the list is copied: a slot it emptied is skipped.
                foreach (QuotePacket quotePacket in watchListData.ToArray())
                {
                    // A quote is kept only when it is from the selected exchange and the chosen
                    // field parses above zero. The Contains check keeps one entry when the same
                    // packet appears twice.
                    if (quotePacket != null && cboExchange.Text.Equals(quotePacket.SourceName) && GetValue(quotePacket, fieldName) > 0 && !traded.Contains(quotePacket))
                    {
                        traded.Add(quotePacket);
                    }
                }
            }
            // The comparison runs second-to-first, which gives descending order. For example, TTQ
            // values 500, 1200 and 800 sort to 1200, 800, 500. List.Sort is not stable, so equal
            // values may come out in any order.
            traded.Sort((first, second) => GetValue(second, fieldName).CompareTo(GetValue(first, fieldName)));
            // Takes the smaller of the traded count and the requested count. With 3 traded and a
            // request of 10, 3 rows are shown; with 25 traded and a request of 10, the first 10
            // are shown.
            _shownPackets = traded.GetRange(0, Math.Min(traded.Count, Convert.ToInt32(txtSecurityCnt.Text)));

            DataTable dtMostActive = new DataTable("MarketDataMostActive");
            dtMostActive.Columns.Add("Scrip", typeof(string));
            dtMostActive.Columns.Add("Price", typeof(double));
            dtMostActive.Columns.Add("Volume", typeof(double));
            dtMostActive.Columns.Add("Value", typeof(double));
            foreach (QuotePacket quotePacket in _shownPackets)
            {
                // Volume and Value are both read from the packet again, so each row shows both
                // figures whichever one set the ranking.
                dtMostActive.Rows.Add(quotePacket.ShortName, GetValue(quotePacket, "LTP"), GetValue(quotePacket, "TTQ"), GetValue(quotePacket, "TTV"));
            }
            this._mostActiveView.AddCompleted(dtMostActive);
            // A time-format preference of "12" gives a 12-hour clock with an AM/PM designator; any
            // other value gives a 24-hour clock.
            Text = "Most Active Securities - " + cboExchange.Text + " - By " + (rdbValue.Checked ? "Value" : "Volume") + " - Last Update Time: "
                + DateTime.Now.ToString(PreferencesController.TimeFormat.Equals("12") ? "hh:mm:ss tt" : "HH:mm:ss");
        }

        private static double GetValue(QuotePacket quotePacket, string fieldName)
        {
            double value;
            // When parsing fails, value is left at 0, so a missing or non-numeric field counts as
            // 0. The filter in LoadData then drops that quote. Parsing uses the current culture.
            double.TryParse(quotePacket.getFieldValue(fieldName), out value);
            return value;
        }

        /// <summary>
        /// Opens a new market watch holding the securities shown.
        /// </summary>
        private void view_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // Only the mnuCreateProfile item is handled, and only when the last load showed at
            // least one row.
            if (e.MnuDesc.ID == "mnuCreateProfile" && _shownPackets.Count > 0)
            {
                MarketWatchForm objMarketWatchForm = new MarketWatchForm();
                // When MWLimitover is set, the new form is neither shown nor filled.
                if (!objMarketWatchForm.MWLimitover)
                {
                    objMarketWatchForm._CreateProfileCall = true;
                    objMarketWatchForm.ShowMe(this.MdiParent);
                    objMarketWatchForm.Text = "Most Active Securities - " + cboExchange.Text + " - By " + (rdbValue.Checked ? "Value" : "Volume");
                    // Each entry holds source, scrip code, Umc, short name and long name, in the
                    // ranked order of the grid.
                    string[][] scrips = new string[_shownPackets.Count][];
                    for (int i = 0; i < _shownPackets.Count; i++)
                    {
                        QuotePacket quotePacket = _shownPackets[i];
                        scrips[i] = new string[] { quotePacket.SourceName, quotePacket.ScripCode, quotePacket.Umc, quotePacket.ShortName, quotePacket.LongName };
                    }
                    objMarketWatchForm.ViewInstance.AddScrips(scrips);
                }
            }
        }
    }
}
