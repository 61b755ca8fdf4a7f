/*
 * Builds a Xamarin.Forms page whose bindings draw on a social view model and a chat view model,
 * each created with null.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class TabControlCustomSamplePage : ContentPage
    {
        public TabControlCustomSamplePage()
        {
            InitializeComponent();

            // Bindings reach these view models through the anonymous object's property paths
            // Social and Chat.
            BindingContext = new
            {
                Social = new SocialViewModel(null),
                Chat = new ChatMessagesListViewModel(null)
            };
        }
	}
}
