/*
 * Shows a popup page built from its XAML, and on the close event pops the topmost popup from the
 * popup navigation stack with animation.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{

    public partial class SimpleDialogNoTitleInverse : PopupPage
    {
        #region Constructor 

        public SimpleDialogNoTitleInverse()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        void OnClose(object sender, EventArgs e)
        {
            // The task is not awaited, so the handler returns before the animated pop finishes.
            PopupNavigation.Instance.PopAsync(true);
        }
        #endregion
    }
}
