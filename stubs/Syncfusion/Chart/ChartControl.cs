// Stands in for Syncfusion.Windows.Forms.Chart.ChartControl: a WinForms control that draws line,
// area, step area and column series against a number or date-time X axis and one or more Y axes,
// with grid lines, a legend, tool tips, drag zooming and point hit testing. Written from what the
// EltaDor chart code sets, calls and handles; no vendor code recalled.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public delegate void ChartRegionMouseEventHandler(object sender, ChartRegionMouseEventArgs e);

    /// <summary>What lies under the mouse: a point of a series, or the plot area.</summary>
    public class ChartRegion
    {
        internal ChartRegion(int seriesIndex, int pointIndex) { SeriesIndex = seriesIndex; PointIndex = pointIndex; }
        public bool IsChartPoint { get { return SeriesIndex >= 0 && PointIndex >= 0; } }
        public int SeriesIndex { get; private set; }
        public int PointIndex { get; private set; }
        /// <summary>Text shown as the tool tip for this mouse press.</summary>
        public string ToolTip { get; set; }
    }

    public class ChartRegionMouseEventArgs : EventArgs
    {
        public ChartRegionMouseEventArgs(ChartRegion region, Point point, MouseButtons button) { Region = region; Point = point; Button = button; }
        public ChartRegion Region { get; private set; }
        public Point Point { get; private set; }
        public MouseButtons Button { get; private set; }
    }

    /// <summary>The plot area: its bounds and the mapping between values and pixels.</summary>
    public class ChartArea
    {
        readonly ChartControl _chart;
        internal ChartArea(ChartControl chart) { _chart = chart; }

        Rectangle _bounds;

        /// <summary>The plot area's bounds for the chart's current size, axes and series.</summary>
        public Rectangle RenderBounds { get { _chart.ComputeLayout(); return _bounds; } internal set { _bounds = value; } }
        internal Rectangle Bounds { get { return _bounds; } }
        public BrushInfo BackInterior { get; set; }

        /// <summary>The values (X on the primary X axis, Y on the primary Y axis) at a pixel in the plot area, or null outside it.</summary>
        public ChartPoint GetValueByPoint(Point pt)
        {
            if (!RenderBounds.Contains(pt))
                return null;
            return new ChartPoint(_chart.PixelToX(pt.X), _chart.PixelToY(_chart.PrimaryYAxis, pt.Y));
        }

        /// <summary>The pixel of a point on the primary axes.</summary>
        public Point GetPointByValue(ChartPoint point)
        {
            _chart.ComputeLayout();
            return new Point((int)_chart.XToPixel(point.X), (int)_chart.YToPixel(_chart.PrimaryYAxis, point.YValues.Length > 0 ? point.YValues[0] : 0));
        }
    }

    public class ChartControl : Control
    {
        readonly ToolTip _toolTip = new ToolTip();
        double _xMin, _xMax;
        readonly Dictionary<ChartAxis, double[]> _yRanges = new Dictionary<ChartAxis, double[]>();
        double? _zoomMin, _zoomMax;
        int _dragStart = -1, _dragNow = -1, _updateLevel;
        string _lastTip;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Model = new ChartModel();
            Series = new ChartSeriesCollection();
            Axes = new ChartAxisCollection();
            PrimaryXAxis = new ChartAxis(ChartOrientation.Horizontal);
            PrimaryYAxis = new ChartAxis(ChartOrientation.Vertical);
            Axes.Add(PrimaryXAxis);
            Axes.Add(PrimaryYAxis);
            ChartArea = new ChartArea(this);
            Legend = new ChartLegend();
            BackColor = Color.White;
            Series.Changed += (s, e) => Redraw();
            Axes.Changed += (s, e) => Redraw();
        }

        public ChartModel Model { get; private set; }
        public ChartSeriesCollection Series { get; private set; }
        public ChartAxisCollection Axes { get; private set; }
        public ChartAxis PrimaryXAxis { get; private set; }
        public ChartAxis PrimaryYAxis { get; private set; }
        public ChartArea ChartArea { get; private set; }
        public ChartLegend Legend { get; private set; }
        public ChartDock LegendPosition { get; set; } = ChartDock.Bottom;
        public ChartColorPalette Palette { get { return Model.ColorModel.Palette; } set { Model.ColorModel.Palette = value; } }
        public BrushInfo BackInterior { get; set; }
        /// <summary>X values are the point positions 0, 1, 2 ... instead of the points' X.</summary>
        public bool Indexed { get; set; }
        public bool EnableXZooming { get; set; }
        /// <summary>Kept with EnableXZooming; a drag zooms along the X axis only.</summary>
        public bool EnableYZooming { get; set; }
        public bool ShowToolTips { get; set; }
        /// <summary>Axis labels that would stick out of the control are left out.</summary>
        public bool HidePartialLabels { get; set; }
        public ChartColumnWidthMode ColumnWidthMode { get; set; }
        public int ColumnFixedWidth { get; set; } = 10;
        public ChartColumnDrawMode ColumnDrawMode { get; set; }

        public event ChartRegionMouseEventHandler ChartRegionMouseDown;

        public void BeginUpdate() { _updateLevel++; }
        public void EndUpdate() { if (_updateLevel > 0) _updateLevel--; Redraw(); }
        void Redraw() { if (_updateLevel == 0) Invalidate(); }

        #region layout and scales
        IEnumerable<ChartAxis> VerticalAxes
        {
            get
            {
                yield return PrimaryYAxis;
                foreach (ChartAxis a in Axes)
                    if (a != PrimaryYAxis && a.Orientation == ChartOrientation.Vertical)
                        yield return a;
            }
        }

        double XOf(ChartSeries s, int i) { return Indexed ? i : s.Points[i].X; }

        ChartAxis YAxisOf(ChartSeries s) { return s.YAxis ?? PrimaryYAxis; }

        /// <summary>Lays out the plot area and works out every axis's range from its settings or the data.</summary>
        internal void ComputeLayout()
        {
            int left = 8, right = 8, top = 8, bottom = 8;
            foreach (ChartAxis a in VerticalAxes)
            {
                int w = TextRenderer.MeasureText("0000000.00", a.Font).Width + 6;
                if (a.RequireInvertedAxes) right = Math.Max(right, w); else left = Math.Max(left, w);
            }
            bottom += TextRenderer.MeasureText("00:00:00", PrimaryXAxis.Font).Height * (PrimaryXAxis.LabelIntersectAction == ChartLabelIntersectAction.MultipleRows ? 2 : 1) + 6;
            if (Legend.Visible && Series.Count > 0)
            {
                int h = Font.Height + 6;
                if (LegendPosition == ChartDock.Top) top += h; else bottom += h;
            }
            if (!string.IsNullOrEmpty(Text) && Text.Trim().Length > 0)
                top += Font.Height + 4;
            Rectangle plot = Rectangle.FromLTRB(left, top, Math.Max(left + 1, ClientSize.Width - right), Math.Max(top + 1, ClientSize.Height - bottom));
            ChartArea.RenderBounds = plot;
            if (PrimaryXAxis.LocationType == ChartAxisLocationType.Auto)
            {
                PrimaryXAxis.Location = new PointF(plot.Left, plot.Bottom);
                PrimaryXAxis.Size = new SizeF(plot.Width, 0);
            }
            foreach (ChartAxis a in VerticalAxes)
                if (a.LocationType == ChartAxisLocationType.Auto)
                {
                    a.Location = new PointF(a.RequireInvertedAxes ? plot.Right : plot.Left, plot.Bottom);
                    a.Size = new SizeF(0, plot.Height);
                }

            double xmin = double.MaxValue, xmax = double.MinValue;
            if (PrimaryXAxis.ValueType == ChartValueType.DateTime && PrimaryXAxis.DateTimeRange != null)
            {
                xmin = PrimaryXAxis.DateTimeRange.Start.ToOADate();
                xmax = PrimaryXAxis.DateTimeRange.End.ToOADate();
            }
            else if (PrimaryXAxis.RangeType == ChartAxisRangeType.Set)
            {
                xmin = PrimaryXAxis.Range.Min;
                xmax = PrimaryXAxis.Range.Max;
            }
            else
                foreach (ChartSeries s in Series)
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        xmin = Math.Min(xmin, XOf(s, i));
                        xmax = Math.Max(xmax, XOf(s, i));
                    }
            if (xmin > xmax) { xmin = 0; xmax = 1; }
            if (xmin == xmax) { xmin -= 0.5; xmax += 0.5; }
            _xMin = _zoomMin ?? xmin;
            _xMax = _zoomMax ?? xmax;

            _yRanges.Clear();
            foreach (ChartAxis a in VerticalAxes)
            {
                double ymin = double.MaxValue, ymax = double.MinValue;
                if (a.RangeType == ChartAxisRangeType.Set)
                {
                    ymin = a.Range.Min;
                    ymax = a.Range.Max;
                }
                else
                    foreach (ChartSeries s in Series)
                        if (YAxisOf(s) == a)
                            foreach (ChartPoint p in s.Points)
                                foreach (double y in p.YValues)
                                {
                                    ymin = Math.Min(ymin, y);
                                    ymax = Math.Max(ymax, y);
                                }
                if (ymin > ymax) { ymin = 0; ymax = 1; }
                if (ymin == ymax) { ymin -= 0.5; ymax += 0.5; }
                _yRanges[a] = new[] { ymin, ymax };
            }
        }

        RectangleF Band(ChartAxis a)
        {
            Rectangle plot = ChartArea.Bounds;
            if (a.LocationType == ChartAxisLocationType.Set && a.Size.Height > 0)
                return new RectangleF(plot.Left, a.Location.Y - a.Size.Height, plot.Width, a.Size.Height);
            return plot;
        }

        internal double XToPixel(double x)
        {
            Rectangle plot = ChartArea.Bounds;
            return plot.Left + (x - _xMin) / (_xMax - _xMin) * plot.Width;
        }

        internal double PixelToX(int px)
        {
            Rectangle plot = ChartArea.Bounds;
            return _xMin + (px - plot.Left) * (_xMax - _xMin) / Math.Max(1, plot.Width);
        }

        internal double YToPixel(ChartAxis a, double y)
        {
            double[] r;
            if (!_yRanges.TryGetValue(a, out r)) r = new double[] { 0, 1 };
            RectangleF band = Band(a);
            return band.Bottom - (y - r[0]) / (r[1] - r[0]) * band.Height;
        }

        internal double PixelToY(ChartAxis a, int py)
        {
            double[] r;
            if (!_yRanges.TryGetValue(a, out r)) r = new double[] { 0, 1 };
            RectangleF band = Band(a);
            return r[0] + (band.Bottom - py) * (r[1] - r[0]) / Math.Max(1f, band.Height);
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            ComputeLayout();
            if (BackInterior != null) BackInterior.Fill(g, ClientRectangle); else g.Clear(BackColor);
            Rectangle plot = ChartArea.Bounds;
            if (ChartArea.BackInterior != null)
                ChartArea.BackInterior.Fill(g, plot);
            if (!string.IsNullOrEmpty(Text) && Text.Trim().Length > 0)
                TextRenderer.DrawText(g, Text, Font, new Rectangle(0, 2, Width, Font.Height + 2), ForeColor, TextFormatFlags.HorizontalCenter);
            DrawXAxis(g, plot);
            foreach (ChartAxis a in VerticalAxes)
                DrawYAxis(g, a, plot);
            g.SetClip(plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < Series.Count; i++)
                if (Series[i].Visible)
                    DrawSeries(g, Series[i], i);
            g.SmoothingMode = SmoothingMode.Default;
            g.ResetClip();
            if (_dragStart >= 0 && _dragNow >= 0)
                using (SolidBrush b = new SolidBrush(Color.FromArgb(50, SystemColors.Highlight)))
                    g.FillRectangle(b, Math.Min(_dragStart, _dragNow), plot.Top, Math.Abs(_dragNow - _dragStart), plot.Height);
            if (Legend.Visible && Series.Count > 0)
                DrawLegend(g);
        }

        /// <summary>
        /// Only PrimaryXAxis is given a range, laid out and drawn; a further horizontal axis added
        /// to Axes is ignored, and every series is placed against the primary X axis, unlike
        /// Syncfusion, which draws secondary horizontal axes too.
        /// </summary>
        void DrawXAxis(Graphics g, Rectangle plot)
        {
            ChartAxis a = PrimaryXAxis;
            using (Pen line = a.LineType.CreatePen())
                g.DrawLine(line, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            List<double> ticks = new List<double>();
            if (a.ValueType == ChartValueType.DateTime)
            {
                TimeSpan step = a.DateTimeRange != null ? a.DateTimeRange.Step : TimeSpan.FromDays((_xMax - _xMin) / 5);
                if (step.Ticks <= 0) step = TimeSpan.FromSeconds(1);
                DateTime t = DateTime.FromOADate(_xMin);
                for (int n = 0; n < 200 && t.ToOADate() <= _xMax + 1e-9; n++, t = t.Add(step))
                    ticks.Add(t.ToOADate());
            }
            else
            {
                double step = a.Range.Interval > 0 && a.RangeType == ChartAxisRangeType.Set ? a.Range.Interval : (_xMax - _xMin) / 5;
                for (double x = _xMin; x <= _xMax + 1e-9 && ticks.Count < 200; x += step)
                    ticks.Add(x);
            }
            int row = 0, lastRight = int.MinValue;
            foreach (double x in ticks)
            {
                int px = (int)XToPixel(x);
                if (a.DrawGrid)
                    using (Pen grid = a.GridLineType.CreatePen())
                        g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                using (Pen tick = new Pen(a.TickColor))
                    g.DrawLine(tick, px, plot.Bottom, px, plot.Bottom + 4);
                string label = a.FormatValue(x);
                Size sz = TextRenderer.MeasureText(label, a.Font);
                int lx = px - sz.Width / 2;
                if (HidePartialLabels && (lx < 0 || lx + sz.Width > Width))
                    continue;
                if (lx < lastRight)
                {
                    if (a.LabelIntersectAction != ChartLabelIntersectAction.MultipleRows)
                        continue;
                    row = 1 - row;
                }
                else
                    row = 0;
                TextRenderer.DrawText(g, label, a.Font, new Point(lx, plot.Bottom + 5 + row * sz.Height), a.ForeColor);
                lastRight = Math.Max(lastRight, lx + sz.Width);
            }
        }

        void DrawYAxis(Graphics g, ChartAxis a, Rectangle plot)
        {
            RectangleF band = Band(a);
            double[] r = _yRanges[a];
            int x = a.RequireInvertedAxes ? plot.Right : plot.Left;
            using (Pen line = a.LineType.CreatePen())
                g.DrawLine(line, x, band.Top, x, band.Bottom);
            double step = a.Range.Interval > 0 && a.RangeType == ChartAxisRangeType.Set ? a.Range.Interval : (r[1] - r[0]) / 5;
            if (step <= 0) step = 1;
            if ((r[1] - r[0]) / step > 100) step = (r[1] - r[0]) / 100;
            for (double y = r[0]; y <= r[1] + 1e-9; y += step)
            {
                int py = (int)YToPixel(a, y);
                if (a.DrawGrid)
                    using (Pen grid = a.GridLineType.CreatePen())
                        g.DrawLine(grid, plot.Left, py, plot.Right, py);
                string label = a.FormatValue(y);
                Size sz = TextRenderer.MeasureText(label, a.Font);
                int lx = a.RequireInvertedAxes ? x + 4 : x - 4 - sz.Width;
                TextRenderer.DrawText(g, label, a.Font, new Point(lx, py - sz.Height / 2), a.ForeColor);
            }
            if (!string.IsNullOrEmpty(a.Title) && a.Title.Trim().Length > 0)
                TextRenderer.DrawText(g, a.Title, a.Font, new Point(a.RequireInvertedAxes ? x + 4 : 2, (int)band.Top), a.ForeColor);
        }

        void DrawSeries(Graphics g, ChartSeries s, int index)
        {
            ChartAxis axis = YAxisOf(s);
            Color color = Model.ColorModel.GetColor(index);
            int n = s.Points.Count;
            PointF[] pts = new PointF[n];
            for (int i = 0; i < n; i++)
                pts[i] = new PointF((float)XToPixel(XOf(s, i)), (float)YToPixel(axis, s.Points[i].YValues.Length > 0 ? s.Points[i].YValues[0] : 0));
            double[] r = _yRanges[axis];
            float baseY = (float)YToPixel(axis, axis.CustomOrigin ? axis.Origin : Math.Max(r[0], Math.Min(0, r[1])));
            // Only Column, Bar, Area and StepArea get their own drawing here; every other series
            // type, such as Spline, Scatter or Candle, falls to the default branch and is drawn as
            // straight or stepped line segments with symbols, unlike Syncfusion, which draws each
            // of those types in its own form.
            switch (s.Type)
            {
                case ChartSeriesType.Column:
                // Bar is drawn as vertical columns exactly like Column, unlike Syncfusion, where a
                // Bar series lies horizontally with its values along the horizontal direction.
                case ChartSeriesType.Bar:
                    // The columns of every series are centred on their own X value, so columns of
                    // several series at the same X overlap; ColumnDrawMode is never read, unlike
                    // Syncfusion, whose default clustered mode sets them side by side.
                    float w = ColumnWidthMode == ChartColumnWidthMode.FixedWidthMode ? ColumnFixedWidth : Math.Max(1f, ChartArea.Bounds.Width / Math.Max(1f, n * 1.5f));
                    for (int i = 0; i < n; i++)
                    {
                        ChartStyleInfo st = s.GetPointStyle(i);
                        RectangleF bar = RectangleF.FromLTRB(pts[i].X - w / 2, Math.Min(pts[i].Y, baseY), pts[i].X + w / 2, Math.Max(pts[i].Y, baseY));
                        (st.Interior ?? new BrushInfo(color)).Fill(g, Rectangle.Round(bar));
                        using (Pen p = st.Border.CreatePen())
                            g.DrawRectangle(p, bar.X, bar.Y, bar.Width, bar.Height);
                    }
                    break;
                case ChartSeriesType.Area:
                case ChartSeriesType.StepArea:
                    if (n == 0)
                        break;
                    List<PointF> poly = new List<PointF> { new PointF(pts[0].X, baseY) };
                    for (int i = 0; i < n; i++)
                    {
                        if (s.Type == ChartSeriesType.StepArea && i > 0)
                            poly.Add(new PointF(pts[i].X, pts[i - 1].Y));
                        poly.Add(pts[i]);
                    }
                    poly.Add(new PointF(pts[n - 1].X, baseY));
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddPolygon(poly.ToArray());
                        BrushInfo fill = s.Style.Interior ?? new BrushInfo(Color.FromArgb(128, color));
                        g.SetClip(path, CombineMode.Intersect);
                        fill.Fill(g, Rectangle.Round(path.GetBounds()));
                        g.SetClip(ChartArea.Bounds);
                        using (Pen p = s.Style.Border.CreatePen())
                            g.DrawPolygon(p, poly.ToArray());
                    }
                    break;
                default:
                    for (int i = 0; i < n; i++)
                    {
                        ChartStyleInfo st = s.GetPointStyle(i);
                        if (i + 1 < n)
                        {
                            Color lc = st.Interior != null ? st.Interior.BackColor : color;
                            using (Pen p = new Pen(lc, Math.Max(st.Border.Width, 1f)) { DashStyle = st.Border.DashStyle })
                            {
                                if (s.Type == ChartSeriesType.StepLine)
                                    g.DrawLines(p, new[] { pts[i], new PointF(pts[i + 1].X, pts[i].Y), pts[i + 1] });
                                else
                                    g.DrawLine(p, pts[i], pts[i + 1]);
                            }
                        }
                        DrawSymbol(g, st.Symbol, pts[i]);
                    }
                    break;
            }
        }

        static void DrawSymbol(Graphics g, ChartSymbolInfo sym, PointF p)
        {
            if (sym.Shape == ChartSymbolShape.None)
                return;
            RectangleF r = new RectangleF(p.X - sym.Size.Width / 2f, p.Y - sym.Size.Height / 2f, sym.Size.Width, sym.Size.Height);
            using (SolidBrush b = new SolidBrush(sym.Color))
            using (Pen pen = new Pen(sym.Color))
                switch (sym.Shape)
                {
                    case ChartSymbolShape.Circle: g.FillEllipse(b, r); break;
                    case ChartSymbolShape.Square: g.FillRectangle(b, r); break;
                    case ChartSymbolShape.Diamond: g.FillPolygon(b, new[] { new PointF(p.X, r.Top), new PointF(r.Right, p.Y), new PointF(p.X, r.Bottom), new PointF(r.Left, p.Y) }); break;
                    case ChartSymbolShape.Triangle: g.FillPolygon(b, new[] { new PointF(p.X, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) }); break;
                    default: g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom); g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top); break;
                }
        }

        void DrawLegend(Graphics g)
        {
            int h = Font.Height + 2;
            // Any LegendPosition other than Top puts the legend along the bottom edge, and
            // ComputeLayout reserves space only at the top or bottom, unlike Syncfusion, which can
            // also dock the legend on the left or right.
            int y = LegendPosition == ChartDock.Top ? 2 : ClientSize.Height - h - 2;
            int x = ChartArea.Bounds.Left;
            for (int i = 0; i < Series.Count; i++)
            {
                ChartSeries s = Series[i];
                Color c = s.Style.Interior != null ? s.Style.Interior.BackColor : Model.ColorModel.GetColor(i);
                using (SolidBrush b = new SolidBrush(c))
                    g.FillRectangle(b, x, y + 3, h - 6, h - 6);
                x += h;
                string text = s.Text ?? s.Name ?? "";
                TextRenderer.DrawText(g, text, Font, new Point(x, y), ForeColor);
                x += TextRenderer.MeasureText(text, Font).Width + 12;
            }
        }
        #endregion

        #region mouse
        /// <summary>The series and point nearest to pt within a few pixels, or none.</summary>
        public ChartRegion GetRegion(Point pt)
        {
            int bestSeries = -1, bestPoint = -1;
            double best = 6;
            for (int si = 0; si < Series.Count; si++)
            {
                ChartSeries s = Series[si];
                ChartAxis axis = YAxisOf(s);
                for (int i = 0; i < s.Points.Count; i++)
                {
                    double dx = XToPixel(XOf(s, i)) - pt.X;
                    double dy = YToPixel(axis, s.Points[i].YValues.Length > 0 ? s.Points[i].YValues[0] : 0) - pt.Y;
                    double d = Math.Sqrt(dx * dx + dy * dy);
                    if (d < best) { best = d; bestSeries = si; bestPoint = i; }
                }
            }
            return new ChartRegion(bestSeries, bestPoint);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ComputeLayout();
            ChartRegion region = GetRegion(e.Location);
            ChartRegionMouseEventArgs args = new ChartRegionMouseEventArgs(region, e.Location, e.Button);
            if (ChartRegionMouseDown != null)
                ChartRegionMouseDown(this, args);
            if (!string.IsNullOrEmpty(region.ToolTip))
                _toolTip.Show(region.ToolTip, this, e.X + 12, e.Y + 12, 5000);
            if (EnableXZooming && e.Button == MouseButtons.Left && ChartArea.Bounds.Contains(e.Location))
                _dragStart = e.X;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragStart >= 0)
            {
                _dragNow = e.X;
                Invalidate();
                return;
            }
            if (!ShowToolTips)
                return;
            ComputeLayout();
            ChartRegion region = GetRegion(e.Location);
            string tip = null;
            if (region.IsChartPoint)
            {
                ChartSeries s = Series[region.SeriesIndex];
                ChartStyleInfo st = s.GetPointStyle(region.PointIndex);
                // PointsToolTipFormat is shown as plain text followed by ": " and the first Y
                // value, with no placeholders filled, unlike Syncfusion, which treats it as a
                // format string with numbered placeholders for the point's values.
                tip = !string.IsNullOrEmpty(st.ToolTip) ? st.ToolTip : s.PointsToolTipFormat ?? s.Text;
                tip += ": " + s.Points[region.PointIndex].YValues[0];
            }
            if (tip != _lastTip)
            {
                _lastTip = tip;
                _toolTip.SetToolTip(this, tip);
            }
        }

        /// <summary>A drag across the plot zooms the X axis to the dragged span.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_dragStart >= 0 && Math.Abs(e.X - _dragStart) > 4)
            {
                double a = PixelToX(Math.Min(_dragStart, e.X)), b = PixelToX(Math.Max(_dragStart, e.X));
                _zoomMin = a;
                _zoomMax = b;
            }
            _dragStart = _dragNow = -1;
            Invalidate();
        }

        /// <summary>A double click undoes the zoom.</summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            _zoomMin = _zoomMax = null;
            Invalidate();
        }
        #endregion
    }
}
