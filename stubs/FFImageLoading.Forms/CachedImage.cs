// Stand-in for the image-loading library's cached image: an Image (the platform stand-in loads
// and draws no pictures, so the fade-in is only held).
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        /// <summary>
        /// Whether a loaded picture fades in; nothing is drawn here.
        /// </summary>
        public bool FadeAnimationEnabled { get; set; } = true;

        public bool DownsampleUseDipUnits { get; set; }

        public double DownsampleHeight { get; set; }
    }
}
