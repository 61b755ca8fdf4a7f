/*
 * Page code-behind that loads its XAML layout, then binds it to a new DashboardCardsViewModel.
 */
using Xamarin.Forms;

namespace lantavik
{
	public partial class DashboardCardsPage : ContentPage
	{
				public DashboardCardsPage ()
		{
			InitializeComponent ();
			BindingContext = new DashboardCardsViewModel ();
		}
	}
}
