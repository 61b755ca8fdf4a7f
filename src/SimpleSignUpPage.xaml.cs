/*
 * Code-behind for a XAML-defined page that builds its layout when constructed and closes itself by
 * popping the modal navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SimpleSignUpPage : ContentPage
    {
        public SimpleSignUpPage()
        {
            InitializeComponent();
        }

        async void OnCloseButtonClicked(object sender, EventArgs args)
        {
            // Pops the topmost modal page, so this page must have been pushed modally.
            await Navigation.PopModalAsync();
        }
    }
}
