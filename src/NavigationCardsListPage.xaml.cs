/*
 * Shows a content page whose bindings resolve against a navigation view model.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class NavigationCardsListPage : ContentPage
    {
        public NavigationCardsListPage()
        {
            InitializeComponent();
            // Passes "NavigationCardsListPage.xaml"; a subclass would pass its own type name
            // instead.
            BindingContext = new NavigationViewModel(GetType().Name + ".xaml");
        }
    }
}
