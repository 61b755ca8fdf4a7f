/*
 * Loads the page's XAML layout, then binds it to a new view model.
 */
using Xamarin.Forms.Xaml;

namespace lantavik
{
	public partial class ShippingDetailPage : Xamarin.Forms.ContentPage
	{
		public ShippingDetailPage()
		{
			InitializeComponent();

			BindingContext = new ShippingDetailViewModel();
		}
	}
}
