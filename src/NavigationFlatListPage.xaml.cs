/*
 * Shows a content page backed by a navigation view model.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class NavigationFlatListPage : ContentPage
    {
        public NavigationFlatListPage()
        {
            InitializeComponent();
            // Passes "NavigationFlatListPage.xaml", built from the runtime type name plus the
            // extension.
            BindingContext = new NavigationViewModel(GetType().Name + ".xaml");
        }
    }
}
