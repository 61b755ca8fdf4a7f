/*
 * A first start with no saved credentials keeps Main.LoginPage as MainPage while LoginLogoutPage
 * shows its empty sign-in field.
 */
using Host;
using lantavik.Main;
using Xunit;

namespace lantavik.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithoutSavedCredentialsTheSignInFormOpensOverLoginPage()
        {
            var app = Phone.Start();

            Assert.IsType<Main.LoginPage>(Ui.On(() => app.MainPage));
            Assert.IsType<LoginLogoutPage>(Ui.Screen);
            Assert.Contains("[Email or Username]", Ui.Text);
        }
    }
}
