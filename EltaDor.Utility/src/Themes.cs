using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.IO;

namespace EltaDor.Utility
{
    /// <summary>
    /// Utility class to handle the presentation theme - colors and styles
    /// </summary>
    public class Themes
    {
        #region Private Members

        private const string STYLE_NORMAL = "Normal";
        private const string STYLE_OVER = "Over";
        private const string IMAGE_NAME = "ImageName";
        private const string IS_DEFAULT = "IsDefault";
        private const string THEME_NAME = "Name";
        private const string TEXT_COLOR = "TextColor";

        private static Dictionary<string, Image> _buttonImageList;
        private static Dictionary<string, Image> _formImageList;
        private static Dictionary<string, Image> _menuImageList;

        private static string _themesPath;
        private static string _formImagePath;
        private static string _buttonImagePath;
        private static string _menuImagePath;
        private static string _xmlDocumentPath;
        private static XmlDocument _themesDoc;
        private static Color _textColor;

        #endregion

        #region Constructor

        /// <summary>
        /// Loads the default theme once when the class is first used; a failure here makes every
        /// later use of the class throw.
        /// </summary>
        static Themes()
        {
            _buttonImageList = new Dictionary<string, Image>();
            _formImageList = new Dictionary<string, Image>();
            _menuImageList = new Dictionary<string, Image>();

            _themesPath = ConfigurationService.getThemesPath();
            _formImagePath = _themesPath + "\\" + THEMES_FORM;
            _buttonImagePath = _themesPath + "\\" + THEMES_BUTTON;
            _menuImagePath = _themesPath + "\\" + THEMES_MENU;
            _xmlDocumentPath = ConfigurationService.getThemesXmlPath();
            _textColor = Color.Black;

            // Sets the three image lists and the text colour from the XML file.
            GetDefaultThemeSettings();
        }

        #endregion

        #region Public Members

        public static Color TextColor
        {
            get { return _textColor; }
        }

