/*
 * Checks the dashboard and navigation samples of the gallery, and the performance dashboard that
 * opens as a modal above it. Each test starts a fresh phone with RootMasterDetailPage and keeps
 * that page in root, so the modal stack can be inspected. ChoosePeriod changes the period through
 * the Picker's SelectedItem. Shown reads a chart's label texts, which for line and bar charts
 * alternate value and name per entry. Period changes are verified through those label lists, the
 * chart's WidthRequest and the percentage texts.
 */
using System;
using System.Linq;
using FFImageLoading.Forms;
using Host;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class DashboardTests
    {
        /// <summary>
        /// The root page is read once after start-up; the performance dashboard tests check its
        /// modal stack.
        /// </summary>
        readonly RootMasterDetailPage root;

        public DashboardTests()
        {
            Phone.Start(rootPage: typeof(RootMasterDetailPage));
            root = Ui.On(() => (RootMasterDetailPage)Application.Current.MainPage);
        }

        /// <summary>
        /// Sets the period by assigning SelectedItem on the picker that Ui.Find returns, inside
        /// Ui.Do, instead of opening the picker as a user would.
        /// </summary>
        static void ChoosePeriod(string period)
        {
            var picker = Ui.Find<Picker>();
            Ui.Do(() => picker.SelectedItem = period);
        }

        /// <summary>
        /// The labels and value labels that a chart shows, entry by entry.
        /// </summary>
        static string[] Shown<T>() where T : View
        {
            var chart = Ui.Find<T>();
            // Texts come back in tree order. For the weekly line chart that gives value then day,
            // as in 12, Mon, 18, Tue.
            return Ui.All<Label>(chart).Select(label => label.Text).ToArray();
        }

        /// <summary>
        /// Each row names a gallery entry, the page type it must open, and two texts that must both
        /// appear somewhere in Ui.Text.
        /// </summary>
        [Theory]
        [InlineData("Dashboard Cards", typeof(DashboardCardsPage), "Five ways to brew better coffee", "FOOD")]
        [InlineData("Dashboard Multiple Tiles", typeof(DashboardMultipleTilesPage), "You have 3 unread messages.", "Movies")]
        [InlineData("Flat Dashboard", typeof(FlatDashboardPage), "Articles", "Timelines")]
        [InlineData("Icons Dashboard", typeof(IconsDashboardPage), "Social", "Forms")]
        [InlineData("Images Dashboard", typeof(ImagesDashboardPage), "Movies", "Walkthroughs")]
        [InlineData("Navigation Flat List", typeof(NavigationFlatListPage), "E-commerce", "8 items")]
        [InlineData("Navigation List With Icons", typeof(NavigationListWithIconsPage), "Dashboards", "6 items")]
        [InlineData("Navigation List With Images", typeof(NavigationListWithImagesPage), "Navigation", "5 items")]
        [InlineData("Navigation Cards List", typeof(NavigationCardsListPage), "Walkthroughs", "7 items")]
        [InlineData("Navigation Cards Description List", typeof(NavigationCardsDescriptionListPage), "Sample screens", "Logins, sign-ups and settings.")]
        [InlineData("Employee Performance", typeof(EmployeePerformanceDashboardPage), "Maria Lopez", "DESIGN")]
        public void EachPageOpensFromTheGalleryWithItsData(string name, Type pageType, string text, string otherText)
        {
            Ui.Open(name);

            Assert.IsType(pageType, Ui.Screen);
            Assert.Contains(text, Ui.Text);
            Assert.Contains(otherText, Ui.Text);
        }

        [Fact]
        public void TappingADashboardCardShowsAnAlert()
        {
            Ui.Open("Dashboard Cards");

            Ui.Tap("Jazz nights are back in town");

            var alert = Assert.Single(Alerts.Shown);
            Assert.Equal("Card Tapped!", alert.Title);
            Assert.Equal("You have tapped a Card", alert.Message);
        }

        [Fact]
        public void EachDashboardShowsTheBackdropItsPageChooses()
        {
            Ui.Open("Images Dashboard");
            // The images dashboard has nine CachedImage backdrops and no box with a top-left
            // corner radius of 25. The icons dashboard has no images and nine such boxes. The flat
            // dashboard has no images, and its first box must be #F44336.
            Assert.Equal(9, Ui.All<CachedImage>(Ui.Screen).Count);
            Assert.DoesNotContain(Ui.All<BoxView>(Ui.Screen), box => box.CornerRadius.TopLeft == 25);

            Ui.Open("Icons Dashboard");
            Assert.Empty(Ui.All<CachedImage>(Ui.Screen));
            Assert.Equal(9, Ui.All<BoxView>(Ui.Screen).Count(box => box.CornerRadius.TopLeft == 25));

            Ui.Open("Flat Dashboard");
            Assert.Empty(Ui.All<CachedImage>(Ui.Screen));
            Assert.Equal(Color.FromHex("#F44336"), Ui.All<BoxView>(Ui.Screen).First().BackgroundColor);
        }

        [Fact]
        public void TheTilesShowNotificationsApartFromApps()
        {
            Ui.Open("Dashboard Multiple Tiles");

            // The two notification tiles are told apart from the four app tiles by their template
            // type. Their order follows the bound NavigationItem names.
            var notifications = Ui.All<DashboardAppNotificationItemTemplate>(Ui.Screen);
            Assert.Equal(new[] { "Messages", "Calendar" }, notifications.Select(tile => ((NavigationItem)tile.BindingContext).Name));
            Assert.Equal(4, Ui.All<DashboardVariantItemTemplate>(Ui.Screen).Count);
        }

        [Fact]
        public void TheDashboardOpensAboveTheGalleryWithTheTeamsTasks()
        {
            Ui.Open("Performance Dashboard");

            Assert.IsType<PerformanceDashboardMainPage>(Ui.Screen);
            // The dashboard must be the root's only modal, wrapped in
            // PerformanceDashboardNavigationPage, with PerformanceDashboardMainPage as the visible
            // screen.
            Assert.IsType<PerformanceDashboardNavigationPage>(Ui.On(() => root.Navigation.ModalStack.Single()));
            var text = Ui.Text;
            Assert.Contains("This week", text);
            Assert.Contains("Overdue", text);
            Assert.Contains("Team member", text);
            Assert.Contains("Amara Okafor", text);
            Assert.Contains("DEVELOPMENT", text);
            Assert.Contains("91%", text);
            // The weekly chart has seven entries of value and day, so Shown returns fourteen
            // strings.
            Assert.Equal(new[] { "12", "Mon", "18", "Tue", "15", "Wed", "21", "Thu", "17", "Fri", "4", "Sat", "2", "Sun" }, Shown<LineChart>());
        }

        [Fact]
        public void ChoosingAPeriodShowsItsTasksInAChartAsWideAsItNeeds()
        {
            Ui.Open("Performance Dashboard");

            // This month gives 60 strings, or 30 entries of value and label, and the chart
            // requests a width of 700.
            ChoosePeriod("This month");
            Assert.Equal(60, Shown<LineChart>().Length);
            Assert.Equal(700, Ui.Find<LineChart>().WidthRequest);

            ChoosePeriod("This year");
            Assert.Equal(new[] { "310", "Jan", "285", "Feb" }, Shown<LineChart>().Take(4));
            // This year brings WidthRequest back to -1, the Xamarin.Forms value for no explicit
            // request, so the chart takes its normal width.
            Assert.Equal(-1, Ui.Find<LineChart>().WidthRequest);
            Assert.Contains("This year", Ui.Text);
        }

        [Fact]
        public void TheCloseButtonTakesTheDashboardAway()
        {
            Ui.Open("Performance Dashboard");

            // The close control is found by its image file name. Closing must empty the root's
            // modal stack and leave MainMenuPage showing.
            Ui.Tap("close_icon.png");

            Assert.Empty(Ui.On(() => root.Navigation.ModalStack));
            Assert.IsType<MainMenuPage>(Ui.Screen);
        }

        [Fact]
        public void ChoosingATeamMemberOpensTheirDashboardForTheChosenPeriod()
        {
            Ui.Open("Performance Dashboard");

            // The member's page starts at 82% and must change to 81% after This year is chosen.
            // The bar chart, the Services tab's line chart and the Worked hours tab must then show
            // yearly figures.
            Ui.Tap(Ui.Label("Lukas Meyer"));

            Assert.IsType<EmployeePerformanceDashboardPage>(Ui.Screen);
            Assert.Contains("Lukas Meyer", Ui.Text);
            Assert.Contains("SUPPORT", Ui.Text);
            Assert.Contains("82%", Ui.Text);

            ChoosePeriod("This year");

            Assert.Contains("81%", Ui.Text);
            Assert.Equal(new[] { "72", "Jan" }, Shown<BarChart>().Take(2));
            Ui.Tap("Services");
            Assert.Equal(new[] { "290", "Jan" }, Shown<LineChart>().Take(2));
            Ui.Tap("Worked hours");
            Assert.Contains("1150", Ui.Text);
        }

        [Fact]
        public void TappingTheEmployeeCardOpensTheirProfile()
        {
            Ui.Open("Performance Dashboard");
            Ui.Tap(Ui.Label("Lukas Meyer"));

            Ui.Tap(Ui.Find<EmployeeCardTemplate>());

            Assert.IsType<EmployeeProfileDashboardPage>(Ui.Screen);
            Assert.Equal("Lukas Meyer", Ui.Screen.Title);
            // Labels with null text are dropped, leaving the profile's visible texts in order:
            // name, team, then value and caption pairs ending with the 57% score.
            Assert.Equal(new[] { "Lukas Meyer", "SUPPORT", "9", "Open", "12", "Closed", "57%", "Score" }, Ui.All<Label>(Ui.Screen).Select(label => label.Text).Where(text => text != null));
        }

        [Fact]
        public void AnAvatarsDotShowsItsStatusColour()
        {
            Ui.Open("Performance Dashboard");

            // Each AvatarWithStatus holds exactly one BoxView as its dot. The five dot colours are
            // compared, in list order, with colour resources read from the running application.
            var dots = Ui.All<AvatarWithStatus>(Ui.Screen).Select(avatar => Ui.All<BoxView>(avatar).Single().Color).ToList();
            var colour = (string key) => Ui.On(() => (Color)Application.Current.Resources[key]);
            Assert.Equal(new[] { colour("OkColor"), colour("ErrorColor"), colour("WarningColor"), colour("DisabledColor"), colour("OkColor") }, dots);
        }

        [Fact]
        public void AScorecardLightsTheArrowOfItsChange()
        {
            Ui.Open("Performance Dashboard");

            var cards = Ui.All<PerformanceDashboardScorecardTemplate>(Ui.Screen);
            // A scorecard's first two labels are its arrows, and the lit arrow has opacity 1 while
            // the other has 0.6. The first card lights its first arrow in OkColor, and the third
            // card lights its second arrow.
            var arrows = cards.Select(card => Ui.All<Label>(card).Take(2).Select(arrow => arrow.Opacity).ToArray()).ToList();
            Assert.Equal(new[] { 1, 0.6 }, arrows[0]);
            Assert.Equal(new[] { 0.6, 1 }, arrows[2]);
            var okColour = Ui.On(() => (Color)Application.Current.Resources["OkColor"]);
            Assert.Equal(okColour, Ui.All<Label>(cards[0]).First().TextColor);
        }

        [Fact]
        public void TheChartsShowTheirEntriesAsThePageSetsThem()
        {
            Ui.Open("Employee Performance");
            // The first bar must draw in #518DD8 with progress written as 3/6, that is 0.5.
            Assert.Equal(Color.FromHex("#518DD8"), Ui.All<ProgressBar>(Ui.Find<BarChart>()).First().ProgressColor);
            Assert.Equal(3 / 6d, Ui.All<ProgressBar>(Ui.Find<BarChart>()).First().Progress);

            Ui.Tap("Worked hours");
            var hours = Ui.Find<DonutChart>();

            // The donut's labels alternate one with null text and a category name. The three
            // progress values, rounded to three places, add up to 1.001, as shares of one whole
            // would after rounding.
            Assert.Equal(new[] { null, "Development", null, "Meetings", null, "Support" }, Ui.All<Label>(hours).Select(label => label.Text));
            Assert.Equal(new[] { 0.632, 0.211, 0.158 }, Ui.All<ProgressBar>(hours).Select(bar => System.Math.Round(bar.Progress, 3)));
        }
    }
}
