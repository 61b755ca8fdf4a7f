/*
 * Code-behind for a Xamarin.Forms page that loads its compiled XAML and binds it to a view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskOverviewPage : ContentPage
    {       
        public TaskOverviewPage()
        {
            InitializeComponent();
            // Each page instance creates its own new view model, so no state is shared between
            // pages.
            BindingContext = new TaskOverviewViewModel();
        }
    }
}
