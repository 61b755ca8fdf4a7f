/*
 * Lists articles from a view model built with a null argument, and pushes a detail page for each
 * tapped item.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ArticlesListPage : ContentPage
	{
		public ArticlesListPage ()
		{
			InitializeComponent ();

			BindingContext = new ArticlesListViewModel (null);
		}

		async void OnItemTapped(object sender, EventArgs e){
			// SelectedItem is converted with "as", so an item that is not ArticleData reaches the
			// detail page as null.
			var page = new ArticleDetailPage (((ListView)sender).SelectedItem as ArticleData);
			await Navigation.PushAsync (page);
		}
	}
}
