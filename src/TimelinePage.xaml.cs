/*
 * Code-behind that builds this page from its XAML and binds each new page to its own
 * TimelineViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class TimelinePage : ContentPage
    {
        public TimelinePage()
        {
            InitializeComponent();
			BindingContext = new TimelineViewModel();
        }
    }
}
