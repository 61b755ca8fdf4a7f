/*
 * Displays a document in a modal page: Android loads the preview address into the web view, other
 * platforms load the full source, the download button hands the full source to the system to open,
 * and the close button pops the page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewer : ContentPage
    {
        string Source;
        string PreviewSource;
        public WebViewer(String previewSource, String source)
        {
            InitializeComponent();
            Source = source;
            PreviewSource = previewSource;

            if (Device.RuntimePlatform == Device.Android)
            {
                viewDocument.Source = previewSource;
            }
            else
            {
                viewDocument.Source = source;
            }
        }
        async void OnCloseButtonClicked(object sender, EventArgs args)
        {
            await Navigation.PopModalAsync();
        }

        private void btnDownload_Clicked(object sender, EventArgs e)
        {
            try
            {
                // A malformed source makes the Uri constructor throw; the catch keeps the page
                // open.
                Device.OpenUri(new Uri(Source));
            }
            catch
            {

            }
        }
    }
}
