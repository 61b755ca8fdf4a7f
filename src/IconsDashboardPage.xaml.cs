/*
 * Code-behind for a compiled XAML dashboard page, whose binding context is a NavigationViewModel
 * given this page's XAML file name.
 */
using System.ComponentModel;

using UXDivers.Grial;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [DesignTimeVisible(true)]
    public partial class IconsDashboardPage : ContentPage
    {
        public IconsDashboardPage()
        {
            InitializeComponent();

            // The name comes from the runtime type, so here it is "IconsDashboardPage.xaml" and is
            // not written out by hand.
            BindingContext = new NavigationViewModel(GetType().Name + ".xaml");
        }
    }
}
