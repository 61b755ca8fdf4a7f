/*
 * Signs the user in from the username and password fields, prefilling the username saved by the
 * last successful login. On success it saves both values and swaps the app's root page to the main
 * page; on failure it shows a popup dialog.
 */
using Newtonsoft.Json;
using lantavik.Helpers;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginLogoutPage : ContentPage
    {
        public LoginLogoutPage()
        {
            InitializeComponent();

            this.txtUsername.Text = XmUtil.GetShareKey("Username");
        }


        private void btnLogin_Clicked(object sender, EventArgs e)
        {
            var btnSender = sender as Button;
            // The button is turned back on at the end, whichever way the login goes.
            btnSender.IsEnabled = false;

            LoginViewModel loginViewModel = new LoginViewModel();
            string username = txtUsername.Text;
            string pass = txtPassword.Text;
            if (loginViewModel.SetLogoutAndLogin(username, pass))
            {
                XmUtil.SetShareKey("Username",username);
                XmUtil.SetShareKey("Password", pass);

                // Replacing the root page leaves this login page out of the navigation back stack.
                Application.Current.MainPage = new NavigationPage(new MainPage());
            }
            else
            {
                var page = new SimpleDialog("กรุณาระบุ Email หรือ Username และ Password ให้ถูกต้อง");
                // This push is not awaited, so the button is re-enabled while the popup is still
                // showing.
                PopupNavigation.Instance.PushAsync(page);
            }

            btnSender.IsEnabled = true;

        }
    }
}
