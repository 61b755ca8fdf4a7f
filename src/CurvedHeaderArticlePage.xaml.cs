/*
 * Shows an article page bound to a detail view model built from the page's XAML file name, and
 * answers the primary action button with an alert.
 */
using lantavik.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurvedHeaderArticlePage : ContentPage
    {
        public CurvedHeaderArticlePage()
        {
            InitializeComponent();
            // The argument is the class name plus ".xaml", giving "CurvedHeaderArticlePage.xaml",
            // so renaming the class changes it.
            BindingContext = new ComplexArticleDetailViewModel(GetType().Name + ".xaml");
        }

        public void OnPrimaryActionButtonClicked(object sender, System.EventArgs e)
        {
            DisplayAlert(AppResources.StringButtonTapped, AppResources.ButtonAddComment, AppResources.StringOK);
        }
    }
}
