using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class PerformanceDashboardNavigationPage : NavigationPage
    {
        public PerformanceDashboardNavigationPage()
        {

        }

        /// <summary>
        /// assign close action to right bar button after reasign content
        /// </summary>
        /// <param name="root">content page</param>
        public PerformanceDashboardNavigationPage(Page root) : base(root)
        {
            // Loads the XAML, which adds the Grial bar styling and the close toolbar item wired to
            // OnClose.
            InitializeComponent();
        }

        /// <summary>
        /// close method
        /// </summary>
        void OnClose(object sender, EventArgs e)
        {
            // Only works when this page was shown modally.
            Navigation.PopModalAsync();
        }
    }
}
