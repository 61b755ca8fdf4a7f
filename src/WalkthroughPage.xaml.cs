/*
 * Builds the walkthrough page and gives its view model callbacks that close the page or advance
 * it.
 */
using UXDivers.Grial;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughPage : WalkthroughBasePage
    {
        public WalkthroughPage()
        {
            InitializeComponent ();
           
            // The lambdas defer Close and MoveNext until the view model calls them.
            BindingContext = new WalkthroughViewModel(() => Close(),() => MoveNext());
        }
    }
}
