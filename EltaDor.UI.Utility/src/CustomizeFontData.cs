/*
 * Edits an in-memory font settings document with one View per id, each holding Default and
 * UserDefined Name, Style and Size, plus a default attribute choosing which of the two is read.
 * AddData must run first, since every reader and editor dereferences _data. Each edit sets
 * _isDataChanged, and SaveXmlFile then copies the temp file in the application data folder over
 * the settings path. It never writes _data itself, so edits reach that path only once the document
 * has been saved to the temp file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Xml;
using EltaDor.Utility;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Holds the font settings XmlDocument (Font/View with Default and UserDefined Name, Style and
    /// Size) in memory and edits it, like CustomizeColorData does for colours.
    /// </summary>
    public class CustomizeFontData : ICustomizeData
    {
        #region Variable Declaration
        private XmlDocument _data = null;
        private string _xmlDocPath = null;
        /// <summary>
        /// Set by every edit and reset nowhere here, so after one change each later SaveXmlFile
        /// copies again.
        /// </summary>
        private bool _isDataChanged = false;
        private string _tempXmlFileName = "tmpCustomizeFont.xml";
        /// <summary>
        /// Joined to the file name without a separator, so the temp file lands inside the folder
        /// only if this path ends with one.
        /// </summary>
        private string _applicationDataPath = ConfigurationService.getApplicationDataPath();
        #endregion

        #region ICustomizeData Members
        public string AddData(string xmlDocPath, bool isLoadedBefore)
        {
            // Passes the current _data back, so re-registering a path keeps the loaded document;
            // isLoadedBefore is ignored by both overloads.
            return AddData(xmlDocPath, isLoadedBefore, _data);
        }
        /// <summary>
        /// Keeps the caller's document; returns the temp file path, or null for an empty path.
        /// </summary>
        public string AddData(string xmlDocPath, bool isLoadedBefore, XmlDocument data)
        {
            // On an empty path nothing is stored, so the previous path and document stay.
            if (string.IsNullOrEmpty(xmlDocPath))
            {
                return null;
            }
            _xmlDocPath = xmlDocPath;
            _data = data;
            return _applicationDataPath + _tempXmlFileName;
        }
        public XmlDocument GetData()
        {
            return _data;
        }
        /// <summary>
        /// Writes the font (changedValue) as the view's UserDefined Name, Style and Size.
        /// </summary>
        public bool SetValue(string selectedViewID, string viewName, string attributeName, string selectedProperty, object changedValue)
        {
            // A non-Font value throws InvalidCastException. Style and Size are stored via
            // ToString: Bold|Italic becomes "Bold, Italic", and a size of 9.75 follows the current
            // culture, e.g. "9,75" where comma is the decimal separator.
            Font font = (Font)changedValue;
            SetUserDefined(selectedViewID, "Name", font.Name);
            SetUserDefined(selectedViewID, "Style", font.Style.ToString());
            SetUserDefined(selectedViewID, "Size", font.Size.ToString());
            return true;
        }
        /// <summary>
        /// value holds the element name (Name, Style or Size) at 0 and its new text at 1.
        /// </summary>
        public bool SetParticularValue(string selectedViewID, string viewName, string attributeName, ArrayList value)
        {
            SetUserDefined(selectedViewID, value[0].ToString(), value[1].ToString());
            return true;
        }
        public CustomizeAttributes GetValue(string selectedViewID, string viewName, string attributeName)
        {
            CustomizeAttributes ca = new CustomizeAttributes();
            XmlElement viewNode = (XmlElement)_data.SelectSingleNode("Font/View[@id='" + selectedViewID + "']");
            if (viewNode != null)
            {
                // Y in either case selects Default; any other value, including a missing
                // attribute, selects UserDefined.
                string part = viewNode.GetAttribute("default").ToUpper().Equals("Y") ? "Default" : "UserDefined";
                XmlNode fontNode = viewNode.SelectSingleNode(part);
                ca.FontName = fontNode.SelectSingleNode("Name").InnerText;
                ca.FontStyle = fontNode.SelectSingleNode("Style").InnerText;
                ca.FontSize = fontNode.SelectSingleNode("Size").InnerText;
            }
            return ca;
        }
        /// <summary>
        /// An unknown view id throws NullReferenceException before the change flag is set.
        /// </summary>
        public void SetDefaultValue(string selectedViewID, string defaultValue)
        {
            ((XmlElement)_data.SelectSingleNode("Font/View[@id='" + selectedViewID + "']")).SetAttribute("default", defaultValue);
            _isDataChanged = true;
        }
        public void ClearData()
        {
            _data = null;
        }
        public bool SaveXmlFile()
        {
            try
            {
                if (_isDataChanged)
                {
                    // Overwrites the settings file, and the temp file stays until DeleteTempFile.
                    // A false result means either that nothing changed or that the copy failed.
                    new System.IO.FileInfo(_applicationDataPath + _tempXmlFileName).CopyTo(_xmlDocPath, true);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public bool DeleteTempFile()
        {
            try
            {
                // FileInfo.Delete does nothing for a missing file, so this returns true even when
                // no temp file existed.
                new System.IO.FileInfo(_applicationDataPath + _tempXmlFileName).Delete();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public void SetViewAttributesToDefault(string selectedViewID)
        {
            // Only the flag changes and the UserDefined values stay, so setting it back to N
            // brings them back.
            SetDefaultValue(selectedViewID, "Y");
        }
        /// <summary>
        /// With a view id, that view's UserDefined font is copied to every view; without one,
        /// every view goes back to its Default font.
        /// </summary>
        public void ApplyToAllViews(string attributeName, string selectedProperty, object changedValue)
        {
            // attributeName carries a view id here; null or empty resets every view instead.
            XmlNode source = string.IsNullOrEmpty(attributeName) ? null : _data.SelectSingleNode("Font/View[@id='" + attributeName + "']/UserDefined");
            // An id whose view has no UserDefined returns without changing anything or setting the
            // flag.
            if (!string.IsNullOrEmpty(attributeName) && source == null)
            {
                return;
            }
            foreach (XmlElement viewNode in _data.SelectNodes("Font/View"))
            {
                if (source == null)
                {
                    viewNode.SetAttribute("default", "Y");
                }
                else
                {
                    viewNode.SetAttribute("default", "N");
                    // Each view gets its own deep clone, so later edits to one view leave the
                    // others alone; a view without UserDefined makes ReplaceChild throw.
                    viewNode.ReplaceChild(source.CloneNode(true), viewNode.SelectSingleNode("UserDefined"));
                }
            }
            _isDataChanged = true;
        }
        #endregion

        private void SetUserDefined(string selectedViewID, string elementName, string text)
        {
            XmlElement viewNode = (XmlElement)_data.SelectSingleNode("Font/View[@id='" + selectedViewID + "']");
            // Switching to N makes GetValue read the edited UserDefined values; a missing view or
            // element throws NullReferenceException.
            viewNode.SetAttribute("default", "N");
            viewNode.SelectSingleNode("UserDefined/" + elementName).InnerText = text;
            _isDataChanged = true;
        }
    }
}
