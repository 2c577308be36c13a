// Stands in for Syncfusion.Windows.Forms.Grid cell styles (GridStyleInfo, GridFontInfo, GridBorder):
// written from what the EltaDor code sets and reads; no vendor code recalled.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridHorizontalAlignment { Left, Center, Right }
    public enum GridVerticalAlignment { Top, Middle, Bottom }
    public enum GridCellAppearance { Flat, Raised, Sunken }
    public enum GridBorderStyle { None, Solid, Dotted, Dashed, DashDot, DashDotDot, Standard, Custom, Flat, FlatBorders, Flat3DLight, FlatBlue, FixedSingle, Header3D, WhiteBar, Rightandbottom, Office2007Custom }
    public enum GridBorderWeight { ExtraThin, Thin, Medium, Thick, ExtraThick }
    public enum GridImageSizeMode { Normal, CenterImage, Stretch, Zoom }

    /// <summary>Names of the cell types the grid draws.</summary>
    public static class GridCellTypeName
    {
        public const string Header = "Header";
        public const string ColumnHeader = "ColumnHeader";
        public const string Static = "Static";
        public const string TextBox = "TextBox";
        public const string CheckBox = "CheckBox";
        public const string Image = "Image";
    }

    /// <summary>One side of a cell's border.</summary>
    public class GridBorder
    {
        public GridBorder(GridBorderStyle style) : this(style, SystemColors.ControlDark, GridBorderWeight.Thin) { }
        public GridBorder(GridBorderStyle style, Color color) : this(style, color, GridBorderWeight.Thin) { }
        public GridBorder(GridBorderStyle style, Color color, GridBorderWeight weight) { Style = style; Color = color; Weight = weight; }

        public GridBorderStyle Style { get; private set; }
        public Color Color { get; private set; }
        public GridBorderWeight Weight { get; private set; }
        public int Width { get { return Style == GridBorderStyle.None ? 0 : Math.Max(1, (int)Weight); } }

        /// <summary>Draws the border as a line from p1 to p2.</summary>
        public void Draw(Graphics g, Point p1, Point p2)
        {
            if (Style == GridBorderStyle.None)
                return;
            using (Pen pen = new Pen(Color, Width))
            {
                switch (Style)
                {
                    case GridBorderStyle.Dotted: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                    case GridBorderStyle.Dashed: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                    case GridBorderStyle.DashDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                    case GridBorderStyle.DashDotDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
                }
                g.DrawLine(pen, p1, p2);
            }
        }
    }

    /// <summary>The four borders of a cell; unset sides fall back to the grid lines.</summary>
    public class GridBordersInfo
    {
        public GridBorder Top { get; set; }
        public GridBorder Bottom { get; set; }
        public GridBorder Left { get; set; }
        public GridBorder Right { get; set; }
        public GridBorder All
        {
            get { return Top; }
            set { Top = Bottom = Left = Right = value; }
        }

        internal void MergeFrom(GridBordersInfo other)
        {
            if (other.Top != null) Top = other.Top;
            if (other.Bottom != null) Bottom = other.Bottom;
            if (other.Left != null) Left = other.Left;
            if (other.Right != null) Right = other.Right;
        }
    }

    /// <summary>A cell font described by face, size and style flags.</summary>
    public class GridFontInfo
    {
        internal string _facename;
        internal float? _size;
        internal bool? _bold, _italic, _underline, _strikeout;

        public string Facename { get { return _facename ?? Control.DefaultFont.Name; } set { _facename = value; } }
        public float Size { get { return _size ?? Control.DefaultFont.Size; } set { _size = value; } }
        internal GraphicsUnit? _unit;
        public GraphicsUnit Unit { get { return _unit ?? GraphicsUnit.Point; } set { _unit = value; } }
        public bool Bold { get { return _bold ?? false; } set { _bold = value; } }
        public bool Italic { get { return _italic ?? false; } set { _italic = value; } }
        public bool Underline { get { return _underline ?? false; } set { _underline = value; } }
        public bool Strikeout { get { return _strikeout ?? false; } set { _strikeout = value; } }

        public FontStyle FontStyle
        {
            get { return (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0) | (Strikeout ? FontStyle.Strikeout : 0); }
            set { Bold = (value & FontStyle.Bold) != 0; Italic = (value & FontStyle.Italic) != 0; Underline = (value & FontStyle.Underline) != 0; Strikeout = (value & FontStyle.Strikeout) != 0; }
        }

        /// <summary>Takes face, size and style from a GDI+ font.</summary>
        public void SetFont(Font font) { Facename = font.Name; Size = font.Size; FontStyle = font.Style; }

        /// <summary>A GDI+ font for drawing.</summary>
        public Font GdipFont { get { return new Font(Facename, Size, FontStyle, Unit); } }

        internal void MergeFrom(GridFontInfo o)
        {
            if (o._facename != null) _facename = o._facename;
            if (o._size.HasValue) _size = o._size;
            if (o._unit.HasValue) _unit = o._unit;
            if (o._bold.HasValue) _bold = o._bold;
            if (o._italic.HasValue) _italic = o._italic;
            if (o._underline.HasValue) _underline = o._underline;
            if (o._strikeout.HasValue) _strikeout = o._strikeout;
        }
    }

    /// <summary>How a "ProgressBar" cell draws its value (0 to 100): in segments of SegmentWidth pixels.</summary>
    public class GridProgressBarInfo
    {
        public int SegmentWidth { get; set; } = 10;
        public Color ForeColor { get; set; } = SystemColors.Highlight;
    }

    /// <summary>Values a check box cell shows as checked, unchecked and undecided.</summary>
    public class GridCheckBoxCellInfo
    {
        public GridCheckBoxCellInfo() : this("True", "False", "", false) { }
        public GridCheckBoxCellInfo(string checkedValue, string uncheckedValue, string indeterminateValue, bool flatLook)
        {
            CheckedValue = checkedValue; UncheckedValue = uncheckedValue; IndeterminateValue = indeterminateValue; FlatLook = flatLook;
        }
        public string CheckedValue { get; set; }
        public string UncheckedValue { get; set; }
        public string IndeterminateValue { get; set; }
        public bool FlatLook { get; set; }
    }

    /// <summary>
    /// How one cell looks and what it holds. Only the values that were set are kept, so a cell's
    /// style can be laid over the grid's base styles.
    /// </summary>
    public class GridStyleInfo
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        GridFontInfo _font;
        GridBordersInfo _borders;

        GridStyleInfo _store;
        System.Action _stored;

        T Get<T>(string name, T def) { object v; return _values.TryGetValue(name, out v) ? (T)v : def; }

        void Set(string name, object value)
        {
            _values[name] = value;
            if (_store != null)
            {
                _store._values[name] = value;
                _stored();
            }
        }

        /// <summary>
        /// Makes this shown style write what is set on it through to the cell's stored style;
        /// stored is called after each write.
        /// </summary>
        internal void BindStore(GridStyleInfo store, System.Action stored)
        {
            _store = store;
            _stored = stored;
        }
        public bool HasValue(string name) { return _values.ContainsKey(name); }

        public object CellValue { get { return Get<object>("CellValue", null); } set { Set("CellValue", value); } }
        public Type CellValueType { get { return Get<Type>("CellValueType", null); } set { Set("CellValueType", value); } }
        public string Format { get { return Get<string>("Format", null); } set { Set("Format", value); } }

        /// <summary>The cell value as shown, formatted with Format where one is set.</summary>
        public string Text
        {
            get
            {
                object v = CellValue;
                if (v == null || v == DBNull.Value) return string.Empty;
                IFormattable f = v as IFormattable;
                if (f != null && !string.IsNullOrEmpty(Format)) return f.ToString(Format, CultureInfo.CurrentCulture);
                return Convert.ToString(v, CultureInfo.CurrentCulture);
            }
            set { CellValue = value; }
        }
        public string FormattedText { get { return Text; } }
        public string Description { get { return Get<string>("Description", null); } set { Set("Description", value); } }
        public string CellTipText { get { return Get<string>("CellTipText", null); } set { Set("CellTipText", value); } }
        /// <summary>Name of the base style this style builds on.</summary>
        public string BaseStyle { get { return Get<string>("BaseStyle", null); } set { Set("BaseStyle", value); } }
        public string CellType { get { return Get<string>("CellType", "TextBox"); } set { Set("CellType", value); } }
        public Color TextColor { get { return Get("TextColor", SystemColors.WindowText); } set { Set("TextColor", value); } }
        public BrushInfo Interior { get { return Get<BrushInfo>("Interior", new BrushInfo(SystemColors.Window)); } set { Set("Interior", value); } }
        public Color BackColor { get { return Interior.BackColor; } set { Interior = new BrushInfo(value); } }
        public GridHorizontalAlignment HorizontalAlignment { get { return Get("HorizontalAlignment", GridHorizontalAlignment.Left); } set { Set("HorizontalAlignment", value); } }
        public GridVerticalAlignment VerticalAlignment { get { return Get("VerticalAlignment", GridVerticalAlignment.Middle); } set { Set("VerticalAlignment", value); } }
        public bool WrapText { get { return Get("WrapText", false); } set { Set("WrapText", value); } }
        public StringTrimming Trimming { get { return Get("Trimming", StringTrimming.None); } set { Set("Trimming", value); } }
        public bool Enabled { get { return Get("Enabled", true); } set { Set("Enabled", value); } }
        public bool ReadOnly { get { return Get("ReadOnly", false); } set { Set("ReadOnly", value); } }
        public bool AllowEnter { get { return Get("AllowEnter", false); } set { Set("AllowEnter", value); } }
        public bool TriState { get { return Get("TriState", false); } set { Set("TriState", value); } }
        public object Tag { get { return Get<object>("Tag", null); } set { Set("Tag", value); } }
        public GridCellAppearance CellAppearance { get { return Get("CellAppearance", GridCellAppearance.Flat); } set { Set("CellAppearance", value); } }
        public ImageList ImageList { get { return Get<ImageList>("ImageList", null); } set { Set("ImageList", value); } }
        public int ImageIndex { get { return Get("ImageIndex", -1); } set { Set("ImageIndex", value); } }
        public GridImageSizeMode ImageSizeMode { get { return Get("ImageSizeMode", GridImageSizeMode.Normal); } set { Set("ImageSizeMode", value); } }
        public GridProgressBarInfo ProgressBar { get { GridProgressBarInfo p = Get<GridProgressBarInfo>("ProgressBar", null); if (p == null) Set("ProgressBar", p = new GridProgressBarInfo()); return p; } set { Set("ProgressBar", value); } }
        public GridCheckBoxCellInfo CheckBoxOptions { get { return Get("CheckBoxOptions", new GridCheckBoxCellInfo()); } set { Set("CheckBoxOptions", value); } }

        /// <summary>The font; on a cell's shown style it is the stored style's font, so changes stay with the cell.</summary>
        public GridFontInfo Font { get { return _store != null ? _store.Font : _font ?? (_font = new GridFontInfo()); } set { if (_store != null) _store.Font = value; else _font = value; } }
        public GridBordersInfo Borders { get { return _store != null ? _store.Borders : _borders ?? (_borders = new GridBordersInfo()); } set { if (_store != null) _store.Borders = value; else _borders = value; } }
        public Font GdipFont { get { return Font.GdipFont; } }

        /// <summary>Lays the values set in other over this style.</summary>
        public void ModifyStyle(GridStyleInfo other)
        {
            // Values set in other always override the ones here, like Syncfusion's
            // StyleModifyType.Override. The library's ModifyStyle takes the modify type as a
            // second argument, and this stub has none of the other types, such as ApplyNew or
            // Exclude.
            if (other == null)
                return;
            foreach (KeyValuePair<string, object> kv in other._values)
                _values[kv.Key] = kv.Value;
            if (other._font != null)
                Font.MergeFrom(other._font);
            if (other._borders != null)
                Borders.MergeFrom(other._borders);
        }

        /// <summary>Copies every value of other into this style.</summary>
        public void CopyFrom(GridStyleInfo other)
        {
            _values.Clear();
            _font = null;
            _borders = null;
            ModifyStyle(other);
        }

        public override string ToString() { return Text; }
    }
}
