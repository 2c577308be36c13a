// Stands in for the cell drawing of Syncfusion.Windows.Forms.Grid: plain GDI drawing of a cell's
// interior, image, text and borders, written from what the EltaDor styles set; no vendor code recalled.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>Draws one cell from its style.</summary>
    public static class GridPainter
    {
        const int Padding = 2;

        /// <summary>Draws the text of the style inside r with its font, colour, alignment and trimming.</summary>
        public static void DrawText(Graphics g, Rectangle r, GridStyleInfo style)
        {
            string text = style.Text;
            if (text.Length == 0 || r.Width <= 2 * Padding)
                return;
            TextFormatFlags f = TextFormatFlags.NoPrefix;
            f |= style.HorizontalAlignment == GridHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                : style.HorizontalAlignment == GridHorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
            f |= style.VerticalAlignment == GridVerticalAlignment.Top ? TextFormatFlags.Top
                : style.VerticalAlignment == GridVerticalAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            f |= style.WrapText ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            if (style.Trimming == StringTrimming.EllipsisCharacter || style.Trimming == StringTrimming.EllipsisWord)
                f |= TextFormatFlags.EndEllipsis;
            Color color = style.Enabled ? style.TextColor : SystemColors.GrayText;
            using (Font font = style.GdipFont)
                TextRenderer.DrawText(g, text, font, Rectangle.Inflate(r, -Padding, 0), color, f);
        }

        /// <summary>The bounds of the style's image at the left of the cell, or empty.</summary>
        public static Rectangle ImageBounds(Rectangle r, GridStyleInfo style)
        {
            ImageList list = style.ImageList;
            int index = style.ImageIndex;
            if (list == null || index < 0 || index >= list.Images.Count)
                return Rectangle.Empty;
            Size s = list.ImageSize;
            if (style.ImageSizeMode == GridImageSizeMode.Stretch)
                return r;
            return new Rectangle(r.X + Padding, r.Y + Math.Max(0, (r.Height - s.Height) / 2), Math.Min(s.Width, r.Width), Math.Min(s.Height, r.Height));
        }

        /// <summary>Fills, draws the image and the content of a cell; custom cell models draw their own content.</summary>
        public static void DrawCell(Graphics g, Rectangle r, int row, int col, GridStyleInfo style, GridModel model)
        {
            style.Interior.Fill(g, r);
            if (style.CellType == "Header" || style.CellType == "ColumnHeader")
                ControlPaint.DrawBorder3D(g, r, style.CellAppearance == GridCellAppearance.Sunken ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
            Rectangle image = ImageBounds(r, style);
            Rectangle content = r;
            if (!image.IsEmpty)
            {
                g.DrawImage(style.ImageList.Images[style.ImageIndex], image);
                content = Rectangle.FromLTRB(Math.Min(r.Right, image.Right), r.Top, r.Right, r.Bottom);
            }
            GridCellModelBase cellModel;
            if (model != null && model.CellModels.TryGetValue(style.CellType, out cellModel))
                cellModel.Draw(g, content, row, col, style);
            else if (style.CellType == "CheckBox")
                DrawCheckBox(g, content, style);
            else if (style.CellType == "ProgressBar")
                DrawProgressBar(g, content, style);
            else
                DrawText(g, content, style);
        }

        static void DrawProgressBar(Graphics g, Rectangle r, GridStyleInfo style)
        {
            double value;
            if (!double.TryParse(style.Text, out value))
                return;
            Rectangle bar = Rectangle.Inflate(r, -Padding, -Padding);
            int filled = (int)(bar.Width * Math.Max(0, Math.Min(100, value)) / 100);
            int segment = Math.Max(2, style.ProgressBar.SegmentWidth);
            using (SolidBrush b = new SolidBrush(style.ProgressBar.ForeColor))
                for (int x = 0; x < filled; x += segment)
                    g.FillRectangle(b, bar.X + x, bar.Y, Math.Min(segment - 1, filled - x), bar.Height);
        }

        static void DrawCheckBox(Graphics g, Rectangle r, GridStyleInfo style)
        {
            GridCheckBoxCellInfo o = style.CheckBoxOptions;
            string v = style.Text;
            ButtonState state = v == o.CheckedValue ? ButtonState.Checked : ButtonState.Normal;
            if (style.TriState && v == o.IndeterminateValue)
                state = ButtonState.Checked | ButtonState.Inactive;
            if (o.FlatLook)
                state |= ButtonState.Flat;
            int size = Math.Min(13, Math.Min(r.Width, r.Height));
            int x = style.HorizontalAlignment == GridHorizontalAlignment.Left ? r.X + Padding
                : style.HorizontalAlignment == GridHorizontalAlignment.Right ? r.Right - size - Padding : r.X + (r.Width - size) / 2;
            if (size > 0)
                ControlPaint.DrawCheckBox(g, x, r.Y + (r.Height - size) / 2, size, size, state);
        }

        /// <summary>
        /// Draws the right and bottom grid lines, or the style's own border where one is set. A side
        /// set to None draws nothing there; Standard keeps the grid line.
        /// </summary>
        public static void DrawBorders(Graphics g, Rectangle r, GridStyleInfo style, GridBorder gridLine, bool horzLines, bool vertLines)
        {
            GridBordersInfo b = style.Borders;
            DrawSide(g, b.Right, vertLines ? gridLine : null, new Point(r.Right - 1, r.Top), new Point(r.Right - 1, r.Bottom - 1));
            DrawSide(g, b.Bottom, horzLines ? gridLine : null, new Point(r.Left, r.Bottom - 1), new Point(r.Right - 1, r.Bottom - 1));
            DrawSide(g, b.Top, null, new Point(r.Left, r.Top), new Point(r.Right - 1, r.Top));
            DrawSide(g, b.Left, null, new Point(r.Left, r.Top), new Point(r.Left, r.Bottom - 1));
        }

        static void DrawSide(Graphics g, GridBorder side, GridBorder gridLine, Point p1, Point p2)
        {
            GridBorder use = side == null || side.Style == GridBorderStyle.Standard ? gridLine : side;
            if (use != null)
                use.Draw(g, p1, p2);
        }
    }
}
