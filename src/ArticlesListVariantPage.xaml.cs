/*
 * Lists articles from a view model given a XAML file name, and pushes a detail page for the tapped
 * item.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ArticlesListVariantPage : ContentPage
	{
		public ArticlesListVariantPage ()
		{
			InitializeComponent ();

			// GetType().Name yields "ArticlesListVariantPage", so the argument is
			// "ArticlesListVariantPage.xaml"; a subclass would pass its own type name instead.
			BindingContext = new ArticlesListViewModel (GetType().Name + ".xaml");
		}

		async void OnItemTapped(object sender, EventArgs e){
			var page = new ArticleDetailPage (((ListView)sender).SelectedItem as ArticleData);
			await Navigation.PushAsync (page);
		}
	}
}
