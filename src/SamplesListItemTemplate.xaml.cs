/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SamplesListItemTemplate : ContentView
    {

        public SamplesListItemTemplate()
        {
            // Builds the XAML-declared elements, so it must run before anything touches them.
            InitializeComponent();
        }
    }
}
