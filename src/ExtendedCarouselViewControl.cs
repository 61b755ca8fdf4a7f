using CarouselView.FormsPlugin.Abstractions;

namespace lantavik
{
    /// <summary>
    /// The app's carousel, built on the carousel plug-in's control.
    /// </summary>
    public class ExtendedCarouselViewControl : CarouselViewControl
    {
    }
}
