/*
 * Code-behind for a reusable Xamarin.Forms view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationCardsListItemTemplate : ContentView
    {
        public NavigationCardsListItemTemplate()
        {
            // Builds the XAML-declared content; without it the view shows nothing.
            InitializeComponent();
        }
    }
}
