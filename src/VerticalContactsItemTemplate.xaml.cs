/*
 * Code-behind that only loads this view's XAML; with no binding context set here, it inherits its
 * container's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class VerticalContactsItemTemplate : ContentView
    {
        public VerticalContactsItemTemplate()
        {
            InitializeComponent();           
        }
    }
}
