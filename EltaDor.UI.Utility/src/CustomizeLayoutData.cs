using System;
using System.Collections.Generic;
using System.Xml;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Holds one view-layout XML document in memory and tracks whether it was edited, so the file
    /// is only copied back when something changed.
    /// </summary>
    public class CustomizeLayoutData:ICustomizeData
    {
        #region Private Memebers

        // Data member to holds tempxmlfilename
        private string _tempXmlFileName = "tmpCustomizeLayout.xml";

        // application data path where the temp file is placed
        string _applicationDataPath = EltaDor.Utility.ConfigurationService.getApplicationDataPath();

        // XML Document which holds data loaded from xml document using AddData method 
        private XmlDocument _data = null;

        // Data memeber to hold the xml document path
        private string _xmlDocPath = null;

        // data memeber to indicate whether the data is changed or not
        // if it is false there is not need to save the file.
        private bool _isDataChanged = false;

        #endregion
        #region ICustomizeData Members

        public string AddData(string xmlDocPath, bool isLoadedBefore)
        {
            return null;

        }
        /// <summary>
        /// Keeps a reference to the caller's document rather than loading from disk. Returns the
        /// temp file path, or null when the path is empty or anything throws.
        /// </summary>
        public string AddData(string xmlDocPath, bool isLoadedBefore, XmlDocument data)
        {
            try
            {
                if(!string.IsNullOrEmpty(xmlDocPath)) 
                {
                    // store the xml document path for future reference. will be used while saving the file. 
                    _xmlDocPath = xmlDocPath;

                    _data = new XmlDocument();                    
                    _data = data;
                    return _applicationDataPath + _tempXmlFileName;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        public XmlDocument GetData()
        {
            return _data;
        }

        /// <summary>
        /// Sets the attribute directly on the view node when attributeName is "default" (any case)
        /// and there is no child. Otherwise it writes the named attribute on the UserDefined child
        /// and sets the view's default flag to "N". Throws if the view, child or attribute is
        /// absent from the document.
        /// </summary>
        public bool SetValue(string selectedViewID, string viewName, string attributeName, string childName, object changedValue)
        {
            // get the color or font of selected view..
            string xPath = "Layout/View[@id='" + selectedViewID + "']";
            // The "default" flag lives on the View node itself, so no child lookup is needed.
            if (string.IsNullOrEmpty(childName) && !string.IsNullOrEmpty(attributeName) && attributeName.ToUpper().Equals("DEFAULT"))
            {
                // SPECIAL CASE DEFAULT MEMBER WILL BE SAVED DIRECTLY IN THE VIEW NODE. SO NO NEED TO FIND THE CHILD.
                XmlNode nodeVal = this._data.SelectSingleNode(xPath);
                nodeVal.Attributes["default"].InnerText = changedValue.ToString();                
            }
            else if (!string.IsNullOrEmpty(childName) && !string.IsNullOrEmpty(attributeName))
            {
                XmlNode nodeVal = this._data.SelectSingleNode(xPath);                
                // as it is manually changed it is not default...
                nodeVal.Attributes["default"].InnerText = "N";
                xPath += "/UserDefined/" + childName;
                
                nodeVal = this._data.SelectSingleNode(xPath);
                // save the color or font in user node to be loaded while reloading..
                nodeVal.Attributes[attributeName].InnerText = changedValue.ToString();

            }
            // With tab-wise market watch, the same change is mirrored onto the container view. The
            // recursive call passes "MarketWatchContainer" as the view name, so it does not match
            // here again and recursion stops after one level.
            if(PreferencesController.IsMarketWatchTabWise && viewName.Trim().ToUpper().Equals("MARKET WATCH"))
            {
                SetValue("MarketWatchContainer", "MarketWatchContainer", attributeName, childName, changedValue);
            }
            // data is changed..
            this._isDataChanged = true;
            return true;
        }

        /// <summary>
        /// Reads the colours from the Color section for one attribute of a view. The prop attribute
        /// chooses the part read: "BOTH", "BACKGROUND" or anything else (foreground). Any lookup
        /// failure is swallowed and leaves the unset colours at their defaults.
        /// </summary>
        public CustomizeAttributes GetValue(string selectedViewID, string viewName, string attributeName)
        {
            CustomizeAttributes btnuCAttributes = new CustomizeAttributes();
            try
            {
                // get the color or font of selected view..
                string xPath = "Color/View[@id='" + selectedViewID + "']/Attribute[@name ='" + attributeName + "']";
                XmlElement nodeVal = (XmlElement)this._data.SelectSingleNode(xPath);

                // get the attribute is means font , both or background
                string attribute = nodeVal.Attributes["prop"].InnerText;
                //get the default is yell to to know it is changed by user or user accepted ...
                string defaultAttrib = nodeVal.Attributes["default"].InnerText;

                if (!string.IsNullOrEmpty(attribute))
                {
                    // if contains both
                    if (attribute.ToUpper().Equals("BOTH"))
                    {
                        // advance the xpath to back ground color
                        xPath += "/BackgroundColor";
                        nodeVal = (XmlElement)this._data.SelectSingleNode(xPath);
                        // if teh attribute is default than attribute yell other wise no.
                        if (!string.IsNullOrEmpty(defaultAttrib))
                        {
                            // "Y" means the user accepted the defaults, so the Default child is
                            // read. Any other value reads the UserDefined child.
                            if (defaultAttrib.ToUpper().Equals("Y"))
                            {
                                btnuCAttributes.BackgroundColor = GetColorFromString(nodeVal.GetElementsByTagName("Default")[0].InnerText);
                                // For BOTH, the foreground element is expected as the next sibling
                                // of BackgroundColor; reordering the XML would break this.
                                btnuCAttributes.ForegroundColor = GetColorFromString(((XmlElement)nodeVal.NextSibling).GetElementsByTagName("Default")[0].InnerText);
                            }
                            else
                            {
                                btnuCAttributes.BackgroundColor = GetColorFromString(nodeVal.GetElementsByTagName("UserDefined")[0].InnerText);
                                btnuCAttributes.ForegroundColor = GetColorFromString(((XmlElement)nodeVal.NextSibling).GetElementsByTagName("UserDefined")[0].InnerText);
                            }
                        }
                    }
                    else if (attribute.ToUpper().Equals("BACKGROUND"))
                    {
                        xPath += "/BackgroundColor";
                        nodeVal = (XmlElement)this._data.SelectSingleNode(xPath);
                        if (!string.IsNullOrEmpty(defaultAttrib))
                        {
                            if (defaultAttrib.ToUpper().Equals("Y"))
                            {
                                btnuCAttributes.BackgroundColor = GetColorFromString(nodeVal.GetElementsByTagName("Default")[0].InnerText);
                            }
                            else
                            {
                                btnuCAttributes.BackgroundColor = GetColorFromString(nodeVal.GetElementsByTagName("UserDefined")[0].InnerText);
                            }
                        }
                    }
                    else
                    {
                        xPath += "/ForegroundColor";
                        nodeVal = (XmlElement)this._data.SelectSingleNode(xPath);
                        if (!string.IsNullOrEmpty(defaultAttrib))
                        {
                            if (defaultAttrib.ToUpper().Equals("Y"))
                            {
                                btnuCAttributes.ForegroundColor = GetColorFromString(nodeVal.GetElementsByTagName("Default")[0].InnerText);
                            }
                            else
                            {
                                btnuCAttributes.ForegroundColor = GetColorFromString(nodeVal.GetElementsByTagName("UserDefined")[0].InnerText);
                            }
                        }
                    }

                }
            }
            catch
            {
            }
            return btnuCAttributes;
        }

        /// <summary>
        /// Returns the text of the first "default" element under the view, or null when the view or
        /// the element is missing.
        /// </summary>
        public string IsDefault(string selectedViewID)
        {

            try
            {
                // get the color or font of selected view..
                string xPath = "Color/View[@id='" + selectedViewID + "']";
                XmlNode nodeVal = this._data.SelectSingleNode(xPath);
                XmlElement nodeVal1 = (XmlElement)nodeVal;
                return nodeVal1.GetElementsByTagName("default")[0].InnerText;
            }
            catch
            {
                return null;
            }

        }

        public void SetDefaultValue(string selectedViewID, string defaultValue)
        {

            // get the color or font of selected view..
            string xPath = "Color/View[@id='" + selectedViewID + "']/Attribute";
            foreach (XmlNode nodeVal in this._data.SelectNodes(xPath))
                nodeVal.Attributes["default"].InnerText = defaultValue;

            // data is changed..
            this._isDataChanged = true;
        }

        public void ClearData()
        {
            this._data = null;
        }

        /// <summary>
        /// Copies the temp file on disk over the stored document path, overwriting it. The
        /// in-memory document is not written here. Returns false when nothing changed or the copy
        /// fails.
        /// </summary>
        public bool SaveXmlFile()
        {
            try
            {
                if (this._isDataChanged)
                {
                    System.IO.FileInfo fileOrg = new System.IO.FileInfo(_applicationDataPath + _tempXmlFileName);
                    fileOrg.CopyTo(this._xmlDocPath,true);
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
        /// Returns false instead of throwing if the delete fails.
        /// </summary>
        public bool DeleteTempFile()
        {
            try
            {
                System.IO.FileInfo file = new System.IO.FileInfo(_applicationDataPath + _tempXmlFileName);
                file.Delete();
                return true;
            }
            catch
            {
                return false;
            }
        }



        #endregion

        #region private members

        //Method to converts the string to color object
        private System.Drawing.Color GetColorFromString(string colorValue)
        {
            try
            {
                string[] setValue = colorValue.Split(',');
                if (setValue != null && setValue.Length > 2)
                {
                    return System.Drawing.Color.FromArgb(Convert.ToInt16(setValue[0]), Convert.ToInt16(setValue[1]), Convert.ToInt16(setValue[2]));
                }
                else
                {
                    return System.Drawing.Color.Black;
                }
            }
            catch
            {
                return System.Drawing.Color.Black;
            }
        }

        // reset the values to default
        public void SetViewAttributesToDefault(string selectedViewID)
        {
            string xPath = "Color/View[@id='" + selectedViewID + "']";
            XmlNode nodeVal = this._data.SelectSingleNode(xPath);

            for (int i = 0; i < nodeVal.ChildNodes.Count; i++)
            {
                nodeVal.ChildNodes[i].Attributes["default"].InnerText = "Y";
            }

            this._isDataChanged = true;
        }
        #endregion

        #region ICustomizeData Members


        public void ApplyToAllViews(string attributeName, string selectedProperty, object changedValue)
        {
            
        }

        #endregion
    }
}
