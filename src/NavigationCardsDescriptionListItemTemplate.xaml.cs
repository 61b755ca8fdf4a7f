/*
 * A content view whose constructor builds its layout from XAML; missing-documentation warnings are
 * suppressed.
 */
#pragma warning disable CS1591

namespace lantavik {
    public partial class NavigationCardsDescriptionListItemTemplate : global::Xamarin.Forms.ContentView {
        
        public NavigationCardsDescriptionListItemTemplate() {
            // Named child elements are unset until this call returns.
            this.InitializeComponent();
        }
    }
}
