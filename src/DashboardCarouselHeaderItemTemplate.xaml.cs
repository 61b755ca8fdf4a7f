/*
 * Code-behind for a XAML content view compiled at build time, holding no logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardCarouselHeaderItemTemplate : ContentView
    {
        public DashboardCarouselHeaderItemTemplate()
        {
            // Loads the paired XAML's child views; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
