/*
 * Shows one product image full screen, zooming it on double tap and closing by popping the modal
 * stack.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS1998 // Async method lacks 'await' operators and will run synchronously
using System;
using FFImageLoading.Forms;
using Xamarin.Forms;
namespace lantavik {
    public partial class ProductImageFullScreenPage : global::Xamarin.Forms.ContentPage {
        
        public ProductImageFullScreenPage(Xamarin.Forms.ImageSource source) {
            // InitializeComponent must run first so that img exists before its source is assigned.
            this.InitializeComponent();

            img.Source = source;
        }
        
        private async void OnImagePreviewDoubleTapped(object sender, EventArgs args) {
            // The cast truncates, so any scale below 2 counts as unzoomed; a mid-animation 1.5
            // zooms to 2, while 2 returns to 1.
            if((int)this.img.Scale == 1) {

                await this.img.ScaleTo(2, 100, Easing.SinInOut);

                return;
            }

            await this.img.ScaleTo(1, 100, Easing.SinInOut);
        }
        
        private async void OnCloseButtonClicked(object sender, EventArgs args) {
            // Closing only works if this page was pushed modally.
            await this.Navigation.PopModalAsync();
        }
        }
}
