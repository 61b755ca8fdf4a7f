/*
 * Code-behind for a content view whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskBrowserCardItemTemplate : ContentView
    {
        public TaskBrowserCardItemTemplate()
        {
            // Builds the XAML-declared elements; without it the view stays empty.
            InitializeComponent();
        }
    }
}
