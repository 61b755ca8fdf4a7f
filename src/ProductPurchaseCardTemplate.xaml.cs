/*
 * Xamarin.Forms content view whose constructor loads its XAML-declared layout through
 * InitializeComponent.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class ProductPurchaseCardTemplate : ContentView
    {
        public ProductPurchaseCardTemplate()
        {
            InitializeComponent();
        }
    }
}
