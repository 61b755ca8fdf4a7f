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
                return new MoviesSectionTemplate();
            });
        }

        /// <summary>
        /// A featured movie at the top of the page shows as on the featured movies page.
        /// </summary>
        private object LoadFeaturedItemTemplate()
        {
            return new FeaturedMovieItemTemplate();
        }
    }
}
