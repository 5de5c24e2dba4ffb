// Stand-in for System.Windows.Forms.DataVisualization (Mono's build cannot host fMission), used only off Windows.
// Copying a chart through a stream, and drawing it onto a printed page.

using System.Drawing;
using System.IO;
using System.Text;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Saves a chart to a stream and loads it into another, so that the copy draws the same picture:
    /// the series with their points and settings, the chart areas' axis titles, ranges and label
    /// formats, the legends, the background colour and the palette. The format is this stand-in's own
    /// (BinaryWriter values after a header); the stream is left open.
    /// </summary>
    public class ChartSerializer
    {
        private const string Header = "StickLogPro chart stand-in";
        private const int Version = 1;

        private readonly Chart chart;

        internal ChartSerializer(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>Kept only: Save always writes everything listed above.</summary>
        public SerializationContents Content { get; set; }

        /// <summary>
        /// The library's ChartSerializer writes XML by default, but this Save writes a binary
        /// layout that only this class's Load reads back.
        /// </summary>
        public void Save(Stream stream)
        {
            using (BinaryWriter w = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                w.Write(Header);
                w.Write(Version);
                w.Write(chart.BackColor.ToArgb());
                w.Write(chart.PaletteCustomColors.Length);
                foreach (Color color in chart.PaletteCustomColors) w.Write(color.ToArgb());

                w.Write(chart.ChartAreas.Count);
                foreach (ChartArea area in chart.ChartAreas)
                {
                    w.Write(area.Name ?? "");
                    foreach (Axis axis in area.Axes) WriteAxis(w, axis);
                }

                w.Write(chart.Legends.Count);
                foreach (Legend legend in chart.Legends)
                {
                    w.Write(legend.Name ?? "");
                    w.Write(legend.Enabled);
                }

                w.Write(chart.Series.Count);
                foreach (Series series in chart.Series)
                {
                    w.Write(series.Name ?? "");
                    w.Write(series.ChartArea ?? "");
                    w.Write(series.Legend ?? "");
                    w.Write(series.Enabled);
                    w.Write((int)series.YAxisType);
                    w.Write((int)series.ChartType);
                    w.Write((int)series.XValueType);
                    w.Write(series.BorderWidth);
                    w.Write(series.Points.X.Count);
                    for (int k = 0; k < series.Points.X.Count; k++)
                    {
                        w.Write(series.Points.X[k]);
                        w.Write(series.Points.Y[k]);
                    }
                }
            }
        }

        /// <summary>Replaces this chart's areas, legends, series, background and palette with those saved.</summary>
        public void Load(Stream stream)
        {
            using (BinaryReader r = new BinaryReader(stream, Encoding.UTF8, true))
            {
                if (r.ReadString() != Header || r.ReadInt32() != Version)
                    throw new ArgumentException("The stream does not hold a chart saved by ChartSerializer.Save.", "stream");

                chart.BackColor = Color.FromArgb(r.ReadInt32());
                Color[] palette = new Color[r.ReadInt32()];
                for (int i = 0; i < palette.Length; i++) palette[i] = Color.FromArgb(r.ReadInt32());
                chart.PaletteCustomColors = palette;

                chart.ChartAreas.Clear();
                for (int n = r.ReadInt32(); n > 0; n--)
                {
                    ChartArea area = new ChartArea();
                    area.Name = r.ReadString();
                    foreach (Axis axis in area.Axes) ReadAxis(r, axis);
                    chart.ChartAreas.Add(area);
                }

                chart.Legends.Clear();
                for (int n = r.ReadInt32(); n > 0; n--)
                {
                    Legend legend = new Legend();
                    legend.Name = r.ReadString();
                    legend.Enabled = r.ReadBoolean();
                    chart.Legends.Add(legend);
                }

                chart.Series.Clear();
                for (int n = r.ReadInt32(); n > 0; n--)
                {
                    Series series = new Series();
                    series.Name = r.ReadString();
                    series.ChartArea = r.ReadString();
                    series.Legend = r.ReadString();
                    series.Enabled = r.ReadBoolean();
                    series.YAxisType = (AxisType)r.ReadInt32();
                    series.ChartType = (SeriesChartType)r.ReadInt32();
                    series.XValueType = (ChartValueType)r.ReadInt32();
                    series.BorderWidth = r.ReadInt32();
                    for (int k = r.ReadInt32(); k > 0; k--)
                    {
                        double x = r.ReadDouble();
                        series.Points.Add(x, r.ReadDouble());
                    }
                    chart.Series.Add(series);
                }
            }
        }

        private static void WriteAxis(BinaryWriter w, Axis axis)
        {
            w.Write(axis.Title);
            w.Write(axis.TitleFont != null);
            if (axis.TitleFont != null)
            {
                w.Write(axis.TitleFont.FontFamily.Name);
                w.Write(axis.TitleFont.Size);
                w.Write((int)axis.TitleFont.Style);
                w.Write((int)axis.TitleFont.Unit);
            }
            w.Write(axis.Minimum);
            w.Write(axis.Maximum);
            w.Write(axis.LabelStyle.Format);
            w.Write(axis.MajorGrid.Interval);
        }

        private static void ReadAxis(BinaryReader r, Axis axis)
        {
            axis.Title = r.ReadString();
            if (r.ReadBoolean())
            {
                string family = r.ReadString();
                float size = r.ReadSingle();
                FontStyle style = (FontStyle)r.ReadInt32();
                axis.TitleFont = new Font(family, size, style, (GraphicsUnit)r.ReadInt32());
            }
            axis.Minimum = r.ReadDouble();
            axis.Maximum = r.ReadDouble();
            axis.LabelStyle.Format = r.ReadString();
            axis.MajorGrid.Interval = r.ReadDouble();
        }
    }

    /// <summary>Draws the chart onto another surface.</summary>
    public class PrintingManager
    {
        private readonly Chart chart;

        internal PrintingManager(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>Draws the same picture as on screen, fitted to position.</summary>
        public void PrintPaint(Graphics graphics, Rectangle position)
        {
            chart.Draw(graphics, position);
        }
    }
}
