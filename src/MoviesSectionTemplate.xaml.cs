/*
 * Content view code-behind that only loads its XAML layout and sets no binding context.
 */
using Xamarin.Forms;

namespace lantavik
{
	public partial class MoviesSectionTemplate : ContentView
	{
				public MoviesSectionTemplate ()
		{
			InitializeComponent ();
		}
	}
}
