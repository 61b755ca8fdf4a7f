/*
 * Loads the page's XAML layout, then gives it one anonymous binding context that holds a social
 * view model and a chat view model.
 */
using Xamarin.Forms;

using UXDivers.Grial;

namespace lantavik
{
    public partial class TabControlBottomPlacementSamplePage : ContentPage
    {
        public TabControlBottomPlacementSamplePage()
        {
            InitializeComponent();

            // XAML bindings reach the two view models through the Social and Chat property paths.
            this.BindingContext = new
            {
                Social = new SocialViewModel(),
                Chat = new ChatMessagesListViewModel(),

            };
        }
    }
}
