/*
 * Xamarin.Forms view whose layout comes entirely from its paired XAML markup.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class IncomingMessageItemTemplate : ContentView
    {
        public IncomingMessageItemTemplate()
        {
            // Builds the XAML-declared children, which stay unset until this runs.
            InitializeComponent();
        }
    }
}
