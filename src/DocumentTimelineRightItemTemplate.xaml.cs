/*
 * Xamarin.Forms view whose layout comes entirely from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class DocumentTimelineRightItemTemplate : ContentView
    {
        public DocumentTimelineRightItemTemplate()
        {
            // Loads that markup; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
