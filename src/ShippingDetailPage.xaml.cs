using Xamarin.Forms.Xaml;

namespace lantavik
{
	[XamlFilePath("Views/DataViz/ShippingDetailPage.xaml")]
	public partial class ShippingDetailPage : Xamarin.Forms.ContentPage
	{
		public ShippingDetailPage()
		{
			InitializeComponent();

			// Set after InitializeComponent, so the XAML-built elements inherit this view model.
			BindingContext = new ShippingDetailViewModel();
		}
	}
}
