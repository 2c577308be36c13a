/*
 * Loads the color, font and layout XML files named in the application settings into shared static
 * documents, and caches node lists from them for other code to read. CustomizeXmlNodeList does all
 * the work, and RefreshXMLInCache only calls it again, so a refresh reloads each file and replaces
 * the cached lists. The setting key for the color file depends on whether the trimmed trading
 * source is "7". The lists go into a four-slot array that is indexed partly by CustomizeAttribute
 * values.
 */
using System;
using System.Xml;
using System.Configuration;
using System.IO;

namespace EltaDor.Utility
{
    public static class CacheUtil
    {
        #region Defined Member Variables

        private static XmlDocument colorDoc = new XmlDocument();
        private static XmlDocument fontDoc = new XmlDocument();
        private static XmlDocument layoutDoc = new XmlDocument();
        /// <summary>
        /// Four slots, each null until CustomizeXmlNodeList first completes. Slots 0 to 2 are
        /// indexed by CustomizeAttribute values and slot 3 by a literal.
        /// </summary>
        private static XmlNodeList[] customizeNodeList = new XmlNodeList[4];
        #endregion
        #region Property
        public static XmlDocument ColorDoc
        {
            get { return colorDoc; }
            set { colorDoc = value; }
        }
        public static XmlDocument FontDoc
        {
            get { return fontDoc; }
            set { fontDoc = value; }
        }
        public static XmlDocument LayoutDoc
        {
            get { return layoutDoc; }
            set { layoutDoc = value; }
        }
        public static XmlNodeList[] CustomizeNodeList
        {
            get { return customizeNodeList; }
            set { customizeNodeList = value; }
        }
        private static string colorFilename;
        /// <summary>
        /// Get or set ColorFilename
        /// </summary>
        public static string ColorFilename
        {
            get { return colorFilename; }
            set { colorFilename = value; }
        }
        private static string fontFilename;
        /// <summary>
        /// Get or set FontFilename
        /// </summary>
        public static string FontFilename
        {
            get { return fontFilename; }
            set { fontFilename = value; }
        }
        private static string layoutFilename;
        /// <summary>
        /// Get or set LayoutFilename
        /// </summary>
        public static string LayoutFilename
        {
            get { return layoutFilename; }
            set { layoutFilename = value; }
        }
        #endregion
        #region RefreshXMLInCache

        public static void RefreshXMLInCache()
        {
            CustomizeXmlNodeList();
        }
        #endregion

        #region OpenCustomizeFile

        public static void CustomizeXmlNodeList()
        {
            // To read the color  xml path from the config
            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
            {
                ColorFilename = ConfigurationManager.AppSettings["FTLiteColorXml"].ToString();
            }
            else
            {
                ColorFilename = ConfigurationManager.AppSettings["ColorXml"].ToString();
            }
            
            // To read the font xml path from the config
            FontFilename = ConfigurationManager.AppSettings["FontXml"].ToString();
            // To read the layout xml path from the config
            LayoutFilename = ConfigurationManager.AppSettings["LayoutXml"].ToString();

            XmlNodeList ColorviewNodeList;
            XmlNodeList ColorchildNodeList;
            XmlNodeList FontviewNodeList;
            XmlNodeList LayoutviewNodeList;
            // Load replaces a document's contents. If a later file fails, the earlier documents
            // are already reloaded while the node lists keep their old values. Either catch
            // rethrows with only the original message.
            try
            {
                ColorDoc.Load(ColorFilename);
                FontDoc.Load(FontFilename);
                LayoutDoc.Load(LayoutFilename);
            }
            catch (FileNotFoundException ex1)
            {
                throw new FileNotFoundException(ex1.Message);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            {
                // Resets the file's attributes, which clears read-only among others. The documents
                // are already in memory, so this does not change what was read.
                File.SetAttributes(ColorFilename, FileAttributes.Normal);
                ColorviewNodeList = ColorDoc.SelectNodes(@"//Color/View");
                ColorchildNodeList = ColorDoc.SelectNodes(@"//Color/View/Attribute");
            }
            {
                File.SetAttributes(FontFilename, FileAttributes.Normal);
                FontviewNodeList = FontDoc.SelectNodes(@"//Font/View");
            }
            {
                File.SetAttributes(LayoutFilename, FileAttributes.Normal);
                LayoutviewNodeList = LayoutDoc.SelectNodes(@"//Layout/View");
            }

            // Color views go to slot 0, their Attribute children to slot 1, font views to slot 2
            // and layout views to slot 3.
            CustomizeNodeList[(int)Enums.CustomizeAttribute.DownTrend] = ColorviewNodeList;
            CustomizeNodeList[(int)Enums.CustomizeAttribute.UpTrend] = ColorchildNodeList;
            CustomizeNodeList[(int)Enums.CustomizeAttribute.View] = FontviewNodeList;
            CustomizeNodeList[3] = LayoutviewNodeList;
        }
        #endregion
    }
}
