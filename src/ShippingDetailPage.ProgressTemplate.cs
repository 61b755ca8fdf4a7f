/*
 * Builds a reusable data template whose generated views are progress bars tracking each bound
 * item's Progress value.
 */
using System;
using Microcharts;
using SkiaSharp;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Net.Http;

namespace lantavik
{
    public partial class ShippingDetailPage : ContentPage
    {
        private static DataTemplate CreateProgressTemplate()
        {
            // The lambda runs each time the template creates content, so every item gets a fresh
            // progress bar instead of sharing one view.
            return new DataTemplate(() =>
            {
                var progressBar = new ProgressBar
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Fill
                };
                // Resolved against the item's binding context at runtime; ProgressBar clamps
                // values outside 0 to 1.
                progressBar.SetBinding(ProgressBar.ProgressProperty, "Progress");
                return progressBar;
            });
        }

    }
}
