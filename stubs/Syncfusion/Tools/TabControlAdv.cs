// Stands in for Syncfusion.Windows.Forms.Tools.TabControlAdv and TabPageAdv: a WinForms TabControl
// that switches pages. Written from what the EltaDor forms set and handle; no vendor code recalled.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>Draws a tab flat, the selected one white with a blue top line.</summary>
    public class TabRendererVS2010
    {
        public virtual void DrawTab(Graphics g, Rectangle bounds, string text, Font font, bool selected)
        {
            g.FillRectangle(selected ? Brushes.White : SystemBrushes.Control, bounds);
            if (selected)
                using (Pen p = new Pen(Color.FromArgb(0, 122, 204), 2))
                    g.DrawLine(p, bounds.Left, bounds.Top + 1, bounds.Right, bounds.Top + 1);
            TextRenderer.DrawText(g, text, font, bounds, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A tab control; selecting a tab shows its page and raises SelectedIndexChanged.</summary>
    public class TabControlAdv : TabControl, ISupportInitialize
    {
        Type _tabStyle;
        TabRendererVS2010 _renderer;

        /// <summary>Type of the renderer that draws the tabs; without one TabControl draws them.</summary>
        public Type TabStyle
        {
            get { return _tabStyle; }
            set
            {
                _tabStyle = value;
                _renderer = value != null && typeof(TabRendererVS2010).IsAssignableFrom(value) ? (TabRendererVS2010)Activator.CreateInstance(value) : null;
                DrawMode = _renderer != null ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (_renderer != null && e.Index >= 0 && e.Index < base.TabPages.Count)
                _renderer.DrawTab(e.Graphics, e.Bounds, base.TabPages[e.Index].Text, Font, e.Index == SelectedIndex);
        }

        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }

        /// <summary>The pages, each read as the TabPageAdv it is.</summary>
        public new TabPageAdvCollection TabPages
        {
            get { return new TabPageAdvCollection(this); }
        }

        public class TabPageAdvCollection : TabPageCollection
        {
            public TabPageAdvCollection(TabControlAdv owner) : base(owner) { }

            public new TabPageAdv this[int index]
            {
                get { return (TabPageAdv)base[index]; }
            }
        }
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
