/*
 * Exercises the course app's sign-in. Ui.SignIn performs the sign-in, and the tests then inspect
 * the home page, the keys saved through XmUtil, and the page shown after a restart.
 * Phone.Start(keepStorage: true) restarts with storage kept. Valid saved details then lead to the
 * touch prompt, while changed ones open the sign-in form prefilled. The last test moves UiThread
 * time forward so the app can react to a sign-in made through UserService.
 */
using System;
using Host;
using lantavik.Helpers;
using lantavik.Main;
using lantavik.Services.Operation;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class SignInTests
    {
        [Fact]
        public void SigningInSavesTheDetailsAndShowsHomeWithTheUsersCourses()
        {
            var app = Ui.SignIn();

            Assert.IsType<MainPage>(Ui.Screen);
            Assert.IsType<NavigationPage>(Ui.On(() => app.MainPage));
            string home = Ui.Text;
            Assert.True(home.IndexOf("English Grammar") < home.IndexOf("Mathematics M.4"), "Recent lists the newest resume point first");
            Assert.Contains("Tenses", home);
            Assert.Contains("00:02:05", home);
            Assert.Contains("Physics M.5", home);
            Assert.Contains("Remain 08:00 : Total 10:00", home);
            // A successful sign-in saves the username and password under the "Username" and
            // "Password" share keys.
            Assert.Equal("somchai", Ui.On(() => XmUtil.GetShareKey("Username")));
            Assert.Equal("lesson123", Ui.On(() => XmUtil.GetShareKey("Password")));
        }

        [Fact]
        public void SigningInWithTheEmailWorksToo()
        {
            Ui.SignIn("somchai@example.com");

            Assert.IsType<MainPage>(Ui.Screen);
        }

        [Fact]
        public void AWrongPasswordOrAnEmptyFieldShowsTheDialog()
        {
            // A wrong password shows the dialog; OK returns to the form, and an emptied field
            // shows the dialog again.
            Ui.SignIn(password: "wrong");

            Assert.IsType<SimpleDialog>(Ui.Screen);
            Ui.Tap("OK");
            Assert.IsType<LoginLogoutPage>(Ui.Screen);

            Ui.Type("Email or Username", "");
            Ui.Tap("Login");
            Assert.IsType<SimpleDialog>(Ui.Screen);
            // No sign-in succeeded, so no username was ever saved.
            Assert.Null(Ui.On(() => XmUtil.GetShareKey("Username")));
        }

        [Fact]
        public void WithSavedDetailsTheTouchPromptSignsInAgain()
        {
            Ui.SignIn();
            // Keeping storage keeps the saved keys, so the restarted app opens on the touch
            // prompt.
            Phone.Start(keepStorage: true);

            Assert.IsType<Main.LoginPage>(Ui.Screen);
            Ui.Tap("PLEASE TOUCH SCREEN");
            Assert.IsType<MainPage>(Ui.Screen);
        }

        [Fact]
        public void SavedDetailsNoLongerValidOpenTheSignInForm()
        {
            Ui.SignIn();
            // Changing the stored password makes the saved details fail, so the restart opens the
            // form with the saved username already filled in.
            Ui.Do(() => XmUtil.SetShareKey("Password", "changed"));
            Phone.Start(keepStorage: true);

            Assert.IsType<LoginLogoutPage>(Ui.Screen);
            Assert.Equal("somchai", Ui.Find<Entry>(entry => entry.Placeholder == "Email or Username").Text);
        }

        [Fact]
        public void TheLogoutFrameOpensTheSignInFormToSwitchAccount()
        {
            Ui.SignIn();
            Phone.Start(keepStorage: true);

            // The Logout frame on the touch prompt opens the form; signing in as the second
            // account shows that account's course.
            Ui.Tap("Logout");
            Assert.IsType<LoginLogoutPage>(Ui.Screen);
            Ui.SignInAs("malee", "study456");
            Assert.Contains("Biology M.4", Ui.Text);
        }

        [Fact]
        public void SupportOpensItsAddress()
        {
            Ui.SignIn();

            Ui.Tap(Ui.Button("\uE9B0"));
            // Exactly one address must be opened, the support link.
            Assert.Equal(new Uri("https://line.me/R/ti/p/@examplesupport"), Assert.Single(PlatformServices.OpenedUris));
        }

        [Fact]
        public void BackSignsOutToTheTouchPrompt()
        {
            Ui.SignIn();

            // This glyph button signs out, returns to the touch prompt and resets UserID to
            // Guid.Empty.
            Ui.Tap(Ui.Button("\uE98F"));
            Assert.IsType<Main.LoginPage>(Ui.Screen);
            Assert.Contains("PLEASE TOUCH SCREEN", Ui.Text);
            Assert.Equal(Guid.Empty, Ui.On(() => UserProfile.UserID));
        }

        [Fact]
        public void SigningInElsewhereSendsThisDeviceBackToTheSignInPage()
        {
            Ui.SignIn();
            // The first ten seconds show that the user stays on MainPage while nothing changes.
            UiThread.Advance(TimeSpan.FromSeconds(10));
            Assert.IsType<MainPage>(Ui.Screen);

            // Marks the same user id as signed in elsewhere; the next advance gives the app time
            // to notice and clear UserID.
            new UserService().SetLogoutAndLogin(new Guid(Server.Somchai), "Somchai Jaidee");
            UiThread.Advance(TimeSpan.FromSeconds(10));

            Assert.IsType<Main.LoginPage>(Ui.Screen);
            Assert.Equal(Guid.Empty, Ui.On(() => UserProfile.UserID));
        }
    }
}
