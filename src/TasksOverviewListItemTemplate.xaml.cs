/*
 * Code-behind for a ContentView whose layout comes from build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using lantavik;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TasksOverviewListItemTemplate : ContentView
	{
		public TasksOverviewListItemTemplate()
		{			
			// Builds the XAML-declared children; without this call the view stays empty.
			InitializeComponent();
		}
	}
}
