using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamanimation;

namespace lantavik
{
    public partial class MoviesMainPage : ContentPage
    {
        private DataTemplate CreateMoviesSectionTemplate()
        {
            // The factory runs once per displayed item, so sections never share a view.
            return new DataTemplate(() =>
            {
                MoviesSectionTemplate item = new MoviesSectionTemplate();

                return item;
            });
        }
    }
}
