/*
 * Walkthrough step view whose layout is defined in its XAML, which is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughIllustrationStepTemplate : WalkthroughBaseStepItemTemplate
    {
        public WalkthroughIllustrationStepTemplate()
        {
            // Builds the controls declared in the XAML; named elements are null before this call.
            InitializeComponent();
        }
    }
}
