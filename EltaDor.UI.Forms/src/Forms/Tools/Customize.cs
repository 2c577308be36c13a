/*
 * Edits the colour, layout and font settings of application views, which are held in XML documents
 * on EltaDorApplication, in one of two modes chosen by _isFT. In tabbed mode, selecting a view, an
 * attribute and a colour drives a preview, and each edit replaces customizeDOList through
 * CustomizeUserInterface builders. OK saves that list, and closing any other way calls CancelAll.
 * In property-grid mode, UpdateXmlElements copies the live document of the category in
 * _propertyCategory into a temporary one, and PopulateGrid builds rows from it. Grid edits go
 * through the colour, layout and font data objects, and OK or Apply swaps the temporary documents
 * into the live ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework;
using EltaDor.Framework.Trading;
using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Utility.Logging;
using EltaDor.UI.Forms;
using EltaDor.TradeAPI;
using EltaDor.UI.Utility;
using System.ComponentModel;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Summary description for Customize.
    /// </summary>
    public class Customize : BaseForm
    {
    	#region *** Constants ***
    	
        /// <summary>
        /// Property Grid Type Color
        /// </summary>
        private const string PROP_GRIDTYPE_COLOR = "COLOR";
        /// <summary>
        /// Property Grid Type Layout
        /// </summary>
        private const string PROP_GRIDTYPE_LAYOUT = "LAYOUT";
        /// <summary>
        /// Property Grid Type Font
        /// </summary>
        private const string PROP_GRIDTYPE_FONT = "FONT";
        /// <summary>
        /// Property Grid Type Themes
        /// </summary>
        private const string PROP_GRIDTYPE_THEMES = "THEMES";

        /// <summary>
        /// These strings match the labels and property types used in the property grid.
        /// BackgroundColor and ForegroundColor are the suffixes PopulateGrid appends to attribute
        /// names, and the change handler reads them back to tell which side of a colour changed.
        /// </summary>
        private const string PROP_GRID_BACKCOLOR = "BackgroundColor";
        private const string PROP_GRID_FORECOLOR = "ForegroundColor";
        private const string PROP_GRID_SIZE = "Size";
        private const string PROP_GRID_POSITION = "Size";
        /// <summary>
        /// StatusBar and TitleBar are the labels of the layout check rows in the grid. A change to
        /// either is stored under the "checked" property with the label as the item name.
        /// </summary>
        private const string PROP_GRID_STATUSBAR = "StatusBar";
        private const string PROP_GRID_TITLEBAR = "TitleBar";
        private const string PROP_GRID_LABELSON = "LabelsOn";
        /// <summary>
        /// Default and Last Save are two grid rows that write one shared "default" setting, as
        /// opposite Y/N values.
        /// </summary>
        private const string PROP_GRID_DEFAULT = "Default";
        private const string PROP_GRID_LASTSAVE = "Last Save";
        
        #endregion
         
    	#region *** Variables ***
       
        private string strMessageString = "Forms.Forms.Tools.Customize.";
        
        #region Tab Customize Grid Color
        /// <summary>
        /// Colour View elements. In tabbed mode they come from the shared node list. In grid mode
        /// they are replaced by a query on the temporary colour document each time
        /// UpdateXmlElements runs for COLOR.
        /// </summary>
        private XmlNodeList viewColorElements = null;
        /// <summary>
        /// Attribute elements of every colour view together. Code that needs one view's attributes
        /// filters them by the parent element's id.
        /// </summary>
        private XmlNodeList attrElements = null;
        /// <summary>
        /// Background and foreground of the "View" attribute as last loaded or edited. The preview
        /// panel behind every attribute is painted with these, and they are set to white when the
        /// view has no "View" attribute.
        /// </summary>
        private Color finalColorBackView = Color.Empty;// this will be retained in cache
        private Color finalColorForeView = Color.Empty;// this will be retained in cache
        /// <summary>
        /// Background and foreground of the selected non-View attribute. They come from the XML or
        /// are overridden by pending entries in customizeDOList.
        /// </summary>
        private Color finalColorBackAtt = Color.Empty;// this will be retained in cache
        private Color finalColorForeAtt = Color.Empty;// this will be retained in cache
        /// <summary>
        /// Raw "R,G,B" text of the colour last read from the XML, kept before it is split into
        /// numbers.
        /// </summary>
        string colorValueBackView;
        string colorValueForeView;
        string colorValueBackAtt;
        string colorValueForeAtt;
        /// <summary>
        /// Red, green and blue parts parsed from the XML text. A letter b means background and f
        /// means foreground, and the Att suffix marks the attribute's colour rather than the
        /// view's.
        /// </summary>
        int valueRb;
        int valueRf;
        int valueRbAtt;
        int valueRfAtt;
        int valueGb;
        int valueGf;
        int valueGbAtt;
        int valueGfAtt;
        int valueBb;
        int valueBf;
        int valueBbAtt;
        int valueBfAtt;
        /// <summary>
        /// Pending changes of the tabbed dialog as CustomizeDO entries. Detail keys have the form
        /// "attribute,prop" for colours, "viewId~Layout" for layout and "viewId~Font" for fonts.
        /// Each builder call replaces the whole list, and OK hands it to the save methods.
        /// </summary>
        ArrayList customizeDOList = new ArrayList();
        /// <summary>
        /// Display name of the selected colour view. It is passed to RestoreTrueSaveColor on OK and
        /// to CancelAll on close.
        /// </summary>
        private string selectedViewName;
        /// <summary>
        /// Id of the selected colour view, used to match XML View elements, parent ids of
        /// attributes and ViewName of pending entries.
        /// </summary>
        private string selectedColorViewId;
        private string selectedAttrName;
        /// <summary>
        /// Set to 1 by OK and to 0 by Cancel or Escape. Customize_FormClosed reads it to decide
        /// whether to roll changes back.
        /// </summary>
        private int flagOkCancel;
        /// <summary>
        /// Attribute index to restore after a colour reset reloads the view's attribute list.
        /// </summary>
        private int indexReset;
        /// <summary>
        /// 1 when the selected colour view has an attribute named "View", otherwise 0. It decides
        /// whether previews use that attribute's colours or white placeholders.
        /// </summary>
        private int viewAttributeFound = 0;
        /// <summary>
        /// 1 while a colour reset is pending and not yet overridden by a new colour edit. OK then
        /// saves through the restore path instead of the pending list.
        /// </summary>
        private int restoreColorFlag = 0;
        #endregion

        #region Tab Customize Grid Layout
        /// <summary>
        /// Layout View elements. Each carries a "default" attribute of Y, N or empty, with Default
        /// and UserDefined children.
        /// </summary>
        private XmlNodeList viewLayoutElements = null;
        /// <summary>
        /// Backing fields for SizeValue and PositionValue. They are filled from the owning form in
        /// the constructor or from a pending layout entry.
        /// </summary>
        private string sizeValue;
        private string positionValue;
        /// <summary>
        /// Display name and id of the view selected on the layout tab. The id keys the pending
        /// layout entry.
        /// </summary>
        private string selectedLayoutViewName;
        private string selectedLayoutViewId;

        #endregion

        #region Tab Customize Grid Font
        /// <summary>
        /// Font View elements. Each has a default font child at position 0 and a user font child at
        /// position 1.
        /// </summary>
        private XmlNodeList viewFontElements = null;
        /// <summary>
        /// One FontDialog is reused for every Select Font click, and each click sets its font from
        /// the current fields before it opens.
        /// </summary>
        private FontDialog fntDialog = new System.Windows.Forms.FontDialog();
        /// <summary>
        /// Font of the selected view. The name is the family, the size is whole points as text such
        /// as "8", and the style is a FontStyle value. Both the tab and grid paths, and
        /// PreviewFont, read and write these fields.
        /// </summary>
        private string fontName;
        private string fontSize;
        private FontStyle fontStyle;
        private DataTable dtFont = new DataTable();
        private DataTable dtFinalFont = new DataTable();
        /// <summary>
        /// Display name and id of the view selected on the font tab. The id keys pending font
        /// entries as "viewId~Font".
        /// </summary>
        private string selectedFontViewName;
        private string selectedFontViewId;
        /// <summary>
        /// restoreFontFlag is 1 while a font restore is pending, and applyAllFontFlag is 1 after
        /// Apply to All Views. OK and CancelAll read both, and both are cleared on close.
        /// </summary>
        private int restoreFontFlag = 0;
        private int applyAllFontFlag = 0;
        #endregion

        /// <summary>
        /// Id of the view to preselect. It is null when none was given, and the constructor never
        /// stores an empty string here.
        /// </summary>
        String _viewName = null;
        /// <summary>
        /// Form the dialog was opened from, or null. OK and Apply refresh only this form when it is
        /// set, and every open view otherwise.
        /// </summary>
        Form _formInstance = null;
        /// <summary>
        /// Each file name stays empty until UpdateXmlElements first runs for its category, so an
        /// empty value marks the first call. The temp names come back from AddData, and a non-empty
        /// temp name makes OK and Apply swap that category's temporary document into the live one.
        /// </summary>
        string _colorFileName = string.Empty;
        string _tempColorFileName = string.Empty;
        string _layoutFileName = string.Empty;
        string _tempLayoutFileName = string.Empty;
        string _fontFilename = string.Empty;
        string _tempFontFilename = string.Empty;
        /// <summary>
        /// Name, type and category of the grid row last changed. _propertyCategory starts as COLOR
        /// and also decides which document UpdateXmlElements refreshes.
        /// </summary>
        string _propertyName = string.Empty;
        string _propertyType = "BackgroundColor";
        string _propertyCategory = "COLOR";
        /// <summary>
        /// True selects the tabbed dialog. False, its starting value, selects the property-grid
        /// panel.
        /// </summary>
        bool _isFT =false;
        /// <summary>
        /// Grid-mode counterpart of viewAttributeFound. PopulateGrid sets it, and PreviewColors
        /// reads it.
        /// </summary>
        bool _viewAttributeFound = false;
        /// <summary>
        /// Display name and id of the view selected in the grid-mode list. They are passed to every
        /// data object call.
        /// </summary>
        string _selectedViewName = null;
        string _selectedViewId = null;
        /// <summary>
        /// Data objects for the three categories. UpdateXmlElements creates a new one each time it
        /// runs for its category, and FormClosed deletes their temporary files.
        /// </summary>
        CustomizeColorData _customizeColorData;
        CustomizeLayoutData _customizeLayoutData;
        CustomizeFontData _customizeFontData;
        #endregion
        
        #region *** UI Controls ***
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tab page for customizing the grid color
        /// </summary>
        private System.Windows.Forms.TabPage tabColorCustomize;
        
        /// <summary>
        /// Tab page for customizing the font
        /// </summary>
        private System.Windows.Forms.TabPage tabFontCustomize;

        /// <summary>
        /// button to reset the color customize
        /// </summary>
        private System.Windows.Forms.Button btnResetColorCustomize;

        /// <summary>
        /// Label for view color customize
        /// </summary>
        private System.Windows.Forms.Label lblSelectViewColorCustomize;
        
        /// <summary>
        /// Combobox for color customize
        /// </summary>
        private System.Windows.Forms.ComboBox cboSelectColorForColorCustomize;

        /// <summary>
        /// List box for color customize
        /// </summary>
        private System.Windows.Forms.ListBox lstSelectAttributeColorCustomize;

        /// <summary>
        /// List box for view color customize
        /// </summary>
        private System.Windows.Forms.ListBox lstSelectViewColorCustomize;

        /// <summary>
        /// Label for color customize
        /// </summary>
        private System.Windows.Forms.Label lblSelectColorForColorCustomize;

        /// <summary>
        /// Label for Preview color customize
        /// </summary>
        private System.Windows.Forms.Label lblPreviewColorCustomize;

        /// <summary>
        /// Label For Attribute color customize
        /// </summary>
        private System.Windows.Forms.Label lblSelectAttributeColorCustomize;

        /// <summary>
        ///  Panel For Preview color customize
        /// </summary>
        private System.Windows.Forms.Panel panelPreviewColorCustomize;

        /// <summary>
        /// Label for selection preview customize
        /// </summary>
        private System.Windows.Forms.Label lblSelectionPreviewColorCustomize;

        /// <summary>
        /// Button for color customize
        /// </summary>
        private EltaDor.CustomControls.ColorButton btnColorCustomize;

        /// <summary>
        /// Ok button
        /// </summary>
        private System.Windows.Forms.Button btnOkCustomize;

        /// <summary>
        /// Cancel button
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        
        /// <summary>
        /// Apply button
        /// </summary>
        private System.Windows.Forms.Button btnApplyCustomize;
        
        /// <summary>
        /// Layout tab
        /// </summary>
        private System.Windows.Forms.TabPage tabLayoutCustomize;

        /// <summary>
        /// Label for select Attribute customize
        /// </summary>
        private System.Windows.Forms.Label lblSelectAttributeCustomize;

        /// <summary>
        /// Label for Selected view customize
        /// </summary>
        private System.Windows.Forms.Label lblSelectViewCustomize;

        /// <summary>
        /// Group box for size and position customize
        /// </summary>
        private GroupBox grpSizeAndPositionSettingsCustomize;

        /// <summary>
        /// List box for selected view customize
        /// </summary>
        private System.Windows.Forms.ListBox lstSelectViewCustomize;

        /// <summary>
        /// Group box for general setting customize
        /// </summary>
        private System.Windows.Forms.GroupBox grpGeneralSettingsCustomize;

        /// <summary>
        /// Checkbox for label customize
        /// </summary>
        private System.Windows.Forms.CheckBox chkLabelsOnCustomize;

        /// <summary>
        /// Check box for status bar customize
        /// </summary>
        private System.Windows.Forms.CheckBox chkStatusBarCustomize;

        /// <summary>
        /// Check box for title bar customize
        /// </summary>
        private System.Windows.Forms.CheckBox chkTitleBarCustomize;

        /// <summary>
        ///  Radio button for last saved customize
        /// </summary>
        private System.Windows.Forms.RadioButton rdBtnLastSavedCustomize;

        /// <summary>
        /// Radio button for Default customize
        /// </summary>
        private System.Windows.Forms.RadioButton rdBtnDefaultCustomize;

        /// <summary>
        /// Label For select font view customize
        /// </summary>
        private System.Windows.Forms.Label lblSelectViewFontCustomize;

        /// <summary>
        /// List box for select font view customize
        /// </summary>
        private System.Windows.Forms.ListBox lstSelectViewFontCustomize;

        /// <summary>
        /// Text box for font customize
        /// </summary>
        private System.Windows.Forms.TextBox txtFontCustomize;

        /// <summary>
        /// Button for apply font cusomize
        /// </summary>
        private System.Windows.Forms.Button btnApplyFontCustomize;

        /// <summary>
        /// Button for restore default font customize
        /// </summary>
        private System.Windows.Forms.Button btnRestoreDefaultsFontCustomize;

        /// <summary>
        /// Select font button
        /// </summary>
        private System.Windows.Forms.Button btnSelectFontCustomize;

       /// <summary>
        /// Tab control for customize
        /// </summary>
        internal TabControl tabCtrlCustomize;

        /// <summary>
        /// Panel for the property grid customize
        /// </summary>
        private System.Windows.Forms.Panel pnlPowerTrd;

        /// <summary>
        /// Button to restore all color attributes to default
        /// </summary>
        private System.Windows.Forms.Button ptBtnResetColorCustomize;

        /// <summary>
        /// Panel for preview
        /// </summary>
        private System.Windows.Forms.Panel ptPnlPreviewColorCustomize;

        /// <summary>
        /// Label for preview
        /// </summary>
        private System.Windows.Forms.Label ptLblSelectionPreviewColorCustomize;

        /// <summary>
        /// Cancel button
        /// </summary>
        private System.Windows.Forms.Button ptBtnCancel;

        /// <summary>
        /// Ok button
        /// </summary>
        private System.Windows.Forms.Button ptBtnOK;

        /// <summary>
        /// Apply button
        /// </summary>
        private System.Windows.Forms.Button ptBtnApply;

        /// <summary>
        /// Button to restore default font in all views
        /// </summary>
        private System.Windows.Forms.Button ptBtnRestoreDefault;

        /// <summary>
        /// Button to save font in all views
        /// </summary>
        private System.Windows.Forms.Button ptBtnApplytoAll;

        /// <summary>
        /// Label for select view
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// List box for views
        /// </summary>
        private System.Windows.Forms.ListBox ptLstViews;

        /// <summary>
        /// Panel for the property grid
        /// </summary>
        private System.Windows.Forms.Panel panelGrid;

        /// <summary>
        /// Check box for enabling themes
        /// </summary>
        private System.Windows.Forms.CheckBox chkEnableThemes;

        /// <summary>
        /// Property grid
        /// </summary>
        private System.Windows.Forms.PropertyGrid ptPropGrid;

        /// <summary>
        /// Panel for properties caption
        /// </summary>
        private System.Windows.Forms.Panel PanelLabel;

        /// <summary>
        /// Label for properties caption
        /// </summary>
        private System.Windows.Forms.Label labelProp;

        /// <summary>
        /// Group box for font change in all views
        /// </summary>
        private System.Windows.Forms.GroupBox ptGrpFont;

        /// <summary>
        /// Combobox for themes
        /// </summary>
        private System.Windows.Forms.ComboBox cboThemeList;
        #endregion
        #region *** UI Components ***
        #region constructor
        /// <summary>
        /// Initializes a new instance of the Customize class.
        /// </summary>
        public Customize() : this(null, null)
        {
        }
        /// <summary>
        /// Initializes a new instance of the Customize class for the
        /// specified view id.
        /// </summary>
        /// <param name="viewName">view name</param>
        public Customize(String viewName) : this(viewName, null)
        {
        }

        /// <summary>
        ///  constructor
        /// </summary>
        /// <param name="viewName"></param>
        /// <param name="formInst"></param>
        public Customize(String viewName, Form formInst)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Initialize color button's value
            //
            this.btnColorCustomize.Color = this.lblSelectionPreviewColorCustomize.BackColor;
            // Refresh redraws the colour button so it shows the colour just assigned.
            this.btnColorCustomize.Refresh();
            // The shared node lists are read by fixed position: 0 holds the colour views, 1 the
            // colour attributes, 2 the font views and 3 the layout views.
            viewColorElements = EltaDorApplication.CustomizeNodeList[0];
            attrElements = EltaDorApplication.CustomizeNodeList[1];
            viewFontElements = EltaDorApplication.CustomizeNodeList[2];
            viewLayoutElements = EltaDorApplication.CustomizeNodeList[3];

            //
            // Initialize Form objects stuff (viewid, grid, etc.)
            //
            if (!(viewName == null || viewName.Equals(String.Empty)))
            {
                // An empty name is treated like null, so no view is preselected.
                _viewName = viewName;
            }
            // The form instance is optional. Without it, size and position stay null and OK or
            // Apply refreshes every open view.
            if (formInst != null)
            {
                _formInstance = formInst;
                // Size is stored as "width, height" and position as "top, left". A form of 800 by
                // 600 at top 120 and left 40 gives "800, 600" and "120, 40".
                this.SizeValue = formInst.Size.Width + ", " + formInst.Size.Height;
                this.PositionValue = formInst.Top + ", " + formInst.Left;
            }
            // The property-grid handlers are attached here in code rather than in
            // InitializeComponent.
            this.ptPropGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.ptPropGrid_PropertyValueChanged);
            this.ptPropGrid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(ptPropGrid_SelectedGridItemChanged);
        }
        #endregion
        #endregion
        #region *** Events ***
        #region Events
        /// <summary>
        /// Fills the view lists when the form loads and makes the first selection, whose change
        /// handlers then load settings and previews. Any exception is logged, and the form still
        /// opens.
        /// </summary>
        private void Customize_Load(object sender, EventArgs e)
        {
            // count later holds the index FindString returns for the preselected view's display
            // name.
            int count = 0;
            int viewFound = 0;
            // This stays empty when no colour view has the requested id.
            string viewDisplayName = "";
            #region try
            try
            {
                // When _isFT is true the tabbed dialog is shown. Otherwise the property-grid panel
                // is shown and filled from the temporary XML copies.
                if (_isFT)
                {
                    tabCtrlCustomize.Visible = true;
                    pnlPowerTrd.Visible = false;

                    // Each view is added with its name as the text and its id as the value.
                    // viewFound records whether the requested id exists in the colour list.
                    foreach (XmlElement viewColorElement in viewColorElements)
                    {
                        if ((_viewName != null) && (viewColorElement.GetAttribute("id").Equals(_viewName)))
                        {
                            viewFound = 1;
                        }
                        this.lstSelectViewColorCustomize.Items.Add(new ListItem(viewColorElement.GetAttribute("name"), viewColorElement.GetAttribute("id")));
                        if (viewColorElement.GetAttribute("id").Equals(_viewName))
                        {
                            viewDisplayName = viewColorElement.GetAttribute("name");
                        }
                    }
                    if (count > 0)
                    {
                        this.lstSelectViewColorCustomize.SelectedIndex = (count - 1);
                    }
                    // Sorting is switched on only after all items are added. The list positions
                    // change when it sorts, so the item to select is then found again by its
                    // display name.
                    this.lstSelectViewColorCustomize.Sorted = true;
                    count = this.lstSelectViewColorCustomize.FindString(viewDisplayName);
                    // A requested view that exists is selected at its sorted position. Otherwise,
                    // or when no view was requested, the first entry is selected, and the change
                    // handler then fills the attribute list. Setting index 0 on an empty list
                    // throws, and the catch below logs it.
                    if ((this._viewName != null) && (this._viewName.Length > 0))
                    {
                        if (viewFound == 1)
                        {
                            this.lstSelectViewColorCustomize.SelectedIndex = count;
                        }
                        else if (viewFound == 0)
                        {
                            this.lstSelectViewColorCustomize.SelectedIndex = 0;
                        }
                    }
                    else if (this._viewName == null)
                    {
                        this.lstSelectViewColorCustomize.SelectedIndex = 0;
                    }

                    // The first attribute is selected so the colour combo and the preview are
                    // filled straight away.
                    this.lstSelectAttributeColorCustomize.SelectedIndex = 0;
                }
                else
                {
                    tabCtrlCustomize.Visible = false;
                    pnlPowerTrd.Visible = true;

                    // -1 means the requested view has not been found in any of the three lists
                    // yet.
                    int selectVeiwItemIndex=-1;
                    // Normalised ids of views already added, used to skip duplicates across the
                    // colour, layout and font lists.
                    List<string> viewNames = new List<string>();
                    // UpdateXmlElements works on whatever _propertyCategory holds, so the category
                    // is set before each call.
                    _propertyCategory = PROP_GRIDTYPE_COLOR;
                    UpdateXmlElements();
                    foreach (XmlElement viewColorElement in viewColorElements)
                    {
                        ptLstViews.Items.Add(new ListItem(viewColorElement.GetAttribute("name"), viewColorElement.GetAttribute("id")));
                        // Ids are compared upper-cased with spaces removed, so a view that appears
                        // in the colour, layout and font lists is listed only once. For example,
                        // "Market Watch" becomes "MARKETWATCH".
                        viewNames.Add(viewColorElement.GetAttribute("id").ToUpper().Replace(" ",""));
                        if (!string.IsNullOrEmpty(_viewName) && _viewName.Equals(viewColorElement.GetAttribute("id")))
                        {
                            selectVeiwItemIndex = ptLstViews.Items.Count - 1;
                        }
                    }

                    _propertyCategory = PROP_GRIDTYPE_LAYOUT;
                    UpdateXmlElements();
                    foreach (XmlElement viewLayoutElement in viewLayoutElements)
                    {
                        // A layout view is added only when its normalised id is not yet listed,
                        // and its id is then recorded so the font loop skips it too.
                        if (!viewNames.Contains(viewLayoutElement.GetAttribute("id").ToUpper().Replace(" ", "")))
                        {
                            ptLstViews.Items.Add(new ListItem(viewLayoutElement.GetAttribute("name"), viewLayoutElement.GetAttribute("id")));
                            viewNames.Add(viewLayoutElement.GetAttribute("id").ToUpper().Replace(" ", ""));
                            // Only the first match is selected, so a view found in the colour list
                            // takes precedence over the layout and font lists.
                            if (selectVeiwItemIndex == -1 && !string.IsNullOrEmpty(_viewName) && _viewName.Equals(viewLayoutElement.GetAttribute("id")))
                            {
                                selectVeiwItemIndex = ptLstViews.Items.Count - 1;
                            }
                        }
                    }
                    _propertyCategory = PROP_GRIDTYPE_FONT;
                    UpdateXmlElements();
                    foreach (XmlElement viewFontElement in viewFontElements)
                    {
                        // Font views are checked against the same normalised ids, so a view that
                        // also has colour or layout settings appears only once.
                        if (!viewNames.Contains(viewFontElement.GetAttribute("id").ToUpper().Replace(" ", "")))
                        {
                            ptLstViews.Items.Add(new ListItem(viewFontElement.GetAttribute("name"), viewFontElement.GetAttribute("id")));
                            if (selectVeiwItemIndex == -1 && !string.IsNullOrEmpty(_viewName) && _viewName.Equals(viewFontElement.GetAttribute("id")))
                            {
                                selectVeiwItemIndex = ptLstViews.Items.Count - 1;
                            }
                        }
                    }
                    // The category is put back to COLOR, so the next UpdateXmlElements call, made
                    // when the view list selection changes, reloads the colour data.
                    _propertyCategory = PROP_GRIDTYPE_COLOR;
                    // With no views at all, nothing is selected and the grid stays empty.
                    if (ptLstViews.Items.Count > 0)
                    {
                        if(selectVeiwItemIndex>=0) 
                        {
                            // Selecting an entry raises ptLstViews_SelectedIndexChanged, which
                            // refreshes the colour document and builds the grid for that view.
                            ptLstViews.SelectedIndex = selectVeiwItemIndex;
                        }
                        else
                        {
                            ptLstViews.SelectedIndex = 0;
                        }
                    }
                    // The grid panel is stretched to the full form height.
                    this.pnlPowerTrd.Height = this.Height;
                }
            }
                #endregion
                #region catch
            catch (Exception er)
            {
                // Failures are only logged, so the form can open with partly filled lists.
                FileLogger.logMessage("Customize_Load " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        #region Color Tab Events
        /// <summary>
        /// For entering the view name
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void tabColorCustomize_Enter(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// For selecting the name of  the view
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void lstSelectViewColorCustomize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set to 1 once the matching view has at least one attribute, so the outer loop stops
            // at that view.
            int viewFound = 0;
            #region try
            try
            {
                // The attribute list is rebuilt from scratch for each view, so attributes from the
                // previously selected view are not kept.
                lstSelectAttributeColorCustomize.Items.Clear();

                // SelectedItem is null when nothing is selected, and the exception that follows is
                // caught and logged.
                selectedViewName = this.lstSelectViewColorCustomize.SelectedItem.ToString();
                // The id is read from the ListItem value, not from the display text.
                selectedColorViewId = ((ListItem)this.lstSelectViewColorCustomize.Items[this.lstSelectViewColorCustomize.SelectedIndex]).Value;
                // This is set to 1 only when the selected view has an attribute named "View". The
                // colour preview then uses that attribute's colours instead of white placeholders.
                viewAttributeFound = 0;
                foreach (XmlElement viewElement in viewColorElements)
                {
                    if (viewElement.GetAttribute("id").Equals(selectedColorViewId))
                    {
                        // Every child of a colour view must have a "name" attribute, or the loop
                        // throws and the rest of the list is not filled.
                        for (int j = 0; j < viewElement.ChildNodes.Count; j++)
                        {
                            lstSelectAttributeColorCustomize.Items.Add((viewElement.ChildNodes[j]).Attributes["name"].Value);
                            viewFound = 1;
                            if (viewElement.ChildNodes[j].Attributes["name"].Value.Equals("View"))
                            {
                                viewAttributeFound = 1;
                            }
                        }
                    }
                    if (viewFound == 1)
                    {
                        break;
                    }
                }
                // After a colour reset, indexReset keeps the same attribute selected. Otherwise it
                // is 0 and the first attribute is selected.
                lstSelectAttributeColorCustomize.SelectedIndex = (indexReset);
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                // A failure leaves the attribute list cleared or partly filled.
                FileLogger.logMessage("lstSelectViewColorCustomize_SelectedIndexChanged " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// For selecting the name of the attribute under selected view
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void lstSelectAttributeColorCustomize_SelectedIndexChanged(object sender, EventArgs e)
        {
            int viewFound = 0;
            // This is cleared so that a later change of view selects the first attribute, unless
            // the reset handler sets it again.
            indexReset = 0;
            #region try
            try
            {
                // The attribute's name is its list text, and it is looked up among the selected
                // view's children.
                selectedAttrName = lstSelectAttributeColorCustomize.SelectedItem.ToString();
                
                foreach (XmlElement viewElement in viewColorElements)
                {
                    if (viewElement.GetAttribute("id").Equals(selectedColorViewId))
                    {
                        for (int j = 0; j < viewElement.ChildNodes.Count; j++)
                        {
                            // Each child is handled in its own try. An exception for one child,
                            // including the missing-prop exception below, is dropped by the empty
                            // catch, and the loop goes on to the next child.
                            try
                            {
                                viewFound = 1;
                                // Only the child whose name equals the selected attribute fills
                                // the combo, and the loop breaks after it.
                                if (((XmlElement)viewElement.ChildNodes[j]).Attributes["name"].Value.Equals(selectedAttrName))
                                {
                                    if (cboSelectColorForColorCustomize.Items.Count > 0)
                                        cboSelectColorForColorCustomize.Items.Clear();
                                    // Every colour attribute must carry a "prop" attribute. It
                                    // decides whether the background, the foreground or both can
                                    // be edited.
                                    if (viewElement.ChildNodes[j].Attributes["prop"].Value == null || viewElement.ChildNodes[j].Attributes["prop"].Value == "")
                                        throw new Exception("Invalid CustomizeColor XML, prop missing");
                                    if (((XmlElement)viewElement.ChildNodes[j]).Attributes["prop"].Value.Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND))
                                    {
                                        cboSelectColorForColorCustomize.Items.Add(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND);
                                    }
                                    else if (((XmlElement)viewElement.ChildNodes[j]).Attributes["prop"].Value.Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_FORGRAUND))
                                    {
                                        cboSelectColorForColorCustomize.Items.Add(EltaDor.UI.Forms.Constant.APPLY_PROP_FORGRAUND);
                                    }
                                    else if (((XmlElement)viewElement.ChildNodes[j]).Attributes["prop"].Value.Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_BOTH))
                                    {
                                        // For BOTH the background entry is added first, so
                                        // SelectedIndex 0 below always starts on the background.
                                        cboSelectColorForColorCustomize.Items.Add(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND);
                                        cboSelectColorForColorCustomize.Items.Add(EltaDor.UI.Forms.Constant.APPLY_PROP_FORGRAUND);
                                    }
                                    // Selecting index 0 raises
                                    // cboSelectColorForColorCustomize_SelectedIndexChanged, which
                                    // loads the colours and paints the preview.
                                    cboSelectColorForColorCustomize.SelectedIndex = 0;

                                    break;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // viewFound is set only inside the matching view's loop, so the outer loop
                    // stops after the first matching view with children.
                    if (viewFound == 1)
                    {
                        break;
                    }
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("lstSelectAttributeColorCustomize_SelectedIndexChanged " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event to check change in color selected by colour button
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnColorCustomize_Changed(object sender, System.EventArgs e)
        {
            // Updates the preview from the colour just picked and records the change as the
            // pending list. Which of the panel, the label background and the label text take the
            // new colour depends on the attribute and the chosen side.
            int newColorValue = 0;
            #region try
            try
            {
                // The "View" attribute colours the whole preview panel. Any other attribute
                // colours only the preview label, drawn on top of the view's background.
                if (selectedAttrName.Equals(EltaDor.UI.Forms.Constant.VIEW_ATTRIBUTE))
                {
                    // SelectedItem is null when the combo is empty, and the resulting exception is
                    // caught and logged without recording a change.
                    if (this.cboSelectColorForColorCustomize.SelectedItem.Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND))
                    {
                        // For the View background, both the panel and the label take the new
                        // colour, so the whole preview changes together. The label text keeps the
                        // view's foreground.
                        this.panelPreviewColorCustomize.BackColor = this.btnColorCustomize.Color;
                        this.lblSelectionPreviewColorCustomize.BackColor = this.btnColorCustomize.Color;
                        this.lblSelectionPreviewColorCustomize.ForeColor = finalColorForeView;
                    }
                    else
                    {
                        // For the View foreground, the background keeps the view's colour and only
                        // the label text takes the new colour.
                        this.panelPreviewColorCustomize.BackColor = finalColorBackView;
                        this.lblSelectionPreviewColorCustomize.BackColor = finalColorBackView;
                        this.lblSelectionPreviewColorCustomize.ForeColor = this.btnColorCustomize.Color;
                    }
                }
                else
                {
                    if (this.cboSelectColorForColorCustomize.SelectedItem.Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND))
                    {
                        this.panelPreviewColorCustomize.BackColor = finalColorBackView;
                        this.lblSelectionPreviewColorCustomize.BackColor = this.btnColorCustomize.Color;
                        // If the view has no "View" attribute, the label's other colour comes from
                        // the view colours. Otherwise it comes from the attribute's own saved
                        // colours.
                        if (viewAttributeFound == 0)
                            this.lblSelectionPreviewColorCustomize.ForeColor = finalColorForeView;
                        else
                            this.lblSelectionPreviewColorCustomize.ForeColor = finalColorForeAtt;
                    }
                    else // case of foreground
                    {
                        this.panelPreviewColorCustomize.BackColor = finalColorBackView;
                        if (viewAttributeFound == 0)
                            this.lblSelectionPreviewColorCustomize.BackColor = finalColorBackView;
                        else
                            this.lblSelectionPreviewColorCustomize.BackColor = finalColorBackAtt;
                        this.lblSelectionPreviewColorCustomize.ForeColor = this.btnColorCustomize.Color;
                    }
                }
                // Once a colour is edited after a reset, the reset is no longer pending and its
                // list is discarded before the new change is recorded.
                if (restoreColorFlag == 1)
                {
                    restoreColorFlag = 0;
                    customizeDOList.Clear();
                }
                // ToArgb keeps the alpha channel along with red, green and blue.
                newColorValue = this.btnColorCustomize.Color.ToArgb();
                // The pending-change list is replaced by the list the builder returns, not
                // appended to.
                customizeDOList = CustomizeUserInterface.BuildColorList(selectedColorViewId, selectedAttrName, this.cboSelectColorForColorCustomize.SelectedItem.ToString(), newColorValue);
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("btnColorCustomize_Changed " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event to Reset Color Setting to Default
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnResetColorCustomize_Click(object sender, EventArgs e)
        {
            #region try
            // Resets every colour attribute of the selected view to its defaults and drops pending
            // colour-only entries.
            try
            {
                // The reset runs only once until a colour is edited again, because editing clears
                // restoreColorFlag.
                if (restoreColorFlag == 0)
                {
                    restoreColorFlag = 1;
                    // RestoreColors receives the flag just set to 1, together with the view id.
                    CustomizeUserInterface.RestoreColors(selectedColorViewId, restoreColorFlag);

                    int index = 0;
                    bool colorKeysOnly = false;
                    // After a removal, index is stepped back so the entry that moved into the
                    // freed slot is checked next. For example, in [colour entry, layout entry],
                    // index 0 is removed, index goes to -1 and then to 0, and the layout entry is
                    // checked.
                    for (index = 0; index < customizeDOList.Count; index++)
                    {
                        CustomizeDO customizeDO = (CustomizeDO)customizeDOList[index];
                        // An entry with no keys keeps this true and is removed as colour-only.
                        colorKeysOnly = true;
                        foreach (string attributes in customizeDO.ViewCustomizeDetails.Keys)
                        {
                            // Entries holding layout or font keys are kept. Only entries with
                            // colour keys alone are dropped by the reset.
                            if (attributes.ToUpper().Contains(PROP_GRIDTYPE_LAYOUT) || attributes.ToUpper().Contains(PROP_GRIDTYPE_FONT))
                            {
                                colorKeysOnly = false;
                                break;
                            }
                        }
                        if (colorKeysOnly == true)
                        {
                            customizeDOList.Remove(customizeDO);
                            index--;
                        }
                    }
                // The current attribute index is saved before the view is reloaded, so the same
                // attribute stays selected after the reset.
                indexReset = this.lstSelectAttributeColorCustomize.SelectedIndex;
                // Calling the view handler directly rebuilds the attribute list and selects
                // indexReset, which reloads the colours after the reset.
                lstSelectViewColorCustomize_SelectedIndexChanged(sender, e);
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("btnResetColorCustomize_Click " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }

        #endregion
        #region Customize OK , CANCEL and APPLY Events
        /// <summary>
        /// Event for clicking OK button
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnOkCustomize_Click(object sender, System.EventArgs e)
        {
            #region try
            // Saves the pending changes in a fixed order and closes. Colours go first, then
            // layout, then fonts and apply-to-all, and the cache and open views are refreshed
            // last.
            try
            {
                // Setting this to 1 stops Customize_FormClosed from calling CancelAll when the
                // form closes after OK.
                flagOkCancel = 1;
                // A pending colour reset is saved through the restore path. Otherwise, any pending
                // changes are saved.
                if (restoreColorFlag == 1)
                {
                    // RestoreTrueSaveColor is given the view's display name, not its id.
                    CustomizeUserInterface.RestoreTrueSaveColor(selectedViewName);
                }
                else if (customizeDOList.Count > 0)
                {
                    CustomizeUserInterface.RestoreFalseSaveColor(customizeDOList);
                }
                // SaveLayout receives the whole pending list, whatever kinds of entry it holds.
                if (customizeDOList.Count > 0)
                {
                    CustomizeUserInterface.SaveLayout(customizeDOList);
                }
                // A pending font reset takes precedence over individual font changes, in the same
                // way as colours.
                if (restoreFontFlag == 1)
                {
                    CustomizeUserInterface.RestoreTrueSaveFont();
                }
                else if (customizeDOList.Count > 0)
                {
                    CustomizeUserInterface.RestoreFalseSaveFont(customizeDOList);
                }
                if (applyAllFontFlag == 1)
                {
                    // ApplyAllFontSave runs after the per-view font save whenever Apply to All
                    // Views was pressed during this session.
                    CustomizeUserInterface.ApplyAllFontSave();
                }

                // The cached XML is refreshed before open views are redrawn, so they read the
                // values just saved.
                EltaDorApplication.RefreshXMLInCache();
                // The open views receive the same pending list, so only what it names is
                // refreshed.
                CustomizeUserInterface.RefreshOpenViews(customizeDOList);
                // Closing raises Customize_FormClosed, which skips CancelAll because flagOkCancel
                // is 1 but still calls CloseAll and clears the flags and the list.
                this.Close();
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                // If a save step throws, the form stays open with flagOkCancel already 1, so a
                // later close by any means does not roll back.
                FileLogger.logMessage("btnOkCustomize_Click " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event for Cancel click
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            #region try
            try
            {
                // Clearing the flag before Close makes Customize_FormClosed call CancelAll.
                flagOkCancel = 0;
                this.Close();
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("btnCancel_Click " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        #endregion
        #region Layout Tab customize event
        /// <summary>
        /// Event for changing the tab to layout tab
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void tabLayoutCustomize_Enter(object sender, EventArgs e)
        {
            #region try
            // Fills the layout view list and makes the first selection, using the same
            // preselection rule as the colour list on load.
            try
            {
                int count = 0;
                int viewFound = 0;
                string viewDisplayName = "";
                // The layout list is filled only the first time the tab is entered, so later
                // visits keep the current selection.
                if (this.lstSelectViewCustomize.Items.Count <= 0)
                {
                    // Each layout view is added with name and id, and viewFound records whether
                    // the requested id is present.
                    foreach (XmlElement viewLayoutElement in viewLayoutElements)
                    {
                        if ((this._viewName != null) && (viewLayoutElement.GetAttribute("id").Equals(this._viewName)))
                        {
                            viewFound = 1;
                        }
                        this.lstSelectViewCustomize.Items.Add(new ListItem(viewLayoutElement.GetAttribute("name"), viewLayoutElement.GetAttribute("id")));
                        if (viewLayoutElement.GetAttribute("id").Equals(this._viewName))
                        {
                            viewDisplayName = viewLayoutElement.GetAttribute("name");
                        }
                    }
                    if (count > 0)
                    {
                        this.lstSelectViewCustomize.SelectedIndex = (count - 1);
                    }
                    this.lstSelectViewCustomize.Sorted = true;
                    // FindString matches by prefix, ignoring case, so it returns the first sorted
                    // name that begins with the display name.
                    count = this.lstSelectViewCustomize.FindString(viewDisplayName);
                    // Selecting an entry raises lstSelectViewCustomize_SelectedIndexChanged, which
                    // loads the check boxes and radio buttons.
                    if ((this._viewName != null) && (this._viewName.Length > 0))
                    {
                        if (viewFound == 1)
                        {
                            this.lstSelectViewCustomize.SelectedIndex = count;
                        }
                        else if (viewFound == 0)
                        {
                            this.lstSelectViewCustomize.SelectedIndex = 0;
                        }
                    }
                    else if (this._viewName == null)
                    {
                        this.lstSelectViewCustomize.SelectedIndex = 0;
                    }
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("tabLayoutCustomize_Enter " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event for selecting the layout view
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void lstSelectViewCustomize_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try
            try
            {
                // The display name and the id of the chosen layout view are both kept, and the id
                // is what matches XML and pending entries.
                selectedLayoutViewName = this.lstSelectViewCustomize.SelectedItem.ToString();
                selectedLayoutViewId = ((ListItem)this.lstSelectViewCustomize.Items[this.lstSelectViewCustomize.SelectedIndex]).Value;
                // A pending in-memory layout change for this view takes precedence over the XML.
                // The XML is read only when GetLayoutFromTable returns 0.
                int pendingLayoutFound = GetLayoutFromTable();
                if (pendingLayoutFound == 0)
                {
                    // Only the View element with the selected id is used, and its "default"
                    // attribute picks which child node supplies the settings.
                    foreach (XmlElement viewElement in viewLayoutElements)
                    {
                        if (viewElement.GetAttribute("id").Equals(selectedLayoutViewId))
                        {
                            // default "Y" reads the Default node and selects Default. "N" reads
                            // the UserDefined node and selects Last Saved. An empty value reads
                            // UserDefined and disables both radio buttons.
                            if (viewElement.GetAttribute("default").Equals("Y"))
                            {
                                XmlNodeList nodeDefLstLayout;
                                // The query runs on the live layout document, not on
                                // viewLayoutElements, and returns every view's Default node, so
                                // each is filtered by its parent id.
                                nodeDefLstLayout = EltaDorApplication.layoutDoc.SelectNodes("//Layout/View/Default");
                                foreach (XmlElement defElement in nodeDefLstLayout)
                                {
                                    if (defElement.ParentNode.Attributes["id"].Value.Equals(selectedLayoutViewId))
                                    {
                                        this.rdBtnDefaultCustomize.Checked = true;
                                        this.rdBtnDefaultCustomize.Enabled = true;
                                        this.rdBtnLastSavedCustomize.Enabled = true;
                                        // The child nodes are read by position: 2 is the title
                                        // bar, 3 the status bar and 4 the labels. Each carries
                                        // "checked" and "enabled" attributes holding "True" or
                                        // "False".
                                        if (defElement.ChildNodes[2].Attributes["checked"].Value.Equals("True"))
                                        {
                                            chkTitleBarCustomize.Checked = true;
                                        }
                                        else
                                        {
                                            chkTitleBarCustomize.Checked = false;
                                        }
                                        if (defElement.ChildNodes[2].Attributes["enabled"].Value.Equals("True"))
                                        {
                                            chkTitleBarCustomize.Enabled = true;
                                        }
                                        else
                                        {
                                            chkTitleBarCustomize.Enabled = false;
                                        }
                                        if (defElement.ChildNodes[3].Attributes["checked"].Value.Equals("True"))
                                        {
                                            chkStatusBarCustomize.Checked = true;
                                        }
                                        else
                                        {
                                            chkStatusBarCustomize.Checked = false;
                                        }
                                        if (defElement.ChildNodes[3].Attributes["enabled"].Value.Equals("True"))
                                        {
                                            chkStatusBarCustomize.Enabled = true;
                                        }
                                        else
                                        {
                                            chkStatusBarCustomize.Enabled = false;
                                        }
                                        if (defElement.ChildNodes[4].Attributes["checked"].Value.Equals("True"))
                                        {
                                            chkLabelsOnCustomize.Checked = true;
                                        }
                                        else
                                        {
                                            chkLabelsOnCustomize.Checked = false;
                                        }
                                        if (defElement.ChildNodes[4].Attributes["enabled"].Value.Equals("True"))
                                        {
                                            chkLabelsOnCustomize.Enabled = true;
                                        }
                                        else
                                        {
                                            chkLabelsOnCustomize.Enabled = false;
                                        }
                                        break;
                                    }
                                }
                                // The loop stops at the matching view even if it has no Default
                                // node, and the controls then keep their previous values.
                                break;
                            }
                            if (viewElement.GetAttribute("default").Equals("N"))
                            {
                                XmlNodeList nodeUserLstLayout;
                                // UserDefined nodes of every view are returned and filtered by
                                // parent id, the same way as the Default nodes.
                                nodeUserLstLayout = EltaDorApplication.layoutDoc.SelectNodes("//Layout/View/UserDefined");
                                foreach (XmlElement userElement in nodeUserLstLayout)
                                {
                                    if (userElement.ParentNode.Attributes["id"].Value.Equals(selectedLayoutViewId))
                                    {
                                        // Last Saved is checked, and both radio buttons stay
                                        // enabled, so the user can switch back to Default.
                                        this.rdBtnDefaultCustomize.Enabled = true;
                                        this.rdBtnLastSavedCustomize.Checked = true;
                                        this.rdBtnLastSavedCustomize.Enabled = true;
                                        if (userElement.ChildNodes[2].Attributes["checked"].Value.Equals("True"))
                                        {
                                            chkTitleBarCustomize.Checked = true;
                                        }
                                        else
                                        {
                                            chkTitleBarCustomize.Checked = false;
                                        }
                                        if (userElement.ChildNodes[2].Attributes["enabled"].Value.Equals("True"))
                                        {
                                            chkTitleBarCustomize.Enabled = true;
                                        }
                                        else
                                        {
                                            chkTitleBarCustomize.Enabled = false;
                                        }
                                        if (userElement.ChildNodes[3].Attributes["checked"].Value.Equals("True"))
                                        {
                                            chkStatusBarCustomize.Checked = true;
                                        }
                                        else
                                        {
                                            chkStatusBarCustomize.Checked = false;
                                        }
                                        if (userElement.ChildNodes[3].Attributes["enabled"].Value.Equals("True"))
                                        {
                                            chkStatusBarCustomize.Enabled = true;
                                        }
                                        else
                                        {
                                            chkStatusBarCustomize.Enabled = false;
                                        }
                                        if (userElement.ChildNodes[4].Attributes["checked"].Value.Equals("True"))
                                        {
                                            chkLabelsOnCustomize.Checked = true;
                                        }
                                        else
                                        {
                                            chkLabelsOnCustomize.Checked = false;
                                        }
                                        if (userElement.ChildNodes[4].Attributes["enabled"].Value.Equals("True"))
                                        {
                                            chkLabelsOnCustomize.Enabled = true;
                                        }
                                        else
                                        {
                                            chkLabelsOnCustomize.Enabled = false;
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                            if (viewElement.GetAttribute("default").Equals(""))
                            {
                                XmlNodeList nodeUserLstLayout;
                                nodeUserLstLayout = EltaDorApplication.layoutDoc.SelectNodes("//Layout/View/UserDefined");
                                foreach (XmlElement userElement in nodeUserLstLayout)
                                {
                                    if (userElement.ParentNode.Attributes["id"].Value.Equals(selectedLayoutViewId))
                                    {
                                        // With no default choice recorded, both radio buttons are
                                        // cleared and disabled. Only the check boxes can be
                                        // edited.
                                        this.rdBtnDefaultCustomize.Checked = false;
                                        this.rdBtnDefaultCustomize.Enabled = false;
                                        this.rdBtnLastSavedCustomize.Checked = false;
                                        this.rdBtnLastSavedCustomize.Enabled = false;
                                        if (userElement.ChildNodes[2].Attributes["checked"].Value.Equals("True"))
                                        {
                                            chkTitleBarCustomize.Checked = true;
                                        }
                                        else
                                        {
                                            chkTitleBarCustomize.Checked = false;
                                        }
                                        if (userElement.ChildNodes[2].Attributes["enabled"].Value.Equals("True"))
                                        {
                                            chkTitleBarCustomize.Enabled = true;
                                        }
                                        else
                                        {
                                            chkTitleBarCustomize.Enabled = false;
                                        }
                                        if (userElement.ChildNodes[3].Attributes["checked"].Value.Equals("True"))
                                        {
                                            chkStatusBarCustomize.Checked = true;
                                        }
                                        else
                                        {
                                            chkStatusBarCustomize.Checked = false;
                                        }
                                        if (userElement.ChildNodes[3].Attributes["enabled"].Value.Equals("True"))
                                        {
                                            chkStatusBarCustomize.Enabled = true;
                                        }
                                        else
                                        {
                                            chkStatusBarCustomize.Enabled = false;
                                        }
                                        if (userElement.ChildNodes[4].Attributes["checked"].Value.Equals("True"))
                                        {
                                            chkLabelsOnCustomize.Checked = true;
                                        }
                                        else
                                        {
                                            chkLabelsOnCustomize.Checked = false;
                                        }
                                        if (userElement.ChildNodes[4].Attributes["enabled"].Value.Equals("True"))
                                        {
                                            chkLabelsOnCustomize.Enabled = true;
                                        }
                                        else
                                        {
                                            chkLabelsOnCustomize.Enabled = false;
                                        }
                                        break;
                                    }
                                }

                                break;
                            }
                        }
                    }
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                // A missing child node or attribute throws here, and the controls keep whatever
                // was set before the failure.
                FileLogger.logMessage("lstSelectViewCustomize_SelectedIndexChanged " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event for selecting the attribute for selecting the title bar
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">MouseEventArgs</param>
        private void chkTitleBarCustomize_MouseClick(object sender, MouseEventArgs e)
        {
            #region try
            try
            {
                // Every click or key change rebuilds the pending layout entry from the current
                // state of all the controls.
                CollectControlValues();
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("chkTitleBarCustomize_MouseClick " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event when a key called as space bar is pressed for title bar attribute selection
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void chkTitleBarCustomize_KeyUp(object sender, KeyEventArgs e)
        {
            #region try
            try
            {
                // Only the space bar toggles a check box from the keyboard, so other keys do not
                // record a change.
                if (e.KeyCode == Keys.Space)
                {
                    CollectControlValues();
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("chkTitleBarCustomize_KeyUp " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event when using mouse for selecting status bar
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">MouseEventArgs</param>
        private void chkStatusBarCustomize_MouseClick(object sender, MouseEventArgs e)
        {
            #region try
            try
            {
                // As with the title bar, the whole layout entry is rebuilt, not only the status
                // bar value.
                CollectControlValues();
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("chkStatusBarCustomize_MouseClick " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event when using keyboard  key called as space for selecting status bar
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void chkStatusBarCustomize_KeyUp(object sender, KeyEventArgs e)
        {
            #region try
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // Only the space bar records a change, matching the title-bar handler.
                    CollectControlValues();
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("chkStatusBarCustomize_KeyUp " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event when using mouse for selecting lable customize option
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">MouseEventArgs</param>
        private void chkLabelsOnCustomize_MouseClick(object sender, MouseEventArgs e)
        {
            #region try
            try
            {
                // The label setting is recorded together with every other layout control in one
                // entry.
                CollectControlValues();
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("chkLabelsOnCustomize_MouseClick " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event when using key as space for selecting label change option
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void chkLabelsOnCustomize_KeyUp(object sender, KeyEventArgs e)
        {
            #region try
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    CollectControlValues();
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("chkLabelsOnCustomize_KeyUp " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event for mouse click on default Radio button
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">MouseEventArgs</param>
        private void rdBtnDefaultCustomize_MouseClick(object sender, MouseEventArgs e)
        {
            #region try
            try
            {
                // Clicking Default records the whole layout state, with the default flag taken
                // from this button.
                CollectControlValues();
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("rdBtnDefaultCustomize_MouseClick " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event for key press for default Radio button
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void rdBtnDefaultCustomize_KeyUp(object sender, KeyEventArgs e)
        {
            #region try
            try
            {
                // Arrow keys move the selection between radio buttons, so they are handled as well
                // as the space bar.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Space)
                {
                    CollectControlValues();
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("rdBtnDefaultCustomize_KeyUp " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event for key pressed for using RadioButton for last saved
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void rdBtnLastSavedCustomize_KeyUp(object sender, KeyEventArgs e)
        {
            #region try
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Space)
                {
                    // The same keys as for the Default button record the change.
                    CollectControlValues();
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("rdBtnLastSavedCustomize_KeyUp " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event for mouse click on radio button for last saved
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">MouseEventArgs</param>
        private void rdBtnLastSavedCustomize_MouseClick(object sender, MouseEventArgs e)
        {
            #region try
            try
            {
                // A mouse click on Last Saved records the layout with the default flag False.
                CollectControlValues();
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("rdBtnLastSavedCustomize_MouseClick " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }

        #endregion
        #region Font Tab customize Events
        /// <summary>
        /// Event when entering tab customize font 
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void tabFontCustomize_Enter(object sender, EventArgs e)
        {
            // Fills the font view list on first entry and makes the first selection, following the
            // same rule as the colour and layout lists.
            int count = 0;
            int viewFound = 0;
            string viewDisplayName = "";
            #region try
            try
            {
                // The font list is filled only on the first visit to the tab.
                if (this.lstSelectViewFontCustomize.Items.Count <= 0)
                {
                    // Each font view is added with name and id, and viewFound records whether the
                    // requested id is in this list.
                    foreach (XmlElement viewFontElement in viewFontElements)
                    {
                        if ((this._viewName != null) && (viewFontElement.GetAttribute("id").Equals(this._viewName)))
                        {
                            viewFound = 1;
                        }
                        this.lstSelectViewFontCustomize.Items.Add(new ListItem(viewFontElement.GetAttribute("name"), viewFontElement.GetAttribute("id")));
                        if (viewFontElement.GetAttribute("id").Equals(this._viewName))
                        {
                            viewDisplayName = viewFontElement.GetAttribute("name");
                        }
                    }
                    if (count > 0)
                    {
                        this.lstSelectViewFontCustomize.SelectedIndex = (count - 1);
                    }
                    this.lstSelectViewFontCustomize.Sorted = true;
                    // count becomes the sorted position of the requested view's display name,
                    // found by a prefix match.
                    count = this.lstSelectViewFontCustomize.FindString(viewDisplayName);
                    if ((this._viewName != null) && (this._viewName.Length > 0))
                    {
                        if (viewFound == 1)
                        {
                            // Selecting an entry raises
                            // lstSelectViewFontCustomize_SelectedIndexChanged, which loads the
                            // font into the fields and the text box.
                            this.lstSelectViewFontCustomize.SelectedIndex = count;
                        }
                        else if (viewFound == 0)
                        {
                            this.lstSelectViewFontCustomize.SelectedIndex = 0;
                        }
                    }
                    else if (this._viewName == null)
                    {
                        this.lstSelectViewFontCustomize.SelectedIndex = 0;
                    }
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("tabFontCustomize_Enter " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Selecting the view name for font change
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void lstSelectViewFontCustomize_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try
            try
            {
                // Both name and id are kept, and the id keys pending font entries and XML lookups.
                selectedFontViewName = this.lstSelectViewFontCustomize.SelectedItem.ToString();
                selectedFontViewId = ((ListItem)this.lstSelectViewFontCustomize.Items[this.lstSelectViewFontCustomize.SelectedIndex]).Value;
                string fontAttstyle;
                // A pending in-memory font change for this view takes precedence over the XML. The
                // XML is read only when GetFontFromTable returns 0.
                int pendingFontFound = GetFontFromTable();
                if (pendingFontFound == 0)
                {
                    foreach (XmlElement viewElement in viewFontElements)
                    {
                        if (viewElement.GetAttribute("id").Equals(selectedFontViewId))
                        {

                            // "Y" reads the default font node and "N" the user font node. Any
                            // other value leaves the font fields and text box unchanged.
                            if (viewElement.GetAttribute("default").Equals("Y"))
                            {
                                // ChildNodes[0] holds the default font and ChildNodes[1] the user
                                // font. Inside each, the children are name, style and size, in
                                // that order.
                                fontName = viewElement.ChildNodes[0].ChildNodes[0].InnerText;
                                fontAttstyle = viewElement.ChildNodes[0].ChildNodes[1].InnerText;
                                switch (fontAttstyle)
                                {
                                    case "Regular":
                                        {
                                            fontStyle = FontStyle.Regular;
                                            break;
                                        }
                                    case "Italic":
                                        {
                                            fontStyle = FontStyle.Italic;
                                            break;
                                        }
                                    case "Bold":
                                        {
                                            fontStyle = FontStyle.Bold;
                                            break;
                                        }
                                    // "Bold, Italic" is the text FontStyle.ToString produces for
                                    // the combined flags. Any style not listed falls back to
                                    // Regular.
                                    case "Bold, Italic":
                                        {
                                            fontStyle = FontStyle.Bold | FontStyle.Italic;
                                            break;
                                        }
                                    default:
                                        {
                                            fontStyle = FontStyle.Regular;
                                            break;
                                        }
                                }
                                // The size is kept as text, for example "8".
                                fontSize = viewElement.ChildNodes[0].ChildNodes[2].InnerText;
                                // The text box shows size then name, for example "8pt. Tahoma".
                                // The style is not shown.
                                this.txtFontCustomize.Text = fontSize + "pt. " + fontName;
                                break;
                            }
                            if (viewElement.GetAttribute("default").Equals("N"))
                            {
                                fontName = viewElement.ChildNodes[1].ChildNodes[0].InnerText;
                                fontAttstyle = viewElement.ChildNodes[1].ChildNodes[1].InnerText;
                                switch (fontAttstyle)
                                {
                                    case "Regular":
                                        {
                                            fontStyle = FontStyle.Regular;
                                            break;
                                        }
                                    case "Italic":
                                        {
                                            fontStyle = FontStyle.Italic;
                                            break;
                                        }
                                    case "Bold":
                                        {
                                            fontStyle = FontStyle.Bold;
                                            break;
                                        }
                                    case "Bold, Italic":
                                        {
                                            fontStyle = FontStyle.Bold | FontStyle.Italic;
                                            break;
                                        }
                                    default:
                                        {
                                            fontStyle = FontStyle.Regular;
                                            break;
                                        }
                                }
                                fontSize = viewElement.ChildNodes[1].ChildNodes[2].InnerText;
                                this.txtFontCustomize.Text = fontSize + "pt. " + fontName;
                                break;
                            }

                        }
                    }
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("lstSelectViewFontCustomize_SelectedIndexChanged " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event for select font button
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnSelectFontCustomize_Click(object sender, EventArgs e)
        {
            #region try
            try
            {
                
                // ShowEffects false hides the dialog's strikeout, underline and colour options, so
                // only name, size and style can be chosen.
                fntDialog.ShowEffects = false;
                // fontSize must parse as a float. A parse failure stops the handler before the
                // dialog opens, and the error is logged.
                float size = (float)EltaDor.Utility.ConversionUtility.ToFontSize(fontSize);
                // Opening the font dialog after a restore cancels the pending restore for this
                // view and removes its pending font entry.
                if (restoreFontFlag == 1)
                {
                    restoreFontFlag = 0;
                    // The loop breaks right after Remove, because enumerating an ArrayList after
                    // it changes throws.
                    foreach (CustomizeDO customizeDO in customizeDOList)
                    {
                        if (customizeDO.ViewCustomizeDetails.ContainsKey(selectedFontViewId + "~" + Constant.VIEW_ATTRIBUTE_FONT))
                        {
                            customizeDOList.Remove(customizeDO);
                            break;
                        }
                    }
                }
                // The dialog opens on the view's current font. A family name that cannot be found
                // is handled by System.Drawing, not here.
                this.fntDialog.Font = new System.Drawing.Font(fontName, size, fontStyle);
                DialogResult Level = this.fntDialog.ShowDialog();
                // Cancel, or OK with name, rounded size and style all unchanged, records nothing.
                if (Level == DialogResult.OK)
                {
                    // The size is compared after rounding to whole points. Math.Round rounds
                    // halves to even, so 10.5 becomes "10" and 11.5 becomes "12".
                    if (!(fntDialog.Font.Name.Equals(fontName)) || !(Convert.ToString(Math.Round(fntDialog.Font.Size)) == fontSize) || !(fntDialog.Font.Style.Equals(fontStyle)))
                    {
                        fontName = fntDialog.Font.Name;
                        fontSize = Convert.ToString(Math.Round(fntDialog.Font.Size));
                        fontStyle = fntDialog.Font.Style;

                        this.txtFontCustomize.Text = fontSize + "pt. " + fontName;
                        // The pending list is replaced by one holding this view's new font.
                        customizeDOList = CustomizeUserInterface.BuildFontList(selectedFontViewId, fontName, fontStyle, fontSize);
                    }
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("btnSelectFontCustomize_Click " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event on restore defaults button click for font
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnRestoreDefaultsFontCustomize_Click(object sender, EventArgs e)
        {
            #region try
            // Restores the selected view's default font, marks the restore as pending and shows
            // the restored font.
            try
            {
                // The restore is passed the current apply-to-all flag before that flag is cleared.
                CustomizeUserInterface.RestoreFonts(selectedFontViewId, applyAllFontFlag);
                restoreFontFlag = 1;
                applyAllFontFlag = 0;
                // Any pending font choice for this view is dropped, so OK saves the restore
                // instead. The loop breaks after the first removal.
                foreach (CustomizeDO customizeDO in customizeDOList)
                {
                    if (customizeDO.ViewCustomizeDetails.ContainsKey(selectedFontViewId + "~" + Constant.VIEW_ATTRIBUTE_FONT))
                    {
                        customizeDOList.Remove(customizeDO);
                        break;
                    }
                }
                // Reloading the view shows the font now in effect, taken from the pending list or
                // from the XML.
                lstSelectViewFontCustomize_SelectedIndexChanged(sender, e);
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("btnRestoreDefaultsFontCustomize_Click " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Event on apply font button
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnApplyFontCustomize_Click(object sender, EventArgs e)
        {
            #region try
            try
            {
                // After a restore, the restored view's pending font entry is removed before the
                // font is applied to every view.
                if (restoreFontFlag == 1 && this.customizeDOList.Count >= 1)
                {
                    foreach (CustomizeDO customizeDO in customizeDOList)
                    {
                        if (customizeDO.ViewCustomizeDetails.ContainsKey(selectedFontViewId + "~" + Constant.VIEW_ATTRIBUTE_FONT))
                        {
                            customizeDOList.Remove(customizeDO);
                            break;
                        }
                    }
                }
                // The restore flag is passed before it is cleared, so ApplyAll receives the state
                // left by any earlier restore.
                CustomizeUserInterface.ApplyAll(restoreFontFlag, fontName, fontStyle, fontSize);
                // The flag makes OK call ApplyAllFontSave and is passed to CancelAll on close.
                applyAllFontFlag = 1;
                restoreFontFlag = 0;
                // The view is reloaded so the font text box shows the values now in effect.
                this.lstSelectViewFontCustomize_SelectedIndexChanged(sender, e);

            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("btnApplyFontCustomize_Click " + er.Message + " : " + er.StackTrace);
            }
            #endregion

        }
        #endregion
        /// <summary>
        /// Loads the colours of the selected attribute and side, from pending entries when there
        /// are any and otherwise from the XML, then paints the preview and sets the colour button.
        /// </summary>
        private void cboSelectColorForColorCustomize_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try
            try
            {
                int flagBack = 0;
                int flagFore = 0;
                // Pending colour keys are "attribute,prop", so they are split at the comma.
                char[] split = new char[] {','};
                // With pending entries, their values override XML values. Without them, everything
                // is read from the XML.
                if (customizeDOList.Count > 0)
                {
                    // Without a "View" attribute the view colours are set to white placeholders,
                    // and only the attribute's colours are read.
                    if (viewAttributeFound == 0)
                    {
                        finalColorBackView = System.Drawing.Color.White;
                        finalColorForeView = System.Drawing.Color.White;
                        // GetColorFromList reads only the side chosen in the combo, then applies
                        // matching pending values.
                        GetColorFromList();
                    }
                    else if (viewAttributeFound == 1)
                    {
                        foreach (CustomizeDO customizeDO in customizeDOList)
                        {
                            foreach (string detailKey in customizeDO.ViewCustomizeDetails.Keys)
                            {
                                // Keys have the form "attribute,prop" and are split at the first
                                // comma only. For example, "View,Background" gives "View" and
                                // "Background".
                                string[] key = detailKey.Split(split, 2);
                                if (customizeDO.ViewName.Equals(selectedColorViewId) && key[0].Equals("View"))
                                {
                                    if (key[1].Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND))
                                    {
                                        // Pending colours are stored as ToArgb numbers in text,
                                        // and FromArgb restores alpha too. For example,
                                        // "-16777216" gives opaque black.
                                        finalColorBackView = System.Drawing.Color.FromArgb(Convert.ToInt32(customizeDO.ViewCustomizeDetails[Constant.VIEW_ATTRIBUTE + "," + Constant.APPLY_PROP_BACKGROUND].ToString()));
                                        flagBack = 1;
                                    }
                                    else
                                    {
                                        finalColorForeView = System.Drawing.Color.FromArgb(Convert.ToInt32(customizeDO.ViewCustomizeDetails[Constant.VIEW_ATTRIBUTE + "," + Constant.APPLY_PROP_FORGRAUND].ToString()));
                                        flagFore = 1;
                                    }
                                }
                            }
                        }
                        // Any side of the view colour not found in the pending changes is read
                        // from the XML.
                        if (flagBack == 1 && flagFore == 0)
                        {
                            GetViewColorFromXml("GetFore");
                        }
                        else if (flagBack == 0 && flagFore == 1)
                        {
                            GetViewColorFromXml("GetBack");
                        }
                        else if (flagBack == 0 && flagFore == 0)
                        {
                            GetViewColorFromXml("GetBoth");
                        }
                        // The View colours are painted first. For any other attribute,
                        // GetColorFromList then repaints the label with the attribute's colours.
                        SetViewColors();
                        if (selectedAttrName != Constant.VIEW_ATTRIBUTE)
                        {
                            GetColorFromList();
                        }
                    }
                }
                else if (customizeDOList.Count <= 0)
                {
                    // With no pending entries, the View attribute reads both sides from the XML.
                    if (selectedAttrName.Equals(Constant.VIEW_ATTRIBUTE))
                    {
                        GetViewColorFromXml("GetBoth");
                        SetViewColors();
                    }
                    else // for attribute
                    {
                        // For another attribute, the panel behind it shows white placeholders when
                        // the view has no "View" attribute, and the view's XML colours otherwise.
                        if (viewAttributeFound == 0)
                        {
                            finalColorBackView = System.Drawing.Color.White;
                            finalColorForeView = System.Drawing.Color.White;
                        }
                        else if (viewAttributeFound == 1)
                        {
                            GetViewColorFromXml("GetBoth");
                        }
                        GetColorFromList();
                    }
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("cboSelectColorForColorCustomize_SelectedIndexChanged " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        private void btnApplyCustomize_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Rolls back unsaved changes unless OK was pressed, deletes temporary files in grid mode,
        /// and clears the pending state.
        /// </summary>
        private void Customize_FormClosed(object sender, FormClosedEventArgs e)
        {
            #region try
            try
            {
                // flagOkCancel is 0 unless OK was pressed, so closing by Escape, Cancel or the
                // window frame rolls the changes back.
                if (flagOkCancel == 0)
                {
                    // CancelAll receives the colour view name and the current restore and
                    // apply-all flags so it knows what to undo.
                    CustomizeUserInterface.CancelAll(selectedViewName, restoreColorFlag, restoreFontFlag, applyAllFontFlag);
                }
                // Temporary files are created only in property-grid mode, so they are deleted only
                // there.
                if (!_isFT)
                {
                    if (!ReferenceEquals(_customizeColorData, null))
                    {
                        _customizeColorData.DeleteTempFile();
                    }
                    if (!ReferenceEquals(_customizeFontData, null))
                    {
                        _customizeFontData.DeleteTempFile();
                    }
                    if (!ReferenceEquals(_customizeLayoutData, null))
                    {
                        _customizeLayoutData.DeleteTempFile();
                    }                   
                }
                // CloseAll runs on every close, after OK as well as after Cancel.
                CustomizeUserInterface.CloseAll();
                // The flags and the pending list are cleared so the instance holds no pending
                // state after closing.
                restoreColorFlag = 0;
                customizeDOList.Clear();
                applyAllFontFlag = 0;
                restoreFontFlag = 0;
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("Customize_FormClosed " + er.Message + " : " + er.StackTrace);
            }
            #endregion

        }
        /// <summary>
        /// Escape closes without saving. It sets the flag first so FormClosed rolls changes back.
        /// </summary>
        private void tabCtrlCustomize_KeyDown(object sender, KeyEventArgs e)
        {
            #region try
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    flagOkCancel = 0;
                    this.Close();
                }
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("tabCtrlCustomize_KeyDown " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// When Cancel loses focus, focus returns to the tab control, so tabbing cycles back into
        /// the tabs.
        /// </summary>
        private void btnCancel_Leave(object sender, EventArgs e)
        {
            #region try
            try
            {
                tabCtrlCustomize.Focus();
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                FileLogger.logMessage("btnCancel_Leave " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }
    	#endregion
    	
    	#region PowerTrader Events
        /// <summary>
        /// Event when power trader provider changed from property grid.
        /// Save the changed parameter in the memory
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void ptPropGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            // Stores a grid edit in the data object for its category, reloads the temporary XML
            // and updates the preview. The first two branches test the changed row's own category,
            // and the later ones test the field set when the row was selected.
            try
            {

                // Categories are compared upper-cased against the constants.
                if (e.ChangedItem.PropertyDescriptor.Category.ToUpper().Equals(PROP_GRIDTYPE_COLOR))
                {
                    // Only rows nested under a labelled parent are handled, which excludes
                    // category header rows.
                    if (e.ChangedItem != null && e.ChangedItem.Parent != null && !string.IsNullOrEmpty(e.ChangedItem.Parent.Label))
                    {
                        // Only red, green and blue are stored, as text such as "255,128,0". Alpha
                        // is not kept.
                        int selectedColorNumber = ((Color)e.ChangedItem.Value).ToArgb();

                        // For example, a pick of Color.FromArgb(255, 128, 0) is stored as
                        // "255,128,0".
                        string selectedColor = ((Color)e.ChangedItem.Value).R.ToString();
                        selectedColor = selectedColor + "," + ((Color)e.ChangedItem.Value).G.ToString();
                        selectedColor = selectedColor + "," + ((Color)e.ChangedItem.Value).B.ToString();
                        _propertyName = e.ChangedItem.Label;
                        // PopulateGrid names colour rows "<attribute> BackgroundColor" or
                        // "<attribute> ForegroundColor", so the suffix tells which side changed.
                        if (_propertyName.EndsWith(PROP_GRID_BACKCOLOR))
                        {
                            _propertyType = PROP_GRID_BACKCOLOR;
                        }
                        else
                        {
                            _propertyType = PROP_GRID_FORECOLOR;
                        }
                        // The category is kept as the descriptor gives it, such as "Color".
                        // UpdateXmlElements upper-cases it, so it still refreshes the colour
                        // document.
                        _propertyCategory = e.ChangedItem.PropertyDescriptor.Category;
                        // GetAttributeName removes the last word of the label, leaving the
                        // attribute name.
                        string att = this.GetAttributeName(_propertyName);
                        // The value is written for the selected view and attribute on the side
                        // named by _propertyType.
                        _customizeColorData.SetValue(_selectedViewId, _selectedViewName, _propertyType, att, selectedColor);
                        // This recreates _customizeColorData and re-queries the temporary
                        // document, so the read below sees the saved value.
                        UpdateXmlElements();
                        // The unchanged side is read back after the save, so the preview shows
                        // both colours together.
                        CustomizeAttributes custAttr = _customizeColorData.GetValue(_selectedViewId, _selectedViewName, this.GetAttributeName(e.ChangedItem.Label));
                        Color backgroundColor;
                        Color foregroundColor;
                        if (_propertyType.Equals(PROP_GRID_BACKCOLOR))
                        {
                            backgroundColor = (Color)e.ChangedItem.Value;
                            foregroundColor = custAttr.ForegroundColor;
                        }
                        else
                        {
                            backgroundColor = custAttr.BackgroundColor;
                            foregroundColor = (Color)e.ChangedItem.Value;
                        }

                        this.PreviewColors(att, backgroundColor, foregroundColor);
                    }
                }
                else if (e.ChangedItem.PropertyDescriptor.Category.ToUpper().Equals(PROP_GRIDTYPE_LAYOUT))
                {
                    if (e.ChangedItem != null && e.ChangedItem.Parent != null && !string.IsNullOrEmpty(e.ChangedItem.Parent.Label))
                    {
                        // Boolean rows give "True" or "False" text.
                        string isTrue = e.ChangedItem.Value.ToString();

                        _propertyName = e.ChangedItem.Label;
                        _propertyType = e.ChangedItem.Label;
                        _propertyCategory = e.ChangedItem.PropertyDescriptor.Category;
                        if (_propertyName.Equals(PROP_GRID_DEFAULT))
                        {
                            // Default and Last Save both write the same "default" setting. Default
                            // true gives "Y", while Last Save true gives "N".
                            isTrue = isTrue.ToUpper().Equals("FALSE")? "N" : "Y";
                            _customizeLayoutData.SetValue(_selectedViewId, _selectedViewName, _propertyName, null, isTrue);
                        }
                        else if (_propertyName.Equals(PROP_GRID_LASTSAVE))
                        {
                            isTrue = isTrue.ToUpper().Equals("FALSE") ? "Y" : "N";
                            _customizeLayoutData.SetValue(_selectedViewId, _selectedViewName, PROP_GRID_DEFAULT, null, isTrue);
                        }
                        else
                        {
                            // Title and status bar rows are written as the "checked" value of the
                            // item named by the row label.
                            _customizeLayoutData.SetValue(_selectedViewId, _selectedViewName, "checked", _propertyName, isTrue);
                        }
                        UpdateXmlElements();
                    }
                }
                else if (_propertyCategory.Equals(PROP_GRIDTYPE_FONT))
                {
                    // The Font row's value is a whole Font, saved in one call and then previewed
                    // with its name, size and style text.
                    Font font = (Font)e.ChangedItem.Value;
                    _customizeFontData.SetValue(_selectedViewId, _selectedViewName, null, null, font);
                    UpdateXmlElements();
                    this.PreviewFont(font.Name, font.Size.ToString(), font.Style.ToString());
                }
                else if (_propertyCategory.Equals("MISC"))
                {
                    // A part of the font row is passed as a pair: its label at index 0 and its new
                    // value text at index 1.
                    ArrayList value = new ArrayList();
                    ArrayList listFont = new ArrayList();
                    value.Add(e.ChangedItem.Label.ToString());
                    value.Add(e.ChangedItem.Value.ToString());
                    _customizeFontData.SetParticularValue(_selectedViewId, _selectedViewName, null, value);
                    string xPath;

                    // This selects the UserDefined font node of the selected view in the temporary
                    // font document.
                    xPath = "Font/View" + "[@id='" + _selectedViewId + "']";
                    xPath += "/UserDefined";
                    // The node is null when the view has no UserDefined font in the temporary
                    // document, and the exception that follows is caught and logged.
                    XmlNode node = EltaDorApplication.tmpfontDoc.SelectSingleNode(xPath);

                    // The node needs at least three children: name, style and size. listFont
                    // therefore holds name at 0, style at 1 and size at 2.
                    if (node.HasChildNodes && node.ChildNodes.Count > 2)
                    {
                        listFont.Add(node.ChildNodes[0].InnerText);
                        listFont.Add(node.ChildNodes[1].InnerText);
                        listFont.Add(node.ChildNodes[2].InnerText);
                    }
                    UpdateXmlElements();
                    // When Name or Size changes, the label and the new value are passed with an
                    // empty style. PreviewFont then skips the preview because the style is empty.
                    if(!(e.ChangedItem.Label.Equals ("Name") || e.ChangedItem.Label.Equals ("Size")))
                        this.PreviewFont(listFont[0].ToString(), listFont[2].ToString(), listFont[1].ToString());
                    else
                        this.PreviewFont(value[0].ToString(), value[1].ToString(), "");
                }
                else if (_propertyCategory.Equals(PROP_GRIDTYPE_THEMES))
                {
                    // A themes row sets the default theme by its row label.
                    EltaDor.Utility.Themes.SetDefaultTheme(e.ChangedItem.Label);
                }
            }
            catch (Exception err)
            {
                // Failures are logged, and the grid may already show the new value even though it
                // was not stored.
                ErrorLogger.Errorlog("ptPropGrid_PropertyValueChanged : " + err.Message);
            }
        }

        /// <summary>
        /// Updates the preview when a colour or font row is selected, and records the row's
        /// category for the change handler.
        /// </summary>
        private void ptPropGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            // Category header rows have no property descriptor and are ignored.
            if (e.NewSelection.PropertyDescriptor == null)
            {
                return;
            }
            // The category is upper-cased here, so later comparisons with the constants match.
            _propertyCategory = e.NewSelection.PropertyDescriptor.Category.ToUpper();
            if (_propertyCategory.Equals(PROP_GRIDTYPE_COLOR))
            {
                if (e.NewSelection != null && !string.IsNullOrEmpty(e.NewSelection.Label))
                {
                    // The attribute name is the row label without its last word, and the stored
                    // colours of both sides are previewed.
                    String attName = GetAttributeName(e.NewSelection.Label);
                    CustomizeAttributes custAttr = _customizeColorData.GetValue(_selectedViewId, _selectedViewName, attName);
                    PreviewColors(attName, custAttr.BackgroundColor, custAttr.ForegroundColor);
                }
            }
            else if (_propertyCategory.Equals(PROP_GRIDTYPE_FONT))
            {
                // The font preview uses the view's stored name, size and style.
                CustomizeAttributes custAttr = _customizeFontData.GetValue(_selectedViewId, _selectedViewName, null);
                PreviewFont(custAttr.FontName, custAttr.FontSize, custAttr.FontStyle);
            }
        }

        /// <summary>
        /// Event when clicking on cancel button for changing the layout in Power Trader
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptBtnCancel_Click(object sender, EventArgs e)
        {
            // Close raises Customize_FormClosed, which calls CancelAll and deletes the temporary
            // files. The live documents are not replaced.
            this.Close();
        }

        /// <summary>
        /// Event for Ok button click.
        /// Change the memory saved parameters for use in this session; the colours are also
        /// written to the colour file the temporary copy was taken from.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptBtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The live documents are replaced by the temporary copies only for categories
                // whose temporary file was created.
                if (!string.IsNullOrEmpty(_tempColorFileName))
                {
                    EltaDorApplication.colorDoc = EltaDorApplication.tmpcolorDoc;
                    // Only the colour document is saved to its file here. Layout and font
                    // documents are replaced in memory only.
                    EltaDorApplication.colorDoc.Save(_colorFileName);
                }
                if (!string.IsNullOrEmpty(_tempLayoutFileName))
                {
                    EltaDorApplication.layoutDoc = EltaDorApplication.tmplayoutDoc;
                }
                if (!string.IsNullOrEmpty(_tempFontFilename))
                {
                    EltaDorApplication.fontDoc = EltaDorApplication.tmpfontDoc;
                }
                // A dialog opened from one form refreshes only that form. Otherwise, every open
                // view is refreshed.
                if (_formInstance == null)
                {
                    // With no owning form, null is passed to refresh every open view.
                    CustomizeUserInterface.RefreshOpenViews(null);
                }
                else
                {
                    CustomizeUserInterface.RefreshOpenView(_formInstance);
                }
                // Closing then runs CancelAll and deletes the temporary files, after the live
                // documents already point at the temporary ones.
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ptBtnOK_Click", ex, "");
            }
        }

        private void ptBtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Apply replaces the live documents in memory but saves no file, and the dialog
                // stays open.
                if (!string.IsNullOrEmpty(_tempColorFileName))
                {
                    EltaDorApplication.colorDoc = EltaDorApplication.tmpcolorDoc;
                }
                if (!string.IsNullOrEmpty(_tempLayoutFileName))
                {
                    EltaDorApplication.layoutDoc = EltaDorApplication.tmplayoutDoc;
                }
                if (!string.IsNullOrEmpty(_tempFontFilename))
                {
                    EltaDorApplication.fontDoc = EltaDorApplication.tmpfontDoc;
                }
                // The setting is written as "True" or "False" text.
                string isTrue = string.Empty;
                if (chkEnableThemes.Checked)
                {
                    isTrue = "True";
                }
                else
                {
                    isTrue = "False";
                }

                // CodeBase is a URI, so the "file:\" prefix left by GetDirectoryName is removed.
                string strAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                // The result is the folder of the running assembly as a plain path.
                strAppPath = strAppPath.Replace("file:\\", "");
                // The trading source setting chooses which configuration file name is built.
                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("6"))
                {
                    strAppPath += "\\EltaDor.UI.Forms.exe.config";
                }
                else if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                {
                    strAppPath += "\\MarketPulse.exe.config";
                }
                XmlDocument xmlcfgdoc = new XmlDocument();
                xmlcfgdoc = EltaDorApplication.configDoc;
                string strAppSetting = "configuration/appSettings/add[@key = 'EnableTheme']";
                // The setting is found by its key. If it is missing, the next line throws and
                // HandleError reports it.
                XmlNode retnode = xmlcfgdoc.SelectSingleNode(strAppSetting);
                // The EnableTheme value is changed in the in-memory configuration document.
                retnode.Attributes["value"].Value = isTrue;
                // The service value is upper-cased, so it holds "TRUE" or "FALSE".
                EltaDor.Utility.ConfigurationService.EnableTheme = chkEnableThemes.Checked.ToString().ToUpper();

                if (_formInstance == null)
                {
                    CustomizeUserInterface.RefreshOpenViews(null);
                }
                else
                {
                    CustomizeUserInterface.RefreshOpenView(_formInstance);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ptBtnApply_Click", ex, "");
            }
        }

        private void ptBtnApplytoAll_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before the selected view's font is applied to all views.
            DialogResult result = CommonUtility.ShowMessage("Do you want to Save Customize Font to All Report/Window ?", "Customize Font...", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if ( result == DialogResult.Yes && !ReferenceEquals(_customizeFontData,null))
            { 
                // Applying to all views happens only after the user confirms, and only once font
                // data has been loaded.
                _customizeFontData.ApplyToAllViews(_selectedViewId, null, null);
            }
        }

        private void ptBtnResetColorCustomize_Click(object sender, EventArgs e)
        {
            DialogResult result = CommonUtility.ShowMessage("Do you want to Save Restore Default Color to All Report/Window ?", "Customize Color...", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes && !ReferenceEquals(_customizeColorData, null))
            {
                // Null arguments apply the default colours to every view.
                _customizeColorData.ApplyToAllViews(null,null,null);
            }
        }

        #region *** Helper methods ***

        private void ptLstViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region try
            try
            {
                // The temporary XML for the current category is reloaded before the grid is
                // rebuilt, so the grid shows edits made so far.
                UpdateXmlElements();
                // The display name and the id are read after the XML refresh and passed to every
                // data call for this view.
                _selectedViewName = (this.ptLstViews.SelectedItem.ToString());
                _selectedViewId = ((ListItem)this.ptLstViews.Items[this.ptLstViews.SelectedIndex]).Value;
                // PopulateGrid reads the selection again itself and rebuilds every row for the
                // view.
                PopulateGrid();
                // PopulateGrid sets fontName, fontSize and fontStyle, so the preview font follows
                // the newly selected view.
                PreviewFont(fontName, fontSize, fontStyle.ToString());
            }
            #endregion
            #region catch
            catch (Exception er)
            {
                // Failures are logged, and the grid keeps the previous view's rows.
                FileLogger.logMessage("lstSelectViewColorCustomize_SelectedIndexChanged " + er.Message + " : " + er.StackTrace);
            }
            #endregion
        }

        private void ptBtnRestoreDefault_Click(object sender, EventArgs e)
        {
            DialogResult result = CommonUtility.ShowMessage("Do you want to Apply Restore Default Font to All Report/Window ?", "Customize Font...", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            // Declining the prompt leaves fonts and grid unchanged.
            if (result == DialogResult.Yes)
            {
                 // Once the defaults are applied, the font data is reloaded and the grid rebuilt
                 // to show them.
                 _customizeFontData.ApplyToAllViews(null, null, null);

                // The category is set to FONT so the refresh reloads the font document before the
                // grid is rebuilt.
                _propertyCategory = PROP_GRIDTYPE_FONT;
                UpdateXmlElements();
                this.PopulateGrid();
            }
        }
        private void chkEnableThemes_CheckedChanged(object sender, EventArgs e)
        {
            // The theme list can be used only while themes are enabled.
            cboThemeList.Enabled = chkEnableThemes.Checked;
        }
        #endregion
     	#endregion

        #endregion
        #region *** UI Components ***
        #region *** Properties ***
        #region Attributes
        /// <summary>
        /// Window size text "width, height", set from the owning form or a pending layout entry and
        /// passed to BuildLayoutList.
        /// </summary>
        public string SizeValue
        {
            get { return sizeValue; }
            set { sizeValue = value; }
        }
        /// <summary>
        /// Window position text "top, left", handled the same way as SizeValue.
        /// </summary>
        public string PositionValue
        {
            get { return positionValue; }
            set { positionValue = value; }
        }
        #endregion
        #endregion
        #region *** Helper methods ***
        #region Customize Event Color

        /// <summary>
        /// Loads the selected attribute's colours from the XML and overrides them with pending
        /// entries for the same view and attribute, then paints the preview.
        /// </summary>
        private void GetColorFromList()
        {
            // The chosen side, background or foreground, decides which XML side is read when the
            // view has no "View" attribute.
            string colorProp = cboSelectColorForColorCustomize.SelectedItem.ToString();
            char[] split = new char[] { ',' };
            // Without pending entries, only the XML colours are used.
            if (customizeDOList.Count > 0)
            {
                if (viewAttributeFound == 1)
                {
                    // The "View" attribute's own colours are handled by the view colour path, so
                    // they are not read here.
                    if (selectedAttrName != "View")
                    {
                        GetAttColorFromXml("GetBoth");
                    }
                }
                else if (viewAttributeFound == 0)
                {
                    if (colorProp.Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND))
                    {
                        GetAttColorFromXml("GetBack");
                    }
                    else
                    {
                        GetAttColorFromXml("GetFore");
                    }

                }
                foreach (CustomizeDO customizeDO in customizeDOList)
                {
                    foreach (string detailKey in customizeDO.ViewCustomizeDetails.Keys)
                    {
                        string[] key = detailKey.Split(split, 2);
                        // Only pending entries for this view and attribute override the colours
                        // read from the XML.
                        if (customizeDO.ViewName.Equals(selectedColorViewId) && key[0].Equals(selectedAttrName))
                        {
                            if (key[1].Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND))
                            {
                                finalColorBackAtt = System.Drawing.Color.FromArgb(Convert.ToInt32(customizeDO.ViewCustomizeDetails[key[0] + "," + key[1]].ToString()));
                            }
                            else
                            {
                                finalColorForeAtt = System.Drawing.Color.FromArgb(Convert.ToInt32(customizeDO.ViewCustomizeDetails[key[0] + "," + key[1]].ToString()));
                            }
                        }
                    }
                }
                SetAttColors();
            }
            else if (customizeDOList.Count <= 0)
            {
                // Views with a "View" attribute read both sides, because the label's other colour
                // comes from the attribute itself.
                if (viewAttributeFound == 1)
                {
                    GetAttColorFromXml("GetBoth");
                }
                else if (colorProp.Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND))
                {
                    GetAttColorFromXml("GetBack");
                }
                else
                {
                    GetAttColorFromXml("GetFore");
                }
                SetAttColors();
            }
        }

        /// <summary>
        /// Reads the selected attribute's colours from attrElements. The first child holds
        /// background values and the second foreground values. Inside each, index 0 is the default
        /// colour and index 1 the user colour. An unknown Prop changes nothing.
        /// </summary>
        private void GetAttColorFromXml(String Prop)
        {
            string[] words = null;
            char[] split = new char[] { ',' };
            if (Prop.Equals("GetBack"))
            {
                // Only attributes whose parent id is the selected view are checked, and the first
                // with the selected name and a Y or N default is used.
                foreach (XmlElement attrElement in attrElements)
                {
                    // Attribute elements are matched to the selected view through their parent's
                    // id.
                    if ((attrElement.ParentNode).Attributes["id"].Value.Equals(selectedColorViewId))
                    {
                        // For "Y" the default colour is the first grandchild. For "N" the user
                        // colour is the second.
                        if (attrElement.GetAttribute("default").Equals("Y") && attrElement.GetAttribute("name").Equals(selectedAttrName))
                        {
                            colorValueBackAtt = attrElement.ChildNodes[0].ChildNodes[0].InnerText;
                            // Colours are stored as "R,G,B". For example, "255,128,0" gives
                            // Color.FromArgb(255, 128, 0).
                            words = colorValueBackAtt.Split(split, 3);
                            valueRbAtt = Convert.ToInt32(words[0]);
                            valueGbAtt = Convert.ToInt32(words[1]);
                            valueBbAtt = Convert.ToInt32(words[2]);
                            finalColorBackAtt = Color.FromArgb(valueRbAtt, valueGbAtt, valueBbAtt);
                            break;
                        }
                        else if (attrElement.GetAttribute("default").Equals("N") && attrElement.GetAttribute("name").Equals(selectedAttrName))
                        {
                            // "N" reads the user background, the second entry of the first child.
                            colorValueBackAtt = attrElement.ChildNodes[0].ChildNodes[1].InnerText;
                            words = colorValueBackAtt.Split(split, 3);
                            valueRbAtt = Convert.ToInt32(words[0]);
                            valueGbAtt = Convert.ToInt32(words[1]);
                            valueBbAtt = Convert.ToInt32(words[2]);
                            finalColorBackAtt = Color.FromArgb(valueRbAtt, valueGbAtt, valueBbAtt);
                            break;
                        }
                    }
                }
            }
            else if (Prop.Equals("GetFore"))
            {
                foreach (XmlElement attrElement in attrElements)
                {
                    if ((attrElement.ParentNode).Attributes["id"].Value.Equals(selectedColorViewId))
                    {
                        if (attrElement.GetAttribute("default").Equals("Y") && attrElement.GetAttribute("name").Equals(selectedAttrName))
                        {
                            // For a foreground-only attribute the foreground colour sits in
                            // ChildNodes[0]. When both sides exist, it sits in ChildNodes[1].
                            if (attrElement.GetAttribute("prop").Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_FORGRAUND))
                            {
                                // For a foreground-only attribute, the first child holds the
                                // foreground, default at index 0.
                                colorValueForeAtt = attrElement.ChildNodes[0].ChildNodes[0].InnerText;
                                words = colorValueForeAtt.Split(split, 3);
                                valueRfAtt = Convert.ToInt32(words[0]);
                                valueGfAtt = Convert.ToInt32(words[1]);
                                valueBfAtt = Convert.ToInt32(words[2]);
                                finalColorForeAtt = Color.FromArgb(valueRfAtt, valueGfAtt, valueBfAtt);
                            }
                            else
                            {
                                colorValueForeAtt = attrElement.ChildNodes[1].ChildNodes[0].InnerText;
                                words = colorValueForeAtt.Split(split, 3);
                                valueRfAtt = Convert.ToInt32(words[0]);
                                valueGfAtt = Convert.ToInt32(words[1]);
                                valueBfAtt = Convert.ToInt32(words[2]);
                                finalColorForeAtt = Color.FromArgb(valueRfAtt, valueGfAtt, valueBfAtt);
                            }
                            break;
                        }
                        else if (attrElement.GetAttribute("default").Equals("N") && attrElement.GetAttribute("name").Equals(selectedAttrName))
                        {
                            if (attrElement.GetAttribute("prop").Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_FORGRAUND))
                            {
                                // For "N", the user foreground is at index 1 of the same child.
                                colorValueForeAtt = attrElement.ChildNodes[0].ChildNodes[1].InnerText;
                                words = colorValueForeAtt.Split(split, 3);
                                valueRfAtt = Convert.ToInt32(words[0]);
                                valueGfAtt = Convert.ToInt32(words[1]);
                                valueBfAtt = Convert.ToInt32(words[2]);
                                finalColorForeAtt = Color.FromArgb(valueRfAtt, valueGfAtt, valueBfAtt);
                            }
                            else
                            {
                                colorValueForeAtt = attrElement.ChildNodes[1].ChildNodes[1].InnerText;
                                words = colorValueForeAtt.Split(split, 3);
                                valueRfAtt = Convert.ToInt32(words[0]);
                                valueGfAtt = Convert.ToInt32(words[1]);
                                valueBfAtt = Convert.ToInt32(words[2]);
                                finalColorForeAtt = Color.FromArgb(valueRfAtt, valueGfAtt, valueBfAtt);
                            }
                            break;
                        }
                    }
                }
            }
            else if (Prop.Equals("GetBoth"))//both
            {
                // Both sides are read together: the background from the first child and the
                // foreground from the second.
                foreach (XmlElement attrElement in attrElements)
                {
                    if ((attrElement.ParentNode).Attributes["id"].Value.Equals(selectedColorViewId))
                    {
                        if (attrElement.GetAttribute("default").Equals("Y") && attrElement.GetAttribute("name").Equals(selectedAttrName))
                        {
                            colorValueBackAtt = attrElement.ChildNodes[0].ChildNodes[0].InnerText;
                            words = colorValueBackAtt.Split(split, 3);
                            valueRbAtt = Convert.ToInt32(words[0]);
                            valueGbAtt = Convert.ToInt32(words[1]);
                            valueBbAtt = Convert.ToInt32(words[2]);
                            colorValueForeAtt = attrElement.ChildNodes[1].ChildNodes[0].InnerText;
                            words = colorValueForeAtt.Split(split, 3);
                            valueRfAtt = Convert.ToInt32(words[0]);
                            valueGfAtt = Convert.ToInt32(words[1]);
                            valueBfAtt = Convert.ToInt32(words[2]);
                            finalColorBackAtt = Color.FromArgb(valueRbAtt, valueGbAtt, valueBbAtt);
                            finalColorForeAtt = Color.FromArgb(valueRfAtt, valueGfAtt, valueBfAtt);
                            break;
                        }
                        else if (attrElement.GetAttribute("default").Equals("N") && attrElement.GetAttribute("name").Equals(selectedAttrName))
                        {
                            // For "N" both user colours are read, at index 1 of each child.
                            colorValueBackView = attrElement.ChildNodes[0].ChildNodes[1].InnerText;
                            words = colorValueBackView.Split(split, 3);
                            valueRbAtt = Convert.ToInt32(words[0]);
                            valueGbAtt = Convert.ToInt32(words[1]);
                            valueBbAtt = Convert.ToInt32(words[2]);
                            colorValueForeView = attrElement.ChildNodes[1].ChildNodes[1].InnerText;
                            words = colorValueForeView.Split(split, 3);
                            valueRfAtt = Convert.ToInt32(words[0]);
                            valueGfAtt = Convert.ToInt32(words[1]);
                            valueBfAtt = Convert.ToInt32(words[2]);
                            finalColorBackAtt = Color.FromArgb(valueRbAtt, valueGbAtt, valueBbAtt);
                            finalColorForeAtt = Color.FromArgb(valueRfAtt, valueGfAtt, valueBfAtt);
                            break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Paints the whole preview with the View colours and sets the colour button to the side
        /// chosen in the combo.
        /// </summary>
        private void SetViewColors()
        {
            this.panelPreviewColorCustomize.BackColor = finalColorBackView;
            this.lblSelectionPreviewColorCustomize.BackColor = finalColorBackView;
            this.lblSelectionPreviewColorCustomize.ForeColor = finalColorForeView;
            // The preview label shows the attribute name whose colours it is displaying.
            this.lblSelectionPreviewColorCustomize.Text = EltaDor.UI.Forms.Constant.VIEW_ATTRIBUTE;
            // SelectedItem is compared by value with the background constant, and any other item
            // counts as foreground.
            if (cboSelectColorForColorCustomize.SelectedItem.Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND))
            {
                this.btnColorCustomize.Color = finalColorBackView;
            }
            else
            {
                this.btnColorCustomize.Color = finalColorForeView;
            }
            this.btnColorCustomize.Refresh();
        }

        /// <summary>
        /// Paints the label with the attribute's colours over the view's background panel, then
        /// sets the colour button to the chosen side.
        /// </summary>
        private void SetAttColors()
        {
            // The panel always takes the view's background, so the attribute shows against it.
            this.panelPreviewColorCustomize.BackColor = finalColorBackView;
            this.lblSelectionPreviewColorCustomize.Text = selectedAttrName;
            // The colour button is set to the side currently chosen in the combo, so further edits
            // start from the colour shown.
            if (cboSelectColorForColorCustomize.SelectedItem.Equals(EltaDor.UI.Forms.Constant.APPLY_PROP_BACKGROUND))
            {
                this.lblSelectionPreviewColorCustomize.BackColor = finalColorBackAtt;
                if (viewAttributeFound == 0)
                {
                    // Without a "View" attribute, the label text takes the view's foreground,
                    // which may be the white placeholder.
                    this.lblSelectionPreviewColorCustomize.ForeColor = finalColorForeView;
                }
                else
                {
                    this.lblSelectionPreviewColorCustomize.ForeColor = finalColorForeAtt;
                }
                this.btnColorCustomize.Color = finalColorBackAtt;
            }
            else //case of foreground
            {
                if (viewAttributeFound == 0)
                {
                    this.lblSelectionPreviewColorCustomize.BackColor = finalColorBackView;
                }
                else
                {
                    this.lblSelectionPreviewColorCustomize.BackColor = finalColorBackAtt;
                }
                this.lblSelectionPreviewColorCustomize.ForeColor = finalColorForeAtt;
                this.btnColorCustomize.Color = finalColorForeAtt;
            }
            this.btnColorCustomize.Refresh();
        }
        #endregion
        #region Customize Event layout
        /// <summary>
        /// Event for collecting the control values for customize layout
        /// </summary>
        private void CollectControlValues()
        {
            // Reads every layout control and sends them to the builder, so each pending entry
            // holds the complete layout state, not just the control that changed.
            string isDefChecked, isLUChecked, isTBChecked, isTBEnabled, isSBChecked, isSBEnabled, isLOChecked, isLOEnabled;
            // bool.ToString gives "True" or "False", the same text the XML and GetLayoutFromTable
            // use.
            isDefChecked = ((this.rdBtnDefaultCustomize.Checked)).ToString();
            isLUChecked = ((this.rdBtnLastSavedCustomize.Checked)).ToString();

            isTBChecked = ((this.chkTitleBarCustomize.Checked)).ToString();
            isTBEnabled = ((this.chkTitleBarCustomize.Enabled)).ToString();
            isSBChecked = ((this.chkStatusBarCustomize.Checked)).ToString();
            isSBEnabled = ((this.chkStatusBarCustomize.Enabled)).ToString();
            isLOChecked = ((this.chkLabelsOnCustomize.Checked)).ToString();
            isLOEnabled = ((this.chkLabelsOnCustomize.Enabled)).ToString();

            // Each call replaces the pending list with the builder's result, using the current
            // state of every layout control.
            customizeDOList = CustomizeUserInterface.BuildLayoutList(selectedLayoutViewId, isDefChecked, SizeValue, PositionValue, isTBChecked, isTBEnabled, isSBChecked, isSBEnabled, isLOChecked, isLOEnabled);

        }
        /// <summary>
        /// Get the layout data from Table
        /// </summary>
        /// <returns></returns>
        private int GetLayoutFromTable()
        {
            // Looks for a pending layout entry for the selected layout view and, if one exists,
            // loads it into the controls. It returns 1 when found and 0 otherwise.
            int found = 0;
            char[] split = new char[] { '~' };
            string prop = null;
            string[] tokens;

            // Entries count only when both the entry's ViewName and the key's view part equal the
            // selected id and the key names the layout attribute.
            foreach (CustomizeDO customizeDO in customizeDOList)
            {
                foreach (string detailKey in customizeDO.ViewCustomizeDetails.Keys)
                {
                    // Keys have the form "viewId~Layout" and are split at the first tilde.
                    tokens = detailKey.Split(split, 2);
                    if (customizeDO.ViewName.Equals(selectedLayoutViewId) && tokens[0].Equals(selectedLayoutViewId) && tokens[1].Equals(Constant.VIEW_ATTRIBUTE_LAYOUT))
                    {
                        prop = customizeDO.ViewCustomizeDetails[tokens[0] + "~" + tokens[1]].ToString();
                        string[] words;
                        char[] split1 = new char[] { '~' };
                        // The stored value has nine tilde-separated fields: the default flag,
                        // size, position, then checked and enabled for the title bar, status bar
                        // and labels.
                        words = prop.Split(split1, 9);
                        // Any value other than "True" checks Last Saved.
                        if (words[0].Equals("True"))
                        {
                            rdBtnDefaultCustomize.Checked = true;

                        }
                        else
                        {
                            rdBtnLastSavedCustomize.Checked = true;
                        }
                        // The pending size and position replace those taken from the owning form,
                        // so a later change keeps them.
                        SizeValue = words[1];
                        PositionValue = words[2];
                        if (words[3].Equals("True"))
                        {
                            chkTitleBarCustomize.Checked = true;
                        }
                        else
                        {
                            chkTitleBarCustomize.Checked = false;
                        }
                        if (words[4].Equals("True"))
                        {
                            chkTitleBarCustomize.Enabled = true;
                        }
                        else
                        {
                            chkTitleBarCustomize.Enabled = false;
                        }
                        if (words[5].Equals("True"))
                        {
                            chkStatusBarCustomize.Checked = true;
                        }
                        else
                        {
                            chkStatusBarCustomize.Checked = false;
                        }
                        if (words[6].Equals("True"))
                        {
                            chkStatusBarCustomize.Enabled = true;
                        }
                        else
                        {
                            chkStatusBarCustomize.Enabled = false;
                        }
                        if (words[7].Equals("True"))
                        {
                            chkLabelsOnCustomize.Checked = true;
                        }
                        else
                        {
                            chkLabelsOnCustomize.Checked = false;
                        }
                        if (words[8].Equals("True"))
                        {
                            chkLabelsOnCustomize.Enabled = true;
                        }
                        else
                        {
                            chkLabelsOnCustomize.Enabled = false;
                        }
                        // The inner loop stops at the first match. The outer loop keeps checking
                        // the other entries, so a later match overwrites the controls.
                        found = 1;
                        break;
                    }
                }
            }

            return found;
        }

        #endregion
        #region customize event Font
        /// <summary>
        /// Loads a pending font for the selected font view into the fields and the text box. It
        /// returns 1 when one was found and 0 otherwise.
        /// </summary>
        private int GetFontFromTable()
        {
            int found = 0;
            char[] split = new char[] { '~' };
            string prop = null;
            string[] tokens;

            foreach (CustomizeDO customizeDO in customizeDOList)
            {
                foreach (string detailKey in customizeDO.ViewCustomizeDetails.Keys)
                {
                    // Keys have the form "viewId~Font".
                    tokens = detailKey.Split(split, 2);
                    // The entry's ViewName and the key's view part must both equal the selected
                    // id, and the key must name the font attribute.
                    if (customizeDO.ViewName.Equals(selectedFontViewId) && tokens[0].Equals(selectedFontViewId) && tokens[1].Equals(EltaDor.UI.Forms.Constant.VIEW_ATTRIBUTE_FONT))
                    {
                        prop = customizeDO.ViewCustomizeDetails[tokens[0] + "~" + tokens[1]].ToString();
                        string[] words;
                        char[] split1 = new char[] { '~' };
                        // The stored value is "name~style~size", for example "Tahoma~Bold~8".
                        words = prop.Split(split1, 3);
                        // A value with fewer than three parts makes the lookups below throw, and
                        // the caller's catch logs it.
                        fontName = words[0];
                        string attStyle = words[1];
                        switch (attStyle)
                        {
                            case "Regular":
                                {
                                    fontStyle = FontStyle.Regular;
                                    break;
                                }
                            case "Italic":
                                {
                                    fontStyle = FontStyle.Italic;
                                    break;
                                }
                            case "Bold":
                                {
                                    fontStyle = FontStyle.Bold;
                                    break;
                                }
                            case "Bold, Italic":
                                {
                                    fontStyle = FontStyle.Bold | FontStyle.Italic;
                                    break;
                                }
                            default:
                                {
                                    fontStyle = FontStyle.Regular;
                                    break;
                                }
                        }
                        fontSize = words[2];
                        this.txtFontCustomize.Text = fontSize + "pt. " + fontName;
                        // No break follows, so when several entries match, the last one decides
                        // the font.
                        found = 1;
                    }
                }
            }

            return found;
        }
        /// <summary>
        /// Get the color values from xml
        /// </summary>
        /// <param name="Prop">Property</param>
        private void GetViewColorFromXml(String Prop)
        {
            // Reads the "View" attribute's colours of the selected view into finalColorBackView
            // and finalColorForeView, using the same child layout as GetAttColorFromXml.
            string[] words = null;
            char[] split = new char[] { ',' };
            // This reads the "View" attribute of the selected view. Prop may be "GetBack",
            // "GetFore" or "GetBoth". Any other value changes nothing.
            if (Prop.Equals("GetBack"))
            {
                // The first attribute whose parent id is the selected view and whose name is the
                // View attribute, with default Y or N, is used.
                foreach (XmlElement attrElement in attrElements)
                {
                    if ((attrElement.ParentNode).Attributes["id"].Value.Equals(selectedColorViewId))
                    {
                        if (attrElement.GetAttribute("default").Equals("Y") && attrElement.GetAttribute("name").Equals(EltaDor.UI.Forms.Constant.VIEW_ATTRIBUTE))
                        {
                            colorValueBackView = attrElement.ChildNodes[0].ChildNodes[0].InnerText;
                            words = colorValueBackView.Split(split, 3);
                            valueRb = Convert.ToInt32(words[0]);
                            valueGb = Convert.ToInt32(words[1]);
                            valueBb = Convert.ToInt32(words[2]);
                            finalColorBackView = Color.FromArgb(valueRb, valueGb, valueBb);
                            break;
                        }
                        else if (attrElement.GetAttribute("default").Equals("N") && attrElement.GetAttribute("name").Equals(EltaDor.UI.Forms.Constant.VIEW_ATTRIBUTE))
                        {
                            colorValueBackView = attrElement.ChildNodes[0].ChildNodes[1].InnerText;
                            words = colorValueBackView.Split(split, 3);
                            valueRb = Convert.ToInt32(words[0]);
                            valueGb = Convert.ToInt32(words[1]);
                            valueBb = Convert.ToInt32(words[2]);
                            finalColorBackView = Color.FromArgb(valueRb, valueGb, valueBb);
                            break;
                        }
                    }
                }
            }
            else if (Prop.Equals("GetFore"))
            {
                foreach (XmlElement attrElement in attrElements)
                {
                    if ((attrElement.ParentNode).Attributes["id"].Value.Equals(selectedColorViewId))
                    {
                        if (attrElement.GetAttribute("default").Equals("Y") && attrElement.GetAttribute("name").Equals(EltaDor.UI.Forms.Constant.VIEW_ATTRIBUTE))
                        {
                            // The View foreground is the second child, and "Y" reads its default
                            // colour at index 0.
                            colorValueForeView = attrElement.ChildNodes[1].ChildNodes[0].InnerText;
                            words = colorValueForeView.Split(split, 3);
                            valueRf = Convert.ToInt32(words[0]);
                            valueGf = Convert.ToInt32(words[1]);
                            valueBf = Convert.ToInt32(words[2]);
                            finalColorForeView = Color.FromArgb(valueRf, valueGf, valueBf);
                            break;
                        }
                        else if (attrElement.GetAttribute("default").Equals("N") && attrElement.GetAttribute("name").Equals(EltaDor.UI.Forms.Constant.VIEW_ATTRIBUTE))
                        {
                            colorValueForeView = attrElement.ChildNodes[1].ChildNodes[1].InnerText;
                            words = colorValueForeView.Split(split, 3);
                            valueRf = Convert.ToInt32(words[0]);
                            valueGf = Convert.ToInt32(words[1]);
                            valueBf = Convert.ToInt32(words[2]);
                            finalColorForeView = Color.FromArgb(valueRf, valueGf, valueBf);
                            break;
                        }
                    }
                }
            }
            else if (Prop.Equals("GetBoth"))//both
            {
                // Both sides are read together, the default colours for "Y" and the user colours
                // for "N".
                foreach (XmlElement attrElement in attrElements)
                {
                    if ((attrElement.ParentNode).Attributes["id"].Value.Equals(selectedColorViewId))
                    {
                        if (attrElement.GetAttribute("default").Equals("Y") && attrElement.GetAttribute("name").Equals(EltaDor.UI.Forms.Constant.VIEW_ATTRIBUTE))
                        {
                            colorValueBackView = attrElement.ChildNodes[0].ChildNodes[0].InnerText;
                            words = colorValueBackView.Split(split, 3);
                            valueRb = Convert.ToInt32(words[0]);
                            valueGb = Convert.ToInt32(words[1]);
                            valueBb = Convert.ToInt32(words[2]);
                            colorValueForeView = attrElement.ChildNodes[1].ChildNodes[0].InnerText;
                            words = colorValueForeView.Split(split, 3);
                            valueRf = Convert.ToInt32(words[0]);
                            valueGf = Convert.ToInt32(words[1]);
                            valueBf = Convert.ToInt32(words[2]);
                            finalColorBackView = Color.FromArgb(valueRb, valueGb, valueBb);
                            finalColorForeView = Color.FromArgb(valueRf, valueGf, valueBf);
                            break;
                        }
                        else if (attrElement.GetAttribute("default").Equals("N") && attrElement.GetAttribute("name").Equals(EltaDor.UI.Forms.Constant.VIEW_ATTRIBUTE))
                        {
                            colorValueBackView = attrElement.ChildNodes[0].ChildNodes[1].InnerText;
                            words = colorValueBackView.Split(split, 3);
                            valueRb = Convert.ToInt32(words[0]);
                            valueGb = Convert.ToInt32(words[1]);
                            valueBb = Convert.ToInt32(words[2]);
                            colorValueForeView = attrElement.ChildNodes[1].ChildNodes[1].InnerText;
                            words = colorValueForeView.Split(split, 3);
                            valueRf = Convert.ToInt32(words[0]);
                            valueGf = Convert.ToInt32(words[1]);
                            valueBf = Convert.ToInt32(words[2]);
                            finalColorBackView = Color.FromArgb(valueRb, valueGb, valueBb);
                            finalColorForeView = Color.FromArgb(valueRf, valueGf, valueBf);
                            break;
                        }
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Update XML elements for power trader
        /// </summary>
        private void UpdateXmlElements()
        {
            // The writer serialises a live document only on the first call for a category, and its
            // text is loaded into the temporary document.
            StringBuilder sb = new StringBuilder();
            TextWriter sw = new StringWriter(sb);
            XmlTextWriter writer = new XmlTextWriter(sw);
            // Each category keeps its own temporary document. Only the category named in
            // _propertyCategory is refreshed.
            switch (_propertyCategory.ToUpper())
            {
                case PROP_GRIDTYPE_COLOR:
                    bool doCloning = true;
                    // On the first call for a category, the live document is serialised and loaded
                    // into the temporary document, and cloning is turned off. Later calls reuse
                    // that temporary copy.
                    if (string.IsNullOrEmpty(_colorFileName))
                    {
                        _colorFileName = EltaDorApplication.ColorFilename;
                        doCloning = false;
                        EltaDorApplication.colorDoc.WriteTo(writer);
                        EltaDorApplication.tmpcolorDoc.LoadXml(sb.ToString());
                    }
                    // If AddData returns no name, this empty document is queried, so the node
                    // lists come back empty.
                    XmlDocument tmpcolorDoc = new XmlDocument();

                    // A new data object replaces the old one each time, so handlers always use the
                    // most recent one.
                    _customizeColorData = new CustomizeColorData();
                    // doCloning is false only on the first call, when the temporary document was
                    // just filled from the live one.
                    _tempColorFileName = _customizeColorData.AddData(_colorFileName, doCloning, EltaDorApplication.tmpcolorDoc);
                    if (!string.IsNullOrEmpty(_tempColorFileName))
                    {
                        tmpcolorDoc = EltaDorApplication.tmpcolorDoc;
                    }
                    // If no temporary file name comes back, the queries run on a new empty
                    // document, so the node lists are empty.
                    viewColorElements = tmpcolorDoc.SelectNodes("//Color/View");
                    attrElements = tmpcolorDoc.SelectNodes("//Color/View/Attribute");
                    break;
                // Layout follows the same first-call copy as colour, using the layout file and the
                // temporary layout document.
                case PROP_GRIDTYPE_LAYOUT:
                    bool doCloningLayout = true;
                    if (string.IsNullOrEmpty(_layoutFileName))
                    {
                        _layoutFileName = EltaDorApplication.LayoutFilename;
                        doCloningLayout = false;
                        EltaDorApplication.layoutDoc.WriteTo(writer);
                        EltaDorApplication.tmplayoutDoc.LoadXml(sb.ToString());
                    }
                    XmlDocument tmplayoutDoc = new XmlDocument();

                    _customizeLayoutData = new CustomizeLayoutData();
                    _tempLayoutFileName = _customizeLayoutData.AddData(_layoutFileName, doCloningLayout, EltaDorApplication.tmplayoutDoc);
                    if (!string.IsNullOrEmpty(_tempLayoutFileName))
                    {
                        tmplayoutDoc = EltaDorApplication.tmplayoutDoc;
                    }
                    viewLayoutElements = tmplayoutDoc.SelectNodes("//Layout/View");
                    break;

                // Fonts follow the same pattern, with the temporary font document.
                case PROP_GRIDTYPE_FONT:
                    bool doCloningFont = true;

                    if (string.IsNullOrEmpty(_fontFilename))
                    {
                        _fontFilename = EltaDorApplication.FontFilename;
                        doCloningFont = false;
                        EltaDorApplication.fontDoc.WriteTo(writer);
                        EltaDorApplication.tmpfontDoc.LoadXml(sb.ToString());
                    }
                    XmlDocument tmpFontDoc = new XmlDocument();

                    _customizeFontData = new CustomizeFontData();
                    _tempFontFilename = _customizeFontData.AddData(_fontFilename, doCloningFont, EltaDorApplication.tmpfontDoc);
                    if (!string.IsNullOrEmpty(_tempFontFilename))
                    {
                        tmpFontDoc = EltaDorApplication.tmpfontDoc;
                    }
                    viewFontElements = tmpFontDoc.SelectNodes("//Font/View");
                    break;
                // MISC rows are font parts, so they share the font file name and the temporary
                // font document. Whichever of FONT or MISC runs first makes the copy.
                case "MISC":
                    bool doCloningMisc = true;

                    if (string.IsNullOrEmpty(_fontFilename))
                    {
                        _fontFilename = EltaDorApplication.FontFilename;
                        doCloningFont = false;
                        EltaDorApplication.fontDoc.WriteTo(writer);
                        EltaDorApplication.tmpfontDoc.LoadXml(sb.ToString());
                    }
                    XmlDocument tmpMiscDoc = new XmlDocument();

                    _customizeFontData = new CustomizeFontData();
                    _tempFontFilename = _customizeFontData.AddData(_fontFilename, doCloningMisc, EltaDorApplication.tmpfontDoc);
                    if (!string.IsNullOrEmpty(_tempFontFilename))
                    {
                        tmpMiscDoc = EltaDorApplication.tmpfontDoc;
                    }
                    viewFontElements = tmpMiscDoc.SelectNodes("//Font/View");
                    break;
                // Other categories, such as THEMES, load no document.
                default:
                    break;
            }
        }

        /// <summary>
        /// Populate Power trader grid
        /// </summary>
        private void PopulateGrid()
        {
            // Builds the property grid for the selected view from the current node lists: colour
            // rows, layout rows, one font row, then the theme list. It also leaves the font fields
            // holding the view's font.
            _selectedViewName = (this.ptLstViews.SelectedItem.ToString());
            _selectedViewId = ((ListItem)this.ptLstViews.Items[this.ptLstViews.SelectedIndex]).Value;
            
            // This is reset for every view and set again only if the view has a "View" attribute.
            // PreviewColors relies on it.
            _viewAttributeFound = false;
            CustomizeAttributes custAttr;
            // PropertyDTO collects the rows and becomes the grid's selected object at the end.
            PropertyDTO detailConnDTO = new PropertyDTO();
            // A view with no colour entry gets no colour rows.
            if (viewColorElements != null && viewColorElements.Count > 0)
            {
                foreach (XmlElement viewElement in viewColorElements)
                {
                    if (viewElement.GetAttribute("id").Equals(_selectedViewId))
                    {
                        for (int j = 0; j < viewElement.ChildNodes.Count; j++)
                        {
                            // selectedAttrName is overwritten for each attribute, so after the
                            // loop it holds the view's last attribute name.
                            selectedAttrName = ((XmlElement)viewElement.ChildNodes[j]).Attributes["name"].Value;
                         
                                // Colour rows go into the "Color" category, which the change
                                // handlers compare upper-cased with "COLOR".
                                System.Attribute[] propAttrColor = new Attribute[] { new CategoryAttribute("Color") };
                                string colorAttr = ((XmlElement)viewElement.ChildNodes[j]).Attributes["name"].Value;
                                // A missing or empty prop throws. Nothing catches it inside this
                                // method, so the grid is not rebuilt.
                                if (viewElement.ChildNodes[j].Attributes["prop"].Value == null || viewElement.ChildNodes[j].Attributes["prop"].Value == "")
                                    throw new Exception("Invalid CustomizeColor XML, prop missing");
                                // Colours are read through the data object, so edits made in the
                                // temporary document show up.
                                custAttr = _customizeColorData.GetValue(_selectedViewId, _selectedViewName, colorAttr);
                                Color backgroundColor;
                                Color foregroundColor;
                                if (((XmlElement)viewElement.ChildNodes[j]).Attributes["name"].Value.Equals(EltaDor.UI.Forms.Constant.VIEW_ATTRIBUTE))
                                {
                                    // Finding the View attribute lets PreviewColors keep the panel
                                    // colour instead of painting it black.
                                    _viewAttributeFound = true;
                                    finalColorBackView = custAttr.BackgroundColor;
                                    finalColorForeView = custAttr.ForegroundColor;
                                    backgroundColor = finalColorBackView;
                                    foregroundColor = finalColorForeView;
                                }
                                else
                                {
                                    finalColorBackAtt = custAttr.BackgroundColor;
                                    finalColorForeAtt = custAttr.ForegroundColor;
                                    backgroundColor = finalColorBackAtt;
                                    foregroundColor = finalColorForeAtt;
                                }
                                
                                // Row labels are "<attribute> BackgroundColor" or "<attribute>
                                // ForegroundColor". The change handlers parse these labels back
                                // into the attribute name and side.
                                if (((XmlElement)viewElement.ChildNodes[j]).Attributes["prop"].Value.ToUpper().Equals("BACKGROUND"))
                                {
                                    detailConnDTO.AddProperties((selectedAttrName + " BackgroundColor"), backgroundColor, typeof(System.Drawing.Color), "The Background Color of the Attribute", false, propAttrColor, "Background");
                                }
                                else if (((XmlElement)viewElement.ChildNodes[j]).Attributes["prop"].Value.ToUpper().Equals("FOREGROUND"))
                                {
                                    detailConnDTO.AddProperties((selectedAttrName + " ForegroundColor"), foregroundColor, typeof(System.Drawing.Color), "The Foreground Color of the Attribute", false, propAttrColor, "Foreground");
                                }
                                else if (((XmlElement)viewElement.ChildNodes[j]).Attributes["prop"].Value.ToUpper().Equals("BOTH"))
                                {
                                    detailConnDTO.AddProperties((selectedAttrName + " BackgroundColor"), backgroundColor, typeof(System.Drawing.Color), "The Background Color of the Attribute", false, propAttrColor, "Background");
                                    detailConnDTO.AddProperties((selectedAttrName + " ForegroundColor"), foregroundColor, typeof(System.Drawing.Color), "The Foreground Color of the Attribute", false, propAttrColor, "Foreground");
                                }
                        }
                        break;
                    }
                }
            }
           
            // Layout rows are built only for views in the layout list, and the last matching View
            // element sets the values.
            if (viewLayoutElements != null && viewLayoutElements.Count > 0)
            {
                // All flags start false, so a view whose Default or UserDefined node is missing
                // shows no layout rows.
                bool showDefault = false;
                bool isDefault = false;
                bool showLastSave = false;
                bool isLastSave = false;
                bool titleBarEnabled = false;
                bool titleBarChecked = false;
                bool statusBarEnabled = false;
                bool statusBarChecked = false;
                foreach (XmlElement viewElement in viewLayoutElements)
                {
                    if (viewElement.GetAttribute("id").Equals(_selectedViewId))
                    {
                        if (viewElement.GetAttribute("default").Equals("Y"))
                        {
                            XmlNodeList nodeDefLstLayout;
                            // A query starting with "//" searches the whole document even from an
                            // element, so each result is filtered by its parent id.
                            nodeDefLstLayout = viewElement.SelectNodes("//Layout/View/Default");
                            foreach (XmlElement defElement in nodeDefLstLayout)
                            {
                                if (defElement.ParentNode.Attributes["id"].Value.Equals(_selectedViewId))
                                {
                                    showDefault = true;
                                    isDefault = true;
                                    isLastSave = false;
                                    showLastSave = true;
                                    titleBarChecked = defElement.ChildNodes[2].Attributes["checked"].Value.Equals("True");
                                    titleBarEnabled = defElement.ChildNodes[2].Attributes["enabled"].Value.Equals("True");
                                    statusBarChecked = defElement.ChildNodes[3].Attributes["checked"].Value.Equals("True");
                                    statusBarEnabled = defElement.ChildNodes[3].Attributes["enabled"].Value.Equals("True");
                                    break;
                                }
                            }
                        }
                        else if (viewElement.GetAttribute("default").Equals("N"))
                        {
                            XmlNodeList nodeUserLstLayout;
                            nodeUserLstLayout = viewElement.SelectNodes("//Layout/View/UserDefined");
                            foreach (XmlElement userElement in nodeUserLstLayout)
                            {
                                if (userElement.ParentNode.Attributes["id"].Value.Equals(_selectedViewId))
                                {
                                    showDefault = true;
                                    isDefault = false;
                                    showLastSave = true;
                                    isLastSave = true;
                                    titleBarChecked = userElement.ChildNodes[2].Attributes["checked"].Value.Equals("True");
                                    titleBarEnabled = userElement.ChildNodes[2].Attributes["enabled"].Value.Equals("True");
                                    statusBarChecked = userElement.ChildNodes[3].Attributes["checked"].Value.Equals("True");
                                    statusBarEnabled = userElement.ChildNodes[3].Attributes["enabled"].Value.Equals("True");
                                    break;
                                }
                            }
                        }
                        else if (viewElement.GetAttribute("default").Equals(""))
                        {
                            XmlNodeList nodeUserLstLayout;
                            nodeUserLstLayout = viewElement.SelectNodes("//Layout/View/UserDefined");
                            foreach (XmlElement userElement in nodeUserLstLayout)
                            {
                                if (userElement.ParentNode.Attributes["id"].Value.Equals(_selectedViewId))
                                {
                                    showDefault = false;
                                    isDefault = false;
                                    showLastSave = false;
                                    isLastSave = false;
                                    titleBarChecked = userElement.ChildNodes[2].Attributes["checked"].Value.Equals("True");
                                    titleBarEnabled = userElement.ChildNodes[2].Attributes["enabled"].Value.Equals("True");
                                    statusBarChecked = userElement.ChildNodes[3].Attributes["checked"].Value.Equals("True");
                                    statusBarEnabled = userElement.ChildNodes[3].Attributes["enabled"].Value.Equals("True");
                                }
                            }
                            break;
                        }
                    }
                }
                // Layout rows go into the Layout category, which the change handler compares
                // upper-cased with LAYOUT.
                System.Attribute[] propAttrLayout = new Attribute[] { new CategoryAttribute("Layout") };
                // Default and Last Save appear only for views whose default attribute is "Y" or
                // "N". Title bar and status bar rows appear only when they are enabled.
                if (showDefault)
                {
                    detailConnDTO.AddProperties(PROP_GRID_DEFAULT, isDefault, typeof(System.Boolean), "Select default Layout for the View ", false, propAttrLayout, null);
                }
                if (showLastSave)
                {
                    detailConnDTO.AddProperties(PROP_GRID_LASTSAVE, isLastSave, typeof(System.Boolean), "Store Last Saved values for the View ", false, propAttrLayout, null);
                }
                if (titleBarEnabled)
                {
                    detailConnDTO.AddProperties(PROP_GRID_TITLEBAR, titleBarChecked, typeof(System.Boolean), "Stores the TitleBar value for the View ", false, propAttrLayout, null);
                }
                if (statusBarEnabled)
                {
                    detailConnDTO.AddProperties(PROP_GRID_STATUSBAR, statusBarChecked, typeof(System.Boolean), "Stores the StatusBar value for the View ", false, propAttrLayout, null);
                }
            }
            // Records whether the view has a font entry, for the fallback below.
            bool viewFound = false;
            // When the font list is empty, the fields keep their previous values, because the
            // fallback is inside this block.
            if(viewFontElements != null && viewFontElements.Count >0)
            {
                foreach (XmlElement viewElement in viewFontElements)
                {
                    if (viewElement.GetAttribute("id").Equals(_selectedViewId))
                    {
                        viewFound = true;
                        if (viewElement.GetAttribute("default").Equals("Y"))
                        {
                            // For "Y" the font comes from the default node, in name, style, size
                            // order.
                            fontName = viewElement.ChildNodes[0].ChildNodes[0].InnerText;
                            string fontAttstyle = viewElement.ChildNodes[0].ChildNodes[1].InnerText;
                            switch (fontAttstyle)
                            {
                                case "Regular":
                                    {
                                        fontStyle = FontStyle.Regular;
                                        break;
                                    }
                                case "Italic":
                                    {
                                        fontStyle = FontStyle.Italic;
                                        break;
                                    }
                                case "Bold":
                                    {
                                        fontStyle = FontStyle.Bold;
                                        break;
                                    }
                                case "Bold, Italic":
                                    {
                                        fontStyle = FontStyle.Bold | FontStyle.Italic;
                                        break;
                                    }
                                default:
                                    {
                                        fontStyle = FontStyle.Regular;
                                        break;
                                    }
                            }
                            fontSize = viewElement.ChildNodes[0].ChildNodes[2].InnerText;
                            string show = fontSize + "pt. " + fontName;
                            System.Attribute[] propAttrFont = new Attribute[] { new CategoryAttribute("Font") };
                            // The size text is converted to a float point size. A value that does
                            // not convert throws out of PopulateGrid.
                            Font font = new Font(fontName, (float)EltaDor.Utility.ConversionUtility.ToFontSize(fontSize), fontStyle);
                            detailConnDTO.AddProperties("Font", font, typeof(System.Drawing.Font), "Change Font-Name, Size and Style", false, propAttrFont, null);
                            break;
                        }
                        else if (viewElement.GetAttribute("default").Equals("N"))
                        {
                            // For "N" the user node is read, in the same name, style, size order.
                            fontName = viewElement.ChildNodes[1].ChildNodes[0].InnerText;
                            string fontAttstyle = viewElement.ChildNodes[1].ChildNodes[1].InnerText;
                            switch (fontAttstyle)
                            {
                                case "Regular":
                                    {
                                        fontStyle = FontStyle.Regular;
                                        break;
                                    }
                                case "Italic":
                                    {
                                        fontStyle = FontStyle.Italic;
                                        break;
                                    }
                                case "Bold":
                                    {
                                        fontStyle = FontStyle.Bold;
                                        break;
                                    }
                                case "Bold, Italic":
                                    {
                                        fontStyle = FontStyle.Bold | FontStyle.Italic;
                                        break;
                                    }
                                default:
                                    {
                                        fontStyle = FontStyle.Regular;
                                        break;
                                    }
                            }
                            fontSize = viewElement.ChildNodes[1].ChildNodes[2].InnerText;
                            string show = fontSize + "pt. " + fontName;
                            System.Attribute[] propAttrFont = new Attribute[] { new CategoryAttribute("Font") };
                            FontDialog fnt = new FontDialog();
                            Font font = new Font(fontName, (float)EltaDor.Utility.ConversionUtility.ToFontSize(fontSize), fontStyle);
                            detailConnDTO.AddProperties("Font", font, typeof(System.Drawing.Font), "Change Font-Name, Size and Style", false, propAttrFont, null);
                            break;
                        }
                    }
                }
                // If the view has no font entry, the preview falls back to Tahoma 8 pt Regular.
                if (!viewFound)
                { 
                    // The fallback sets only the fields, and no font row is added to the grid.
                    fontName = "Tahoma";
                    fontSize = "8";
                    fontStyle = FontStyle.Regular;
                }
            }

            #region themes

            System.Attribute[] propAttrTheme = new Attribute[] { new CategoryAttribute("Themes") };
            // The map holds theme names, with true marking the active theme.
            Dictionary<string,bool> arrListOfThemes = EltaDor.Utility.Themes.GetThemesList();
            // The combo is rebuilt each time a view is selected, so it is not filled twice.
            cboThemeList.Items.Clear();
            ListItem activeTheme = null;
            foreach (KeyValuePair<string,bool> theme in arrListOfThemes)
            {
                activeTheme = new ListItem(theme.Key, theme.Key);
                cboThemeList.Items.Add(activeTheme);
                if (theme.Value)
                {
                    // The theme marked true is selected. If several are marked true, the last one
                    // is kept.
                    cboThemeList.SelectedItem = activeTheme;
                }
            }
            #endregion

            // The object is assigned last, so the grid is built with every property added above.
            this.ptPropGrid.SelectedObject = detailConnDTO;
        }

        /// <summary>
        /// Returns the attribute part of a colour row label by cutting at the last space.
        /// </summary>
        private string GetAttributeName(string selectedLabel)
        {
            // For example, "Bid Price BackgroundColor" gives "Bid Price". A label with no space,
            // or whose only space is at the start, is returned unchanged.
            int index = selectedLabel.LastIndexOf(' ');

            string attName = selectedLabel;
            if (index > 0)
            {
                attName = selectedLabel.Substring(0, index);
            }
            return attName;
        }

        /// <summary>
        /// Shows the chosen colours in the grid-mode preview. A View attribute colours both panel
        /// and label, and any other attribute colours only the label.
        /// </summary>
        private void PreviewColors(string attributeName, Color backColor, Color foreColor)
        {
            // The comparison ignores case, so "view" and "VIEW" also count as the View attribute.
            if (!string.IsNullOrEmpty(attributeName) && attributeName.ToUpper().Equals("VIEW"))
            {
                this.ptPnlPreviewColorCustomize.BackColor = backColor;
                this.ptLblSelectionPreviewColorCustomize.BackColor = backColor;
                this.ptLblSelectionPreviewColorCustomize.ForeColor = foreColor;
                this.ptLblSelectionPreviewColorCustomize.Text = attributeName;
            }
            else
            {
                // When the view has no "View" attribute, the panel behind an attribute preview is
                // drawn black.
                if (!_viewAttributeFound)
                {
                    // With a View attribute present, the panel keeps the colour it was last given.
                    this.ptPnlPreviewColorCustomize.BackColor = System.Drawing.Color.Black;
                }
                this.ptLblSelectionPreviewColorCustomize.BackColor = backColor;
                this.ptLblSelectionPreviewColorCustomize.ForeColor = foreColor;
                this.ptLblSelectionPreviewColorCustomize.Text = attributeName;
            }

        }
        /// <summary>
        /// Applies a font to the grid-mode preview label and stores its name, size and style in the
        /// font fields.
        /// </summary>
        private void PreviewFont(string previewFontName, string previewFontSize, string previewFontStyle)
        {
            // All three values must be non-empty. Otherwise the preview font and the stored font
            // fields are left as they are.
            if (!string.IsNullOrEmpty(previewFontName) && !string.IsNullOrEmpty(previewFontSize) && !string.IsNullOrEmpty(previewFontStyle))
            {
                switch (previewFontStyle)
                {
                    case "Regular":
                        {
                            fontStyle = FontStyle.Regular;
                            break;
                        }
                    case "Italic":
                        {
                            fontStyle = FontStyle.Italic;
                            break;
                        }
                    case "Bold":
                        {
                            fontStyle = FontStyle.Bold;
                            break;
                        }
                    case "Bold, Italic":
                        {
                            fontStyle = FontStyle.Bold | FontStyle.Italic;
                            break;
                        }
                    // An unrecognised style keeps the previous fontStyle.
                    default:
                        {
                            break;
                        }
                }
                // previewFontSize must parse as a float, or an exception propagates to the caller.
                Font previewFont = new System.Drawing.Font(previewFontName, (float)EltaDor.Utility.ConversionUtility.ToFontSize(previewFontSize), fontStyle); ;
                // The fields change only after the font has been created, so a size that fails to
                // convert leaves them as they were.
                fontName = previewFontName;
                fontSize = previewFontSize;
                this.ptLblSelectionPreviewColorCustomize.Font = previewFont;
            }
        }

        #region themes

        /// <summary>
        /// The combo's text is the theme name, and it becomes the default theme as soon as the
        /// selection changes.
        /// </summary>
        private void cboThemeList_SelectedIndexChanged(object sender, EventArgs e)
        {
           EltaDor.Utility.Themes.SetDefaultTheme(cboThemeList.Text);
        }

        /// <summary>
        /// Sets the default theme and, if font data has been loaded, applies fonts to all views
        /// with the form's Name as the view argument. It then records whether themes are on in the
        /// in-memory configuration and refreshes every open view.
        /// </summary>
        public void ApplyThemesForAll(string themeName)
        {
            try
            {
                EltaDor.Utility.Themes.SetDefaultTheme(themeName);
                if (_customizeFontData != null)
                {
                    // The font data exists only after UpdateXmlElements has run for FONT or MISC.
                    _customizeFontData.ApplyToAllViews(this.Name, null, null);
                }

                string strAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                strAppPath = strAppPath.Replace("file:\\", "");
                // Unlike Apply, this always builds the MarketPulse configuration file name.
                strAppPath += "\\MarketPulse.exe.config";
                XmlDocument xmlcfgdoc = new XmlDocument();
                xmlcfgdoc = EltaDorApplication.configDoc;
                string strAppSetting = "configuration/appSettings/add[@key = 'EnableTheme']";
                XmlNode retnode = xmlcfgdoc.SelectSingleNode(strAppSetting);
                // The theme name "None" turns themes off. Any other name turns them on.
                if (themeName.Equals("None"))
                {
                    retnode.Attributes["value"].Value = "False";
                    EltaDor.Utility.ConfigurationService.EnableTheme = "FALSE";
                }
                else
                {
                    retnode.Attributes["value"].Value = "True";
                    EltaDor.Utility.ConfigurationService.EnableTheme = "TRUE";
                }
                // Every open view is refreshed, because null names no single form.
                CustomizeUserInterface.RefreshOpenViews(null);
            }
            catch
            { }
        }
        #endregion

        #endregion
        #region *** Windows Form Designer generated code ***
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, along with what the base form
            // disposes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCtrlCustomize = new System.Windows.Forms.TabControl();
            this.tabColorCustomize = new System.Windows.Forms.TabPage();
            this.btnColorCustomize = new EltaDor.CustomControls.ColorButton();
            this.panelPreviewColorCustomize = new System.Windows.Forms.Panel();
            this.lblSelectionPreviewColorCustomize = new System.Windows.Forms.Label();
            this.lblSelectColorForColorCustomize = new System.Windows.Forms.Label();
            this.lblPreviewColorCustomize = new System.Windows.Forms.Label();
            this.lblSelectAttributeColorCustomize = new System.Windows.Forms.Label();
            this.btnResetColorCustomize = new System.Windows.Forms.Button();
            this.lblSelectViewColorCustomize = new System.Windows.Forms.Label();
            this.cboSelectColorForColorCustomize = new System.Windows.Forms.ComboBox();
            this.lstSelectAttributeColorCustomize = new System.Windows.Forms.ListBox();
            this.lstSelectViewColorCustomize = new System.Windows.Forms.ListBox();
            this.tabLayoutCustomize = new System.Windows.Forms.TabPage();
            this.grpGeneralSettingsCustomize = new System.Windows.Forms.GroupBox();
            this.chkLabelsOnCustomize = new System.Windows.Forms.CheckBox();
            this.chkStatusBarCustomize = new System.Windows.Forms.CheckBox();
            this.chkTitleBarCustomize = new System.Windows.Forms.CheckBox();
            this.lblSelectAttributeCustomize = new System.Windows.Forms.Label();
            this.lblSelectViewCustomize = new System.Windows.Forms.Label();
            this.grpSizeAndPositionSettingsCustomize = new System.Windows.Forms.GroupBox();
            this.rdBtnLastSavedCustomize = new System.Windows.Forms.RadioButton();
            this.rdBtnDefaultCustomize = new System.Windows.Forms.RadioButton();
            this.lstSelectViewCustomize = new System.Windows.Forms.ListBox();
            this.tabFontCustomize = new System.Windows.Forms.TabPage();
            this.txtFontCustomize = new System.Windows.Forms.TextBox();
            this.btnApplyFontCustomize = new System.Windows.Forms.Button();
            this.btnRestoreDefaultsFontCustomize = new System.Windows.Forms.Button();
            this.btnSelectFontCustomize = new System.Windows.Forms.Button();
            this.lblSelectViewFontCustomize = new System.Windows.Forms.Label();
            this.lstSelectViewFontCustomize = new System.Windows.Forms.ListBox();
            this.btnOkCustomize = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApplyCustomize = new System.Windows.Forms.Button();
            this.pnlPowerTrd = new System.Windows.Forms.Panel();
            this.ptGrpFont = new System.Windows.Forms.GroupBox();
            this.ptBtnRestoreDefault = new System.Windows.Forms.Button();
            this.ptBtnApplytoAll = new System.Windows.Forms.Button();
            this.ptBtnResetColorCustomize = new System.Windows.Forms.Button();
            this.ptPnlPreviewColorCustomize = new System.Windows.Forms.Panel();
            this.ptLblSelectionPreviewColorCustomize = new System.Windows.Forms.Label();
            this.ptBtnCancel = new System.Windows.Forms.Button();
            this.ptBtnOK = new System.Windows.Forms.Button();
            this.ptBtnApply = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.ptLstViews = new System.Windows.Forms.ListBox();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.cboThemeList = new System.Windows.Forms.ComboBox();
            this.ptPropGrid = new System.Windows.Forms.PropertyGrid();
            this.chkEnableThemes = new System.Windows.Forms.CheckBox();
            this.PanelLabel = new System.Windows.Forms.Panel();
            this.labelProp = new System.Windows.Forms.Label();
            this.tabCtrlCustomize.SuspendLayout();
            this.tabColorCustomize.SuspendLayout();
            this.panelPreviewColorCustomize.SuspendLayout();
            this.tabLayoutCustomize.SuspendLayout();
            this.grpGeneralSettingsCustomize.SuspendLayout();
            this.grpSizeAndPositionSettingsCustomize.SuspendLayout();
            this.tabFontCustomize.SuspendLayout();
            this.pnlPowerTrd.SuspendLayout();
            this.ptGrpFont.SuspendLayout();
            this.ptPnlPreviewColorCustomize.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrlCustomize
            // 
            this.tabCtrlCustomize.Controls.Add(this.tabColorCustomize);
            this.tabCtrlCustomize.Controls.Add(this.tabLayoutCustomize);
            this.tabCtrlCustomize.Controls.Add(this.tabFontCustomize);
            this.tabCtrlCustomize.HotTrack = true;
            this.tabCtrlCustomize.Location = new System.Drawing.Point(7, -415);
            this.tabCtrlCustomize.Name = "tabCtrlCustomize";
            this.tabCtrlCustomize.SelectedIndex = 0;
            this.tabCtrlCustomize.Size = new System.Drawing.Size(348, 380);
            this.tabCtrlCustomize.TabIndex = 20;
            this.tabCtrlCustomize.TabStop = false;
            this.tabCtrlCustomize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabCtrlCustomize_KeyDown);
            // 
            // tabColorCustomize
            // 
            this.tabColorCustomize.BackColor = System.Drawing.SystemColors.Control;
            this.tabColorCustomize.Controls.Add(this.btnColorCustomize);
            this.tabColorCustomize.Controls.Add(this.panelPreviewColorCustomize);
            this.tabColorCustomize.Controls.Add(this.lblSelectColorForColorCustomize);
            this.tabColorCustomize.Controls.Add(this.lblPreviewColorCustomize);
            this.tabColorCustomize.Controls.Add(this.lblSelectAttributeColorCustomize);
            this.tabColorCustomize.Controls.Add(this.btnResetColorCustomize);
            this.tabColorCustomize.Controls.Add(this.lblSelectViewColorCustomize);
            this.tabColorCustomize.Controls.Add(this.cboSelectColorForColorCustomize);
            this.tabColorCustomize.Controls.Add(this.lstSelectAttributeColorCustomize);
            this.tabColorCustomize.Controls.Add(this.lstSelectViewColorCustomize);
            this.tabColorCustomize.Location = new System.Drawing.Point(4, 22);
            this.tabColorCustomize.Name = "tabColorCustomize";
            this.tabColorCustomize.Padding = new System.Windows.Forms.Padding(3);
            this.tabColorCustomize.Size = new System.Drawing.Size(340, 354);
            this.tabColorCustomize.TabIndex = 0;
            this.tabColorCustomize.Text = "Color";
            this.tabColorCustomize.Enter += new System.EventHandler(this.tabColorCustomize_Enter);
            // 
            // btnColorCustomize
            // 
            this.btnColorCustomize.Automatic = "Automatic";
            this.btnColorCustomize.Color = System.Drawing.Color.Transparent;
            this.btnColorCustomize.Location = new System.Drawing.Point(134, 210);
            this.btnColorCustomize.MoreColors = "More Colors...";
            this.btnColorCustomize.Name = "btnColorCustomize";
            this.btnColorCustomize.Size = new System.Drawing.Size(72, 23);
            this.btnColorCustomize.TabIndex = 7;
            this.btnColorCustomize.UseVisualStyleBackColor = true;
            this.btnColorCustomize.Changed += new System.EventHandler(this.btnColorCustomize_Changed);
            // 
            // panelPreviewColorCustomize
            // 
            this.panelPreviewColorCustomize.BackColor = System.Drawing.Color.Black;
            this.panelPreviewColorCustomize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPreviewColorCustomize.Controls.Add(this.lblSelectionPreviewColorCustomize);
            this.panelPreviewColorCustomize.Location = new System.Drawing.Point(7, 250);
            this.panelPreviewColorCustomize.Name = "panelPreviewColorCustomize";
            this.panelPreviewColorCustomize.Size = new System.Drawing.Size(296, 66);
            this.panelPreviewColorCustomize.TabIndex = 10;
            // 
            // lblSelectionPreviewColorCustomize
            // 
            this.lblSelectionPreviewColorCustomize.AutoSize = true;
            this.lblSelectionPreviewColorCustomize.BackColor = System.Drawing.Color.Red;
            this.lblSelectionPreviewColorCustomize.Location = new System.Drawing.Point(122, 27);
            this.lblSelectionPreviewColorCustomize.Name = "lblSelectionPreviewColorCustomize";
            this.lblSelectionPreviewColorCustomize.Size = new System.Drawing.Size(35, 13);
            this.lblSelectionPreviewColorCustomize.TabIndex = 0;
            this.lblSelectionPreviewColorCustomize.Text = "label5";
            // 
            // lblSelectColorForColorCustomize
            // 
            this.lblSelectColorForColorCustomize.AutoSize = true;
            this.lblSelectColorForColorCustomize.Location = new System.Drawing.Point(6, 194);
            this.lblSelectColorForColorCustomize.Name = "lblSelectColorForColorCustomize";
            this.lblSelectColorForColorCustomize.Size = new System.Drawing.Size(88, 13);
            this.lblSelectColorForColorCustomize.TabIndex = 5;
            this.lblSelectColorForColorCustomize.Text = "Select &Color For :";
            // 
            // lblPreviewColorCustomize
            // 
            this.lblPreviewColorCustomize.AutoSize = true;
            this.lblPreviewColorCustomize.Location = new System.Drawing.Point(6, 234);
            this.lblPreviewColorCustomize.Name = "lblPreviewColorCustomize";
            this.lblPreviewColorCustomize.Size = new System.Drawing.Size(51, 13);
            this.lblPreviewColorCustomize.TabIndex = 8;
            this.lblPreviewColorCustomize.Text = "Preview :";
            // 
            // lblSelectAttributeColorCustomize
            // 
            this.lblSelectAttributeColorCustomize.AutoSize = true;
            this.lblSelectAttributeColorCustomize.Location = new System.Drawing.Point(155, 15);
            this.lblSelectAttributeColorCustomize.Name = "lblSelectAttributeColorCustomize";
            this.lblSelectAttributeColorCustomize.Size = new System.Drawing.Size(85, 13);
            this.lblSelectAttributeColorCustomize.TabIndex = 3;
            this.lblSelectAttributeColorCustomize.Text = "Select &Attribute :";
            // 
            // btnResetColorCustomize
            // 
            this.btnResetColorCustomize.Location = new System.Drawing.Point(78, 322);
            this.btnResetColorCustomize.Name = "btnResetColorCustomize";
            this.btnResetColorCustomize.Size = new System.Drawing.Size(225, 23);
            this.btnResetColorCustomize.TabIndex = 8;
            this.btnResetColorCustomize.Text = "&Reset all attributes of the view to Default";
            this.btnResetColorCustomize.UseVisualStyleBackColor = true;
            this.btnResetColorCustomize.Click += new System.EventHandler(this.btnResetColorCustomize_Click);
            // 
            // lblSelectViewColorCustomize
            // 
            this.lblSelectViewColorCustomize.AutoSize = true;
            this.lblSelectViewColorCustomize.Location = new System.Drawing.Point(6, 15);
            this.lblSelectViewColorCustomize.Name = "lblSelectViewColorCustomize";
            this.lblSelectViewColorCustomize.Size = new System.Drawing.Size(69, 13);
            this.lblSelectViewColorCustomize.TabIndex = 1;
            this.lblSelectViewColorCustomize.Text = "Select &View :";
            // 
            // cboSelectColorForColorCustomize
            // 
            this.cboSelectColorForColorCustomize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectColorForColorCustomize.FormattingEnabled = true;
            this.cboSelectColorForColorCustomize.Location = new System.Drawing.Point(7, 210);
            this.cboSelectColorForColorCustomize.Name = "cboSelectColorForColorCustomize";
            this.cboSelectColorForColorCustomize.Size = new System.Drawing.Size(121, 21);
            this.cboSelectColorForColorCustomize.TabIndex = 6;
            this.cboSelectColorForColorCustomize.SelectedIndexChanged += new System.EventHandler(this.cboSelectColorForColorCustomize_SelectedIndexChanged);
            // 
            // lstSelectAttributeColorCustomize
            // 
            this.lstSelectAttributeColorCustomize.BackColor = System.Drawing.Color.White;
            this.lstSelectAttributeColorCustomize.FormattingEnabled = true;
            this.lstSelectAttributeColorCustomize.Location = new System.Drawing.Point(158, 31);
            this.lstSelectAttributeColorCustomize.Name = "lstSelectAttributeColorCustomize";
            this.lstSelectAttributeColorCustomize.ScrollAlwaysVisible = true;
            this.lstSelectAttributeColorCustomize.Size = new System.Drawing.Size(145, 160);
            this.lstSelectAttributeColorCustomize.TabIndex = 4;
            this.lstSelectAttributeColorCustomize.SelectedIndexChanged += new System.EventHandler(this.lstSelectAttributeColorCustomize_SelectedIndexChanged);
            // 
            // lstSelectViewColorCustomize
            // 
            this.lstSelectViewColorCustomize.FormattingEnabled = true;
            this.lstSelectViewColorCustomize.Location = new System.Drawing.Point(7, 31);
            this.lstSelectViewColorCustomize.Name = "lstSelectViewColorCustomize";
            this.lstSelectViewColorCustomize.ScrollAlwaysVisible = true;
            this.lstSelectViewColorCustomize.Size = new System.Drawing.Size(145, 160);
            this.lstSelectViewColorCustomize.TabIndex = 2;
            this.lstSelectViewColorCustomize.SelectedIndexChanged += new System.EventHandler(this.lstSelectViewColorCustomize_SelectedIndexChanged);
            // 
            // tabLayoutCustomize
            // 
            this.tabLayoutCustomize.BackColor = System.Drawing.SystemColors.Control;
            this.tabLayoutCustomize.Controls.Add(this.grpGeneralSettingsCustomize);
            this.tabLayoutCustomize.Controls.Add(this.lblSelectAttributeCustomize);
            this.tabLayoutCustomize.Controls.Add(this.lblSelectViewCustomize);
            this.tabLayoutCustomize.Controls.Add(this.grpSizeAndPositionSettingsCustomize);
            this.tabLayoutCustomize.Controls.Add(this.lstSelectViewCustomize);
            this.tabLayoutCustomize.Location = new System.Drawing.Point(4, 22);
            this.tabLayoutCustomize.Name = "tabLayoutCustomize";
            this.tabLayoutCustomize.Padding = new System.Windows.Forms.Padding(3);
            this.tabLayoutCustomize.Size = new System.Drawing.Size(340, 354);
            this.tabLayoutCustomize.TabIndex = 1;
            this.tabLayoutCustomize.Text = "Layout";
            this.tabLayoutCustomize.Enter += new System.EventHandler(this.tabLayoutCustomize_Enter);
            // 
            // grpGeneralSettingsCustomize
            // 
            this.grpGeneralSettingsCustomize.Controls.Add(this.chkLabelsOnCustomize);
            this.grpGeneralSettingsCustomize.Controls.Add(this.chkStatusBarCustomize);
            this.grpGeneralSettingsCustomize.Controls.Add(this.chkTitleBarCustomize);
            this.grpGeneralSettingsCustomize.Location = new System.Drawing.Point(158, 95);
            this.grpGeneralSettingsCustomize.Name = "grpGeneralSettingsCustomize";
            this.grpGeneralSettingsCustomize.Size = new System.Drawing.Size(176, 71);
            this.grpGeneralSettingsCustomize.TabIndex = 16;
            this.grpGeneralSettingsCustomize.TabStop = false;
            this.grpGeneralSettingsCustomize.Text = "General Settings";
            // 
            // chkLabelsOnCustomize
            // 
            this.chkLabelsOnCustomize.AutoSize = true;
            this.chkLabelsOnCustomize.Location = new System.Drawing.Point(19, 50);
            this.chkLabelsOnCustomize.Name = "chkLabelsOnCustomize";
            this.chkLabelsOnCustomize.Size = new System.Drawing.Size(69, 17);
            this.chkLabelsOnCustomize.TabIndex = 19;
            this.chkLabelsOnCustomize.Text = "&Label On";
            this.chkLabelsOnCustomize.UseVisualStyleBackColor = true;
            this.chkLabelsOnCustomize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkLabelsOnCustomize_KeyUp);
            this.chkLabelsOnCustomize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkLabelsOnCustomize_MouseClick);
            // 
            // chkStatusBarCustomize
            // 
            this.chkStatusBarCustomize.AutoSize = true;
            this.chkStatusBarCustomize.Location = new System.Drawing.Point(19, 33);
            this.chkStatusBarCustomize.Name = "chkStatusBarCustomize";
            this.chkStatusBarCustomize.Size = new System.Drawing.Size(75, 17);
            this.chkStatusBarCustomize.TabIndex = 18;
            this.chkStatusBarCustomize.Text = "&Status Bar";
            this.chkStatusBarCustomize.UseVisualStyleBackColor = true;
            this.chkStatusBarCustomize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkStatusBarCustomize_KeyUp);
            this.chkStatusBarCustomize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkStatusBarCustomize_MouseClick);
            // 
            // chkTitleBarCustomize
            // 
            this.chkTitleBarCustomize.AutoSize = true;
            this.chkTitleBarCustomize.Location = new System.Drawing.Point(19, 16);
            this.chkTitleBarCustomize.Name = "chkTitleBarCustomize";
            this.chkTitleBarCustomize.Size = new System.Drawing.Size(65, 17);
            this.chkTitleBarCustomize.TabIndex = 17;
            this.chkTitleBarCustomize.Text = "&Title Bar";
            this.chkTitleBarCustomize.UseVisualStyleBackColor = true;
            this.chkTitleBarCustomize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chkTitleBarCustomize_KeyUp);
            this.chkTitleBarCustomize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkTitleBarCustomize_MouseClick);
            // 
            // lblSelectAttributeCustomize
            // 
            this.lblSelectAttributeCustomize.AutoSize = true;
            this.lblSelectAttributeCustomize.Location = new System.Drawing.Point(155, 15);
            this.lblSelectAttributeCustomize.Name = "lblSelectAttributeCustomize";
            this.lblSelectAttributeCustomize.Size = new System.Drawing.Size(85, 13);
            this.lblSelectAttributeCustomize.TabIndex = 12;
            this.lblSelectAttributeCustomize.Text = "Select &Attribute :";
            // 
            // lblSelectViewCustomize
            // 
            this.lblSelectViewCustomize.AutoSize = true;
            this.lblSelectViewCustomize.Location = new System.Drawing.Point(6, 15);
            this.lblSelectViewCustomize.Name = "lblSelectViewCustomize";
            this.lblSelectViewCustomize.Size = new System.Drawing.Size(69, 13);
            this.lblSelectViewCustomize.TabIndex = 10;
            this.lblSelectViewCustomize.Text = "Select &View :";
            // 
            // grpSizeAndPositionSettingsCustomize
            // 
            this.grpSizeAndPositionSettingsCustomize.Controls.Add(this.rdBtnLastSavedCustomize);
            this.grpSizeAndPositionSettingsCustomize.Controls.Add(this.rdBtnDefaultCustomize);
            this.grpSizeAndPositionSettingsCustomize.Location = new System.Drawing.Point(158, 34);
            this.grpSizeAndPositionSettingsCustomize.Name = "grpSizeAndPositionSettingsCustomize";
            this.grpSizeAndPositionSettingsCustomize.Size = new System.Drawing.Size(176, 55);
            this.grpSizeAndPositionSettingsCustomize.TabIndex = 13;
            this.grpSizeAndPositionSettingsCustomize.TabStop = false;
            this.grpSizeAndPositionSettingsCustomize.Text = "Size And Position Settings";
            // 
            // rdBtnLastSavedCustomize
            // 
            this.rdBtnLastSavedCustomize.AutoSize = true;
            this.rdBtnLastSavedCustomize.Location = new System.Drawing.Point(19, 32);
            this.rdBtnLastSavedCustomize.Name = "rdBtnLastSavedCustomize";
            this.rdBtnLastSavedCustomize.Size = new System.Drawing.Size(79, 17);
            this.rdBtnLastSavedCustomize.TabIndex = 15;
            this.rdBtnLastSavedCustomize.TabStop = true;
            this.rdBtnLastSavedCustomize.Text = "Last Sav&ed";
            this.rdBtnLastSavedCustomize.UseVisualStyleBackColor = true;
            this.rdBtnLastSavedCustomize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdBtnLastSavedCustomize_KeyUp);
            this.rdBtnLastSavedCustomize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdBtnLastSavedCustomize_MouseClick);
            // 
            // rdBtnDefaultCustomize
            // 
            this.rdBtnDefaultCustomize.AutoSize = true;
            this.rdBtnDefaultCustomize.Location = new System.Drawing.Point(19, 15);
            this.rdBtnDefaultCustomize.Name = "rdBtnDefaultCustomize";
            this.rdBtnDefaultCustomize.Size = new System.Drawing.Size(59, 17);
            this.rdBtnDefaultCustomize.TabIndex = 14;
            this.rdBtnDefaultCustomize.TabStop = true;
            this.rdBtnDefaultCustomize.Text = "&Default";
            this.rdBtnDefaultCustomize.UseVisualStyleBackColor = true;
            this.rdBtnDefaultCustomize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdBtnDefaultCustomize_KeyUp);
            this.rdBtnDefaultCustomize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rdBtnDefaultCustomize_MouseClick);
            // 
            // lstSelectViewCustomize
            // 
            this.lstSelectViewCustomize.FormattingEnabled = true;
            this.lstSelectViewCustomize.Location = new System.Drawing.Point(7, 31);
            this.lstSelectViewCustomize.Name = "lstSelectViewCustomize";
            this.lstSelectViewCustomize.ScrollAlwaysVisible = true;
            this.lstSelectViewCustomize.Size = new System.Drawing.Size(145, 160);
            this.lstSelectViewCustomize.TabIndex = 11;
            this.lstSelectViewCustomize.SelectedIndexChanged += new System.EventHandler(this.lstSelectViewCustomize_SelectedIndexChanged);
            // 
            // tabFontCustomize
            // 
            this.tabFontCustomize.BackColor = System.Drawing.SystemColors.Control;
            this.tabFontCustomize.Controls.Add(this.txtFontCustomize);
            this.tabFontCustomize.Controls.Add(this.btnApplyFontCustomize);
            this.tabFontCustomize.Controls.Add(this.btnRestoreDefaultsFontCustomize);
            this.tabFontCustomize.Controls.Add(this.btnSelectFontCustomize);
            this.tabFontCustomize.Controls.Add(this.lblSelectViewFontCustomize);
            this.tabFontCustomize.Controls.Add(this.lstSelectViewFontCustomize);
            this.tabFontCustomize.Location = new System.Drawing.Point(4, 22);
            this.tabFontCustomize.Name = "tabFontCustomize";
            this.tabFontCustomize.Padding = new System.Windows.Forms.Padding(3);
            this.tabFontCustomize.Size = new System.Drawing.Size(340, 354);
            this.tabFontCustomize.TabIndex = 2;
            this.tabFontCustomize.Text = "Font";
            this.tabFontCustomize.Enter += new System.EventHandler(this.tabFontCustomize_Enter);
            // 
            // txtFontCustomize
            // 
            this.txtFontCustomize.BackColor = System.Drawing.SystemColors.Control;
            this.txtFontCustomize.Location = new System.Drawing.Point(6, 197);
            this.txtFontCustomize.Multiline = true;
            this.txtFontCustomize.Name = "txtFontCustomize";
            this.txtFontCustomize.ReadOnly = true;
            this.txtFontCustomize.Size = new System.Drawing.Size(145, 28);
            this.txtFontCustomize.TabIndex = 7;
            this.txtFontCustomize.TabStop = false;
            // 
            // btnApplyFontCustomize
            // 
            this.btnApplyFontCustomize.Location = new System.Drawing.Point(158, 92);
            this.btnApplyFontCustomize.Name = "btnApplyFontCustomize";
            this.btnApplyFontCustomize.Size = new System.Drawing.Size(104, 23);
            this.btnApplyFontCustomize.TabIndex = 25;
            this.btnApplyFontCustomize.Text = "&Apply to All Views";
            this.btnApplyFontCustomize.UseVisualStyleBackColor = true;
            this.btnApplyFontCustomize.Click += new System.EventHandler(this.btnApplyFontCustomize_Click);
            // 
            // btnRestoreDefaultsFontCustomize
            // 
            this.btnRestoreDefaultsFontCustomize.Location = new System.Drawing.Point(158, 63);
            this.btnRestoreDefaultsFontCustomize.Name = "btnRestoreDefaultsFontCustomize";
            this.btnRestoreDefaultsFontCustomize.Size = new System.Drawing.Size(104, 23);
            this.btnRestoreDefaultsFontCustomize.TabIndex = 24;
            this.btnRestoreDefaultsFontCustomize.Text = "Default Settings";
            this.btnRestoreDefaultsFontCustomize.UseVisualStyleBackColor = true;
            this.btnRestoreDefaultsFontCustomize.Click += new System.EventHandler(this.btnRestoreDefaultsFontCustomize_Click);
            // 
            // btnSelectFontCustomize
            // 
            this.btnSelectFontCustomize.Location = new System.Drawing.Point(158, 31);
            this.btnSelectFontCustomize.Name = "btnSelectFontCustomize";
            this.btnSelectFontCustomize.Size = new System.Drawing.Size(104, 23);
            this.btnSelectFontCustomize.TabIndex = 23;
            this.btnSelectFontCustomize.Text = "&Select Font";
            this.btnSelectFontCustomize.UseVisualStyleBackColor = true;
            this.btnSelectFontCustomize.Click += new System.EventHandler(this.btnSelectFontCustomize_Click);
            // 
            // lblSelectViewFontCustomize
            // 
            this.lblSelectViewFontCustomize.AutoSize = true;
            this.lblSelectViewFontCustomize.Location = new System.Drawing.Point(6, 15);
            this.lblSelectViewFontCustomize.Name = "lblSelectViewFontCustomize";
            this.lblSelectViewFontCustomize.Size = new System.Drawing.Size(69, 13);
            this.lblSelectViewFontCustomize.TabIndex = 21;
            this.lblSelectViewFontCustomize.Text = "Select View :";
            // 
            // lstSelectViewFontCustomize
            // 
            this.lstSelectViewFontCustomize.FormattingEnabled = true;
            this.lstSelectViewFontCustomize.Location = new System.Drawing.Point(7, 31);
            this.lstSelectViewFontCustomize.Name = "lstSelectViewFontCustomize";
            this.lstSelectViewFontCustomize.ScrollAlwaysVisible = true;
            this.lstSelectViewFontCustomize.Size = new System.Drawing.Size(145, 160);
            this.lstSelectViewFontCustomize.TabIndex = 22;
            this.lstSelectViewFontCustomize.SelectedIndexChanged += new System.EventHandler(this.lstSelectViewFontCustomize_SelectedIndexChanged);
            // 
            // btnOkCustomize
            // 
            this.btnOkCustomize.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOkCustomize.Location = new System.Drawing.Point(118, 389);
            this.btnOkCustomize.Name = "btnOkCustomize";
            this.btnOkCustomize.Size = new System.Drawing.Size(75, 23);
            this.btnOkCustomize.TabIndex = 26;
            this.btnOkCustomize.Text = "OK";
            this.btnOkCustomize.UseVisualStyleBackColor = true;
            this.btnOkCustomize.Click += new System.EventHandler(this.btnOkCustomize_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(199, 389);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnApplyCustomize
            // 
            this.btnApplyCustomize.Enabled = false;
            this.btnApplyCustomize.Location = new System.Drawing.Point(280, 389);
            this.btnApplyCustomize.Name = "btnApplyCustomize";
            this.btnApplyCustomize.Size = new System.Drawing.Size(75, 23);
            this.btnApplyCustomize.TabIndex = 28;
            this.btnApplyCustomize.TabStop = false;
            this.btnApplyCustomize.Text = "&Apply";
            this.btnApplyCustomize.UseVisualStyleBackColor = true;
            this.btnApplyCustomize.Click += new System.EventHandler(this.btnApplyCustomize_Click);
            // 
            // pnlPowerTrd
            // 
            this.pnlPowerTrd.Controls.Add(this.ptGrpFont);
            this.pnlPowerTrd.Controls.Add(this.ptBtnResetColorCustomize);
            this.pnlPowerTrd.Controls.Add(this.ptPnlPreviewColorCustomize);
            this.pnlPowerTrd.Controls.Add(this.ptBtnCancel);
            this.pnlPowerTrd.Controls.Add(this.ptBtnOK);
            this.pnlPowerTrd.Controls.Add(this.ptBtnApply);
            this.pnlPowerTrd.Controls.Add(this.label1);
            this.pnlPowerTrd.Controls.Add(this.ptLstViews);
            this.pnlPowerTrd.Controls.Add(this.panelGrid);
            this.pnlPowerTrd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPowerTrd.Location = new System.Drawing.Point(0, 0);
            this.pnlPowerTrd.Name = "pnlPowerTrd";
            this.pnlPowerTrd.Size = new System.Drawing.Size(522, 519);
            this.pnlPowerTrd.TabIndex = 29;
            // 
            // ptGrpFont
            // 
            this.ptGrpFont.Controls.Add(this.ptBtnRestoreDefault);
            this.ptGrpFont.Controls.Add(this.ptBtnApplytoAll);
            this.ptGrpFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptGrpFont.Location = new System.Drawing.Point(6, 408);
            this.ptGrpFont.Name = "ptGrpFont";
            this.ptGrpFont.Size = new System.Drawing.Size(201, 76);
            this.ptGrpFont.TabIndex = 27;
            this.ptGrpFont.TabStop = false;
            this.ptGrpFont.Text = "Font change in all Report / Window";
            // 
            // ptBtnRestoreDefault
            // 
            this.ptBtnRestoreDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptBtnRestoreDefault.Location = new System.Drawing.Point(49, 46);
            this.ptBtnRestoreDefault.Name = "ptBtnRestoreDefault";
            this.ptBtnRestoreDefault.Size = new System.Drawing.Size(113, 23);
            this.ptBtnRestoreDefault.TabIndex = 3;
            this.ptBtnRestoreDefault.Text = "Restore Default Font";
            this.ptBtnRestoreDefault.UseVisualStyleBackColor = true;
            this.ptBtnRestoreDefault.Click += new System.EventHandler(this.ptBtnRestoreDefault_Click);
            // 
            // ptBtnApplytoAll
            // 
            this.ptBtnApplytoAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptBtnApplytoAll.Location = new System.Drawing.Point(43, 18);
            this.ptBtnApplytoAll.Name = "ptBtnApplytoAll";
            this.ptBtnApplytoAll.Size = new System.Drawing.Size(124, 23);
            this.ptBtnApplytoAll.TabIndex = 2;
            this.ptBtnApplytoAll.Text = "Save Font in All Views";
            this.ptBtnApplytoAll.UseVisualStyleBackColor = true;
            this.ptBtnApplytoAll.Click += new System.EventHandler(this.ptBtnApplytoAll_Click);
            // 
            // ptBtnResetColorCustomize
            // 
            this.ptBtnResetColorCustomize.Location = new System.Drawing.Point(6, 490);
            this.ptBtnResetColorCustomize.Name = "ptBtnResetColorCustomize";
            this.ptBtnResetColorCustomize.Size = new System.Drawing.Size(201, 23);
            this.ptBtnResetColorCustomize.TabIndex = 4;
            this.ptBtnResetColorCustomize.Text = "Restore all Color Attributes to Default";
            this.ptBtnResetColorCustomize.UseVisualStyleBackColor = true;
            this.ptBtnResetColorCustomize.Click += new System.EventHandler(this.ptBtnResetColorCustomize_Click);
            // 
            // ptPnlPreviewColorCustomize
            // 
            this.ptPnlPreviewColorCustomize.BackColor = System.Drawing.Color.Black;
            this.ptPnlPreviewColorCustomize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ptPnlPreviewColorCustomize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ptPnlPreviewColorCustomize.Controls.Add(this.ptLblSelectionPreviewColorCustomize);
            this.ptPnlPreviewColorCustomize.Location = new System.Drawing.Point(214, 430);
            this.ptPnlPreviewColorCustomize.Name = "ptPnlPreviewColorCustomize";
            this.ptPnlPreviewColorCustomize.Size = new System.Drawing.Size(301, 54);
            this.ptPnlPreviewColorCustomize.TabIndex = 25;
            // 
            // ptLblSelectionPreviewColorCustomize
            // 
            this.ptLblSelectionPreviewColorCustomize.AutoSize = true;
            this.ptLblSelectionPreviewColorCustomize.BackColor = System.Drawing.Color.Red;
            this.ptLblSelectionPreviewColorCustomize.Location = new System.Drawing.Point(82, 10);
            this.ptLblSelectionPreviewColorCustomize.Name = "ptLblSelectionPreviewColorCustomize";
            this.ptLblSelectionPreviewColorCustomize.Size = new System.Drawing.Size(44, 13);
            this.ptLblSelectionPreviewColorCustomize.TabIndex = 0;
            this.ptLblSelectionPreviewColorCustomize.Text = "preview";
            // 
            // ptBtnCancel
            // 
            this.ptBtnCancel.Location = new System.Drawing.Point(420, 490);
            this.ptBtnCancel.Name = "ptBtnCancel";
            this.ptBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ptBtnCancel.TabIndex = 7;
            this.ptBtnCancel.Text = "Cancel";
            this.ptBtnCancel.UseVisualStyleBackColor = true;
            this.ptBtnCancel.Click += new System.EventHandler(this.ptBtnCancel_Click);
            // 
            // ptBtnOK
            // 
            this.ptBtnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptBtnOK.Location = new System.Drawing.Point(331, 490);
            this.ptBtnOK.Name = "ptBtnOK";
            this.ptBtnOK.Size = new System.Drawing.Size(75, 23);
            this.ptBtnOK.TabIndex = 6;
            this.ptBtnOK.Text = "OK";
            this.ptBtnOK.UseVisualStyleBackColor = true;
            this.ptBtnOK.Click += new System.EventHandler(this.ptBtnOK_Click);
            // 
            // ptBtnApply
            // 
            this.ptBtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptBtnApply.Location = new System.Drawing.Point(242, 490);
            this.ptBtnApply.Name = "ptBtnApply";
            this.ptBtnApply.Size = new System.Drawing.Size(75, 23);
            this.ptBtnApply.TabIndex = 5;
            this.ptBtnApply.Text = "Apply";
            this.ptBtnApply.UseVisualStyleBackColor = true;
            this.ptBtnApply.Click += new System.EventHandler(this.ptBtnApply_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Select View";
            // 
            // ptLstViews
            // 
            this.ptLstViews.FormattingEnabled = true;
            this.ptLstViews.Location = new System.Drawing.Point(6, 21);
            this.ptLstViews.Name = "ptLstViews";
            this.ptLstViews.Size = new System.Drawing.Size(201, 381);
            this.ptLstViews.TabIndex = 0;
            this.ptLstViews.SelectedIndexChanged += new System.EventHandler(this.ptLstViews_SelectedIndexChanged);
            // 
            // panelGrid
            // 
            this.panelGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGrid.Controls.Add(this.cboThemeList);
            this.panelGrid.Controls.Add(this.ptPropGrid);
            this.panelGrid.Controls.Add(this.chkEnableThemes);
            this.panelGrid.Controls.Add(this.PanelLabel);
            this.panelGrid.Location = new System.Drawing.Point(213, 4);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(303, 421);
            this.panelGrid.TabIndex = 17;
            // 
            // cboThemeList
            // 
            this.cboThemeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboThemeList.Enabled = false;
            this.cboThemeList.FormattingEnabled = true;
            this.cboThemeList.Location = new System.Drawing.Point(5, 415);
            this.cboThemeList.Name = "cboThemeList";
            this.cboThemeList.Size = new System.Drawing.Size(290, 21);
            this.cboThemeList.TabIndex = 31;
            this.cboThemeList.Visible = false;
            this.cboThemeList.SelectedIndexChanged += new System.EventHandler(this.cboThemeList_SelectedIndexChanged);
            // 
            // ptPropGrid
            // 
            this.ptPropGrid.CommandsBackColor = System.Drawing.SystemColors.Control;
            this.ptPropGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ptPropGrid.LineColor = System.Drawing.SystemColors.ControlLight;
            this.ptPropGrid.Location = new System.Drawing.Point(0, 17);
            this.ptPropGrid.Name = "ptPropGrid";
            this.ptPropGrid.Size = new System.Drawing.Size(301, 419);
            this.ptPropGrid.TabIndex = 1;
            // 
            // chkEnableThemes
            // 
            this.chkEnableThemes.AutoSize = true;
            this.chkEnableThemes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkEnableThemes.Enabled = false;
            this.chkEnableThemes.Location = new System.Drawing.Point(0, 402);
            this.chkEnableThemes.Name = "chkEnableThemes";
            this.chkEnableThemes.Size = new System.Drawing.Size(301, 17);
            this.chkEnableThemes.TabIndex = 30;
            this.chkEnableThemes.Text = "Enable Themes";
            this.chkEnableThemes.UseVisualStyleBackColor = true;
            this.chkEnableThemes.Visible = false;
            this.chkEnableThemes.CheckedChanged += new System.EventHandler(this.chkEnableThemes_CheckedChanged);
            // 
            // PanelLabel
            // 
            this.PanelLabel.BackColor = System.Drawing.Color.CornflowerBlue;
            this.PanelLabel.Controls.Add(this.labelProp);
            this.PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.PanelLabel.Name = "PanelLabel";
            this.PanelLabel.Size = new System.Drawing.Size(301, 17);
            this.PanelLabel.TabIndex = 7;
            // 
            // labelProp
            // 
            this.labelProp.AutoSize = true;
            this.labelProp.Location = new System.Drawing.Point(2, 4);
            this.labelProp.Name = "labelProp";
            this.labelProp.Size = new System.Drawing.Size(54, 13);
            this.labelProp.TabIndex = 0;
            this.labelProp.Text = "Properties";
            // 
            // Customize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(522, 519);
            this.Controls.Add(this.pnlPowerTrd);
            this.Controls.Add(this.tabCtrlCustomize);
            this.Controls.Add(this.btnOkCustomize);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApplyCustomize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Customize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customize";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Customize_FormClosed);
            this.Load += new System.EventHandler(this.Customize_Load);
            this.tabCtrlCustomize.ResumeLayout(false);
            this.tabColorCustomize.ResumeLayout(false);
            this.tabColorCustomize.PerformLayout();
            this.panelPreviewColorCustomize.ResumeLayout(false);
            this.panelPreviewColorCustomize.PerformLayout();
            this.tabLayoutCustomize.ResumeLayout(false);
            this.tabLayoutCustomize.PerformLayout();
            this.grpGeneralSettingsCustomize.ResumeLayout(false);
            this.grpGeneralSettingsCustomize.PerformLayout();
            this.grpSizeAndPositionSettingsCustomize.ResumeLayout(false);
            this.grpSizeAndPositionSettingsCustomize.PerformLayout();
            this.tabFontCustomize.ResumeLayout(false);
            this.tabFontCustomize.PerformLayout();
            this.pnlPowerTrd.ResumeLayout(false);
            this.pnlPowerTrd.PerformLayout();
            this.ptGrpFont.ResumeLayout(false);
            this.ptPnlPreviewColorCustomize.ResumeLayout(false);
            this.ptPnlPreviewColorCustomize.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.PanelLabel.ResumeLayout(false);
            this.PanelLabel.PerformLayout();
            this.ResumeLayout(false);

        }
    	#endregion
        #endregion
        #endregion
    }
}
