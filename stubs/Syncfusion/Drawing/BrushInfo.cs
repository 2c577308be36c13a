// Stands in for Syncfusion.Drawing (BrushInfo, GradientStyle): plain System.Drawing helpers
// written from what the EltaDor code does with them; no vendor code recalled.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Drawing
{
    /// <summary>Direction of a two-colour gradient.</summary>
    public enum GradientStyle { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal, Diagonal }

    /// <summary>What a BrushInfo paints with.</summary>
    public enum BrushStyle { Solid, Gradient }

    /// <summary>A solid colour or a two-colour gradient that can fill a rectangle.</summary>
    public class BrushInfo
    {
        public BrushInfo() : this(Color.Empty) { }
        public BrushInfo(Color color) { BackColor = color; ForeColor = color; Style = BrushStyle.Solid; }
        public BrushInfo(GradientStyle gradientStyle, Color foreColor, Color backColor)
        {
            GradientStyle = gradientStyle;
            ForeColor = foreColor;
            BackColor = backColor;
            Style = gradientStyle == GradientStyle.None ? BrushStyle.Solid : BrushStyle.Gradient;
        }

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public GradientStyle GradientStyle { get; set; }
        public BrushStyle Style { get; set; }
        public bool IsEmpty { get { return BackColor.IsEmpty && ForeColor.IsEmpty; } }

        /// <summary>Fills the rectangle with the colour or the gradient.</summary>
        public void Fill(Graphics g, Rectangle r)
        {
            if (IsEmpty || r.Width <= 0 || r.Height <= 0)
                return;
            if (Style == BrushStyle.Solid)
            {
                using (SolidBrush b = new SolidBrush(BackColor))
                    g.FillRectangle(b, r);
                return;
            }
            LinearGradientMode mode = GradientStyle == GradientStyle.Horizontal ? LinearGradientMode.Horizontal
                : GradientStyle == GradientStyle.ForwardDiagonal || GradientStyle == GradientStyle.Diagonal ? LinearGradientMode.ForwardDiagonal
                : GradientStyle == GradientStyle.BackwardDiagonal ? LinearGradientMode.BackwardDiagonal
                : LinearGradientMode.Vertical;
            using (LinearGradientBrush b = new LinearGradientBrush(r, ForeColor, BackColor, mode))
                g.FillRectangle(b, r);
        }

        public override string ToString() { return Style == BrushStyle.Solid ? BackColor.Name : GradientStyle + "," + ForeColor.Name + "," + BackColor.Name; }
    }
}
