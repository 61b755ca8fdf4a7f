/*
 * Code-behind for a XAML-compiled page whose close handler dismisses it by popping the top modal
 * page.
 */
using System;
using UXDivers.Grial;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FullBackgroundSignupPage : ContentPage
    {
        public FullBackgroundSignupPage()
        {
            InitializeComponent();
        }

        async void OnCloseButtonClicked(object sender, EventArgs args)
        {
            // Assumes this page was pushed with PushModalAsync.
            await Navigation.PopModalAsync();
        }
    }
}
