/*
 * Stand-in for the chart renderer (System.Windows.Forms.DataVisualization.Charting). Mono's copy of that
 * library throws NotImplementedException at the first ChartAreas.Add, and ChartGraph and UDA2PressTestGraph
 * call members Microsoft's library does not have (Axis.Position, Axis.AxisPosition, CustomLabel.LabelStyle,
 * LabelMarkStyle.TriangleSolid, LabelStyle.IsStartLabelVisible, CustomLabelsCollection.AddRange).
 * It holds only the types and members those classes call: named collections, plain properties, and a Chart
 * control that paints each series as a line in its color, scaled to its chart area's axis Minimum/Maximum
 * (the data range where those are NaN). An area whose Position is Auto fills the chart (its Position reads
 * 0, 0, 100, 100 until a value is set); the others are placed by their Position, in percent of the chart,
 * and cut to the chart.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisName { X, Y, X2, Y2 }
    public enum AxisType { Primary, Secondary }
    public enum AxisEnabled { True, False }
    public enum AxisPosition { Right }
    public enum AxisArrowStyle { None }
    public enum TickMarkStyle { None }
    public enum ChartDashStyle { Solid, Dot }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum TextOrientation { Horizontal }
    public enum LabelMarkStyle { None, TriangleSolid }
    public enum LabelAutoFitStyles { }
    public enum SeriesChartType { Line, Spline, SplineArea, StepLine }
    public enum AreaAlignmentOrientations { Vertical }
    public enum AreaAlignmentStyles { Position }
    public enum LegendCellType { Text }

    public class Chart : Control, ISupportInitialize
    {
        private bool initializing;

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this, a => a.Name, a => a.chart = this);
            Series = new ChartNamedElementCollection<Series>(this, s => s.Name, s => s.chart = this);
            Legends = new ChartNamedElementCollection<Legend>(this, l => l.Name, null);
            BackColor = Color.White;
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }

        /// <summary>Raised for each visible chart area just before it is painted.</summary>
        public event EventHandler<ChartPaintEventArgs> PrePaint;

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (initializing)
                return;
            float w = ClientSize.Width, h = ClientSize.Height;
            foreach (ChartArea area in ChartAreas.Where(a => a.Visible).ToArray())
            {
                ElementPosition p = area.Position;
                RectangleF r = RectangleF.Intersect(new RectangleF(0, 0, w, h),
                    new RectangleF(p.X * w / 100, p.Y * h / 100, p.Width * w / 100, p.Height * h / 100));
                PrePaint?.Invoke(this, new ChartPaintEventArgs(area));
                if (r.Width <= 0 || r.Height <= 0)
                    continue;
                if (!area.BackColor.IsEmpty)
                    using (Brush b = new SolidBrush(area.BackColor))
                        e.Graphics.FillRectangle(b, r);
                e.Graphics.SetClip(r);
                foreach (Series s in area.SeriesInArea())
                    DrawSeries(e.Graphics, area, s, r);
                e.Graphics.ResetClip();
            }
        }

        private void DrawSeries(Graphics g, ChartArea area, Series s, RectangleF r)
        {
            if (s.BorderWidth <= 0)
                return;
            area.Range(area.AxisX, true, out double x0, out double x1);
            area.Range(s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY, false, out double y0, out double y1);
            PointF[] pts = s.Points
                .Select(d => new PointF(r.Left + Scale(d.XValue, x0, x1) * r.Width, r.Bottom - Scale(d.yValue, y0, y1) * r.Height))
                .Where(pt => !float.IsNaN(pt.X) && !float.IsNaN(pt.Y))
                .ToArray();
            if (pts.Length < 2)
                return;
            using (Pen pen = new Pen(s.Color.IsEmpty ? ForeColor : s.Color, s.BorderWidth))
                g.DrawLines(pen, pts);
        }

        /// <summary>Where v lies between lo and hi (0..1), kept within a sane drawing range.</summary>
        private static float Scale(double v, double lo, double hi)
        {
            double span = hi - lo;
            if (!(span > 0))
                span = 1;
            return (float)Math.Max(-1000, Math.Min(1000, (v - lo) / span));
        }
    }

    public class ChartPaintEventArgs : EventArgs
    {
        internal ChartPaintEventArgs(object chartElement)
        {
            ChartElement = chartElement;
        }

        public object ChartElement { get; }
    }

    /// <summary>Chart areas, series or legends, found by index or by name.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : class
    {
        private readonly Chart chart;
        private readonly Func<T, string> nameOf;
        private readonly Action<T> attach;

        internal ChartNamedElementCollection(Chart chart, Func<T, string> nameOf, Action<T> attach)
        {
            this.chart = chart;
            this.nameOf = nameOf;
            this.attach = attach;
        }

        /// <summary>Throws ArgumentException when no element has that name.</summary>
        public T this[string name]
        {
            get { return FindByName(name) ?? throw new ArgumentException("No chart element named '" + name + "'.", nameof(name)); }
        }

        /// <summary>The first element with that name, or null.</summary>
        public T FindByName(string name)
        {
            return this.FirstOrDefault(item => nameOf(item) == name);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            attach?.Invoke(item);
            chart.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            attach?.Invoke(item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class ChartArea
    {
        private string name;
        internal Chart chart;

        public ChartArea() : this("")
        {
        }

        public ChartArea(string name)
        {
            this.name = name;
            AxisX = new Axis(this, AxisName.X);
            AxisY = new Axis(this, AxisName.Y);
            AxisX2 = new Axis(this, AxisName.X2);
            AxisY2 = new Axis(this, AxisName.Y2);
        }

        /// <summary>Renaming also renames the area in the series of the chart that point to it.</summary>
        public string Name
        {
            get { return name; }
            set
            {
                if (chart != null)
                    foreach (Series s in chart.Series)
                        if (s.ChartArea == name)
                            s.ChartArea = value;
                name = value;
            }
        }

        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }
        public Axis AxisX2 { get; set; }
        public Axis AxisY2 { get; set; }
        public ElementPosition Position { get; set; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; set; } = new ElementPosition();
        public bool Visible { get; set; } = true;
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color ShadowColor { get; set; }
        public Cursor CursorY { get; } = new Cursor();
        public string AlignWithChartArea { get; set; } = "";
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public AreaAlignmentStyles AlignmentStyle { get; set; }

        /// <summary>The scale is worked out from the axes and the data at each paint, so this asks for a paint.</summary>
        public void RecalculateAxesScale()
        {
            chart?.Invalidate();
        }

        /// <summary>The chart's series drawn in this area; a series naming no area belongs to the first one.</summary>
        internal IEnumerable<Series> SeriesInArea()
        {
            if (chart == null)
                return Enumerable.Empty<Series>();
            bool first = chart.ChartAreas.Count > 0 && chart.ChartAreas[0] == this;
            return chart.Series.Where(s => s.ChartArea == name || (first && string.IsNullOrEmpty(s.ChartArea)));
        }

        /// <summary>The axis Minimum/Maximum, each taken from the data in this area where it is NaN.</summary>
        internal void Range(Axis axis, bool isX, out double lo, out double hi)
        {
            List<double> data = SeriesInArea().SelectMany(s => s.Points)
                .Select(p => isX ? p.XValue : p.yValue).Where(v => !double.IsNaN(v)).ToList();
            lo = !double.IsNaN(axis.Minimum) ? axis.Minimum : data.Count > 0 ? data.Min() : double.NaN;
            hi = !double.IsNaN(axis.Maximum) ? axis.Maximum : data.Count > 0 ? data.Max() : double.NaN;
        }
    }

    /// <summary>A rectangle in percent of its container; Auto (the whole container) until a value is set.</summary>
    public class ElementPosition
    {
        private float x, y, width = 100, height = 100;

        public bool Auto { get; set; } = true;
        public float X { get { return x; } set { x = value; Auto = false; } }
        public float Y { get { return y; } set { y = value; Auto = false; } }
        public float Width { get { return width; } set { width = value; Auto = false; } }
        public float Height { get { return height; } set { height = value; Auto = false; } }

        public void FromRectangleF(RectangleF rect)
        {
            x = rect.X;
            y = rect.Y;
            width = rect.Width;
            height = rect.Height;
            Auto = false;
        }

        public RectangleF ToRectangleF()
        {
            return new RectangleF(x, y, width, height);
        }
    }

    public class Axis
    {
        private static readonly Font defaultFont = new Font(FontFamily.GenericSansSerif, 8f);
        private readonly ChartArea area;
        private readonly AxisName name;

        public Axis(ChartArea area, AxisName name)
        {
            this.area = area;
            this.name = name;
            ScaleView = new AxisScaleView(this);
        }

        public AxisEnabled Enabled { get; set; }
        /// <summary>NaN: taken from the data.</summary>
        public double Minimum { get; set; } = double.NaN;
        /// <summary>NaN: taken from the data.</summary>
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public double Crossing { get; set; } = double.NaN;
        public bool IsStartedFromZero { get; set; } = true;
        public bool IsMarginVisible { get; set; } = true;
        public bool IsMarksNextToAxis { get; set; } = true;
        public bool IsInterlaced { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public int LabelAutoFitMaxFontSize { get; set; } = 10;
        public int LabelAutoFitMinFontSize { get; set; } = 6;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public float MaximumAutoSize { get; set; } = 75;
        public AxisArrowStyle ArrowStyle { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; }
        public int LineWidth { get; set; } = 1;
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = defaultFont;
        public Color TitleForeColor { get; set; } = Color.Black;
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;
        public TextOrientation TextOrientation { get; set; }
        public LabelStyle LabelStyle { get; set; } = new LabelStyle { Font = defaultFont };
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark { Enabled = true };
        public TickMark MinorTickMark { get; } = new TickMark();
        public AxisScaleView ScaleView { get; }
        /// <summary>Where the axis sits, in percent of the chart, when Position.Auto is false.</summary>
        public ElementPosition Position { get; } = new ElementPosition();
        public AxisPosition AxisPosition { get; set; }

        internal double ViewMaximum()
        {
            area.Range(this, name == AxisName.X || name == AxisName.X2, out double lo, out double hi);
            return hi;
        }
    }

    public class AxisScaleView
    {
        private readonly Axis axis;

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
        }

        /// <summary>The axis Maximum, or the largest value on the axis when that is NaN (NaN without data).</summary>
        public double ViewMaximum
        {
            get { return axis.ViewMaximum(); }
        }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public int Angle { get; set; }
        public double Interval { get; set; }
        public string Format { get; set; } = "";
        public bool IsEndLabelVisible { get; set; } = true;
        public bool IsStartLabelVisible { get; set; } = true;
        public bool IsStaggered { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; }
        public Font Font { get; set; }
    }

    public class CustomLabel
    {
        internal readonly LabelMarkStyle markStyle;

        public CustomLabel()
        {
        }

        public CustomLabel(double fromPosition, double toPosition, string text, int labelRow, LabelMarkStyle markStyle)
        {
            FromPosition = fromPosition;
            ToPosition = toPosition;
            Text = text;
            RowIndex = labelRow;
            this.markStyle = markStyle;
        }

        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; } = "";
        public int RowIndex { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public object Tag { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        public void AddRange(IEnumerable<CustomLabel> labels)
        {
            foreach (CustomLabel label in labels.ToList())
                Add(label);
        }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
    }

    public class TickMark
    {
        public bool Enabled { get; set; }
        public TickMarkStyle TickMarkStyle { get; set; }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public ChartDashStyle LineDashStyle { get; set; }
        public int LineWidth { get; set; } = 1;
    }

    public class Series
    {
        internal Chart chart;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string Name { get; set; } = "";
        /// <summary>Name of the chart area it is drawn in; empty means the first area.</summary>
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public AxisType YAxisType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public int MarkerSize { get; set; } = 5;
        public bool IsVisibleInLegend { get; set; } = true;
        public bool IsXValueIndexed { get; set; }
        public string Legend { get; set; } = "";
        public string LegendText { get; set; } = "";
        public DataPointCollection Points { get; }
    }

    public class DataPoint
    {
        internal readonly double yValue;

        internal DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            this.yValue = yValue;
        }

        public double XValue { get; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>Appends a point and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>
        /// Replaces the points by one per item of dataSource: a DataPoint is copied; any other item gives X
        /// from its xField property (its index when null) and Y from its yFields property (the item itself
        /// when null). otherFields is not read (the stand-in's points have no other fields).
        /// </summary>
        public void DataBind(IEnumerable dataSource, string xField, string yFields, string otherFields)
        {
            List<object> items = dataSource.Cast<object>().ToList();
            Clear();
            for (int i = 0; i < items.Count; i++)
            {
                object item = items[i];
                if (item is DataPoint p)
                    Add(new DataPoint(p.XValue, p.yValue));
                else
                    Add(new DataPoint(xField == null ? i : Field(item, xField), yFields == null ? Convert.ToDouble(item) : Field(item, yFields)));
            }
        }

        private static double Field(object item, string field)
        {
            return Convert.ToDouble(TypeDescriptor.GetProperties(item)[field].GetValue(item));
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.chart?.Invalidate();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item);
            series.chart?.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.chart?.Invalidate();
        }
    }

    public class Legend
    {
        public string Name { get; set; } = "";
        public Collection<LegendItem> CustomItems { get; } = new Collection<LegendItem>();
    }

    public class LegendItem
    {
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public Collection<LegendCell> Cells { get; } = new Collection<LegendCell>();
    }

    public class LegendCell
    {
        internal readonly LegendCellType cellType;

        public LegendCell(LegendCellType cellType, string text)
        {
            this.cellType = cellType;
            Text = text;
        }

        public string Text { get; set; }
        public Font Font { get; set; }
    }
}
