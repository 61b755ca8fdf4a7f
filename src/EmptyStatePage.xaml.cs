/*
 * Page code-behind that loads its compiled XAML and, when the close button is clicked, pops the
 * top page off the navigation stack.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmptyStatePage : ContentPage
    {
        public EmptyStatePage()
        {
            InitializeComponent();
        }

        async void OnCloseButtonClicked(Object sender, EventArgs args)
        {
            // Needs a NavigationPage host.
            await Navigation.PopAsync();
        }
    }
}
