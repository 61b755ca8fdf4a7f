/*
 * Partial ContentView code-behind whose only work is loading the layout from its paired XAML on
 * construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class FullHeaderArticleGalleryItemTemplate : ContentView
    {
        public FullHeaderArticleGalleryItemTemplate()
        {
            InitializeComponent();
        }
    }
}
