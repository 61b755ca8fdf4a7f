/*
 * Code-behind for a reusable Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticleColumnsHeaderItemTemplate : ContentView
    {
        public ArticleColumnsHeaderItemTemplate()
        {
            // Builds the elements declared in the XAML; without it the view stays empty.
            InitializeComponent();
        }
    }
}
