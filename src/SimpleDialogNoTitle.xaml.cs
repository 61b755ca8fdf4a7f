/*
 * Popup page whose close handler animates the topmost popup off Rg.Plugins.Popup's navigation
 * stack.
 */
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;

namespace lantavik
{
    public partial class SimpleDialogNoTitle : Rg.Plugins.Popup.Pages.PopupPage
    {
        public SimpleDialogNoTitle()
        {
            InitializeComponent();
        }

        void OnClose(object sender, EventArgs e)
        {
            // The returned task is not awaited, so the handler returns before the close animation
            // ends.
            PopupNavigation.Instance.PopAsync(true);
        }
    }
}
