// Stand-in for System.Windows.Forms.DataVisualization (Mono's build cannot host fMission), used only off Windows.
// Series and their points, legends and titles: only the members fMission and its designer use.

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A named line of points. Drawn as a polyline when Enabled, in the palette colour of its index.
    /// </summary>
    public class Series
    {
        private bool enabled = true;
        private AxisType yAxisType = AxisType.Primary;
        private int borderWidth = 1;

        public Series()
        {
            Name = "";
            ChartArea = "";
            Legend = "";
            Points = new DataPointCollection(this);
        }

        public string Name { get; set; }

        /// <summary>Kept only; every series is drawn in the chart's first area.</summary>
        public string ChartArea { get; set; }

        /// <summary>Kept only; every enabled series is listed in the legend.</summary>
        public string Legend { get; set; }

        /// <summary>Kept only; drawn as a polyline whatever the type.</summary>
        public SeriesChartType ChartType { get; set; }

        /// <summary>Kept only; X values are taken as OLE automation dates.</summary>
        public ChartValueType XValueType { get; set; }

        /// <summary>Y axis the series is scaled to: AxisY (Primary) or AxisY2 (Secondary).</summary>
        public AxisType YAxisType
        {
            get { return yAxisType; }
            set { yAxisType = value; Changed(); }
        }

        /// <summary>Whether the series is drawn (and counts for the axis ranges).</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        /// <summary>Width of the line.</summary>
        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Changed(); }
        }

        public DataPointCollection Points { get; private set; }

        /// <summary>The chart whose Series hold this series, if any.</summary>
        internal Chart Owner { get; set; }

        internal void Changed()
        {
            if (Owner != null) Owner.Invalidate();
        }
    }

    /// <summary>The points of a series, in the order they were added.</summary>
    public class DataPointCollection
    {
        private readonly Series series;

        internal readonly List<double> X = new List<double>();
        internal readonly List<double> Y = new List<double>();

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// Adds a point. A DateTime X is stored as its OLE automation date; other values (numbers of any
        /// type) are converted to double. Only the first Y value is kept. Returns the index of the point.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            if (yValue == null || yValue.Length == 0) throw new ArgumentException("A Y value is required.", "yValue");
            X.Add(ToDouble(xValue));
            Y.Add(ToDouble(yValue[0]));
            series.Changed();
            return X.Count - 1;
        }

        internal void Add(double x, double y)
        {
            X.Add(x);
            Y.Add(y);
        }

        private static double ToDouble(object value)
        {
            if (value == null) return double.NaN;
            if (value is DateTime) return ((DateTime)value).ToOADate();
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>The series of that name; ArgumentException when there is none.</summary>
        public Series this[string name]
        {
            get
            {
                foreach (Series series in this)
                {
                    if (series.Name == name) return series;
                }
                throw new ArgumentException("There is no series named '" + name + "'.", "name");
            }
        }

        /// <summary>Adds an empty series of that name and returns it.</summary>
        public Series Add(string name)
        {
            Series series = new Series();
            series.Name = name;
            Add(series);
            return series;
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Owner = chart;
            chart.Invalidate();
        }

        protected override void SetItem(int index, Series item)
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
            foreach (Series series in this) series.Owner = null;
            base.ClearItems();
            chart.Invalidate();
        }
    }

    /// <summary>
    /// The legend: a row of the enabled series' names along the bottom of the chart. It is drawn
    /// when some legend of the chart is Enabled, or when the chart has none.
    /// </summary>
    public class Legend
    {
        public Legend()
        {
            Name = "";
            Enabled = true;
            IsTextAutoFit = true;
        }

        public string Name { get; set; }

        public bool Enabled { get; set; }

        /// <summary>Kept only.</summary>
        public bool IsTextAutoFit { get; set; }

        /// <summary>Kept only.</summary>
        public int AutoFitMinFontSize { get; set; }

        /// <summary>Kept only; the legend is always along the bottom.</summary>
        public Docking Docking { get; set; }
    }

    public class LegendCollection : Collection<Legend>
    {
        internal LegendCollection()
        {
        }
    }

    /// <summary>Kept only: titles are not drawn.</summary>
    public class Title
    {
        public Title()
        {
            Text = "";
        }

        public string Text { get; set; }
    }

    public class TitleCollection : Collection<Title>
    {
        internal TitleCollection()
        {
        }
    }
}
