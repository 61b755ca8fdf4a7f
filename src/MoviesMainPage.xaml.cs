/*
 * Binds a movies view model to the page and, on the featured event, shows that model's featured
 * items modally inside a navigation page with a transparent bar.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;


namespace lantavik
{
    public partial class MoviesMainPage : ContentPage
    {
        public MoviesMainPage()
        {
            InitializeComponent();
            BindingContext = new MoviesMainViewModel();
        }

        async void OnFeatured(object sender, EventArgs e)
        {
            // The cast throws unless BindingContext is still the MoviesMainViewModel set in the
            // constructor.
            var navigation = new MoviesNavigationPage(new FeaturedMoviesPage(((MoviesMainViewModel)BindingContext).Featured));
            GrialNavigationPage.SetIsBarTransparent(navigation, true);
            await Navigation.PushModalAsync(navigation);
        }
    }
}
