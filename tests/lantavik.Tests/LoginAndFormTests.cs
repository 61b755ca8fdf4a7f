/*
 * Drives the gallery's login, signup, form, settings and theme-overview screens through the Host
 * helpers and checks what each one shows. The constructor starts a fresh phone for each test. Each
 * test then opens a screen by its gallery name and inspects one or more of these: Ui.Screen, the
 * flattened Ui.Text, the navigation modal stack, the popup stack or the static Preferences store.
 * The theme-overview tests seed Preferences through EditTheme before opening the popup. The popup
 * reads its dates, selection and votes from that store and writes the chosen date and votes back
 * into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Host;
using Rg.Plugins.Popup.Services;
using UXDivers.Grial;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class LoginAndFormTests
    {
        /// <summary>
        /// Captured once per test so later asserts can read its navigation modal stack; like other
        /// reads of live state here, it goes through Ui.On.
        /// </summary>
        readonly RootMasterDetailPage root;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test begins on a newly started
        /// RootMasterDetailPage.
        /// </summary>
        public LoginAndFormTests()
        {
            Phone.Start(rootPage: typeof(RootMasterDetailPage));
            root = Ui.On(() => (RootMasterDetailPage)Application.Current.MainPage);
        }

        /// <summary>
        /// Each case pairs a gallery entry with the page type it must open and a run of consecutive
        /// lines expected in its flattened text.
        /// </summary>
        [Theory]
        [InlineData("Login", typeof(LoginPage), "[Email]")]
        [InlineData("Full Background Login", typeof(FullBackgroundLoginPage), "☐\nRemember me?")]
        [InlineData("Full Background Signup", typeof(FullBackgroundSignupPage), "[Name]")]
        [InlineData("Simple sign up", typeof(SimpleSignUpPage), "[Last name]")]
        [InlineData("Tabbed Login", typeof(TabbedLoginPage), "[Password]\n☑\nRemember me?")]
        [InlineData("Employee form", typeof(EmployeeFormPage), "[Phone number]")]
        [InlineData("Organization form", typeof(OrganizationFormPage), "[Contact email]")]
        [InlineData("Settings", typeof(SettingsPage), "Ana Silva - Logged in for 12 days\n[ana.silva@example.com]\n[Phone number]\nFacebook <on>\nTwitter <off>")]
        [InlineData("Custom settings", typeof(CustomSettingsPage), "Twitter\n<on>")]
        [InlineData("Rich about", typeof(RichAboutPage), "Our mission")]
        [InlineData("Responsive helpers", typeof(ResponsiveHelpersPage), "These margins widen in landscape.")]
        public void EachScreenOpensFromTheGalleryWithItsFields(string name, Type pageType, string lines)
        {
            Ui.Open(name);

            Assert.IsType(pageType, Ui.Screen);
            // Spaces are trimmed from both ends of every line before matching, so a multi-line
            // expectation such as the Settings case matches whatever padding a line carries.
            var text = string.Join("\n", Ui.Text.Split('\n').Select(line => line.Trim()));
            Assert.Contains(lines, text);
        }

        /// <summary>
        /// These five entries are the ones expected to open as a single modal page above the
        /// gallery.
        /// </summary>
        [Theory]
        [InlineData("Login")]
        [InlineData("Full Background Login")]
        [InlineData("Full Background Signup")]
        [InlineData("Simple sign up")]
        [InlineData("Tabbed Login")]
        public void ALoginOrSignUpScreenOpensAboveTheGalleryAndItsCloseIconClosesIt(string name)
        {
            Ui.Open(name);
            // Assert.Single fails on zero or on two modal pages, so exactly one push is required.
            Assert.Single(Ui.On(() => root.Navigation.ModalStack));

            // The tapped glyph label is the close icon that the test name refers to.
            Ui.Tap(Ui.Label("\uE945"));

            Assert.Empty(Ui.On(() => root.Navigation.ModalStack));
            // After the close, the gallery's MainMenuPage must be the visible screen again.
            Assert.IsType<MainMenuPage>(Ui.Screen);
        }

        [Fact]
        public void TheLoginFormShowsItsErrorOnlyWhileTheEmailIsNotAnAddress()
        {
            Ui.Open("Login");
            Assert.DoesNotContain("Please enter a valid email", Ui.Text);

            // An address ending in "@" has no domain, so the error must appear; the full address
            // on the next step must clear it again.
            Ui.Type("Email", "ana.silva@");
            Assert.Contains("Please enter a valid email", Ui.Text);

            Ui.Type("Email", "ana.silva@example.com");
            Assert.DoesNotContain("Please enter a valid email", Ui.Text);
        }

        [Fact]
        public void TheTabbedLoginHidesThePasswordOnBothTabs()
        {
            Ui.Open("Tabbed Login");
            Ui.Type("Password", "secret");
            // The six asterisks match the six characters of "secret", so the entry masks each
            // typed character.
            Assert.Contains("[******]", Ui.Text);

            // The Signup tab has its own Password field, which must mask as well; the next assert
            // checks that the plain text never reaches the screen.
            Ui.Tap("Signup");
            Ui.Type("Password", "hidden");
            Assert.Contains("[******]", Ui.Text);
            Assert.DoesNotContain("hidden", Ui.Text);
        }

        /// <summary>
        /// Seeds the popup's inputs: theme action and stored date, role, selected date index, one
        /// earlier vote and a pending error. NewThemeDate is cleared so that a later non-null value
        /// can only come from closing the popup. A dateIndex of -1 means no date is selected.
        /// </summary>
        static void EditTheme(string who, int dateIndex, string action = "Edit")
        {
            Preferences.Theme = new Dictionary<string, string> { ["action"] = action, ["date"] = "4.3.2024" };
            Preferences.WhoIsWho = who;
            Preferences.CurrentDateIndex = dateIndex;
            Preferences.ThemePlayers.SelectedVotes = new List<string> { "Ben Carter" };
            Preferences.ThemePlayers.VotesError = "Vote for at least one player";
            Preferences.NewThemeDate = null;
        }

        [Fact]
        public void TheThemeOverviewOpensAsAPopupOnTheStoredDateWithEveryPlayerVotedForACoach()
        {
            // As coach with index 1, the picker lists four dates starting from the stored one, and
            // the theme date is rewritten to the second entry, 6.3.2024.
            EditTheme("Coach", 1);

            Ui.Open("Theme overview");

            // The popup lands on the Rg.Plugins popup stack, not on the navigation modal stack.
            Assert.IsType<ThemeOverviewPage>(Assert.Single(PopupNavigation.Instance.PopupStack));
            var picker = Ui.Find<Picker>();
            Assert.Equal(new[] { "Mon 4.3.2024", "Wed 6.3.2024", "Mon 11.3.2024", "Wed 13.3.2024" }, picker.Items);
            Assert.Equal(1, picker.SelectedIndex);
            Assert.Equal("6.3.2024", Preferences.Theme["date"]);
            // Opening the popup clears the error that EditTheme seeded.
            Assert.Null(Preferences.ThemePlayers.VotesError);
            var checkboxes = Ui.All<Checkbox>(Ui.Screen);
            // For a coach, every player appears in Preferences order with a ticked box, replacing
            // the single seeded vote.
            Assert.Equal(Preferences.ThemePlayers.Players, checkboxes.Select(checkbox => ((Label)checkbox.Content).Text));
            Assert.All(checkboxes, checkbox => Assert.True(checkbox.IsChecked));

            // A coach can't untick a player: the tap goes through the box, to nothing.
            Assert.Throws<AggregateException>(() => Ui.Tap(Ui.Label("Ben Carter")));
            // The box at index 1 keeps its tick after the failed tap.
            Assert.True(checkboxes[1].IsChecked);
        }

        [Fact]
        public void PickingADateStoresItAndStartsTheAthletesVotesAfresh()
        {
            // As athlete with index -1, nothing is selected and the seeded vote survives opening.
            EditTheme("Athlete", -1);
            Ui.Open("Theme overview");
            Assert.Equal(-1, Ui.Find<Picker>().SelectedIndex);
            Assert.Equal(new[] { "Ben Carter" }, Preferences.ThemePlayers.SelectedVotes);

            var picker = Ui.Find<Picker>();
            // Setting SelectedIndex through Ui.Do stands in for the user's pick. It stores the
            // third date and index 2 and empties the votes, leaving no checkbox on screen.
            Ui.Do(() => picker.SelectedIndex = 2);

            Assert.Equal("11.3.2024", Preferences.Theme["date"]);
            Assert.Equal(2, Preferences.CurrentDateIndex);
            Assert.Empty(Preferences.ThemePlayers.SelectedVotes);
            Assert.Null(Preferences.ThemePlayers.VotesError);
            Assert.Empty(Ui.All<Checkbox>(Ui.Screen));
        }

        [Fact]
        public void ClosingTheThemeOverviewHandsBackTheDateAndVotes()
        {
            // Index 3 is the fourth listed date, 13.3.2024, which closing copies into
            // NewThemeDate.
            EditTheme("Coach", 3);
            Ui.Open("Theme overview");

            Ui.Tap(Ui.Button("Close"));

            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.Equal("13.3.2024", Preferences.NewThemeDate);
            // Assert.Same requires the very list instance to be handed over, not a copy; for a
            // coach it holds every player.
            Assert.Same(Preferences.ThemePlayers.SelectedVotes, Preferences.NewThemeSelectedVotes);
            Assert.Equal(Preferences.ThemePlayers.Players, Preferences.NewThemeSelectedVotes);
            Assert.Null(Preferences.NewThemeVotesError);
        }

        [Fact]
        public void OutsideEditTheThemeOverviewListsNoDatesAndClosingSavesNothing()
        {
            // With action "View" the picker lists no dates, and closing leaves NewThemeDate null
            // as EditTheme set it.
            EditTheme("Coach", 0, action: "View");
            Ui.Open("Theme overview");
            Assert.Empty(Ui.Find<Picker>().Items);

            Ui.Tap(Ui.Button("Close"));

            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.Null(Preferences.NewThemeDate);
        }
    }
}
