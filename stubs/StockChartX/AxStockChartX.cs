// Stand-in for the StockChartX ActiveX chart control (AxSTOCKCHARTXLib.AxStockChartX), which can't
// be had. A plain WinForms control with the members the chart forms call: it holds the symbol, the
// series and their values, panels, indicators, drawn objects and settings it is given, keeps a
// window of visible records for zoom and scroll, saves and loads them as templates and chart files,
// and raises its events from the mouse and keyboard. It does not draw a chart: it paints its
// background, the symbol and the last ticks it is shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public class AxStockChartX : Control, ISupportInitialize
    {
        private class Series
        {
            public string Name;
            public int Panel;
            public Indicator? Indicator;
            public SeriesType Type;
            public int Color;
            public int Style;
            public int Weight = 1;
            public List<double> JDates = new List<double>();
            public List<double> Values = new List<double>();
            public Dictionary<short, object> Props = new Dictionary<short, object>();
        }

        private class ChartObject
        {
            public ObjectType Type;
            public string Key;
            public int Panel;
            public int StartRecord;
            public double StartValue;
            public int EndRecord;
            public double EndValue;
            public uint Color;
            public int Style;
            public int Weight = 1;
            public string File;
            public string Text;
        }

        /// <summary>
        /// Names EnumPriceStyles reports, in PriceStyle order (the captions of the chart's price style menu).
        /// </summary>
        private static readonly string[] PriceStyleNames = { "Standard", "Point & Figure", "Renko", "Kagi", "Three Line Break", "Equivolume", "Equivolume Shadow", "Candle Volume" };

        /// <summary>
        /// How far in pixels from a series value or object line a click still hits it.
        /// </summary>
        private const int HitPixels = 4;

        private readonly List<Series> series = new List<Series>();
        private readonly List<ChartObject> objects = new List<ChartObject>();
        private readonly List<KeyValuePair<int, double>> horizontalLines = new List<KeyValuePair<int, double>>();
        private readonly Dictionary<short, double> priceStyleParams = new Dictionary<short, double>();
        private readonly Dictionary<int, double[]> yScales = new Dictionary<int, double[]>();
        private readonly Dictionary<string, double> lastTicks = new Dictionary<string, double>();
        private int panelCount = 1;
        private int firstVisible;
        private int lastVisible = -1;
        private ChartObject pendingDrawing;
        private bool pendingZoom;
        private Point? dragStart;
        private bool initializing;
        private bool painting;

        public event _DStockChartXEvents_SelectSeriesEventHandler SelectSeries;
        public event _DStockChartXEvents_EnumPriceStyleEventHandler EnumPriceStyle;
        public event _DStockChartXEvents_EnumSeriesEventHandler EnumSeriesEvent;
        public event _DStockChartXEvents_MouseMoveEventHandler MouseMoveEvent;
        public event _DStockChartXEvents_ItemLeftClickEventHandler ItemLeftClick;
        public event _DStockChartXEvents_ItemRightClickEventHandler ItemRightClick;
        public event _DStockChartXEvents_ItemMouseMoveEventHandler ItemMouseMove;
        public event _DStockChartXEvents_PaintEventHandler PaintEvent;
        public event _DStockChartXEvents_UserDrawingCompleteEventHandler UserDrawingComplete;
        public event _DStockChartXEvents_DeleteSeriesEventHandler DeleteSeries;
        public new event _DStockChartXEvents_OnKeyUpEventHandler OnKeyUp;
        public event EventHandler ClickEvent;
        public event EventHandler DoubleClickEvent;
        public event EventHandler OnRButtonDown;
        public event EventHandler ShowInfoPanel;
        public event EventHandler Zoom;
        public event EventHandler DialogCancel;
        public event EventHandler HideDialog;

        public AxStockChartX()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            KeyUp += (sender, e) => OnKeyUp?.Invoke(this, new _DStockChartXEvents_OnKeyUpEvent());
        }

        #region Settings

        public AxHost.State OcxState { get; set; }

        public string Symbol { get; set; } = "";

        public PriceStyle PriceStyle { get; set; }

        public bool DisplayInfoText { get; set; }

        public bool AntialiasLines { get; set; }

        public bool CrossHairs { get; set; }

        public bool RealTimeXLabels { get; set; }

        /// <summary>
        /// When set, SetCustomIndicatorData takes data of another length than the chart's records.
        /// </summary>
        public bool IgnoreSeriesLengthErrors { get; set; }

        public Color ChartBackColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Color ChartForeColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public void set_PriceStyleParam(short index, double value)
        {
            priceStyleParams[index] = value;
        }

        public void EnumPriceStyles()
        {
            foreach (string name in PriceStyleNames)
            {
                EnumPriceStyle?.Invoke(this, new _DStockChartXEvents_EnumPriceStyleEvent(name));
            }
        }

        #endregion

        #region Series and indicators

        public int SeriesCount
        {
            get { return series.Count; }
        }

        public int RecordCount
        {
            get { return series.Count == 0 ? 0 : series.Max(s => s.Values.Count); }
        }

        public string get_SeriesName(int index)
        {
            return series[index].Name;
        }

        public int GetPanelBySeriesName(string name)
        {
            Series found = series.FirstOrDefault(s => s.Name == name);
            return found == null ? -1 : found.Panel;
        }

        public int get_SeriesColor(string name)
        {
            return Find(name).Color;
        }

        public void set_SeriesColor(string name, int oleColor)
        {
            Find(name).Color = oleColor;
            Invalidate();
        }

        public void set_SeriesStyle(string name, int style)
        {
            Find(name).Style = style;
            Invalidate();
        }

        public void set_SeriesWeight(string name, int weight)
        {
            Find(name).Weight = weight;
            Invalidate();
        }

        public void set_SeriesType(string name, SeriesType type)
        {
            Find(name).Type = type;
            Invalidate();
        }

        public double GetValue(string name, int record)
        {
            Series found = Find(name);
            if (record < 0 || record >= found.Values.Count)
            {
                throw new ArgumentOutOfRangeException("record", record, "No record " + record + " in series " + name);
            }
            return found.Values[record];
        }

        /// <summary>
        /// The Julian date of a record.
        /// </summary>
        public double GetJDate(string name, int record)
        {
            Series found = Find(name);
            if (record < 0 || record >= found.JDates.Count)
            {
                throw new ArgumentOutOfRangeException("record", record, "No record " + record + " in series " + name);
            }
            return found.JDates[record];
        }

        public string FromJulianDate(double jdate)
        {
            return new DateTime(1970, 1, 1).AddDays(jdate - 2440587.5).ToString();
        }

        public double GetVisibleMaxValue(string name)
        {
            return VisibleValues(Find(name)).DefaultIfEmpty(double.NaN).Max();
        }

        public double GetVisibleMinValue(string name)
        {
            return VisibleValues(Find(name)).DefaultIfEmpty(double.NaN).Min();
        }

        public void SetYScale(int panel, double max, double min)
        {
            yScales[panel] = new[] { max, min };
            Invalidate();
        }

        public void RemoveSeries(string name)
        {
            if (series.RemoveAll(s => s.Name == name) > 0)
            {
                Invalidate();
                DeleteSeries?.Invoke(this, new _DStockChartXEvents_DeleteSeriesEvent());
            }
        }

        public void RemoveAllSeries()
        {
            series.Clear();
            ShowAllRecords();
            Invalidate();
        }

        /// <summary>
        /// Gives the price series back the chart's fore colour.
        /// </summary>
        public void ResetBarColors()
        {
            foreach (Series s in series.Where(s => s.Indicator == null))
            {
                s.Color = ColorTranslator.ToOle(ForeColor);
            }
            Invalidate();
        }

        /// <summary>
        /// Raises EnumSeriesEvent for each series; a handler may remove the series it is given.
        /// </summary>
        public void EnumSeries()
        {
            foreach (Series s in series.ToList())
            {
                EnumSeriesEvent?.Invoke(this, new _DStockChartXEvents_EnumSeriesEvent(s.Name, s.Panel, (int)s.Type));
            }
        }

        /// <summary>
        /// Adds a panel below the others and returns its index.
        /// </summary>
        public int AddChartPanel()
        {
            Invalidate();
            return panelCount++;
        }

        /// <summary>
        /// Adds an indicator series with no values yet. This stand-in has no properties dialog: asked
        /// for one, it reports it closed at once through HideDialog.
        /// </summary>
        public void AddIndicatorSeries(Indicator indicator, string name, int panel, bool showDialog)
        {
            Series longest = series.OrderByDescending(s => s.Values.Count).FirstOrDefault();
            Series added = new Series { Name = name, Panel = panel, Indicator = indicator, Color = ColorTranslator.ToOle(ForeColor) };
            if (longest != null)
            {
                added.JDates.AddRange(longest.JDates);
                added.Values.AddRange(Enumerable.Repeat(double.NaN, longest.Values.Count));
            }
            series.Add(added);
            Invalidate();
            if (showDialog)
            {
                HideDialog?.Invoke(this, EventArgs.Empty);
            }
        }

        public int GetIndicatorCountByType(Indicator indicator)
        {
            return series.Count(s => s.Indicator == indicator);
        }

        public void AddCustomIndDlgIndPropInt(string name, ParamType param, int value)
        {
            Find(name).Props[(short)param] = value;
        }

        public void AddCustomIndDlgIndPropStr(string name, ParamType param, string value)
        {
            Find(name).Props[(short)param] = value;
        }

        public void AddCustomIndDlgIndPropDbl(string name, ParamType param, double value)
        {
            Find(name).Props[(short)param] = value;
        }

        /// <summary>
        /// An integer property of an indicator; 0 for a series that has no such property.
        /// </summary>
        public int get_IndPropInt(string name, short index)
        {
            object value;
            return Find(name).Props.TryGetValue(index, out value) ? Convert.ToInt32(value) : 0;
        }

        /// <summary>
        /// Sets the values of a custom indicator (null clears them), or appends them when append is
        /// set. The name must belong to one series only. A window showing the last record keeps
        /// showing it.
        /// </summary>
        public void SetCustomIndicatorData(string name, double[] data, bool append)
        {
            List<Series> found = series.Where(s => s.Name == name).ToList();
            if (found.Count != 1)
            {
                throw new InvalidOperationException(found.Count == 0 ? "No indicator " + name : "More than one series is named " + name);
            }
            Series indicator = found[0];
            int records = series.Where(s => s != indicator).Select(s => s.Values.Count).DefaultIfEmpty(0).Max();
            if (data != null && !append && !IgnoreSeriesLengthErrors && records > 0 && data.Length != records)
            {
                throw new ArgumentException("The chart has " + records + " records, the data " + data.Length, "data");
            }
            int before = RecordCount;
            if (!append)
            {
                indicator.Values.Clear();
            }
            indicator.Values.AddRange(data ?? Enumerable.Repeat(double.NaN, records).ToArray());
            if (lastVisible == before - 1)
            {
                lastVisible = RecordCount - 1;
            }
            Invalidate();
        }

        #endregion

        #region Objects

        public void AddUserTrendLine(string key)
        {
            BeginDrawing(ObjectType.otTrendLine, key, null);
        }

        public void AddUserDefinedText(string key)
        {
            BeginDrawing(ObjectType.objFreeText, key, null);
        }

        public void DrawLineStudy(StudyType study, string key)
        {
            ObjectType type = study == StudyType.stFibonacciFan ? ObjectType.objTypeFibonacciFan
                : study == StudyType.stFibonacciRetrace ? ObjectType.objTypeFibonacciRetracement : ObjectType.otUserIndicator;
            BeginDrawing(type, key, study.ToString());
        }

        public void DrawTrendLine(int panel, double startValue, int startRecord, double endValue, int endRecord, string key)
        {
            objects.Add(new ChartObject { Type = ObjectType.otTrendLine, Key = key, Panel = panel, StartRecord = startRecord, StartValue = startValue, EndRecord = endRecord, EndValue = endValue });
            Invalidate();
        }

        public void AddSymbolObjectFromFile(int panel, double value, int record, string fileName, string key, string text)
        {
            objects.Add(new ChartObject { Type = ObjectType.oUserObject, Key = key, Panel = panel, StartRecord = record, StartValue = value, EndRecord = record, EndValue = value, File = fileName, Text = text });
            Invalidate();
        }

        public void RemoveSymbolObject(string key)
        {
            RemoveObject(ObjectType.oUserObject, key);
        }

        public void AddHorizontalLine(int panel, double value)
        {
            horizontalLines.Add(new KeyValuePair<int, double>(panel, value));
            Invalidate();
        }

        public void RemoveHorizontalLine(int panel, double value)
        {
            horizontalLines.RemoveAll(l => l.Key == panel && l.Value == value);
            Invalidate();
        }

        public void RemoveObject(ObjectType type, string key)
        {
            objects.RemoveAll(o => o.Type == type && o.Key == key);
            Invalidate();
        }

        /// <summary>
        /// Indicators are counted from the indicator series, other kinds from the drawn objects.
        /// </summary>
        public int GetObjectCount(ObjectType type)
        {
            return type == ObjectType.otIndicator ? series.Count(s => s.Indicator != null) : objects.Count(o => o.Type == type);
        }

        public int GetObjectStartRecord(ObjectType type, string key)
        {
            return FindObject(type, key).StartRecord;
        }

        public int GetObjectEndRecord(ObjectType type, string key)
        {
            return FindObject(type, key).EndRecord;
        }

        public double GetObjectStartValue(ObjectType type, string key)
        {
            return FindObject(type, key).StartValue;
        }

        public double GetObjectEndValue(ObjectType type, string key)
        {
            return FindObject(type, key).EndValue;
        }

        public void set_ObjectColor(ObjectType type, string key, uint color)
        {
            FindObject(type, key).Color = color;
            Invalidate();
        }

        public void set_ObjectWeight(ObjectType type, string key, int weight)
        {
            FindObject(type, key).Weight = weight;
            Invalidate();
        }

        public void set_ObjectStyle(ObjectType type, string key, int style)
        {
            FindObject(type, key).Style = style;
            Invalidate();
        }

        public void ShowLastTick(string name, double value)
        {
            lastTicks[name] = value;
            if (!painting)
            {
                Invalidate();
            }
        }

        #endregion

        #region Selection, zoom and scroll

        public int CurrentPanel { get; private set; }

        public string SelectedKey { get; private set; } = "";

        public ObjectType SelectedType { get; private set; }

        public int FirstVisibleRecord
        {
            get { return firstVisible; }
        }

        public int LastVisibleRecord
        {
            get { return lastVisible; }
        }

        public double GetYValueByPixel(int y)
        {
            return ValueAt(PanelAt(y), y);
        }

        /// <summary>
        /// Shows the given number of records fewer, keeping the last visible record.
        /// </summary>
        public void ZoomIn(int records)
        {
            firstVisible = Math.Max(0, Math.Min(firstVisible + records, lastVisible - 1));
            RaiseZoom();
        }

        public void ZoomOut(int records)
        {
            firstVisible = Math.Max(0, firstVisible - records);
            RaiseZoom();
        }

        public void ResetZoom()
        {
            ShowAllRecords();
            RaiseZoom();
        }

        /// <summary>
        /// The next drag across the chart sets the visible records.
        /// </summary>
        public void ZoomUserDefined()
        {
            pendingZoom = true;
            Cursor = Cursors.Cross;
        }

        public void ScrollLeft(int records)
        {
            int shift = Math.Max(0, Math.Min(records, firstVisible));
            firstVisible -= shift;
            lastVisible -= shift;
            Invalidate();
        }

        public void ScrollRight(int records)
        {
            int shift = Math.Max(0, Math.Min(records, RecordCount - 1 - lastVisible));
            firstVisible += shift;
            lastVisible += shift;
            Invalidate();
        }

        /// <summary>
        /// Redraws the chart with what it holds.
        /// </summary>
        public new void Update()
        {
            Invalidate();
            base.Update();
        }

        #endregion

        #region Files

        public void SaveGeneralTemplate(string fileName)
        {
            Save(fileName, true, false, false);
        }

        public void SaveObjectTemplate(string fileName)
        {
            Save(fileName, false, false, true);
        }

        public void SaveFile(string fileName)
        {
            Save(fileName, true, true, true);
        }

        /// <summary>
        /// Applies the settings and indicators of a template, in place of the chart's indicators.
        /// </summary>
        public void LoadGeneralTemplate(string fileName)
        {
            series.RemoveAll(s => s.Indicator != null);
            Load(fileName);
        }

        public void LoadObjectTemplate(string fileName)
        {
            objects.Clear();
            horizontalLines.Clear();
            Load(fileName);
        }

        public void LoadFile(string fileName)
        {
            series.Clear();
            objects.Clear();
            horizontalLines.Clear();
            panelCount = 1;
            Load(fileName);
            ShowAllRecords();
        }

        public void SaveChartBitmap(string fileName)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                bitmap.Save(fileName, ImageFormat.Bmp);
            }
        }

        public void PrintChart()
        {
            using (PrintDocument document = new PrintDocument())
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                document.PrintPage += (sender, e) => e.Graphics.DrawImage(bitmap, e.MarginBounds.Location);
                document.Print();
            }
        }

        /// <summary>
        /// Writes tab-separated lines: the settings and indicators (general), every series with its
        /// records (series), the drawn objects and horizontal lines (objects).
        /// </summary>
        private void Save(string fileName, bool general, bool withSeries, bool withObjects)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                if (withSeries)
                {
                    writer.WriteLine("Symbol\t" + Symbol);
                }
                if (general)
                {
                    writer.WriteLine("PriceStyle\t" + (int)PriceStyle);
                    foreach (KeyValuePair<short, double> param in priceStyleParams)
                    {
                        writer.WriteLine("PriceStyleParam\t" + param.Key + "\t" + param.Value.ToString("R", c));
                    }
                    writer.WriteLine("Colors\t" + BackColor.ToArgb() + "\t" + ForeColor.ToArgb());
                    writer.WriteLine("Panels\t" + panelCount);
                }
                List<Series> saved = series.Where(s => withSeries || (general && s.Indicator != null)).ToList();
                foreach (Series s in saved)
                {
                    writer.WriteLine(string.Join("\t", "Series", s.Name, s.Panel, s.Indicator.HasValue ? (int)s.Indicator.Value : -1, (int)s.Type, s.Color, s.Style, s.Weight));
                    foreach (KeyValuePair<short, object> prop in s.Props)
                    {
                        string kind = prop.Value is int ? "i" : prop.Value is double ? "d" : "s";
                        writer.WriteLine(string.Join("\t", "Prop", s.Name, prop.Key, kind, Convert.ToString(prop.Value, c)));
                    }
                }
                if (withSeries)
                {
                    foreach (Series s in saved)
                    {
                        for (int i = 0; i < s.Values.Count; i++)
                        {
                            double jdate = i < s.JDates.Count ? s.JDates[i] : double.NaN;
                            writer.WriteLine(string.Join("\t", "Point", s.Name, jdate.ToString("R", c), s.Values[i].ToString("R", c)));
                        }
                    }
                }
                if (withObjects)
                {
                    foreach (ChartObject o in objects)
                    {
                        writer.WriteLine(string.Join("\t", "Object", (int)o.Type, o.Key, o.Panel, o.StartRecord, o.StartValue.ToString("R", c), o.EndRecord, o.EndValue.ToString("R", c), o.Color, o.Style, o.Weight, o.File, o.Text));
                    }
                    foreach (KeyValuePair<int, double> line in horizontalLines)
                    {
                        writer.WriteLine("HLine\t" + line.Key + "\t" + line.Value.ToString("R", c));
                    }
                }
            }
        }

        private void Load(string fileName)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            HashSet<string> withPoints = new HashSet<string>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] f = line.Split('\t');
                switch (f[0])
                {
                    case "Symbol":
                        Symbol = f[1];
                        break;
                    case "PriceStyle":
                        PriceStyle = (PriceStyle)int.Parse(f[1], c);
                        break;
                    case "PriceStyleParam":
                        priceStyleParams[short.Parse(f[1], c)] = double.Parse(f[2], c);
                        break;
                    case "Colors":
                        BackColor = Color.FromArgb(int.Parse(f[1], c));
                        ForeColor = Color.FromArgb(int.Parse(f[2], c));
                        break;
                    case "Panels":
                        panelCount = Math.Max(panelCount, int.Parse(f[1], c));
                        break;
                    case "Series":
                        int indicator = int.Parse(f[3], c);
                        Series s = series.FirstOrDefault(x => x.Name == f[1]);
                        if (s == null)
                        {
                            if (indicator >= 0)
                            {
                                AddIndicatorSeries((Indicator)indicator, f[1], int.Parse(f[2], c), false);
                                s = series[series.Count - 1];
                            }
                            else
                            {
                                s = new Series { Name = f[1] };
                                series.Add(s);
                            }
                        }
                        s.Panel = int.Parse(f[2], c);
                        s.Type = (SeriesType)int.Parse(f[4], c);
                        s.Color = int.Parse(f[5], c);
                        s.Style = int.Parse(f[6], c);
                        s.Weight = int.Parse(f[7], c);
                        break;
                    case "Prop":
                        object value = f[3] == "i" ? (object)int.Parse(f[4], c) : f[3] == "d" ? (object)double.Parse(f[4], c) : f[4];
                        Find(f[1]).Props[short.Parse(f[2], c)] = value;
                        break;
                    case "Point":
                        Series target = Find(f[1]);
                        if (withPoints.Add(f[1]))
                        {
                            target.JDates.Clear();
                            target.Values.Clear();
                        }
                        target.JDates.Add(double.Parse(f[2], c));
                        target.Values.Add(double.Parse(f[3], c));
                        break;
                    case "Object":
                        objects.Add(new ChartObject
                        {
                            Type = (ObjectType)int.Parse(f[1], c), Key = f[2], Panel = int.Parse(f[3], c),
                            StartRecord = int.Parse(f[4], c), StartValue = double.Parse(f[5], c),
                            EndRecord = int.Parse(f[6], c), EndValue = double.Parse(f[7], c),
                            Color = uint.Parse(f[8], c), Style = int.Parse(f[9], c), Weight = int.Parse(f[10], c),
                            File = f[11].Length == 0 ? null : f[11], Text = f[12].Length == 0 ? null : f[12]
                        });
                        break;
                    case "HLine":
                        horizontalLines.Add(new KeyValuePair<int, double>(int.Parse(f[1], c), double.Parse(f[2], c)));
                        break;
                }
            }
            Invalidate();
        }

        #endregion

        #region Mouse, keyboard and painting

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            CurrentPanel = PanelAt(e.Y);
            MouseMoveEvent?.Invoke(this, new _DStockChartXEvents_MouseMoveEvent(e.Y, RecordAt(e.X)));
            ObjectType type;
            string name;
            if (HitTest(e.Location, out type, out name))
            {
                ItemMouseMove?.Invoke(this, new _DStockChartXEvents_ItemMouseMoveEvent());
            }
        }

        /// <summary>
        /// Starts a drag for a drawing or a zoom; otherwise a left press selects the series or object
        /// under the pointer and a right press reports it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (pendingDrawing != null || pendingZoom)
            {
                dragStart = e.Location;
                return;
            }
            ObjectType type;
            string name;
            bool hit = HitTest(e.Location, out type, out name);
            if (e.Button == MouseButtons.Right)
            {
                OnRButtonDown?.Invoke(this, EventArgs.Empty);
                if (hit)
                {
                    ItemRightClick?.Invoke(this, new _DStockChartXEvents_ItemRightClickEvent(type, name));
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                SelectedKey = hit ? name : "";
                SelectedType = hit ? type : 0;
                if (hit && series.Any(s => s.Name == name))
                {
                    SelectSeries?.Invoke(this, new _DStockChartXEvents_SelectSeriesEvent(name));
                }
                else if (hit)
                {
                    ItemLeftClick?.Invoke(this, new _DStockChartXEvents_ItemLeftClickEvent(type, name));
                }
            }
        }

        /// <summary>
        /// Ends a drag: the drawing is placed from where it started to here, or the dragged records
        /// become the visible ones.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragStart == null)
            {
                return;
            }
            Point start = dragStart.Value;
            dragStart = null;
            Cursor = Cursors.Default;
            if (pendingZoom)
            {
                pendingZoom = false;
                int first = RecordAt(Math.Min(start.X, e.X));
                int last = RecordAt(Math.Max(start.X, e.X));
                if (first >= 0 && last > first)
                {
                    firstVisible = first;
                    lastVisible = last;
                    RaiseZoom();
                }
                return;
            }
            ChartObject drawn = pendingDrawing;
            pendingDrawing = null;
            drawn.Panel = PanelAt(start.Y);
            drawn.StartRecord = RecordAt(start.X);
            drawn.StartValue = ValueAt(drawn.Panel, start.Y);
            drawn.EndRecord = RecordAt(e.X);
            drawn.EndValue = ValueAt(drawn.Panel, e.Y);
            objects.Add(drawn);
            Invalidate();
            UserDrawingComplete?.Invoke(this, new _DStockChartXEvents_UserDrawingCompleteEvent());
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ClickEvent?.Invoke(this, e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            DoubleClickEvent?.Invoke(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!DisplayInfoText)
            {
                ShowInfoPanel?.Invoke(this, e);
            }
        }

        /// <summary>
        /// Escape drops a drawing or zoom not yet placed.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape && (pendingDrawing != null || pendingZoom))
            {
                pendingDrawing = null;
                pendingZoom = false;
                dragStart = null;
                Cursor = Cursors.Default;
                DialogCancel?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (initializing)
            {
                return;
            }
            painting = true;
            try
            {
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.DrawString(Symbol, Font, brush, 2, 2);
                    float y = 2 + Font.Height;
                    foreach (KeyValuePair<string, double> tick in lastTicks)
                    {
                        e.Graphics.DrawString(tick.Key + " " + tick.Value.ToString(CultureInfo.CurrentCulture), Font, brush, 2, y);
                        y += Font.Height;
                    }
                }
                for (int panel = 0; panel < panelCount; panel++)
                {
                    PaintEvent?.Invoke(this, new _DStockChartXEvents_PaintEvent(panel));
                }
            }
            finally
            {
                painting = false;
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Invalidate();
        }

        #endregion

        #region Helpers

        private Series Find(string name)
        {
            Series found = series.FirstOrDefault(s => s.Name == name);
            if (found == null)
            {
                throw new ArgumentException("No series " + name, "name");
            }
            return found;
        }

        private ChartObject FindObject(ObjectType type, string key)
        {
            ChartObject found = objects.FirstOrDefault(o => o.Type == type && o.Key == key);
            if (found == null)
            {
                throw new ArgumentException("No " + type + " object " + key, "key");
            }
            return found;
        }

        private void BeginDrawing(ObjectType type, string key, string text)
        {
            pendingDrawing = new ChartObject { Type = type, Key = key, Text = text };
            Cursor = Cursors.Cross;
        }

        private void ShowAllRecords()
        {
            firstVisible = 0;
            lastVisible = RecordCount - 1;
        }

        private void RaiseZoom()
        {
            Invalidate();
            Zoom?.Invoke(this, EventArgs.Empty);
        }

        private IEnumerable<double> VisibleValues(Series s)
        {
            return s.Values.Skip(firstVisible).Take(lastVisible - firstVisible + 1).Where(v => !double.IsNaN(v));
        }

        private int PanelHeight
        {
            get { return Math.Max(1, ClientSize.Height / panelCount); }
        }

        private int PanelAt(int y)
        {
            return Math.Max(0, Math.Min(panelCount - 1, y / PanelHeight));
        }

        /// <summary>
        /// The record under pixel column x, or -1 when no record is visible.
        /// </summary>
        private int RecordAt(int x)
        {
            int count = lastVisible - firstVisible + 1;
            if (count <= 0)
            {
                return -1;
            }
            return firstVisible + Math.Max(0, Math.Min(count - 1, x * count / Math.Max(1, ClientSize.Width)));
        }

        /// <summary>
        /// The value range of a panel: the scale set for it, else its visible values.
        /// </summary>
        private void Range(int panel, out double max, out double min)
        {
            double[] scale;
            if (yScales.TryGetValue(panel, out scale))
            {
                max = scale[0];
                min = scale[1];
                return;
            }
            List<double> values = series.Where(s => s.Panel == panel).SelectMany(VisibleValues).ToList();
            max = values.Count == 0 ? 1 : values.Max();
            min = values.Count == 0 ? 0 : values.Min();
            if (max == min)
            {
                max += 1;
                min -= 1;
            }
        }

        private double ValueAt(int panel, int y)
        {
            double max, min;
            Range(panel, out max, out min);
            return max - (double)(y - panel * PanelHeight) / PanelHeight * (max - min);
        }

        private double PixelOf(int panel, double value)
        {
            double max, min;
            Range(panel, out max, out min);
            return panel * PanelHeight + (max - value) / (max - min) * PanelHeight;
        }

        /// <summary>
        /// The object or series drawn within a few pixels of the point, objects first.
        /// </summary>
        private bool HitTest(Point point, out ObjectType type, out string name)
        {
            int panel = PanelAt(point.Y);
            int record = RecordAt(point.X);
            foreach (ChartObject o in objects.Where(o => o.Panel == panel && record >= Math.Min(o.StartRecord, o.EndRecord) && record <= Math.Max(o.StartRecord, o.EndRecord)))
            {
                double value = o.EndRecord == o.StartRecord ? o.StartValue
                    : o.StartValue + (o.EndValue - o.StartValue) * (record - o.StartRecord) / (o.EndRecord - o.StartRecord);
                if (Math.Abs(PixelOf(panel, value) - point.Y) <= HitPixels)
                {
                    type = o.Type;
                    name = o.Key;
                    return true;
                }
            }
            foreach (Series s in series.Where(s => s.Panel == panel && record >= 0 && record < s.Values.Count && !double.IsNaN(s.Values[record])))
            {
                if (Math.Abs(PixelOf(panel, s.Values[record]) - point.Y) <= HitPixels)
                {
                    type = s.Indicator != null ? ObjectType.otIndicator : s.Type == 0 ? ObjectType.otUserLine : ObjectType.otUserBars;
                    name = s.Name;
                    return true;
                }
            }
            type = 0;
            name = null;
            return false;
        }

        #endregion
    }
}
