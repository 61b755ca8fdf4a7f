/*
 * Shows one movie in a section, and tapping it pushes a detail page built from the tapped
 * element's bound movie data.
 */
using System;
using System.Net.Http;

using Xamarin.Forms;

namespace lantavik
{
	public partial class MoviesSectionItemTemplate : ContentView
	{
		public MoviesSectionItemTemplate()
		{
			InitializeComponent();
		}

         async void OnTapGestureRecognizerTapped(object sender, EventArgs args)
         {
             MovieDetailPage movieDetailPage = new MovieDetailPage(((VisualElement)sender).BindingContext as FlowMovieData);
             // Pushing needs a NavigationPage around this view's page, or Xamarin.Forms throws.
             await Navigation.PushAsync(movieDetailPage);
         }
    }
}
