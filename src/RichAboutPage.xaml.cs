/*
 * Code-behind for a Xamarin.Forms content page whose layout is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;

namespace lantavik
{
    public partial class RichAboutPage : ContentPage
    {
        public RichAboutPage()
        {
            // Builds the XAML-declared content; named elements are unavailable until this runs.
            InitializeComponent();
        }
    }
}
