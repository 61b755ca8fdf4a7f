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


        private void btnLogint_Clicked(object sender, EventArgs e)
        {
            var btnSender = sender as Button;
            btnSender.IsEnabled = false;

            LoginViewModel loginViewModel = new LoginViewModel();
            string useranme = txtUsername.Text;
            string pass = txtPassword.Text;
            if (loginViewModel.SetLogoutAndLogin(useranme, pass))
            {
                XmUtil.SetShareKey("Username",useranme);
                XmUtil.SetShareKey("Password", pass);

                var app = new NavigationPage(new MainPage());
                Application.Current.MainPage = app;
            }
            else
            {
                var page = new SimpleDialog("กรุณาระบุ Email หรือ Username และ Password ให้ถูกต้อง");
                PopupNavigation.Instance.PushAsync(page);
            }

            btnSender.IsEnabled = true;

        }
    }
}
