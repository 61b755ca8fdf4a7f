/*
 * Code-behind for a reusable content view whose layout is declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticleColumnItemTemplate : ContentView
    {

		public ArticleColumnItemTemplate ()
		{
			// Builds the XAML-declared children; named elements are unset until this runs.
			InitializeComponent ();
		}

    }
}
