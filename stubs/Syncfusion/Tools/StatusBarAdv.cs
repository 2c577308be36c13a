// Stands in for Syncfusion.Windows.Forms.Tools.StatusBarAdv and StatusBarAdvPanel: a status bar
// that lays its panels out in a row. Written from what the EltaDor forms set; no vendor code recalled.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum HorzFlowAlign { Left, Center, Right, Justify, Stretch, FillProportional }

    /// <summary>A status bar docked at the bottom whose panels flow from the left; its background is a brush.</summary>
    public class StatusBarAdv : FlowLayoutPanel, ISupportInitialize
    {
        BrushInfo _background;

        public StatusBarAdv()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
            WrapContents = false;
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }

        public BrushInfo BackgroundColor
        {
            get { return _background; }
            set { _background = value; Invalidate(); }
        }

        public Color BorderColor { get; set; }
        public Border3DStyle Border3DStyle { get; set; } = Border3DStyle.Flat;
        /// <summary>Gap between panels.</summary>
        public Size Spacing
        {
            get { return _spacing; }
            set { _spacing = value; foreach (Control c in Controls) c.Margin = new Padding(0, 0, value.Width, 0); }
        }
        Size _spacing;
        /// <summary>Area the panels are laid out in; empty means the whole bar.</summary>
        public Rectangle CustomLayoutBounds
        {
            get { return _layoutBounds; }
            set { _layoutBounds = value; Padding = value.IsEmpty ? Padding.Empty : new Padding(value.Left, value.Top, 0, 0); }
        }
        Rectangle _layoutBounds;
        /// <summary>Draws a sizing grip in the right corner.</summary>
        public bool SizingGrip { get; set; } = true;
        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Margin = new Padding(0, 0, _spacing.Width, 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Border3DStyle != Border3DStyle.Flat)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle);
            if (SizingGrip)
                ControlPaint.DrawSizeGrip(e.Graphics, BackColor, Width - 14, Height - 14, 14, 14);
        }
        /// <summary>Right flows the panels from the right edge; the others from the left.</summary>
        public HorzFlowAlign Alignment
        {
            get { return FlowDirection == FlowDirection.RightToLeft ? HorzFlowAlign.Right : HorzFlowAlign.Left; }
            set { FlowDirection = value == HorzFlowAlign.Right ? FlowDirection.RightToLeft : FlowDirection.LeftToRight; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (_background != null)
                _background.Fill(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>A text panel of a status bar, with an optional border and brush background.</summary>
    public class StatusBarAdvPanel : Label, ISupportInitialize
    {
        BrushInfo _background;

        public StatusBarAdvPanel()
        {
            TextAlign = ContentAlignment.MiddleLeft;
            AutoSize = false;
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }

        public BrushInfo BackgroundColor
        {
            get { return _background; }
            set { _background = value; Invalidate(); }
        }

        public HorzFlowAlign HAlign
        {
            get { return TextAlign == ContentAlignment.MiddleRight ? HorzFlowAlign.Right : TextAlign == ContentAlignment.MiddleCenter ? HorzFlowAlign.Center : HorzFlowAlign.Left; }
            set { TextAlign = value == HorzFlowAlign.Right ? ContentAlignment.MiddleRight : value == HorzFlowAlign.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft; }
        }

        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public ButtonBorderStyle BorderSingle { get; set; }
        public Border3DStyle Border3DStyle { get; set; } = Border3DStyle.Flat;
        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }

        /// <summary>Text alignment inside the panel.</summary>
        public HorizontalAlignment Alignment
        {
            get { return HAlign == HorzFlowAlign.Right ? HorizontalAlignment.Right : HAlign == HorzFlowAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
            set { HAlign = value == HorizontalAlignment.Right ? HorzFlowAlign.Right : value == HorizontalAlignment.Center ? HorzFlowAlign.Center : HorzFlowAlign.Left; }
        }

        /// <summary>The panel widens to its text when set.</summary>
        public bool SizeToContent { get { return AutoSize; } set { AutoSize = value; } }

        /// <summary>Size the panel is laid out with.</summary>
        public new Size PreferredSize { get { return Size; } set { Size = value; } }

        /// <summary>Tool tip shown over the panel.</summary>
        public string ToolTip
        {
            get { return _toolTipText; }
            set { _toolTipText = value; _toolTip.SetToolTip(this, value); }
        }
        string _toolTipText;
        readonly ToolTip _toolTip = new ToolTip();

        /// <summary>Icon drawn at the left of the panel.</summary>
        public Icon Icon
        {
            get { return _icon; }
            set { _icon = value; Image = value == null ? null : value.ToBitmap(); ImageAlign = ContentAlignment.MiddleLeft; }
        }
        Icon _icon;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (_background != null)
                _background.Fill(e.Graphics, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderSingle != ButtonBorderStyle.None && BorderSingle != ButtonBorderStyle.Solid)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, BorderSingle);
            else if (BorderSingle == ButtonBorderStyle.Solid || BorderStyle != BorderStyle.None)
                using (Pen p = new Pen(BorderColor))
                    e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            else if (Border3DStyle != Border3DStyle.Flat)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle);
        }
    }
}
