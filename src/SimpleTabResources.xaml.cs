/*
 * Code-behind for a resource dictionary whose entries are declared in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik {
    public partial class SimpleTabResources : ResourceDictionary {
        public SimpleTabResources() {
            // Loads the entries declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
