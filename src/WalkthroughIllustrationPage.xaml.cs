/*
 * Loads the page's XAML layout, then binds it to a view model that receives this page's Close and
 * MoveNext methods as callbacks.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
	public partial class WalkthroughIllustrationPage : WalkthroughBasePage
	{
		public WalkthroughIllustrationPage()
		{
			InitializeComponent();

			BindingContext = new WalkthroughViewModel(Close, MoveNext);
		}
	}
}
