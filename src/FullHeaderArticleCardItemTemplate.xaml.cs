/*
 * Code-behind for a Xamarin.Forms ContentView whose constructor builds the visual tree declared in
 * its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class FullHeaderArticleCardItemTemplate : ContentView
    {
        public FullHeaderArticleCardItemTemplate()
        {
            InitializeComponent();
        }
    }
}
