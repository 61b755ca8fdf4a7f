/*
 * Shows a movie's details by binding a view model built from the movie, and manages screen
 * orientation through a platform service: it unlocks it whenever the page appears and locks
 * landscape when play is pressed.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MovieDetailPage : ContentPage
	{
        /// <summary>
        /// Chains with a null movie, so the view model receives null.
        /// </summary>
        public MovieDetailPage() : this(null)
        {
            
        }

		public MovieDetailPage (FlowMovieData movie)
		{            
			InitializeComponent ();
            this.BindingContext = new MovieDetailViewModel(movie);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so a landscape lock from play is released when the page
            // shows again.
            DependencyService.Get<IOrientationLockService>().UnlockOrientation(true);
        }

        void OnPlayClicked(object sender, EventArgs e)
        {
            DependencyService.Get<IOrientationLockService>().LockOrientation(OrientationLock.Landscape);
        }

    }
}
