/*
 * Code-behind for a XAML content view whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DashboardCarouselMaintemTemplate : ContentView
	{
		public DashboardCarouselMaintemTemplate ()
		{
			// Loads the elements declared in the paired XAML; without it the view stays empty.
			InitializeComponent ();
		}
	}
}
