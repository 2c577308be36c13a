/*
 * Reads per-view color, font and layout settings from three shared XML documents and applies them
 * to a form and its child controls; derived forms call these methods with the name of their view.
 * getFormNode finds the View element by its id, and applyColor, applyFont and applyLayout each
 * pick a Default or UserDefined child of that node according to its "default" attribute. Each of
 * these methods records the view name in _strViewName. When the form closes, that name decides
 * whether and under which key the current client size, position and above-all flag are written
 * back. The Enter and Deactivate handlers publish the selected packet to the application
 * controller and flag the grid of watch forms as active or inactive. Another pair of helpers saves
 * the text, checked state or date of top-level controls into their Tag and later restores them.
 */
namespace EltaDor.UI.Forms.Base
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    using EltaDor.CustomControls;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Utility;


    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms.Tools;

    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Base form for views that take their colors, fonts and layout from the application's
    /// customization documents; derived forms pick the view by name and get their last size and
    /// position saved on close.
    /// </summary>
    public class BaseForm : ThemeBaseForm
    {
        #region Fields
        /// <summary>
        /// Topmost preference read from the layout's AboveAll element and written back on close;
        /// setting it does not change TopMost by itself.
        /// </summary>
        private bool _aboveall;

        /// <summary>
        /// Filter-bar preference from the FilterBar element, or from FTLiteFilterBar for the
        /// trading sources checked in applyLayout.
        /// </summary>
        private bool _filterbar;

        /// <summary>
        /// Copied into CustomizeUserInterface.OutSide when the form closes.
        /// </summary>
        private bool _openoutside;

        /// <summary>
        /// Initially in design time TitleBar(BorderStyle ) is enabled , 
        /// made hidden on form load only if it needs to be hidden by client.
        /// </summary>
        private bool bTitleBar = true;

        /// <summary>
        /// Set once a named VirtualGrid has been styled; it makes the form Tag take the form
        /// "view^gridName" instead of just the view name.
        /// </summary>
        private bool isGrid;

        /// <summary>
        /// Mirrors the visibility that applyLayout gives the status bar control named in the
        /// layout.
        /// </summary>
        private bool isStatusBarEnable = false;

        /// <summary>
        /// Read by SetLabelOnOff to decide whether labels are shown.
        /// </summary>
        private bool isLabelOn = false;

        /// <summary>
        /// Chooses which OrderPanel color entry applies: a sell form takes only the "Sell"
        /// attribute and any other form takes every attribute except "Sell".
        /// </summary>
        private bool bIsSell = false;

        private Icon fromIcon;

        /// <summary>
        /// Holds the current form name.
        /// </summary>
        private string _strViewName = null;

        Size _OrderFormTop = new Size();

        /// <summary>
        /// Variable to indicate the help topic for the form
        /// </summary>
        public string HelpTopic;

        /// <summary>
        /// Indicates the size of the container
        /// </summary>
        private Size ContainerSize;
        #endregion

        #region Constructor
        /// <summary>
        /// Runs InitializeComponent, which hooks the Load, Enter, Deactivate and FormClosed
        /// handlers, so every derived form inherits the closing layout save.
        /// </summary>
        public BaseForm()
        {

            // Must run before any apply call, because it sets the default client size that
            // applyLayout later overrides.
            InitializeComponent();

        }
        #endregion

        #region Enums
        /// <summary>
        /// Selects which of the three customization documents getFormNode searches and which root
        /// element it expects.
        /// </summary>
        protected enum CustomizeType
        {
            enumColor = 0,
            enumFont = 1,
            enumLayout = 2,
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets or Sets the border property
        /// </summary>
        public bool TitleBar
        {
            get
            {
                return this.bTitleBar;
            }

            set
            {
                // Only stores the flag; FormBorderStyle changes only inside applyLayout, which
                // keeps this flag in step with the border it sets.
                this.bTitleBar = value;
            }
        }

        /// <summary>
        /// Gets or Sets the AboveAll property
        /// </summary>
        public bool AboveAll
        {
            get
            {
                return this._aboveall;
            }

            set
            {
                // Stored as is; applyLayout overwrites it from the layout file, and the closing
                // handler writes it back.
                this._aboveall = value;
            }
        }

        /// <summary>
        /// Gets or Sets the FilterBar property
        /// </summary>
        public bool FilterBar
        {
            get
            {
                return this._filterbar;
            }

            set
            {
                // applyLayout may set this twice, once from FilterBar and again from
                // FTLiteFilterBar, and the second value wins.
                this._filterbar = value;
            }
        }

        /// <summary>
        /// Gets or Sets the OpenOutSide property
        /// </summary>
        public bool OpenOutSide
        {
            get
            {
                return this._openoutside;
            }

            set
            {
                // Read once, in the FormClosed handler, where it is passed to
                // CustomizeUserInterface.OutSide.
                this._openoutside = value;
            }
        }

        /// <summary>
        /// Gets or Sets the IsSell property
        /// </summary>
        protected bool isSell
        {
            get
            {
                return this.bIsSell;
            }

            set
            {
                // Must be set before applyColor or applyViewColor runs, since the OrderPanel case
                // reads it when choosing the buy or sell colors.
                this.bIsSell = value;
            }
        }

        /// <summary>
        /// One value shared by every form, not kept per instance; applyLayout parses it as an
        /// integer, so it must hold digits before an order entry form with a Default layout is laid
        /// out.
        /// </summary>
        private static string _Currentlocation;

        /// <summary>
        /// applyLayout uses it as the lower limit for the bottom of a Default order entry form,
        /// with 160 pixels kept free.
        /// </summary>
        public static string Currentlocation
        {
            get { return BaseForm._Currentlocation; }
            set { BaseForm._Currentlocation = value; }
        }
        /// <summary>
        /// This property is used to enable the Container StatusBar of the Form.
        /// </summary>
        public bool IsStatusBarEnable
        {
            get
            {
                return this.isStatusBarEnable;
            }
            set
            {
                // applyLayout sets this together with the Visible state of the status bar control,
                // so the two agree after a layout is applied.
                this.isStatusBarEnable = value;
            }
        }

        /// <summary>
        /// This property is used to turn on label color of the Form.
        /// </summary>
        public bool IsLabelOn
        {
            get
            {
                return this.isLabelOn;
            }
            set
            {
                // A setter alone changes nothing; SetLabelOnOff must run afterwards to show or
                // hide the labels.
                this.isLabelOn = value;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Applies color first, then font and layout only if the flags ask for them; the view name
        /// is passed on unchanged because each apply method maps "MarketWatchContainer" itself.
        /// </summary>
        protected void formCustomize(string strViewName, bool bApplyLayout, bool bApplyFont)
        {
            this._strViewName = strViewName;
            // Cleared so that a grid found by an earlier customization does not make the form Tag
            // carry a stale grid name.
            this.isGrid = false;

            // Color runs before font, so applyFont sees a Tag already set by applyColor and does
            // not replace it, because it only writes an empty Tag.
            applyColor(strViewName);
            if (bApplyFont)
            {
                applyFont(strViewName);
            }

            if (bApplyLayout)
            {
                applyLayout(strViewName);
            }
        }

        /// <summary>
        /// Same as the other overload, except that font is always applied.
        /// </summary>
        protected void formCustomize(string strViewName, bool bApplyLayout)
        {
            // "MarketWatchContainer" has no entry of its own in the documents and is read under
            // "Market Watch"; each apply method repeats this mapping.
            if (strViewName.Equals("MarketWatchContainer"))
            {
                strViewName = "Market Watch";
            }
            this._strViewName = strViewName;
            this.isGrid = false;
            applyColor(strViewName);
            applyFont(strViewName);

            if (bApplyLayout)
            {
                applyLayout(strViewName);
            }
        }

        //applying the layout changes
        protected void applyLayout(string strViewName)
        {
            // Sizes and places the form from the layout document, then restores the title bar,
            // status bar, above-all, filter-bar and open-outside settings; a view with no layout
            // node is left untouched.
            if (strViewName.Equals("MarketWatchContainer"))
            {
                strViewName = "Market Watch";
            }
            this._strViewName = strViewName;
            // A null node means the view has no layout entry; returning here keeps the designer
            // size and every flag as they were.
            XmlNode layoutNode = this.getFormNode(strViewName, CustomizeType.enumLayout);
            if (layoutNode == null)
            {
                return;
            }

            string sControlName;
            string strDefaultType;
            int nvalTop = 0;
            int nvalLeft = 0;
            int nvalHeight = 0;
            int nvalWidth = 0;
            string[] arrValues;
            char[] cSeperator = { ',' };
            // "Y" reads the Default child; any other value reads UserDefined, and all later paths
            // are built from that child name.
            strDefaultType = layoutNode.Attributes.GetNamedItem("default").Value;
            if (strDefaultType.Equals("Y"))
            {
                strDefaultType = "Default";
            }
            else
            {
                strDefaultType = "UserDefined";
            }

            try
            {
                // Get previous size and position
                arrValues = layoutNode.SelectSingleNode(strDefaultType + "/Size").InnerText.Split(cSeperator);
                // Size is "width,height"; an empty first part leaves width at 0, while a
                // non-numeric or out-of-range part throws, and the empty catch below then skips
                // all the sizing.
                if (arrValues.Length >= 1 && !string.IsNullOrEmpty(arrValues[0]))
                {
                    nvalWidth = Convert.ToInt16(arrValues[0].ToString());
                }

                // Convert.ToInt16 limits each value to -32768..32767; a larger number overflows
                // and jumps to the catch.
                if (arrValues.Length >= 2)
                {
                    nvalHeight = Convert.ToInt16(arrValues[1].ToString());
                }

                // Position is "top,left"; unless it has at least two parts, both stay 0 and the
                // form goes to the top-left corner.
                arrValues = layoutNode.SelectSingleNode(strDefaultType + "/Position").InnerText.Split(cSeperator);
                if (arrValues.Length >= 2)
                {
                    nvalTop = Convert.ToInt16(arrValues[0].ToString());
                }

                if (arrValues.Length >= 2)
                {
                    nvalLeft = Convert.ToInt16(arrValues[1].ToString());
                }

                // Fills the dealer code once from DealerInfo when the IndexView layout is applied;
                // later Market Watch layouts use this code to choose between the saved height and
                // MDI_Y - 55.
                if (strViewName.Equals("IndexView") && string.IsNullOrEmpty(ConfigurationService.IsLoggedInDealerCode))
                {
                    ConfigurationService.IsLoggedInDealerCode = EltaDorApplication.DealerInfo.ClientCode;
                }

                // Set previous size and position for applicable forms.
                if (strViewName.Equals("EquityOrderEntry") ||
                    strViewName.Equals("DerivativeOrderEntry") ||
                    strViewName.Equals("CommodityOrderEntry"))
                {
                    // Only a Default layout is pulled up; a user-saved position is used as stored.
                    if (strDefaultType.Equals("Default"))
                    {
                        // Moves the form up so that its bottom plus 160 pixels stays within
                        // Currentlocation; for example top 500, height 300 and Currentlocation 900
                        // give 960 >= 900, so top becomes |900 - 300 - 160| = 440.
                        if ((nvalTop + nvalHeight + 160) >= int.Parse(Currentlocation))
                        {
                            nvalTop = Math.Abs(int.Parse(Currentlocation) - nvalHeight - 160);
                        }
                    }

                    // On an NT platform reporting major version 6 with a minor version other than
                    // 0, the form grows by 10 in height and 15 in width; on every other version
                    // only the width grows by 5.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT &&
                        Environment.OSVersion.Version.Major == 6 &&
                        Environment.OSVersion.Version.Minor != 0)
                    {
                        nvalHeight = nvalHeight + 10;
                        nvalWidth = nvalWidth + 15;
                    }
                    else
                    {
                        nvalWidth = nvalWidth + 5;
                    }

                    this.Top = nvalTop;
                    this.Left = nvalLeft;
                    // Default values are outer sizes that include the border, while user-defined
                    // values are applied as client sizes, matching the ClientSize that the closing
                    // handler passes to the layout writers.
                    if (strDefaultType == "Default")
                    {
                        this.Size = new Size(nvalWidth, nvalHeight);
                    }
                    else
                    {
                        this.ClientSize = new Size(nvalWidth, nvalHeight);
                    }
                }
                else if (strViewName.Contains("Market Watch"))
                {
                    // Default Market Watch fills the MDI area plus 10 by 20 pixels, and the saved
                    // width and height are ignored.
                    if (strDefaultType == "Default")
                    {
                        this.Size = new Size(ConfigurationService.MDI_X + 10, ConfigurationService.MDI_Y + 20);
                    }
                    else
                    {
                        // check the size of the market watch against the MDI container and set it properly
                        if (!string.IsNullOrEmpty(ConfigurationService.IsLoggedInDealerCode))
                        {
                            // With a dealer code set, the saved client size is used as is.
                            this.ClientSize = new Size(nvalWidth, nvalHeight);
                        }
                        else
                        {
                            // Without a dealer code, the saved width is kept and the height is set
                            // to 55 less than the MDI height.
                            this.ClientSize = new Size(nvalWidth, ConfigurationService.MDI_Y - 55);
                        }

                        // Container size for the checks below; it comes from the MDI dimensions in
                        // ConfigurationService, not from the actual parent.
                        this.ContainerSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y);

                        // Clamps an oversized height; for example with MDI 1000x700 and a saved
                        // 900x800 plus a dealer code, 800 > 700 gives 900x700.
                        if (this.ClientSize.Height > this.ContainerSize.Height)
                        {
                            if (!string.IsNullOrEmpty(ConfigurationService.IsLoggedInDealerCode))
                            {
                                this.ClientSize = new Size(nvalWidth, ConfigurationService.MDI_Y);
                            }
                            else
                            {
                                this.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y - 55);
                            }
                        }

                        // Then clamps the width; with a dealer code the height goes back to the
                        // saved value, so a saved 1200x800 on a 1000x700 area ends at 1000x800
                        // after both checks.
                        if (this.ClientSize.Width > this.ContainerSize.Width)
                        {
                            if (!string.IsNullOrEmpty(ConfigurationService.IsLoggedInDealerCode))
                            {
                                this.ClientSize = new Size(ConfigurationService.MDI_X, nvalHeight);
                            }
                            else
                            {
                                this.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y - 55);
                            }
                        }
                    }

                    // Position is applied after the size for every Market Watch layout, Default
                    // included.
                    this.Top = nvalTop;
                    this.Left = nvalLeft;
                }
                else if (strViewName.Contains("Stock Chart"))
                {
                    // Same sizing rule as the general case, without the snapshot adjustment.
                    if (strDefaultType == "Default")
                    {
                        this.Size = new Size(nvalWidth, nvalHeight);
                    }
                    else
                    {
                        this.ClientSize = new Size(nvalWidth, nvalHeight);
                    }

                    this.Top = nvalTop;
                    this.Left = nvalLeft;
                }
                else if (strViewName.Contains("MessageBar"))
                {
                    // The message bar is not sized here: its first layout child is scanned by
                    // position, and the TabName at index 6, 5 or 4 is passed on, depending on
                    // whether AboveAll sits at index 5 and TabVisible follows it.
                    if (layoutNode.ChildNodes[0].ChildNodes[5].Name.Equals("AboveAll")
                        && layoutNode.ChildNodes[0].ChildNodes.Count > 6)
                    {
                        if (layoutNode.ChildNodes[0].ChildNodes[6].Name.Equals("TabVisible"))
                        {
                            // Height is passed before width; the form itself keeps its size and
                            // position.
                            EltaDorApplication.MainFormController.SetStatusBarSize(
                                nvalHeight,
                                nvalWidth,
                                layoutNode.ChildNodes[0].ChildNodes[6].Attributes["TabName"].Value.ToString());
                        }
                        else
                        {
                            EltaDorApplication.MainFormController.SetStatusBarSize(
                                nvalHeight,
                                nvalWidth,
                                layoutNode.ChildNodes[0].ChildNodes[5].Attributes["TabName"].Value.ToString());
                        }
                    }
                    else if (layoutNode.ChildNodes[0].ChildNodes[5].Name.Equals("TabVisible"))
                    {
                        EltaDorApplication.MainFormController.SetStatusBarSize(
                                nvalHeight,
                                nvalWidth,
                                layoutNode.ChildNodes[0].ChildNodes[5].Attributes["TabName"].Value.ToString());
                    }
                    else
                    {
                        // If neither AboveAll nor TabVisible is at index 5, the child at index 4
                        // must carry a TabName attribute, or the lookup throws and the catch skips
                        // it.
                        EltaDorApplication.MainFormController.SetStatusBarSize(
                                nvalHeight,
                                nvalWidth,
                                layoutNode.ChildNodes[0].ChildNodes[4].Attributes["TabName"].Value.ToString());
                    }
                }
                else
                {
                    // General case: an outer size for Default, a client size for user-defined
                    // layouts.
                    if (strDefaultType == "Default")
                    {
                        this.Size = new Size(nvalWidth, nvalHeight);
                    }
                    else if (ConfigurationService._formTitleBar.Contains("MarketPicture") && strViewName.Equals("BESTBUYSELL"))
                    {
                        this.ClientSize = new Size(nvalWidth + 16, nvalHeight + 38); //Snapshot=(715, 418) and default size =(698, 380): so adding 16 and 38 for Snapshot format.
                    }
                    else
                    {
                        this.ClientSize = new Size(nvalWidth, nvalHeight);
                    }

                    // Position is set after the size so that a later resize cannot shift it.
                    this.Top = nvalTop;
                    this.Left = nvalLeft;
                }
            }
            catch (System.Exception)
            {
            }

            // Set previous titlebar condition(enable/disable).
            if (layoutNode.SelectSingleNode(strDefaultType + "/TitleBar") != null)
            {
                // This runs even when the sizing above threw, so the flags are still restored; the
                // title bar is only changed when its enabled attribute is "true" in any letter
                // case, otherwise the designer border stays.
                if (layoutNode.SelectSingleNode(strDefaultType + "/TitleBar/@enabled").InnerText.ToUpper() == "TRUE")
                {
                    if (layoutNode.SelectSingleNode(strDefaultType + "/TitleBar/@checked").InnerText.ToUpper() == "TRUE")
                    {
                        // A checked title bar gives a sizable border and sets bTitleBar; an
                        // unchecked one removes the border and clears it.
                        this.FormBorderStyle = FormBorderStyle.Sizable;
                        this.bTitleBar = true;
                    }
                    else
                    {
                        this.FormBorderStyle = FormBorderStyle.None;
                        this.bTitleBar = false;
                    }
                }
            }

            // Set previous statusbar condition(enable/disable)
            if (layoutNode.SelectSingleNode(strDefaultType + "/StatusBar") != null)
            {
                if (layoutNode.SelectSingleNode(strDefaultType + "/StatusBar/@enabled").InnerText.ToUpper() == "TRUE")
                {
                    // ControlName names the status bar control; the search goes through all nested
                    // children and uses the first match.
                    sControlName = layoutNode.SelectSingleNode(strDefaultType + "/StatusBar/@ControlName").InnerText;
                    Control[] objStatus = this.Controls.Find(sControlName, true);
                    if (objStatus.Length != 0)
                    {
                        if (layoutNode.SelectSingleNode(strDefaultType + "/StatusBar/@checked").InnerText.ToUpper() == "TRUE")
                        {
                            // If no control has that name, nothing changes and IsStatusBarEnable
                            // keeps its old value.
                            objStatus[0].Visible = true;
                            this.IsStatusBarEnable = true;
                        }
                        else
                        {
                            objStatus[0].Visible = false;
                            this.IsStatusBarEnable = false;
                        }
                    }
                }
            }

            // Set previous topmost condition(enable/disable)
            if (layoutNode.SelectSingleNode(strDefaultType + "/AboveAll") != null)
            {
                // Same enabled/checked pattern: only an enabled element changes the flag, and
                // checked decides its value.
                if (layoutNode.SelectSingleNode(strDefaultType + "/AboveAll/@enabled").InnerText.ToUpper() == "TRUE")
                {
                    if (layoutNode.SelectSingleNode(strDefaultType + "/AboveAll/@checked").InnerText.ToUpper() == "TRUE")
                    {
                        this._aboveall = true;
                    }
                    else
                    {
                        this._aboveall = false;
                    }
                }
            }

            // Reads the general filter-bar setting; the FTLiteFilterBar block below may replace
            // it.
            if (layoutNode.SelectSingleNode(strDefaultType + "/FilterBar") != null)
            {
                if (layoutNode.SelectSingleNode(strDefaultType + "/FilterBar/@enabled").InnerText.ToUpper() == "TRUE")
                {
                    if (layoutNode.SelectSingleNode(strDefaultType + "/FilterBar/@checked").InnerText.ToUpper() == "TRUE")
                    {
                        this._filterbar = true;
                    }
                    else
                    {
                        this._filterbar = false;
                    }
                }
            }
            // For trading source "7", or for a client of type "A" without
            // DynamicDealerAllClientsData, the FTLiteFilterBar element also sets _filterbar and
            // overrides the value read just above.
            if (ConfigurationService.getTradingSource().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData))
            {
                if (layoutNode.SelectSingleNode(strDefaultType + "/FTLiteFilterBar") != null)
                {
                    if (layoutNode.SelectSingleNode(strDefaultType + "/FTLiteFilterBar/@enabled").InnerText.ToUpper() == "TRUE")
                    {
                        if (layoutNode.SelectSingleNode(strDefaultType + "/FTLiteFilterBar/@checked").InnerText.ToUpper() == "TRUE")
                        {
                            this._filterbar = true;
                        }
                        else
                        {
                            this._filterbar = false;
                        }
                    }
                }
            }
            // Last flag read; on close it is copied to CustomizeUserInterface.OutSide.
            if (layoutNode.SelectSingleNode(strDefaultType + "/OpenOutSide") != null)
            {
                if (layoutNode.SelectSingleNode(strDefaultType + "/OpenOutSide/@enabled").InnerText.ToUpper() == "TRUE")
                {
                    if (layoutNode.SelectSingleNode(strDefaultType + "/OpenOutSide/@checked").InnerText.ToUpper() == "TRUE")
                    {
                        this._openoutside = true;
                    }
                    else
                    {
                        this._openoutside = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sets font name, style and size on each named VirtualGrid from the font document, and
        /// fills an empty form Tag with the view name, adding the grid name when a grid was styled.
        /// </summary>
        protected void applyFont(string strViewName)
        {
            if (strViewName.Equals("MarketWatchContainer"))
            {
                strViewName = "Market Watch";
            }
            this._strViewName = strViewName;
            VirtualGrid _objfontgrid = null;
            int _cnt;
            string sControlName;
            string _controlType;
            string _strDefaultType;
            // A null node leaves every font untouched and returns before the form Tag is set.
            XmlNode _fontnode = this.getFormNode(strViewName, CustomizeType.enumFont);
            char[] _seperator = { '^' };
            string[] _arrControlNames;
            string[] _arrControlTypes;
            if (_fontnode == null)
            {
                return;
            }

            // ControlType and ControlName are parallel lists split on '^'; entry i of one belongs
            // to entry i of the other, so ControlType needs at least as many entries as
            // ControlName.
            _controlType = _fontnode.Attributes.GetNamedItem("ControlType").Value;
            sControlName = _fontnode.Attributes.GetNamedItem("ControlName").Value;
            _strDefaultType = _fontnode.Attributes.GetNamedItem("default").Value;
            _arrControlNames = sControlName.Split(_seperator);
            _arrControlTypes = _controlType.Split(_seperator);
            if (_strDefaultType.Equals("Y"))
            {
                _strDefaultType = "Default";
            }
            else
            {
                _strDefaultType = "UserDefined";
            }

            // Names that match no control are skipped; this method only acts on entries whose type
            // is "Grid".
            for (_cnt = 0; _cnt < _arrControlNames.Length; _cnt++)
            {
                sControlName = _arrControlNames[_cnt];
                _controlType = _arrControlTypes[_cnt];
                // Searches nested children too, and uses only the first control found with that
                // name.
                Control[] objCtrls = this.Controls.Find(sControlName, true);
                if (objCtrls.Length != 0)
                {
                    switch (_controlType) //Check whether the control is Grid/RichTextBox
                    {
                        case "Grid":
                            // The found control must be a VirtualGrid, or the cast throws, because
                            // nothing catches errors in this method.
                            _objfontgrid = (VirtualGrid)objCtrls[0];

                            //Set Font for the grid
                            _objfontgrid.BaseStylesMap["Standard"].StyleInfo.Font.Facename = _fontnode.SelectSingleNode(_strDefaultType + "/Name").InnerText;
                            // The stored style text goes through ComputeFontStyle, so a value it
                            // does not know becomes Regular.
                            _objfontgrid.BaseStylesMap["Standard"].StyleInfo.Font.FontStyle = this.ComputeFontStyle(_fontnode.SelectSingleNode(_strDefaultType + "/Style").InnerText);
                            // The size is read with the invariant culture and a comma taken as the
                            // decimal point, so "8.25" and "8,25" (Customize saves the size with the
                            // machine's separator) both give 8.25 on any machine.
                            _objfontgrid.BaseStylesMap["Standard"].StyleInfo.Font.Size = (float)ConversionUtility.ToFontSize(_fontnode.SelectSingleNode(_strDefaultType + "/Size").InnerText);

                            // Call to set rowheight according to font family size.
                            _objfontgrid.SetRowsHeight(strViewName);
                            // Marks that a grid was styled, which decides the Tag format below; if
                            // several grids are listed, the last one's name goes into the Tag.
                            this.isGrid = true;
                            // Each styled grid keeps the view name in its own Tag.
                            _objfontgrid.Tag = strViewName;
                            break;
                    }
                }
            }

            // Only an empty Tag is filled, so a Tag already set by applyColor or by a derived form
            // survives.
            if (this.Tag == null || this.Tag.Equals(string.Empty))
            {
                if (!this.isGrid)
                {
                    this.Tag = strViewName;
                }
                else
                {
                    // Example: view "Trades" with a grid named "grdTrades" gives Tag
                    // "Trades^grdTrades".
                    this.Tag = strViewName + "^" + _objfontgrid.Name;
                }
            }
        }

        /// <summary>
        /// Turns the saved style text into a FontStyle; the four names match the way FontStyle
        /// values print, with "Bold, Italic" for the combined flags.
        /// </summary>
        protected FontStyle ComputeFontStyle(string fntstyle)
        {
            FontStyle retstyle;

            switch (fntstyle)
            {
                case "Regular":
                    retstyle = FontStyle.Regular;
                    break;

                case "Italic":
                    retstyle = FontStyle.Italic;
                    break;

                case "Bold":
                    retstyle = FontStyle.Bold;
                    break;

                case "Bold, Italic":
                    retstyle = FontStyle.Bold | FontStyle.Italic;
                    break;

                // Any other text, "Underline" included, falls back to Regular instead of failing.
                default:
                    retstyle = FontStyle.Regular;
                    break;
            }

            return retstyle;
        }

        //Applying the Color changes
        protected void applyColor(string strViewName)
        {
            // Goes through each Attribute element of the view's color node and applies its
            // background and foreground colors to the named controls, grid data views or snapshot
            // view, according to each control's type.
            if (strViewName.Equals("MarketWatchContainer"))
            {
                strViewName = "Market Watch";
            }
            // The main menu and toolbar names do not replace _strViewName, so the view saved on
            // close stays the form's own view.
            if (!(strViewName.Equals("MainMenuTop") || strViewName.Equals("MenusecurityToolbar") || strViewName.Equals("SyncToolStripEx")))
                this._strViewName = strViewName;
            VirtualGrid _objfontgrid = null;
            EltaDor.Framework.Views.VirtualGridDataView dv;
            XmlNode _layoutnode = this.
                getFormNode(
                strViewName,
                CustomizeType.enumColor);
            char[] _seperator = { ',' };
            char[] _seperator1 = { '^' };
            // A missing color node leaves the colors, the M2M list and the Tag unchanged.
            if (_layoutnode == null)
            {
                return;
            }

            // The shared M2MBPLColor list is emptied only for this view and then refilled from the
            // Profit and Loss attributes below, so applying the colors again does not add
            // duplicate entries.
            if (strViewName.Equals("Int Net Position"))
            {
                ConfigurationService.M2MBPLColor.Clear();
            }
            string sControlName;
            string _controlType;
            string _strDefaultType;
            string _attrname;

            string[] _arrControlNames;
            string[] _arrControlTypes;
            // Each Attribute element applies one named color set, such as View, Buy or Up-Trend,
            // to its own list of controls.
            foreach (XmlNode _nd in _layoutnode.SelectNodes("Attribute"))
            {
                _controlType = _nd.Attributes.GetNamedItem("ControlType").Value;
                sControlName = _nd.Attributes.GetNamedItem("ControlName").Value;
                _arrControlTypes = _controlType.Split(_seperator1);
                _arrControlNames = sControlName.Split(_seperator1);
                _attrname = _nd.Attributes.GetNamedItem("name").Value;
                // Default or UserDefined is chosen per attribute here, not once per view as in
                // applyLayout and applyFont.
                _strDefaultType = _nd.Attributes.GetNamedItem("default").Value;
                if (_strDefaultType.Equals("Y"))
                {
                    _strDefaultType = "Default";
                }
                else
                {
                    _strDefaultType = "UserDefined";
                }

                // A color stays null when its element is missing, and null colors are skipped for
                // every control type.
                string[] _valbackcolor = null;
                string[] _valforecolor = null;
                if (_nd.SelectSingleNode("BackgroundColor/" + _strDefaultType) != null)
                {
                    // Colors are comma-separated numbers; see getFormatedColor for how 1 to 4
                    // parts become a Color.
                    _valbackcolor = _nd.SelectSingleNode("BackgroundColor/" + _strDefaultType).InnerText.Split(_seperator);
                }

                if (_nd.SelectSingleNode("ForegroundColor/" + _strDefaultType) != null)
                {
                    _valforecolor = _nd.SelectSingleNode("ForegroundColor/" + _strDefaultType).InnerText.Split(_seperator);
                }

                // ControlType drives this loop, so ControlName needs at least as many '^' entries
                // as ControlType.
                for (int _cnt = 0; _cnt < _arrControlTypes.Length; _cnt++)
                {
                    _controlType = _arrControlTypes[_cnt];
                    sControlName = _arrControlNames[_cnt];
                    Control[] objCtrls = this.Controls.Find(sControlName, true);
                    switch (_controlType)
                    {
                        case "Grid":
                            if (objCtrls.Length != 0)
                            {
                                // The named control must be a VirtualGrid; with no data view
                                // bound, only the grid Tag and isGrid are updated.
                                _objfontgrid = (VirtualGrid)objCtrls[0];
                                dv = _objfontgrid.DataSource;

                                if (dv != null)
                                {
                                    // These attribute names all set the data view's base colors;
                                    // when several grids or attributes share a grid, the last one
                                    // applied wins.
                                    if (_attrname.Equals("View") ||
                                        _attrname.Equals("Buy") ||
                                        _attrname.Equals("Sell") ||
                                        _attrname.Equals("Active") ||
                                        _attrname.Equals("Deactive") ||
                                        _attrname.Equals("Completed") ||
                                        _attrname.Equals("High") ||
                                        _attrname.Equals("Low"))
                                    {
                                        if (_valbackcolor != null)
                                        {
                                            dv.BackGroundColor = this.getFormatedColor(_valbackcolor);
                                        }

                                        if (_valforecolor != null)
                                        {
                                            dv.ForeGroundColor = this.getFormatedColor(_valforecolor);
                                        }
                                    }
                                    else if (_attrname.Equals("Up-Trend"))
                                    {
                                        if (_valbackcolor != null)
                                        {
                                            dv.TrendUpBackColor = this.getFormatedColor(_valbackcolor);
                                        }

                                        if (_valforecolor != null)
                                        {                                            
                                            dv.TrendUpForeColor = this.getFormatedColor(_valforecolor);
                                        }
                                    }
                                    else if (_attrname.Equals("Down-Trend"))
                                    {
                                        if (_valbackcolor != null)
                                        {
                                            dv.TrendDownBackColor = this.getFormatedColor(_valbackcolor);
                                        }

                                        if (_valforecolor != null)
                                        {
                                            dv.TrendDownForeColor = this.getFormatedColor(_valforecolor);
                                        }
                                    }

                                    // The M2M colors are collected only when the preference is on,
                                    // the view is "Int Net Position" and the grid has a data view.
                                    if (EltaDor.Framework.Controllers.PreferencesController.M2MBPLColorInNP)
                                    {
                                        if (strViewName.Equals("Int Net Position"))
                                        {
                                            // Adds six strings: back R, G, B and then fore R, G,
                                            // B. For example back "0,128,0" with fore
                                            // "255,255,255" appends
                                            // "0","128","0","255","255","255". Both colors need at
                                            // least three parts, and the order of Profit and Loss
                                            // in the file decides where they sit in the list.
                                            if (_attrname.Equals("M2M BPL Profit"))
                                            {
                                                ConfigurationService.M2MBPLColor.Add(_valbackcolor[0]);
                                                ConfigurationService.M2MBPLColor.Add(_valbackcolor[1]);
                                                ConfigurationService.M2MBPLColor.Add(_valbackcolor[2]);
                                                ConfigurationService.M2MBPLColor.Add(_valforecolor[0]);
                                                ConfigurationService.M2MBPLColor.Add(_valforecolor[1]);
                                                ConfigurationService.M2MBPLColor.Add(_valforecolor[2]);
                                            }
                                            else if (_attrname.Equals("M2M BPL Loss"))
                                            {
                                                ConfigurationService.M2MBPLColor.Add(_valbackcolor[0]);
                                                ConfigurationService.M2MBPLColor.Add(_valbackcolor[1]);
                                                ConfigurationService.M2MBPLColor.Add(_valbackcolor[2]);
                                                ConfigurationService.M2MBPLColor.Add(_valforecolor[0]);
                                                ConfigurationService.M2MBPLColor.Add(_valforecolor[1]);
                                                ConfigurationService.M2MBPLColor.Add(_valforecolor[2]);
                                            }
                                        }
                                    }
                                }

                                // Set even when no data view is bound, so the Tag below takes the
                                // "view^grid" form.
                                this.isGrid = true;
                                _objfontgrid.Tag = strViewName;
                            }

                            break;
                        // Image entries only matter when the control sits on a MarketSnapshotForm,
                        // and there the BackgroundColor entry becomes the snapshot view's trend
                        // fore color.
                        case "Image":
                            if (objCtrls.Length != 0)
                            {
                                // FindForm returns the form that holds the control, which can be a
                                // nested form rather than this one.
                                System.Windows.Forms.Form imgForm = objCtrls[0].FindForm();
                                if (imgForm != null && imgForm is EltaDor.UI.Forms.Market.MarketSnapshotForm)
                                    if (_attrname.Equals("Up-Trend"))
                                    {
                                        if (_valbackcolor != null)
                                        {
                                            ((EltaDor.UI.Forms.Market.MarketSnapshotForm)imgForm)._marketSnapshotView.TrendUpForeColor = this.getFormatedColor(_valbackcolor);
                                        }
                                    }
                                    else if (_attrname.Equals("Down-Trend"))
                                    {
                                        if (_valbackcolor != null)
                                        {
                                            ((EltaDor.UI.Forms.Market.MarketSnapshotForm)imgForm)._marketSnapshotView.TrendDownForeColor = this.getFormatedColor(_valbackcolor);
                                        }
                                    }
                            }
                            break;
                        // Labels and buttons take both colors directly; the other plain control
                        // types below follow the same rule.
                        case "Label":
                        case "Button":
                            if (objCtrls.Length != 0)
                            {
                                if (_valbackcolor != null)
                                    objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                                if (_valforecolor != null)
                                    objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                            }
                            break;
                        // Colors the form itself, so the control name is not used and a missing
                        // control does not matter.
                        case "Form":
                            if (_valbackcolor != null)
                                this.BackColor = this.getFormatedColor(_valbackcolor);
                            if (_valforecolor != null)
                                this.ForeColor = this.getFormatedColor(_valforecolor);
                            break;
                        // A break here leaves only the switch, so the Tag update below still runs
                        // for a skipped panel.
                        case "OrderPanel":
                            if (objCtrls.Length != 0)
                            {
                                // For example, on a sell form a "Buy" attribute is skipped, and on
                                // a buy form the "Sell" attribute is skipped.
                                if (this.bIsSell && !_attrname.Equals("Sell"))
                                {
                                    break;
                                }
                                else if (!this.bIsSell && _attrname.Equals("Sell"))
                                {
                                    break;
                                }

                                if (_valbackcolor != null)
                                    objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                                if (_valforecolor != null)
                                    objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                            }

                            break;
                        case "Ticker":
                            if (objCtrls.Length != 0)
                            {
                                if (_valbackcolor != null)
                                    objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                                if (_valforecolor != null)
                                    objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                            }
                            break;
                        case "securityToolbar":
                            if (objCtrls.Length != 0)
                            {
                                if (_valbackcolor != null)
                                    objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                                if (_valforecolor != null)
                                    objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                            }
                            break;
                        case "toolStripEx":
                            if (objCtrls.Length != 0)
                            {
                                if (_valbackcolor != null)
                                    objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                                if (_valforecolor != null)
                                    objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                            }
                            break;
                        case "MenuStrip":
                            if (objCtrls.Length != 0)
                            {
                                if (_valbackcolor != null)
                                    objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                                if (_valforecolor != null)
                                    objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                            }
                            break;
                    }

                    // The Tag is rewritten after every control, so it ends with the last view and
                    // grid name; once a grid has been seen, isGrid stays true for the rest of the
                    // loop.
                    if (!this.isGrid)
                    {
                        this.Tag = strViewName;
                    }
                    else
                    {
                        this.Tag = strViewName + "^" + _objfontgrid.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Same as applyColor, but it reads only the Attribute named "View" instead of going
        /// through every attribute.
        /// </summary>
        protected void applyViewColor(string strViewName)
        {
            if (strViewName.Equals("MarketWatchContainer"))
            {
                strViewName = "Market Watch";
            }
            if (!(strViewName.Equals("MainMenuTop") || strViewName.Equals("MenusecurityToolbar") || strViewName.Equals("SyncToolStripEx")))
                this._strViewName = strViewName;
            VirtualGrid _objfontgrid = null;
            EltaDor.Framework.Views.VirtualGridDataView dv;
            XmlNode _layoutnode = this.
                getFormNode(
                strViewName,
                CustomizeType.enumColor);
            char[] _seperator = { ',' };
            char[] _seperator1 = { '^' };
            if (_layoutnode == null)
            {
                return;
            }

            if (strViewName.Equals("Int Net Position"))
            {
                ConfigurationService.M2MBPLColor.Clear();
            }
            string sControlName;
            string _controlType;
            string _strDefaultType;
            string _attrname;

            string[] _arrControlNames;
            string[] _arrControlTypes;
            // The color node must contain an Attribute named "View"; its result is used without a
            // null check, so a missing one throws from this method.
            XmlNode _nd = _layoutnode.SelectSingleNode("Attribute[@name = 'View']");
            // From here on, each step matches the body of the applyColor loop for this single
            // attribute.
            _controlType = _nd.Attributes.GetNamedItem("ControlType").Value;
            sControlName = _nd.Attributes.GetNamedItem("ControlName").Value;
            _arrControlTypes = _controlType.Split(_seperator1);
            _arrControlNames = sControlName.Split(_seperator1);
            _attrname = _nd.Attributes.GetNamedItem("name").Value;
            _strDefaultType = _nd.Attributes.GetNamedItem("default").Value;
            if (_strDefaultType.Equals("Y"))
            {
                _strDefaultType = "Default";
            }
            else
            {
                _strDefaultType = "UserDefined";
            }

            string[] _valbackcolor = null;
            string[] _valforecolor = null;
            if (_nd.SelectSingleNode("BackgroundColor/" + _strDefaultType) != null)
            {
                _valbackcolor = _nd.SelectSingleNode("BackgroundColor/" + _strDefaultType).InnerText.Split(_seperator);
            }

            if (_nd.SelectSingleNode("ForegroundColor/" + _strDefaultType) != null)
            {
                _valforecolor = _nd.SelectSingleNode("ForegroundColor/" + _strDefaultType).InnerText.Split(_seperator);
            }

            // Loops over the View attribute's control list, with the same per-type handling as
            // applyColor.
            for (int _cnt = 0; _cnt < _arrControlTypes.Length; _cnt++)
            {
                _controlType = _arrControlTypes[_cnt];
                sControlName = _arrControlNames[_cnt];
                Control[] objCtrls = this.Controls.Find(sControlName, true);
                switch (_controlType)
                {
                    case "Grid":
                        if (objCtrls.Length != 0)
                        {
                            _objfontgrid = (VirtualGrid)objCtrls[0];
                            dv = _objfontgrid.DataSource;

                            if (dv != null)
                            {
                                if (_attrname.Equals("View") ||
                                    _attrname.Equals("Buy") ||
                                    _attrname.Equals("Sell") ||
                                    _attrname.Equals("Active") ||
                                    _attrname.Equals("Deactive") ||
                                    _attrname.Equals("Completed"))
                                {
                                    if (_valbackcolor != null)
                                    {
                                        dv.BackGroundColor = this.getFormatedColor(_valbackcolor);
                                    }

                                    if (_valforecolor != null)
                                    {
                                        dv.ForeGroundColor = this.getFormatedColor(_valforecolor);
                                    }
                                }
                                else if (_attrname.Equals("Up-Trend"))
                                {
                                    if (_valbackcolor != null)
                                    {
                                        dv.TrendUpBackColor = this.getFormatedColor(_valbackcolor);
                                    }

                                    if (_valforecolor != null)
                                    {
                                        dv.TrendUpForeColor = this.getFormatedColor(_valforecolor);
                                    }
                                }
                                else if (_attrname.Equals("Down-Trend"))
                                {
                                    if (_valbackcolor != null)
                                    {
                                        dv.TrendDownBackColor = this.getFormatedColor(_valbackcolor);
                                    }

                                    if (_valforecolor != null)
                                    {
                                        dv.TrendDownForeColor = this.getFormatedColor(_valforecolor);
                                    }
                                }

                                if (EltaDor.Framework.Controllers.PreferencesController.M2MBPLColorInNP)
                                {
                                    if (strViewName.Equals("Int Net Position"))
                                    {
                                        if (_attrname.Equals("M2M BPL Profit"))
                                        {
                                            ConfigurationService.M2MBPLColor.Add(_valbackcolor[0]);
                                            ConfigurationService.M2MBPLColor.Add(_valbackcolor[1]);
                                            ConfigurationService.M2MBPLColor.Add(_valbackcolor[2]);
                                            ConfigurationService.M2MBPLColor.Add(_valforecolor[0]);
                                            ConfigurationService.M2MBPLColor.Add(_valforecolor[1]);
                                            ConfigurationService.M2MBPLColor.Add(_valforecolor[2]);
                                        }
                                        else if (_attrname.Equals("M2M BPL Loss"))
                                        {
                                            ConfigurationService.M2MBPLColor.Add(_valbackcolor[0]);
                                            ConfigurationService.M2MBPLColor.Add(_valbackcolor[1]);
                                            ConfigurationService.M2MBPLColor.Add(_valbackcolor[2]);
                                            ConfigurationService.M2MBPLColor.Add(_valforecolor[0]);
                                            ConfigurationService.M2MBPLColor.Add(_valforecolor[1]);
                                            ConfigurationService.M2MBPLColor.Add(_valforecolor[2]);
                                        }
                                    }
                                }
                            }

                            this.isGrid = true;
                            _objfontgrid.Tag = strViewName;
                        }

                        break;
                    case "Image":
                        if (objCtrls.Length != 0)
                        {
                            System.Windows.Forms.Form imgForm = objCtrls[0].FindForm();
                            if (imgForm != null && imgForm is EltaDor.UI.Forms.Market.MarketSnapshotForm)
                                if (_attrname.Equals("Up-Trend"))
                                {
                                    if (_valbackcolor != null)
                                    {
                                        ((EltaDor.UI.Forms.Market.MarketSnapshotForm)imgForm)._marketSnapshotView.TrendUpForeColor = this.getFormatedColor(_valbackcolor);
                                    }
                                }
                                else if (_attrname.Equals("Down-Trend"))
                                {
                                    if (_valbackcolor != null)
                                    {
                                        ((EltaDor.UI.Forms.Market.MarketSnapshotForm)imgForm)._marketSnapshotView.TrendDownForeColor = this.getFormatedColor(_valbackcolor);
                                    }
                                }
                        }
                        break;
                    case "Label":
                    case "Button":
                        if (objCtrls.Length != 0)
                        {
                            if (_valbackcolor != null)
                                objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                            if (_valforecolor != null)
                                objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                        }
                        break;
                    case "Form":
                        if (_valbackcolor != null)
                            this.BackColor = this.getFormatedColor(_valbackcolor);
                        if (_valforecolor != null)
                            this.ForeColor = this.getFormatedColor(_valforecolor);
                        break;
                    case "OrderPanel":
                        if (objCtrls.Length != 0)
                        {
                            if (this.bIsSell && !_attrname.Equals("Sell"))
                            {
                                break;
                            }
                            else if (!this.bIsSell && _attrname.Equals("Sell"))
                            {
                                break;
                            }

                            if (_valbackcolor != null)
                                objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                            if (_valforecolor != null)
                                objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                        }

                        break;
                    case "Ticker":
                        if (objCtrls.Length != 0)
                        {
                            if (_valbackcolor != null)
                                objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                            if (_valforecolor != null)
                                objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                        }
                        break;
                    case "securityToolbar":
                        if (objCtrls.Length != 0)
                        {
                            if (_valbackcolor != null)
                                objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                            if (_valforecolor != null)
                                objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                        }
                        break;
                    case "toolStripEx":
                        if (objCtrls.Length != 0)
                        {
                            if (_valbackcolor != null)
                                objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                            if (_valforecolor != null)
                                objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                        }
                        break;
                    case "MenuStrip":
                        if (objCtrls.Length != 0)
                        {
                            if (_valbackcolor != null)
                                objCtrls[0].BackColor = this.getFormatedColor(_valbackcolor);
                            if (_valforecolor != null)
                                objCtrls[0].ForeColor = this.getFormatedColor(_valforecolor);
                        }
                        break;
                }

                // Rewritten for each listed control, as in applyColor.
                if (!this.isGrid)
                {
                    this.Tag = strViewName;
                }
                else
                {
                    this.Tag = strViewName + "^" + _objfontgrid.Name;
                }
            }
        }

        /// <summary>
        /// Builds a Color from split text: one part gives (r,0,0), two give (r,g,0), three give
        /// RGB, and four are read as alpha, red, green and blue.
        /// </summary>
        protected Color getFormatedColor(string[] strSplit)
        {
            Color _BGColor = new Color();

            // Any other count, including zero or more than four parts, returns an empty Color with
            // all channels 0.
            switch (strSplit.Length)
            {
                // Parts must be integers from 0 to 255; other numbers make Color.FromArgb throw,
                // and text that is not a number makes Convert.ToInt32 throw.
                case 1:
                    _BGColor =
                        Color.FromArgb(Convert.ToInt32(strSplit[0]), 0, 0);
                    break;

                case 2:
                    _BGColor =
                        Color.FromArgb(
                        Convert.ToInt32(strSplit[0]),
                        Convert.ToInt32(strSplit[1]),
                        0);
                    break;

                case 3:
                    _BGColor =
                        Color.FromArgb(
                        Convert.ToInt32(strSplit[0]),
                        Convert.ToInt32(strSplit[1]),
                        Convert.ToInt32(strSplit[2]));
                    break;

                // The first of four values is alpha: "128,255,0,0" gives red at half opacity.
                case 4:
                    _BGColor =
                        Color.FromArgb(
                        Convert.ToInt32(strSplit[0]),
                        Convert.ToInt32(strSplit[1]),
                        Convert.ToInt32(strSplit[2]),
                        Convert.ToInt32(strSplit[3]));
                    break;
            }

            // Callers assign the result directly, so a wrongly shaped value gives a fully
            // transparent color rather than an error.
            return _BGColor;
        }

        //Returns the customization node of the view
        protected XmlNode getFormNode(
            string strViewName,
            CustomizeType enumCustomizationType)
        {
            // Picks the document for the requested type and returns the View element whose id
            // equals the name, or null when there is none.
            XmlDocument _docXml = new XmlDocument();
            if (enumCustomizationType == CustomizeType.enumColor)
            {
                _docXml = EltaDorApplication.colorDoc;
                // The name is placed inside single quotes in the XPath, so a name containing an
                // apostrophe makes the expression invalid and SelectSingleNode throws.
                return _docXml.SelectSingleNode(
                    "Color/View[@id = " + "'" + strViewName + "'" + "]");
            }
            else if (enumCustomizationType == CustomizeType.enumFont)
            {
                _docXml = EltaDorApplication.fontDoc;
                return _docXml.SelectSingleNode(
                    "Font/View[@id = " + "'" + strViewName + "'" + "]");
            }
            else if (enumCustomizationType == CustomizeType.enumLayout)
            {
                _docXml = EltaDorApplication.layoutDoc;
                return _docXml.SelectSingleNode(
                    "Layout/View[@id = " + "'" + strViewName + "'" + "]");
            }
            else
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Designer setup: it sets the default client size and hooks the four form events that give
        /// every derived form its activation and close behaviour.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "BaseForm";
            this.Deactivate += new System.EventHandler(this.BaseForm_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseForm_FormClosed);
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.Enter += new System.EventHandler(this.BaseForm_Enter);
            this.ResumeLayout(false);

        }
        private void BaseForm_Load(object sender, EventArgs e)
        {
            string faviconpath = ConfigurationService.FTIconPath;
        }
        /// <summary>
        /// Description:- This function backup the default values and states of the controls on the form.
        /// </summary>
        protected void backupDefaultValuesoftheForm()
        {
            // Only direct children are visited; controls inside panels or group boxes are not
            // saved.
            foreach (Control aControl in this.Controls)
            {
                // Types are compared by their exact full name, so subclasses of these controls
                // fall into the final Text branch.
                if (aControl.GetType().ToString() != "System.Windows.Forms.Label")
                {
                    if (aControl.GetType().ToString() == "System.Windows.Forms.ComboBox")
                    {
                        // Writing Tag replaces whatever the control held, including the view name
                        // that applyFont and applyColor store on a top-level grid.
                        aControl.Tag = aControl.Text;
                    }
                    else if (aControl.GetType().ToString() == "System.Windows.Forms.CheckBox")
                    {
                        aControl.Tag = ((System.Windows.Forms.CheckBox)aControl).Checked;
                    }
                    else if (aControl.GetType().ToString() == "Syncfusion.Windows.Forms.Tools.DateTimePickerAdv")
                    {
                        // A disabled date picker stores null, so restoreInitialValues leaves it
                        // unchanged.
                        if (((Syncfusion.Windows.Forms.Tools.DateTimePickerAdv)aControl).Enabled == true)
                        {
                            aControl.Tag =
                            ((Syncfusion.Windows.Forms.Tools.DateTimePickerAdv)aControl).Value;
                        }
                        else
                        {
                            aControl.Tag = null;
                        }
                    }
                    else
                    {
                        // Other controls, text boxes included, are saved by their Text.
                        aControl.Tag = aControl.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Description:- This function restores the default values and states of the controls on the form.
        /// </summary>
        protected void restoreInitialValues()
        {
            // Undoes backupDefaultValuesoftheForm for the same top-level controls; those whose Tag
            // is null are skipped.
            foreach (Control aControl in this.Controls)
            {
                if (aControl.GetType().ToString() != "System.Windows.Forms.Label" && aControl.Tag != null)
                {
                    if (aControl.GetType().ToString() == "System.Windows.Forms.ComboBox")
                    {
                        // An empty saved combo text is not restored, so the combo keeps its
                        // current text.
                        if (!aControl.Tag.ToString().Equals(string.Empty))
                        {
                            ((System.Windows.Forms.ComboBox)aControl).Text = aControl.Tag.ToString();
                        }
                    }
                    else if (aControl.GetType().ToString() == "System.Windows.Forms.CheckBox")
                    {
                        if (aControl.Tag == null || aControl.Tag.Equals(string.Empty))
                        {
                            ((System.Windows.Forms.CheckBox)aControl).Checked = false;
                        }

                        // The saved bool prints as "True" or "False", so only "True" checks the
                        // box.
                        if (aControl.Tag.ToString().Equals("True"))
                        {
                            ((System.Windows.Forms.CheckBox)aControl).Checked = true;
                        }
                        else
                        {
                            ((System.Windows.Forms.CheckBox)aControl).Checked = false;
                        }
                    }
                    else if (aControl.GetType().ToString() == "Syncfusion.Windows.Forms.Tools.DateTimePickerAdv")
                    {
                        // The Tag of a date picker must hold a DateTime, as saved by the backup,
                        // or the cast throws.
                        DateTime dtDefaultTimeValue = (DateTime)aControl.Tag;
                        ((Syncfusion.Windows.Forms.Tools.DateTimePickerAdv)aControl).Value = (DateTime)aControl.Tag;
                    }
                    else
                    {
                        // Restores Text from the Tag's string form for every other control type.
                        aControl.Text = aControl.Tag.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Description:- This function set on off the label of the Form and its controls.
        /// </summary>
        private void SetLabelOnOff(bool isOn, IList Contrls)
        {

            // Shows or hides labels from the IsLabelOn property and recurses into panels; isOn is
            // only passed on through the recursion.
            foreach (Control ctrl in Contrls)
            {
                if (ctrl is System.Windows.Forms.Label)
                    ctrl.Visible = this.IsLabelOn;
                else if (ctrl is System.Windows.Forms.Panel)
                    this.SetLabelOnOff(isOn, ((System.Windows.Forms.Panel)ctrl).Controls);
            }
        }

        /// <summary>
        /// When the form gets focus, it publishes its selected packet to the application controller
        /// and marks its grid active for the two watch forms.
        /// </summary>
        private void BaseForm_Enter(object sender, System.EventArgs e)
        {
            // Only forms that implement ISelectedPacket publish a selection; errors during this
            // step are swallowed so that focus handling always finishes.
            if (this is ISelectedPacket)
            {
                try
                {
                    // The same packet is stored for the selection and for the quick market depth.
                    EltaDorApplication.ApplicationController.SelectedPacket = ((ISelectedPacket)this).GetSelectedPacket();
                    /*For quickmarket depth*/
                    EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = ((ISelectedPacket)this).GetSelectedPacket();
                    if (EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth != null)
                    {
                        if (EltaDor.Framework.Controllers.PreferencesController.IsQuickViewMarketDepth == true)
                        {
                            // The scrip is added to quick depth only while IsOrderFormClose is
                            // true, and the flag is then cleared, so this happens once until other
                            // code sets it again.
                            if (ConfigurationService.IsOrderFormClose == true)
                            {
                                string strSourceName = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.SourceName;
                                // The token is the second '!'-separated part of MapKey; for
                                // example "A!123" gives "123", and a key without '!' throws and is
                                // caught below.
                                string strToken = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.MapKey.Split('!')[1].ToString();
                                string strExchange = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.Umc;
                                string strSymbol = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.ShortName;
                                string strInstName = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.LongName;
                                string strInstType = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.InstrumentType;
                                EltaDorApplication.MainFormController.AddScripInQuickDepth(strSourceName, strToken, strExchange, strSymbol, strInstName, strInstType);
                                ConfigurationService.IsOrderFormClose = false;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // For the two watch forms, the first VirtualGrid among the direct children is flagged
            // as belonging to the active form.
            if (((Form)sender).Name == "MarketWatchForm" || ((Form)sender).Name == "DerivativeWatchForm")
            {
                foreach (Control ctrl in ((Form)sender).Controls)
                {
                    if (ctrl is EltaDor.CustomControls.VirtualGrid)
                    {
                        ((EltaDor.CustomControls.VirtualGrid)ctrl).IsParentFormActive = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the Enter handler: it clears the flag when the watch form loses activation.
        /// </summary>
        private void BaseForm_Deactivate(object sender, System.EventArgs e)
        {
            if (((Form)sender).Name == "MarketWatchForm" || ((Form)sender).Name == "DerivativeWatchForm")
            {
                foreach (Control ctrl in ((Form)sender).Controls)
                {
                    if (ctrl is EltaDor.CustomControls.VirtualGrid)
                    {
                        ((EltaDor.CustomControls.VirtualGrid)ctrl).IsParentFormActive = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the saved Position split on commas, or null when the view has no layout node or
        /// reading the node fails.
        /// </summary>
        protected string[] GetProfilePictureLocation(string strViewName)
        {
            string[] arrValues = null;
            try
            {
                this._strViewName = strViewName;
                string strDefaultType;
                System.Xml.XmlNode layoutNode = this.getFormNode(strViewName, CustomizeType.enumLayout);
                if (layoutNode == null)
                {
                    // Note that _strViewName is already set before this return, so the closing
                    // handler will save the layout even for views that have no entry.
                    return arrValues;
                }
                char[] cSeperator = { ',' };
                strDefaultType = layoutNode.Attributes.GetNamedItem("default").Value;
                // The same Default/UserDefined choice as applyLayout, so the values match what
                // applyLayout would place.
                if (strDefaultType.Equals("Y")) strDefaultType = "Default"; else strDefaultType = "UserDefined";
                // The parts are not parsed; the caller receives the raw "top,left" strings.
                arrValues = layoutNode.SelectSingleNode(strDefaultType + "/Position").InnerText.Split(cSeperator);
                return arrValues;
            }
            catch { return arrValues; }

        }


        /// <summary>
        /// This method writes the form layout before closing for remembering the last state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Nothing is saved unless an apply or lookup method has recorded a view name for this
            // form.
            if (string.IsNullOrEmpty(this._strViewName) == false)
            {
                // sender is this form, because the handler is hooked on itself, so this and sender
                // refer to the same object.
                CustomizeUserInterface.OutSide = this.OpenOutSide;
                ConfigurationService.isCloseForm = true;
                // The check is made on sender.ToString(), which for a Form holds its type name and
                // caption; these three order forms are saved under their own keys whatever view
                // they applied.
                if (sender.ToString().Contains("Forms.Orders.OrderEntryClientActivity"))
                    this._strViewName = "OrderEntryClientActivity";
                else if (sender.ToString().Contains("Forms.Orders.DerivativeOrderWorkSpace"))
                    this._strViewName = "DerOrderWorkSpace";
                else if (sender.ToString().Contains("Forms.Orders.CommdityOrderWorkSpace"))
                    this._strViewName = "ComOrderWorkSpace";
                // Forms opened from the dashboard return before any save, so their sizes do not
                // overwrite the saved layout.
                if (this._strViewName.Equals("Int Net Position"))
                {
                    if (sender.ToString().Contains("My Net Position"))
                    {
                        // Here "My Net Position" and "Integrated Net Position" are matched in the
                        // caption part of ToString.
                        if (((EltaDor.UI.Forms.View.MyNetPositionReport)sender)._IsThisOpenFromDashBoard == true)
                        {
                            return;
                        }
                    }
                    if (sender.ToString().Contains("Integrated Net Position"))
                    {
                        if (((EltaDor.UI.Forms.View.NetPositionIntegratedForm)sender)._IsThisOpenFromDashBoard == true)
                        {
                            return;
                        }
                    }
                }
                else if (this._strViewName.Equals("Trades"))
                {
                    // For "Trades" and "Orders Book", sender must be the matching form type, or
                    // the cast throws before the try block.
                    if (((EltaDor.UI.Forms.View.TradesForm)sender)._IsThisOpenFromDashBoard == true)
                    {
                        return;
                    }
                }
                else if (this._strViewName.Equals("Orders Book"))
                {
                    if (((EltaDor.UI.Forms.Orders.OrdersBookForm)sender)._IsThisOpenFromDashBoard == true)
                    {
                        return;
                    }
                }
                try
                {
                    // A minimized form's size and position are not saved, but the
                    // ReportsDownloadCompleted call below still runs.
                    if (((Form)sender).WindowState != FormWindowState.Minimized)
                    {
                        // Order entry forms use their own layout writer; applyLayout later reads
                        // their saved values back as client sizes.
                        if (this._strViewName.Equals("EquityOrderEntry") ||
                            this._strViewName.Equals("DerivativeOrderEntry") ||
                            this._strViewName.Equals("CommodityOrderEntry"))
                        {
                            CustomizeUserInterface.WriteLayoutXMLAfterOrderFormClose(this._strViewName, this.ClientSize, this.Top, this.Left);
                            CustomizeUserInterface.UpdateLayoutXMLAboveAllAfterClose(this._strViewName, this.AboveAll);
                        }
                        else
                        {
                            // The message bar returns here, skipping both the above-all update and
                            // the ReportsDownloadCompleted call.
                            if (this._strViewName.ToUpper().Equals("MESSAGEBAR"))
                            {
                                // Handled in MainMenu form
                                return;
                            }
                            else if (((BaseForm)sender).Name.Trim().ToUpper().Equals("MARKETPICTURE"))
                            {
                                // MarketPicture is saved if it is above all, or if it is an MDI
                                // child with Top below 475; otherwise the old layout is kept.
                                if (this.AboveAll || (((BaseForm)sender).MdiParent != null && !this.AboveAll && this.Top < 475))
                                    CustomizeUserInterface.WriteLayoutXMLAfterClose(this._strViewName, this.ClientSize, this.Top, this.Left);
                            }
                            else if (((BaseForm)sender).MdiParent == null && ((BaseForm)sender).Name.Trim().ToUpper().Equals("MARKETWATCHFORM"))
                            {
                                // Non Mdi - window closing
                            }
                            else if (((BaseForm)sender).Name.Trim().ToUpper().Equals("ADVANCEMARKETPICTURE"))
                            {
                                // AdvanceMarketPicture is saved under the "SCRIPDASHBOARD" key
                                // instead of its own view name, while its above-all flag is still
                                // written under _strViewName.
                                CustomizeUserInterface.WriteLayoutXMLAfterClose("SCRIPDASHBOARD", this.ClientSize, this.Top, this.Left);
                            }
                            else
                            {
                                // Every other form writes its client size and position under its
                                // view name.
                                CustomizeUserInterface.WriteLayoutXMLAfterClose(this._strViewName, this.ClientSize, this.Top, this.Left);
                            }

                            // Runs for all non-order forms that reach this point, including the
                            // non-MDI Market Watch, whose size is not written.
                            CustomizeUserInterface.UpdateLayoutXMLAboveAllAfterClose(this._strViewName, this.AboveAll);
                        }
                    }

                    // Runs after any save, and also for minimized forms; exceptions from here or
                    // from the writers are swallowed.
                    EltaDorApplication.MainFormController.ReportsDownloadCompleted("OrderEnableDisable", (string)null);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Saves a status bar size for the view at logout; exceptions are swallowed, so a failed
        /// write does not stop logout.
        /// </summary>
        protected void SetStatusBarSizeLogOut(string strViewName, int width, int height)
        {
            try
            {
                // The writer takes height before width, so the arguments are passed in the reverse
                // of this method's order.
                EltaDor.Framework.CustomizeUserInterface.WriteLayoutXMLAfterLogOut(strViewName, height, width);
            }
            catch { }
        }
    }
}
