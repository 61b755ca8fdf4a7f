/*
 * Code-behind for a XAML view whose constructor only loads its markup.
 */
using UXDivers.Grial;
using Xamanimation;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class WalkthroughFlatStepItemTemplate
    {
        public WalkthroughFlatStepItemTemplate()
        {
            // Builds the controls declared in the paired XAML; skipping it leaves the view empty.
            InitializeComponent();
        }
    }
}
