/*
 * Reusable content view whose layout comes from its paired XAML markup.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class EmployeeCardTemplate : ContentView
    {
        public EmployeeCardTemplate()
        {
            InitializeComponent();
        }
    }
}
