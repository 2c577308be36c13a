/*
 * Keeps an XML document of per-view color settings in memory and reads and edits colors stored
 * under Color/View[@id]/Attribute[@name] nodes. AddData with a document must run first: it stores
 * the document and target path and returns a temp file path under the application data folder.
 * Edits set the Attribute's "default" flag and mark the data as changed. GetValue uses that flag
 * to read either the Default or the UserDefined "R,G,B" text. SaveXmlFile copies whatever file
 * sits at the temp path over the target path, so the edited document must be written there before
 * it is called.
 */
#region NameSpaces
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using EltaDor.Utility;

#endregion

namespace EltaDor.UI.Utility
{
    public class CustomizeColorData : ICustomizeData
    {
        #region Variable Declaration
        /// <summary>
        /// Null until AddData is given a document and again after ClearData; SetValue,
        /// SetDefaultValue, SetViewAttributesToDefault and ApplyToAllViews have no try block and
        /// throw while it is null.
        /// </summary>
        private XmlDocument _data = null;
        private string _xmlDocPath = null;
        // To suggest for saving
        private bool _isDataChanged = false;
        /// <summary>
        /// Joined to the data path by plain concatenation, so any separator must come from the data
        /// path itself.
        /// </summary>
        private string _tempXmlFileName = "tmpCustomizeColor.xml";
        /// <summary>
        /// Read once per instance when it is constructed.
        /// </summary>
        private string _applicationDataPath = ConfigurationService.getApplicationDataPath();
        #endregion

        #region Constructor
        public CustomizeColorData()
        {
        }
        #endregion

