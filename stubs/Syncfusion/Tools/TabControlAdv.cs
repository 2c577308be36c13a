// Stands in for Syncfusion.Windows.Forms.Tools.TabControlAdv and TabPageAdv: a WinForms TabControl
// that switches pages. Written from what the EltaDor forms set and handle; no vendor code recalled.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>Tab renderers the forms name by type; the tabs are drawn by TabControl itself.</summary>
    public class TabRendererVS2010 { }

    /// <summary>A tab control; selecting a tab shows its page and raises SelectedIndexChanged.</summary>
    public class TabControlAdv : TabControl
    {
        /// <summary>Renderer type the designer names; tabs are drawn by TabControl.</summary>
        public Type TabStyle { get; set; }
        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }
    }

    /// <summary>A page of a TabControlAdv.</summary>
    public class TabPageAdv : TabPage
    {
        public TabPageAdv() { }
        public TabPageAdv(string text) : base(text) { }

        public bool ThemesEnabled { get; set; }
        public bool ShowCloseButton { get; set; }

        TabControl _owner;
        int _hiddenIndex;

        /// <summary>False takes the page's tab out of its tab control; true puts it back where it was.</summary>
        public bool TabVisible
        {
            get { return _owner == null; }
            set
            {
                if (value && _owner != null)
                {
                    _owner.TabPages.Insert(System.Math.Min(_hiddenIndex, _owner.TabPages.Count), this);
                    _owner = null;
                }
                else if (!value && _owner == null && Parent is TabControl)
                {
                    _owner = (TabControl)Parent;
                    _hiddenIndex = _owner.TabPages.IndexOf(this);
                    _owner.TabPages.Remove(this);
                }
            }
        }

        /// <summary>The page's tab image: added to the parent's ImageList and shown on the tab.</summary>
        public Image Image
        {
            get { return _image; }
            set { _image = value; ShowImage(); }
        }
        Image _image;

        public Size ImageSize { get; set; } = new Size(16, 16);

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ShowImage();
        }

        void ShowImage()
        {
            TabControl tabs = Parent as TabControl;
            if (_image == null || tabs == null)
                return;
            if (tabs.ImageList == null)
                tabs.ImageList = new ImageList { ImageSize = ImageSize };
            string key = "page:" + Name + ":" + _image.GetHashCode();
            if (!tabs.ImageList.Images.ContainsKey(key))
                tabs.ImageList.Images.Add(key, _image);
            ImageKey = key;
        }
    }
}
