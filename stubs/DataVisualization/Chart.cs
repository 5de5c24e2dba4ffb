// Stand-in for System.Windows.Forms.DataVisualization (Mono's build cannot host fMission), used only off Windows.
// The Chart control: keeps what it is given and draws each enabled series as a polyline with a
// simple legend. Only the members fMission and its designer use.

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Argument of Chart.AxisViewChanged (never raised: the view never changes).</summary>
    public class ViewEventArgs : EventArgs
    {
    }

    /// <summary>Kept only: the border skin is not drawn.</summary>
    public class BorderSkin
    {
        public Color BackColor { get; set; }

        public Color BackSecondaryColor { get; set; }

        public int BorderWidth { get; set; }

        public Color PageColor { get; set; }
    }

    /// <summary>
    /// A line chart. It draws its first chart area: X is the OLE automation date of the points, Y is
    /// scaled to AxisY or AxisY2 as each series says; an axis's range is its Minimum/Maximum when set,
    /// else the range of the enabled series drawn against it.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        // Line colours when PaletteCustomColors is empty.
        private static readonly Color[] FallbackColors =
        {
            Color.RoyalBlue, Color.Crimson, Color.ForestGreen, Color.DarkOrange, Color.DarkViolet, Color.Teal
        };

        private Color[] paletteCustomColors = new Color[0];

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Legends = new LegendCollection();
            Titles = new TitleCollection();
            BorderSkin = new BorderSkin();
            Serializer = new ChartSerializer(this);
            Printing = new PrintingManager(this);
            BorderlineWidth = 1;
        }

        public ChartAreaCollection ChartAreas { get; private set; }

        public SeriesCollection Series { get; private set; }

        public LegendCollection Legends { get; private set; }

        /// <summary>Kept only: titles are not drawn.</summary>
        public TitleCollection Titles { get; private set; }

        /// <summary>Kept only.</summary>
        public BorderSkin BorderSkin { get; private set; }

        /// <summary>Kept only: the background is filled with BackColor.</summary>
        public GradientStyle BackGradientStyle { get; set; }

        /// <summary>Kept only.</summary>
        public Color BackSecondaryColor { get; set; }

        /// <summary>Kept only.</summary>
        public Color BorderlineColor { get; set; }

        /// <summary>Kept only.</summary>
        public int BorderlineWidth { get; set; }

        /// <summary>Kept only: series colours come from PaletteCustomColors.</summary>
        public ChartColorPalette Palette { get; set; }

        /// <summary>Series number i is drawn in colour i (cycling); a built-in set when empty.</summary>
        public Color[] PaletteCustomColors
        {
            get { return paletteCustomColors; }
            set { paletteCustomColors = value ?? new Color[0]; Invalidate(); }
        }

        /// <summary>Copies the series and their points (and what else is drawn) to and from a stream.</summary>
        public ChartSerializer Serializer { get; private set; }

        /// <summary>Draws the chart onto another surface (a printed page).</summary>
        public PrintingManager Printing { get; private set; }

#pragma warning disable 67 // never raised: the view never zooms or scrolls
        public event EventHandler<ViewEventArgs> AxisViewChanged;
