/*
 * Loads the compiled XAML walkthrough layout, then binds it to a view model that calls back into
 * this page's Close and MoveNext.
 */
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughFlatPage : WalkthroughBasePage
    {
        public WalkthroughFlatPage()
        {
            InitializeComponent();

            // Close and MoveNext pass in as delegates, so the view model can trigger page
            // navigation without holding a page reference.
            BindingContext = new WalkthroughViewModel(
                closeWalkthroughAction: Close,
                nextStepAction: MoveNext
                );
        }
    }
}
