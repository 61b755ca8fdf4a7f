/*
 * XAML-compiled walkthrough page whose bindings target a view model built from its Close and
 * MoveNext.
 */
using Xamarin.Forms.Xaml;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WalkthroughGradientPage : WalkthroughBasePage
	{
		public WalkthroughGradientPage()
		{
			InitializeComponent();
			// Close and MoveNext are passed as method-group delegates, not invoked here.
			this.BindingContext = new WalkthroughViewModel(Close, MoveNext);
		}
	}
}
