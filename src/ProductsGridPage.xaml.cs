/*
 * Shows a product page bound to a catalog view model, and when the banner is tapped, fades and
 * shrinks it before hiding it.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation (XamlCompilationOptions.Compile)]
namespace lantavik
{
	public partial class ProductsGridPage : ContentPage
	{
		public ProductsGridPage ()
		{
			InitializeComponent ();
            // The view model gets the type name plus ".xaml", which here is
            // "ProductsGridPage.xaml".
            BindingContext = new ProductsCatalogViewModel(GetType().Name + ".xaml");        
		}
		
		async void OnBannerTapped(object sender, EventArgs e) {
			var target = (VisualElement) sender;

			// Runs both 250 ms animations at once and waits for both to finish, so the element is
			// hidden only after it has vanished.
			await Task.WhenAll(
				target.FadeTo(0, 250, Easing.CubicIn),
				target.ScaleTo(0, 250, Easing.CubicInOut)
			);

			target.IsVisible = false;
		}
	}
}
