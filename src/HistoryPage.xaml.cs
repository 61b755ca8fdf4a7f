/*
 * Builds a page whose bindings come from a HistoryViewModel for the current user ID, and closes it
 * from the modal stack when the close button is clicked.
 */
using Xamarin.Forms;
using System;
using UXDivers.Grial;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryPage : ContentPage
    {

        public HistoryPage()
        {
            try
            {
                InitializeComponent();
                this.BindingContext = new HistoryViewModel(UserProfile.UserID);
            }
            catch
            {

            }
        }


        async void OnCloseButtonClicked(object sender, EventArgs args)
        {
            // This removes the topmost modal page, so this page must have been shown modally for
            // the button to close it.
            await Navigation.PopModalAsync();
        }

        async void OnItemSelected(object sender, EventArgs e)
        {

        }
}
}
