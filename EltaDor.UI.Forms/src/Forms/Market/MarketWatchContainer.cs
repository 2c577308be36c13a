/*
 * Hosts market watch and live watch forms as borderless child forms inside the pages of a
 * bottom-aligned tab control. Each page is titled with its form's text plus a "   X" marker, and
 * the mouse handler hit-tests that marker's area to close the page. The container's caption
 * follows the selected or renamed page, with the marker stripped. Closing asks for confirmation,
 * and with several pages it also asks whether to cancel, close only the current page or close all.
 * A static open flag and a static page counter are shared by every instance and reset on a full
 * close.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{   
   public class MarketWatchContainer : BaseForm
    {
        #region Declaration


        private const int cGrip = 16;      
        private const int cCaption = 32;
        /// <summary>
        /// Static, so it is shared by every container: each constructor sets it and any full close
        /// clears it, even though the property below reads and writes it as if it were per
        /// instance.
        /// </summary>
        private static bool _IsMarketWatchContainerOpen = false;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Standard dispose method to clean-up resources.
        /// </summary>
        /// <param name="disposing">If true then it disposes the object.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is anchored bottom-right so it moves with the tab control's lower edge when
        /// the form is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMarketWatch = new System.Windows.Forms.TabControl();
            this.lblScripDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tabMarketWatch
            // 
            this.tabMarketWatch.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabMarketWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMarketWatch.HotTrack = true;
            this.tabMarketWatch.Location = new System.Drawing.Point(0, 0);
            this.tabMarketWatch.Margin = new System.Windows.Forms.Padding(0);
            this.tabMarketWatch.Name = "tabMarketWatch";
            this.tabMarketWatch.Padding = new System.Drawing.Point(0, 0);
            this.tabMarketWatch.SelectedIndex = 0;
            this.tabMarketWatch.Size = new System.Drawing.Size(1064, 505);
            this.tabMarketWatch.TabIndex = 0;
            this.tabMarketWatch.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabMarketWatch_Selected);
            this.tabMarketWatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabMarketWatch_KeyDown);
            this.tabMarketWatch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabMarketWatch_MouseDown);
            this.tabMarketWatch.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tabMarketWatch_PreviewKeyDown);
            // 
            // lblScripDescription
            // 
            this.lblScripDescription.AutoSize = true;            
            this.lblScripDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblScripDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblScripDescription.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScripDescription.ForeColor = System.Drawing.Color.Indigo;
            this.lblScripDescription.Location = new System.Drawing.Point(751, 484);
            this.lblScripDescription.Name = "lblScripDescription";
            this.lblScripDescription.TabIndex = 21;
            this.lblScripDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MarketWatchContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 505);
            this.Controls.Add(this.tabMarketWatch);
            this.Controls.Add(this.lblScripDescription);
            this.MaximizeBox = false;
            this.Name = "MarketWatchContainer";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Market Watch";
            this.Activated += new System.EventHandler(this.MarketWatchContainer_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarketWatchContainer_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the open status of the market watch container.
        /// </summary>
        public bool IsMarketWatchContainerOpen
        {
            get
            {
                return _IsMarketWatchContainerOpen;
            }

            set
            {
                _IsMarketWatchContainerOpen =value;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for MarketWatchContainer.
        /// </summary>
        public MarketWatchContainer()
        {
            InitializeComponent();
            formCustomize("MarketWatchContainer", true);
            // Because the flag is static, constructing any further container also marks it open.
            _IsMarketWatchContainerOpen = true;
        }

        #endregion

        #region Private Methods
      
        private void tabMarketWatch_MouseDown(object sender, MouseEventArgs e)
        {     
            try
            {
                // Each tab header is tested in turn until the click falls inside one page's close
                // hotspot.
                for (int I = 0; I < tabMarketWatch.TabPages.Count; I++)
                {
                    Rectangle r = tabMarketWatch.GetTabRect(I);
                    // The hotspot is a 15x15 square at the right end of the header, 4 px below its
                    // top, under the "   X" suffix; for a header with Right=120 and Top=2 it
                    // covers x 105 to 119 and y 6 to 20.
                    Rectangle closeButton = new Rectangle(r.Right - 15, r.Top + 4, 15, 15);
                    if (closeButton.Contains(e.Location))
                    {
                        DialogResult Result = CommonUtility.ShowMessage("Do you want to Close Market Watch.", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        // Answering No leaves the page and its embedded form untouched.
                        if (Result == DialogResult.No) return;
                        ((Form)tabMarketWatch.TabPages[I].Controls[0]).Close();
                        // With other pages present only this page is removed; the loop breaks
                        // because RemoveAt shifts the remaining indexes.
                        if (tabMarketWatch.TabPages.Count > 1)
                        {
                            this.tabMarketWatch.TabPages.RemoveAt(I);
                            break;
                        }
                        else
                        {
                            //if multiwatch window has only one tab and we closes that tab, we should close the multiwatch window also
                            _IsMarketWatchContainerOpen = false;
                            // The flag is cleared first so FormClosing skips its confirmation
                            // prompt, and with a single page it also skips the close-choice dialog
                            // before running the full cleanup.
                            this.Close();
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                               
            }
        }
        /// <summary>
        /// Tracks the Ctrl+1 size toggle; it starts false, so the first press enlarges the form.
        /// </summary>
        bool isMaximize;
        /// <summary>
        /// Set by RemoveCurrentTab so the close that follows removing the last page does not prompt
        /// again.
        /// </summary>
        private bool _isInSideMW;
        public bool _portfoliomodifiedMSG;
      
        private void MarketWatchContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When the owner or MDI parent is closing, all prompts and the tab cleanup below
                // are skipped; the enum name is compared as a string, so
                // CloseReason.MdiFormClosing bypasses the whole block.
                if (!(e.CloseReason.ToString().Equals("FormOwnerClosing") || e.CloseReason.ToString().Equals("MdiFormClosing")))
                {
                    string strForcefullClose = "";
                    if (this.Tag != null)
                        strForcefullClose = this.Tag.ToString();
                    // A Tag of "FORCECLOSE" skips both prompts but still falls through to the full
                    // cleanup.
                    if (!strForcefullClose.Equals("FORCECLOSE"))
                    {

                        // Asks only while the shared flag is still set and the close did not come
                        // from RemoveCurrentTab.
                        if (_IsMarketWatchContainerOpen == true && _isInSideMW == false)
                        {
                            DialogResult Result = CommonUtility.ShowMessage("Do you want to Close Market Watch.", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                            if (Result == DialogResult.No)
                            {
                                e.Cancel = true;
                                return;
                            }
                            _isInSideMW = false;
                        }

                        // With more than one page, the dialog's iStatus decides the result: "NO"
                        // cancels, "CURRENT" closes only the selected page and keeps the
                        // container, and any other value falls through to close everything.
                        if (tabMarketWatch.TabCount > 1)
                        {
                            MarketWatchContainerCloseBox closeSubWatch = new MarketWatchContainerCloseBox();
                            closeSubWatch.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            closeSubWatch.ShowDialog();
                            string strStatus = closeSubWatch.iStatus;
                            // The status is read before Dispose, so nothing on the disposed dialog
                            // is accessed.
                            closeSubWatch.Dispose();
                            if (strStatus.Equals("NO"))
                            {
                                e.Cancel = true;                                
                                return;
                            }
                            else if (strStatus.Equals("CURRENT"))
                            {
                                ((Form)tabMarketWatch.TabPages[tabMarketWatch.SelectedIndex].Controls[0]).Close();
                                this.tabMarketWatch.TabPages.Remove(this.tabMarketWatch.SelectedTab);
                                // Cancelling here keeps the container open after only the selected
                                // page has been removed.
                                e.Cancel = true;
                                return;
                            }
                        }
                        
                    }
                    // On the full-close path the shared open flag goes off and the shared page
                    // counter returns to 1.
                    _IsMarketWatchContainerOpen = false;
                    MarketWatchTabNo = 1;
                    // The count is captured once because pages are removed inside the loop.
                    int tabCount = tabMarketWatch.TabPages.Count;
                    for (int i = 0;  i < tabCount; i++)
                    {
                        // Each pass works on whichever page is selected at that moment; after a
                        // removal the control selects another page.
                        int currentTabIndex = tabMarketWatch.SelectedIndex;
                        // Pages without an embedded control skip the Close call.
                        if (tabMarketWatch.TabPages[currentTabIndex].Controls.Count > 0)
                        {
                            ((Form)tabMarketWatch.TabPages[currentTabIndex].Controls[0]).Close();
                        }
                        // With three pages, the first two passes remove one page each, and the
                        // last pass finds one page left and removes it too. A page is kept only if
                        // more than one is still present on the final pass.
                        if (!(i == tabCount - 1 && tabMarketWatch.TabPages.Count > 1))
                            tabMarketWatch.TabPages.RemoveAt(currentTabIndex);
                    }
                    _portfoliomodifiedMSG = false;
                }
            }
            catch (Exception)
            {
                // Any exception ends the handler without setting Cancel, so the form still closes.
                return;
            }
            
        }
        public Label lblScripDescription;      
        private TabControl tabMarketWatch;
        /// <summary>
        /// Static counter: it rises by one per page added by any instance and is reset to 1 on a
        /// full close, so after the first page is added it reads 2.
        /// </summary>
        static int MarketWatchTabNo = 1;
        /// <summary>
        /// True while the border and caption are shown; TitleBar flips it.
        /// </summary>
        public bool isTitleBar = true;
        /// <summary>
        /// custom close it will remove current tab and whole multi will closes if current tab is last tab.
        /// </summary>
        public void RemoveCurrentTab()
        {
            // The page is removed without closing its embedded form. When no pages remain,
            // _isInSideMW is set so FormClosing skips its prompt, and the count of zero also skips
            // the close-choice dialog.
            this.tabMarketWatch.TabPages.Remove(this.tabMarketWatch.SelectedTab);
            if (tabMarketWatch.TabPages.Count == 0)
            {
                _isInSideMW = true;
                this.Close();
            }
        }
        #endregion

        #region Event Handler
       
        /// <summary>
        /// Adds a new tab containing existing MarketWatchForm
        /// </summary>
        /// <param name="mrk">Existing MarketWatchForm object</param>
        public void AddExistingMarketWatchInNewTab(MarketWatchForm mrk)
        {
            int MaxWatchLimit = ConfigurationService.MarketWatchLimit;
            // -1 means no limit; otherwise a page is added only while the count is below the
            // limit, so with a limit of 5 and 5 pages open the message is shown instead.
            if (MaxWatchLimit == -1 || MaxWatchLimit > tabMarketWatch.TabCount)
                OpenExistingMarketWatchInNewTab(mrk);
            else
            {
                MessageBox.Show("Number of MarketWatch are more than the specified limit of " + Convert.ToString(ConfigurationService.MarketWatchLimit) + ".", "EltaDor");               
            }
        }


        /// <summary>
        /// Adds a new tab containing an existing LiveWatchForm, within the same watch limit.
        /// </summary>
        /// <param name="live">Existing LiveWatchForm object</param>
        public void AddExistingLiveWatchInNewTab(LiveWatchForm live)
        {
            // The same configured limit and check apply to live watch pages.
            int MaxWatchLimit = ConfigurationService.MarketWatchLimit;
            if (MaxWatchLimit == -1 || MaxWatchLimit > tabMarketWatch.TabCount)
                OpenExistingMarketWatchInNewTab(live);
            else
            {
                MessageBox.Show("Number of MarketWatch are more than the specified limit of " + Convert.ToString(ConfigurationService.MarketWatchLimit) + ".", "EltaDor");
            }
        }

        private void OpenExistingMarketWatchInNewTab(Form mrk)
        {
            // A form must be non-top-level before it can be added to another control's Controls
            // collection; Windows Forms rejects a top-level form there.
            mrk.FormBorderStyle = FormBorderStyle.None;
            mrk.TopLevel = false;
            TabPage tp = new TabPage();

            // The handler is attached before Text is assigned, so the assignment below already
            // updates the container's caption.
            tp.TextChanged += new EventHandler(tbp_TextChanged);
            tabMarketWatch.TabPages.Add(tp);
            tp.Controls.Add(mrk);

            mrk.Show();
            // The three-space-plus-X suffix is stripped again in both caption handlers and marks
            // the area the mouse handler treats as the close button.
            tp.Text = mrk.Text + "   X";
            tabMarketWatch.SelectedTab = tp;

            MarketWatchTabNo++;
            mrk.Dock = DockStyle.Fill;
            mrk.WindowState = System.Windows.Forms.FormWindowState.Normal;
            // Counter minus one above 1 means at least two pages have been added since the last
            // reset. The first add gives 2, so the container comes to front; the second gives 3,
            // so it goes back when both preferences are set.
            if (MarketWatchTabNo - 1 > 1 && EltaDor.Framework.Controllers.PreferencesController.IsActiveWindowOnMWtach && EltaDor.Framework.Controllers.PreferencesController.IsMarketWatchTabWise)
            {
                this.SendToBack();
            }
            else
            {
                this.BringToFront();
            }
        }
        /// <summary>
        /// handles event of tab page text changed, to change text of main form also
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        void tbp_TextChanged(object sender, EventArgs e)
        {
          // The caption follows whichever page's text changed, which may not be the selected page.
          this.Text = ((TabPage)sender).Text.Replace("   X", "").Trim();
        }

        /// <summary>
        /// Handles the tab selection event to change text of main window based on selected tab.
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">An TabControlEventArgs that contains the event data.</param>
        private void tabMarketWatch_Selected(object sender, TabControlEventArgs e)
        {
            // Any exception in this handler, including from the cast or call below, is swallowed
            // by the empty catch.
            try
            {
                // When descriptions are enabled, a page switch clears and hides the label so the
                // previous scrip's text is not left showing until DisplayToolTip sets it again.
                if (!EltaDor.Framework.Controllers.PreferencesController.HideScripDescriptionToolTipinMarketwatch)
                {
                    lblScripDescription.Text = string.Empty;
                    lblScripDescription.Visible = false;
                }
                if (((TabControl)sender).SelectedTab != null)
                {
                    this.Text = ((TabControl)sender).SelectedTab.Text.Replace("   X", "").Trim();
                }
                // SelectedIndex is the page's position in TabPages. The
                // count check only guards the indexer from going past the end.
                if (((TabControl)sender).SelectedTab != null && this.tabMarketWatch.TabPages.Count > ((TabControl)sender).SelectedIndex)
                {

                    ((MarketWatchForm)tabMarketWatch.TabPages[((TabControl)sender).SelectedIndex].Controls[0]).SetSelectedQuotepacket();


                }
            }
            catch
            {


            }
            
        }

        /// <summary>
        /// Handles the key down event.
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">An KeyEventArgs that contains the event data.</param>
        private void tabMarketWatch_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+1 switches between the configured minimum size and the configured full size
            // placed at the origin.
            if (e.Control && e.KeyCode == Keys.D1)
            {
                if (isMaximize == true)
                {
                    this.ClientSize = new System.Drawing.Size(EltaDor.Utility.ConfigurationService.MDI_Min_Wdith, EltaDor.Utility.ConfigurationService.MDI_Min_Height);
                }
                else
                {
                    this.Location = new System.Drawing.Point(0, 0);
                    this.ClientSize = new System.Drawing.Size(EltaDor.Utility.ConfigurationService.MDI_X, EltaDor.Utility.ConfigurationService.MDI_Y);
                }
                isMaximize = !isMaximize;
            }
            // Tab moves forward and Shift+Tab moves back, wrapping at both ends: with three pages,
            // Tab on index 2 selects 0 and Shift+Tab on 0 selects 2.
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                // Equals(Keys.Shift) is true only when Shift is the sole modifier held.
                if (System.Windows.Forms.Control.ModifierKeys.Equals(Keys.Shift))
                {
                    if (this.tabMarketWatch.SelectedIndex > 0)
                        this.tabMarketWatch.SelectedIndex = this.tabMarketWatch.SelectedIndex - 1;
                    else
                        this.tabMarketWatch.SelectedIndex = this.tabMarketWatch.TabPages.Count - 1;
                }
                else if (this.tabMarketWatch.SelectedIndex < this.tabMarketWatch.TabPages.Count - 1)
                {
                    this.tabMarketWatch.SelectedIndex = this.tabMarketWatch.SelectedIndex + 1;
                }
                else
                {
                    this.tabMarketWatch.SelectedIndex = 0;
                }
            }
            else if (System.Windows.Forms.Control.ModifierKeys.Equals(Keys.Shift) && e.Control)
            {
                if (this.tabMarketWatch.SelectedIndex > 0)
                    this.tabMarketWatch.SelectedIndex = this.tabMarketWatch.SelectedIndex - 1;
                else
                    this.tabMarketWatch.SelectedIndex = this.tabMarketWatch.TabPages.Count - 1;
            }
        }

        /// <summary>
        /// Handles the key down event.
        /// </summary>
        /// <param name="sender">Source of even</param>
        /// <param name="e">An PreviewKeyDownEventArgs that contains the event data.</param>
        private void tabMarketWatch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab is handled here as well because focus navigation would otherwise take the key
            // first. The Ctrl check keeps a Ctrl+Tab that KeyDown handled from being
            // applied twice.
            if (e.KeyCode == System.Windows.Forms.Keys.Tab && !e.Control)
            {
                // This uses the same wrap-around stepping as KeyDown.
                if (System.Windows.Forms.Control.ModifierKeys.Equals(Keys.Shift))
                {
                    if (this.tabMarketWatch.SelectedIndex > 0)
                        this.tabMarketWatch.SelectedIndex = this.tabMarketWatch.SelectedIndex - 1;
                    else
                        this.tabMarketWatch.SelectedIndex = this.tabMarketWatch.TabPages.Count - 1;
                }
                else if (this.tabMarketWatch.SelectedIndex < this.tabMarketWatch.TabPages.Count - 1)
                {
                    this.tabMarketWatch.SelectedIndex = this.tabMarketWatch.SelectedIndex + 1;
                }
                else
                {
                    this.tabMarketWatch.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Hadles the Activate event.
        /// </summary>
        /// <param name="sender">Source of event.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void MarketWatchContainer_Activated(object sender, EventArgs e)
        {       
            
            // With both preferences on, each activation pushes the container behind other windows.
            if (EltaDor.Framework.Controllers.PreferencesController.IsActiveWindowOnMWtach && EltaDor.Framework.Controllers.PreferencesController.IsMarketWatchTabWise)
            {
                this.SendToBack();
            }
            // When the shared isCloseForm flag is set, the selected page's form gets focus and
            // receives a Shift+Down keystroke synchronously; clearing the flag afterwards keeps
            // this from repeating on later activations.
            if (this.tabMarketWatch.SelectedTab != null && EltaDor.Utility.ConfigurationService.isCloseForm)
            {
                this.tabMarketWatch.SelectedTab.Controls[0].Focus();
                System.Windows.Forms.SendKeys.SendWait("+{DOWN}");
                EltaDor.Utility.ConfigurationService.isCloseForm = false;
            }
          
        }

        #endregion

        /// <summary>
        /// Toggles the title bar and border. The 8 and 27 pixel adjustments are added when hiding
        /// and taken off when showing, so the non-workspace client size returns to where it
        /// started. In workspace mode only the 8 pixel width added for a single tab is taken off
        /// when showing.
        /// </summary>
        public void TitleBar(bool isworkspace)
        {
            try
            {
                int currentWidth, currentHeight;
                Size size = this.ClientSize;
                currentWidth = size.Width;
                currentHeight = this.ClientSize.Height;
                if (isTitleBar == true)
                {
                    this.FormBorderStyle = FormBorderStyle.None;
                    if (!isworkspace)
                    {                      
                        // Hiding outside workspace mode grows the client area, so 1064x505 becomes
                        // 1072x532, and showing later subtracts the same amounts.
                        this.ClientSize = new Size(currentWidth + 8, (currentHeight) + 27);
                    }
                    else
                    {
                        // In workspace mode with several pages the size is left as it is; with one
                        // page only the width grows by 8.
                        if (this.tabMarketWatch.TabPages.Count > 1)

                            this.ClientSize = new Size(currentWidth , (currentHeight));
                        else
                            this.ClientSize = new Size(currentWidth + 8, currentHeight);
                    }
                    isTitleBar = false;
                    // The form's name stays in the shared list while its title bar is hidden and
                    // is removed when it is shown again.
                    ConfigurationService._formTitleBar.Add(this.Name);
                }
                else
                {
                    this.FormBorderStyle = FormBorderStyle.Sizable;  
                    // With several pages in workspace mode no size change is made, which matches
                    // the hide branch.
                    if (!isworkspace)                    
                        this.ClientSize = new Size(currentWidth - 8, (currentHeight) - 27);
                    else if (this.tabMarketWatch.TabPages.Count <= 1)
                        this.ClientSize = new Size(currentWidth - 8, currentHeight);
                    isTitleBar = true;
                    ConfigurationService._formTitleBar.Remove(this.Name);
                }
            }
            catch { }
        }
        public void DisplayToolTip(string scripdesription) 
        {
            try
            {
                // The label is only shown when the preference does not hide scrip descriptions.
                if (!EltaDor.Framework.Controllers.PreferencesController.HideScripDescriptionToolTipinMarketwatch)
                {
                    if (!lblScripDescription.Visible)
                        lblScripDescription.Visible = true;
                    // It is placed flush right, 18 px above the tab control's bottom over the
                    // header strip; with a 1064x505 tab control and a 200 px label it lands at
                    // (864, 487).
                    lblScripDescription.Location = new Point(tabMarketWatch.Width - lblScripDescription.Width, tabMarketWatch.Height -18);
                    lblScripDescription.Text = scripdesription;
                    // The tab control was added to Controls first and sits above the label in
                    // z-order, so the label must be raised to be seen.
                    lblScripDescription.BringToFront();
                }
            }
            catch { }
        }
    }
}
