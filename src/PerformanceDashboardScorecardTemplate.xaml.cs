/*
 * Code-behind for a Xamarin.Forms view whose content comes entirely from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PerformanceDashboardScorecardTemplate : ContentView
    {
        public PerformanceDashboardScorecardTemplate()
        {
            // Creates the XAML-declared children; named elements are unavailable until this runs.
            InitializeComponent();
        }
    }
}
