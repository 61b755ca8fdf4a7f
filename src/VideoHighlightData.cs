using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A highlight of the video carousel: its icon, texts and the colour laid over the video.
    /// </summary>
    public class VideoHighlightData
    {
        public string Icon { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public Color Color { get; set; }
    }
}
