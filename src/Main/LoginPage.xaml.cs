/*
 * Splash-style login page that checks stored credentials and either invites the user to start or
 * opens the login page modally. The constructor reads the saved username and password, and, if
 * LoginViewModel accepts them, shows the start label and starts its blink loop. Tapping the label
 * logs in again and swaps the app's root page to the main page; the logout tap opens the login
 * page. The isRun flag, shared by all handlers, stops the blink loop whenever the page is left.
 */
using System;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using lantavik.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik.Main
{
    public partial class LoginPage : ContentPage
    {
        /// <summary>
        /// Every path that leaves this page sets this to false so the blink loop ends after its
        /// current cycle.
        /// </summary>
        bool isRun = true;

        public LoginPage()
        {
            InitializeComponent();

            string username = XmUtil.GetShareKey("Username");
            string password = XmUtil.GetShareKey("Password");

            // Both stored values must be non-empty; otherwise validation is skipped and the login
            // page is shown.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                LoginViewModel loginViewModel = new LoginViewModel();

                if (loginViewModel.IsUserValid(username, password))
                {
                    lblStart.IsVisible = true;
                    // Not awaited, so the loop keeps running after the constructor returns.
                    StartAnimation();
                }
                else
                {
                    isRun = false;
                    LoginLogoutPage loginLogoutPage = new LoginLogoutPage();
                    Navigation.PushModalAsync(loginLogoutPage);
                }
            }
            else
            {
                isRun = false;
                LoginLogoutPage loginLogoutPage = new LoginLogoutPage();
                Navigation.PushModalAsync(loginLogoutPage);
            }
        }

        void LblStart_Tapped(System.Object sender, System.EventArgs args)
        {
            string username = XmUtil.GetShareKey("Username");
            string password = XmUtil.GetShareKey("Password");

            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                LoginViewModel loginViewModel = new LoginViewModel();

                if (loginViewModel.SetLogoutAndLogin(username, password))
                {
                    isRun = false;
                    // Replacing MainPage rather than pushing makes the main page the new root, so
                    // back navigation cannot return here.
                    Xamarin.Forms.Application.Current.MainPage = new NavigationPage(new MainPage());
                }
                else
                {
                    isRun = false;
                    LoginLogoutPage loginLogoutPage = new LoginLogoutPage();
                    Navigation.PushModalAsync(loginLogoutPage);
                }
            }
            else
            {
                isRun = false;
                LoginLogoutPage loginLogoutPage = new LoginLogoutPage();
                Navigation.PushModalAsync(loginLogoutPage);
            }
        }

        void btnLogout_Tapped(System.Object sender, System.EventArgs args)
        {
            isRun = false;
            LoginLogoutPage loginLogoutPage = new LoginLogoutPage();
            Navigation.PushModalAsync(loginLogoutPage);
        }

        async void StartAnimation()
        {
            // Each cycle takes about two seconds (four 500 ms steps), and isRun is checked only
            // between cycles.
            while (isRun)
            {
                await Task.Delay(500);
                await lblStart.FadeTo(0, 500, null);

                await Task.Delay(500);
                await lblStart.FadeTo(1, 500, null);
            }
        }
    }
}
