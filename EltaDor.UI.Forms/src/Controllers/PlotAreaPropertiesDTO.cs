/*
 * Holds the drawing style of one plot area: line, point, trend, mountain, bar, outline and
 * baseline fill colors, plus chart type, dash style and visibility. GraphItPropertiesDTO keeps one
 * per area in its Plots map and duplicates it through Copy when cloning. Colors are written as
 * System.Drawing.Color throughout because System.Windows.Media, also imported, defines its own
 * Color, so an unqualified name would be ambiguous.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using Syncfusion.Windows.Forms.Chart;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Media;


namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Every field is a value type or a string, so an instance is self-contained for both binary
    /// serialization and Copy.
    /// </summary>
    [Serializable]
    public class PlotAreaPropertiesDTO
    {
        private System.Drawing.Color _yAxeslblCol = System.Drawing.Color.Black;
        /// <summary>
        /// Empty by default, while the graph-level setting in GraphItPropertiesDTO starts as ".0".
        /// </summary>
        private string _yAxislblPrece = "";
        private System.Drawing.Color _plotAreaCol = System.Drawing.Color.Transparent;
        private System.Drawing.Color _lineCol = System.Drawing.Color.FromArgb(128, 0, 0);
        private System.Drawing.Color _upTrendCol = System.Drawing.Color.Green;
        private System.Drawing.Color _downTrendCol = System.Drawing.Color.Red;
        private int _lineThickeness = 1;
        private System.Drawing.Color _pointCol = System.Drawing.Color.White;
        private ChartSymbolShape _pointStyle = ChartSymbolShape.Circle;
        private System.Drawing.Color _mountfillCol = System.Drawing.Color.FromArgb(0, 0, 160);
        private System.Drawing.Color _mountoutlieCol = System.Drawing.Color.Black;
        private int _width = 5;
        private System.Drawing.Color _baselineCol = System.Drawing.Color.Black;
        private System.Drawing.Color _profitFillCol = System.Drawing.Color.FromArgb(0, 128, 64);
        private System.Drawing.Color _lossFillCol = System.Drawing.Color.Red;
        private System.Drawing.Color _outlineCol = System.Drawing.Color.Black;
        private bool isBaseLineMount = false;
        /// <summary>
        /// Has no initializer, so ChartType starts at the enum's zero value; _plotStyle likewise
        /// starts at DashStyle's zero value, Solid.
        /// </summary>
        private ChartSeriesType _chartType;
        private bool _hide = false;
        private System.Drawing.Drawing2D.DashStyle _plotStyle;
        private bool _showTrendCol = false;
        /// <summary>
        /// Picked once in the constructor and used there to seed both the bar fill and the bar
        /// outline.
        /// </summary>
        private System.Drawing.Color barColor;
        private System.Drawing.Color _barfillCol;
        private System.Drawing.Color _baroutlieCol;
        private bool _continuous=false;
        private double _value;

        #region Properties
        public System.Drawing.Color YAxeslblCol
        {
            get { return _yAxeslblCol; }
            set { _yAxeslblCol = value; }
        }

        public string YAxislblPrece
        {
            get { return _yAxislblPrece; }
            set { _yAxislblPrece = value; }
        }

        public System.Drawing.Color PlotAreaCol
        {
            get { return _plotAreaCol; }
            set { _plotAreaCol = value; }
        }

        public bool IsBaseLineMount
        {
            get { return isBaseLineMount; }
            set { isBaseLineMount = value; }
        }

        public ChartSeriesType ChartType
        {
            get { return _chartType; }
            set { _chartType = value; }
        }

        public bool Hide
        {
            get { return _hide; }
            set { _hide = value; }
        }

        public ChartSymbolShape PointStyle
        {
            get { return _pointStyle; }
            set { _pointStyle = value; }
        }

        public bool ShowTrendCol
        {
            get { return _showTrendCol; }
            set { _showTrendCol = value; }
        }

        public System.Drawing.Drawing2D.DashStyle PlotStyle
        {
            get { return _plotStyle; }
            set { _plotStyle = value; }
        }



        public System.Drawing.Color PointCol
        {
            get { return _pointCol; }
            set { _pointCol = value; }
        }

        public int LineThickeness
        {
            get { return _lineThickeness; }
            set { _lineThickeness = value; }
        }

        public System.Drawing.Color DownTrendCol
        {
            get { return _downTrendCol; }
            set { _downTrendCol = value; }
        }

        public System.Drawing.Color UpTrendCol
        {
            get { return _upTrendCol; }
            set { _upTrendCol = value; }
        }

        public System.Drawing.Color LineCol
        {
            get { return _lineCol; }
            set { _lineCol = value; }
        }

        public System.Drawing.Color MountFillCol
        {
            get { return _mountfillCol; }
            set { _mountfillCol = value; }
        }

        public System.Drawing.Color MountOutlieCol
        {
            get { return _mountoutlieCol; }
            set { _mountoutlieCol = value; }
        }

        public bool BarContinuous
        {
            get { return _continuous; }
            set { _continuous = value; }
        }

        public int BarWidth
        {
            get { return _width; }
            set { _width = value; }
        }

        public System.Drawing.Color BaroutlieCol
        {
            get { return _baroutlieCol; }
            set { _baroutlieCol = value; }
        }

        public System.Drawing.Color BarfillCol
        {
            get { return _barfillCol; }
            set { _barfillCol = value; }
        }

        #endregion


        /// <summary>
        /// Gives each new plot area a random bar color. Random.Next excludes its upper bound, so
        /// each RGB component lies in 0 to 254, with alpha left at 255 by FromArgb. Fill and
        /// outline start identical and can then be changed separately through BarfillCol and
        /// BaroutlieCol.
        /// </summary>
        public PlotAreaPropertiesDTO()
		{
            Random random = new Random();
            barColor = System.Drawing.Color.FromArgb(random.Next(0, 255), random.Next(0, 255), random.Next(0, 255));
            _barfillCol = barColor;
            _baroutlieCol = barColor;
        }
        public double Basevalue
        {
            get { return _value; }
            set { _value = value; }
        }
        public System.Drawing.Color OutlineCol
        {
            get { return _outlineCol; }
            set { _outlineCol = value; }
        }

        public System.Drawing.Color LossFillCol
        {
            get { return _lossFillCol; }
            set { _lossFillCol = value; }
        }

        public System.Drawing.Color ProfitFillCol
        {
            get { return _profitFillCol; }
            set { _profitFillCol = value; }
        }

        public System.Drawing.Color BaselineCol
        {
            get { return _baselineCol; }
            set { _baselineCol = value; }
        }

        /// <summary>
        /// A shallow MemberwiseClone is a full copy here, because every field is a color, enum,
        /// number, flag or immutable string, so changing the copy never alters the source;
        /// GraphItPropertiesDTO.Clone relies on this for its plot styles.
        /// </summary>
        internal PlotAreaPropertiesDTO Copy()
        {
            return (PlotAreaPropertiesDTO)MemberwiseClone();
        }
	}
}
