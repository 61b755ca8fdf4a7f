/*
 * Opens the timeline, document timeline, task browser and task overview screens on a fresh
 * RootMasterDetailPage phone. Rows are checked by template type and bound model, and their texts
 * through Texts in label order. The task tests also compare sign colours with the app's OkColor
 * and ErrorColor resources. They also check that the Projects tab swaps the cards for project
 * groups.
 */
using System.Linq;
using Host;
using UXDivers.Grial;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class TimelineTaskTests
    {
        public TimelineTaskTests()
        {
            Phone.Start(rootPage: typeof(RootMasterDetailPage));
        }

        /// <summary>
        /// The texts of the labels under the element, in order.
        /// </summary>
        static string[] Texts(Element element) => Ui.All<Label>(element).Select(label => label.Text).ToArray();

        [Fact]
        public void TheTimelineShowsTheDaysEventsInOrder()
        {
            Assert.IsType<TimelinePage>(Ui.Open("Timeline"));

            // Five rows; the first row's labels read title, description and time, and its avatar
            // URL ends in friend_01.png.
            var rows = Ui.All<TimelineItemTemplate>(Ui.Screen);
            Assert.Equal(5, rows.Count);
            Assert.Equal(new[] { "Breakfast with Anna", "Going over the week's plans at the corner café.", "8:30 AM" }, Texts(rows[0]));
            Assert.EndsWith("friend_01.png", Ui.On(() => ((UriImageSource)Ui.All<CircleCachedImage>(rows[0]).Single().Source).Uri.ToString()));
        }

        [Fact]
        public void TheDocumentTimelineShowsInboundDocumentsOnTheRightAndOutboundOnTheLeft()
        {
            Assert.IsType<DocumentTimelinePage>(Ui.Open("Document Timeline"));

            // The right template carries the three inbound documents and the left one the two
            // outbound, each list in display order.
            var right = Ui.All<DocumentTimelineRightItemTemplate>(Ui.Screen);
            var left = Ui.All<DocumentTimelineLeftItemTemplate>(Ui.Screen);
            Assert.Equal(new[] { "Request for a quote", "Signed contract", "Payment receipt" }, right.Select(row => ((DocumentTimelineItem)row.BindingContext).Title));
            Assert.Equal(new[] { "Quote for the new office", "First invoice" }, left.Select(row => ((DocumentTimelineItem)row.BindingContext).Title));
            Assert.Contains("By Anna Sorel", Texts(right[0]));
            Assert.Contains("By Clare Japi", Texts(left[0]));
            Assert.Contains("Mar 7, 10:20 AM", Texts(left[1]));
        }

        [Fact]
        public void TheTaskBrowserShowsTheWorkspacesAndATapOnProjectsShowsTheProjects()
        {
            Assert.IsType<TaskBrowserPage>(Ui.Open("Task Browser"));

            var text = Ui.Text;
            Assert.Contains("Monday, March 16", text);
            Assert.Contains("Agenda", text);
            var cards = Ui.All<TaskBrowserCardItemTemplate>(Ui.Screen);
            Assert.Equal(new[] { "Design", "Development", "Marketing" }, cards.Select(card => ((TaskGroup)card.BindingContext).Name));
            var chart = Texts(Ui.All<LineChart>(cards[0]).Single());
            // Except removes the chart's labels, and any duplicates, from the card's texts,
            // leaving only the card's own four texts.
            Assert.Equal(new[] { "24", "Completed tasks", "Design", "6 tasks remaining" }, Texts(cards[0]).Except(chart));
            // Chart labels may be null, so only the non-null day names are compared.
            Assert.Equal(new[] { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" }, chart.Where(label => label != null));

            // The Projects tab replaces the workspace cards with three project groups.
            Ui.Tap(Ui.Find<TabItem>(tab => tab.Text == "Projects"));

            cards = Ui.All<TaskBrowserCardItemTemplate>(Ui.Screen);
            Assert.Equal(new[] { "Mobile app", "Website", "Office move" }, cards.Select(card => ((TaskGroup)card.BindingContext).Name));
            Assert.Contains("15 tasks remaining", Ui.Text);
        }

        [Fact]
        public void TheTaskOverviewShowsTheKindsOfTasksAndEachPersonsChangeInTheColourOfItsSign()
        {
            Assert.IsType<TaskOverviewPage>(Ui.Open("Task Overview"));

            var text = Ui.Text;
            Assert.Contains("March 2020", text);
            var cards = Ui.All<TaskOverviewCardItemTemplate>(Ui.Screen);
            Assert.Equal(new[] { "Urgent", "Maintenance", "Closed" }, cards.Select(card => ((TaskSummary)card.BindingContext).Title));
            Assert.Contains("64", Texts(cards[2]));

            var rows = Ui.All<TasksOverviewListItemTemplate>(Ui.Screen);
            Assert.Equal(5, rows.Count);
            Assert.Contains("DEVELOPMENT", Texts(rows[1]));
            var resources = Application.Current.Resources;
            var ok = (Color)resources["OkColor"];
            var error = (Color)resources["ErrorColor"];
            // The colours must differ, or the loop below couldn't tell a rise from a fall.
            Assert.NotEqual(ok, error);
            // Rows 0 and 3 use OkColor, row 1 uses ErrorColor; "0%" counts as ok. Text colour,
            // border and chart colour must all follow the same rule.
            foreach (var (row, change, color) in new[] { (rows[0], "12%", ok), (rows[1], "-8%", error), (rows[3], "0%", ok) })
            {
                var button = Ui.All<Button>(row).Single();
                Assert.Equal(change, button.Text);
                Assert.Equal(color, button.TextColor);
                Assert.Equal(color, button.BorderColor);
                Assert.Equal(color, Ui.All<LineChart>(row).Single().DefaultEntryColor);
            }
        }
    }
}
