/*
 * Shows articles from a view model named after this page's XAML file, and pushes a detail page for
 * each tapped article.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class ArticlesClassicViewPage : ContentPage
    {
        public ArticlesClassicViewPage()
        {
            InitializeComponent();
            // The argument becomes "ArticlesClassicViewPage.xaml", taken from the runtime type
            // name.
            this.BindingContext = new ArticlesListViewModel($"{GetType().Name}.xaml");
        }

        async void OnItemTapped(object sender, EventArgs e)
        {
            var articleDetailPage = new ArticleDetailPage((sender as ListView).SelectedItem as ArticleData);
            await Navigation.PushAsync(articleDetailPage);
        }

    }
}
