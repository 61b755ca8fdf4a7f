/*
 * Code-behind for a reusable XAML content view whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticleVariantItemTemplate : ContentView
    {
        public ArticleVariantItemTemplate()
        {
            // Builds the children declared in XAML, so named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
