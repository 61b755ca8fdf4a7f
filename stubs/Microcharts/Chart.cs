// Stand-in for the charting library's charts: each kind holds its entries and its settings. No
// renderer runs here, so nothing draws them; ChartView shows the entries as plain views.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Microcharts
{
    public class ChartEntry
    {
        public ChartEntry(float value)
        {
            Value = value;
        }

        public float Value { get; }

        public string Label { get; set; }

        public string ValueLabel { get; set; }

        public Color Color { get; set; }
    }

    public abstract class Chart
    {
        public IEnumerable<ChartEntry> Entries { get; set; } = new ChartEntry[0];

        /// <summary>
        /// The value at the top of the chart; 0 takes the highest entry.
        /// </summary>
        public float MaxValue { get; set; }

        public bool IsAnimated { get; set; }

        public float LabelTextSize { get; set; } = 16;

        public Color LabelColor { get; set; } = Color.Default;

        public Orientation LabelOrientation { get; set; }

        public Orientation ValueLabelOrientation { get; set; }

        /// <summary>
        /// The part of the chart's height that the entry reaches, from 0 to 1.
        /// </summary>
        public virtual double Share(ChartEntry entry)
        {
            float top = MaxValue > 0 ? MaxValue : Entries.Max(e => e.Value);
            return top > 0 ? entry.Value / top : 0;
        }
    }

    public abstract class PointChart : Chart
    {
        public PointMode PointMode { get; set; }

        public float PointSize { get; set; }

        public float PointAreaAlpha { get; set; }
    }

    public class LineChart : PointChart
    {
        public LineMode LineMode { get; set; }

        public float LineSize { get; set; }

        public float AreaAlpha { get; set; }
    }

    public class BarChart : PointChart
    {
        public float BarAreaAlpha { get; set; }
    }

    public class DonutChart : Chart
    {
        /// <summary>
        /// A donut shows each entry as its part of the whole ring.
        /// </summary>
        public override double Share(ChartEntry entry)
        {
            float total = Entries.Sum(e => e.Value);
            return total > 0 ? entry.Value / total : 0;
        }
    }

    public enum LineMode
    {
        Straight,
        Spline
    }

    public enum PointMode
    {
        None,
        Square
    }

    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
