/*
 * Builds a catalog page bound to a view model, and animates a tapped banner out of view.
 */
namespace lantavik {
    using System;
    using System.Threading.Tasks;
    using Microcharts;
    using UXDivers.Grial;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    public partial class ProductsGridVariantPage : global::Xamarin.Forms.ContentPage {
        
        public ProductsGridVariantPage() {
            this.InitializeComponent();
            // Passes the runtime type name plus .xaml, e.g. ProductsGridVariantPage.xaml.
            this.BindingContext = new ProductsCatalogViewModel(this.GetType().Name + ".xaml");
        }

        async void OnBannerTapped(object sender, System.EventArgs e) {
            var image = (VisualElement)sender;

            // Fade and shrink run together for 250 ms; hiding waits until both end.
            await Task.WhenAll(image.FadeTo(0, 250, Easing.CubicIn), image.ScaleTo(0, 250, Easing.CubicInOut));

            image.IsVisible = false;
        }
    }
}
