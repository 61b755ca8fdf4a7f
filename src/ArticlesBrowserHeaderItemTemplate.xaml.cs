/*
 * Code-behind of a XAML view; its constructor only loads the markup.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class ArticlesBrowserHeaderItemTemplate : ContentView
    {
        public ArticlesBrowserHeaderItemTemplate()
        {
            InitializeComponent();
        }
    }
}
