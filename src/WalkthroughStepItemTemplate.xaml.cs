/*
 * Builds a view whose content comes entirely from its paired XAML markup.
 */
using Xamanimation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class WalkthroughStepItemTemplate : WalkthroughBaseStepItemTemplate
    {
        public WalkthroughStepItemTemplate()
        {
            // Loads the XAML-declared elements; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
