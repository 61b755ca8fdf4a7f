/*
 * Code-behind for a Xamarin.Forms view whose layout is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class RecentChatItemTemplate : ContentView
    {
        public RecentChatItemTemplate()
        {
            // Builds the XAML-declared elements, which don't exist before this call.
            InitializeComponent();
        }
    }
}
