/*
 * Builds the five scrolling ticker strips along the bottom of the main form and handles mouse
 * clicks on them. IntializeTicker gives each of equity, derivative, integrated, spot and trade a
 * hidden panel docked to the bottom. Each panel holds a caption label and a Ticker. Every Ticker's
 * left click goes to ticker_Click and its right click to ticker_OnRightClick, and all panels are
 * added to TickerCommonPanel. A left click opens the Customize dialog through OpenCustomizeWindow.
 * A right click picks securities, through SelectSegment for the trade ticker or
 * PortFolioSelectionForm for the rest. Both paths turn the control's Name into an id and display
 * name used as keys into CustomizeUserInterface, and record the current ticker in the shared
 * fields tickerId, tickerName and ticker.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

using EltaDor.CustomControls;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Utility;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;




namespace EltaDor.UI.Forms.Base
{
    public partial class MainForm : BaseForm, ICustomize
    {
        #region Initializing Ticker control

        /// <summary>
        /// Builds each strip in the same order: create label, panel and Ticker, add the label and
        /// Ticker to the panel, then set properties. TickerCommonPanel is only read here, not
        /// created, so it must already exist when this runs or the final block throws.
        /// </summary>
        private void IntializeTicker()
        {
            #region Equity Tiker

            this.lblEquity = new System.Windows.Forms.Label();
            this.TickerEqPanel = new System.Windows.Forms.Panel();
            this.tickerEq = new EltaDor.CustomControls.Ticker();
            this.TickerEqPanel.Controls.Add(this.lblEquity);
            this.TickerEqPanel.Controls.Add(this.tickerEq);
            // With Dock set to Bottom, layout ignores the Location given next and stretches the
            // panel across TickerCommonPanel at the 23-pixel height from Size.
            this.TickerEqPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TickerEqPanel.Location = new System.Drawing.Point(0, 0);
            this.TickerEqPanel.Margin = new System.Windows.Forms.Padding(0);
            this.TickerEqPanel.Name = "TickerEqPanel";
            this.TickerEqPanel.Size = new System.Drawing.Size(1028, 23);
            this.TickerEqPanel.TabIndex = 25;
            // Panel and Ticker both start hidden and nothing in this method shows them. The label
            // is visible from the start, so it appears as soon as its panel does.
            this.TickerEqPanel.Visible = false;
            // Each panel gets its own Tag: 0 equity, 1 derivative, 2 integrated, 4 spot, 3 trade.
            // The spot and trade numbers do not follow the order the strips are built in.
            this.TickerEqPanel.Tag = 0;
            // 
            // lblEquity
            // 
            this.lblEquity.AutoSize = true;
            this.lblEquity.ForeColor = System.Drawing.SystemColors.ControlText;
            // The y of 5 lowers the caption inside the 23-pixel strip. The Ticker starts at x 46,
            // so the first 46 pixels are left for the label.
            this.lblEquity.Location = new System.Drawing.Point(0, 5);
            this.lblEquity.Name = "lblEquity";
            // AutoSize is on, so this 30 by 23 size is replaced by one measured from the label's
            // text.
            this.lblEquity.Size = new System.Drawing.Size(30, 23);
            this.lblEquity.TabIndex = 3;
            this.lblEquity.Text = "Equity:";
            this.lblEquity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEquity.Visible = true;
            // 
            // tickerEq
            // 
            this.tickerEq.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.tickerEq.BackColor = System.Drawing.Color.Navy;
            // The equity ticker is the only one given trend images from the resources. The
            // derivative, integrated and spot tickers set their images to null and rely on the
            // trend colors alone.
            this.tickerEq.DownTrendImage = global::EltaDor.UI.Properties.Resources.TickerIconDown1;
            this.tickerEq.UpTrendTradeImage = global::EltaDor.UI.Properties.Resources.TickerTradeIconUp;
            this.tickerEq.DownTrendImageColor = System.Drawing.Color.Maroon;
            // Only the equity ticker (8.25 pt) and the spot ticker (8 pt) set a font here. For
            // every ticker but spot, the font is later replaced by CustomizeUserInterface.GetFont
            // in DisplayTickerColorCustomizedWindow or OpenCustomizeWindow.
            this.tickerEq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tickerEq.ForeColor = System.Drawing.Color.White;
            this.tickerEq.IsTimerPaused = false;
            // The Ticker runs from x 46 to x 796. Being anchored Top and Left, it keeps its
            // 750-pixel width instead of stretching when the 1028-wide panel is resized.
            this.tickerEq.Location = new System.Drawing.Point(46, 0);
            this.tickerEq.MaxItemsCanbeKept = 10;
            this.tickerEq.Name = "tickerEq";
            this.tickerEq.NoTrendImage = global::EltaDor.UI.Properties.Resources.TickerNoTrendImage;
            this.tickerEq.NoTrendImageColor = System.Drawing.Color.White;
            this.tickerEq.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.tickerEq.Size = new System.Drawing.Size(750, 23);
            this.tickerEq.TabIndex = 0;
            this.tickerEq.TimerInterval = 25;
            this.tickerEq.UpTrendImage = global::EltaDor.UI.Properties.Resources.TickerIconUp;
            this.tickerEq.UpTrendImageColor = System.Drawing.Color.Green;
            this.tickerEq.Visible = false;

            //event to call color customization window on left click
            this.tickerEq.Click += new System.EventHandler(this.ticker_Click);

            //event to call function to select proper security on right click

            this.tickerEq.OnRightClick += new Ticker.RightClick(this.ticker_OnRightClick);

            #endregion

            #region Derivative Tiker

            this.lblDerivative = new System.Windows.Forms.Label();
            this.TickerDerivativePanel = new System.Windows.Forms.Panel();
            this.tickerDer = new EltaDor.CustomControls.Ticker();
            this.TickerDerivativePanel.Controls.Add(this.lblDerivative);
            this.TickerDerivativePanel.Controls.Add(this.tickerDer);
            this.TickerDerivativePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TickerDerivativePanel.Location = new System.Drawing.Point(0, 0);
            this.TickerDerivativePanel.Margin = new System.Windows.Forms.Padding(0);
            this.TickerDerivativePanel.Name = "TickerDerivativePanel";
            this.TickerDerivativePanel.Size = new System.Drawing.Size(1028, 23);
            this.TickerDerivativePanel.TabIndex = 27;
            this.TickerDerivativePanel.Visible = false;
            this.TickerDerivativePanel.Tag = 1;
            // 
            // lblDerivative
            // 
            this.lblDerivative.AutoSize = true;
            this.lblDerivative.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDerivative.Location = new System.Drawing.Point(0, 5);
            this.lblDerivative.Name = "lblDerivative";
            this.lblDerivative.Size = new System.Drawing.Size(30, 23);
            this.lblDerivative.TabIndex = 3;
            this.lblDerivative.Text = "Derv. :";
            this.lblDerivative.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDerivative.Visible = true;
            // 
            // tickerDer
            // 
            this.tickerDer.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.tickerDer.BackColor = System.Drawing.Color.FromArgb(96, 154, 181);
            // As with the other non-equity tickers, every trend image is null; the up, down and
            // no-trend colors below are the only trend styling.
            this.tickerDer.DownTrendImage = null;
            this.tickerDer.DownTrendImageColor = System.Drawing.Color.Maroon;
            this.tickerDer.ForeColor = System.Drawing.Color.White;
            this.tickerDer.IsTimerPaused = false;
            this.tickerDer.Location = new System.Drawing.Point(46, 0);
            this.tickerDer.MaxItemsCanbeKept = 10;
            this.tickerDer.Name = "tickerDer";
            this.tickerDer.NoTrendImage = null;
            this.tickerDer.NoTrendImageColor = System.Drawing.Color.White;
            this.tickerDer.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.tickerDer.Size = new System.Drawing.Size(750, 23);
            this.tickerDer.TabIndex = 1;
            this.tickerDer.TimerInterval = 25;
            this.tickerDer.UpTrendImage = null;
            this.tickerDer.UpTrendTradeImage = null;
            this.tickerDer.UpTrendImageColor = System.Drawing.Color.Green;
            this.tickerDer.Visible = false;

            //event to call color customization window on left click
            this.tickerDer.Click += new System.EventHandler(this.ticker_Click);

            //event to call function to select proper security on right click
            this.tickerDer.OnRightClick += new Ticker.RightClick(this.ticker_OnRightClick);

            #endregion

            #region Integrated Ticker

            this.lblIntegrated = new System.Windows.Forms.Label();
            this.TickerItegratedPanel = new System.Windows.Forms.Panel();
            this.tickerIntegrated = new EltaDor.CustomControls.Ticker();
            this.TickerItegratedPanel.Controls.Add(this.lblIntegrated);
            this.TickerItegratedPanel.Controls.Add(this.tickerIntegrated);
            this.TickerItegratedPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            // Location is again overridden by the bottom docking, so the 50 here has no effect on
            // where the strip appears.
            this.TickerItegratedPanel.Location = new System.Drawing.Point(0, 50);
            this.TickerItegratedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.TickerItegratedPanel.Name = "TickerItegratedPanel";
            this.TickerItegratedPanel.Size = new System.Drawing.Size(1028, 23);
            this.TickerItegratedPanel.TabIndex = 28;
            this.TickerItegratedPanel.Visible = false;
            this.TickerItegratedPanel.Tag = 2;
            // 
            // lblIntegrated
            // 
            this.lblIntegrated.AutoSize = true;
            this.lblIntegrated.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIntegrated.Location = new System.Drawing.Point(0, 5);
            this.lblIntegrated.Name = "lblIntegrated";
            this.lblIntegrated.Size = new System.Drawing.Size(30, 23);
            this.lblIntegrated.TabIndex = 3;
            this.lblIntegrated.Text = "Ticker:";
            this.lblIntegrated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIntegrated.Visible = true;
            // 
            // tickerIntegrated
            // 
            this.tickerIntegrated.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.tickerIntegrated.BackColor = System.Drawing.Color.FromArgb(96, 138, 223);
            this.tickerIntegrated.DownTrendImage = null;
            this.tickerIntegrated.DownTrendImageColor = System.Drawing.Color.Maroon;
            this.tickerIntegrated.ForeColor = System.Drawing.Color.White;
            this.tickerIntegrated.IsTimerPaused = false;
            this.tickerIntegrated.Location = new System.Drawing.Point(46, 0);
            this.tickerIntegrated.MaxItemsCanbeKept = 10;
            this.tickerIntegrated.Name = "tickerIntegrated";
            this.tickerIntegrated.NoTrendImage = null;
            this.tickerIntegrated.NoTrendImageColor = System.Drawing.Color.White;
            this.tickerIntegrated.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.tickerIntegrated.Size = new System.Drawing.Size(750, 23);
            this.tickerIntegrated.TabIndex = 2;
            this.tickerIntegrated.TimerInterval = 25;
            this.tickerIntegrated.UpTrendImage = null;
            this.tickerIntegrated.UpTrendTradeImage = null;
            this.tickerIntegrated.UpTrendImageColor = System.Drawing.Color.Green;
            this.tickerIntegrated.Visible = false;

            //event to call color customization window on left click
            this.tickerIntegrated.Click += new System.EventHandler(this.ticker_Click);

            //event to call function to select proper security on right click
            this.tickerIntegrated.OnRightClick += new Ticker.RightClick(this.ticker_OnRightClick);
            #endregion

            #region Spot Ticker

            this.lblSpot = new System.Windows.Forms.Label();
            this.TickerSpotPanel = new System.Windows.Forms.Panel();
            this.tickerSpot = new EltaDor.CustomControls.Ticker();
            this.TickerSpotPanel.Controls.Add(this.lblSpot);
            this.TickerSpotPanel.Controls.Add(this.tickerSpot);
            this.TickerSpotPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TickerSpotPanel.Location = new System.Drawing.Point(0, 75);
            this.TickerSpotPanel.Margin = new System.Windows.Forms.Padding(0);
            this.TickerSpotPanel.Name = "TickerSpotPanel";
            this.TickerSpotPanel.Size = new System.Drawing.Size(1028, 23);
            this.TickerSpotPanel.TabIndex = 29;
            this.TickerSpotPanel.Visible = false;
            this.TickerSpotPanel.Tag = 4;
            // 
            // lblSpot
            // 
            this.lblSpot.AutoSize = true;
            this.lblSpot.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpot.Location = new System.Drawing.Point(0, 5);
            this.lblSpot.Name = "lblSpot";
            this.lblSpot.Size = new System.Drawing.Size(30, 23);
            this.lblSpot.TabIndex = 3;
            this.lblSpot.Text = "Spot :";
            this.lblSpot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSpot.Visible = true;

            // 
            // tickerSpot
            // 
          
            this.tickerSpot.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            // The spot ticker is the only one that sets no Anchor here.
            // DisplayTickerColorCustomizedWindow and OpenCustomizeWindow both skip SpotTicker, so
            // the colors and 8 pt font set in this block are the ones it keeps.
            this.tickerSpot.BackColor = System.Drawing.Color.FromArgb(96, 138, 223);
            this.tickerSpot.DownTrendImage = null;
            this.tickerSpot.DownTrendImageColor = System.Drawing.Color.Maroon;
            this.tickerSpot.ForeColor = System.Drawing.Color.White;
            this.tickerSpot.IsTimerPaused = false;
            this.tickerSpot.Location = new System.Drawing.Point(46, 0);
            this.tickerSpot.MaxItemsCanbeKept = 10;
            this.tickerSpot.Name = "tickerSpot";
            this.tickerSpot.NoTrendImage = null;
            this.tickerSpot.NoTrendImageColor = System.Drawing.Color.White;
            this.tickerSpot.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.tickerSpot.Size = new System.Drawing.Size(750, 23);
            // TabIndex 2 is shared with tickerIntegrated and tickerTrades. Each sits in its own
            // panel, so the values only order controls within that panel.
            this.tickerSpot.TabIndex = 2;
            this.tickerSpot.TimerInterval = 25;
            this.tickerSpot.UpTrendImage = null;
            this.tickerSpot.UpTrendTradeImage = null;
            this.tickerSpot.UpTrendImageColor = System.Drawing.Color.Green;
            this.tickerSpot.Visible = false;

            //event to call color customization window on left click
            this.tickerSpot.Click += new System.EventHandler(this.ticker_Click);

            //event to call function to select proper security on right click
            this.tickerSpot.OnRightClick += new Ticker.RightClick(this.ticker_OnRightClick);

            #endregion

            #region Trade Ticker

            this.TickerTradePanel = new System.Windows.Forms.Panel();
            this.lblTrades = new System.Windows.Forms.Label();
            this.tickerTrades = new EltaDor.CustomControls.Ticker(); 
            this.TickerTradePanel.Controls.Add(this.lblTrades);
            this.TickerTradePanel.Controls.Add(this.tickerTrades);
            this.TickerTradePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TickerTradePanel.Location = new System.Drawing.Point(0, 50);
            this.TickerTradePanel.Margin = new System.Windows.Forms.Padding(0);
            this.TickerTradePanel.Name = "TickerTradePanel";
            this.TickerTradePanel.Size = new System.Drawing.Size(1028, 23);
            this.TickerTradePanel.TabIndex = 30;
            this.TickerTradePanel.Visible = false;
            this.TickerTradePanel.Tag = 3;
            // 
            // lblTrades
            // 
            this.lblTrades.AutoSize = true;
            this.lblTrades.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTrades.Location = new System.Drawing.Point(0, 5);
            this.lblTrades.Name = "lblTrades";
            this.lblTrades.Size = new System.Drawing.Size(40, 23);
            this.lblTrades.TabIndex = 3;
            this.lblTrades.Text = "Trade:";
            this.lblTrades.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTrades.Visible = true;
            // 
            // tickerTrades
            // 
            this.tickerTrades.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            // The trade ticker uses white text on Silver, a blue up color and a red down color,
            // and sets UpTrendTradeImageColor but no DownTrendImage. After the Customize dialog
            // returns OK, and after a right click through DisplayTickerColorCustomizedWindow, the
            // up and down colors are replaced by the saved Buy Indicator and Sell Indicator
            // colors.
            this.tickerTrades.BackColor = System.Drawing.Color.Silver;
            this.tickerTrades.UpTrendTradeImage = null;
            this.tickerTrades.UpTrendTradeImageColor = System.Drawing.Color.Red;
            this.tickerTrades.DownTrendImageColor = System.Drawing.Color.Red;
            this.tickerTrades.ForeColor = System.Drawing.Color.White;
            this.tickerTrades.IsTimerPaused = false;
            this.tickerTrades.Location = new System.Drawing.Point(46, 0);
            this.tickerTrades.MaxItemsCanbeKept = 10;
            this.tickerTrades.Name = "tickerTrades";
            this.tickerTrades.NoTrendImage = null;
            this.tickerTrades.NoTrendImageColor = System.Drawing.Color.White;
            this.tickerTrades.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.tickerTrades.Size = new System.Drawing.Size(750, 23);
            this.tickerTrades.TabIndex = 2;
            this.tickerTrades.TimerInterval = 25;
            this.tickerTrades.UpTrendImage = null;
            this.tickerTrades.UpTrendImageColor = System.Drawing.Color.Blue;
            this.tickerTrades.Visible = false;

            //event to call color customization window on left click
            this.tickerTrades.Click += new System.EventHandler(this.ticker_Click);

            //event to call function to select proper security on right click
            this.tickerTrades.OnRightClick += new Ticker.RightClick(this.ticker_OnRightClick);
            #endregion        


            // SuspendLayout holds layout while the five panels are added, and ResumeLayout(true)
            // then runs one layout pass. Every panel docks to the bottom, so the order of these
            // Add calls decides how the strips stack.
            this.TickerCommonPanel.SuspendLayout();
            this.TickerCommonPanel.Controls.Add(this.TickerEqPanel);
            this.TickerCommonPanel.Controls.Add(this.TickerDerivativePanel);
            this.TickerCommonPanel.Controls.Add(this.TickerItegratedPanel);
            this.TickerCommonPanel.Controls.Add(this.TickerSpotPanel);
            this.TickerCommonPanel.Controls.Add(this.TickerTradePanel);
            this.TickerCommonPanel.ResumeLayout(true);
        }
        #endregion

        #region Open Customize Window
        /// <summary>
        /// Refreshes the combo box through ReBindComboBox. Any exception is caught and dropped, so
        /// the call returns normally whether or not the rebind succeeded.
        /// </summary>
        public void DeleteActiveClient(string ClientCode)
        {
            try
            {
                ReBindComboBox();
            }
            catch { }
        }

        /// <summary>
        /// Right-click handler shared by all five tickers. The trade ticker gets a segment choice
        /// through SelectSegment. Every other ticker goes through OpenTickerPortFolio and then has
        /// its saved colors and font reapplied.
        /// </summary>
        private void ticker_OnRightClick(object sender, EventArgs e)
        {
            string strTickerId = "";
            string strTickerName = "";
            // Maps the control's Name, compared in upper case, to the id and display name used as
            // keys in CustomizeUserInterface. A name that matches no case leaves both strings
            // empty.
            switch (((Ticker)(sender)).Name.ToUpper())
            {
                case "TICKEREQ":
                    strTickerId = "CashTicker";
                    strTickerName = "Cash Ticker";
                    break;

                case "TICKERDER":
                    strTickerId = "DervTicker";
                    strTickerName = "Derv Ticker";
                    break;

                case "TICKERINTEGRATED":
                    strTickerId = "IntegratedTicker";
                    strTickerName = "Integrated Ticker";
                    break;

                case "TICKERSPOT":
                    strTickerId = "SpotTicker";
                    strTickerName = "Spot Ticker";
                    break;

                case "TICKERTRADES":
                    strTickerId = "TradeTicker";
                    strTickerName = "Trade Ticker";
                    break;
            }
            // Only tickerTrades takes this branch. The id and name resolved above are not used on
            // this path.
            if (((Ticker)(sender)).Name.ToUpper() == "TICKERTRADES")
            {
                // The using covers the following if, so the dialog is disposed after the OK
                // handling, or at once on any other result. A non-OK result leaves both the ticker
                // and TickerTrade as they were.
                using (SelectSegment _objTradeTickerSegment = new SelectSegment())
                if (DialogResult.OK == _objTradeTickerSegment.ShowDialog())
                {                    
                        ((Ticker)(sender)).ClearTickerItems();
                        ((Ticker)(sender)).ViewTicker.LoadPortPolioDetails(_objTradeTickerSegment.SelectedSecurities);
                        // TickerTrade is built from the chosen segment and the Text of
                        // checkedListBoxSegment. Text containing "NSE D" is tested first, so it
                        // wins if both markers appear, and gives the segment plus ",FONSE". Text
                        // containing "BSE D" gives the segment plus ",FOBSE". Any other text
                        // appends its first space-separated word with no comma: segment "S" with
                        // text "NSE Cash" gives "SNSE".
                        if (_objTradeTickerSegment.checkedListBoxSegment.@Text.Contains("NSE D"))
                        {
                            TickerTrade = _objTradeTickerSegment._selectedSegment.ToString() + "," + "FONSE";

                        }
                        else if (_objTradeTickerSegment.checkedListBoxSegment.@Text.Contains("BSE D"))
                        {
                            TickerTrade = _objTradeTickerSegment._selectedSegment.ToString() + "," + "FOBSE";
                        }
                        else
                            TickerTrade = _objTradeTickerSegment._selectedSegment.ToString() + _objTradeTickerSegment.checkedListBoxSegment.@Text.Split(' ')[0];
                }

            }
            else
            {
                // Every ticker except the integrated one is emptied before the portfolio dialog
                // opens, so it stays empty if that dialog is cancelled. The integrated ticker
                // keeps its items unless OK is pressed, in which case OpenTickerPortFolio clears
                // it.
                if (!(((Ticker)(sender)).Name.ToUpper().Equals("TICKERINTEGRATED")))
                {
                    ((Ticker)(sender)).ClearTickerItems();
                }
                OpenTickerPortFolio(sender as Ticker);
                // Runs whatever the portfolio dialog returned. It opens no window: it records this
                // ticker in the shared fields and reapplies the saved colors and font, which
                // changes nothing visible for the spot ticker.
                DisplayTickerColorCustomizedWindow(strTickerId, strTickerName, sender as Ticker);
            }
        }



        /// <summary>
        /// Left-click handler. It resolves the same id and name pair as ticker_OnRightClick and
        /// passes them to OpenCustomizeWindow; an unrecognized control name passes two empty
        /// strings.
        /// </summary>
        private void ticker_Click(object sender, EventArgs e)
        {
            string strTickerId = "";
            string strTickerName = "";
            switch (((Ticker)(sender)).Name.ToUpper())
            {
                case "TICKEREQ":
                    strTickerId = "CashTicker";
                    strTickerName = "Cash Ticker";
                    break;

                case "TICKERDER":
                    strTickerId = "DervTicker";
                    strTickerName = "Derv Ticker";
                    break;

                case "TICKERINTEGRATED":
                    strTickerId = "IntegratedTicker";
                    strTickerName = "Integrated Ticker";
                    break;

                case "TICKERSPOT":
                    strTickerId = "SpotTicker";
                    strTickerName = "Spot Ticker";
                    break;

                case "TICKERTRADES":
                    strTickerId = "TradeTicker";
                    strTickerName = "Trade Ticker";
                    break;
            }
            OpenCustomizeWindow(strTickerId, strTickerName, sender as Ticker);
        }

        /// <summary>
        /// Shows PortFolioSelectionForm modally. On OK the ticker is cleared, the selection's
        /// TableName is stored in that ticker's field, and the selection is loaded. Names are
        /// compared here with exact case, unlike the upper-cased switch in the handlers. The spot
        /// ticker has no field here, so its selection is loaded but its table name is not kept.
        /// </summary>
        private void OpenTickerPortFolio(Ticker ticker)
        {
            using (PortFolioSelectionForm __objPortFolioSelectionForm = new PortFolioSelectionForm())
            if (DialogResult.OK == __objPortFolioSelectionForm.ShowDialog())
            {
                ticker.ClearTickerItems();
                if (((Control)ticker).Name.Equals("tickerIntegrated"))
                {
                    Tickerint = __objPortFolioSelectionForm.SelectedSecurities.TableName.ToString();
                }
                else
                    if (((Control)ticker).Name.Equals("tickerEq"))
                    {
                        Tickerequity = __objPortFolioSelectionForm.SelectedSecurities.TableName.ToString();
                    }
                    else
                        if (((Control)ticker).Name.Equals("tickerDer"))
                        {
                            Tickerderivative = __objPortFolioSelectionForm.SelectedSecurities.TableName.ToString();
                        }

                // The clear at the top of this block has already run, so loading starts from an
                // emptied ticker.
                ticker.ViewTicker.LoadPortPolioDetails(__objPortFolioSelectionForm.SelectedSecurities);
            }
        }

        /// <summary>
        /// Applies the saved colors and font to the given ticker.
        /// </summary>
        private void DisplayTickerColorCustomizedWindow(string _tickerId, string _tickerName, Ticker _ticker)
        {
            // The shared fields are set first, so they hold this ticker even if a later lookup
            // throws. The catch discards any exception, keeping whatever colors were assigned
            // before the failure.
            try
            {
                tickerId = _tickerId;
                tickerName = _tickerName;
                ticker = _ticker;

                // SpotTicker receives no saved settings at all and keeps the colors and font from
                // IntializeTicker.
                if (!_tickerId.Equals("SpotTicker"))
                {
                    _ticker.BackColor = EltaDor.Framework.CustomizeUserInterface.GetColor(_tickerId, _tickerName, "BackgroundColor");
                    // The trade ticker takes only a saved background color here, so its foreground
                    // and no-trend colors stay as built.
                    if (!_tickerId.Equals("TradeTicker"))
                    {
                        _ticker.ForeColor = EltaDor.Framework.CustomizeUserInterface.GetColor(_tickerId, _tickerName, "ForegroundColor");
                        _ticker.NoTrendImageColor = EltaDor.Framework.CustomizeUserInterface.GetColor(_tickerId, "No-Trend", "ForegroundColor");
                    }

                    // Reads the fields tickerId and ticker, which equal the parameters after the
                    // assignments above. The trade ticker's up and down colors come from the Buy
                    // Indicator and Sell Indicator entries; the other tickers use Up-Trend and
                    // Down-Trend.
                    if (tickerId.Equals("TradeTicker"))
                    {
                        ticker.UpTrendImageColor = EltaDor.Framework.CustomizeUserInterface.GetColor(tickerId, "Buy Indicator", "ForegroundColor");
                        ticker.DownTrendImageColor = EltaDor.Framework.CustomizeUserInterface.GetColor(tickerId, "Sell Indicator", "ForegroundColor");
                    }
                    else
                    {
                        _ticker.UpTrendImageColor = EltaDor.Framework.CustomizeUserInterface.GetColor(_tickerId, "Up-Trend", "ForegroundColor");
                        _ticker.DownTrendImageColor = EltaDor.Framework.CustomizeUserInterface.GetColor(_tickerId, "Down-Trend", "ForegroundColor");
                    }
                    // Applied to every ticker that reaches this block, including the trade ticker.
                    _ticker.Font = EltaDor.Framework.CustomizeUserInterface.GetFont(_tickerId);
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Opens the Customize dialog for one ticker and, on OK, reapplies saved settings with the
        /// same rules as DisplayTickerColorCustomizedWindow. The Ticker's _openCustomizeWindow flag
        /// is true while the dialog is open.
        /// </summary>
        private void OpenCustomizeWindow(string _tickerId, string _tickerName, Ticker _ticker)
        {
            try
            {
                // Raised before the dialog opens and lowered at the end of the method. For the
                // trade ticker it is lowered earlier, just before its items are rebuilt.
                _ticker._openCustomizeWindow = true;

                Customize __CustomeForm = null;
                if (__CustomeForm == null || __CustomeForm.IsDisposed)
                {
                    __CustomeForm = new Customize(_tickerId);

                    // The shared fields are set before ShowDialog, so they name this ticker for as
                    // long as the dialog is open.
                    tickerId = _tickerId;
                    tickerName = _tickerName;
                    ticker = _ticker;

                    // ShowDialog blocks until the dialog closes. Only DialogResult.OK applies the
                    // saved values; any other result leaves the ticker's appearance unchanged.
                    DialogResult returnValue = __CustomeForm.ShowDialog();
                    if (returnValue.Equals(DialogResult.OK))
                    {
                        // SpotTicker is skipped, and the trade ticker again gets no foreground or
                        // no-trend color, matching DisplayTickerColorCustomizedWindow.
                        if (!_tickerId.Equals("SpotTicker"))
                        {
                            _ticker.BackColor = EltaDor.Framework.CustomizeUserInterface.GetColor(_tickerId, _tickerName, "BackgroundColor");
                            if (!_tickerId.Equals("TradeTicker"))
                            {
                                _ticker.ForeColor = EltaDor.Framework.CustomizeUserInterface.GetColor(_tickerId, _tickerName, "ForegroundColor");
                                _ticker.NoTrendImageColor = EltaDor.Framework.CustomizeUserInterface.GetColor(_tickerId, "No-Trend", "ForegroundColor");
                            }
                            if (tickerId.Equals("TradeTicker"))
                            {
                                ticker.UpTrendImageColor = EltaDor.Framework.CustomizeUserInterface.GetColor(tickerId, "Buy Indicator", "ForegroundColor");
                                ticker.DownTrendImageColor = EltaDor.Framework.CustomizeUserInterface.GetColor(tickerId, "Sell Indicator", "ForegroundColor");
                            }
                            else
                            {
                                _ticker.UpTrendImageColor = EltaDor.Framework.CustomizeUserInterface.GetColor(_tickerId, "Up-Trend", "ForegroundColor");
                                _ticker.DownTrendImageColor = EltaDor.Framework.CustomizeUserInterface.GetColor(_tickerId, "Down-Trend", "ForegroundColor");
                            }
                            _ticker.Font = EltaDor.Framework.CustomizeUserInterface.GetFont(_tickerId);
                        }
                    }
                    // Runs on any dialog result, so even a cancelled dialog rebuilds the trade
                    // ticker. Its flag is lowered, its items cleared and
                    // BuildTradeTickerItemAndSend called, in that order.
                    if (_tickerId.Equals("TradeTicker"))
                    {
                        ticker._openCustomizeWindow = false;
                        ticker.ClearTickerItems();
                        ticker.ViewTicker.BuildTradeTickerItemAndSend();
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here explicitly.
                    __CustomeForm.Dispose();
                }
                // Lowered for every ticker once the dialog and any trade rebuild are finished.
                _ticker._openCustomizeWindow = false;

            }
            catch
            { }
        }

        #endregion

        /// <summary>
        /// Only forwards to LoadLogonForm.
        /// </summary>
        private void DoSplash()
        {
            LoadLogonForm();
        }

    }
}
