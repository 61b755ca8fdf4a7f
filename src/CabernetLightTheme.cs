/*
 * A Xamarin.Forms resource dictionary filled from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik {
    public partial class CabernetLightTheme : ResourceDictionary {
        public CabernetLightTheme() {
            // Skipping this call would leave the dictionary without its XAML-declared resources.
            InitializeComponent();
        }
    }
}
