/*
 * Code-behind whose constructor loads this resource dictionary's XAML-declared resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class DarkTheme : ResourceDictionary
    {
        public DarkTheme()
        {
            InitializeComponent();
        }
    }
}
