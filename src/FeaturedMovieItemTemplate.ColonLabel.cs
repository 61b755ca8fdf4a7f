/*
 * Builds a label with a 6-unit right margin, a theme-resource text color, and text and font size
 * bound through markup extensions that resolve a translated string and a device- and
 * orientation-dependent size.
 */
using UXDivers.Grial;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
	public partial class FeaturedMovieItemTemplate : ContentView
	{
		private static object CreateColonLabel()
		{
			var label = new Label
			{
				Margin = new Thickness(0, 0, 6, 0)
			};

			// A dynamic resource keeps the color in step if the resource value changes later.
			label.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");

			var colonText = new TranslateExtension
			{
				Key = "StringColon"
			};
			label.SetBinding(Label.TextProperty, ((IMarkupExtension<Binding>)colonText).ProvideValue(null));

			// Phones get 12 and tablets 18 in either orientation; any other idiom falls back to
			// 10.
			var fontSize = new OnOrientationDouble
			{
				Default = 10,
				PortraitPhone = 12,
				LandscapePhone = 12,
				PortraitTablet = 18,
				LandscapeTablet = 18
			};
			label.SetBinding(Label.FontSizeProperty, ((IMarkupExtension<Binding>)fontSize).ProvideValue(null));

			return label;
		}
	}
}
