/*
 * FromUri wraps the given string in a UriVideoSource as it is, without checking it, so null or
 * malformed text is kept.
 */
namespace FormsVideoLibrary
{
    public abstract class VideoSource
    {
        public static VideoSource FromUri(string uri)
        {
            return new UriVideoSource { Uri = uri };
        }
    }

    public class UriVideoSource : VideoSource
    {
        public string Uri { get; set; }
    }
}
