/*
 * Xamarin.Forms ContentView code-behind that only builds itself from its XAML markup.
 */
#pragma warning disable

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik {
    public partial class TaskOverviewCardItemTemplate : global::Xamarin.Forms.ContentView {
        
        /// <summary>
        /// InitializeComponent creates the XAML-declared content; until it runs, the view has none.
        /// </summary>
        public TaskOverviewCardItemTemplate () => InitializeComponent ();
    }
}
