/*
 * Builds the page's XAML-defined layout, then binds it to a fresh view model.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class TaskBrowserPage : ContentPage
    {
        public TaskBrowserPage()
        {
            InitializeComponent();

            // Each page instance gets its own view model, so no state is shared between pages.
            BindingContext = new TaskBrowserViewModel();
        }
    }
}
