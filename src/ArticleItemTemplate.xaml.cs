/*
 * Code-behind for a Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticleItemTemplate : ContentView
    {
        public ArticleItemTemplate()
        {
            // Builds the child elements declared in XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
