/*
 * Code-behind for a Xamarin.Forms view whose content comes from XAML markup.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Xamarin.Forms;

namespace lantavik
{
    public partial class MainMenuItemTemplate : ContentView
    {
        public MainMenuItemTemplate()
        {
            // Builds the XAML-declared children; they don't exist before this runs.
            InitializeComponent();
        }
    }
}
