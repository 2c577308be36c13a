// Stands in for the data and settings types of Syncfusion.Windows.Forms.Chart (points, series,
// axes, styles, ranges): written from what the EltaDor chart code sets and reads; no vendor code recalled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartSeriesType { Line, Spline, StepLine, Area, StepArea, Column, Bar, Scatter }
    public enum ChartDateTimeIntervalType { Auto, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds }
    public enum ChartOrientation { Horizontal, Vertical }
    public enum ChartColorPalette { Default, Custom }
    public enum ChartSymbolShape { None, Circle, Square, Diamond, Triangle, Cross }
    public enum ChartAxisRangeType { Auto, Set }
    public enum ChartAxisLocationType { Auto, Set }
    public enum ChartValueType { Double, DateTime, Category }
    public enum ChartColumnWidthMode { DefaultWidthMode, FixedWidthMode, RelativeWidthMode }
    public enum ChartLabelIntersectAction { None, Rotate, Wrap, MultipleRows }
    public enum ChartDock { Top, Bottom, Left, Right, Floating }
    public enum ChartColumnDrawMode { PlaneMode, InDepthMode, ClusteredMode }
    public enum ChartAxisTickLabelDrawingMode { AutomaticMode, UserMode, BothUserAndAutomaticMode, None }

    /// <summary>A value range with the step between labelled ticks.</summary>
    public class MinMaxInfo
    {
        public MinMaxInfo(double min, double max, double interval) { Min = min; Max = max; Interval = interval; }
        public double Min { get; set; }
        public double Max { get; set; }
        public double Interval { get; set; }
        public double Delta { get { return Max - Min; } }
    }

    /// <summary>A date-time range with the step between labelled ticks.</summary>
    public class ChartDateTimeRange
    {
        public ChartDateTimeRange(DateTime start, DateTime end, double interval, ChartDateTimeIntervalType type)
        {
            Start = start; End = end; Interval = interval; Type = type;
        }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public double Interval { get; set; }
        public ChartDateTimeIntervalType Type { get; set; }

        /// <summary>The tick step as a time span.</summary>
        public TimeSpan Step
        {
            get
            {
                double n = Interval <= 0 ? 1 : Interval;
                switch (Type)
                {
                    case ChartDateTimeIntervalType.Milliseconds: return TimeSpan.FromMilliseconds(n);
                    case ChartDateTimeIntervalType.Seconds: return TimeSpan.FromSeconds(n);
                    case ChartDateTimeIntervalType.Minutes: return TimeSpan.FromMinutes(n);
                    case ChartDateTimeIntervalType.Hours: return TimeSpan.FromHours(n);
                    case ChartDateTimeIntervalType.Days: return TimeSpan.FromDays(n);
                    case ChartDateTimeIntervalType.Weeks: return TimeSpan.FromDays(7 * n);
                    case ChartDateTimeIntervalType.Months: return TimeSpan.FromDays(30 * n);
                    case ChartDateTimeIntervalType.Years: return TimeSpan.FromDays(365 * n);
                    default: return TimeSpan.FromTicks(Math.Max(1, (End - Start).Ticks / 5));
                }
            }
        }
    }

    /// <summary>One data point: an X value (a number or a date as OLE automation date) and its Y values.</summary>
    public class ChartPoint
    {
        public ChartPoint(double x, double y) : this(x, new[] { y }) { }
        public ChartPoint(double x, double[] yValues) { X = x; YValues = yValues; }
        public ChartPoint(DateTime x, double y) : this(x.ToOADate(), y) { }
        public ChartPoint(DateTime x, double[] yValues) : this(x.ToOADate(), yValues) { }

        public double X { get; set; }
        public DateTime DateX { get { return DateTime.FromOADate(X); } set { X = value.ToOADate(); } }
        public double[] YValues { get; set; }
        public bool IsEmpty { get; set; }
    }

    /// <summary>The points of a series in order.</summary>
    public class ChartPointIndexer : IEnumerable
    {
        readonly List<ChartPoint> _points = new List<ChartPoint>();
        internal event EventHandler Changed;

        public int Count { get { return _points.Count; } }
        public ChartPoint this[int index] { get { return _points[index]; } set { _points[index] = value; Raise(); } }
        public void Add(ChartPoint point) { _points.Add(point); Raise(); }
        public void Add(double x, double y) { Add(new ChartPoint(x, y)); }
        public void Add(double x, params double[] yValues) { Add(new ChartPoint(x, yValues)); }
        public void Add(DateTime x, double y) { Add(new ChartPoint(x, y)); }
        public void Add(DateTime x, params double[] yValues) { Add(new ChartPoint(x, yValues)); }
        public void Insert(int index, ChartPoint point) { _points.Insert(index, point); Raise(); }
        public void RemoveAt(int index) { _points.RemoveAt(index); Raise(); }
        public void Clear() { _points.Clear(); Raise(); }
        public IEnumerator GetEnumerator() { return _points.GetEnumerator(); }
        void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>A line's colour, width and dash style.</summary>
    public class ChartLineInfo
    {
        public Color ForeColor { get; set; } = Color.Black;
        public Color Color { get { return ForeColor; } set { ForeColor = value; } }
        public float Width { get; set; } = 1f;
        public DashStyle DashStyle { get; set; } = DashStyle.Solid;

        internal Pen CreatePen() { return new Pen(ForeColor, Width) { DashStyle = DashStyle }; }
    }

    /// <summary>The marker drawn at each point.</summary>
    public class ChartSymbolInfo
    {
        public ChartSymbolShape Shape { get; set; }
        public Color Color { get; set; } = Color.Black;
        public Size Size { get; set; } = new Size(5, 5);
    }

    /// <summary>How a series or one of its points is drawn.</summary>
    public class ChartStyleInfo
    {
        public BrushInfo Interior { get; set; }
        public ChartLineInfo Border { get; set; } = new ChartLineInfo();
        public ChartSymbolInfo Symbol { get; set; } = new ChartSymbolInfo();
        public float PointWidth { get; set; } = 1f;
        public bool DisplayShadow { get; set; }
        public string ToolTip { get; set; }
        public string Text { get; set; }
        public bool DisplayText { get; set; }
        public Font Font { get; set; }

        internal ChartStyleInfo Clone()
        {
            ChartStyleInfo c = (ChartStyleInfo)MemberwiseClone();
            c.Border = new ChartLineInfo { ForeColor = Border.ForeColor, Width = Border.Width, DashStyle = Border.DashStyle };
            c.Symbol = new ChartSymbolInfo { Shape = Symbol.Shape, Color = Symbol.Color, Size = Symbol.Size };
            return c;
        }
    }

    public delegate void ChartPrepareStyleInfoHandler(object sender, ChartPrepareStyleInfoEventArgs args);

    /// <summary>Lets a handler set the style of point Index before it is drawn.</summary>
    public class ChartPrepareStyleInfoEventArgs : EventArgs
    {
        public ChartPrepareStyleInfoEventArgs(ChartStyleInfo style, int index) { Style = style; Index = index; }
        public ChartStyleInfo Style { get; private set; }
        public int Index { get; private set; }
        public bool Handled { get; set; }
    }

    /// <summary>A named list of points drawn as one line, area or set of columns against an X and a Y axis.</summary>
    public class ChartSeries
    {
        public ChartSeries(string name) : this(name, ChartSeriesType.Line) { }
        public ChartSeries(string name, ChartSeriesType type) { Name = name; Text = name; Type = type; Points = new ChartPointIndexer(); }

        public string Name { get; set; }
        public string Text { get; set; }
        public ChartSeriesType Type { get; set; }
        public ChartPointIndexer Points { get; private set; }
        public ChartStyleInfo Style { get; } = new ChartStyleInfo();
        public ChartAxis XAxis { get; set; }
        public ChartAxis YAxis { get; set; }
        /// <summary>When set, PrepareStyle is raised for every point.</summary>
        public bool EnableStyles { get; set; }
        public string PointsToolTipFormat { get; set; }
        public bool Visible { get; set; } = true;

        public event ChartPrepareStyleInfoHandler PrepareStyle;

        /// <summary>The style point index is drawn with.</summary>
        public ChartStyleInfo GetPointStyle(int index)
        {
            ChartStyleInfo s = Style.Clone();
            if (EnableStyles && PrepareStyle != null)
                PrepareStyle(this, new ChartPrepareStyleInfoEventArgs(s, index));
            return s;
        }
    }

    public class ChartSeriesCollection : IEnumerable
    {
        readonly List<ChartSeries> _list = new List<ChartSeries>();
        internal event EventHandler Changed;
        public int Count { get { return _list.Count; } }
        public ChartSeries this[int index] { get { return _list[index]; } }
        public ChartSeries this[string name] { get { return _list.Find(s => s.Name == name); } }
        public void Add(ChartSeries series) { _list.Add(series); Raise(); }
        public void Remove(ChartSeries series) { _list.Remove(series); Raise(); }
        public void Clear() { _list.Clear(); Raise(); }
        public int IndexOf(ChartSeries series) { return _list.IndexOf(series); }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
        void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>
    /// An axis: its range (set or taken from the data), tick labels and grid lines. A vertical axis
    /// with LocationType Set occupies the band from Location down Size.Height.
    /// </summary>
    public class ChartAxis
    {
        public ChartAxis() : this(ChartOrientation.Vertical) { }
        public ChartAxis(ChartOrientation orientation) { Orientation = orientation; }

        public string Name { get; set; }
        public ChartOrientation Orientation { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color TickColor { get; set; } = Color.Black;
        public ChartLineInfo LineType { get; set; } = new ChartLineInfo();
        public ChartLineInfo GridLineType { get; set; } = new ChartLineInfo { ForeColor = Color.LightGray };
        public bool DrawGrid { get; set; } = true;
        public string Format { get; set; }
        public string DateTimeFormat { get; set; } = "g";
        public string Title { get; set; } = "";
        public Font Font { get; set; } = System.Windows.Forms.Control.DefaultFont;
        public MinMaxInfo Range { get; set; } = new MinMaxInfo(0, 1, 1);
        public ChartAxisRangeType RangeType { get; set; }
        public ChartDateTimeRange DateTimeRange { get; set; }
        public ChartValueType ValueType { get; set; }
        public double Origin { get; set; }
        public DateTime OriginDate { get; set; }
        public bool CustomOrigin { get; set; }
        public int RoundingPlaces { get; set; } = 2;
        public double Interval { get { return Range.Interval; } set { Range.Interval = value; } }
        public ChartDateTimeIntervalType IntervalType { get; set; }
        public double IntervalOffset { get; set; }
        public ChartDateTimeIntervalType IntervalOffsetType { get; set; }
        public ChartAxisTickLabelDrawingMode TickLabelsDrawingMode { get; set; }
        /// <summary>A vertical axis drawn at the right of the plot area.</summary>
        public bool RequireInvertedAxes { get; set; }
        public ChartAxisLocationType LocationType { get; set; }
        public PointF Location { get; set; }
        public SizeF Size { get; set; }
        public bool AutoSize { get; set; } = true;
        public ChartLabelIntersectAction LabelIntersectAction { get; set; }
        public bool LabelRotate { get; set; }

        /// <summary>The label of a value: a date with DateTimeFormat, a number with Format or RoundingPlaces.</summary>
        public string FormatValue(double value)
        {
            if (ValueType == ChartValueType.DateTime)
                return DateTime.FromOADate(value).ToString(DateTimeFormat);
            return string.IsNullOrEmpty(Format) ? Math.Round(value, RoundingPlaces).ToString() : value.ToString(Format);
        }
    }

    public class ChartAxisCollection : IEnumerable
    {
        readonly List<ChartAxis> _list = new List<ChartAxis>();
        internal event EventHandler Changed;
        public int Count { get { return _list.Count; } }
        public ChartAxis this[int index] { get { return _list[index]; } }
        public void Add(ChartAxis axis) { if (!_list.Contains(axis)) _list.Add(axis); Raise(); }
        public void Remove(ChartAxis axis) { _list.Remove(axis); Raise(); }
        public bool Contains(ChartAxis axis) { return _list.Contains(axis); }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
        void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>Colours series take in turn when the palette is Custom.</summary>
    public class ChartColorModel
    {
        public Color[] CustomColors { get; set; } = new Color[0];
        public ChartColorPalette Palette { get; set; }

        static readonly Color[] Defaults = { Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Teal, Color.Crimson, Color.SaddleBrown };

        public Color GetColor(int index)
        {
            Color[] colors = Palette == ChartColorPalette.Custom && CustomColors != null && CustomColors.Length > 0 ? CustomColors : Defaults;
            return colors[Math.Abs(index) % colors.Length];
        }
    }

    /// <summary>Makes series for a chart.</summary>
    public class ChartModel
    {
        public ChartColorModel ColorModel { get; } = new ChartColorModel();
        public ChartSeries NewSeries(string name) { return new ChartSeries(name); }
        public ChartSeries NewSeries(string name, ChartSeriesType type) { return new ChartSeries(name, type); }
    }

    public class ChartLegend
    {
        public bool Visible { get; set; } = true;
    }
}
