// Stands in for Syncfusion.Windows.Forms.Grid.GridPrintDocument: prints a grid's cells page by
// page inside the page margins. Written from what EltaDor's print code sets and overrides; no
// vendor code recalled.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>
    /// Prints the rows of a grid, as many as fit on each page, repeating the column header row
    /// when PrintColHeader is set. Columns wider than the page are scaled down to fit.
    /// </summary>
    public class GridPrintDocument : PrintDocument
    {
        readonly GridControlBase _grid;
        int _nextRow;

        public GridPrintDocument(GridControlBase grid) : this(grid, false) { }

        public GridPrintDocument(GridControlBase grid, bool printPreview)
        {
            _grid = grid;
            PrintPreview = printPreview;
        }

        public bool PrintPreview { get; private set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            _grid.ResetVolatileData();
            _nextRow = _grid.Model.Rows.HeaderCount + 1;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            GridModel m = _grid.Model;
            GridModelProperties p = m.Properties;
            Rectangle bounds = e.MarginBounds;
            int firstCol = p.PrintRowHeader ? 0 : m.Cols.HeaderCount + 1;
            int lastCol = m.ColCount;
            int width = m.ColWidths.GetTotal(firstCol, lastCol);
            float scale = width > bounds.Width && width > 0 ? (float)bounds.Width / width : 1f;
            Graphics g = e.Graphics;
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.TranslateTransform(bounds.Left, bounds.Top);
            g.ScaleTransform(scale, scale);
            float maxY = bounds.Height / scale;
            int y = 0;
            if (p.PrintColHeader)
                for (int r = 0; r <= m.Rows.HeaderCount; r++)
                    y += PrintRow(g, r, y, firstCol, lastCol);
            int rows = m.RowCount;
            while (_nextRow <= rows)
            {
                int h = m.HideRows[_nextRow] ? 0 : m.RowHeights[_nextRow];
                if (y + h > maxY && y > 0)
                    break;
                y += PrintRow(g, _nextRow, y, firstCol, lastCol);
                _nextRow++;
            }
            if (p.PrintFrame)
                g.DrawRectangle(Pens.Black, 0, 0, m.ColWidths.GetTotal(firstCol, lastCol) - 1, y - 1);
            g.Restore(state);
            e.HasMorePages = _nextRow <= rows;
        }

        int PrintRow(Graphics g, int row, int y, int firstCol, int lastCol)
        {
            GridModel m = _grid.Model;
            if (m.HideRows[row])
                return 0;
            int h = m.RowHeights[row], x = 0;
            GridBorder line = new GridBorder(GridBorderStyle.Solid, Color.Gray);
            for (int c = firstCol; c <= lastCol; c++)
            {
                if (m.HideCols[c])
                    continue;
                int w = m.ColWidths[c];
                Rectangle cell = new Rectangle(x, y, w, h);
                GridStyleInfo style = _grid.GetViewStyleInfo(row, c);
                g.SetClip(cell);
                GridPainter.DrawCell(g, cell, row, c, style, m);
                GridPainter.DrawBorders(g, cell, style, line, m.Properties.PrintHorzLines, m.Properties.PrintVertLines);
                g.ResetClip();
                x += w;
            }
            return h;
        }
    }
}
