/*
 * A product card view that, when tapped, opens a detail page for the product bound to the tapped
 * element.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductCardItemTemplate : ContentView
    {
        public ProductCardItemTemplate()
        {
            InitializeComponent();
        }

        async void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            var view = (VisualElement)sender;
            // The `as` cast passes null when the tapped element's binding context is not a
            // FlowProductData.
            var productDetailPage = new ProductDetailPage(view.BindingContext as FlowProductData);
            await Navigation.PushAsync(productDetailPage);
        }

    }
}
