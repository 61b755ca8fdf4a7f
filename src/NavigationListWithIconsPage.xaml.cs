/*
 * Loads the page's XAML layout, then binds it to a navigation view model.
 */
using UXDivers.Grial;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class NavigationListWithIconsPage : ContentPage
    {
        public NavigationListWithIconsPage()
        {
            InitializeComponent();

            // Passes "NavigationListWithIconsPage.xaml", built from the runtime type's name.
            BindingContext = new NavigationViewModel($"{GetType().Name}.xaml");
        }
    }
}
