/*
 * Turns a NotificationType into either a theme colour, looked up by resource key, or an icon glyph
 * string, depending on the binding's target type.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// The look of a notification of each kind: its theme colour for a Color target, else its
    /// icon.
    /// </summary>
    public class NotificationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing means the value must be a NotificationType; null or any other type throws.
            var type = (NotificationType)value;
            if (targetType == typeof(Color))
            {
                string key = type switch
                {
                    NotificationType.Notification => "NotificationColor",
                    NotificationType.Success => "OkColor",
                    NotificationType.Error => "ErrorColor",
                    NotificationType.Warning => "WarningColor",
                    _ => "AccentColor",
                };
                // When the key is missing from the application resources, color stays null and
                // null is returned.
                Application.Current.Resources.TryGetValue(key, out var color);
                return color;
            }

            // Any target type other than Color receives the glyph string.
            return type switch
            {
                NotificationType.Notification => "\uE9B1",
                NotificationType.Success => "\uE938",
                NotificationType.Error => "\uE945",
                NotificationType.Warning => "\uE9E4",
                _ => "\uE903",
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A one-way converter: any binding back to the source throws.
            throw new NotSupportedException();
        }
    }
}
