/*
 * Code-behind for a XAML content view whose constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticleBrowserCardItemTemplate : ContentView
    {
        public ArticleBrowserCardItemTemplate()
        {
            // Builds the view's elements from its XAML, which is compiled at build time.
            InitializeComponent();
        }
    }
}
