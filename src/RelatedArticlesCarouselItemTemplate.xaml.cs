/*
 * A related articles carousel item whose layout comes from its XAML.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class RelatedArticlesCarouselItemTemplate : ContentView
    {
        public RelatedArticlesCarouselItemTemplate()
        {
            InitializeComponent();
        }
    }
}
