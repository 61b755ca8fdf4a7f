/*
 * A card view that, when tapped, opens a detail page for the product bound to the tapped element
 * and pushes it onto the navigation stack.
 */
namespace lantavik
{
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    public partial class RelatedProductCardItemTemplate : ContentView
    {
        public RelatedProductCardItemTemplate()
        {
            this.InitializeComponent();
        }

        private async void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            // A binding context that is not FlowProductData becomes null here and is still passed
            // to the page.
            var product = ((VisualElement)sender).BindingContext as FlowProductData;
            var productDetailPage = new ProductDetailPage(product);
            await Navigation.PushAsync(productDetailPage);
        }
    }
}
