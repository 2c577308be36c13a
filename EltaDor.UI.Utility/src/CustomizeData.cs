/*
 * Declares the contract that CustomizeColorData implements and the value type it returns colors
 * in. CustomizeAttributes also carries font and layout settings. ForeColor and ForegroundColor
 * share one field, so either name reads and writes the same color. Because it is a struct, each
 * returned copy is independent of the others.
 */
using System.Xml;
using System.Drawing;
using EltaDor.Utility;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Internal, so only code in this assembly can refer to the interface, though its implementer
    /// is public.
    /// </summary>
    internal interface ICustomizeData
    {
        string AddData(string xmlDocPath, bool isLoadedBefore);
        XmlDocument GetData();
        bool SetValue(string selectedViewID, string viewName, string attributeName, string selectedProperty, object changedValue);
        CustomizeAttributes GetValue(string selectedViewID, string viewName, string attributeName);
        void SetDefaultValue(string selectedViewID, string defaultValue);
        void ClearData();
        bool SaveXmlFile();
        bool DeleteTempFile();
        /// <summary>
        /// CustomizeColorData matches this argument against the view's id attribute.
        /// </summary>
        void SetViewAttributesToDefault(string viewName);
        void ApplyToAllViews(string attributeName, string selectedProperty, object changedValue);
    }

    /// <summary>
    /// A default instance has empty colors, null font strings and every flag false.
    /// </summary>
    public struct CustomizeAttributes
    {
        private Color _backColor;
        private Color _foreColor;

        private bool _isDefaultLayout;
        public string FontName
        {
            get { return fontName; }
            set { fontName = value; }
        }

        /// <summary>
        /// Kept as text; nothing here parses or checks it.
        /// </summary>
        public string FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        public string FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; }
        }
        /// <summary>
        /// Reads and writes the same field as ForegroundColor.
        /// </summary>
        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }

        public bool TitleBar
        {
            get { return _titleBar; }
            set { _titleBar = value; }
        }

        public bool LabelsOn
        {
            get { return _labelsOn; }
            set { _labelsOn = value; }
        }

        public bool IsDefaultLayout
        {
            get { return _isDefaultLayout; }
            set { _isDefaultLayout = value; }

        }

        private bool _statusBar;
        public bool StatusBar
        {
            get { return _statusBar; }
            set { _statusBar = value; }

        }
        private bool _labelsOn, _titleBar;
        private string fontName, fontStyle, fontSize;
        /// <summary>
        /// The only property over _backColor; there is no BackColor counterpart to ForeColor.
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
            }
        }
        public Color ForegroundColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                _foreColor = value;
            }
        }
    }
}
