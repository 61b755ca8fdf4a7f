/*
 * Xamarin.Forms content view whose visual tree comes from its paired XAML markup.
 */
namespace lantavik {
    using Xamarin.Forms;
    
    
    public partial class ChatTimelineIncomingItemTemplate : Xamarin.Forms.ContentView {
        
        public ChatTimelineIncomingItemTemplate() {
            // Loads the XAML-declared children; named elements are unset before this call.
            InitializeComponent();
        }
    }
}
