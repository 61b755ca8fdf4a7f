/*
 * Code-behind for a ContentView whose content comes from its XAML markup.
 */
using Xamarin.Forms;

namespace lantavik
{
	public partial class NavigationListItemTemplate : ContentView
	{
		public NavigationListItemTemplate()
		{
			// Builds the XAML-declared content; named elements are null until this runs.
			InitializeComponent();
		}
	}
}
