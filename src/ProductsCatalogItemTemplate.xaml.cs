/*
 * Code-behind for a Xamarin.Forms view whose content is defined in XAML.
 */
using Xamarin.Forms;

namespace lantavik {

	public partial class ProductsCatalogItemTemplate : ContentView {

		public ProductsCatalogItemTemplate ()
		{
			InitializeComponent ();
		}
	}
}
