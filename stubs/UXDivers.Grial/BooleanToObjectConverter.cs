// Stand-in for the UI kit's BooleanToObjectConverter: TrueValue for true, else FalseValue.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class BooleanToObjectConverter<T> : IValueConverter
    {
        public T TrueValue { get; set; }

        public T FalseValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is true ? TrueValue : FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
