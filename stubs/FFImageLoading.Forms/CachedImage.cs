// Stand-in for the image-loading library's cached image: an Image (the platform stand-in loads
// and draws no pictures).
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public bool FadeAnimationEnabled { get; set; }

        public bool DownsampleUseDipUnits { get; set; }

        public double DownsampleHeight { get; set; }
    }
}
