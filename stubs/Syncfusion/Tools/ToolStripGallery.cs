// Stands in for Syncfusion.Windows.Forms.Tools.ToolStripGallery: a tool strip item showing a row
// of image items; a click on one raises GalleryItemClicked with the gallery as sender and the
// item in GalleryItem. Written from what the EltaDor main form sets and handles; no vendor code recalled.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public delegate void ToolStripGalleryItemEventHandler(object sender, ToolStripGalleryItemEventArgs e);

    public class ToolStripGalleryItemEventArgs : EventArgs
    {
        public ToolStripGalleryItemEventArgs(ToolStripGalleryItem item) { GalleryItem = item; }
        public ToolStripGalleryItem GalleryItem { get; private set; }
    }

    /// <summary>One image with a text in a gallery.</summary>
    public class ToolStripGalleryItem
    {
        public Image Image { get; set; }
        public string Text { get; set; }
        public string ToolTipText { get; set; }
    }

    /// <summary>Items of a gallery in the order shown.</summary>
    public class ToolStripGalleryItemCollection : List<ToolStripGalleryItem> { }

    public class ToolStripGallery : ToolStripControlHost
    {
        readonly FlowLayoutPanel _panel;
        readonly ToolTip _toolTip = new ToolTip();
        readonly ToolStripGalleryItemCollection _items = new ToolStripGalleryItemCollection();
        int _shown = -1;

        public ToolStripGallery() : base(new FlowLayoutPanel { WrapContents = false, AutoScroll = true })
        {
            _panel = (FlowLayoutPanel)Control;
            ItemSize = new Size(70, 30);
            ItemImageSize = new Size(50, 30);
        }

        public event ToolStripGalleryItemEventHandler GalleryItemClicked;

        /// <summary>The item last clicked.</summary>
        public ToolStripGalleryItem GalleryItem { get; private set; }

        public ToolStripGalleryItemCollection Items { get { SyncButtons(); return _items; } }
        public string CaptionText { get; set; }
        public Color ItemBackColor { get; set; }
        public Size ItemSize { get; set; }
        public Size ItemImageSize { get; set; }
        public Padding ItemMargin { get; set; }
        public Padding ItemPadding { get; set; }
        public bool ShowToolTip { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            SyncButtons();
            base.OnPaint(e);
        }

        protected override void OnParentChanged(ToolStrip oldParent, ToolStrip newParent)
        {
            base.OnParentChanged(oldParent, newParent);
            SyncButtons();
        }

        /// <summary>Builds one button per item whenever the items changed.</summary>
        void SyncButtons()
        {
            if (_shown == _items.Count || _panel == null)
                return;
            _shown = _items.Count;
            _panel.Controls.Clear();
            foreach (ToolStripGalleryItem item in _items)
            {
                ToolStripGalleryItem it = item;
                Button b = new Button
                {
                    Size = ItemSize, Margin = ItemMargin, Padding = ItemPadding, FlatStyle = FlatStyle.Flat,
                    BackColor = ItemBackColor.IsEmpty ? SystemColors.Control : ItemBackColor,
                    Image = item.Image == null ? null : new Bitmap(item.Image, ItemImageSize), Text = item.Image == null ? item.Text : ""
                };
                if (ShowToolTip)
                    _toolTip.SetToolTip(b, string.IsNullOrEmpty(item.ToolTipText) ? item.Text : item.ToolTipText);
                b.Click += (s, e) => OnGalleryItemClicked(new ToolStripGalleryItemEventArgs(it));
                _panel.Controls.Add(b);
            }
        }

        protected virtual void OnGalleryItemClicked(ToolStripGalleryItemEventArgs e)
        {
            GalleryItem = e.GalleryItem;
            if (GalleryItemClicked != null)
                GalleryItemClicked(this, e);
        }
    }

    /// <summary>A quick access copy of a ribbon button: same name, text and image, its own Click.</summary>
    public class QuickButtonReflectable : ToolStripButton
    {
        public QuickButtonReflectable(ToolStripButton button)
        {
            ReflectedButton = button;
            Name = button.Name;
            Text = button.Text;
            Image = button.Image;
            ToolTipText = button.ToolTipText;
            DisplayStyle = button.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
        }

        public ToolStripButton ReflectedButton { get; private set; }
    }
}
