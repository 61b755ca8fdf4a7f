/*
 * Loads this page's compiled XAML layout, then binds it to a walkthrough view model built from
 * Close and MoveNext.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WalkthroughVariantPage : WalkthroughBasePage
	{
		public WalkthroughVariantPage()
		{
			InitializeComponent();
			BindingContext = new WalkthroughViewModel(Close, MoveNext);
		}
	}
}
