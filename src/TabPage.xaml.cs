/*
 * Tabbed page whose tabs and layout come from its compiled XAML.
 */
using Xamarin.Forms;

using UXDivers.Grial;

using Xamarin.Forms.Xaml;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TabPage : TabbedPage
	{
		public TabPage()
		{			
			// Builds the XAML-declared tabs before the page is shown.
			InitializeComponent();
		}
	}
}
