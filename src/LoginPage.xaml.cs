/*
 * Builds the page's XAML-defined content on construction, and its click handler pops the top page
 * off the modal navigation stack.
 */
using System;
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Async void fits the event-handler signature, so exceptions from PopModalAsync cannot
        /// reach any caller.
        /// </summary>
        private async void OnCloseButtonClicked(object sender, EventArgs args) =>
           await Navigation.PopModalAsync();
    }
}
