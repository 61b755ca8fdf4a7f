/*
 * Code-behind for a Xamarin.Forms view whose content is declared in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class DocumentTimelineLeftItemTemplate : ContentView
    {
        public DocumentTimelineLeftItemTemplate()
        {
            // Builds the XAML-declared children; without it the view renders empty.
            InitializeComponent();
        }
    }
}
