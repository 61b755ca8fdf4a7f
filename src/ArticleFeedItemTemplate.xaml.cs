/*
 * Code-behind for a Xamarin.Forms content view whose layout is declared in XAML.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class ArticleFeedItemTemplate : ContentView
    {
        public ArticleFeedItemTemplate()
        {
            // Builds the XAML-declared child elements; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
