/*
 * Supplies the name of the background video and three highlights in the order the carousel shows
 * them.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// The video carousel: the video that plays behind it and its highlights.
    /// </summary>
    public class VideoCarouselHighlightsViewModel
    {
        public string BackgroundVideo { get; } = "highlights_background.mp4";

        /// <summary>
        /// Each Color is parsed from a hex string by Color.FromHex when the view model is created.
        /// </summary>
        public List<VideoHighlightData> Highlights { get; } = new List<VideoHighlightData>
        {
            new VideoHighlightData { Icon = "\uE9C4", Title = "Watch anywhere", Description = "Start a film on your phone and finish it on the big screen.", Color = Color.FromHex("#3F51B5") },
            new VideoHighlightData { Icon = "\uE98F", Title = "Keep it for later", Description = "Save films to your phone and watch them with no connection.", Color = Color.FromHex("#E91E63") },
            new VideoHighlightData { Icon = "\uE97D", Title = "Picked for you", Description = "The more you watch, the better your suggestions get.", Color = Color.FromHex("#009688") }
        };
    }
}
