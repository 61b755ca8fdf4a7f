/*
 * Xamarin.Forms page code-behind that loads its compiled XAML, then binds it to a new dashboard
 * view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DashboardMultipleTilesPage : ContentPage
	{
		public DashboardMultipleTilesPage()
		{
			InitializeComponent();

			// Each page instance creates its own view model.
			BindingContext = new DashboardMultipleTilesViewModel();
		}
	}
}
