/*
 * Code-behind of a XAML view compiled at build time; its constructor loads the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatRightMessageItemTemplate : ContentView
    {
        public ChatRightMessageItemTemplate()
        {
            InitializeComponent();
        }
    }
}
