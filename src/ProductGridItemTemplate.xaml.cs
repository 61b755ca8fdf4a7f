/*
 * Grid cell view that, when tapped, opens a detail page for its bound product by pushing it onto
 * the navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductGridItemTemplate : ContentView
    {
        public ProductGridItemTemplate()
        {
            InitializeComponent();
        }

        async void OnProductTapped(object sender, System.EventArgs e)
        {
            // A binding context that is not a ProductData reaches the detail page as null, because
            // of the as cast.
            var newpage = new ProductDetailPage(BindingContext as ProductData);
            await Navigation.PushAsync(newpage);
        }
    }
}
