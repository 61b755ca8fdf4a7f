/*
 * Code-behind for a Xamarin.Forms page that builds its compiled XAML, then binds it to a
 * navigation view model.
 */
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ImagesDashboardPage : ContentPage
    {
        public ImagesDashboardPage()
        {
            InitializeComponent();
            // The argument is the runtime class name plus ".xaml", here
            // "ImagesDashboardPage.xaml".
            BindingContext = new NavigationViewModel(this.GetType().Name + ".xaml");
        }
    }
}
