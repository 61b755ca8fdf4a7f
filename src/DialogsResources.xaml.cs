/*
 * Code-behind for a XAML-defined resource dictionary, filled from its markup on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlFilePath("Controls/Popups/Resources/DialogsResources.xaml")]
    public partial class DialogsResources : ResourceDictionary
    {
        public DialogsResources()
        {
            // Loads the entries declared in the paired XAML into this dictionary.
            InitializeComponent();
        }
    }
}
