using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    /// <summary>
    /// A dashboard tile that shows an app's notification: its icon, message and name.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardAppNotificationItemTemplate : ContentView
    {
        public DashboardAppNotificationItemTemplate()
        {
            InitializeComponent();
        }
    }
}
