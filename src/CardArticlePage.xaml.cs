/*
 * Page code-behind that loads its XAML, binds a detail view model and shows a localized alert when
 * the primary action button is clicked.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using lantavik.Resx;



namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardArticlePage : ContentPage
    {
        public CardArticlePage()
        {
            InitializeComponent();

            // The view model receives the page's runtime type name plus ".xaml", here
            // "CardArticlePage.xaml".
            BindingContext = new ComplexArticleDetailViewModel(GetType().Name + ".xaml");
        }


        public void OnPrimaryActionButtonClicked(object sender, EventArgs e)
        {

            // Title, message and button text all come from the AppResources localized strings.
            this.DisplayAlert(AppResources.StringButtonTapped,
                AppResources.ButtonAddComment,
                AppResources.StringOK);
        }
    }
}
