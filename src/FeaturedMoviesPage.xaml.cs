using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// The featured movies a page each, from the one the movies screen shows; each movie's
    /// trailer plays in landscape.
    /// </summary>
    public partial class FeaturedMoviesPage : ContentPage
    {
        public FeaturedMoviesPage(FeaturedMoviesData featured)
        {
            InitializeComponent();
            BindingContext = featured;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Back from a trailer, which locked the screen in landscape.
            DependencyService.Get<IOrientationLockService>().UnlockOrientation(true);
        }
    }
}
