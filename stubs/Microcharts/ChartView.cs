// Stand-in for the charting library's Xamarin.Forms view: it shows its chart's entries, each as a
// bar of its share in the entry's colour, its label and its value label, in the chart's label
// colour and size. Nothing is drawn.
using System.Linq;
using Xamarin.Forms;

namespace Microcharts.Forms
{
    public class ChartView : ContentView
    {
        public static readonly BindableProperty ChartProperty =
            BindableProperty.Create(nameof(Chart), typeof(Chart), typeof(ChartView), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ChartView)bindable).Show((Chart)newValue));

        public Chart Chart
        {
            get => (Chart)GetValue(ChartProperty);
            set => SetValue(ChartProperty, value);
        }

        void Show(Chart chart)
        {
            var entries = new StackLayout { Orientation = StackOrientation.Horizontal };
            foreach (var entry in chart?.Entries ?? Enumerable.Empty<ChartEntry>())
            {
                entries.Children.Add(new StackLayout
                {
                    Children =
                    {
                        new ProgressBar { Progress = chart.Share(entry), ProgressColor = entry.Color },
                        new Label { Text = entry.ValueLabel, TextColor = chart.LabelColor, FontSize = chart.LabelTextSize },
                        new Label { Text = entry.Label, TextColor = chart.LabelColor, FontSize = chart.LabelTextSize },
                    }
                });
            }
            Content = entries;
        }
    }
}