#pragma warning restore 67

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        internal Color SeriesColor(int index)
        {
            Color[] colors = paletteCustomColors.Length > 0 ? paletteCustomColors : FallbackColors;
            return colors[index % colors.Length];
        }

        /// <summary>
        /// The range an axis is drawn with: Minimum/Maximum where set, else that of the enabled series'
        /// finite values on it (Y ranges get a 5% margin), never empty.
        /// </summary>
        internal void AxisRange(Axis axis, out double min, out double max)
        {
            bool isX = axis.Kind == AxisKind.X || axis.Kind == AxisKind.X2;
            double low = double.PositiveInfinity, high = double.NegativeInfinity;
            foreach (Series series in Series)
            {
                if (!series.Enabled) continue;
                if (!isX && (series.YAxisType == AxisType.Secondary) != (axis.Kind == AxisKind.Y2)) continue;
                foreach (double v in isX ? series.Points.X : series.Points.Y)
                {
                    if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                    if (v < low) low = v;
                    if (v > high) high = v;
                }
            }
            if (low > high)
            {
                low = 0;
                high = 1;
            }
            else if (low == high)
            {
                double half = isX ? 1.0 / 24 : 1;   // an hour either side on the date axis
                low -= half;
                high += half;
            }
            else if (!isX)
            {
                double margin = (high - low) * 0.05;
                low -= margin;
                high += margin;
            }

            bool autoMin = double.IsNaN(axis.Minimum), autoMax = double.IsNaN(axis.Maximum);
            min = autoMin ? low : axis.Minimum;
            max = autoMax ? high : axis.Maximum;
            if (!(max > min))
            {
                if (autoMin) min = max - (high - low);
                else max = min + (high - low);
            }
        }

        // ---- drawing -------------------------------------------------------------------------

        /// <summary>Draws the whole chart into bounds (the control's client area, or a printed rectangle).</summary>
        internal void Draw(Graphics g, Rectangle bounds)
        {
            GraphicsState state = g.Save();
            try
            {
                g.SetClip(bounds, CombineMode.Intersect);
                if (BackColor.A > 0)
                {
                    using (Brush back = new SolidBrush(BackColor)) g.FillRectangle(back, bounds);
                }
                DrawContent(g, bounds);
            }
            finally
            {
                g.Restore(state);
            }
        }

        private void DrawContent(Graphics g, Rectangle bounds)
        {
            ChartArea area = ChartAreas.Count > 0 ? ChartAreas[0] : new ChartArea();
            Font font = Font;
            float lineHeight = font.GetHeight(g);
            const float pad = 6;

            List<int> shown = new List<int>();
            bool secondary = false;
            for (int i = 0; i < Series.Count; i++)
            {
                if (!Series[i].Enabled) continue;
                shown.Add(i);
                if (Series[i].YAxisType == AxisType.Secondary) secondary = true;
            }

            double xMin, xMax, yMin, yMax, y2Min = 0, y2Max = 1;
            AxisRange(area.AxisX, out xMin, out xMax);
            AxisRange(area.AxisY, out yMin, out yMax);
            if (secondary) AxisRange(area.AxisY2, out y2Min, out y2Max);

            // Legend rows along the bottom.
            List<List<int>> legendRows = new List<List<int>>();
            List<float> legendRowWidths = new List<float>();
            const float swatch = 18, gap = 4, spacing = 14;
            if (LegendShown() && shown.Count > 0)
            {
                float available = bounds.Width - 2 * pad;
                List<int> row = new List<int>();
                float rowWidth = 0;
                foreach (int i in shown)
                {
                    float itemWidth = swatch + gap + g.MeasureString(Series[i].Name, font).Width;
                    float needed = row.Count == 0 ? itemWidth : rowWidth + spacing + itemWidth;
                    if (row.Count > 0 && needed > available)
                    {
                        legendRows.Add(row);
                        legendRowWidths.Add(rowWidth);
                        row = new List<int>();
                        needed = itemWidth;
                    }
                    row.Add(i);
                    rowWidth = needed;
                }
                legendRows.Add(row);
                legendRowWidths.Add(rowWidth);
            }
            float legendHeight = legendRows.Count * (lineHeight + 2);

            // Tick labels and titles, to size the margins.
            List<double> yTicks = ValueTicks(yMin, yMax, area.AxisY.MajorGrid.Interval);
            List<double> y2Ticks = secondary ? ValueTicks(y2Min, y2Max, area.AxisY2.MajorGrid.Interval) : new List<double>();
            float yLabelWidth = MaxWidth(g, font, yTicks);
            float y2LabelWidth = MaxWidth(g, font, y2Ticks);
            float yTitleHeight = TitleHeight(g, area.AxisY, font);
            float y2TitleHeight = secondary ? TitleHeight(g, area.AxisY2, font) : 0;
            string xFormat = area.AxisX.LabelStyle.Format;
            float xLabelWidth = Math.Max(g.MeasureString(DateLabel(xMin, xFormat), font).Width,
                                         g.MeasureString(DateLabel(xMax, xFormat), font).Width);

            // The first and last date labels are centred on the plot's edges, so the side margins hold half of one.
            RectangleF plot = RectangleF.FromLTRB(
                bounds.Left + pad + Math.Max(yTitleHeight + yLabelWidth + 4, xLabelWidth / 2),
                bounds.Top + pad + lineHeight / 2,
                bounds.Right - pad - Math.Max(secondary ? y2TitleHeight + y2LabelWidth + 4 : 0, xLabelWidth / 2),
                bounds.Bottom - pad - legendHeight - lineHeight - 4);
            if (plot.Width < 10 || plot.Height < 10) return;

            using (Brush text = new SolidBrush(ForeColor))
            using (Pen grid = new Pen(Color.LightGray))
            using (Pen frame = new Pen(Color.Gray))
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (StringFormat left = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
            using (StringFormat below = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near })
            {

                // Y: grid lines and labels on the left; Y2: labels on the right.
                foreach (double v in yTicks)
                {
                    float y = MapY(v, yMin, yMax, plot);
                    g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    g.DrawString(ValueLabel(v), font, text, plot.Left - 4, y, right);
                }
                foreach (double v in y2Ticks)
                {
                    float y = MapY(v, y2Min, y2Max, plot);
                    g.DrawLine(frame, plot.Right, y, plot.Right + 3, y);
                    g.DrawString(ValueLabel(v), font, text, plot.Right + 4, y, left);
                }

                // X: as many evenly spaced date labels as fit, up to six.
                int divisions = (int)Math.Max(1, Math.Min(5, Math.Floor(plot.Width / (xLabelWidth + 12))));
                for (int k = 0; k <= divisions; k++)
                {
                    double v = xMin + (xMax - xMin) * k / divisions;
                    float x = MapX(v, xMin, xMax, plot);
                    g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                    g.DrawString(DateLabel(v, xFormat), font, text, x, plot.Bottom + 3, below);
                }

                g.DrawRectangle(frame, plot.Left, plot.Top, plot.Width, plot.Height);

                // Axis titles, reading upwards.
                DrawTitle(g, area.AxisY, font, text, bounds.Left + pad, plot);
                if (secondary) DrawTitle(g, area.AxisY2, font, text, bounds.Right - pad - y2TitleHeight, plot);

                // The series, clipped to the plot.
                GraphicsState state = g.Save();
                g.SetClip(plot, CombineMode.Intersect);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (int i in shown)
                {
                    Series series = Series[i];
                    bool onY2 = series.YAxisType == AxisType.Secondary;
                    DrawSeries(g, series, SeriesColor(i), plot, xMin, xMax, onY2 ? y2Min : yMin, onY2 ? y2Max : yMax);
                }
                g.Restore(state);

                // Legend: a line sample and the name of each enabled series.
                float rowTop = bounds.Bottom - pad - legendHeight;
                for (int r = 0; r < legendRows.Count; r++)
                {
                    float x = bounds.Left + (bounds.Width - legendRowWidths[r]) / 2;
                    float middle = rowTop + lineHeight / 2;
                    foreach (int i in legendRows[r])
                    {
                        using (Pen sample = new Pen(SeriesColor(i), Math.Max(1, Math.Min(3, Series[i].BorderWidth))))
                            g.DrawLine(sample, x, middle, x + swatch, middle);
                        x += swatch + gap;
                        g.DrawString(Series[i].Name, font, text, x, middle, left);
                        x += g.MeasureString(Series[i].Name, font).Width + spacing;
                    }
                    rowTop += lineHeight + 2;
                }
            }
        }

        private bool LegendShown()
        {
            if (Legends.Count == 0) return true;
            foreach (Legend legend in Legends)
            {
                if (legend.Enabled) return true;
            }
            return false;
        }

        private static void DrawSeries(Graphics g, Series series, Color color, RectangleF plot,
                                       double xMin, double xMax, double yMin, double yMax)
        {
            List<PointF> run = new List<PointF>();
            using (Pen pen = new Pen(color, Math.Max(1, series.BorderWidth)))
            using (Brush dot = new SolidBrush(color))
            {
                pen.LineJoin = LineJoin.Round;
                List<double> xs = series.Points.X, ys = series.Points.Y;
                for (int k = 0; k <= xs.Count; k++)
                {
                    bool usable = k < xs.Count && !double.IsNaN(xs[k]) && !double.IsInfinity(xs[k])
                                  && !double.IsNaN(ys[k]) && !double.IsInfinity(ys[k]);
                    if (usable)
                    {
                        run.Add(new PointF(MapX(xs[k], xMin, xMax, plot), MapY(ys[k], yMin, yMax, plot)));
                        continue;
                    }
                    // A gap (a value that is not a number) or the end: draw what was collected.
                    if (run.Count > 1) g.DrawLines(pen, run.ToArray());
                    else if (run.Count == 1)
                    {
                        float size = pen.Width + 2;
                        g.FillRectangle(dot, run[0].X - size / 2, run[0].Y - size / 2, size, size);
                    }
                    run.Clear();
                }
            }
        }

        private static float MapX(double v, double min, double max, RectangleF plot)
        {
            return Clamp(plot.Left + (v - min) / (max - min) * plot.Width);
        }

        private static float MapY(double v, double min, double max, RectangleF plot)
        {
            return Clamp(plot.Bottom - (v - min) / (max - min) * plot.Height);
        }

        // Keeps far-off values (outside a set Minimum/Maximum) within what GDI+ can draw.
        private static float Clamp(double v)
        {
            return (float)Math.Max(-100000, Math.Min(100000, v));
        }

        /// <summary>Values for the labelled lines of a Y axis: every interval when given, else a round step.</summary>
        private static List<double> ValueTicks(double min, double max, double interval)
        {
            double span = max - min;
            if (!(interval > 0) || span / interval > 50)
            {
                double rough = span / 5;
                double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
                double fraction = rough / power;
                interval = (fraction < 1.5 ? 1 : fraction < 3.5 ? 2 : fraction < 7.5 ? 5 : 10) * power;
            }
            List<double> ticks = new List<double>();
            for (double v = Math.Ceiling(min / interval) * interval; v <= max + interval * 1e-9; v += interval)
            {
                ticks.Add(Math.Abs(v) < interval * 1e-9 ? 0 : v);
                if (ticks.Count > 60) break;
            }
            return ticks;
        }

        private static string ValueLabel(double v)
        {
            return v.ToString("0.##", CultureInfo.CurrentCulture);
        }

        /// <summary>An OLE automation date in the axis's label format (the general format when empty).</summary>
        private static string DateLabel(double v, string format)
        {
            if (v < -657435.0 || v > 2958465.99) return v.ToString("0.###", CultureInfo.CurrentCulture);
            DateTime when = DateTime.FromOADate(v);
            try
            {
                return when.ToString(string.IsNullOrEmpty(format) ? "g" : format, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return when.ToString("g", CultureInfo.CurrentCulture);
            }
        }

        private static float MaxWidth(Graphics g, Font font, List<double> ticks)
        {
            float width = 0;
            foreach (double v in ticks) width = Math.Max(width, g.MeasureString(ValueLabel(v), font).Width);
            return width;
        }

        private static float TitleHeight(Graphics g, Axis axis, Font font)
        {
            if (axis.Title.Length == 0) return 0;
            return (axis.TitleFont ?? font).GetHeight(g) + 4;
        }

        // The title turned a quarter left, its top at x, centred on the plot's height.
        private static void DrawTitle(Graphics g, Axis axis, Font font, Brush brush, float x, RectangleF plot)
        {
            if (axis.Title.Length == 0) return;
            GraphicsState state = g.Save();
            g.TranslateTransform(x, plot.Top + plot.Height / 2);
            g.RotateTransform(-90);
            using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near })
                g.DrawString(axis.Title, axis.TitleFont ?? font, brush, 0, 0, centred);
            g.Restore(state);
        }
    }
}
