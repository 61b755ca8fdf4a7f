/*
 * Builds the chat timeline page from compiled XAML and binds it to a message list view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatTimelinePage : ContentPage
    {
        public ChatTimelinePage()
        {
            InitializeComponent();
            // Passes the runtime type name plus ".xaml", here "ChatTimelinePage.xaml".
            this.BindingContext = new ChatMessagesListViewModel(this.GetType().Name + ".xaml");
        }
    }
}
