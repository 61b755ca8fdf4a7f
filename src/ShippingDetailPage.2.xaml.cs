using Xamarin.Forms;
using Microcharts;
using Microcharts.Forms;
using SkiaSharp;

namespace lantavik
{
    public partial class ShippingDetailPage : ContentPage
	{
        /// <summary>
        /// Code-behind only loads the XAML; the grids bind All, InTransit and Closed from
        /// BindingContext.
        /// </summary>
        public ShippingDetailPage ()
        {
			// Must run before any named XAML element is used.
			InitializeComponent ();
        }

	}
}
