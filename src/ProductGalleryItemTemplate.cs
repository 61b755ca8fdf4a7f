/*
 * Shows one product in a gallery and, when tapped, pushes a detail page built from the tapped
 * element's bound product data.
 */
namespace lantavik{
    using System;using FFImageLoading.Forms;using System.CodeDom.Compiler;using System.Collections.Generic;using System.IO;using System.Reflection;using System.Runtime.CompilerServices;using System.Windows.Input;using Rg.Plugins.Popup.Services;using Xamarin.Forms;using Xamarin.Forms.Xaml;
    public partial class ProductGalleryItemTemplate: ContentView{
        public ProductGalleryItemTemplate(){
            this.InitializeComponent();
        }private async void OnTapGestureRecognizerTapped(object sender, EventArgs args){
            // The "as" cast passes null to the page when the binding context is not
            // FlowProductData.
            await Navigation.PushAsync(new ProductDetailPage(((VisualElement)sender).BindingContext as FlowProductData));
        }
    }
}
