// Stand-in for System.Windows.Forms.DataVisualization (Mono's build cannot host fMission), used only off Windows.
// The enumerations fMission and its designer name, with only the values they use (plus a zero value
// where the untouched default is not one of those).

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Which Y axis a series is scaled to.</summary>
    public enum AxisType
    {
        Primary,
        Secondary
    }

    /// <summary>Kept only; every series is drawn as a polyline.</summary>
    public enum SeriesChartType
    {
        Spline
    }

    /// <summary>Kept only; X values are always taken as OLE automation dates.</summary>
    public enum ChartValueType
    {
        Auto,
        DateTime
    }

    /// <summary>Kept only; series colours come from Chart.PaletteCustomColors.</summary>
    public enum ChartColorPalette
    {
        None
    }

    /// <summary>Kept only; the background is filled with Chart.BackColor.</summary>
    public enum GradientStyle
    {
        None,
        TopBottom
    }

    /// <summary>Kept only; the legend is drawn along the bottom.</summary>
    public enum Docking
    {
        Bottom
    }

    /// <summary>Kept only; ChartSerializer always carries what the chart draws.</summary>
    public enum SerializationContents
    {
        All
    }

    /// <summary>Kept only (AxisScaleView.SmallScrollSizeType); the view never scrolls.</summary>
    public enum DateTimeIntervalType
    {
        Auto,
        Minutes
    }
}
