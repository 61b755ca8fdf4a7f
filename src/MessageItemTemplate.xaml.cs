/*
 * Code-behind for a compiled XAML view whose layout lives in markup.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik {

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MessageItemTemplate : ContentView {
		public MessageItemTemplate() {
			// Builds the child views declared in the XAML.
			InitializeComponent();
		}
	}
}
