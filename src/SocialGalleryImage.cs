/*
 * An FFImageLoading cached image that fills its bounds, cropping where needed. Whenever Image
 * changes, its value is copied into Source. A tap opens the picture in a modal preview page.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A picture of a social gallery; tapping it shows it on the preview page.
    /// </summary>
    public class SocialGalleryImage : CachedImage
    {
        /// <summary>
        /// Copying into Source is what makes setting Image load the picture.
        /// </summary>
        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(SocialGalleryImage), null,
                propertyChanged: (bindable, oldValue, newValue) => ((SocialGalleryImage)bindable).Source = (ImageSource)newValue);

        public SocialGalleryImage()
        {
            Aspect = Aspect.AspectFill;

            var tap = new TapGestureRecognizer();
            // Passes Image as it stands at tap time, so the preview shows the current picture.
            tap.Tapped += (sender, e) => Navigation.PushModalAsync(new SocialGalleryImagePreviewPage(Image));
            GestureRecognizers.Add(tap);
        }

        public ImageSource Image
        {
            get => (ImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }
    }
}
