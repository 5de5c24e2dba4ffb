// Stand-in for System.Windows.Forms.DataVisualization (Mono's build cannot host fMission), used only off Windows.
// The plotting area and its axes: only the members fMission and its designer use.

using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// One plotting area with four axes. The chart draws its first area; every series is drawn in it.
    /// </summary>
    public class ChartArea
    {
        public ChartArea()
        {
            Name = "";
            AxisX = new Axis(this, AxisKind.X);
            AxisY = new Axis(this, AxisKind.Y);
            AxisX2 = new Axis(this, AxisKind.X2);
            AxisY2 = new Axis(this, AxisKind.Y2);
            CursorX = new Cursor();
            CursorY = new Cursor();
        }

        public string Name { get; set; }

        /// <summary>Dates of the points (OLE automation dates).</summary>
        public Axis AxisX { get; private set; }

        /// <summary>Scale of the series whose YAxisType is Primary.</summary>
        public Axis AxisY { get; private set; }

        /// <summary>Kept only; no series is drawn against it.</summary>
        public Axis AxisX2 { get; private set; }

        /// <summary>Scale of the series whose YAxisType is Secondary; drawn on the right when such a series is shown.</summary>
        public Axis AxisY2 { get; private set; }

        /// <summary>The four axes: X, Y, X2, Y2.</summary>
        public Axis[] Axes
        {
            get { return new Axis[] { AxisX, AxisY, AxisX2, AxisY2 }; }
        }

        /// <summary>Kept only; there is no cursor or selection.</summary>
        public Cursor CursorX { get; private set; }

        /// <summary>Kept only; there is no cursor or selection.</summary>
        public Cursor CursorY { get; private set; }

        /// <summary>The chart whose ChartAreas hold this area, if any.</summary>
        internal Chart Owner { get; set; }

        internal void Changed()
        {
            if (Owner != null) Owner.Invalidate();
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            base.InsertItem(index, item);
            item.Owner = chart;
            chart.Invalidate();
        }

        protected override void SetItem(int index, ChartArea item)
        {
            this[index].Owner = null;
            base.SetItem(index, item);
            item.Owner = chart;
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (ChartArea area in this) area.Owner = null;
            base.ClearItems();
            chart.Invalidate();
        }
    }

    internal enum AxisKind
    {
        X,
        Y,
        X2,
        Y2
    }

    /// <summary>
    /// An axis. The range drawn is Minimum..Maximum where set, else the range of the data shown on it.
    /// </summary>
    public class Axis
    {
        private string title = "";
        private Font titleFont;
        private double minimum = double.NaN;
        private double maximum = double.NaN;

        internal Axis(ChartArea area, AxisKind kind)
        {
            Area = area;
            Kind = kind;
            IsStartedFromZero = true;
            LabelAutoFitMinFontSize = 6;
            ScaleView = new AxisScaleView(this);
            LabelStyle = new LabelStyle(area);
            MajorGrid = new Grid(area);
            MinorGrid = new Grid(area);
        }

        internal ChartArea Area { get; private set; }

        internal AxisKind Kind { get; private set; }

        /// <summary>Drawn beside the Y axes.</summary>
        public string Title
        {
            get { return title; }
            set { title = value ?? ""; Area.Changed(); }
        }

        /// <summary>Font of the title; the chart's font when null.</summary>
        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; Area.Changed(); }
        }

        /// <summary>Lowest value drawn; NaN (the default) takes it from the data.</summary>
        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; Area.Changed(); }
        }

        /// <summary>Highest value drawn; NaN (the default) takes it from the data.</summary>
        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; Area.Changed(); }
        }

        /// <summary>Kept only; the range is never widened to zero.</summary>
        public bool IsStartedFromZero { get; set; }

        /// <summary>Kept only.</summary>
        public int LabelAutoFitMinFontSize { get; set; }

        public AxisScaleView ScaleView { get; private set; }

        /// <summary>Format of the tick labels (a DateTime format on the X axis).</summary>
        public LabelStyle LabelStyle { get; private set; }

        /// <summary>On the Y axes, Interval (when above zero) sets the spacing of the labelled grid lines.</summary>
        public Grid MajorGrid { get; private set; }

        /// <summary>Kept only.</summary>
        public Grid MinorGrid { get; private set; }
    }

    /// <summary>
    /// The view of an axis. It never zooms: the view is always the whole axis.
    /// </summary>
    public class AxisScaleView
    {
        private readonly Axis axis;

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
        }

        /// <summary>Kept only; the view cannot be zoomed.</summary>
        public bool Zoomable { get; set; }

        /// <summary>Always false.</summary>
        public bool IsZoomed
        {
            get { return false; }
        }

        /// <summary>Does nothing: the view is never zoomed.</summary>
        public void ZoomReset()
        {
        }

        /// <summary>Kept only.</summary>
        public DateTimeIntervalType SmallScrollSizeType { get; set; }

        /// <summary>Kept only.</summary>
        public double SmallScrollSize { get; set; }

        /// <summary>Lowest value of the axis as drawn (NaN while the area is in no chart).</summary>
        public double ViewMinimum
        {
            get { return Range()[0]; }
        }

        /// <summary>Highest value of the axis as drawn (NaN while the area is in no chart).</summary>
        public double ViewMaximum
        {
            get { return Range()[1]; }
        }

        private double[] Range()
        {
            Chart chart = axis.Area.Owner;
            if (chart == null) return new double[] { double.NaN, double.NaN };
            double min, max;
            chart.AxisRange(axis, out min, out max);
            return new double[] { min, max };
        }
    }

    public class LabelStyle
    {
        private readonly ChartArea area;
        private string format = "";

        internal LabelStyle(ChartArea area)
        {
            this.area = area;
        }

        /// <summary>Format string for the tick labels; empty gives the general format.</summary>
        public string Format
        {
            get { return format; }
            set { format = value ?? ""; area.Changed(); }
        }
    }

    public class Grid
    {
        private readonly ChartArea area;
        private double interval;

        internal Grid(ChartArea area)
        {
            this.area = area;
        }

        /// <summary>Spacing of the grid lines in axis units; 0 (the default) leaves it to the chart.</summary>
        public double Interval
        {
            get { return interval; }
            set { interval = value; area.Changed(); }
        }
    }

    /// <summary>Kept only: the stand-in has no cursor and no selection.</summary>
    public class Cursor
    {
        public bool IsUserEnabled { get; set; }

        public bool IsUserSelectionEnabled { get; set; }

        public double Interval { get; set; }
    }
}
