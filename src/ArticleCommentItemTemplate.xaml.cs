/*
 * Code-behind for a Xamarin.Forms view whose layout comes from XAML.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class ArticleCommentItemTemplate : ContentView
    {
        public ArticleCommentItemTemplate()
        {
            // Loads the XAML-defined child controls into this view.
            InitializeComponent();
        }
    }
}
