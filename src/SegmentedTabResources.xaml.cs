/*
 * Code-behind that fills a Xamarin.Forms resource dictionary from its paired XAML.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class SegmentedTabResources : ResourceDictionary
    {
        public SegmentedTabResources()
        {
            // Loads the resources declared in the paired XAML into this dictionary.
            InitializeComponent();
        }
    }
}
