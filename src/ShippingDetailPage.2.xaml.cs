using Xamarin.Forms;
using Microcharts;
using Microcharts.Forms;
using SkiaSharp;

namespace lantavik
{
    public partial class ShippingDetailPage : ContentPage
	{
	}
}
