/*
 * Code-behind for a XAML-defined content view; its constructor just loads that markup.
 */
using UXDivers.Grial;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class ReviewItemTemplate : ContentView
    {
        public ReviewItemTemplate()
        {
            // Builds the children declared in the XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
