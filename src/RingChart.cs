/*
 * Shows a score as a bar and two centred labels stacked below it. Each setting is a bindable
 * property on the control. The constructor binds the inner bar and labels to those properties,
 * with the control itself as the binding source. Changing a property later updates the matching
 * child through its binding, with no redraw code. Value reaches the bar only through
 * PercentConverter, which turns the 0 to 100 score into the bar's 0 to 1 progress.
 */
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A score shown as a ring filled to Value out of 100, with its value label and label.
    /// </summary>
    public class RingChart : ContentView
    {
        /// <summary>
        /// The score out of 100. The default of 0 leaves the bar empty.
        /// </summary>
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(RingChart), 0d);

        public static readonly BindableProperty ValueColorProperty =
            BindableProperty.Create(nameof(ValueColor), typeof(Color), typeof(RingChart), Color.Default);

        public static readonly BindableProperty RingChartValueLabelProperty =
            BindableProperty.Create(nameof(RingChartValueLabel), typeof(string), typeof(RingChart), null);

        /// <summary>
        /// Size of the value label only. RingChartLabelFontSize sizes the other label separately,
        /// and both default to 14.
        /// </summary>
        public static readonly BindableProperty RingChartValueLabelFontSizeProperty =
            BindableProperty.Create(nameof(RingChartValueLabelFontSize), typeof(double), typeof(RingChart), 14d);

        /// <summary>
        /// Text colour shared by both labels, so one setting colours the two of them.
        /// </summary>
        public static readonly BindableProperty RingChartTextColorProperty =
            BindableProperty.Create(nameof(RingChartTextColor), typeof(Color), typeof(RingChart), Color.Default);

        public static readonly BindableProperty IsAnimatedProperty =
            BindableProperty.Create(nameof(IsAnimated), typeof(bool), typeof(RingChart), false);

        public static readonly BindableProperty RingChartLabelProperty =
            BindableProperty.Create(nameof(RingChartLabel), typeof(string), typeof(RingChart), null);

        public static readonly BindableProperty RingChartLabelFontSizeProperty =
            BindableProperty.Create(nameof(RingChartLabelFontSize), typeof(double), typeof(RingChart), 14d);

        public RingChart()
        {
            var ring = new ProgressBar();
            // The binding divides Value by 100 on the way in. For example, a Value of 75 gives a
            // Progress of 0.75, and a Value of 100 fills the bar.
            ring.SetBinding(ProgressBar.ProgressProperty, new Binding(nameof(Value), source: this, converter: new PercentConverter()));
            ring.SetBinding(ProgressBar.ProgressColorProperty, new Binding(nameof(ValueColor), source: this));

            var valueLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
            valueLabel.SetBinding(Label.TextProperty, new Binding(nameof(RingChartValueLabel), source: this));
            valueLabel.SetBinding(Label.FontSizeProperty, new Binding(nameof(RingChartValueLabelFontSize), source: this));
            valueLabel.SetBinding(Label.TextColorProperty, new Binding(nameof(RingChartTextColor), source: this));

            var label = new Label { HorizontalTextAlignment = TextAlignment.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(RingChartLabel), source: this));
            label.SetBinding(Label.FontSizeProperty, new Binding(nameof(RingChartLabelFontSize), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(RingChartTextColor), source: this));

            // The stack order fixes the layout from top to bottom: the bar, then the value label,
            // then the label.
            Content = new StackLayout { Children = { ring, valueLabel, label } };
        }

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public Color ValueColor
        {
            get => (Color)GetValue(ValueColorProperty);
            set => SetValue(ValueColorProperty, value);
        }

        public string RingChartValueLabel
        {
            get => (string)GetValue(RingChartValueLabelProperty);
            set => SetValue(RingChartValueLabelProperty, value);
        }

        public double RingChartValueLabelFontSize
        {
            get => (double)GetValue(RingChartValueLabelFontSizeProperty);
            set => SetValue(RingChartValueLabelFontSizeProperty, value);
        }

        public Color RingChartTextColor
        {
            get => (Color)GetValue(RingChartTextColorProperty);
            set => SetValue(RingChartTextColorProperty, value);
        }

        public bool IsAnimated
        {
            get => (bool)GetValue(IsAnimatedProperty);
            set => SetValue(IsAnimatedProperty, value);
        }

        public string RingChartLabel
        {
            get => (string)GetValue(RingChartLabelProperty);
            set => SetValue(RingChartLabelProperty, value);
        }

        public double RingChartLabelFontSize
        {
            get => (double)GetValue(RingChartLabelFontSizeProperty);
            set => SetValue(RingChartLabelFontSizeProperty, value);
        }

        /// <summary>
        /// Convert divides by 100 and ConvertBack multiplies by 100. Both unbox the incoming value
        /// straight to double, so the value must be a boxed double, which Value always is.
        /// </summary>
        class PercentConverter : IValueConverter
        {
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return (double)value / 100;
            }

            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return (double)value * 100;
            }
        }
    }
}
