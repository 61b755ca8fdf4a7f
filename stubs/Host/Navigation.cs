// Part of the stand-in for the phone platform: the application's modal stack, as a platform
// keeps it. It starts again empty when the application's main page is replaced.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Host
{
    public class ModalNavigation : INavigation
    {
        readonly List<Page> modalStack = new List<Page>();

        public IReadOnlyList<Page> ModalStack => modalStack;

        public IReadOnlyList<Page> NavigationStack => new Page[0];

        public void Clear() => modalStack.Clear();

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        /// <summary>
        /// The animated flag is ignored and the page is only added to the list, unlike
        /// Xamarin.Forms on a device, which animates the modal page in when it is true.
        /// </summary>
        public Task PushModalAsync(Page page, bool animated)
        {
            modalStack.Add(page);
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var page = modalStack[modalStack.Count - 1];
            modalStack.RemoveAt(modalStack.Count - 1);
            return Task.FromResult(page);
        }

        public void InsertPageBefore(Page page, Page before) => throw NotSupported();

        public Task<Page> PopAsync() => throw NotSupported();

        public Task<Page> PopAsync(bool animated) => throw NotSupported();

        public Task PopToRootAsync() => throw NotSupported();

        public Task PopToRootAsync(bool animated) => throw NotSupported();

        public Task PushAsync(Page page) => throw NotSupported();

        public Task PushAsync(Page page, bool animated) => throw NotSupported();

        public void RemovePage(Page page) => throw NotSupported();

        static Exception NotSupported() => new InvalidOperationException("Page navigation needs a NavigationPage on Android.");
    }
}
