/*
 * Code-behind for a Xamarin.Forms view whose layout comes from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class ArticleClassicViewItemTemplate : ContentView
    {
        public ArticleClassicViewItemTemplate()
        {

            // Builds the XAML-defined children; named elements stay null until this runs.
            InitializeComponent();

        }
    }
}
