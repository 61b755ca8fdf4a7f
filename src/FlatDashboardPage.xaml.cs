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
    public partial class FlatDashboardPage : ContentPage
    {
        public FlatDashboardPage()
        {
            InitializeComponent();

            // GetType() gives the runtime type, so this passes "FlatDashboardPage.xaml"; a
            // subclass would pass its own name instead.
            BindingContext = new NavigationViewModel(GetType().Name + ".xaml");
        }
    }
}
