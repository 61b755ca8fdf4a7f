/*
 * Code-behind for a Xamarin.Forms view whose constructor builds its content from XAML.
 */
using Xamarin.Forms;

namespace lantavik
{	
	public partial class ContactItemTemplate : ContentView
	{
		public ContactItemTemplate ()
		{
			InitializeComponent ();
		}
	}
}
