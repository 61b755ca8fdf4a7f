/*
 * Extends SeriesChart with three bindable settings: the line's shape, the line's width and the
 * size of the points. CreateChart builds a new Microcharts line chart from these values as they
 * stand when it is called. It also passes on the point mode and area alpha from the base class.
 */
using Microcharts;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A line through the series' values, with a point at each and the area under it.
    /// </summary>
    public class LineChart : SeriesChart
    {
        public static readonly BindableProperty LineModeProperty = Create(nameof(LineMode), typeof(LineChart), LineMode.Straight);

        public static readonly BindableProperty LineSizeProperty = Create(nameof(LineSize), typeof(LineChart), 3f);

        public static readonly BindableProperty PointSizeProperty = Create(nameof(PointSize), typeof(LineChart), 14f);

        public LineMode LineMode { get => (LineMode)GetValue(LineModeProperty); set => SetValue(LineModeProperty, value); }

        public float LineSize { get => (float)GetValue(LineSizeProperty); set => SetValue(LineSizeProperty, value); }

        public float PointSize { get => (float)GetValue(PointSizeProperty); set => SetValue(PointSizeProperty, value); }

        protected override Chart CreateChart()
        {
            // The full name Microcharts.LineChart is needed because this class is also named
            // LineChart, and the plain name here would mean this class. PointMode and AreaAlpha
            // are read from SeriesChart.
            return new Microcharts.LineChart { LineMode = LineMode, LineSize = LineSize, PointMode = PointMode, PointSize = PointSize, AreaAlpha = AreaAlpha };
        }
    }
}
