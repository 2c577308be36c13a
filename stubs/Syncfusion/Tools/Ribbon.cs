// Stands in for Syncfusion.Windows.Forms.Tools ribbon parts (RibbonControlAdv, ToolStripTabItem,
// ToolStripEx): a menu strip of tabs, each showing a panel of tool strips below it, with quick
// items; item clicks are the WinForms ToolStripItem clicks. Written from what the EltaDor main
// form sets and calls; no vendor code recalled.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum ToolStripBorderStyle { None, StaticEdge, Etched, Sunken, Raised }
    public enum CaptionTextStyle { Plain, Bold, ExpandedCaption }

    /// <summary>A group of tool items with a caption drawn along its bottom.</summary>
    public class ToolStripEx : ToolStrip
    {
        public ToolStripEx()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            CaptionFont = Control.DefaultFont;
        }

        /// <summary>Office colour schemes; each gives the strip a background colour.</summary>
        public enum ColorScheme { Managed, Silver, Black, Blue, Metro }

        ColorScheme _scheme;

        /// <summary>Sets the strip's background colour from the scheme.</summary>
        public ColorScheme OfficeColorScheme
        {
            get { return _scheme; }
            set { _scheme = value; BackColor = SchemeColor(value); }
        }

        internal static Color SchemeColor(ColorScheme scheme)
        {
            switch (scheme)
            {
                case ColorScheme.Silver: return Color.FromArgb(233, 236, 240);
                case ColorScheme.Black: return Color.FromArgb(83, 83, 83);
                case ColorScheme.Blue: return Color.FromArgb(214, 228, 245);
                case ColorScheme.Metro: return Color.White;
                default: return SystemColors.Control;
            }
        }

        /// <summary>Buttons of the strip act as one group: checking one unchecks the others.</summary>
        public bool GroupedButtons { get; set; }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            ToolStripButton clicked = e.ClickedItem as ToolStripButton;
            if (!GroupedButtons || clicked == null)
                return;
            foreach (ToolStripItem i in Items)
                if (i is ToolStripButton)
                    ((ToolStripButton)i).Checked = i == clicked;
        }

        public ToolStripBorderStyle BorderStyle { get; set; }
        public Font CaptionFont { get; set; }
        public CaptionTextStyle CaptionTextStyle { get; set; }
        public Image Image { get; set; }
        public bool ShowCaption { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption || string.IsNullOrEmpty(Text))
                return;
            using (Font f = new Font(CaptionFont, CaptionTextStyle == CaptionTextStyle.Bold ? FontStyle.Bold : FontStyle.Regular))
            {
                int h = f.Height + 2;
                TextRenderer.DrawText(e.Graphics, Text, f, new Rectangle(0, Height - h, Width, h), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            if (BorderStyle != ToolStripBorderStyle.None)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, BorderStyle == ToolStripBorderStyle.Sunken ? Border3DStyle.SunkenOuter : Border3DStyle.Etched);
        }
    }

    /// <summary>The panel of a ribbon tab: holds its tool strip groups side by side.</summary>
    public class RibbonPanel : FlowLayoutPanel
    {
        public RibbonPanel() { WrapContents = false; Dock = DockStyle.Fill; }
    }

    /// <summary>A ribbon tab; clicking it shows its Panel.</summary>
    public class ToolStripTabItem : ToolStripMenuItem
    {
        public ToolStripTabItem() { Panel = new RibbonPanel(); }
        public RibbonPanel Panel { get; private set; }
        public int Position { get; set; }
    }

    /// <summary>The tabs (MainItems) and quick access items of a ribbon.</summary>
    public class RibbonHeader
    {
        readonly RibbonControlAdv _ribbon;
        internal RibbonHeader(RibbonControlAdv ribbon) { _ribbon = ribbon; }
        public List<ToolStripItem> QuickItems { get; } = new List<ToolStripItem>();
        public List<ToolStripTabItem> MainItems { get; } = new List<ToolStripTabItem>();

        public void AddMainItem(ToolStripTabItem item) { MainItems.Add(item); _ribbon.AddTab(item); }

        /// <summary>Adds a quick access copy of a button (or the item itself when it is no button).</summary>
        public void AddQuickItem(ToolStripItem item)
        {
            ToolStripButton button = item as ToolStripButton;
            ToolStripItem quick = button != null ? new QuickButtonReflectable(button) : item;
            QuickItems.Add(quick);
            _ribbon.AddQuickItem(quick);
        }
    }

    /// <summary>
    /// A ribbon docked at the top: a strip of tabs and quick items, and below it the panel of the
    /// selected tab. MinimizePanel hides the panel.
    /// </summary>
    public class RibbonControlAdv : Control, ISupportInitialize
    {
        readonly MenuStrip _tabs = new MenuStrip { Dock = DockStyle.Top };
        readonly Panel _body = new Panel { Dock = DockStyle.Fill };
        readonly Dictionary<object, string> _descriptions = new Dictionary<object, string>();
        readonly ToolTip _toolTip = new ToolTip();
        bool _minimized;
        ToolStripTabItem _selected;

        public RibbonControlAdv()
        {
            Dock = DockStyle.Top;
            Height = 120;
            Header = new RibbonHeader(this);
            Controls.Add(_body);
            Controls.Add(_tabs);
        }

        public RibbonHeader Header { get; private set; }
        ToolStripEx.ColorScheme _scheme;

        /// <summary>Colours the tab strip from the scheme.</summary>
        public ToolStripEx.ColorScheme OfficeColorScheme
        {
            get { return _scheme; }
            set { _scheme = value; _tabs.BackColor = ToolStripEx.SchemeColor(value); }
        }
        public bool IsFormManager { get; set; }
        public ToolStripTabItem SelectedTab { get { return _selected; } set { Select(value); } }

        /// <summary>Shows the quick items at the right of the tab strip.</summary>
        public bool QuickPanelVisible
        {
            get { return Header.QuickItems.Count == 0 || Header.QuickItems[0].Visible; }
            set { foreach (ToolStripItem i in Header.QuickItems) i.Visible = value; }
        }

        /// <summary>Hides the selected tab's panel, leaving only the tab strip.</summary>
        public bool MinimizePanel
        {
            get { return _minimized; }
            set
            {
                _minimized = value;
                _body.Visible = !value;
                Height = _tabs.Height + (value ? 0 : 95);
            }
        }

        /// <summary>Description shown as the item's tool tip.</summary>
        public void SetDescription(object item, string text)
        {
            _descriptions[item] = text;
            ToolStripItem t = item as ToolStripItem;
            if (t != null)
                t.ToolTipText = text;
            Control c = item as Control;
            if (c != null)
                _toolTip.SetToolTip(c, text);
        }

        public string GetDescription(object item) { string s; return _descriptions.TryGetValue(item, out s) ? s : null; }

        internal void AddTab(ToolStripTabItem item)
        {
            _tabs.Items.Add(item);
            item.Click += (s, e) => Select(item);
            if (_selected == null)
                Select(item);
        }

        internal void AddQuickItem(ToolStripItem item)
        {
            item.Alignment = ToolStripItemAlignment.Right;
            _tabs.Items.Add(item);
        }

        void Select(ToolStripTabItem item)
        {
            _selected = item;
            _body.Controls.Clear();
            if (item != null)
                _body.Controls.Add(item.Panel);
            foreach (ToolStripItem i in _tabs.Items)
                if (i is ToolStripTabItem)
                    ((ToolStripTabItem)i).Checked = i == item;
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }
    }
}
