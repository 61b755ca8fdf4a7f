// Stand-in for the UI kit's threshold converters: a number compared with a threshold gives
// TrueValue or FalseValue; the plain ones give true or false.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class GreaterThanConverter<T> : IValueConverter
    {
        public double Threshold { get; set; }

        public T TrueValue { get; set; }

        public T FalseValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Test(System.Convert.ToDouble(value)) ? TrueValue : FalseValue;
        }

        protected virtual bool Test(double value) => value > Threshold;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class GreaterThanOrEqualConverter<T> : GreaterThanConverter<T>
    {
        protected override bool Test(double value) => value >= Threshold;
    }

    public class GreaterThanZeroConverter<T> : GreaterThanConverter<T>
    {
    }

    public class LessThanZeroConverter<T> : GreaterThanConverter<T>
    {
        protected override bool Test(double value) => value < 0;
    }

    public class LessThanConverter : GreaterThanConverter<bool>
    {
        public LessThanConverter()
        {
            TrueValue = true;
        }

        protected override bool Test(double value) => value < Threshold;
    }

    public class GreaterThanOrEqualConverter : GreaterThanConverter<bool>
    {
        public GreaterThanOrEqualConverter()
        {
            TrueValue = true;
        }

        protected override bool Test(double value) => value >= Threshold;
    }
}
