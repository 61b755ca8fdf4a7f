/*
 * Code-behind for a Xamarin.Forms content page whose layout is compiled from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductOrderPage : ContentPage
    {
        public ProductOrderPage()
        {
            // Builds the XAML-defined layout; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
