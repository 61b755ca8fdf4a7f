/*
 * Builds a Xamarin.Forms page whose XAML bindings draw on two view models at once.
 */
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabControliOSSamplePage : ContentPage {
        public TabControliOSSamplePage() {
            InitializeComponent();

            // One composite context holds both the social and chat message view models, each built
            // with a null argument.
            BindingContext = new CompositeBindingContext<SocialViewModel, ChatMessagesListViewModel>(
                new SocialViewModel(null),
                new ChatMessagesListViewModel(null)
            );
        }
    }
}
