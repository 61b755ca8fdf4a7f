/*
 * Builds the page from its XAML, then binds it to a new ChatMessagesListViewModel created with
 * null.
 */
using Xamarin.Forms;
namespace lantavik
{
    public partial class ChatMessagesListPage : ContentPage
    {
        public ChatMessagesListPage()
        {
            InitializeComponent();
            BindingContext = new ChatMessagesListViewModel(null);
        }
    }
}
