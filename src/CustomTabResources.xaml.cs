/*
 * Resource dictionary whose entries come from its paired XAML, compiled at build time.
 */
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CustomTabResources : ResourceDictionary
	{
		public CustomTabResources ()
		{
			// Generated from the XAML; without this call the dictionary holds no resources.
			InitializeComponent ();
		}
	}
}
