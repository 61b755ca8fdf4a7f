/*
 * Walkthrough step view whose visual content comes entirely from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughGradientStepTemplate : WalkthroughBaseStepItemTemplate
    {
        public WalkthroughGradientStepTemplate()
        {
            // Builds the XAML-declared elements, which don't exist before this call.
            InitializeComponent();
        }
    }
}
