/*
 * Shows the suspended securities in a read-only virtual grid. The constructor wraps the grid and
 * its context menu in a VirtualGridDataView. Load configures that view, binds it as the grid's
 * data source, then starts loadSuspendedScrips on a thread-pool thread, which fetches the records
 * into _lookUpObjects and pushes them into the view. A context menu entry reuses those records to
 * build a market watch form. Workspace save and load move colors, size, position and border style
 * through a Hashtable, and LoadWorkspaceDetails sets _isLoadingFromWorkspace before Show so that
 * Load skips its default customization.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// This form displays the list oif suspended securities.
    /// </summary>
    public partial class SuspendedSecuritiesForm : BaseForm, ICustomize, IWorkspace, IPrintable
    {
        #region Variables
        /// <summary>
        /// This member is used to store the view instance of form.
        /// </summary>
        VirtualGridDataView _suspendedSecurityView;
        /// <summary>
        /// To check is loading from workspace
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// To keep the looked up suspended scrips.
        /// </summary>
        private ExternalFields[] _lookUpObjects;
        /// <summary>
        /// Prefix of the error message codes.
        /// </summary>
        private string strMessageString = "Forms.View.SuspendedSecuritiesForm.";
        #endregion Variables
        /// <summary>
        /// Delegate used to load the suspended scrips asynchronously.
        /// </summary>
        private delegate void LoadScrips();
        #region Constructor
        /// <summary>
        /// This is the Constructor Of SuspendedSecuritiesForm form that initializes SuspendedSecuritiesForm
        /// </summary>
        public SuspendedSecuritiesForm()
        {
            // Must run first, because the view built below takes the grid and context menu this
            // call creates.
            InitializeComponent();

            // The view's Name is passed to applyLayout right after, so the layout lookup depends
            // on the arguments given here.
            _suspendedSecurityView = new VirtualGridDataView(
                 grdSuspendedSecurities as IVirtualGrid,
                 ctxtMenuSuspendedSecurity,
                 "DO",
                 "Security Suspended");
            this.applyLayout(_suspendedSecurityView.Name);
        }
        #endregion Constructor
        #region Methods
        /// <summary>
        /// This event is fired when Form is loaded.
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void SuspendedSecuritiesForm_Load(object sender, EventArgs e)
        {
            // Only the UI setup is inside this try; the background load, title and theme steps
            // after it still run if setup throws.
            try
            {
                //attaching event to opening of the context menu.
                ctxtMenuSuspendedSecurity.Opening += new CancelEventHandler(ctxtMenuSuspendedSecurity_Opening);
                //attaching event to suspended column profile
                //This event will handle the column profile of the selected row.
                ctxtMenuSuspendedSecurity.Items[11].Click += new EventHandler(SuspendedColumnProfile_Click);
                // Menu entries above and below are reached by position, so Items[11] must exist
                // when Load runs; if it does not, the indexer throws, the catch logs it, and the
                // rest of the grid setup is skipped.
                _suspendedSecurityView.ForeGroundColor = System.Drawing.Color.White;

                //Settings of the Virtual Grid.
                _suspendedSecurityView.ShowGrid = PreferencesController.ShowGrid;
                // Grid settings are applied before the view is bound as the data source on the
                // next lines.
                _suspendedSecurityView.CanShowRowHeader = false;
                _suspendedSecurityView.CanShowColumnHeader = true;
                _suspendedSecurityView.CanMoveColumn = true;
                this.grdSuspendedSecurities.DataSource = this._suspendedSecurityView;
                // Entries 9 and 4 are disabled by index, so which commands these are depends on
                // the order the menu was filled.
                this.ctxtMenuSuspendedSecurity.Items[9].Enabled = false;
                this.ctxtMenuSuspendedSecurity.Items[4].Enabled = false;
                // When opened from a workspace, LoadWorkspaceDetails sets the flag before Show
                // raises Load, so the default customization and refresh are skipped and the saved
                // values it applies afterwards are not overridden.
                if (!_isLoadingFromWorkspace)
                {
                    this.formCustomize("Security Suspended", false);
                    //Refresh the grid.
                    _suspendedSecurityView.RefreshGrid();
                }
                (ctxtMenuSuspendedSecurity.Items["TitleBar"] as ToolStripMenuItem).Checked = TitleBar;
            }
            catch (Exception exception)
            {
                // Each handler logs with its own numbered code under the form's prefix, which
                // identifies where the failure happened.
                ErrorLogger.HandleError("SuspendedSecuritiesForm_Load", exception, "Forms.View.SuspendedSecuritiesForm.1");
            }

            // BeginInvoke runs loadSuspendedScrips on a thread-pool thread with no callback, so
            // the form finishes loading without waiting and _lookUpObjects can still be null when
            // the menu action runs; that action checks for it.
            LoadScrips loadScrips = new LoadScrips(loadSuspendedScrips);
            loadScrips.BeginInvoke(null, null);

            // The title is replaced only when the equity-ban configuration flag is false;
            // otherwise the designer title stays.
            if (!ConfigurationService.IsEquityBanSecurity)
            {
                this.Text = "Ban Contracts";
            }
            // The theme is applied last, after the title and grid settings are in place.
            this.ApplyTheam(this.Name, Application.OpenForms);
        }
        /// <summary>
        /// Used to Load Suspended Scrips
        /// </summary>
        private void loadSuspendedScrips()
        {
            // Runs off the UI thread, so errors are caught here rather than reaching the form.
            try
            {
                // Kept in a field so SuspendedColumnProfile_Click can reuse the same records
                // without a second fetch.
                _lookUpObjects = EltaDor.Framework.Services.LookUpService.GetLookUpValuesSuspendedScripts();
                // A null result adds nothing, but the grid is still refreshed below.
                if (_lookUpObjects != null)
                {
                    _suspendedSecurityView.AddCompleted(_lookUpObjects);
                }
                //refresh grid
                _suspendedSecurityView.RefreshGrid();
            }
            catch (Exception exception)
            {
                ErrorLogger.HandleError("loadSuspendedScrips", exception, "Forms.View.SuspendedSecuritiesForm.4");
            }
        }
        /// <summary>
        /// This event is attached to opening event of context menu
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void ctxtMenuSuspendedSecurity_Opening(object sender, CancelEventArgs e)
        {
            // Re-syncs the Grid check mark with the view's ShowGrid each time the menu opens, so
            // it reflects changes made elsewhere.
            try
            {
                //Check, if grid is visible or not.
                if (_suspendedSecurityView.ShowGrid == true)
                {
                    (ctxtMenuSuspendedSecurity.Items["Grid"] as ToolStripMenuItem).Checked = true;
                }
                else
                {
                    (ctxtMenuSuspendedSecurity.Items["Grid"] as ToolStripMenuItem).Checked = false;
                }
            }
            catch (Exception exception)
            {
                ErrorLogger.HandleError("ctxtMenuSuspendedSecurity_Opening", exception, "Forms.View.SuspendedSecuritiesForm.2");
            }
        }
        /// <summary>
        /// This function opens a market watch form and passes all suspended scrips to it.
        /// </summary>
        /// <param name="sender">Object sending the event</param>
        /// <param name="e">Parameters related to event</param>
        private void SuspendedColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // The market watch form is created and shown before any scrips are known, so it
                // opens empty even when there are no suspended records or a lookup fails.
                MarketWatchForm suspendedForm = new MarketWatchForm();
                // Set before ShowMe, so the flag is already in place while the form is being
                // shown.
                suspendedForm._CreateProfileCall = true;
                suspendedForm.ShowMe(this.MdiParent);
                suspendedForm.Text = "Suspended Securities";
                suspendedForm.ViewInstance.IsSelectLastRow = false;

                // Null means the background load has not finished or returned nothing; an empty
                // array also skips the lookup.
                if (_lookUpObjects != null && _lookUpObjects.Length != 0)
                {
                    Dictionary<string, string> scricpMaster = new Dictionary<string, string>();

                    // Four comma-separated token lists, one per scrip master key sent to the
                    // second lookup.
                    string tokenNumberofNSECMScrips = string.Empty;
                    string tokenNumberofFONSEScrips = string.Empty;
                    string tokenNumberofBSEScrips = string.Empty;
                    string tokenNumberofNCDEXScrips = string.Empty;
                    int count = 0;

                    // NSE records with instrument group "E" go to the first list and any other NSE
                    // group to the FO list; BSE and NCDEX get their own lists, and records from
                    // any other exchange are dropped. Example: tokens 11 (NSE, E), 22 (NSE,
                    // other), 33 (BSE) give "11,", "22," and "33,".
                    for (int index = 0; index < _lookUpObjects.Length; index++)
                    {
                        if (_lookUpObjects[index].GetFieldValue("EXCHANGE").ToString().Equals("NSE"))
                        {
                            if (_lookUpObjects[index].GetFieldValue("INSTRUMENTGROUP").ToString().Equals("E"))
                            {
                                tokenNumberofNSECMScrips += _lookUpObjects[index].GetFieldValue("TOKEN") + ",";
                            }
                            else
                            {
                                tokenNumberofFONSEScrips += _lookUpObjects[index].GetFieldValue("TOKEN") + ",";
                            }
                        }
                        else if (_lookUpObjects[index].GetFieldValue("EXCHANGE").ToString().Equals("BSE"))
                        {
                            tokenNumberofBSEScrips += _lookUpObjects[index].GetFieldValue("TOKEN") + ",";
                        }
                        else if (_lookUpObjects[index].GetFieldValue("EXCHANGE").ToString().Equals("NCDEX"))
                        {
                            tokenNumberofNCDEXScrips += _lookUpObjects[index].GetFieldValue("TOKEN") + ",";
                        }
                    }

                    // Removes the trailing comma, so "11,12," becomes "11,12"; an empty list is
                    // left as it is.
                    if (tokenNumberofNSECMScrips.Trim().Length > 0)
                    {
                        tokenNumberofNSECMScrips = tokenNumberofNSECMScrips.Substring(0, tokenNumberofNSECMScrips.Length - 1);
                    }

                    if (tokenNumberofBSEScrips.Trim().Length > 0)
                    {
                        tokenNumberofBSEScrips = tokenNumberofBSEScrips.Substring(0, tokenNumberofBSEScrips.Length - 1);
                    }

                    if (tokenNumberofNCDEXScrips.Trim().Length > 0)
                    {
                        tokenNumberofNCDEXScrips = tokenNumberofNCDEXScrips.Substring(0, tokenNumberofNCDEXScrips.Length - 1);
                    }

                    if (tokenNumberofFONSEScrips.Trim().Length > 0)
                    {
                        tokenNumberofFONSEScrips = tokenNumberofFONSEScrips.Substring(0, tokenNumberofFONSEScrips.Length - 1);
                    }

                    // All four keys are always added, even with empty lists, so the lookup
                    // receives a fixed set of keys.
                    scricpMaster.Add("NSEScripMaster", tokenNumberofNSECMScrips);
                    scricpMaster.Add("FONSEScripMaster", tokenNumberofFONSEScrips);
                    scricpMaster.Add("BSEScripMaster", tokenNumberofBSEScrips);
                    scricpMaster.Add("NCDEXScripMaster", tokenNumberofNCDEXScrips);
                    
                    // A second lookup turns the grouped tokens into full scrip records with names
                    // and codes.
                    ExternalFields[] scripObjects = LookUpService.PortfolioGetLookUpValue(scricpMaster);

                    if (scripObjects != null)
                    {
                        // Sized to the returned record count; count indexes it as the loop fills
                        // one row per record.
                        string[][] scripValues = new string[scripObjects.Length][];
                        foreach (ExternalFields scrip in scripObjects)
                        {
                            // Each row holds exchange, scrip code, token, short name and company
                            // name in this order; if any field value is null, ToString throws, the
                            // catch logs it, and the already open market watch gets no rows.
                            string[] values = 
                            {
                                scrip.GetFieldValue("EXCHANGE").ToString(),
                                scrip.GetFieldValue("DFCSCRIPCODE").ToString(),
                                scrip.GetFieldValue("TOKEN").ToString(),
                                scrip.GetFieldValue("SHORTNAME").ToString(),
                                scrip.GetFieldValue("COMPANYNAME").ToString()
                            };
                            scripValues[count] = values;
                            count++;
                        }
                        suspendedForm.ViewInstance.AddScrips(scripValues);
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLogger.HandleError("SuspendedColumnProfile_Click", exception, "Forms.View.SuspendedSecuritiesForm.3");
            }
        }
        /// <summary>
        /// This function Closes Form
        /// </summary>
        /// <param name="sender">Object sending the event</param>
        /// <param name="e">Parameters related to event</param>
        private void SuspendedSecuritiesForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees Escape before the grid does.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
         
        /// <summary>
        /// This event reset the border style of the SuspendedSecuritiesForm after closing
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">Windows.Forms.FormClosedEventArgs</param>
        private void SuspendedSecuritiesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Border style is reset to Sizable when the form closes, whatever the title bar
                // setting was.
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
            catch (Exception exception)
            {
                ErrorLogger.HandleError("SuspendedSecuritiesForm_FormClosed", exception, "Forms.View.SuspendedSecuritiesForm.5");
            }
        }

        #endregion Methods
        #region IWorkspace Members

        /// <summary>
        /// Returns object which contains details of form elements.
        /// </summary>
        /// <returns></returns>
        /// <seealso cref="LoadWorkspaceDetails()"/>
        public Hashtable SaveWorkspaceDetails()
        {
            // The keys written here are the ones LoadWorkspaceDetails reads back.
            Hashtable wspTable = new Hashtable();

            wspTable.Add("GridBackColor", _suspendedSecurityView.BackGroundColor);
            wspTable.Add("GridForeColor", _suspendedSecurityView.ForeGroundColor);
            wspTable.Add("SizeWidth", this.Size.Width);
            wspTable.Add("SizeHeight", this.Size.Height);
            wspTable.Add("Top", this.Top);
            wspTable.Add("Left", this.Left);
            // The border style is saved under TitleBar; on load, None is read as the title bar
            // being hidden.
            wspTable.Add("TitleBar", FormBorderStyle);
            return wspTable;
        } 
        /// <summary>
        /// Used to Load Details From Workspace
        /// </summary>
        /// <param name="wspTable"></param>
        /// <param name="mainFormInstance"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Set before Show, because Show raises Load on first display and Load reads this flag.
            _isLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;
            this.Show();
            // Every key is optional; a missing key leaves the current value in place.
            if (wspTable.ContainsKey("GridBackColor"))
            {
                // Values are unboxed by cast, so a stored value of another type throws
                // InvalidCastException, which nothing here catches.
                _suspendedSecurityView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _suspendedSecurityView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            } 
            // Both dimensions must be present; a table with only one of them leaves the size
            // unchanged.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                // Convert.ToInt32 accepts both boxed integers and numeric strings.
                this.Size = new Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
            // The check mark follows the final border style, so it is set even when no TitleBar
            // key was present.
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                (ctxtMenuSuspendedSecurity.Items["TitleBar"] as ToolStripMenuItem).Checked = false;
            }
            else 
            {
                (ctxtMenuSuspendedSecurity.Items["TitleBar"] as ToolStripMenuItem).Checked = true;
            } 
        }
        #endregion
        #region ICustomize Members
        /// <summary>
        /// This function is used to customize the current form
        /// </summary>
        /// <param name="customizeDO">It holds details regarding customization properties.</param>
        /// <seealso cref="ICustomize.Customize(CustomizeDO customizeDO)"/>
        public void Customize(CustomizeDO customizeDO)
        {
            // The customizeDO argument is not used; the same fixed customization as in Load is
            // reapplied.
            this.formCustomize("Security Suspended", false);
        }

        /// <summary>
        /// This function fetch the color details.
        /// </summary>
        public void GetColors()
        {
        }

        /// <summary>
        /// This function fetch the Font details.
        /// </summary>
        public void GetFonts()
        {
        }
        #endregion
        #region IPrintable Members
        /// <summary>
        /// This function prints the record
        /// </summary>
        /// <seealso cref="IPrintable.Print()"/>
        public void Print()
        { 
            // Sends the view's data, headings, dimensions and names to PrintReport.
            PrintReport.Print(_suspendedSecurityView.GetData(false),
                               _suspendedSecurityView.ColumnHeadings,
                               _suspendedSecurityView.ColCount,
                               _suspendedSecurityView.RowCount,
                               _suspendedSecurityView.Name,
                               _suspendedSecurityView.ProfileName,
                               _suspendedSecurityView.PortFolioName);
        }
        /// <summary>
        /// This function prints the record
        /// </summary>
        /// <seealso cref="IPrintable.PrintPreview()"/>
        public void PrintPreview()
        {
            // Takes the same arguments as Print, passed to the preview call instead.
            PrintReport.PrintPreview(_suspendedSecurityView.GetData(false),
                               _suspendedSecurityView.ColumnHeadings,
                               _suspendedSecurityView.ColCount,
                               _suspendedSecurityView.RowCount,
                               _suspendedSecurityView.Name,
                               _suspendedSecurityView.ProfileName,
                               _suspendedSecurityView.PortFolioName);
        }
        #endregion
    }
}
