/*
 * Code-behind for a Xamarin.Forms resource dictionary whose entries are declared in XAML.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class DotTabResources : ResourceDictionary
    {
        public DotTabResources()
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
