/*
 * Reusable content view whose layout comes entirely from its compiled XAML markup.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimelineItemTemplate : ContentView {
        public TimelineItemTemplate () {
            // Builds the XAML-declared children, so named elements exist only after this call.
            InitializeComponent ();
        }
    }
}
