// Stands in for Syncfusion.Windows.Forms.Tools.StatusBarAdv and StatusBarAdvPanel: a status bar
// that lays its panels out in a row. Written from what the EltaDor forms set; no vendor code recalled.
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum HorzFlowAlign { Left, Center, Right, Justify, Stretch, FillProportional }

    /// <summary>A status bar docked at the bottom whose panels flow from the left; its background is a brush.</summary>
    public class StatusBarAdv : FlowLayoutPanel
    {
        BrushInfo _background;

        public StatusBarAdv()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
            WrapContents = false;
        }

        public BrushInfo BackgroundColor
        {
            get { return _background; }
            set { _background = value; Invalidate(); }
        }

        public Color BorderColor { get; set; }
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
    public class StatusBarAdvPanel : Label
    {
        BrushInfo _background;

        public StatusBarAdvPanel()
        {
            TextAlign = ContentAlignment.MiddleLeft;
            AutoSize = false;
        }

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
        public bool BorderSingle { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (_background != null)
                _background.Fill(e.Graphics, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderSingle || BorderStyle != BorderStyle.None)
                using (Pen p = new Pen(BorderColor))
                    e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
