/*
 * Builds a sample page and gives its XAML an anonymous binding context that holds a social view
 * model and a chat messages view model.
 */
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabControlAndroidSamplePage : ContentPage
    {
        public TabControlAndroidSamplePage()
        {
            InitializeComponent();

            // Bindings in the XAML reach these objects through the Social and Chat property paths.
            BindingContext = new
            {
                Social = new SocialViewModel(null),
                Chat = new ChatMessagesListViewModel(null),
            };
        }
    }
}