        #region ICustomizeData Members
        /// <summary>
        /// Stores nothing and returns null in every case, so callers must use the overload that
        /// takes a document.
        /// </summary>
        public string AddData(string xmlDocPath, bool isLoadedBefore)
        {
            return null;
        }
        /// <summary>
        /// A null or empty path returns null and leaves any earlier path and document in place.
        /// </summary>
        public string AddData(string xmlDocPath, bool isLoadedBefore, XmlDocument data)
        {
            try
            {
                if (!string.IsNullOrEmpty(xmlDocPath))
                {
                    this._xmlDocPath = xmlDocPath;
                    this._data = new XmlDocument();
                    // _data now refers to the caller's document itself, so edits made here show up
                    // in the caller's instance.
                    this._data = data;
                    return this._applicationDataPath + this._tempXmlFileName;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the same reference given to AddData, or null before AddData and after ClearData.
        /// </summary>
        public XmlDocument GetData()
        {
            return _data;
        }
        public bool SetValue(string selectedViewID, string viewName, string attributeName, string selectedProperty, object changedValue)
        {
            string strXPath = "Color/View[@id='" + selectedViewID + "']/Attribute[@name='" + selectedProperty + "']";
            
            XmlNode viewNode = _data.SelectSingleNode(strXPath);
            // Setting "N" makes GetValue read UserDefined instead of Default for every color of
            // this attribute.
            viewNode.Attributes["default"].InnerText = "N";

            XmlElement userDefinedNode = (XmlElement)_data.SelectSingleNode(strXPath +"/"+ attributeName + "/UserDefined");
            // Replaces the text of the first child of UserDefined, so that element must already
            // contain a text node. GetColorFromString later expects "R,G,B" text, and any other
            // string form reads back as black.
            userDefinedNode.ChildNodes.Item(0).InnerText = changedValue.ToString();
            _isDataChanged = true;
            return true;
        }
        /// <summary>
        /// Here attributeName is the Attribute's name attribute, the role selectedProperty has in
        /// SetValue. Any missing node or attribute lands in the catch and returns whatever colors
        /// were set so far.
        /// </summary>
        public CustomizeAttributes GetValue(string selectedViewID, string viewName, string attributeName)
        {
            CustomizeAttributes ca = new CustomizeAttributes();
            try
            {
                string strXPath = "Color/View[@id='" + selectedViewID + "']/Attribute[@name =" + "'" + attributeName + "']";

                XmlElement strColorNode = (XmlElement)_data.SelectSingleNode(strXPath);
                string prop = strColorNode.Attributes["prop"].InnerText;
                string IsDefault = strColorNode.Attributes["default"].InnerText;
                // To check what attribute is present
                if (!string.IsNullOrEmpty(prop))
                {
                    if (prop.ToUpper().Equals("BOTH"))
                    {
                        strXPath = strXPath + "/" + "BackgroundColor";
                        strColorNode = (XmlElement)_data.SelectSingleNode(strXPath);
                        // An empty "default" value leaves the colors at their default,
                        // Color.Empty.
                        if (!string.IsNullOrEmpty(IsDefault))
                        {
                            if (IsDefault.ToUpper().Equals("Y"))
                            {
                                ca.BackgroundColor = GetColorFromString(strColorNode.GetElementsByTagName("Default")[0].InnerText);
                                // The foreground color is read from the node right after
                                // BackgroundColor, so the XML must place ForegroundColor
                                // immediately after it.
                                ca.ForegroundColor = GetColorFromString(((XmlElement)strColorNode.NextSibling).GetElementsByTagName("Default")[0].InnerText);
                            }
                            else
                            {
                                ca.BackgroundColor = GetColorFromString(strColorNode.GetElementsByTagName("UserDefined")[0].InnerText);
                                ca.ForegroundColor = GetColorFromString(((XmlElement)strColorNode.NextSibling).GetElementsByTagName("UserDefined")[0].InnerText);
                            }
                        }
                    }
                    else if (prop.ToUpper().Equals("BACKGROUND"))
                    {
                        strXPath = strXPath + "/" + "BackgroundColor";
                        strColorNode = (XmlElement)_data.SelectSingleNode(strXPath);
                        if (!string.IsNullOrEmpty(IsDefault))
                        {
                            if (IsDefault.ToUpper().Equals("Y"))
                            {
                                ca.BackgroundColor = GetColorFromString(strColorNode.GetElementsByTagName("Default")[0].InnerText);
                            }
                            else
                            {
                                ca.BackgroundColor = GetColorFromString(strColorNode.GetElementsByTagName("UserDefined")[0].InnerText);
                            }
                        }
                    }
                    else
                    {
                        strXPath = strXPath + "/" + "ForegroundColor";
                        strColorNode = (XmlElement)_data.SelectSingleNode(strXPath);
                        if (!string.IsNullOrEmpty(IsDefault))
                        {
                            if (IsDefault.ToUpper().Equals("Y"))
                            {
                                ca.ForegroundColor = GetColorFromString(strColorNode.GetElementsByTagName("Default")[0].InnerText);
                            }
                            else
                            {
                                ca.ForegroundColor = GetColorFromString(strColorNode.GetElementsByTagName("UserDefined")[0].InnerText);
                            }
                        }
                    }
                }
                // An empty prop returns the attributes with both colors left empty.
                return ca;
            }
            catch
            {
                return ca;
            }
        }
        /// <summary>
        /// Reads the text of the first descendant element named "default", not the "default"
        /// attribute that the other methods write. Returns null if the view or that element is
        /// missing.
        /// </summary>
        public string IsDefault(string selectedViewID)
        {
            try
            {
                XmlNode viewNode = _data.SelectSingleNode("Color/View[@id='" + selectedViewID + "']");
                XmlElement viewElemenet = (XmlElement)viewNode;
                string isDefault = viewElemenet.GetElementsByTagName("default")[0].InnerText;
                return isDefault;
            }
            catch
            {
                return null;
            }
        }
        public void SetDefaultValue(string selectedViewID, string defaultValue)
        {
            string strXPath = "Color/View[@id='" + selectedViewID + "']/Attribute";
            // If no Attribute matches, nothing is set but the data is still marked changed. An
            // Attribute without a "default" attribute throws.
            foreach (XmlNode viewNode in _data.SelectNodes(strXPath))
                viewNode.Attributes["default"].InnerText = defaultValue;
            _isDataChanged = true;
        }
        public void ClearData()
        {
            // Only the document is dropped; the target path and changed flag stay as they were.
            _data = null;
        }
        /// <summary>
        /// Overwrites the target path with the temp file. Returns false when nothing changed or the
        /// copy fails, for example when the temp file is absent. The changed flag is not reset
        /// afterward.
        /// </summary>
        public bool SaveXmlFile()
        {
            try
            {
                if (_isDataChanged)
                {
                    FileInfo sfile = new FileInfo(_applicationDataPath + this._tempXmlFileName);
                    sfile.CopyTo(_xmlDocPath, true);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// FileInfo.Delete does nothing for a missing file, so true is returned then as well.
        /// </summary>
        public bool DeleteTempFile()
        {
            try
            {
                FileInfo sfile = new FileInfo(_applicationDataPath + this._tempXmlFileName);
                sfile.Delete();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// "255,128,0" gives Color.FromArgb(255,128,0), and parts after the third are ignored.
        /// Fewer than three parts gives black. Null text, non-numeric parts, or values outside
        /// 0–255, which make FromArgb throw, also end as black.
        /// </summary>
        private Color GetColorFromString(string colorValue)
        {
            try
            {
                string[] colorArr = colorValue.Split(',');
                if (colorArr != null && colorArr.Length > 2)
                {
                    Color returnColor = Color.FromArgb(Convert.ToInt16(colorArr[0]), Convert.ToInt16(colorArr[1]), Convert.ToInt16(colorArr[2]));
                    return returnColor;
                }
                else
                {
                    return Color.Black;
                }

            }
            catch
            {
                return Color.Black;
            }
        }
        public void SetViewAttributesToDefault(string selectedViewID)
        {
            string strXPath = "Color/View[@id='" + selectedViewID + "']";
            XmlNode viewNode = _data.SelectSingleNode(strXPath);
            // Every direct child of the view must carry a "default" attribute. A missing view or a
            // child without attributes throws.
            for (int i = 0; i < viewNode.ChildNodes.Count; i++)
            {
                viewNode.ChildNodes[i].Attributes["default"].InnerText = "Y";
            }
            _isDataChanged = true;
        }
        public void ApplyToAllViews(string attributeName, string selectedProperty, object changedValue)
        {
            string strXPath = "Color/View";
            XmlNodeList viewNodeList = _data.SelectNodes(strXPath);
            // Every Attribute of every view is set back to "Y", so GetValue reads Default colors
            // everywhere afterward.
            foreach (XmlNode viewNode in viewNodeList)
            {
                for (int i = 0; i < viewNode.ChildNodes.Count; i++)
                {
                    viewNode.ChildNodes[i].Attributes["default"].InnerText = "Y";
                }
            }
            _isDataChanged = true;
        }
        #endregion
    }
}
