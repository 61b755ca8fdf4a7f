/*
 * A related article item whose layout comes from its XAML.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class RelatedArticleItemTemplate : ContentView
    {
        public RelatedArticleItemTemplate()
        {
            InitializeComponent();
        }
    }
}
