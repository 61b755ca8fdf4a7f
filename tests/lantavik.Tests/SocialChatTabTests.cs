/*
 * Covers the chat pages, the tab-control samples, badges, the gallery image preview, the tab page,
 * tab style dictionaries, notification rows and item templates that no page uses yet. Some tests
 * open a gallery screen and walk its element tree with Ui.All and Ui.Find. Others build a template
 * on the UI thread with a hand-made BindingContext and read its labels through Texts. Tab finds a
 * header by its text or its icon glyph, so the custom sample, whose headers carry glyphs, shares
 * the theory with the other samples.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Host;
using UXDivers.Grial;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class SocialChatTabTests
    {
        /// <summary>
        /// Kept so the tab-page test can reach the Detail navigation page.
        /// </summary>
        readonly RootMasterDetailPage root;

        public SocialChatTabTests()
        {
            Phone.Start(rootPage: typeof(RootMasterDetailPage));
            root = Ui.On(() => (RootMasterDetailPage)Application.Current.MainPage);
        }

        static TabItem Tab(string text) => Ui.Find<TabItem>(tab => tab.Text == text || tab.IconText == text);

        [Theory]
        [InlineData("Chat Messages", typeof(ChatMessagesListPage), typeof(ChatLeftMessageItemTemplate), typeof(ChatRightMessageItemTemplate))]
        [InlineData("Chat Timeline", typeof(ChatTimelinePage), typeof(ChatTimelineIncomingItemTemplate), typeof(ChatTimelineOutgoingItemTemplate))]
        public void AChatPageShowsInboundMessagesWithTheIncomingTemplateAndTheUsersOwnWithTheOutgoingOne(string name, Type pageType, Type inbound, Type outbound)
        {
            var page = Ui.Open(name);

            Assert.IsType(pageType, page);
            var messages = Ui.On(() => ((ChatMessagesListViewModel)page.BindingContext).Messages);
            // The GetType equality keeps only rows whose exact type is one of the two templates.
            var rows = Ui.All<ContentView>(page).Where(view => view.GetType() == inbound || view.GetType() == outbound).ToList();
            // One row per message in the view model.
            Assert.Equal(messages.Count, rows.Count);
            // IsInbound true must use the inbound template and false the outbound one.
            Assert.All(rows, row => Assert.Equal(((ChatMessage)row.BindingContext).IsInbound ? inbound : outbound, row.GetType()));
            // At least one outgoing row must exist, so the theory can't pass with inbound messages
            // alone.
            Assert.Contains(rows, row => row.GetType() == outbound);
            Assert.Contains("Are we still meeting this afternoon?", Ui.Text);
            Assert.Contains("Clare Japi", Ui.Text);
        }

        [Theory]
        [InlineData("Tab Control Android", typeof(TabControlAndroidSamplePage), "Friends", "Chat Timeline")]
        [InlineData("Tab Control iOS", typeof(TabControliOSSamplePage), "Friends", "Chat Timeline")]
        [InlineData("Tab Control Bottom Placement", typeof(TabControlBottomPlacementSamplePage), "Friends", "Chat Timeline")]
        [InlineData("Tab Control Custom", typeof(TabControlCustomSamplePage), "\uEA23", "\uE9B2")]
        public void ATabSampleOpensOnItsFirstTabAndATapOnAHeaderSwitchesTabs(string name, Type pageType, string friends, string chat)
        {
            var page = Ui.Open(name);

            Assert.IsType(pageType, page);
            var control = Ui.Find<TabControl>();
            // The first tab is selected as soon as the sample opens.
            Assert.True(Ui.On(() => control.Tabs[0].IsSelected));

            Ui.Tap(Tab(friends));
            Assert.Contains("Lisbon", Ui.Text);
            Assert.DoesNotContain("See you both there!", Ui.Text);
            // The friends tab shows five friend rows and none of the chat text.
            Assert.Equal(5, Ui.All<FriendItemTemplate>(page).Count);

            Ui.Tap(Tab(chat));
            Assert.Contains("See you both there!", Ui.Text);
            Assert.DoesNotContain("Lisbon", Ui.Text);
            var tabs = new[] { Tab(friends), Tab(chat) };
            // After the switch, only the chat header is selected.
            Assert.Equal(new[] { false, true }, Ui.On(() => tabs.Select(tab => tab.IsSelected).ToArray()));
        }

        [Theory]
        [InlineData("Tab Control Android")]
        [InlineData("Tab Control iOS")]
        public void ADisabledTabStaysUnselectedWhenTapped(string name)
        {
            Ui.Open(name);
            // Only the Android and iOS samples are listed here, as these carry a tab named
            // "Disabled Tab".
            var disabled = Tab("Disabled Tab");

            Ui.Tap(disabled);

            Assert.False(Ui.On(() => disabled.IsSelected));
            var friends = Tab("Friends");
            // The tap leaves Friends selected, so the disabled tab's content text never appears.
            Assert.True(Ui.On(() => friends.IsSelected));
            Assert.DoesNotContain("Content disabled", Ui.Text);
        }

        [Fact]
        public void ABadgeShowsOnTheHeaderOfATabWithBadgeTextOnly()
        {
            Ui.Open("Tab Control Custom");
            var tabs = Ui.All<TabItem>(Ui.Screen);

            // Single fails unless the second header holds exactly one badge, and the first header
            // must hold none.
            var badge = Ui.All<Badge>(tabs[1]).Single();
            Assert.Equal("7", Ui.On(() => badge.Text));
            Assert.Empty(Ui.All<Badge>(tabs[0]));
        }

        [Fact]
        public void AGalleryImageOpensItsPreviewWhichZoomsOnDoubleTapAndCloses()
        {
            Ui.Open("Tab Control Custom");
            // The third tab holds the gallery of nine images.
            Ui.Tap(Ui.All<TabItem>(Ui.Screen)[2]);
            var images = Ui.All<SocialGalleryImage>(Ui.Screen);
            Assert.Equal(9, images.Count);
            Assert.Contains("Clare Japi", Ui.Text);
            Assert.Contains("10+", Ui.Text);

            // The second image opens the preview, whose source URL ends in article_01.jpg.
            Ui.Tap(images[1]);

            Assert.IsType<SocialGalleryImagePreviewPage>(Ui.Screen);
            var image = Ui.Find<FFImageLoading.Forms.CachedImage>();
            Assert.EndsWith("article_01.jpg", Ui.On(() => ((UriImageSource)image.Source).Uri.ToString()));

            // Each tap toggles the scale between 1 and 2. The change is awaited by polling, not
            // read at once.
            Ui.Tap(image);
            WaitFor(() => image.Scale == 2);
            Ui.Tap(image);
            WaitFor(() => image.Scale == 1);

            Ui.Tap(Ui.Label("\uE947"));
            Assert.IsType<TabControlCustomSamplePage>(Ui.Screen);
        }

        /// <summary>
        /// Polls up to 100 times, 20 ms apart, so for about two seconds, and stops as soon as done
        /// is true. The final assert fails the test if the condition is still false, and every
        /// check runs through Ui.On.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !Ui.On(done); i++)
            {
                Thread.Sleep(20);
            }
            Assert.True(Ui.On(done));
        }

        [Fact]
        public void TheTabPageSwitchesBetweenItsPages()
        {
            Ui.Open("Tabs");
            // The TabPage is the current page of the Detail navigation page; setting CurrentPage
            // to Children[2] must show "Page 3".
            var page = Ui.On(() => (TabPage)((NavigationPage)root.Detail).CurrentPage);

            Assert.Equal("Page 1", Ui.Screen.Title);
            Ui.Do(() => page.CurrentPage = page.Children[2]);
            Assert.Equal("Page 3", Ui.Screen.Title);
        }

        [Theory]
        [InlineData("AndroidTabResources", "AndroidTabStyle")]
        [InlineData("CustomTabResources", "CustomTabStyle")]
        [InlineData("DotTabResources", "DotTabStyle")]
        [InlineData("IOSTabResources", "iOSTabStyle")]
        [InlineData("SegmentedTabResources", "SegmentedTabStyle")]
        [InlineData("SimpleTabResources", "SimpleTabStyle")]
        public void EachTabDictionaryIsFoundByItsPathUnderStyles(string name, string style)
        {
            var path = "Styles/TabControl/" + name + ".xaml";
            var resources = Ui.On(() =>
            {
                var dictionary = new ResourceDictionary();
                // Loads the dictionary from App's assembly by the relative path
                // "/Styles/TabControl/<name>.xaml". A wrong path fails here, before the style
                // lookup.
                dictionary.SetAndLoadSource(new Uri("/" + path, UriKind.Relative), path, typeof(App).GetTypeInfo().Assembly, null);
                return dictionary;
            });

            Assert.IsType<Style>(Ui.On(() => resources[style]));
        }

        [Theory]
        [InlineData(NotificationType.Confirmation, "AccentColor", "\uE903")]
        [InlineData(NotificationType.Notification, "NotificationColor", "\uE9B1")]
        [InlineData(NotificationType.Success, "OkColor", "\uE938")]
        [InlineData(NotificationType.Error, "ErrorColor", "\uE945")]
        [InlineData(NotificationType.Warning, "WarningColor", "\uE9E4")]
        public void ANotificationShowsTheColourAndIconOfItsKind(NotificationType type, string colour, string icon)
        {
            // An anonymous object with Type, Title and Description serves as the binding context
            // of a row built on the UI thread.
            var row = Ui.On(() => new NotificationsListItemTemplate { BindingContext = new { Type = type, Title = "Backup", Description = "Done at 9:00" } });

            var shape = Ui.All<BoxView>(row).First();
            Assert.Equal(Ui.On(() => Application.Current.Resources[colour]), Ui.On(() => shape.BackgroundColor));
            // The first three non-empty texts are the icon, the title and the description, in that
            // order.
            Assert.Equal(new[] { icon, "Backup", "Done at 9:00" }, Texts(() => row).Take(3));
        }

        [Fact]
        public void TheTemplatesThatNoPageUsesYetShowTheirItems()
        {
            // Real items from the view models feed the templates below.
            var friend = Ui.On(() => new SocialViewModel().Related.Friends[0]);
            var message = Ui.On(() => new ChatMessagesListViewModel().Messages[0]);

            // The length filter drops single-character texts, leaving name, time and place.
            Assert.Equal(new[] { "Anna Sorel", "2 min ago", "Lisbon" }, Texts(() => new ContactItemTemplate { BindingContext = friend }).Where(text => text.Length > 1));
            Assert.Equal(new[] { "Anna Sorel" }, Texts(() => new VerticalContactsItemTemplate { BindingContext = friend }));
            Assert.Equal(new[] { "Hi", "9:00 am" }, Texts(() => new IncomingMessageItemTemplate { BindingContext = new { Text = "Hi", When = "9:00 am" } }));

            // An unread message with three in its thread and a star: "3" appears among the texts
            // and the glyph comes last.
            var unread = Ui.On(() => new MessageItemTemplate { BindingContext = new { From = message.From, IsRead = false, ThreadCount = 3, HasAttachment = false, When = "9:02 am", Title = "Meeting", Body = message.Body, IsStared = true } });
            Assert.Equal(new[] { "Anna Sorel", "3", "9:02 am", "Meeting", message.Body, "\uE9FD" }, Texts(() => unread));
            var name = Ui.All<Label>(unread).First();
            // With IsRead false, the first label, the sender, is bold.
            Assert.Equal(FontAttributes.Bold, Ui.On(() => name.FontAttributes));
        }

        /// <summary>
        /// Builds the view on the UI thread and returns its label texts in tree order, dropping
        /// null and empty ones.
        /// </summary>
        static string[] Texts(Func<View> view) => Ui.All<Label>(Ui.On(view)).Select(label => label.Text).Where(text => !string.IsNullOrEmpty(text)).ToArray();
    }
}
