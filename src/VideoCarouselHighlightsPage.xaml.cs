/*
 * Code-behind for a modal page: it loads the XAML layout, binds it to a new highlights view model,
 * and closes by popping the modal stack.
 */
using System;
using Xamarin.Forms;

namespace lantavik
{
    public partial class VideoCarouselHighlightsPage : ContentPage
    {
        #region Constructor

        public VideoCarouselHighlightsPage()
        {
            InitializeComponent();

            BindingContext = new VideoCarouselHighlightsViewModel();
        }

        #endregion

        #region Event handling
        async void OnCloseButtonClicked(object sender, EventArgs args)
        {
            // This assumes the page was pushed with PushModalAsync, because it removes whatever
            // page is on top of the modal stack.
            await Navigation.PopModalAsync();
        }

        #endregion
    }
}
