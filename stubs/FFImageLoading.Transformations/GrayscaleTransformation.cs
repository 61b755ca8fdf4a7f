// Stand-in for the image-loading library's grey-scale transformation.
namespace FFImageLoading.Transformations
{
    public class GrayscaleTransformation
    {
    }
}
