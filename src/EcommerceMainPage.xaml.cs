/*
 * Builds the main page from its compiled XAML, then binds it to a new view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EcommerceMainPage : ContentPage
	{
		public EcommerceMainPage()
		{
			InitializeComponent();

			BindingContext = new EcommerceMainViewModel();
		}
	}
}
