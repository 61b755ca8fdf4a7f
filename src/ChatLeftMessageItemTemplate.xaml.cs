/*
 * Code-behind for a ContentView whose layout is defined in compiled XAML markup.
 */
using FFImageLoading.Forms;
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatLeftMessageItemTemplate : ContentView
    {
        public ChatLeftMessageItemTemplate()
        {
            // Builds the view tree from the markup, so named elements stay null before this call.
            InitializeComponent();
        }
    }
}
