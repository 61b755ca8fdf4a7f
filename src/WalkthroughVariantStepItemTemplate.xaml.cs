/*
 * Walkthrough step item whose constructor builds its view from the paired XAML markup.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class WalkthroughVariantStepItemTemplate : WalkthroughBaseStepItemTemplate
	{
		public WalkthroughVariantStepItemTemplate ()
		{
			// Loads the XAML layout; elements named there are unset until this runs.
			InitializeComponent ();
		}
	}
}
