/*
 * Shows an image full-page, toggling 1x/2x zoom on double tap and closing by popping the modal
 * stack.
 */
using FFImageLoading.Forms;
using System;
using Xamarin.Forms;

namespace lantavik 
{
	public partial class SocialGalleryImagePreviewPage : ContentPage
	{
		public SocialGalleryImagePreviewPage(ImageSource source)
		{
			InitializeComponent();

			img.Source = source;
		}

		async void OnImagePreviewDoubleTapped(object sender, EventArgs args)
		{
			//If image is zoomed in then zoom out otherwise zoom in.
			if ((int)img.Scale == 1)
			{
				// The int cast truncates, so a scale like 1.5 also zooms to 2.
				await img.ScaleTo(2, 100, Easing.SinInOut);
			}
			else
			{
				await img.ScaleTo(1, 100, Easing.SinInOut);
			}
		}

		async void OnCloseButtonClicked(object sender, EventArgs args)
		{
			await Navigation.PopModalAsync();
		}
	}
}
