/*
 * A Xamarin.Forms resource dictionary whose resources come from its paired XAML.
 */
using Xamarin.Forms;

namespace lantavik
{
    public partial class HazeTheme : ResourceDictionary
    {
        public HazeTheme()
        {
            // Loads the XAML-declared resources into this dictionary.
            InitializeComponent();
        }
    }
}
