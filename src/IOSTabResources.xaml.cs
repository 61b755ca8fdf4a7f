/*
 * Resource dictionary whose entries are loaded from its XAML at construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;

namespace lantavik
{	
	public partial class IOSTabResources : ResourceDictionary
    {	
		public IOSTabResources ()
		{
			InitializeComponent ();
		}
	}
}
