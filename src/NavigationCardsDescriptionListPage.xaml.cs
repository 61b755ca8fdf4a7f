/*
 * Loads the page's XAML layout, then binds it to a view model built from the page's XAML file
 * name.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik {
    public partial class NavigationCardsDescriptionListPage : ContentPage {
        public NavigationCardsDescriptionListPage() {
            this.InitializeComponent();
            // GetType returns the runtime type, so this passes
            // "NavigationCardsDescriptionListPage.xaml" here, and a subclass would pass its own
            // name.
            this.BindingContext = new NavigationViewModel(this.GetType().Name + ".xaml");
        }
    }
}
