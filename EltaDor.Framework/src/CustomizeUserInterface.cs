/*
 * Reads and writes per-view color, font and layout settings held in three XML documents on
 * EltaDorApplication, and walks form control trees to apply or clear a background theme. Edits are
 * staged with the Build list methods in the shared _customizeDOList, then either written into the
 * documents and saved, or undone by copying backup files back in CancelAll. Before a view is reset
 * or a font is applied to all views, RestoreColors, RestoreFonts and ApplyAll copy the live file
 * to a backup path. The Get methods read one view node by id and pick its default or user-defined
 * child from the view's default attribute. Font, layout and color scratch values live in static
 * fields, so the order of calls decides what later calls read and write.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using EltaDor.Collections;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Utility;
using EltaDor.Framework.Trading;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Collections.Generic;
using EltaDor.Framework.Interfaces;


namespace EltaDor.Framework
{
    /// <summary><br/>
    /// CustomizeUserInterface is a class which is implemented to change the UI of the forms 
    /// while executing the application
    /// This class is to facilitate the Customize, which will provide a set of controls to polish the 
    /// look and feel of the Window-based applications that are based on the EltaDor.Framework.MainForm 
    /// technology.<br/>
    /// </summary>
    public sealed class CustomizeUserInterface
    {

        /// <summary>
        /// Static initializers copy the file paths once, when the class is first used, so a later
        /// change to the EltaDorApplication or ConfigurationService paths is not seen here.
        /// colorFilename, fontFilename and layoutFilename are the files the documents are saved to.
        /// </summary>
        private static String colorFilename = EltaDorApplication.ColorFilename;
        private static String fontFilename = EltaDorApplication.FontFilename;
        private static String layoutFilename = EltaDorApplication.LayoutFilename;
        /// <summary>
        /// The dest paths are backup copies. RestoreColors and RestoreFonts make the color and font
        /// backups before they reset a view, and ApplyAll makes the apply-font backup. CancelAll
        /// copies them back over the live files or deletes them.
        /// </summary>
        private static String destColorFilename = ConfigurationService.ColorFileName;
        private static String destFontFilename = ConfigurationService.FontFileName;
        private static String destApplyFontFilename = ConfigurationService.ApplyFontFileName;
        /// <summary>
        /// Each flag is set to 0 at the start of its WriteTo method and to 1 once any value is
        /// written. RestoreFalseSaveColor, SaveLayout and RestoreFalseSaveFont save their document
        /// only when the flag is 1.
        /// </summary>
        private static int writeColorTrue = 0;
        private static int writeLayoutTrue = 0;
        private static int writeFontTrue = 0;
        private static ArrayList customizeDOList = new ArrayList();
        /// <summary>
        /// Staging list of CustomizeDO entries filled and returned by BuildColorList,
        /// BuildLayoutList and BuildFontList. Each entry maps keys such as "attribute,property",
        /// "view~Layout" or "view~Font" to the staged value for its view.
        /// </summary>
        private static ArrayList _customizeDOList = new ArrayList();
        /// <summary>
        /// Scratch channels of the last color that WriteToColorXmlFile split into red, green and
        /// blue before writing them as "R,G,B" text.
        /// </summary>
        private static int valueR = 0;
        private static int valueG = 0;
        private static int valueB = 0;
        /// <summary>
        /// Results of the last GetLayout call, read back through the public properties. They keep
        /// the previous view's values until GetLayout runs again, and they stay unchanged while
        /// layoutDoc is null.
        /// </summary>
        private static string layoutDefaultValue = string.Empty;
        private static Size sizeValue = Size.Empty;
        private static String positionValue = null;
        private static int topVal = 0;
        private static int leftVal = 0;
        private static String titleBarChecked = null;
        private static String titleBarEnabled = null;
        private static String statusBarChecked = null;
        private static String statusBarEnabled = null;
        private static String labelsOnChecked = null;
        private static String labelsOnEnabled = null;
        /// <summary>
        /// Backs OutSide, which UpdateLayoutXMLAboveAllAfterClose writes into OpenOutSide elements
        /// as "True" or "False".
        /// </summary>
        private static Boolean _openoutside = false;
        /// <summary>
        /// Shared font state. GetFont and WriteToFontXmlFile set it from XML and ApplyAll sets it
        /// from its arguments. RestoreFonts writes whatever it holds into the views it restores, so
        /// the order of those calls decides which font gets written.
        /// </summary>
        private static string fontName = null;
        private static string fontSize = null;
        private static FontStyle fontStyle = FontStyle.Regular;
        /// <summary>
        /// Rebuilt on each ApplyThemes call made with themes enabled. SetTheme adds every button it
        /// themes to _buttonList while that list is non-null.
        /// </summary>
        private static List<Button> _buttonList = null;
        private static List<ButtonAdv> _buttonAdvList = null;


        /// <summary>
        /// Holds the default attribute text of the last view read by GetLayout. Only "Y" and "N"
        /// lead GetLayout to fill the other layout values.
        /// </summary>
        public static string LayoutDefaultValue
        {
            get { return CustomizeUserInterface.layoutDefaultValue; }
            set { CustomizeUserInterface.layoutDefaultValue = value; }
        }

        /// <summary>
        /// Width and height parsed from "width,height" text; for example, "800, 600" gives
        /// Size(800, 600).
        /// </summary>
        public static Size SizeValue
        {
            get { return CustomizeUserInterface.sizeValue; }
            set { CustomizeUserInterface.sizeValue = value; }
        }

        /// <summary>
        /// Raw position text. TopValue and LeftValue hold its first and second comma-separated
        /// parts.
        /// </summary>
        public static String PositionValue
        {
            get { return CustomizeUserInterface.positionValue; }
            set { CustomizeUserInterface.positionValue = value; }
        }

        public static int TopValue
        {
            get { return CustomizeUserInterface.topVal; }
            set { CustomizeUserInterface.topVal = value; }
        }

        public static int LeftValue
        {
            get { return CustomizeUserInterface.leftVal; }
            set { CustomizeUserInterface.leftVal = value; }
        }

        /// <summary>
        /// The checked and enabled attribute texts for the title bar, status bar and labels, kept
        /// as strings such as "True" rather than parsed to booleans.
        /// </summary>
        public static String TitleBarChecked
        {
            get { return CustomizeUserInterface.titleBarChecked; }
            set { CustomizeUserInterface.titleBarChecked = value; }
        }

        public static String TitleBarEnabled
        {
            get { return CustomizeUserInterface.titleBarEnabled; }
            set { CustomizeUserInterface.titleBarEnabled = value; }
        }

        public static String StatusBarChecked
        {
            get { return CustomizeUserInterface.statusBarChecked; }
            set { CustomizeUserInterface.statusBarChecked = value; }
        }

        public static String StatusBarEnabled
        {
            get { return CustomizeUserInterface.statusBarEnabled; }
            set { CustomizeUserInterface.statusBarEnabled = value; }
        }

        public static String LabelsOnChecked
        {
            get { return CustomizeUserInterface.labelsOnChecked; }
            set { CustomizeUserInterface.labelsOnChecked = value; }
        }

        public static String LabelsOnEnabled
        {
            get { return CustomizeUserInterface.labelsOnEnabled; }
            set { CustomizeUserInterface.labelsOnEnabled = value; }
        }


        /// <summary>
        /// Read by UpdateLayoutXMLAboveAllAfterClose, so it must be set before that call for the
        /// saved OpenOutSide flag to match.
        /// </summary>
        public static Boolean OutSide
        {
            get { return CustomizeUserInterface._openoutside; }
            set { CustomizeUserInterface._openoutside = value; }
        }


        /// <summary>
        /// Gets the currently color set for specified view,attribute and property.
        /// </summary>
        /// <param name="formName">View/Form Name.</param>
        /// <param name="attributeName">Attribute Name .</param>		
        /// <param name="property">Property type.</param>
        /// <returns></returns>
        public static Color GetColor(string formName, string attributeName, string property)
        {
            string colorValue = string.Empty;
            string defaultValue;
            XmlNode colorNode, innerXmlNode;
            // The form and attribute names are put into the XPath as they are. A name containing
            // an apostrophe makes the expression invalid, and SelectSingleNode then throws an
            // XPathException.
            string Xpath = string.Format("/Color/View[@id='{0}']/Attribute[@name='{1}']", formName, attributeName);

            // With no color document loaded, colorValue stays empty and the method returns
            // Color.Empty through GetColorFromString.
            if (EltaDorApplication.colorDoc != null)
            {
                try
                {
                    colorNode = EltaDorApplication.colorDoc.SelectSingleNode(Xpath);
                    // A view or attribute that is not present in the file is treated as an error,
                    // not as an empty color.
                    if (colorNode == null)
                        throw new Exception("Invalid CustomizeColor Xml, id Missing");
                    colorValue = string.Empty;
                    if (colorNode != null)
                    {
                        // The Attribute element must carry a default attribute, otherwise the
                        // indexer yields null and .Value throws NullReferenceException. "Y" reads
                        // property/Default and any other value reads property/UserDefined; for
                        // example, default="N" with property "BackColor" selects the
                        // BackColor/UserDefined text.
                        defaultValue = colorNode.Attributes["default"].Value;
                        if (defaultValue.Equals("Y"))
                        {
                            innerXmlNode = colorNode.SelectSingleNode(property + "/Default");
                        }
                        else
                        {
                            innerXmlNode = colorNode.SelectSingleNode(property + "/UserDefined");
                        }
                        // A missing Default or UserDefined child leaves the text empty, which
                        // becomes Color.Empty rather than an exception.
                        if (innerXmlNode != null)
                        {
                            colorValue = innerXmlNode.InnerText;
                        }
                    }

                }
                catch
                {
                    // The bare throw passes the original exception on to the caller with its stack
                    // trace unchanged.
                    throw;
                }
            }
            return GetColorFromString(colorValue);
        }


        /// <summary>
        /// Gets the currently Font set for specified view
        /// </summary>
        /// <param name="formName">View/Form Name.</param>
        /// <returns></returns>
        public static Font GetFont(string formName)
        {
            // fSize stays 0 when fontDoc is null, and new Font then throws ArgumentException for a
            // size that is not positive. In that case fontName also still holds the value from the
            // previous call.
            string fontClassName = null;
            float fSize = 0f;
            string defaultValue;
            XmlNode fontNode;

            string Xpath = string.Format("/Font/View[@id='{0}']", formName);

            if (EltaDorApplication.fontDoc != null)
            {
                try
                {
                    fontNode = EltaDorApplication.fontDoc.SelectSingleNode(Xpath);
                    if (fontNode == null)
                        throw new Exception("Invalid CustomizeFont Xml, id Missing");
                    // The view's first child holds the default font and its second child the
                    // user-defined one. Within each, the children are name, style text and size in
                    // that order, and they are found by position rather than by element name.
                    defaultValue = fontNode.Attributes["default"].Value;
                    if (defaultValue.Equals("Y"))
                    {
                        // The name and size are stored in the shared static fields, not in locals,
                        // so RestoreFonts later writes this view's font unless another call
                        // changes those fields first.
                        fontName = fontNode.ChildNodes[0].ChildNodes[0].InnerText;
                        fontClassName = fontNode.ChildNodes[0].ChildNodes[1].InnerText;
                        fontSize = fontNode.ChildNodes[0].ChildNodes[2].InnerText;
                        // The size goes through decimal with the invariant culture and a comma
                        // read as the point, so "9.75" and "9,75" both parse on any machine. Text
                        // that is not a number throws a FormatException.
                        fSize = (float)ConversionUtility.ToFontSize(fontSize);
                        // Sets the shared fontStyle field, which the returned Font uses.
                        ComputeFontStyle(fontClassName);
                    }
                    else
                    {
                        fontName = fontNode.ChildNodes[1].ChildNodes[0].InnerText;
                        fontClassName = fontNode.ChildNodes[1].ChildNodes[1].InnerText;
                        fontSize = fontNode.ChildNodes[1].ChildNodes[2].InnerText;
                        fSize = (float)ConversionUtility.ToFontSize(fontSize);
                        ComputeFontStyle(fontClassName);
                    }
                }
                catch
                {
                    throw;
                }
            }
            // Example: default="N" with a second child holding "Arial", "Bold, Italic" and "9.75"
            // returns Arial at 9.75 points, bold italic.
            return new Font(fontName, fSize, fontStyle);
        }

        /// <summary>
        /// Fills the static layout properties for one view instead of returning a value, so callers
        /// read SizeValue, TopValue and the flag strings after the call. A default attribute other
        /// than "Y" or "N" leaves all of them at the previous view's values.
        /// </summary>
        public static void GetLayout(string formName)
        {
            XmlNode layoutNode;
            string Xpath = string.Format("/Layout/View[@id='{0}']", formName);
            // Convert.ToInt32 accepts surrounding spaces, so "800, 600" as written by the write
            // methods splits into "800" and " 600" and parses. Text with fewer than two parts
            // throws IndexOutOfRangeException.
            char[] splitchar = { ',' };

            if (EltaDorApplication.layoutDoc != null)
            {
                try
                {
                    layoutNode = EltaDorApplication.layoutDoc.SelectSingleNode(Xpath);
                    if (layoutNode == null)
                        throw new Exception("Invalid CustomizeLayout Xml, id Missing");
                    LayoutDefaultValue = layoutNode.Attributes["default"].Value;
                    if (LayoutDefaultValue.Equals("Y"))
                    {
                        String[] sizeValueSplit;
                        // In the default branch, size, position and flags all come from the first
                        // child.
                        sizeValueSplit = layoutNode.ChildNodes[0].ChildNodes[0].InnerText.Split(splitchar);
                        SizeValue = new Size(Convert.ToInt32(sizeValueSplit[0]), Convert.ToInt32(sizeValueSplit[1]));
                        // Position text "10,20" gives TopValue 10 and LeftValue 20, because the
                        // first number is taken as the top.
                        PositionValue = layoutNode.ChildNodes[0].ChildNodes[1].InnerText;
                        sizeValueSplit = PositionValue.Split(splitchar);
                        TopValue = Convert.ToInt32(sizeValueSplit[0]);
                        LeftValue = Convert.ToInt32(sizeValueSplit[1]);

                        // The third, fourth and fifth children of the layout block carry the
                        // checked and enabled attributes for the title bar, status bar and labels.
                        TitleBarChecked = layoutNode.ChildNodes[0].ChildNodes[2].Attributes["checked"].Value;
                        TitleBarEnabled = layoutNode.ChildNodes[0].ChildNodes[2].Attributes["enabled"].Value;
                        StatusBarChecked = layoutNode.ChildNodes[0].ChildNodes[3].Attributes["checked"].Value;
                        StatusBarEnabled = layoutNode.ChildNodes[0].ChildNodes[3].Attributes["enabled"].Value;
                        LabelsOnChecked = layoutNode.ChildNodes[0].ChildNodes[4].Attributes["checked"].Value;
                        LabelsOnEnabled = layoutNode.ChildNodes[0].ChildNodes[4].Attributes["enabled"].Value;
                    }
                    else if (LayoutDefaultValue.Equals("N"))
                    {

                        // In the user-defined branch, size and position come from the second
                        // child, but the six flag strings are still read from the first child.
                        // WriteToLayoutXmlFile writes the same flags into both children, which
                        // keeps them in step.
                        String[] sizeValueSplit;
                        sizeValueSplit = layoutNode.ChildNodes[1].ChildNodes[0].InnerText.Split(splitchar);
                        SizeValue = new Size(Convert.ToInt32(sizeValueSplit[0]), Convert.ToInt32(sizeValueSplit[1]));
                        PositionValue = layoutNode.ChildNodes[1].ChildNodes[1].InnerText;
                        sizeValueSplit = PositionValue.Split(splitchar);
                        TopValue = Convert.ToInt32(sizeValueSplit[0]);
                        LeftValue = Convert.ToInt32(sizeValueSplit[1]);

                        TitleBarChecked = layoutNode.ChildNodes[0].ChildNodes[2].Attributes["checked"].Value;
                        TitleBarEnabled = layoutNode.ChildNodes[0].ChildNodes[2].Attributes["enabled"].Value;
                        StatusBarChecked = layoutNode.ChildNodes[0].ChildNodes[3].Attributes["checked"].Value;
                        StatusBarEnabled = layoutNode.ChildNodes[0].ChildNodes[3].Attributes["enabled"].Value;
                        LabelsOnChecked = layoutNode.ChildNodes[0].ChildNodes[4].Attributes["checked"].Value;
                        LabelsOnEnabled = layoutNode.ChildNodes[0].ChildNodes[4].Attributes["enabled"].Value;

                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Setting the FontStyle value
        /// </summary>
        /// <param name="fntstyle"></param>
        private static void ComputeFontStyle(string fntstyle)
        {
            // Matches the text that FontStyle.ToString produces, so "Bold, Italic" is what Bold |
            // Italic writes back. Any other text, such as "Underline" or a style that includes
            // Strikeout, becomes Regular.
            switch (fntstyle)
            {
                case "Regular":
                    fontStyle = FontStyle.Regular;
                    break;
                case "Italic":
                    fontStyle = FontStyle.Italic;
                    break;
                case "Bold":
                    fontStyle = FontStyle.Bold;
                    break;
                case "Bold, Italic":
                    fontStyle = (FontStyle.Bold | FontStyle.Italic);
                    break;
                default:
                    fontStyle = FontStyle.Regular;
                    break;
            }
        }


        /// <summary>
        /// To refresh the config.ColorXml file as soon as there is change ( form selection / color change ) in event of the customize
        ///   dialog.
        /// </summary>
        /// <returns>Array list after refreshing</returns>
        public static ArrayList BuildColorList(string selectedColorViewId, string selectedAttribute, string selectedProperty, int selectedColor)
        {
            // Only the first staged entry is examined, because both branches end with break. If
            // its view differs, a new entry for the selected view is appended even when a later
            // entry already holds that view. If it matches, the entry is updated and moved to the
            // end of the list.
            if (_customizeDOList.Count > 0)
            {
                foreach (CustomizeDO cDO in _customizeDOList)
                {
                    if (cDO.ViewName.Equals(selectedColorViewId) == false)
                    {
                        CustomizeDO newCustomizeDOView = new CustomizeDO();
                        if (newCustomizeDOView.ViewCustomizeDetails == null)
                        {
                            newCustomizeDOView.ViewCustomizeDetails = new Hashtable();
                        }

                        newCustomizeDOView.ViewName = selectedColorViewId;
                        // The key is "attribute,property" and the value is the color as an int.
                        // For example, attribute "Header" with property "Fore" stores the key
                        // "Header,Fore", which WriteToColorXmlFile later splits at the first
                        // comma.
                        newCustomizeDOView.ViewCustomizeDetails.Add(selectedAttribute + "," + selectedProperty, selectedColor);
                        _customizeDOList.Add(newCustomizeDOView);
                        // This break is required because the list was just changed, and
                        // ArrayList's enumerator throws InvalidOperationException on the next
                        // MoveNext after a change.
                        break;
                    }
                    else
                    {
                        // Remove and then Add moves the entry to the end of the list. Removing the
                        // key first lets Add store the new value, since Hashtable.Add throws on a
                        // duplicate key.
                        _customizeDOList.Remove(cDO);
                        cDO.ViewCustomizeDetails.Remove(selectedAttribute + "," + selectedProperty);
                        cDO.ViewName = selectedColorViewId;
                        cDO.ViewCustomizeDetails.Add(selectedAttribute + "," + selectedProperty, selectedColor);
                        _customizeDOList.Add(cDO);
                        break;
                    }
                }
            }
            else
            {
                // With an empty list, staging starts with a single entry for the selected view.
                CustomizeDO newCustomizeDOView = new CustomizeDO();
                newCustomizeDOView.ViewName = selectedColorViewId;
                if (newCustomizeDOView.ViewCustomizeDetails == null)
                {
                    newCustomizeDOView.ViewCustomizeDetails = new Hashtable();
                }

                newCustomizeDOView.ViewCustomizeDetails.Add(selectedAttribute + "," + selectedProperty, selectedColor);
                _customizeDOList.Add(newCustomizeDOView);
            }

            return _customizeDOList;
        }

        /// <summary>
        /// To restore the selected view to the default color ( both in the customize dialog and the memory)
        /// </summary>
        /// <param name="selectedColorViewId">Form name</param>
        /// <param name="restoreColorFlag">flag indicating near cancel</param>
        public static void RestoreColors(string selectedColorViewId, int restoreColorFlag)
        {
          
            // Resets one view to its default colors in colorDoc and saves, keeping a backup file
            // that CancelAll can restore. A restoreColorFlag of 0 refreshes the backup from the
            // current file; any other value keeps a backup that already exists.
            XmlNodeList NodeList;
            int viewReset = 0;

            // To check for the temporary file

            if (File.Exists(destColorFilename) == false)
            {
                // Clearing attributes such as read-only lets the later Save overwrite
                // colorFilename. The copy without overwrite is reached only when no backup exists
                // yet, so it cannot collide with an existing file.
                File.SetAttributes(colorFilename, FileAttributes.Normal);
                File.Copy(colorFilename, destColorFilename);
            }
            else if (restoreColorFlag == 0)
            {
                File.SetAttributes(colorFilename, FileAttributes.Normal);
                File.Copy(colorFilename, destColorFilename, true);
            }

            // Index 0 of CustomizeNodeList supplies the view elements, and each child of a view is
            // an Attribute element carrying a default flag.
            NodeList = EltaDorApplication.CustomizeNodeList[0];
            foreach (XmlElement xElement in NodeList)
            {
                if (xElement.GetAttribute("id").Equals(selectedColorViewId) == true)
                {
                    for (int nodeCount = 0; nodeCount < xElement.ChildNodes.Count; nodeCount++)
                    {
                        viewReset = 1;
                        // Only attributes flagged "N" are changed. Each becomes "Y", and in its
                        // first two property children the second grandchild's text is replaced by
                        // the first's; for example, "0,0,0" and "255,0,0" both end as "0,0,0".
                        if (xElement.ChildNodes[nodeCount].Attributes["default"].Value == "N")
                        {
                            xElement.ChildNodes[nodeCount].Attributes["default"].Value = "Y";

                            // ChildNodes indexing returns null past the end, so an attribute with
                            // only one property child skips the second copy instead of throwing.
                            if (xElement.ChildNodes[nodeCount].ChildNodes[0] != null)
                            {
                                xElement.ChildNodes[nodeCount].ChildNodes[0].ChildNodes[1].InnerText = xElement.ChildNodes[nodeCount].ChildNodes[0].ChildNodes[0].InnerText;
                            }

                            if (xElement.ChildNodes[nodeCount].ChildNodes[1] != null)
                            {
                                xElement.ChildNodes[nodeCount].ChildNodes[1].ChildNodes[1].InnerText = xElement.ChildNodes[nodeCount].ChildNodes[1].ChildNodes[0].InnerText;
                            }
                        }
                    }
                }
                // viewReset is set once the matching view has children, and the loop ends after
                // that view.
                if (viewReset == 1)
                {
                    break;
                }
            }
            // For "Data View", the reset document is written to the backup path and colorDoc is
            // reloaded from the unchanged colorFilename. The reset then exists only in the backup
            // until RestoreTrueSaveColor copies it over; for other views the reset goes straight
            // into colorFilename.
            if (selectedColorViewId == "Data View")       //For Data View Handling (setting data view to default color)
            {
                EltaDorApplication.colorDoc.Save(destColorFilename);
                EltaDorApplication.colorDoc.Load(colorFilename);
            }
            else
            {
                EltaDorApplication.colorDoc.Save(colorFilename);
            }
        }//End of Restore Colors

        /// <summary>
        /// To restore the default colors for data view in case of save = Y.
        /// </summary>
        /// <param name="selectViewName">Selected view name</param>
        public static void RestoreTrueSaveColor(string selectViewName)
        {
            // Commits a "Data View" reset by copying the backup over the live file. For other
            // views RestoreColors has already saved the file, so only the backup is removed.
            // File.Delete does not throw when the file is absent, and colorDoc in memory is not
            // reloaded here.
            if (selectViewName == "Data View")
            {
                File.Copy(destColorFilename, colorFilename, true);
            }
            File.Delete(destColorFilename);
        }

        
        
        /// <summary>
        /// To restore the color of various controls in event of a cancel of the customize dialog.
        /// </summary>
        /// <param name="finalCustomizeDOList">Final color list</param>
        public static void RestoreFalseSaveColor(ArrayList finalCustomizeDOList)
        {
            // Writes the staged color list into colorDoc and saves colorFilename only when at
            // least one color was written. The return value and writeColorTrue carry the same 0 or
            // 1.
            int colorWritten = CustomizeUserInterface.WriteToColorXmlFile(finalCustomizeDOList);
            
            if (CustomizeUserInterface.writeColorTrue == 1)
            {
                EltaDorApplication.colorDoc.Save(colorFilename);
                
            }
        }

        /// <summary>
        /// Writes the customize dialogs list to the XmlFile
        /// </summary>
        /// <param name="finalCustomizeDOList"></param>
        /// <returns></returns>
        private static int WriteToColorXmlFile(ArrayList finalCustomizeDOList)
        {
            // Each view element is paired with every staged entry of the same id. Each staged key
            // "attribute,property" is matched to an Attribute child by name, then to its first or
            // second child whose element name is the property plus "Color". A match sets the
            // attribute's default to "N" and writes the color as "R,G,B" into the second child of
            // that property element.
            XmlNodeList nodeList = EltaDorApplication.CustomizeNodeList[0];
            int count = 0;
            int countListItems = 0;
            char[] splitchar = { ',' };
            CustomizeUserInterface.writeColorTrue = 0;
            foreach (XmlElement xPathNode in nodeList)
            {
                foreach (CustomizeDO customizeDO in finalCustomizeDOList)
                {
                    if (xPathNode.GetAttribute("id").Equals(customizeDO.ViewName))
                    {
                        foreach (string key in customizeDO.ViewCustomizeDetails.Keys)
                        {
                            // The limit of 2 keeps any further commas inside the property part. A
                            // key with no comma has only one part, and valueSplit[1] then throws
                            // IndexOutOfRangeException.
                            string[] valueSplit = key.Split(splitchar, 2);
                            count = xPathNode.ChildNodes.Count;
                            for (int nodeCount = 0; nodeCount < count; nodeCount++)
                            {
                                if (xPathNode.ChildNodes[nodeCount].Attributes["name"].Value.Equals(valueSplit[0]))
                                {
                                    // Example: key "Header,Fore" matches an Attribute named
                                    // "Header" whose first or second child is named "ForeColor",
                                    // and the first child is checked before the second.
                                    if (xPathNode.ChildNodes[nodeCount].ChildNodes[0].Name.Equals(Convert.ToString(valueSplit[1] + "Color")))
                                    {
                                        xPathNode.ChildNodes[nodeCount].Attributes["default"].Value = "N";
                                        // The staged int is a packed ARGB value and the alpha is
                                        // dropped. 0xFF102030 gives R 16, G 32 and B 48, written
                                        // as "16,32,48", the format GetColorFromString reads back.
                                        int decColor = Convert.ToInt32(customizeDO.ViewCustomizeDetails[valueSplit[0] + "," + valueSplit[1]]);
                                        Color col = Color.FromArgb(decColor);
                                        CustomizeUserInterface.valueR = col.R;
                                        col = Color.FromArgb(decColor);
                                        CustomizeUserInterface.valueG = col.G;
                                        col = Color.FromArgb(decColor);
                                        CustomizeUserInterface.valueB = col.B;
                                        xPathNode.ChildNodes[nodeCount].ChildNodes[0].ChildNodes[1].InnerText = Convert.ToString(CustomizeUserInterface.valueR + "," + CustomizeUserInterface.valueG + "," + CustomizeUserInterface.valueB);
                                        countListItems++;
                                        CustomizeUserInterface.writeColorTrue = 1;
                                    }
                                    else

                                        if (xPathNode.ChildNodes[nodeCount].ChildNodes[1].Name.Equals(Convert.ToString(valueSplit[1] + "Color")))
                                        {
                                            xPathNode.ChildNodes[nodeCount].Attributes["default"].Value = "N";
                                            int decColor = Convert.ToInt32(customizeDO.ViewCustomizeDetails[valueSplit[0] + "," + valueSplit[1]]);
                                            Color col = Color.FromArgb(decColor);
                                            CustomizeUserInterface.valueR = col.R;
                                            col = Color.FromArgb(decColor);
                                            CustomizeUserInterface.valueG = col.G;
                                            col = Color.FromArgb(decColor);
                                            CustomizeUserInterface.valueB = col.B;
                                            xPathNode.ChildNodes[nodeCount].ChildNodes[1].ChildNodes[1].InnerText = Convert.ToString(CustomizeUserInterface.valueR + "," + CustomizeUserInterface.valueG + "," + CustomizeUserInterface.valueB);
                                            countListItems++;
                                            CustomizeUserInterface.writeColorTrue = 1;
                                        }
                                }
                            }
                        }

                        // The search over the staged list stops once the number of written keys
                        // reaches this view's key count and no later staged entry holds the same
                        // view. The counter is not reset between views.
                        if (countListItems == customizeDO.ViewCustomizeDetails.Count && !HasLaterEntry(finalCustomizeDOList, customizeDO))
                        {
                            break;
                        }

                    }
                }
            }
            return CustomizeUserInterface.writeColorTrue;
        }

        /// <summary>
        /// Tells whether a staged entry after the given one holds the same view.
        /// </summary>
        private static bool HasLaterEntry(ArrayList list, CustomizeDO current)
        {
            // IndexOf finds the first entry equal to current and gives -1 when there is none, so
            // the scan then starts at index 0. Example: for a list [A, B, A], the first A returns
            // true and the last A returns false.
            for (int index = list.IndexOf(current) + 1; index < list.Count; index++)
            {
                if (((CustomizeDO)list[index]).ViewName.Equals(current.ViewName))
                {
                    return true;
                }
            }
            return false;
        }

       


        /// <summary>
        /// To refresh the LayoutXml file as soon there is any change ( form selection / layout type selection in
        ///  event of the customize dialog.
        /// </summary>
        /// <returns>returns the change customizeDOList</returns>
        public static ArrayList BuildLayoutList(string selectedLayoutViewId, string rdDefValue, string sizeVal, string positionVal, string ckTitleValue, string ckTitleEnabled, string ckStatusValue, string ckStatusEnabled, string ckLabelsValue, string ckLabelsEnabled)
        {
            // Uses the same first-entry-only staging as BuildColorList, under the key
            // "view~Layout". The value packs nine "~"-joined fields: default flag, size, position,
            // then checked and enabled for the title bar, status bar and labels. For example:
            // "False~800,600~10,20~True~True~False~True~True~True".
            if (_customizeDOList.Count > 0)
            {
                foreach (CustomizeDO cDO in _customizeDOList)
                {
                    if (cDO.ViewName.Equals(selectedLayoutViewId) == false)
                    {
                        CustomizeDO newCustomizeDOView = new CustomizeDO();
                        if (newCustomizeDOView.ViewCustomizeDetails == null)
                        {
                            newCustomizeDOView.ViewCustomizeDetails = new Hashtable();
                        }

                        newCustomizeDOView.ViewName = selectedLayoutViewId;
                        newCustomizeDOView.ViewCustomizeDetails.Add(selectedLayoutViewId + "~Layout", rdDefValue + "~" + sizeVal + "~" + positionVal + "~" + ckTitleValue + "~" + ckTitleEnabled + "~" + ckStatusValue + "~" + ckStatusEnabled + "~" + ckLabelsValue + "~" + ckLabelsEnabled);
                        _customizeDOList.Add(newCustomizeDOView);
                        // The list has just changed, so the loop must stop here before the
                        // enumerator advances.
                        break;
                    }
                    else
                    {
                        // Removing the old Layout key before Add avoids Hashtable's duplicate-key
                        // exception. Other keys on the entry, such as color keys, are kept.
                        _customizeDOList.Remove(cDO);
                        cDO.ViewCustomizeDetails.Remove(selectedLayoutViewId + "~Layout");
                        cDO.ViewName = selectedLayoutViewId;
                        cDO.ViewCustomizeDetails.Add(selectedLayoutViewId + "~Layout", rdDefValue + "~" + sizeVal + "~" + positionVal + "~" + ckTitleValue + "~" + ckTitleEnabled + "~" + ckStatusValue + "~" + ckStatusEnabled + "~" + ckLabelsValue + "~" + ckLabelsEnabled);
                        _customizeDOList.Add(cDO);
                        break;
                    }
                }
            }
            else
            {
                CustomizeDO newCustomizeDOView = new CustomizeDO();
                newCustomizeDOView.ViewName = selectedLayoutViewId;
                if (newCustomizeDOView.ViewCustomizeDetails == null)
                {
                    newCustomizeDOView.ViewCustomizeDetails = new Hashtable();
                }

                newCustomizeDOView.ViewCustomizeDetails.Add(selectedLayoutViewId + "~Layout", rdDefValue + "~" + sizeVal + "~" + positionVal + "~" + ckTitleValue + "~" + ckTitleEnabled + "~" + ckStatusValue + "~" + ckStatusEnabled + "~" + ckLabelsValue + "~" + ckLabelsEnabled);
                _customizeDOList.Add(newCustomizeDOView);
            }
            return _customizeDOList;
        }


        /// <summary>
        /// To update the Config.LayoutXml Xml on OK
        /// </summary>
        /// <param name="finalCustomizeDOList"></param>
        public static void SaveLayout(ArrayList finalCustomizeDOList)
        {
            // Saves layoutFilename only if WriteToLayoutXmlFile wrote at least one view. With no
            // Layout keys staged, the file is left untouched.
            CustomizeUserInterface.WriteToLayoutXmlFile(finalCustomizeDOList);
            if (CustomizeUserInterface.writeLayoutTrue == 1)
            {
                EltaDorApplication.layoutDoc.Save(CustomizeUserInterface.layoutFilename);
            }
        }


        /// <summary>
        /// Writes the layout settings of the customize dialogs list to the layout Xml
        /// </summary>
        /// <param name="finalCustomizeDOList"></param>
        /// <returns></returns>
        public static int WriteToLayoutXmlFile(ArrayList finalCustomizeDOList)
        {
            int countListItems = 0;
            char[] splitChar = { '~' };
            String valueAttribute = null;
            CustomizeUserInterface.writeLayoutTrue = 0;
            // Index 3 of CustomizeNodeList supplies the layout view elements, which are matched to
            // staged entries by id.
            XmlNodeList nodeList = EltaDorApplication.CustomizeNodeList[3];
            foreach (XmlElement xPathNode in nodeList)
            {
                foreach (CustomizeDO cDO in finalCustomizeDOList)
                {
                    if (xPathNode.GetAttribute("id").Equals(cDO.ViewName))
                    {

                        if (cDO.ViewCustomizeDetails.ContainsKey(cDO.ViewName + "~Layout"))
                        {
                            valueAttribute = cDO.ViewCustomizeDetails[cDO.ViewName + "~Layout"].ToString();
                            // The limit of 9 keeps any extra "~" inside the last field. A value
                            // with fewer than nine fields throws IndexOutOfRangeException at the
                            // later indexes.
                            String[] valueSplit = valueAttribute.Split(splitChar, 9);
                            // "True" only switches the view to its default block and keeps the
                            // stored user-defined size and position. "False" also writes the
                            // staged size and position text into the second child. Any other text
                            // leaves the default attribute unchanged but still writes the flags.
                            if (valueSplit[0].Equals("True"))
                            {
                                xPathNode.Attributes["default"].Value = "Y";
                            }
                            else if (valueSplit[0].Equals("False"))
                            {
                                xPathNode.Attributes["default"].Value = "N";
                                xPathNode.ChildNodes[1].ChildNodes[0].InnerText = valueSplit[1];
                                xPathNode.ChildNodes[1].ChildNodes[1].InnerText = valueSplit[2];
                            }
                            // The flags are written into both blocks, so GetLayout, which reads
                            // flags from the first child in both branches, sees the staged values.
                            xPathNode.ChildNodes[0].ChildNodes[2].Attributes["checked"].Value = valueSplit[3];
                            xPathNode.ChildNodes[0].ChildNodes[2].Attributes["enabled"].Value = valueSplit[4];
                            xPathNode.ChildNodes[0].ChildNodes[3].Attributes["checked"].Value = valueSplit[5];
                            xPathNode.ChildNodes[0].ChildNodes[3].Attributes["enabled"].Value = valueSplit[6];
                            xPathNode.ChildNodes[0].ChildNodes[4].Attributes["checked"].Value = valueSplit[7];
                            xPathNode.ChildNodes[0].ChildNodes[4].Attributes["enabled"].Value = valueSplit[8];

                            xPathNode.ChildNodes[1].ChildNodes[2].Attributes["checked"].Value = valueSplit[3];
                            xPathNode.ChildNodes[1].ChildNodes[2].Attributes["enabled"].Value = valueSplit[4];
                            xPathNode.ChildNodes[1].ChildNodes[3].Attributes["checked"].Value = valueSplit[5];
                            xPathNode.ChildNodes[1].ChildNodes[3].Attributes["enabled"].Value = valueSplit[6];
                            xPathNode.ChildNodes[1].ChildNodes[4].Attributes["checked"].Value = valueSplit[7];
                            xPathNode.ChildNodes[1].ChildNodes[4].Attributes["enabled"].Value = valueSplit[8];

                            countListItems++;
                            CustomizeUserInterface.writeLayoutTrue = 1;
                        }
                        // countListItems counts views written across the whole call. For an entry
                        // holding only its Layout key (count 1), the search stops after the first
                        // written view. An entry that also holds color or font keys has a larger
                        // count, so the search goes on through later staged entries.
                        if (countListItems == cDO.ViewCustomizeDetails.Count)
                        {
                            break;
                        }
                    }

                }
            }
            return CustomizeUserInterface.writeLayoutTrue;
        }

        /// <summary>
        /// To update the Config.LayoutXml Xml , only when any specific window is closed
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="formSize"></param>
        /// <param name="formTop"></param>
        /// <param name="formLeft"></param>
        public static void WriteLayoutXMLAfterClose(string formName, Size formSize, int formTop, int formLeft)
        {
            /*
             * formTop value passed from the caller will be
             * -1000 when there must be no change to the Value.
             */
            if (formName.ToUpper().Equals("ASSET REPORT"))
            {
                // The "ASSET REPORT" view name, in any letter case, is stored under the id "DP
                // Holding Report".
                formName = "DP Holding Report";
            }
            XmlNode layoutNode;
            string Xpath = string.Format("/Layout/View[@id='{0}']", formName);
            string defaultValue = null;

            if (EltaDorApplication.layoutDoc != null)
            {
                try
                {
                    // Only views with default "N" record their closing size and position; "Y" and
                    // any other value change nothing. The edit is made in layoutDoc in memory, and
                    // this method does not save the file.
                    layoutNode = EltaDorApplication.layoutDoc.SelectSingleNode(Xpath);
                    if (layoutNode == null)
                        throw new Exception("Invalid PTCustomizeLayout Xml, id Missing");
                    defaultValue = layoutNode.Attributes["default"].Value;
                    if (!defaultValue.Equals("Y"))
                    {
                        //Update is made only if the default value is N for individual forms
                        if (defaultValue.Equals("N"))
                        {
                            //Check if the form to be updated is the profile picture
                            if (formName.Equals("ProfilePicture"))
                            {
                                // For "ProfilePicture", the position text is written into the size
                                // element and the position element is left as it was.
                                layoutNode.ChildNodes[1].ChildNodes[0].InnerText = formTop + ", " + formLeft;
                            }
                            else
                            {
                                //Update the size
                                layoutNode.ChildNodes[1].ChildNodes[0].InnerText = formSize.Width + ", " + formSize.Height;

                                //Update the position 
                                if (!formTop.Equals(-1000) || !formLeft.Equals(-1000))
                                {
                                    // Size is written as "width, height", which GetLayout's split
                                    // and Convert.ToInt32 accept. Position is skipped only when
                                    // both values are -1000; with top -1000 and left 50, the text
                                    // "-1000, 50" is still written.
                                    layoutNode.ChildNodes[1].ChildNodes[1].InnerText = formTop + ", " + formLeft;
                                }


                            }
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// To update the Config.LayoutXml Xml for the above all and open outside settings of a window
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="isAboveAll"></param>
        public static void UpdateLayoutXMLAboveAllAfterClose(string formName, Boolean isAboveAll)
        {
            if (formName.ToUpper().Equals("ASSET REPORT"))
            {
                formName = "DP Holding Report";
            }
            XmlNode layoutNode;
            string Xpath = string.Format("/Layout/View[@id='{0}']", formName);
            string defaultValue = null;

            if (EltaDorApplication.layoutDoc != null)
            {
                try
                {
                    // Unlike WriteLayoutXMLAfterClose, this method saves layoutFilename on every
                    // call that finds the view, even when the view is default "Y" and nothing
                    // changed.
                    layoutNode = EltaDorApplication.layoutDoc.SelectSingleNode(Xpath);
                    if (layoutNode == null)
                        throw new Exception("Invalid PTCustomizeLayout Xml, id Missing");
                    defaultValue = layoutNode.Attributes["default"].Value;
                    //Update is made only if the default value is N for individual forms
                    if (defaultValue.Equals("N"))
                    {
                        // ChildNodes indexing gives null past the end, so views with fewer
                        // children skip these writes. The fifth child of the user-defined block
                        // takes the above-all flag.
                        if (layoutNode.ChildNodes[1].ChildNodes[4] != null)
                        {
                            layoutNode.ChildNodes[1].ChildNodes[4].Attributes["checked"].Value = isAboveAll.ToString();
                        }
                        // The sixth, seventh or eighth child of the user-defined block receives
                        // OutSide, but only where the element at the same position in the default
                        // block is named "OpenOutSide". Position, not name, ties the two blocks
                        // together.
                        if (layoutNode.ChildNodes[1].ChildNodes[5] != null)
                        {
                            if (layoutNode.ChildNodes[0].ChildNodes[5].Name.Equals("OpenOutSide"))
                            {
                                layoutNode.ChildNodes[1].ChildNodes[5].Attributes["checked"].Value = OutSide.ToString();
                            }
                        }
                        if (layoutNode.ChildNodes[1].ChildNodes[6] != null)
                        {
                            if (layoutNode.ChildNodes[0].ChildNodes[6].Name.Equals("OpenOutSide"))
                            {
                                layoutNode.ChildNodes[1].ChildNodes[6].Attributes["checked"].Value = OutSide.ToString();
                            }
                        }
                        if (layoutNode.ChildNodes[1].ChildNodes[7] != null)
                        {
                            if (layoutNode.ChildNodes[0].ChildNodes[7].Name.Equals("OpenOutSide"))
                            {
                                layoutNode.ChildNodes[1].ChildNodes[7].Attributes["checked"].Value = OutSide.ToString();
                            }
                        }
                    }
                    EltaDorApplication.layoutDoc.Save(CustomizeUserInterface.layoutFilename);
                }
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// To update the Config.LayoutXml Xml for the title bar of a window
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="TitleBar"></param>
        public static void UpdateTitleBarInXML(string formName, Boolean TitleBar)
        {
            if (formName.ToUpper().Equals("ASSET REPORT"))
            {
                formName = "DP Holding Report";
            }
            XmlNode layoutNode;
            string Xpath = string.Format("/Layout/View[@id='{0}']", formName);
            string defaultValue = null;

            if (EltaDorApplication.layoutDoc != null)
            {
                try
                {
                    // For default "N" views, the title bar state is stored in the user-defined
                    // block and enabled is set to "True". The file is saved whatever the default
                    // flag is.
                    layoutNode = EltaDorApplication.layoutDoc.SelectSingleNode(Xpath);
                    if (layoutNode == null)
                        throw new Exception("Invalid PTCustomizeLayout Xml, id Missing");
                    defaultValue = layoutNode.Attributes["default"].Value;
                    if (defaultValue.Equals("N"))
                    {

                        layoutNode.ChildNodes[1].ChildNodes[2].Attributes["checked"].Value = TitleBar.ToString();
                        layoutNode.ChildNodes[1].ChildNodes[2].Attributes["enabled"].Value = "True";

                    }
                    EltaDorApplication.layoutDoc.Save(CustomizeUserInterface.layoutFilename);
                }
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// To update the Config.LayoutXml Xml for a checked setting of a window
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="Value"></param>
        public static void UpdateLayoutXML(string formName, Boolean Value)
        {
            XmlNode layoutNode;
            string Xpath = string.Format("/Layout/View[@id='{0}']", formName);
            string defaultValue = null;

            if (EltaDorApplication.layoutDoc != null)
            {

                try
                {
                    // Writes Value as "True" or "False" into the checked attribute of the sixth
                    // child of the user-defined block, or of the seventh child in one case below.
                    // The file is saved on every call that finds the view.
                    layoutNode = EltaDorApplication.layoutDoc.SelectSingleNode(Xpath);
                    if (layoutNode == null)
                        throw new Exception("Invalid PTCustomizeLayout Xml, id Missing");
                    defaultValue = layoutNode.Attributes["default"].Value;
                    if (defaultValue.Equals("N"))
                    {
#region objrelease

                        if(formName == "Int Net Position")
                        {
                            // && binds tighter than ||, so this condition means trading source
                            // "7", or client type "A" together with DynamicDealerAllClientsData
                            // being false. For example, source "3", client "A" and the flag true
                            // selects the sixth child.
                            if ((ConfigurationService.getTradingSource().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A")) && (!ConfigurationService.DynamicDealerAllClientsData)))
                            {

                                //When Trading Source in 7 or Dealer with  AllClient View then peform operation on 6
                                layoutNode.ChildNodes[1].ChildNodes[6].Attributes["checked"].Value = Value.ToString();
                            }
                            else
                            {
                                layoutNode.ChildNodes[1].ChildNodes[5].Attributes["checked"].Value = Value.ToString();
                            }

                        }
                        else
                        {
                            layoutNode.ChildNodes[1].ChildNodes[5].Attributes["checked"].Value = Value.ToString();
                        }
#endregion objrelease


                    }
                    EltaDorApplication.layoutDoc.Save(CustomizeUserInterface.layoutFilename);
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// To update the Config.LayoutXml Xml for message bar
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="TabName"></param>
        public static void WriteMessageBarLayoutXMLAfterClose(string formName, String TabName)
        {
            XmlNode layoutNode;
            string Xpath = string.Format("/Layout/View[@id='{0}']", formName);
            string defaultValue = null;

            if (EltaDorApplication.layoutDoc != null)
            {
                try
                {
                    // For default "N" views, the tab name is stored in the TabName attribute of
                    // the sixth child of the default block, not the user-defined one. That
                    // attribute must already exist, or .Value throws NullReferenceException. The
                    // file is saved on every call that finds the view.
                    layoutNode = EltaDorApplication.layoutDoc.SelectSingleNode(Xpath);
                    if (layoutNode == null)
                        throw new Exception("Invalid PTCustomizeLayout Xml, id Missing");
                    defaultValue = layoutNode.Attributes["default"].Value;
                    if (!defaultValue.Equals("Y"))
                    {
                        //Update is made only if the default value is N for individual forms
                        if (defaultValue.Equals("N"))
                        {
                            layoutNode.ChildNodes[0].ChildNodes[5].Attributes["TabName"].Value = TabName;
                        }
                    }
                    EltaDorApplication.layoutDoc.Save(CustomizeUserInterface.layoutFilename);
                }
                catch
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// To update the size in the Config.LayoutXml Xml on log out
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="Height"></param>
        /// <param name="Width"></param>
        public static void WriteLayoutXMLAfterLogOut(string formName, int Height, int Width)
        {
            XmlNode layoutNode;
            string Xpath = string.Format("/Layout/View[@id='{0}']", formName);
            string defaultValue = null;

            if (EltaDorApplication.layoutDoc != null)
            {
                try
                {
                    // For default "N" views, writes "width, height" into the user-defined size,
                    // putting Width first although the parameters list Height first. The change
                    // stays in layoutDoc, and this method does not save the file.
                    layoutNode = EltaDorApplication.layoutDoc.SelectSingleNode(Xpath);
                    if (layoutNode == null)
                        throw new Exception("Invalid PTCustomizeLayout Xml, id Missing");
                    defaultValue = layoutNode.Attributes["default"].Value;
                    if (defaultValue.Equals("N"))
                    {

                        layoutNode.ChildNodes[1].ChildNodes[0].InnerText = Width + ", " + Height;

                    }
                }
                catch
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// To update the Config.LayoutXml Xml whenever OrderForm is opened and closed.
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="formSize"></param>
        /// <param name="formTop"></param>
        /// <param name="formLeft"></param>
        public static void WriteLayoutXMLAfterOrderFormClose(string formName, Size formSize, int formTop, int formLeft)
        {
            XmlNode layoutNode;
            string Xpath = string.Format("/Layout/View[@id='{0}']", formName);
            string defaultValue = null;

            // The guard checks CacheUtil.LayoutDoc, while the node is read from
            // EltaDorApplication.layoutDoc.
            if (CacheUtil.LayoutDoc != null)
            {
                try
                {
                    // Stores size and position for default "N" views in layoutDoc without saving
                    // the file.
                    layoutNode = EltaDorApplication.layoutDoc.SelectSingleNode(Xpath);
                    if (layoutNode == null)
                        throw new Exception("Invalid CustomizeLayout Xml, id Missing");
                    defaultValue = layoutNode.Attributes["default"].Value;
                    //Update is made only if the default value is N for individual forms
                    if (!defaultValue.Equals("Y"))
                    {
                        if (defaultValue.Equals("N"))
                        {
                            try
                            {
                                // On Windows NT versions 6.x other than 6.0, the stored size is
                                // reduced by 10 in each direction; for example, 800 by 600 is
                                // written as "790, 590". Size is a struct, so only the local copy
                                // changes.
                                if (Environment.OSVersion.Platform == PlatformID.Win32NT
                                &&
                                Environment.OSVersion.Version.Major == 6 //for all 6.x (6.1 & 6.2 WindowSeven OS)
                                &&
                                Environment.OSVersion.Version.Minor != 0 //only 6.1 & 6.2 Version windows(all seven flavor's)
                                )
                                {
                                    formSize.Height -= 10;
                                    formSize.Width -= 10;
                                }
                            }
                            catch
                            {
                                //Suppress Not Mandatory Errors
                            }

                            layoutNode.ChildNodes[1].ChildNodes[0].InnerText = formSize.Width + ", " + formSize.Height;
                            // Unlike WriteLayoutXMLAfterClose, the position is written in every
                            // case, including -1000 values.
                            layoutNode.ChildNodes[1].ChildNodes[1].InnerText = formTop + ", " + formLeft;
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }



        /// <summary>
        /// To view the display / refresh of font settings
        /// </summary>
        /// <param name="selectedFontViewId"></param>
        /// <param name="fName"></param>
        /// <param name="fStyle"></param>
        /// <param name="fSize"></param>
        /// <returns></returns>
        public static ArrayList BuildFontList(string selectedFontViewId, string fName, FontStyle fStyle, string fSize)
        {
            // Uses the same first-entry-only staging as the other Build methods, under the key
            // "view~Font" with the value "name~style~size". The style goes through ToString, so
            // Bold | Italic with size "9.75" stages "Arial~Bold, Italic~9.75". The comma inside
            // the style is harmless because the value is split on "~".
            if (_customizeDOList.Count > 0)
            {
                foreach (CustomizeDO cDO in _customizeDOList)
                {
                    if (cDO.ViewName.Equals(selectedFontViewId) == false)
                    {
                        CustomizeDO newCustomizeDOView = new CustomizeDO();
                        if (newCustomizeDOView.ViewCustomizeDetails == null)
                        {
                            newCustomizeDOView.ViewCustomizeDetails = new Hashtable();
                        }

                        newCustomizeDOView.ViewName = selectedFontViewId;
                        newCustomizeDOView.ViewCustomizeDetails.Add(selectedFontViewId + "~Font", fName + "~" + fStyle + "~" + fSize);
                        _customizeDOList.Add(newCustomizeDOView);
                        break;
                    }
                    else
                    {
                        // Removing the old Font key before Add avoids Hashtable's duplicate-key
                        // exception.
                        _customizeDOList.Remove(cDO);
                        cDO.ViewCustomizeDetails.Remove(selectedFontViewId + "~Font");
                        cDO.ViewName = selectedFontViewId;
                        cDO.ViewCustomizeDetails.Add(selectedFontViewId + "~Font", fName + "~" + fStyle + "~" + fSize);
                        _customizeDOList.Add(cDO);
                        break;
                    }
                }
            }
            else
            {
                CustomizeDO newCustomizeDOView = new CustomizeDO();
                newCustomizeDOView.ViewName = selectedFontViewId;
                if (newCustomizeDOView.ViewCustomizeDetails == null)
                {
                    newCustomizeDOView.ViewCustomizeDetails = new Hashtable();
                }

                newCustomizeDOView.ViewCustomizeDetails.Add(selectedFontViewId + "~Font", fName + "~" + fStyle + "~" + fSize);
                _customizeDOList.Add(newCustomizeDOView);
            }
            return _customizeDOList;
        }



        /// <summary>
        /// To restore the selected font settings to that specific window
        /// </summary>
        /// <param name="selectedFontViewId"></param>
        /// <param name="applyAllFontFlag"></param>
        public static void RestoreFonts(string selectedFontViewId, int applyAllFontFlag)
        {
            // Backs up the font file before the first reset, then resets one view in fontDoc and
            // saves fontFilename. Unlike RestoreColors, an existing backup is never refreshed
            // here. Flag values other than 0 and 1 make the backup but change and save nothing.
            XmlNodeList nodeList;

            // To check for the tempaorary file

            if (File.Exists(destFontFilename) == false)
            {
                // Clearing read-only and other attributes lets the later Save overwrite
                // fontFilename.
                File.SetAttributes(fontFilename, FileAttributes.Normal);
                File.Copy(fontFilename, destFontFilename);
            }
            else
            {
                File.SetAttributes(fontFilename, FileAttributes.Normal);
            }

            nodeList = EltaDorApplication.CustomizeNodeList[2];
            // With flag 1, every view with the selected id and default "N" becomes "Y", and its
            // user-defined block gets the shared fontName, fontStyle and fontSize. Those fields
            // hold whatever GetFont, WriteToFontXmlFile or ApplyAll set last.
            if (applyAllFontFlag == 1)
            {
                foreach (XmlElement xElement in nodeList)
                {
                    if (xElement.GetAttribute("id").Equals(selectedFontViewId) && xElement.GetAttribute("default").Equals("N"))
                    {
                        xElement.SetAttribute("default", "Y");


                        xElement.ChildNodes[1].ChildNodes[0].InnerText = fontName;
                        xElement.ChildNodes[1].ChildNodes[1].InnerText = fontStyle.ToString();
                        xElement.ChildNodes[1].ChildNodes[2].InnerText = fontSize;
                    }
                }
                EltaDorApplication.fontDoc.Save(fontFilename);

            }
            else if (applyAllFontFlag == 0)
            {
                // With flag 0, only the first view with the selected id is checked. A view that is
                // already "Y" is left as it is; an "N" view becomes "Y" and keeps its stored
                // user-defined font.
                foreach (XmlElement xElement in nodeList)
                {
                    if (xElement.GetAttribute("id").Equals(selectedFontViewId))
                    {
                        if (!xElement.GetAttribute("default").Equals("N"))
                        { break; }
                        xElement.SetAttribute("default", "Y");
                        break;
                    }
                }
                EltaDorApplication.fontDoc.Save(fontFilename);

            }
        }

        /// <summary>
        /// To restore the selecte font settings in customize dialog
        /// </summary>
        public static void RestoreTrueSaveFont()
        {
            // Only deletes the font backup, so the font file saved by RestoreFonts stays as the
            // committed state.
            File.Delete(destFontFilename);
        }

        /// <summary>
        /// To restore the font settings ( both in the Config.FontXml file and the DataGrid) if Save == N in the customize dialog
        /// </summary>
        /// <param name="finalCustomizeDOList"></param>
        public static void RestoreFalseSaveFont(ArrayList finalCustomizeDOList)
        {
            // Writes the staged font entries into fontDoc and saves fontFilename only when at
            // least one view was written.
            CustomizeUserInterface.WriteToFontXmlFile(finalCustomizeDOList);
            if (CustomizeUserInterface.writeFontTrue == 1)
            {
                EltaDorApplication.fontDoc.Save(CustomizeUserInterface.fontFilename);
            }
        }

        /// <summary>
        /// To Write values in to XML File
        /// </summary>
        /// <param name="finalCustomizeDOList"></param>
        /// <returns></returns>
        public static int WriteToFontXmlFile(ArrayList finalCustomizeDOList)
        {
            int countListItems = 0;
            char[] splitChar = { '~' };
            String valueAttribute = null;
            CustomizeUserInterface.writeFontTrue = 0;
            // Index 2 of CustomizeNodeList supplies the font view elements, which are matched to
            // staged entries by id.
            XmlNodeList nodeList = EltaDorApplication.CustomizeNodeList[2];
            foreach (XmlElement xPathNode in nodeList)
            {
                foreach (CustomizeDO cDO in finalCustomizeDOList)
                {
                    if (xPathNode.GetAttribute("id").Equals(cDO.ViewName))
                    {
                        if (cDO.ViewCustomizeDetails.ContainsKey(cDO.ViewName + "~Font"))
                        {
                            valueAttribute = cDO.ViewCustomizeDetails[cDO.ViewName + "~Font"].ToString();
                            // Splitting "Arial~Bold, Italic~9.75" with a limit of 3 gives "Arial",
                            // "Bold, Italic" and "9.75". The style passes through
                            // ComputeFontStyle, so an unknown style is written back as "Regular".
                            String[] valueSplit = valueAttribute.Split(splitChar, 3);
                            xPathNode.Attributes["default"].Value = "N";
                            // The values go through the shared static font fields, so after this
                            // call they hold the last staged font, which RestoreFonts would then
                            // use.
                            fontName = valueSplit[0];
                            ComputeFontStyle(valueSplit[1]);
                            fontSize = valueSplit[2];
                            xPathNode.ChildNodes[1].ChildNodes[0].InnerText = fontName;
                            xPathNode.ChildNodes[1].ChildNodes[1].InnerText = fontStyle.ToString();
                            xPathNode.ChildNodes[1].ChildNodes[2].InnerText = fontSize;
                            countListItems++;
                            CustomizeUserInterface.writeFontTrue = 1;
                        }
                        // Same counting as in WriteToLayoutXmlFile: the counter runs across all
                        // views and is compared with this entry's total key count.
                        if (countListItems == cDO.ViewCustomizeDetails.Count)
                        {
                            break;
                        }
                    }
                }
            }
            return CustomizeUserInterface.writeFontTrue;
        }



        /// <summary>
        /// To apply selected font settings to all windows
        /// </summary>
        /// <param name="restoreFontFlag"></param>
        public static void ApplyAll(int restoreFontFlag, string fName, FontStyle fStyle, String fSize)
        {
            // Stores the arguments in the shared font fields and backs the font file up once to
            // the apply-all path. It then marks every font view "N" with the same user-defined
            // font and saves fontFilename.
            fontName = fName;
            fontStyle = fStyle;
            fontSize = fSize;
            // To check for the tempaorary file
            if (File.Exists(destApplyFontFilename) == false)
            {
                File.SetAttributes(fontFilename, FileAttributes.Normal);
                File.Copy(fontFilename, destApplyFontFilename);
            }
            else
            {
                File.SetAttributes(fontFilename, FileAttributes.Normal);
            }

            // To apply the same font for all windows
            XmlNodeList nodeList = EltaDorApplication.CustomizeNodeList[2];
            foreach (XmlElement xElement in nodeList)
            {
                xElement.SetAttribute("default", "N");
                xElement.ChildNodes[1].ChildNodes[0].InnerText = fontName;
                xElement.ChildNodes[1].ChildNodes[1].InnerText = fontStyle.ToString();
                // The size is parsed and rounded to a whole number using Math.Round's default
                // round-to-even rule, so "9.75" is stored as "10" and "10.5" as "10".
                xElement.ChildNodes[1].ChildNodes[2].InnerText = Convert.ToString(Math.Round(ConversionUtility.ToFontSize(fontSize)));
            }
            EltaDorApplication.fontDoc.Save(fontFilename);
        }


        /// <summary>
        /// To Delete the Temporary XML File in case of ApplyAll method
        /// </summary>
        public static void ApplyAllFontSave()
        {
            // Commits ApplyAll by deleting its backup, so a later CancelAll finds no apply-all
            // file to restore.
            File.Delete(destApplyFontFilename);
        }

       

        /// <summary>
        /// To restore the customize settings on Cancel and release the temporary files
        /// </summary>
        /// <param name="selectViewName"></param>
        /// <param name="restoreColorFlag"></param>
        /// <param name="restoreFontFlag"></param>
        /// <param name="applyAllFontFlag"></param>
        public static void CancelAll(string selectViewName, int restoreColorFlag, int restoreFontFlag, int applyAllFontFlag)
        {

            // To restore the customize settings on Cancel for the colors and fonts

            if (File.Exists(destColorFilename))
            {
                // The color backup is copied back only with flag 1 and a view other than "Data
                // View". A "Data View" reset exists only in the backup, so deleting the backup
                // discards it. Only files change here; colorDoc and fontDoc in memory are not
                // reloaded.
                if (restoreColorFlag == 1 && selectViewName != "Data View")
                {
                    File.Copy(destColorFilename, colorFilename, true);
                }
                File.Delete(destColorFilename);
            }

            if (File.Exists(destFontFilename))
            {
                if (restoreFontFlag == 1)
                {
                    // The font backup is restored before the apply-all backup, so when both flags
                    // are 1, the apply-all backup is what ends up in fontFilename.
                    File.Copy(destFontFilename, fontFilename, true);
                }
                File.Delete(destFontFilename);
            }

            // To release the tempaorary file for Apply all font
            if (File.Exists(destApplyFontFilename))
            {
                if (applyAllFontFlag == 1)
                {
                    File.Copy(destApplyFontFilename, fontFilename, true);//To set back the XML contents if user selects Cancel after ApplyAll
                }
                File.Delete(destApplyFontFilename);
            }

        }

        /// <summary>
        /// To clear the data within the customizeDO mainly after an explicit save [click on OK]
        /// </summary>
        public static void CloseAll()
        {
            // The font backups hold the fonts from the start of this session only.
            if (File.Exists(destFontFilename)) File.Delete(destFontFilename);
            // The color backup is left alone here; RestoreTrueSaveColor and CancelAll are the
            // methods that delete it.
            if (File.Exists(destApplyFontFilename)) File.Delete(destApplyFontFilename);
            // Clear the ArrayList objects used in the program
            foreach (CustomizeDO cDO in customizeDOList)
            {
                cDO.ViewCustomizeDetails.Clear();
                cDO.ViewName.Equals("");
            }
            // Emptying the staging list makes the next Build method call start a new first entry
            // instead of updating earlier staged ones.
            _customizeDOList.Clear();
            customizeDOList.Clear();
        }


        /// <summary>
        /// To update the properties of all the open views after there is a change in Interface
        /// </summary>
        public static void RefreshOpenViews(ArrayList customizeList)
        {
            // Calls Customize(null) on every open form that implements ICustomize and passes over
            // all other forms.
            FormCollection formCollection = System.Windows.Forms.Application.OpenForms;
            foreach (System.Windows.Forms.Form form in formCollection)
            {
                if (form is ICustomize)
                {
                    ((ICustomize)form).Customize(null);
                }
            }
        }


        /// <summary>
        /// To update the properties of specific view of there is a change in Interface
        /// </summary>
        public static void RefreshOpenView(System.Windows.Forms.Form _formInstance)
        {
            // A form that does not implement ICustomize is left unchanged.
            if (_formInstance is ICustomize)
            {
                ((ICustomize)_formInstance).Customize(null);
            }
        }

        /// <summary>
        /// Apply theme to the forms
        /// </summary>
        /// <param name="form"></param>
        public static void ApplyThemes(Form form)
        {
            try
            {
                // A null form returns early. Any exception during theming is swallowed by the
                // outer catch, so a failure leaves the form partly themed and nothing is reported
                // to the caller.
                if (form == null)
                {
                    return;
                }

                if (ConfigurationService.IsThemeEnabled())
                {
                    // The button lists are replaced only on the theme-enabled path. With themes
                    // off, they keep the lists from the previous call, and SetTheme keeps adding
                    // to them.
                    _buttonList = new List<Button>();
                    _buttonAdvList = new List<ButtonAdv>();

                    // With themes on, forms named OrderEntry, CommodityOrderEntryForm or
                    // MarketPicture are left unthemed; the derivative and fast order names pass
                    // the test either way.
                    if ((!form.Name.Equals("OrderEntry") && !form.Name.Equals("CommodityOrderEntryForm") && !form.Name.Equals("MarketPicture")) || (form.Name.Equals("DerivativeOrderEntry") || form.Name.Equals("DerivativeFastOrder") || form.Name.Equals("EquityFastOrder")))
                    {
                        if (!form.Name.Equals("MainForm"))
                        {
                            // MainForm keeps its own background, while every other form gets the
                            // stretched Form style image.
                            form.BackgroundImageLayout = ImageLayout.Stretch;
                            form.BackgroundImage = Themes.GetStyle("Form", "Normal");
                        }
                        for (int formControlCount = 0; formControlCount < form.Controls.Count; formControlCount++)
                        {
                            // Four named MainForm controls are skipped and keep their current
                            // appearance; all other direct children go through SetTheme.
                            if (form.Name.Equals("MainForm") &&
                                (form.Controls[formControlCount].Name.Equals("lblDateTime") ||
                                 form.Controls[formControlCount].Name.Equals("lblMDepthName") ||
                                 form.Controls[formControlCount].Name.Equals("pnlTabMessage") ||
                                 form.Controls[formControlCount].Name.Equals("pnlMessageBar")))
                                continue;

                            SetTheme(form.Controls[formControlCount]);
                        }
                    }
                }
                else
                {
                    // With themes off, the form background is cleared and the controls are walked
                    // again so SetTheme can reset colors and images.
                    // Themes.GetDefaultThemeSettings runs after the walk.
                    if (!form.Name.Equals("MainForm"))
                    {
                        form.BackgroundImage = null;
                    }
                    for (int formControlCount = 0; formControlCount < form.Controls.Count; formControlCount++)
                    {
                        if (form.Name.Equals("MainForm") &&
                            (form.Controls[formControlCount].Name.Equals("lblDateTime") ||
                             form.Controls[formControlCount].Name.Equals("lblMDepthName") ||
                             form.Controls[formControlCount].Name.Equals("pnlTabMessage") ||
                             form.Controls[formControlCount].Name.Equals("pnlMessageBar")))
                            continue;

                        SetTheme(form.Controls[formControlCount]);
                    }

                    Themes.GetDefaultThemeSettings();
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the theme for form controls
        /// </summary>
        /// <param name="control"></param>
        private static void SetTheme(Control control)
        {
            // Children are visited only through the form and through Panel, GroupBox, TabPage,
            // TabControl, the status bars, SplitContainer and SplitterPanel; children of other
            // container types are not themed.
            if (control != null)
            {
                if (ConfigurationService.IsThemeEnabled())
                {
                    control.BackgroundImageLayout = ImageLayout.Stretch;
                }
                // Labels, panels and buttons keep their foreground color and other controls take
                // the theme's. TreeView, TextBox and ComboBox are then set back to black below.
                if (!(control is Label) && !(control is Panel) && !(control is Button))
                {
                    control.ForeColor = Themes.getForeColor();
                }
                // Cases match the simple name of the runtime type, so a control whose class
                // derives from one of these types but has its own name matches no case.
                switch (control.GetType().Name)
                {
                    case "PropertyGrid":
                    case "Panel":
                    case "GroupBox":
                    case "TabPage":
                        if (ConfigurationService.IsThemeEnabled())
                        {
                            // Alpha 0 makes the back color fully transparent, which lets the
                            // parent's background image show through.
                            control.BackColor = Color.FromArgb(0, 255, 255, 255);
                        }
                        if (control.GetType().Name.Equals("Panel"))
                        {
                            foreach (Control cntrl in ((Panel)control).Controls)
                            {
                                SetTheme(cntrl);
                            }
                        }
                        else if (control.GetType().Name.Equals("GroupBox"))
                        {
                            foreach (Control cntrl in ((GroupBox)control).Controls)
                            {
                                SetTheme(cntrl);
                            }
                        }
                        else if (control.GetType().Name.Equals("TabPage"))
                        {
                            foreach (Control cntrl in ((TabPage)control).Controls)
                            {
                                SetTheme(cntrl);
                            }
                        }
                        break;

                    case "TabControl":
                    case "StatusBar":
                    case "StatusBarAdv":
                    case "MenuStrip":
                    case "SplitContainer":
                    case "SplitterPanel":
                        // Every control in this group first gets the Form style image;
                        // StatusBarAdv then replaces it with the Menu style.
                        control.BackgroundImage = ConfigurationService.IsThemeEnabled() ?
                            Themes.GetStyle("Form", "Normal") : null;
                        if (control.GetType().Name.Equals("Panel"))
                        {
                            foreach (Control cntrl in ((Panel)control).Controls)
                            {
                                SetTheme(cntrl);
                            }
                        }
                        else if (control.GetType().Name.Equals("GroupBox"))
                        {
                            foreach (Control cntrl in ((GroupBox)control).Controls)
                            {
                                SetTheme(cntrl);
                            }
                        }
                        else if (control.GetType().Name.Equals("TabControl"))
                        {
                            foreach (Control cntrl in ((TabControl)control).Controls)
                            {
                                SetTheme(cntrl);
                            }
                        }
                        else if (control.GetType().Name.Equals("StatusBar"))
                        {
                            foreach (Control cntrl in ((StatusBar)control).Controls)
                            {
                                SetTheme(cntrl);
                            }
                        }
                        else if (control.GetType().Name.Equals("StatusBarAdv"))
                        {
                            control.BackgroundImage = ConfigurationService.IsThemeEnabled() ? Themes.GetStyle("Menu", "Normal") : null;
                            ((StatusBarAdv)control).BackgroundColor = ConfigurationService.IsThemeEnabled() ? new Syncfusion.Drawing.BrushInfo(Color.Transparent) : new Syncfusion.Drawing.BrushInfo(SystemColors.ControlLight);
                            foreach (Control cntrl in ((StatusBarAdv)control).Controls)
                            {
                                SetTheme(cntrl);
                            }
                        }
                        else if (control.GetType().Name.Equals("MenuStrip"))
                        {
                            // Only top-level menu items are recolored. Each item must be a
                            // ToolStripMenuItem; any other item type makes the cast throw
                            // InvalidCastException, which ends the walk inside the catch in
                            // ApplyThemes.
                            foreach (ToolStripMenuItem item in ((MenuStrip)control).Items)
                            {
                                item.ForeColor = Themes.getForeColor();
                            }
                        }
                        else if (control.GetType().Name.Equals("SplitContainer"))
                        {
                            ((System.Windows.Forms.SplitContainer)control).BackColor = ConfigurationService.IsThemeEnabled() ?
                                Color.FromArgb(0, 255, 255, 255) : SystemColors.Control;
                            // Recursing into a SplitContainer reaches its SplitterPanel children,
                            // which the SplitterPanel branch then themes.
                            foreach (Control cntrl in ((System.Windows.Forms.SplitContainer)control).Controls)
                            {
                                SetTheme(cntrl);
                            }
                        }
                        else if (control.GetType().Name.Equals("SplitterPanel"))
                        {
                            ((System.Windows.Forms.SplitterPanel)control).BackColor = ConfigurationService.IsThemeEnabled() ?
                                Color.FromArgb(0, 255, 255, 255) : SystemColors.Control;
                            foreach (Control cntrl in ((System.Windows.Forms.SplitterPanel)control).Controls)
                            {
                                SetTheme(cntrl);
                            }
                        }
                        break;

                    case "TreeView":
                    case "TextBox":
                    case "ComboBox":
                        // This runs after the generic foreground step, so these input controls
                        // keep black text in both modes.
                        control.ForeColor = Color.Black;
                        break;

                    case "Button":
                    case "ButtonAdv":
                        ((Button)control).BackgroundImage = ConfigurationService.IsThemeEnabled() ?
                            Themes.GetStyle("Button", "Normal") : null;
                        // A control reaching this case must be a Button or derive from one,
                        // otherwise the cast throws. _buttonList is null until the first
                        // theme-enabled ApplyThemes call, so buttons themed before that call are
                        // not recorded.
                        if (_buttonList != null)
                        {
                            _buttonList.Add(control as Button);
                        }
                        break;

                    case "CheckBox":
                    case "RadioButton":
                    case "PictureBox":
                        // With themes off, these controls keep their current back color, because
                        // only the theme path changes it.
                        if (ConfigurationService.IsThemeEnabled())
                        {
                            control.BackColor = Color.Transparent;
                        }
                        break;

                    case "StatusBarPanel ":
                    case "StatusBarAdvPanel":
                    case "Label":
                        if (ConfigurationService.IsThemeEnabled())
                        {
                            control.BackColor = Color.Transparent;
                        }
                        break;

                    case "ToolStripEx":
                        if (ConfigurationService.IsThemeEnabled())
                        {
                            control.BackColor = Color.Transparent;
                            control.BackgroundImage = Themes.GetStyle("Menu", "Normal");
                        }
                        else
                        {
                            control.BackgroundImage = null;
                        }
                        break;

                    case "SecurityToolBar":
                        if (ConfigurationService.IsThemeEnabled())
                        {
                            control.BackColor = Color.Transparent;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the color equivalent by taking input as color in differnet form.
        /// </summary>
        /// <param name="color">format : red,green,blue</param>        
        /// <returns>color equivalent</returns>
        private static Color GetColorFromString(string color)
        {
            // Text "255, 128, 0" gives Color.FromArgb(255, 128, 0) with full alpha, since
            // Convert.ToInt32 ignores the spaces. Empty text splits into one empty part and
            // returns Color.Empty. Fewer than three parts throws IndexOutOfRangeException, and a
            // channel outside 0 to 255 makes Color.FromArgb throw ArgumentException.
            char[] tempSplitChar = { ',' };
            string[] rgbParts = color.Split(tempSplitChar);
            if (rgbParts != null && rgbParts.Length > 0 && rgbParts[0].Trim().Length > 0)
            {
                return Color.FromArgb(Convert.ToInt32(rgbParts[0]), Convert.ToInt32(rgbParts[1]), Convert.ToInt32(rgbParts[2]));
            }
            else
            {
                return Color.Empty;
            }
        }
    }
}
