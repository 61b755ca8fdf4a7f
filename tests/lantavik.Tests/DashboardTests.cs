using System;
using System.Collections.Generic;
using System.Linq;
using FFImageLoading.Forms;
using Host;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace lantavik.Tests
{
    public class DashboardTests
    {
        readonly RootMasterDetailPage root;

        public DashboardTests()
        {
            Phone.Start(rootPage: typeof(RootMasterDetailPage));
            root = Ui.On(() => (RootMasterDetailPage)Application.Current.MainPage);
        }

        /// <summary>
        /// Chooses the gallery menu's entry of that name, as a user does.
        /// </summary>
        void Choose(string name)
        {
            Ui.Do(() => root.IsPresented = true);
            var list = Ui.Find<ListView>();
            Ui.Do(() => list.SelectedItem = ((MainMenuViewModel)list.BindingContext).MainMenuEntries.Single(entry => entry.Name == name));
        }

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
        public void EachPageOpensFromTheGalleryWithItsData(string name, Type pageType, string text, string otherText)
        {
            Choose(name);

            Assert.IsType(pageType, Ui.Screen);
            Assert.Contains(text, Ui.Text);
            Assert.Contains(otherText, Ui.Text);
        }

        [Fact]
        public void TappingADashboardCardShowsAnAlert()
        {
            var alerts = new List<AlertArguments>();
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => alerts.Add(alert));
            try
            {
                Choose("Dashboard Cards");
                // The phone stand-in renders no page, so a page keeps its alerts until a platform
                // takes it up; the test takes up the gallery as a platform would.
                Ui.Do(() => root.IsPlatformEnabled = true);

                Ui.Tap(Ui.Label("Jazz nights are back in town"));

                Assert.Equal("Card Tapped!", alerts.Single().Title);
                Assert.Equal("You have tapped a Card", alerts.Single().Message);
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            }
        }

        [Fact]
        public void EachDashboardShowsTheBackdropItsPageChooses()
        {
            Choose("Images Dashboard");
            Assert.Equal(9, Ui.All<CachedImage>(Ui.Screen).Count);
            Assert.DoesNotContain(Ui.All<BoxView>(Ui.Screen), box => box.CornerRadius.TopLeft == 25);

            Choose("Icons Dashboard");
            Assert.Empty(Ui.All<CachedImage>(Ui.Screen));
            Assert.Equal(9, Ui.All<BoxView>(Ui.Screen).Count(box => box.CornerRadius.TopLeft == 25));

            Choose("Flat Dashboard");
            Assert.Empty(Ui.All<CachedImage>(Ui.Screen));
            Assert.Equal(Color.FromHex("#F44336"), Ui.All<BoxView>(Ui.Screen).First().BackgroundColor);
        }

        [Fact]
        public void TheTilesShowNotificationsApartFromApps()
        {
            Choose("Dashboard Multiple Tiles");

            var notifications = Ui.All<DashboardAppNotificationItemTemplate>(Ui.Screen);
            Assert.Equal(new[] { "Messages", "Calendar" }, notifications.Select(tile => ((NavigationItem)tile.BindingContext).Name));
            Assert.Equal(4, Ui.All<DashboardVariantItemTemplate>(Ui.Screen).Count);
        }
    }
}
