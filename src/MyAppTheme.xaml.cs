/*
 * Code-behind for a XAML resource dictionary whose entries come from markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class MyAppTheme : ResourceDictionary
    {
        public MyAppTheme()
        {
            // Loads the markup's resources; without this call none of them are added.
            InitializeComponent();
		}
	}
}
