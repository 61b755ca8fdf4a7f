/*
 * Code-behind for a view whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticleCommentVariantItemTemplate : ContentView
    {
        public ArticleCommentVariantItemTemplate()
        {
            // Builds the XAML-declared content; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
