// Part of the stand-in for the phone platform: the alerts that pages show. Each is printed and
// kept in order, then dismissed with its cancel button, as the user does.
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public static class Alerts
    {
        /// <summary>
        /// The alerts shown since the app started, in order.
        /// </summary>
        public static List<AlertArguments> Shown { get; } = new List<AlertArguments>();

        internal static void Listen()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(Shown, Page.AlertSignalName, (page, alert) =>
            {
                Shown.Add(alert);
                Screen.Output?.WriteLine("alert: " + alert.Title + ": " + alert.Message + " (" + alert.Cancel + ")");
                alert.SetResult(false);
            });
        }
    }
}
