using System;
using System.Linq;
using Xamarin.Forms;

namespace lantavik.Controls.Util
{
    /// <summary>
    /// The guard against opening a page twice, and the formatting of the course and lecture
    /// texts.
    /// </summary>
    public static class HelperUtil
    {
        /// <summary>
        /// False while a page of the same type is already open on the modal stack (isModal) or on
        /// the navigation stack, so a second tap opens no second copy.
        /// </summary>
        public static bool isNotOpen(bool isModal, Page page)
        {
            var navigation = Application.Current.MainPage.Navigation;
            var stack = isModal ? navigation.ModalStack : navigation.NavigationStack;
            return !stack.Any(open => open.GetType() == page.GetType());
        }

        /// <summary>
        /// Hours and minutes of a number of seconds; the hours are not wrapped at 24.
        /// </summary>
        public static string ToHHmm(double totalSeconds)
        {
            var span = TimeSpan.FromSeconds(Math.Max(0, totalSeconds));
            return string.Format("{0:00}:{1:00}", Math.Floor(span.TotalHours), span.Minutes);
        }

        /// <summary>
        /// Hours, minutes and seconds of a number of seconds; the hours are not wrapped at 24.
        /// </summary>
        public static string ToHHmmSS(int seconds)
        {
            var span = TimeSpan.FromSeconds(Math.Max(0, seconds));
            return string.Format("{0:00}:{1:00}:{2:00}", Math.Floor(span.TotalHours), span.Minutes, span.Seconds);
        }

        /// <summary>
        /// Whole hours in a number of seconds.
        /// </summary>
        public static string GetHourFromSec(int sec)
        {
            return (sec / 3600).ToString();
        }
    }
}
