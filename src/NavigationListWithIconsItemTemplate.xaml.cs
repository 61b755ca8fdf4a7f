using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    /// <summary>
    /// A navigation list's row: the item's icon in its colour, its name and how many items it holds.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationListWithIconsItemTemplate : ContentView
    {
        public NavigationListWithIconsItemTemplate()
        {
            InitializeComponent();
        }
    }
}
