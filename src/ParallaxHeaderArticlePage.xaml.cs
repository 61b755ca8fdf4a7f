/*
 * A Xamarin.Forms page binds to an article view model keyed by the page's XAML file name and
 * answers its primary button with an alert.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class ParallaxHeaderArticlePage : ContentPage
    {
        public ParallaxHeaderArticlePage()
        {
            InitializeComponent();
            // GetType().Name yields the runtime class name, so this passes
            // "ParallaxHeaderArticlePage.xaml", or a subclass's name if derived.
            BindingContext = new ComplexArticleDetailViewModel(GetType().Name + ".xaml");
        }

        public void OnPrimaryActionButtonClicked(object sender, System.EventArgs e)
        {
            DisplayAlert(Resx.AppResources.StringButtonTapped, Resx.AppResources.ButtonAddComment, Resx.AppResources.StringOK);
        }
    }
}
