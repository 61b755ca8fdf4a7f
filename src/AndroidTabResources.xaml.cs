/*
 * Resource dictionary whose entries are declared in its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class AndroidTabResources : ResourceDictionary
    {
        public AndroidTabResources ()
        {
			// Fills this dictionary from the XAML markup.
			InitializeComponent();
		}
    }
}
