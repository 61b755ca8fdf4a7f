// Stand-in for the popup library's navigation: the stack of popups shown above the pages. A
// pushed popup takes the application as its parent, so the app's resources reach it. A page's
// Navigation pushes a popup onto the same stack.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static PopupStackNavigation Instance { get; } = new PopupStackNavigation();
    }

    public class PopupStackNavigation
    {
        readonly List<PopupPage> popupStack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => popupStack;

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            page.Parent = Application.Current;
            popupStack.Add(page);
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (popupStack.Count == 0)
            {
                throw new IndexOutOfRangeException("No popup page in the popup stack.");
            }

            var page = popupStack[popupStack.Count - 1];
            popupStack.RemoveAt(popupStack.Count - 1);
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtensions
    {
        public static Task PushPopupAsync(this INavigation navigation, PopupPage page, bool animate = true)
        {
            return Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(page, animate);
        }
    }
}
