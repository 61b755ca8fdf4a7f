/*
 * Covers the gallery shell: the welcome page, the side menu, and how choosing an entry opens a
 * detail page, a page over the current one, a modal or a popup dialog. It also checks that each
 * listed theme dictionary defines the keys of the app's theme. The constructor keeps the started
 * RootMasterDetailPage in root. OpenMenu presents the menu, and Choose selects an entry through
 * the menu list's SelectedItem, the same path a user's tap takes. After a choice the tests expect
 * the menu closed and the selection cleared.
 */
using System;
using System.Linq;
using Host;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class GalleryTests
    {
        readonly RootMasterDetailPage root;

        public GalleryTests()
        {
            Phone.Start(rootPage: typeof(RootMasterDetailPage));
            root = Ui.On(() => (RootMasterDetailPage)Application.Current.MainPage);
        }

        /// <summary>
        /// Sets IsPresented and returns the ListView that Ui.Find gives; Choose relies on that
        /// list's BindingContext being MainMenuViewModel.
        /// </summary>
        ListView OpenMenu()
        {
            Ui.Do(() => root.IsPresented = true);
            return Ui.Find<ListView>();
        }

        /// <summary>
        /// Chooses the menu's entry of that name as a user does, through the menu's list.
        /// </summary>
        ListView Choose(string name)
        {
            var list = OpenMenu();
            // Single throws when the name matches no entry or several, so a mistyped name fails
            // the test here.
            Ui.Do(() => list.SelectedItem = ((MainMenuViewModel)list.BindingContext).MainMenuEntries.Single(entry => entry.Name == name));
            return list;
        }

        [Fact]
        public void TheGalleryStartsOnWelcomeAndItsMenuListsTheEntries()
        {
            Assert.IsType<WelcomeStarterPage>(Ui.Screen);
            Assert.Contains("Welcome to the samples", Ui.Text);

            OpenMenu();

            Assert.IsType<MainMenuPage>(Ui.Screen);
            var names = Ui.All<Label>(Ui.Screen).Select(label => label.Text).ToList();
            Assert.Equal(new[] { "LANTAVIK", "SAMPLES" }, names.Take(2));
            Assert.Contains("About", names);
            Assert.Contains("Irregular Dialog", names);
        }

        [Theory]
        [InlineData("Welcome", typeof(WelcomeStarterPage), "Open the menu and pick a screen to see it at work.")]
        [InlineData("About", typeof(GenericAboutPage), "Our mission")]
        public void ChoosingAPageOpensItAsTheDetailAndClearsTheSelection(string name, Type pageType, string text)
        {
            var list = Choose(name);

            Assert.IsType(pageType, Ui.Screen);
            Assert.Contains(text, Ui.Text);
            // The chosen page must be the current page of the NavigationPage in Detail. The menu
            // must be hidden and the list's selection reset to null.
            Assert.Same(Ui.Screen, Ui.On(() => ((NavigationPage)root.Detail).CurrentPage));
            Assert.False(Ui.On(() => root.IsPresented));
            Assert.Null(Ui.On(() => list.SelectedItem));
        }

        [Theory]
        [InlineData(null, typeof(WelcomeStarterPage))]
        [InlineData("Articles list", typeof(ArticlesListPage))]
        public void TheEmptyStateOpensOverTheGalleryPageAndDoneGoesBackToIt(string before, Type beforeType)
        {
            // Without an earlier choice, the page under the empty state is the welcome page;
            // otherwise it is the chosen article list. Done must return to that exact page type.
            if (before != null)
            {
                Choose(before);
            }

            Choose("Empty state");

            Assert.IsType<EmptyStatePage>(Ui.Screen);
            Assert.Contains("There is nothing here yet.", Ui.Text);
            Assert.False(Ui.On(() => root.IsPresented));

            Ui.Tap("Done");

            Assert.IsType(beforeType, Ui.Screen);
        }

        [Fact]
        public void AModalEntryOpensAboveTheGalleryAndClosesWithPopModalAsync()
        {
            var list = OpenMenu();
            // A page built by the test is wrapped in a MainMenuEntry marked modal and assigned
            // directly to MainMenuSelectedItem, bypassing the list. The page must become the
            // screen, and PopModalAsync must leave MainMenuPage showing.
            var page = Ui.On(() => new ContentPage { Title = "Modal sample" });
            var menu = Ui.On(() => (MainMenuViewModel)list.BindingContext);

            Ui.Do(() => menu.MainMenuSelectedItem = new MainMenuEntry("\uE93A", "Modal sample", () => page, modal: true));

            Assert.Same(page, Ui.Screen);
            Ui.Do(() => page.Navigation.PopModalAsync());
            Assert.IsType<MainMenuPage>(Ui.Screen);
        }

        [Theory]
        [InlineData("Simple Dialog", "Use this dialog to tell users what happened.", "OK")]
        [InlineData("Simple Dialog No Title", "Simple Dialog No Title", "Close")]
        [InlineData("Simple Dialog No Title Inverse", "Simple Dialog No Title", "Close")]
        [InlineData("Irregular Dialog", "★★★★⯨", "Close")]
        public void ADialogOpensAsAPopupAndClosesFromItsButton(string name, string text, string button)
        {
            var list = Choose(name);

            // The dialog must be the only page on PopupNavigation's popup stack and be the current
            // screen. Its button must empty that stack and leave the menu page showing.
            Assert.Same(PopupNavigation.Instance.PopupStack.Single(), Ui.Screen);
            Assert.Contains(text, Ui.Text);
            Assert.Null(Ui.On(() => list.SelectedItem));

            Ui.Tap(Ui.Button(button));

            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.IsType<MainMenuPage>(Ui.Screen);
        }

        [Theory]
        [InlineData("Simple Dialog No Title")]
        [InlineData("Simple Dialog No Title Inverse")]
        public void ADialogClosesFromItsCloseIcon(string name)
        {
            Choose(name);

            // The dialogs without a title must also close from their close label.
            Ui.Tap(Ui.Label("\uE945"));

            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }

        [Fact]
        public void EachThemeLoadsWithTheKeysOfTheAppsTheme()
        {
            // The keys of the app's single merged MyAppTheme form the reference list.
            var appTheme = Ui.On(() => Application.Current.Resources.MergedDictionaries.OfType<MyAppTheme>().Single().Keys.ToList());
            // A misspelt colour key that no page reads; BlackSun and Dark leave it out.
            appTheme.Remove("AndroidSelectedBackgroasundColor");

            // Each theme is built through its own factory. Except leaves only the reference keys
            // that the theme lacks, so an empty result means none is missing, while extra keys in
            // a theme are allowed.
            foreach (var theme in new Func<ResourceDictionary>[] { () => new BlackSunTheme(), () => new BlackboardTheme(), () => new CabernetLightTheme(), () => new DarkTheme(), () => new HazeTheme(), () => new LightTheme() })
            {
                var keys = Ui.On(() => theme().Keys.ToList());
                Assert.Empty(appTheme.Except(keys));
            }
        }
    }
}
