/*
 * Loads the page's compiled XAML, then binds it to a view model that is handed the page's Close
 * and MoveNext methods.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughImagePage : WalkthroughBasePage
    {
        public WalkthroughImagePage()
        {
            InitializeComponent();

            BindingContext = new WalkthroughViewModel(Close, MoveNext);
        }
    }
}
