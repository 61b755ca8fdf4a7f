// Stand-in for the UI kit's upper-case converter: shows a text in capitals.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class ToUpperConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString().ToUpper(culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
