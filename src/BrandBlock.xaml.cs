/*
 * Reusable content view whose layout comes entirely from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BrandBlock : ContentView
	{
		public BrandBlock()
		{
			// Builds the XAML-declared children; named elements are unset before this.
			InitializeComponent();
		}
	}
}
