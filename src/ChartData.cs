using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A chart's series, and the value at the top of the chart: the series' highest.
    /// </summary>
    public class ChartData
    {
        public ChartData(IList<SeriesEntry> series)
        {
            Series = series;
            MaxValue = series.Max(entry => entry.Value);
        }

        /// <summary>
        /// A series of the values under the labels, in order.
        /// </summary>
        public ChartData(IEnumerable<string> labels, params float[] values)
            : this(labels.Zip(values, (label, value) => new SeriesEntry(label, value)).ToList())
        {
        }

        public float MaxValue { get; }

        public IList<SeriesEntry> Series { get; }
    }

    /// <summary>
    /// One value of a chart's series: its label, the text shown for it (the value unless given)
    /// and its colour (the chart's own unless given).
    /// </summary>
    public class SeriesEntry
    {
        public SeriesEntry(string label, float value, string color = null, string valueLabel = null)
        {
            Label = label;
            Value = value;
            Color = color == null ? Color.Default : Color.FromHex(color);
            ValueLabel = valueLabel ?? value.ToString();
        }

        public string Label { get; }

        public float Value { get; }

        public Color Color { get; }

        public string ValueLabel { get; }
    }
}
