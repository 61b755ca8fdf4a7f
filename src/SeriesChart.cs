/*
 * Base for charts that turn a list of SeriesEntry items into a Microcharts chart shown in a
 * ChartView. Every bindable property is registered through Create, whose change callback calls
 * Draw. Draw asks the subclass for a new Chart through CreateChart, fills its entries from
 * ItemsSource and copies the shared settings onto it. It then swaps that chart into the view. So
 * each property change builds a whole new chart. The view holds no chart until some property is
 * first set, because defaults raise no change callback.
 */
using System;
using System.Collections;
using System.Linq;
using Microcharts;
using Microcharts.Forms;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A chart of the SeriesEntry items of ItemsSource, drawn by the chart library with the
    /// settings below; it is drawn again when any of them changes.
    /// </summary>
    public abstract class SeriesChart : ContentView
    {
        /// <summary>
        /// Each item must be a SeriesEntry, because Draw casts every item and the cast throws
        /// otherwise. A null source draws an empty chart. Assigning a new collection redraws the
        /// chart. Adding to or removing from the same collection does not, since only the property
        /// change triggers Draw.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = Create<IEnumerable>(nameof(ItemsSource), typeof(SeriesChart), null);

        public static readonly BindableProperty MaxValueProperty = Create(nameof(MaxValue), typeof(SeriesChart), 0f);

        public static readonly BindableProperty IsAnimatedProperty = Create(nameof(IsAnimated), typeof(SeriesChart), false);

        public static readonly BindableProperty ShowValueLabelProperty = Create(nameof(ShowValueLabel), typeof(SeriesChart), false);

        public static readonly BindableProperty UseEntryValuesAsLabelsProperty = Create(nameof(UseEntryValuesAsLabels), typeof(SeriesChart), false);

        public static readonly BindableProperty LabelTextSizeProperty = Create(nameof(LabelTextSize), typeof(SeriesChart), 16f);

        public static readonly BindableProperty LabelColorProperty = Create(nameof(LabelColor), typeof(SeriesChart), Color.Default);

        public static readonly BindableProperty DefaultEntryColorProperty = Create(nameof(DefaultEntryColor), typeof(SeriesChart), Color.Default);

        public static readonly BindableProperty LabelOrientationProperty = Create(nameof(LabelOrientation), typeof(SeriesChart), Orientation.Horizontal);

        public static readonly BindableProperty ValueLabelOrientationProperty = Create(nameof(ValueLabelOrientation), typeof(SeriesChart), Orientation.Horizontal);

        /// <summary>
        /// Draw copies neither PointMode nor AreaAlpha onto the chart. Setting them still triggers
        /// a redraw, because they are registered through Create.
        /// </summary>
        public static readonly BindableProperty PointModeProperty = Create(nameof(PointMode), typeof(SeriesChart), PointMode.None);

        public static readonly BindableProperty AreaAlphaProperty = Create(nameof(AreaAlpha), typeof(SeriesChart), 0f);

        /// <summary>
        /// One ChartView serves for the control's whole life. Each Draw replaces only its Chart.
        /// </summary>
        readonly ChartView view = new ChartView();

        protected SeriesChart()
        {
            Content = view;
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

        public float MaxValue { get => (float)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }

        public bool IsAnimated { get => (bool)GetValue(IsAnimatedProperty); set => SetValue(IsAnimatedProperty, value); }

        public bool ShowValueLabel { get => (bool)GetValue(ShowValueLabelProperty); set => SetValue(ShowValueLabelProperty, value); }

        /// <summary>
        /// The value labels show the entries' values instead of their ValueLabel.
        /// </summary>
        public bool UseEntryValuesAsLabels { get => (bool)GetValue(UseEntryValuesAsLabelsProperty); set => SetValue(UseEntryValuesAsLabelsProperty, value); }

        public float LabelTextSize { get => (float)GetValue(LabelTextSizeProperty); set => SetValue(LabelTextSizeProperty, value); }

        public Color LabelColor { get => (Color)GetValue(LabelColorProperty); set => SetValue(LabelColorProperty, value); }

        /// <summary>
        /// The colour of the entries that have none of their own.
        /// </summary>
        public Color DefaultEntryColor { get => (Color)GetValue(DefaultEntryColorProperty); set => SetValue(DefaultEntryColorProperty, value); }

        public Orientation LabelOrientation { get => (Orientation)GetValue(LabelOrientationProperty); set => SetValue(LabelOrientationProperty, value); }

        public Orientation ValueLabelOrientation { get => (Orientation)GetValue(ValueLabelOrientationProperty); set => SetValue(ValueLabelOrientationProperty, value); }

        public PointMode PointMode { get => (PointMode)GetValue(PointModeProperty); set => SetValue(PointModeProperty, value); }

        public float AreaAlpha { get => (float)GetValue(AreaAlphaProperty); set => SetValue(AreaAlphaProperty, value); }

        /// <summary>
        /// Registers a property of type T whose change callback calls Draw on the changed instance.
        /// Derived classes can register their own settings through it and get the same redraw. The
        /// callback casts the bindable to SeriesChart, so the owner passed in must be this class or
        /// one derived from it.
        /// </summary>
        protected static BindableProperty Create<T>(string name, Type owner, T defaultValue)
        {
            return BindableProperty.Create(name, typeof(T), owner, defaultValue,
                propertyChanged: (bindable, oldValue, newValue) => ((SeriesChart)bindable).Draw());
        }

        /// <summary>
        /// The chart of this kind, with the settings that only this kind has.
        /// </summary>
        protected abstract Chart CreateChart();

        /// <summary>
        /// Builds the chart from scratch on every call, so no state carries over from the previous
        /// chart.
        /// </summary>
        void Draw()
        {
            var chart = CreateChart();
            // ToList takes a snapshot of the entries at draw time. The value label is null when
            // ShowValueLabel is off. Otherwise it is the value as text (an entry with Value 12
            // shows "12") when UseEntryValuesAsLabels is set, or else the entry's own ValueLabel.
            // An entry whose Color is the default takes DefaultEntryColor instead.
            chart.Entries = (ItemsSource?.Cast<SeriesEntry>() ?? Enumerable.Empty<SeriesEntry>()).Select(item => new ChartEntry(item.Value)
            {
                Label = item.Label,
                ValueLabel = !ShowValueLabel ? null : UseEntryValuesAsLabels ? item.Value.ToString() : item.ValueLabel,
                Color = item.Color.IsDefault ? DefaultEntryColor : item.Color,
            }).ToList();
            chart.MaxValue = MaxValue;
            chart.IsAnimated = IsAnimated;
            chart.LabelTextSize = LabelTextSize;
            chart.LabelColor = LabelColor;
            chart.LabelOrientation = LabelOrientation;
            chart.ValueLabelOrientation = ValueLabelOrientation;
            view.Chart = chart;
        }
    }
}
