// Stand-in for the phone platform that hosts the app: it sets up Xamarin.Forms' platform
// services, then starts the app on the UI thread.
using System;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using lantavik;

namespace Host
{
    public static class Phone
    {
        static readonly ModalNavigation modals = new ModalNavigation();
        static bool ready;

        /// <summary>
        /// Starts the app as the phone does, on the UI thread: as a new install, or with the
        /// storage left by the earlier run (of this program or an earlier one) when keepStorage is
        /// set. A root page type, when given, replaces the app's first page.
        /// </summary>
        public static App Start(bool keepStorage = false, Type rootPage = null)
        {
            UiThread.Start();
            return UiThread.Invoke(() =>
            {
                Init();
                UiThread.Clear();
                Screen.Clear();
                while (PopupNavigation.Instance.PopupStack.Count > 0)
                {
                    PopupNavigation.Instance.PopAsync();
                }
                if (!keepStorage)
                {
                    PropertyStore.Clear();
                }
                PlatformServices.OpenedUris.Clear();
                new OrientationLockService().UnlockOrientation(true);
                Alerts.Shown.Clear();
                modals.Clear();

                var app = new App();
                app.NavigationProxy.Inner = modals;
                app.PropertyChanging += (sender, e) =>
                {
                    if (e.PropertyName == nameof(Application.MainPage))
                    {
                        modals.Clear();
                    }
                };
                if (rootPage != null)
                {
                    app.MainPage = (Page)Activator.CreateInstance(rootPage);
                }
                app.SendStart();
                return app;
            });
        }

        static void Init()
        {
            if (ready)
            {
                return;
            }
            ready = true;

            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IDeserializer, PropertyStore>();
            DependencyService.Register<IOrientationLockService, OrientationLockService>();
            Alerts.Listen();
            UiThread.WorkDone += Screen.Update;
        }
    }
}
