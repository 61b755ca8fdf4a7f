/*
 * A Xamarin.Forms content view whose layout is loaded from its XAML markup.
 */
namespace lantavik {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    public partial class ProductGroupItemTemplate : global::Xamarin.Forms.ContentView {
        
        public ProductGroupItemTemplate() {
            // Must run first, because elements named in the markup stay unset until it does.
            this.InitializeComponent();
        }
    }
}
