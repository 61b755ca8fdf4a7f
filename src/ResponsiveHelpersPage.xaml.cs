/*
 * Xamarin.Forms page whose layout and controls are declared entirely in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class ResponsiveHelpersPage : ContentPage
    {
        public ResponsiveHelpersPage()
        {
            // Builds the XAML-declared content; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
