/*
 * Code-behind for a reusable view whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsListItemTemplate : ContentView
    {
        public NotificationsListItemTemplate()
        {
            // Builds the elements declared in the XAML.
            InitializeComponent();
        }
    }
}
