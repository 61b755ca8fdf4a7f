/*
 * A popup page that shows a description passed to its constructor and closes itself through the
 * popup navigation stack when the close handler runs.
 */
using Rg.Plugins.Popup.Pages;
using UXDivers.Grial;

namespace lantavik {
    
    
    public partial class SimpleDialog : global::Rg.Plugins.Popup.Pages.PopupPage {
        
        public SimpleDialog() {
            this.InitializeComponent();
        }
        
        public SimpleDialog(string desc) {
            InitializeComponent();
            
            // lblDesc is created by InitializeComponent, so this assignment must come after it.
            lblDesc.Text = desc;
        }
        
        void
        OnClose(object sender, System.EventArgs e)
        {
            
            // Pops the topmost popup with animation; the returned task is not awaited.
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
        }
    }
}
