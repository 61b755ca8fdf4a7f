/*
 * Code-behind for a XAML resource dictionary; construction fills it from its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using UXDivers.Grial;

namespace lantavik
{
    public partial class VideoPlayerResources : ResourceDictionary
    {
        public VideoPlayerResources()
        {
            // Without this call the dictionary holds none of the XAML-declared entries.
            InitializeComponent();
        }
    }
}
