/*
 * Builds the page from its XAML and binds it to a new ArticlesBrowserViewModel.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class ArticlesBrowserPage : ContentPage
    {
        public ArticlesBrowserPage()
        {
            InitializeComponent();

            // Each page creates its own view model, so pages do not share its state.
            BindingContext = new ArticlesBrowserViewModel();
        }
    }
}