        /// <summary>
        /// Function to return the style image for a given control and style
        /// </summary>
        /// <param name="controlName">Control name</param>
        /// <param name="style">Style key name eg: "Normal", "Over"</param>
        /// <returns>Image</returns>
        public static Image GetStyle(string controlName, string style)
        {
            try
            {
                switch (controlName)
                {
                    case THEMES_FORM:
                        // A missing style key throws and is turned into null by the catch below.
                        return _formImageList[style];
                    case THEMES_BUTTON:
                        // The button list may be empty, or null if loading failed; both give null.
                        if (_buttonImageList.Count > 0)
                        {
                            return _buttonImageList[style];
                        }
                        else
                        {
                            return null;
                        }

                    case THEMES_MENU:
                        return _menuImageList[style];
                }
            }
            catch 
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Function to set theme as default and reload the new theme.
        /// </summary>
        /// <param name="themeName">Name of the theme which is to be set default</param>
        public static void SetDefaultTheme(string themeName)
        {
            // Every theme is first marked "N" so exactly one ends up default.
            string xPath = "Themes/Theme";
            XmlNodeList themes = _themesDoc.SelectNodes(xPath);
            foreach(XmlNode theme in themes)
            {
                theme.Attributes[IS_DEFAULT].Value = "N";
            }

            // The name is put into the XPath unescaped, so a name containing a quote breaks the
            // query.
            xPath = "/Themes/Theme[@Name='" + themeName + "']";
            XmlNode selectedTheme = _themesDoc.SelectSingleNode(xPath);
            if(selectedTheme == null)
            {
                // If the name matches nothing the file is not saved, but the in-memory flags stay
                // cleared.
                return;
            }

            selectedTheme.Attributes[IS_DEFAULT].Value = "Y";
            // Saves before reloading because the reload reads the file from disk again.
            _themesDoc.Save(_xmlDocumentPath);

            //refresh data back
            GetDefaultThemeSettings();
        }

        /// <summary>
        /// Function to get list of theme names and whether they are default or not
        /// </summary>
        /// <returns>Theme listing as Dictionary of "Theme Name", "Is default or not" </returns>
        public static Dictionary<string, bool> GetThemesList()
        {
            try
            {
                string xPath = "Themes/Theme";
                XmlNodeList themes = _themesDoc.SelectNodes(xPath);
                if(themes == null || themes.Count == 0)
                    return null;

                Dictionary<string, bool> themeList = new Dictionary<string, bool>();

                foreach(XmlNode theme in themes)
                {
                    string themeName = theme.Attributes[THEME_NAME].Value;
                    string isDefaultTheme = theme.Attributes[IS_DEFAULT].Value;

                    // Duplicate theme names make Add throw, and the whole list comes back null.
                    themeList.Add(themeName, ConvertToBool(isDefaultTheme));
                }

                return themeList;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Function to get the default theme settings from the Xml file
        /// </summary>
        public static void GetDefaultThemeSettings()
        {
            // Each call reloads the XML document, so the file is read three times.
            _formImageList = GetDefaultThemeSettings(_formImagePath, THEMES_FORM);
            _buttonImageList = GetDefaultThemeSettings(_buttonImagePath, THEMES_BUTTON);
            _menuImageList=GetDefaultThemeSettings(_menuImagePath, THEMES_MENU);           
        }

        /// <summary>
        /// Function to obtain the default theme color scheme.
        /// </summary>
        /// <returns>Color struct representing the text color of the theme</returns>
        public static Color getForeColor()
        {
            Color selectedForeColor = new Color();
            selectedForeColor = default(Color);
            // Color is a struct, so this test is always true; an unset value yields Black from the
            // constructor.
            if (_textColor != null)
            {
                selectedForeColor = _textColor;
            }
            return selectedForeColor;
        }
        /// <summary>
        /// Function to examine the themes xml file and load the default theme
        /// </summary>
        /// <param name="controlPath">Path of the images in relation to the base path</param>
        /// <param name="controlName">Name of the control to which the image settings need to be applied.</param>
        private static Dictionary<string, Image> GetDefaultThemeSettings(string controlPath, string controlName)
        {
            Dictionary<string, Image> theme = new Dictionary<string, Image>();
            try
            {
                if (!string.IsNullOrEmpty(_xmlDocumentPath))
                {
                    // Replaces the shared document, which SetDefaultTheme and GetThemesList also
                    // read.
                    _themesDoc = new XmlDocument();
                    _themesDoc.Load(_xmlDocumentPath);

                    string xPath = "//Themes/Theme[@IsDefault='Y']";
                    XmlNode node = _themesDoc.SelectSingleNode(xPath);
                    // With no default theme, null is returned and GetStyle treats the null list as
                    // an error, giving null.
                    if (node == null)
                        return null;

                    string themeName = node.Attributes[THEME_NAME].Value;
                    string textColor = node.Attributes[TEXT_COLOR].Value;
                    // Set once per call, so the colour comes from the last control type loaded.
                    _textColor = ConvertToColor(textColor);

                    if (!string.IsNullOrEmpty(controlName))
                    {
                        xPath = "//Themes/Theme[@Name='" + themeName + "']" + "/" + controlName;
                        node = _themesDoc.SelectSingleNode(xPath);

                        string normalImage = string.Empty;
                        string completeImagePath = string.Empty;

                        if (node != null)
                        {
                            // The first child is the normal image; buttons also need a second
                            // child for the hover image.
                            normalImage = node.ChildNodes[0].Attributes[IMAGE_NAME].Value;
                            completeImagePath = _themesPath + "\\" + controlName + "\\" + normalImage;

                            if (File.Exists(completeImagePath))
                            {
                                theme.Add(STYLE_NORMAL, Image.FromFile(completeImagePath));
                                if (controlName.Equals(THEMES_BUTTON))
                                {
                                    normalImage = node.ChildNodes[1].Attributes[IMAGE_NAME].Value;
                                    string overImagePath = _themesPath + "\\" + controlName + "\\" + normalImage;
                                    // A missing hover file falls back to the normal image, so both
                                    // keys are always present for buttons.
                                    theme.Add(STYLE_OVER, Image.FromFile(File.Exists(overImagePath) ? overImagePath : completeImagePath));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }

            return theme;
        }

        /// <summary>
        /// Function to convert a comma seperated value to color value
        /// </summary>
        /// <param name="color">Comma seperated value RGB values - (0-255),(0-255),(0-255) </param>
        /// <returns>Color structure</returns>
        private static Color ConvertToColor(string color)
        {
            try
            {
                Char[] splitChar = new Char[] { ',' };
                // At most three parts; "255,128,0" gives orange, and a fourth value stays in the
                // blue part and fails to parse.
                string[] colorSet = color.Split(splitChar, 3);

                int red = Convert.ToInt32(colorSet[0]);
                int green = Convert.ToInt32(colorSet[1]);
                int blue = Convert.ToInt32(colorSet[2]);

                // Values outside 0 to 255 throw and fall back to black.
                return Color.FromArgb(red, green, blue);
            }
            catch
            {

                return Color.Black;

            }
            
        }

        /// <summary>
        /// Function to convert the string Y/N values to boolean
        /// </summary>
        /// <param name="boolValue">Y/N string</param>
        /// <returns>True/False value</returns>
        private static bool ConvertToBool(string boolValue)
        {
            try
            {
                // Anything other than empty or "N" in any case counts as true, e.g. "Y" or "yes".
                if (string.IsNullOrEmpty(boolValue) || boolValue.ToUpper().Equals("N"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false; 
            }
        }

        #endregion

        #region Enum Members

        public const string THEMES_FORM = "Form";
        public const string THEMES_BUTTON = "Button";
        public const string THEMES_MENU = "Menu";

        public const string THEMES_STYLE_NORMAL = "Normal";
        public const string THEMES_STYLE_OVER = "Over";

        #endregion
    }
}
