/*
 * Main page for a logged-in user, bound to a MainViewModel built from UserProfile.UserID and
 * rebuilt on each appearance. A timer that ticks every 10 seconds compares the login transaction
 * ID from UserService with UserProfile.TrxID. On a mismatch it logs out and replaces the app's
 * main page with LoginPage. The cancellation source is shared by the timer and Logout_Clicked,
 * which cancels it so the timer stops on its next tick.
 */
using lantavik.Controls.Util;
using lantavik.Services.Operation;
using System;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        System.Threading.CancellationTokenSource cancellation;
        public MainPage()
        {
            try
            {
                InitializeComponent();
                BindingContext = new MainViewModel(UserProfile.UserID);

                cancellation = new System.Threading.CancellationTokenSource();

                // The timer captures this local, not the field, so it still sees the old source
                // after Logout_Clicked swaps the field.
                var cts = cancellation;

                // Returning true schedules the next tick and returning false stops the timer.
                Device.StartTimer(TimeSpan.FromSeconds(10), () =>
                {
                    if (cts.IsCancellationRequested)
                    {
                        return false;
                    }

                    try
                    {
                        // Any exception from this check is ignored, and the timer keeps polling.
                        if (new UserService().GetLoginTrxID(UserProfile.UserID) != UserProfile.TrxID)
                        {
                            Navigation.PopToRootAsync();
                            UserProfile.LogOut();
                            Xamarin.Forms.Application.Current.MainPage = new LoginPage();
                            return false;
                        }
                    }
                    catch
                    {

                    }

                    return true;
                });
            }
            catch (Exception ex)
            {

            }
          
        }

        protected override void OnAppearing()
        {

            try
            {
                base.OnAppearing();
                BindingContext = new MainViewModel(UserProfile.UserID);

            }
            catch (Exception ex)
            {

            }
          
        }

        private void History_Clicked(object sender, EventArgs e)
        {
            (sender as Xamarin.Forms.Button).IsEnabled = false;

            var page = new HistoryPage();
            // The page is pushed modally only when HelperUtil.isNotOpen returns true.
            if (HelperUtil.isNotOpen(true, page))
            {
                Navigation.PushModalAsync(page);
            }

            (sender as Xamarin.Forms.Button).IsEnabled = true;
        }

        private void Support_Clicked(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Forms.Device.OpenUri(new Uri("https://line.me/R/ti/p/@examplesupport"));
            }
            catch (Exception ex)
            {

            }
        }

        private void Logout_Clicked(object sender, EventArgs e)
        {
            // Swaps in a fresh source and cancels the old one that the timer holds.
            Interlocked.Exchange(ref cancellation, new System.Threading.CancellationTokenSource()).Cancel();
            UserProfile.LogOut();
            Xamarin.Forms.Application.Current.MainPage = new LoginPage();


        }
    }
}
