/*
 * Builds the sample gallery's menu and sends each choice to one way of showing its page. The
 * constructor fills the entry list and then shows a starting page, wrapped in a NavigationPage, as
 * the gallery page. Each entry holds a factory, so a new page is made on every choice. Setting
 * MainMenuSelectedItem hands the chosen entry to Open, which shows the page as a popup, a modal
 * page, a page pushed onto the current gallery page, or a new gallery page. The setter then raises
 * a change notice, so the list reads back the null getter. The detail field is the state shared by
 * the constructor and Open: pushed entries stack onto it, and plain entries replace it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using lantavik.Resx;

namespace lantavik
{
    /// <summary>
    /// The sample gallery's menu: its entries, and the page that choosing one opens.
    /// </summary>
    public class MainMenuViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Used only for modal pages. It comes from the caller, so modal pages stack on whatever
        /// that navigation belongs to, not on detail.
        /// </summary>
        readonly INavigation navigation;
        /// <summary>
        /// Makes a page the gallery's shown page. The constructor calls it once, before any choice,
        /// and Open calls it for pushed and plain entries, but never for popups or modal pages.
        /// </summary>
        readonly Action<Page> openPageAsRoot;
        /// <summary>
        /// The NavigationPage now shown as the gallery page. The constructor assigns it before
        /// returning, so Open always finds a value. Pushed entries go onto its stack, and plain
        /// entries replace it with a new NavigationPage around their page.
        /// </summary>
        NavigationPage detail;

        /// <summary>
        /// Showing the starting page is the constructor's last step, so creating this view model
        /// already changes the shown page through openPageAsRoot. This happens before any entry is
        /// chosen.
        /// </summary>
        public MainMenuViewModel(INavigation navigation, Action<Page> openPageAsRoot)
        {
            this.navigation = navigation;
            // Neither argument is checked. A null openPageAsRoot throws at the end of this
            // constructor, where the starting page is shown. A null navigation throws only when a
            // modal entry is chosen.
            this.openPageAsRoot = openPageAsRoot;

            // One line an entry; modal: true for a page that closes itself with PopModalAsync,
            // pushed: true for one that goes back with PopAsync.
            MainMenuEntries = new List<MainMenuEntry>
            {
                new MainMenuEntry("\uE93A", AppResources.PageTitleWelcomeStarter, () => new WelcomeStarterPage()),
                new MainMenuEntry("\uE9EA", AppResources.PageTitleAbout, () => new GenericAboutPage()),
                new MainMenuEntry("\uE9E4", AppResources.PageTitleEmptyState, () => new EmptyStatePage(), pushed: true),
                new MainMenuEntry("\uE903", "Simple Dialog", () => new SimpleDialog("Use this dialog to tell users what happened.")),
                new MainMenuEntry("\uE9B1", "Simple Dialog No Title", () => new SimpleDialogNoTitle()),
                new MainMenuEntry("\uE9B1", "Simple Dialog No Title Inverse", () => new SimpleDialogNoTitleInverse()),
                new MainMenuEntry("\uE945", "Irregular Dialog", () => new IrregularDialog()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleArticlesList, () => new ArticlesListPage()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleArticlesListVariant, () => new ArticlesListVariantPage()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleArticlesClassicView, () => new ArticlesClassicViewPage()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleArticlesBrowser, () => new ArticlesBrowserPage()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleCardArticle, () => new CardArticlePage()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleCurvedHeaderArticle, () => new CurvedHeaderArticlePage()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleParallaxHeaderArticle, () => new ParallaxHeaderArticlePage()),
                new MainMenuEntry("\uE944", AppResources.PageTitleChatMessagesList, () => new ChatMessagesListPage()),
                new MainMenuEntry("\uE9B2", AppResources.PageTitleChatTimeline, () => new ChatTimelinePage()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleTabControlAndroidSample, () => new TabControlAndroidSamplePage()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleTabControliOSSample, () => new TabControliOSSamplePage()),
                new MainMenuEntry("\uE97F", AppResources.PageTitleTabControlCustomSample, () => new TabControlCustomSamplePage()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleTabControlBottomPlacementSample, () => new TabControlBottomPlacementSamplePage()),
                new MainMenuEntry("\uE906", AppResources.PageTitleTab, () => new TabPage()),
                new MainMenuEntry("\uE978", AppResources.PageTitleWalkthrough, () => new WalkthroughPage(), modal: true),
                new MainMenuEntry("\uE978", AppResources.PageTitleWalkthroughFlat, () => new WalkthroughFlatPage(), modal: true),
                new MainMenuEntry("\uE978", AppResources.PageTitleWalkthroughGradient, () => new WalkthroughGradientPage(), modal: true),
                new MainMenuEntry("\uE978", AppResources.PageTitleWalkthroughIllustration, () => new WalkthroughIllustrationPage(), modal: true),
                new MainMenuEntry("\uE978", AppResources.PageTitleWalkthroughImage, () => new WalkthroughImagePage(), modal: true),
                new MainMenuEntry("\uE978", AppResources.PageTitleWalkthroughMinimal, () => new WalkthroughMinimalPage(), modal: true),
                new MainMenuEntry("\uE978", AppResources.PageTitleWalkthroughVariant, () => new WalkthroughVariantPage(), modal: true),
                new MainMenuEntry("\uE999", AppResources.PageTitleLogin, () => new LoginPage(), modal: true),
                new MainMenuEntry("\uE999", "Full Background Login", () => new FullBackgroundLoginPage(), modal: true),
                new MainMenuEntry("\uE999", "Full Background Signup", () => new FullBackgroundSignupPage(), modal: true),
                new MainMenuEntry("\uE99A", AppResources.PageTitleSimpleSignUp, () => new SimpleSignUpPage(), modal: true),
                new MainMenuEntry("\uE999", "Tabbed Login", () => new TabbedLoginPage(), modal: true),
                new MainMenuEntry("\uE9AB", AppResources.PageTitleEmployeeForm, () => new EmployeeFormPage()),
                new MainMenuEntry("\uE92F", AppResources.PageTitleOrganizationForm, () => new OrganizationFormPage()),
                new MainMenuEntry("\uEA3D", AppResources.PageTitleSettings, () => new SettingsPage()),
                new MainMenuEntry("\uEA3D", AppResources.PageTitleCustomSettings, () => new CustomSettingsPage()),
                new MainMenuEntry("\uE9EA", AppResources.PageTitleRichAbout, () => new RichAboutPage()),
                new MainMenuEntry("\uE9CD", AppResources.PageTitleResponsiveHelpers, () => new ResponsiveHelpersPage()),
                new MainMenuEntry("\uEA23", AppResources.PageTitleThemeOverview, () => new ThemeOverviewPage()),
                new MainMenuEntry("\uE9AA", AppResources.PageTitleDashboardCards, () => new DashboardCardsPage()),
                new MainMenuEntry("\uE9AA", AppResources.PageTitleDashboardMultipleTiles, () => new DashboardMultipleTilesPage()),
                new MainMenuEntry("\uE9AA", AppResources.PageTitleFlatDashboard, () => new FlatDashboardPage()),
                new MainMenuEntry("\uE9AA", AppResources.PageTitleIconsDashboard, () => new IconsDashboardPage()),
                new MainMenuEntry("\uE9AA", AppResources.PageTitleImagesDashboard, () => new ImagesDashboardPage()),
                new MainMenuEntry("\uE98D", AppResources.PageTitleNavigationFlatList, () => new NavigationFlatListPage()),
                new MainMenuEntry("\uE98D", AppResources.PageTitleNavigationListWithIcons, () => new NavigationListWithIconsPage()),
                new MainMenuEntry("\uE98D", AppResources.PageTitleNavigationListWithImages, () => new NavigationListWithImagesPage()),
                new MainMenuEntry("\uE98D", AppResources.PageTitleNavigationCardsList, () => new NavigationCardsListPage()),
                new MainMenuEntry("\uE98D", "Navigation Cards Description List", () => new NavigationCardsDescriptionListPage()),
                new MainMenuEntry("\uE9E6", "Performance Dashboard", () => new PerformanceDashboardNavigationPage(new PerformanceDashboardMainPage()), modal: true),
                new MainMenuEntry("\uE9E6", "Employee Performance", () => new EmployeePerformanceDashboardPage()),
                new MainMenuEntry("\uE9FA", AppResources.PageTitleEcommerceMain, () => new EcommerceMainPage()),
                new MainMenuEntry("\uE9FA", AppResources.PageTitleProductsGrid, () => new ProductsGridPage()),
                new MainMenuEntry("\uE9FA", AppResources.PageTitleProductsGridVariant, () => new ProductsGridVariantPage()),
                new MainMenuEntry("\uE9FA", AppResources.PageTitleProductOrder, () => new ProductOrderPage()),
                new MainMenuEntry("\uE9FA", AppResources.PageTitleCheckout, () => new CheckoutPage()),
                new MainMenuEntry("\uE9FA", AppResources.PageTitleShippingDetail, () => new ShippingDetailPage()),
                new MainMenuEntry("\uE91A", AppResources.PageTitleMoviesMain, () => new MoviesMainPage()),
                new MainMenuEntry("\uE91A", AppResources.PageTitleMovieDetail, () => new MovieDetailPage()),
                new MainMenuEntry("\uE91A", AppResources.PageTitleVideoCarouselHighlights, () => new VideoCarouselHighlightsPage(), modal: true),
                new MainMenuEntry("\uE9E6", AppResources.PageTitleTimeline, () => new TimelinePage()),
                new MainMenuEntry("\uE9E6", AppResources.PageTitleDocumentTimeline, () => new DocumentTimelinePage()),
                new MainMenuEntry("\uE9AA", AppResources.PageTitleTaskBrowser, () => new TaskBrowserPage()),
                new MainMenuEntry("\uE9AA", AppResources.PageTitleTaskOverview, () => new TaskOverviewPage()),
            };

            // The root page can't show without a Detail.
            openPageAsRoot(detail = new NavigationPage(new WelcomeStarterPage()));
        }

        /// <summary>
        /// Raised only for MainMenuSelectedItem, after each non-null selection, once the chosen
        /// page has started to open.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Assigned once in the constructor and never replaced or changed afterwards. The entries
        /// keep the order in which they are listed there.
        /// </summary>
        public List<MainMenuEntry> MainMenuEntries { get; }

        /// <summary>
        /// Choosing an entry opens its page; the selection then clears, so the same entry can be
        /// chosen again.
        /// </summary>
        public MainMenuEntry MainMenuSelectedItem
        {
            // Always null. After the change notice raised below, anything bound here reads back no
            // selection, so the same entry can be chosen again straight away.
            get => null;
            set
            {
                // A null arrives when the bound list clears its own selection after the notice.
                // Returning here opens nothing and raises no second notice.
                if (value == null)
                {
                    return;
                }

                // Open starts the navigation but does not wait for it, so the notice below is
                // raised while the new page may still be appearing.
                Open(value);
                // The getter answers null, so this notice tells the list that the selection is now
                // empty.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MainMenuSelectedItem)));
            }
        }

        /// <summary>
        /// A popup page opens above the pages, a modal one above the gallery, a pushed one on the
        /// navigation of the gallery's page, any other as the gallery's page inside a
        /// NavigationPage.
        /// </summary>
        void Open(MainMenuEntry entry)
        {
            // A new page is made on every choice, so choosing an entry again shows a fresh page,
            // not one left over from an earlier choice.
            var page = entry.CreatePage();

            // The page's type is tested before the entry's flags, so a PopupPage opens as a popup
            // even when its entry is marked modal or pushed.
            if (page is PopupPage popup)
            {
                // Goes onto the popup plug-in's own stack, so neither navigation nor detail
                // changes. The returned task is not awaited.
                PopupNavigation.Instance.PushAsync(popup);
            }
            else if (entry.Modal)
            {
                // Not awaited, and detail is left as it was, so closing the modal page returns to
                // the same gallery page.
                navigation.PushModalAsync(page);
            }
            else if (entry.Pushed)
            {
                // The page goes on top of the current gallery page's stack. For example, Empty
                // State chosen while the starting page shows gets a back step to the starting
                // page.
                detail.PushAsync(page);
                // The same detail is passed again, now with the pushed page on top. No new
                // NavigationPage is made, so the earlier stack is kept.
                openPageAsRoot(detail);
            }
            else
            {
                // The chosen page becomes the base of a new NavigationPage. The old detail and
                // everything pushed onto it are dropped, and later pushed entries stack on this
                // new one.
                openPageAsRoot(detail = new NavigationPage(page));
            }
        }
    }

    /// <summary>
    /// A menu entry: the icon and name it shows, and the page it opens.
    /// </summary>
    public class MainMenuEntry
    {
        /// <summary>
        /// Both flags default to false, which gives the plain path that replaces the gallery page.
        /// If both are true, Open shows the page modally, because it tests Modal before Pushed.
        /// </summary>
        public MainMenuEntry(string icon, string name, Func<Page> createPage, bool modal = false, bool pushed = false)
        {
            Icon = icon;
            Name = name;
            CreatePage = createPage;
            Modal = modal;
            Pushed = pushed;
        }

        public string Icon { get; }

        public string Name { get; }

        /// <summary>
        /// Called by Open on every choice and never at construction, so an entry's page is built
        /// only when it is chosen, and anew each time.
        /// </summary>
        public Func<Page> CreatePage { get; }

        /// <summary>
        /// The page closes itself with PopModalAsync, so it opens modally.
        /// </summary>
        public bool Modal { get; }

        /// <summary>
        /// The page goes back with PopAsync, so it opens on the gallery page's navigation.
        /// </summary>
        public bool Pushed { get; }
    }
}
