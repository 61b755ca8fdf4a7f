/*
 * Code-behind for a Xamarin.Forms content page whose layout is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamanimation;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomeStarterPage : ContentPage
    {
        public WelcomeStarterPage()
        {
            // Builds the controls from the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
