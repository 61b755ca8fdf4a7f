using Microcharts;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A bar for each of the series' values, over the area its bar may fill.
    /// </summary>
    public class BarChart : SeriesChart
    {
        public static readonly BindableProperty PointAreaAlphaProperty = Create(nameof(PointAreaAlpha), typeof(BarChart), 0f);

        public float PointAreaAlpha { get => (float)GetValue(PointAreaAlphaProperty); set => SetValue(PointAreaAlphaProperty, value); }

        protected override Chart CreateChart()
        {
            return new Microcharts.BarChart { PointMode = PointMode, PointAreaAlpha = PointAreaAlpha, BarAreaAlpha = AreaAlpha };
        }
    }
}
