/*
 * Walkthrough step template whose only own code loads its XAML-declared layout.
 */
using Xamanimation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class WalkthroughMinimalStepItemTemplate : WalkthroughBaseStepItemTemplate
    {
        public WalkthroughMinimalStepItemTemplate()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
