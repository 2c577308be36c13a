/*
 * Shows a live snapshot of one security in a form. The designer's value labels are registered with
 * a MarketPictureView, which fills them. A security toolbar at the top raises BindData and
 * SetCaption when a security is picked or cleared. SetCaption shortens the instrument type to a
 * code, and DisplayText uses that code and the exchange to choose which rows appear and how the
 * 52-week rows are captioned, while BindData hands the scrip to the view. Colours come from the
 * customization store on Load and whenever Customize runs, and the two workspace methods
 * round-trip colours, bounds, border style and view name through a Hashtable.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.CustomControls.SecurityToolbar;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Framework;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// This class is used for creating the Market Watch form Snapshot
    /// </summary>
    public partial class MarketSnapshotForm : BaseForm, ICustomize, IWorkspace
    {
        #region Enum Variables
        /// <summary>
        /// Exchange type - for displaying exchange name
        /// </summary>
        enum ExchangeName
        {
            /// <summary>
            /// BSE, 
            /// </summary>
            BSE,
            /// <summary>
            /// NSE,
            /// </summary>
            NSE,

        }
        /// <summary>
        /// Instrument type(EQ,FUT,OPT) - for Displaying Instrument name 
        /// </summary>
        enum InstrumentType
        {
            /// <summary>
            /// E
            /// </summary>
            E,
            /// <summary>
            /// F
            /// </summary>
            F,
            /// <summary>
            /// O
            /// </summary>
            O,
        }
        #endregion Enum Variables
        #region Member Variables
        /// <summary>
        /// Gets or sets MarketSnapshotView
        /// </summary>
        public MarketPictureView _marketSnapshotView;
        /// <summary>
        /// Gets or sets LoadingFromWorkspace
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Gets or sets MarketSnapshotCount
        /// </summary>
        public static int _msCount;
        /// <summary>
        /// Gets or sets the view name restored from the workspace
        /// </summary>
        private string _viewName = string.Empty;
        #endregion Member Variables

        #region Property
        /// <summary>
        /// sets MarketSnapshotCount
        /// </summary>
        public int MSCount
        {
            // Reads the static counter, so every instance returns the same value.
            get
            {
                return _msCount;
            }
            // Writing through any instance changes the count seen by all instances and by
            // FormClosed.
            set
            {
                _msCount = value;
            }
        }


        #endregion Property

        #region CONSTRUCTOR
        /// <summary>
        /// Initializes a new instance of the <see cref="MarketSnapshotForm"/> class.
        /// </summary>
        public MarketSnapshotForm()
        {
            InitializeComponent();
            // The scroll minimum covers the info panel plus the toolbar stacked above it; at
            // designer sizes that is 803 wide and 126 + 40 = 166 high.
            this.AutoScrollMinSize = new System.Drawing.Size(pnlMarketInfo.Width, pnlMarketInfo.Height + this.securityUserControl1.Height);
            applyLayout(this.Name);

            //Create Market Snapshot View
            if (!_isLoadingFromWorkspace)
            {
                // At construction the flag still holds its default false, because only
                // LoadWorkspaceDetails sets it, so the view and its label bindings are always
                // created here. A later workspace load reassigns the field with a new view.
                this.InitialiseView();               
            }

            // The toolbar drives this form only through these two delegates; without them,
            // choosing a security would neither change the caption nor start data for it.
            this.securityUserControl1.SecurityUserControl_BindData += new BindData(BindData);
            this.securityUserControl1.SecurityUserControl_SetCaption += new SetCaption(SetCaption);
        }
        #endregion CONSTRUCTOR

        #region EVENTS HANDLING
        /// <summary>
        /// method call upon form load, 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void MarketSnapshotForm_Load(object sender, EventArgs e)
        {
            this.AutoScroll = true;
            // Load is raised by Show(), which LoadWorkspaceDetails calls after setting the flag,
            // so a restore skips these defaults and applies its saved values instead.
            if (!_isLoadingFromWorkspace)
            {
                formCustomize(this.Name, false);
                _marketSnapshotView.TrendDownForeColor = CustomizeUserInterface.GetColor(this.Name, "Down-Trend", "BackgroundColor");
                _marketSnapshotView.TrendUpForeColor = CustomizeUserInterface.GetColor(this.Name, "Up-Trend", "BackgroundColor");
                // Same refresh call that Customize makes, issued after the trend colours are set
                // so the view uses them.
                _marketSnapshotView.Refresh(-1, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, null);
                ((ToolStripMenuItem)this.mnuPopup.Items[0]).Checked = TitleBar;
            }
            // Runs in both paths, including a workspace restore, and is given every open form.
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);

        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="exchange">The exchange.</param>
        /// <param name="scripCode">The scrip code.</param>
        /// <param name="Umc">The umc.</param>
        /// <param name="ISINNo">The ISI n no.</param>
        /// <param name="shortName">Name of the short.</param>
        /// <param name="longName">Name of the long.</param>
        /// <param name="InstrumentType">Type of the instrument.</param>
        /// <param name="series">The series.</param>
        void BindData(string DfcScipcode, string exchange, string scripCode, string Umc, string ISINNo, string shortName, string longName, string InstrumentType, string series)
        {
            //Here these variables are also used to reset the data while EXE startup, as we are not able to determine the value length 
            //of a particular field, and also we can't send any field info as empty... so we are checking whether the scripcode is empty or not...

            if (DfcScipcode.Equals(string.Empty))
            {
                // An empty DFC scrip code is the toolbar's clear signal, so the labels are blanked
                // and no scrip is added to the view.
                ResetValues();
                return;
            }
            //adding a scrip for fetching its realtime snapshot data
            _marketSnapshotView.AddScrip(exchange, scripCode, Umc, shortName, longName);
        }


        /// <summary>
        /// Resets the values of the unbound labels...
        /// </summary>
        void ResetValues()
        {
            // Guarded so a clear requested before any view exists does not dereference null.
            if (_marketSnapshotView != null)
            {
                _marketSnapshotView.ClearData();
            }
            this.lblBBPValue.Text = string.Empty;
            this.lblBBQValue.Text = string.Empty;
            this.lblBSPValue.Text = string.Empty;
            this.lblBSQValue.Text = string.Empty;
            this.lblLUTValue.Text = string.Empty;
            this.lblLTPValue.Text = string.Empty;
            this.lblLTTValue.Text = string.Empty;
            this.lblVolValue.Text = string.Empty;
            this.lblValueValue.Text = string.Empty;
            this.lblATPValue.Text = string.Empty;
            this.lblPercentValue.Text = string.Empty;
            this.lblPercentOIValue.Text= string.Empty;
            this.lblOpenValue.Text = string.Empty;
            this.lblHighValue.Text = string.Empty;
            this.lblLowValue.Text = string.Empty;
            this.lblCloseValue.Text = string.Empty;
            this.lblOIValue.Text = string.Empty;
            this.lbl52WLValue.Text = string.Empty;
            this.lblQuantityValue.Text = string.Empty;
            this.lblValueInLacsValue.Text = string.Empty;
            this.lblGainLossValue.Text = string.Empty;
            this.lblMTMPosValue.Text = string.Empty;
            this.lblDPRValue.Text = string.Empty;
            this.lblLTQvalue.Text = string.Empty;
            this.lblLTPValue.Text = string.Empty;
            // Dropping the image blanks the trend indicator until the view supplies a new one.
            this.picTrendIndicator.Image = null;
        }

        /// <summary>
        /// Handle the Customize option button
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        void mnuCustomize_Click(object sender, EventArgs e)
        {
            // custom is a fresh local set to null, so the check below always passes, and every
            // click builds a new Customize dialog with this form's Name and the form itself.
            // ShowDialog blocks until the dialog closes.
            EltaDor.UI.Forms.Tools.Customize custom = null;

            if (custom == null || custom.IsDisposed == true)
            {
                custom = new EltaDor.UI.Forms.Tools.Customize(this.Name, this);
                custom.TopMost = false;
                custom.ShowDialog();
            }
        }

        /// <summary>
        /// Open a form border option using ToggleButton. 
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        void mnushowTitle_Click(object sender, EventArgs e)
        {
            // The check mark mirrors the border state: checked means a sizable title bar and
            // unchecked means no border. LoadWorkspaceDetails restores both together, so this
            // toggle stays in step after a restore.
            if (this.mnushowTitle.Checked == true)
            {
                this.mnushowTitle.Checked = false;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            }
            else
            {
                this.mnushowTitle.Checked = true;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            }
        }



        /// <summary>
        /// Handle the Closing Event (Unwired events and Clear Buffer)
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">FormClosingEventArgs</param>
        void MarketSnapshotForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The view created in InitialiseView is closed here, before FormClosed lowers the
            // instance count.
            this._marketSnapshotView.CloseView();
        }

        #endregion EVENTS HANDLING
      
        #region ICustomize Members

        /// <summary>
        /// This will be called when any new customizeDO packet is arrived...
        /// </summary>
        /// <param name="customizeDO">takes CustomizeDO</param>
        public void Customize(CustomizeDO customizeDO)
        {
            // Colours are read again from the customization store by form Name rather than taken
            // from customizeDO.
            formCustomize(this.Name, false);
            // Best buy price and quantity share the Buy foreground colour, and best sell price and
            // quantity share the Sell colour. These replace the designer's blue and red, and they
            // are the values SaveWorkspaceDetails stores.
            this.lblBBPValue.ForeColor = CustomizeUserInterface.GetColor(this.Name, "Buy", "ForegroundColor");
            this.lblBBQValue.ForeColor = CustomizeUserInterface.GetColor(this.Name, "Buy", "ForegroundColor");
            this.lblBSPValue.ForeColor = CustomizeUserInterface.GetColor(this.Name, "Sell", "ForegroundColor");
            this.lblBSQValue.ForeColor = CustomizeUserInterface.GetColor(this.Name, "Sell", "ForegroundColor");
            // Trend colours are set before the refresh so the redraw uses them.
            _marketSnapshotView.TrendDownForeColor = CustomizeUserInterface.GetColor(this.Name, "Down-Trend", "BackgroundColor");
            _marketSnapshotView.TrendUpForeColor = CustomizeUserInterface.GetColor(this.Name, "Up-Trend", "BackgroundColor");
            this._marketSnapshotView.Refresh(-1, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, null);
        }
        #endregion ICustomize Members

        #region IWorkspace Members

        /// <summary>
        /// Save Customization details..
        /// </summary>
        /// <returns>returns Hashtable</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // Colours are stored as boxed Color and the border style as the FormBorderStyle enum,
            // matching the casts in LoadWorkspaceDetails. Size and position are stored as ints and
            // read back with Convert.ToInt32. The view name is put back on the new view during a
            // restore.
            Hashtable xmlDo = new Hashtable
            {
                {"BBP", this.lblBBPValue.ForeColor},
                {"BBQ", this.lblBBQValue.ForeColor},
                {"BSP", this.lblBSPValue.ForeColor},
                {"BSQ", this.lblBSQValue.ForeColor},
                {"SizeWidth", this.Size.Width},
                {"SizeHeight", this.Size.Height},
                {"Top", this.Top},
                {"Left", this.Left},
				{"TitleBar", this.FormBorderStyle},
                {"ViewName", this._marketSnapshotView.Name}
            };

            return xmlDo;
        }

        /// <summary>
        /// Apply values to controls based on the configuration.
        /// </summary>
        /// <param name="wspTable">hash table.</param>
        /// <param name="mainFormInstance">Form.</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The flag must be set before Show(), because Show raises Load, and Load applies
            // default colours and the title-bar check only while the flag is false.
            _isLoadingFromWorkspace = true;
            // The parent is set before Show so the form opens as an MDI child of the main window.
            this.MdiParent = mainFormInstance;
            this.Show();

            //Create Market Snapshot View
            this.InitialiseView();

            // The view was just recreated, so the saved name lands on the view this form uses from
            // now on, and it is also kept in _viewName.
            if (wspTable.ContainsKey("ViewName"))
            {
                this._marketSnapshotView.Name = (string)wspTable["ViewName"];
                this._viewName = (string)wspTable["ViewName"];

            }

            // Each key is optional, so a workspace saved without it leaves the current colour. A
            // key whose value is not a Color makes the cast throw InvalidCastException.
            if (wspTable.ContainsKey("BBP"))
            {
                this.lblBBPValue.ForeColor = (Color)wspTable["BBP"];
            }
            if (wspTable.ContainsKey("BBQ"))
            {
                this.lblBBQValue.ForeColor = (Color)wspTable["BBQ"];
            }
            if (wspTable.ContainsKey("BSP"))
            {
                this.lblBSPValue.ForeColor = (Color)wspTable["BSP"];
            }
            if (wspTable.ContainsKey("BSQ"))
            {
                this.lblBSQValue.ForeColor = (Color)wspTable["BSQ"];
            }

            // Size is applied only when both dimensions are present. Windows Forms holds any
            // smaller saved value at the MinimumSize of 823x215, so for example 700 by 150 yields
            // 823 by 215.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                this.Size = new Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));
            }

            // Position is applied after the form is already showing, so it moves to the saved
            // place.
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }

            if (wspTable.ContainsKey("LookUpObject"))
            {
                ExternalFields externalfield = wspTable["LookUpObject"] as ExternalFields;
                if (externalfield != null)
                {
                    string Exchange = externalfield.GetFieldValue("Exchange").ToString();
                    string shortname = externalfield.GetFieldValue("ShortName").ToString();
                    string token = externalfield.GetFieldValue("Token").ToString();
                    string scripCode = externalfield.GetFieldValue("DFCSCRIPCODE").ToString();
                }
            }
            
            // The saved border style is applied, and the Title Bar item, first in the popup menu,
            // is checked for any style other than None. This matches how mnushowTitle_Click reads
            // the check.
            if (wspTable.ContainsKey("TitleBar"))
            {

                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
                if (this.FormBorderStyle == System.Windows.Forms.FormBorderStyle.None)
                {
                    ((ToolStripMenuItem)this.mnuPopup.Items[0]).Checked = false;
                }
                else
                {
                    ((ToolStripMenuItem)this.mnuPopup.Items[0]).Checked = true;
                }

            }

        }

        #endregion IWorkspace Members

        #region FUNCTIONS

        /// <summary>
        /// Generic method Which creates and initialises the container for given control type
        /// </summary>
        private void InitialiseView()
        {
            // The view is named "MARKETSNAPSHOT" and is given this form. Each AddControl pairs a
            // MarketPictureView field id with the control that displays it.
            _marketSnapshotView = new MarketPictureView("MARKETSNAPSHOT", this);
           
            // LTQ goes to the visible label beside the LTP caption, while the LTP field's own
            // label, registered below, is hidden in the designer.
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.LTQ, this.lblLTQvalue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.BESTBUY, this.lblBBPValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.BESTBUYSIZE, this.lblBBQValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.BESTSELL, this.lblBSPValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.BESTSELLSIZE, this.lblBSQValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.LUT, this.lblLUTValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.LTT, this.lblLTTValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.VOLUME, this.lblVolValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.VALUE, this.lblValueValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.VOLUMEWEIGHTEDPRICE/*ATP*/, this.lblATPValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.PCP, this.lblPercentValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.OPEN, this.lblOpenValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.HIGH, this.lblHighValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.LOW, this.lblLowValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.CLOSE, this.lblCloseValue);
            // The OI value and the 52W L value sit at the same spot in the designer, so
            // DisplayText shows only one of them at a time.
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.OPENINTEREST, this.lblOIValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.PCOI, this.lblPercentOIValue);
            // The 52W L and 52W H labels receive the LOWERCIRCUIT and UPPERCIRCUIT fields.
            // DisplayText recaptions them as life-time low and high for MCX exchanges.
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.LOWERCIRCUIT, this.lbl52WLValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.UPPERCIRCUIT, this.lbl52WHValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.DAILYPRICERANGE, this.lblDPRValue);
            // Right-hand labels are fed by fields whose names differ from their captions: Quantity
            // shows MARKETLOT, Value shows MARGINMONEY, Gain/Loss shows MTM and MTM Pos shows
            // OPENINTERESTVALUE.
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.MARKETLOT, this.lblQuantityValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.MARGINMONEY/*value*/, this.lblValueInLacsValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.MTM/*gainloss*/, this.lblGainLossValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.OPENINTERESTVALUE/*mtmpos*/, this.lblMTMPosValue);
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.LTP, this.lblLTPValue);
            // The trend indicator is a PictureBox rather than a label, and ResetValues clears it
            // by removing its image.
            _marketSnapshotView.AddControl((int)MarketPictureView.fields.TRENDINDICATOR, this.picTrendIndicator);
        }

        /// <summary>
        /// sets the instrument Type
        /// </summary>
        /// <param name="InstrumentType">tahe value contained in instrumenttype</param>
        /// <returns>Returns the Instrument type</returns>
        private string SetInstrumentType(string InstrumentType)
        {
            // Only codes longer than two characters are shortened; null, empty or short values
            // such as "EQ" come back unchanged.
            if (!string.IsNullOrEmpty(InstrumentType) && InstrumentType.Length > 2)
            {
                // Two exact names get their own codes: "SPREAD" gives "S" and "SPOT" gives "ST",
                // so SPOT does not collide with SPREAD under the first-letter rule below.
                if (InstrumentType.Equals("SPREAD"))
                {
                    return "S";
                }
                if (InstrumentType.Equals("SPOT"))
                {
                    return "ST";
                }
                else
                {
                    // Any other long code keeps its first letter, e.g. "FUTIDX" gives "F" and
                    // "OPTSTK" gives "O", which are the codes DisplayText and the caption switch
                    // compare against.
                    return InstrumentType.Substring(0, 1);
                }
            }
            else
            {
                return InstrumentType;
            }
        }

        /// <summary>
        /// Sets the caption of the form for the selected security
        /// </summary>
        /// <param name="exchange">The exchange.</param>
        /// <param name="InstrumentType">Type of the instrument.</param>
        /// <param name="InstrumentName">String.</param>
        /// <param name="ISINNo">string.</param>
        /// <param name="Symbol">string.</param>
        /// <param name="Series">string.</param>
        /// <param name="ExpiryDate">string.</param>
        /// <param name="StrikePrice">string.</param>
        /// <param name="OptionType">The option type.</param>
        private void SetCaption(string exchange, string InstrumentType, string InstrumentName, string ISINNo, string Symbol, string Series, string ExpiryDate, string StrikePrice, string OptionType)
        {
            // A null or empty exchange is the toolbar's clear signal, handled the same way as an
            // empty code in BindData.
            if (string.IsNullOrEmpty(exchange))
            {
                this.ResetValues();
                return;
            }
            InstrumentType = SetInstrumentType(InstrumentType);
            // DisplayText sets row visibility and the 52W or life-time captions. It also sets
            // Text, but this method replaces Text further down, so only the visibility and row
            // captions survive.
            DisplayText(exchange, InstrumentType);
            string strikePrice = null;
            string ISIN = string.Empty;
            string trailer = string.Empty;

            if (StrikePrice.ToString().Length > 0 && !StrikePrice.Equals(string.Empty))
            {
                if (exchange.Equals("CDNSE") || exchange.Equals("MCXSX"))
                {
                    double TempVal = Convert.ToDouble(StrikePrice);
                    strikePrice = TempVal.ToString("0.0000");
                }
                else
                {
                    double TempVal = Convert.ToDouble(StrikePrice);
                    strikePrice = TempVal.ToString("0.00");
                }

            }

            // The caption starts with the exchange and a trailing space, then the switch appends
            // details chosen by the shortened type code.
            this.Text = "Market Snapshot for " + exchange + " ";
            switch (InstrumentType)
            {
                case "E":
                    if (!string.IsNullOrEmpty(ISIN))
                    {
                        this.Text += Symbol + " " + trailer + " (" + ISIN + ")";
                    }
                    else
                    {
                        this.Text += Symbol + " " + trailer;
                    }
                    break;
                case "F":
                    this.Text += InstrumentName + " " + Symbol + " " + ExpiryDate;
                    break;
                // Options add strike price and option type. With an empty strike, strikePrice
                // stays null, and string concatenation treats null as empty text.
                case "O":
                    this.Text += InstrumentName + " " + Symbol + " " + ExpiryDate + " " + strikePrice + " " + OptionType;
                    break;
                // The default case covers "S", "ST" and any code that was not shortened.
                default:
                    if (!string.IsNullOrEmpty(ISIN))
                    {
                        this.Text += Symbol + " (" + ISIN + ")";
                    }
                    else
                    {
                        this.Text += Symbol;
                    }
                    break;
            }
        }

        /// <summary>
        /// We have a given requirement.. wherein EQ watch should show DRP and 52W H/L
        /// FUT should show only OI, and OPTN should show only OI, this method does the selective display of 
        /// labels, based on the flags...
        /// </summary>
        /// <param name="exchange">String.</param>
        /// <param name="instrumentType">String.</param>
        private void DisplayText(string exchange, string instrumentType)
        {
            // Returns without changes when either argument is null; SetCaption has already turned
            // away a null exchange.
            if (exchange == null || instrumentType == null)
            {
                return;
            }
            string caption = "Market Snapshot for ";


            #region TextPart


            // Types are compared with the InstrumentType enum member names, so the code must be
            // exactly "E", "F" or "O".
            if (instrumentType == MarketSnapshotForm.InstrumentType.E.ToString())
            {
                this.lblDPR.Visible = true;
                this.lblDPRValue.Visible = true;
                this.lblOI.Visible = false;
                this.lblOIValue.Visible = false;
                this.lbl52WL.Visible = true;
                this.lbl52WLValue.Visible = true;
                this.lbl52WH.Visible = true;
                this.lbl52WHValue.Visible = true;
                caption += "EQUITIES";
            }
            else if (instrumentType == MarketSnapshotForm.InstrumentType.F.ToString())
            {
                this.lblDPR.Visible = false;
                this.lblDPRValue.Visible = false;
                caption += "FUTURES";
                this.lbl52WL.Visible = false;
                this.lbl52WLValue.Visible = false;
                this.lbl52WH.Visible = false;
                this.lbl52WHValue.Visible = false;
            }
            else
            {
                // This branch handles "O" and every other code. It leaves the DPR and OI rows as
                // an earlier call set them.
                caption += "OPTIONS";
                this.lbl52WL.Visible = false;
                this.lbl52WLValue.Visible = false;
                this.lbl52WH.Visible = false;
                this.lbl52WHValue.Visible = false;
            }

            // The exchange is trimmed and upper-cased before it is compared with the ExchangeName
            // names, so " nse" matches NSE. The MCX checks further down compare case-sensitively
            // and without trimming.
            if (exchange.Trim().ToUpper() == MarketSnapshotForm.ExchangeName.NSE.ToString())
            {
                // On NSE futures and options the OI row takes the spot it shares with 52W L, so
                // 52W L is hidden.
                if (instrumentType == MarketSnapshotForm.InstrumentType.F.ToString() || instrumentType == MarketSnapshotForm.InstrumentType.O.ToString())
                {
                    this.lblOI.Visible = true;
                    this.lblOIValue.Visible = true;
                    this.lbl52WL.Visible = false;
                    this.lbl52WLValue.Visible = false;
                }
            }

            // % OI appears only for futures or options on NSE or BSE and is hidden otherwise, so
            // switching securities does not leave it showing.
            if ((exchange.Trim().ToUpper() == MarketSnapshotForm.ExchangeName.NSE.ToString() || exchange.Trim().ToUpper() == MarketSnapshotForm.ExchangeName.BSE.ToString())
                && (instrumentType == MarketSnapshotForm.InstrumentType.F.ToString() || instrumentType == MarketSnapshotForm.InstrumentType.O.ToString()))
            {
                this.lblPercentOI.Visible = true;
                this.lblPercentOIValue.Visible = true;
            }
            else
            {
                this.lblPercentOI.Visible = false;
                this.lblPercentOIValue.Visible = false;
            }

            // For the MCX family of exchanges, the 52W rows become life-time high and low and are
            // forced visible, overriding any hiding above. For other exchanges, the 52W captions
            // are restored.
            if (exchange.Equals("MCX") || exchange.Equals("MCXSX") || exchange.Equals("MCXSXEQ") || exchange.Equals("MCXSXFO") || exchange.Equals("MCXSXFO"))
            {
                this.Text = "Market Snapshot for " + exchange;
                this.lbl52WH.Text = "Life Time High :";
                this.lbl52WL.Text = "Life Time Low :";
                this.lbl52WL.Visible = true;
                this.lbl52WLValue.Visible = true;
                this.lbl52WH.Visible = true;
                this.lbl52WHValue.Visible = true;
            }
            else
            {
                this.Text = caption;
                this.lbl52WL.Text = "52W L            :";
                this.lbl52WH.Text = "52W H            :";
            }

            #endregion Text handling - hides unwanted or shows the existing wanted labels

        }
        #endregion FUNCTIONS

        /// <summary>
        /// Fires when the form in close
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        private void MarketSnapshotForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The count is static, so it is shared by all instances, and each closed form lowers
            // it by one.
            _msCount--;
        }

        /// <summary>
        /// Added for the purpose of closing the form when the ESC key is pressed.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">KeyEventArgs</param>
        private void MarketSnapshotForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so Escape reaches this handler even when a child
            // control has focus.
            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Escape))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Shown the custom Security User Control
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        private void MarketSnapshotForm_Shown(object sender, EventArgs e)
        {
            // Runs after the form is first displayed and calls SetFocusToSymbol on the security
            // toolbar.
            securityUserControl1.SetFocusToSymbol();
        }

    }
}
