/*
 * Code-behind for a XAML login page whose close button dismisses the page by popping the modal
 * navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FullBackgroundLoginPage : ContentPage
    {
		
        public FullBackgroundLoginPage()
        {
            InitializeComponent();
        }

        async void OnCloseButtonClicked(object sender, EventArgs args)
        {
            // This removes the topmost modal page, so it closes this page only if the page was
            // shown modally and is still on top.
            await Navigation.PopModalAsync();
        }
    }
}
