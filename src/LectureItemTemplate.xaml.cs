/*
 * A reusable Xamarin.Forms content view whose layout is declared in its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FFImageLoading.Forms;
using FFImageLoading.Transformations;

namespace lantavik{
    public partial class LectureItemTemplate:global::Xamarin.Forms.ContentView{
        
        public LectureItemTemplate()
        {
            // Loads that XAML; named child elements stay unset until this call runs.
            InitializeComponent ();
        }
    }
}
