/*
 * Dashboard card view whose layout comes from its compiled XAML; a tap shows a fixed alert on the
 * application's current main page.
 */
using System;
using UXDivers.Grial;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardCardItemTemplate : ContentView
    {
        public DashboardCardItemTemplate()
        {
            InitializeComponent();
        }

        async void OnCardTapped(object sender, EventArgs args)
        {
            // Awaiting lets the handler finish only after the user dismisses the alert with OK.
            await App.Current.MainPage.DisplayAlert("Card Tapped!", "You have tapped a Card", "OK");
        }
    }
}
