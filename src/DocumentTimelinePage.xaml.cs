/*
 * Builds a XAML-compiled page and binds it to a new DocumentTimelineViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocumentTimelinePage : ContentPage
    {
        public DocumentTimelinePage()
        {
            InitializeComponent();

            // Each page instance gets its own view model, so no state is shared between pages.
            BindingContext = new DocumentTimelineViewModel();
        }
    }
}
