using Microcharts;

namespace lantavik
{
    /// <summary>
    /// A ring cut into the series' values, each its part of their sum.
    /// </summary>
    public class DonutChart : SeriesChart
    {
        protected override Chart CreateChart()
        {
            return new Microcharts.DonutChart();
        }
    }
}
