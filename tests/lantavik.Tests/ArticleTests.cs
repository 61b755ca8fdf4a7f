/*
 * Drives the article screens of the sample gallery and checks what they show and how they react to
 * taps. The constructor runs before each test and starts the phone with RootMasterDetailPage as
 * its root, so every test opens its screen by menu name from a fresh gallery. Expected texts are
 * matched against Ui.Texts as newline-joined runs, so each string fixes both the content and the
 * order of its lines. The comment tests check the long-press actions and that a deletion stays
 * within one article.
 */
using System;
using System.Linq;
using Host;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class ArticleTests
    {
        public ArticleTests()
        {
            Phone.Start(rootPage: typeof(RootMasterDetailPage));
        }

        /// <summary>
        /// Each row gives the menu name, which must also be the page title, the page type, and one
        /// or more text runs that must all appear. The entity-like strings are compared literally.
        /// </summary>
        [Theory]
        [InlineData("Articles list", typeof(ArticlesListPage), "The bakery that opens at midnight\nFood\n2 days ago")]
        [InlineData("Articles list variant", typeof(ArticlesListVariantPage), "Mei Chen\nWhat a year of four-day weeks taught us\nWork\nYesterday\n&#xEA23;\n77\n&#xE97D;\n498")]
        [InlineData("Articles classic view", typeof(ArticlesClassicViewPage), "Yesterday\nTeams that tried the shorter week kept their output, and most of them do not want to go back.")]
        [InlineData("Articles browser", typeof(ArticlesBrowserPage), "2 hours ago\nThe quiet return of the night train\nTravel\n2 hours ago\nCities plant forests the size of a tennis court", "The bakery that opens at midnight\nFood\n2 days ago\nCities plant forests the size of a tennis court\nEnvironment")]
        [InlineData("Card article", typeof(CardArticlePage), "Related news\nCities plant forests the size of a tennis court\nEnvironment\n3 Comments\nTom Walsh")]
        [InlineData("Curved header article", typeof(CurvedHeaderArticlePage), "Travel\n05\nJAN\n320\n&#xE97D;\n58", "Related news\nCities plant forests the size of a tennis court\n5 hours ago")]
        [InlineData("Parallax header article", typeof(ParallaxHeaderArticlePage), "&#xE97D;\n1.2K\nLikes\n&#xE9B0;\n340\nFollowers", "Ana Pereira, travel editor\n&#xE97D;\n420\n&#xE9AC;\nUruguay\nADMIN\n3 Comments")]
        public void EachArticleScreenOpensFromTheGalleryWithItsData(string name, Type pageType, params string[] texts)
        {
            // Ui.Open returns the page it reached, so the type and title checks use that page
            // directly.
            var page = Ui.Open(name);

            Assert.IsType(pageType, page);
            Assert.Equal(name, page.Title);
            // Assert.All fails on the first run that is not found. A row that passes two runs
            // through params needs both of them on screen.
            Assert.All(texts, text => Assert.Contains(text, Ui.Texts));
        }

        /// <summary>
        /// All three list layouts must lead to the same ArticleDetailPage, so one detail
        /// expectation serves every row. That expectation includes the first comment and its age.
        /// </summary>
        [Theory]
        [InlineData("Articles list")]
        [InlineData("Articles list variant")]
        [InlineData("Articles classic view")]
        public void TappingAnArticleOpensItsDetailWithItsComments(string list)
        {
            Ui.Open(list);

            Ui.Tap(Ui.Label("What a year of four-day weeks taught us"));

            Assert.IsType<ArticleDetailPage>(Ui.Screen);
            Assert.Equal("What a year of four-day weeks taught us", Ui.Screen.Title);
            Assert.Contains("Work\nYesterday\nTeams that tried the shorter week kept their output, and most of them do not want to go back.\nTom Walsh\n1 hour ago", Ui.Texts);
        }

        [Theory]
        [InlineData("Card article")]
        [InlineData("Curved header article")]
        [InlineData("Parallax header article")]
        public void TheAddCommentButtonShowsAnAlert(string name)
        {
            Ui.Open(name);

            Ui.Tap(Ui.Button("Add comment"));

            var alert = Assert.Single(Alerts.Shown);
            Assert.Equal(("Button tapped", "Add comment", "OK"), (alert.Title, alert.Message, alert.Cancel));
        }

        [Fact]
        public void MoreOnACommentShowsAnAlert()
        {
            Ui.Open("Articles list");
            Ui.Tap(Ui.Label("The bakery that opens at midnight"));

            // The hold on the commenter's name, followed by choosing More, must raise exactly one
            // alert. The comment must still be on screen afterwards.
            Ui.Do(() => Touch.Hold(Touch.Find("Mei Chen"), "More"));

            var alert = Assert.Single(Alerts.Shown);
            Assert.Equal(("Button tapped", "More", "OK"), (alert.Title, alert.Message, alert.Cancel));
            Assert.Contains("Mei Chen", Ui.Texts);
        }

        [Fact]
        public void DeleteRemovesThatCommentFromThisArticleOnly()
        {
            Ui.Open("Articles list");
            Ui.Tap(Ui.Label("The bakery that opens at midnight"));

            Ui.Do(() => Touch.Hold(Touch.Find("Mei Chen"), "Delete"));

            Assert.DoesNotContain("Mei Chen", Ui.Texts);
            // The comments around the deleted one must still read as one unbroken run, in their
            // order.
            Assert.Contains("Tom Walsh\n1 hour ago\nTook the Vienna sleeper last spring, best trip I have made.\nAna Pereira", Ui.Texts);

            // The test goes back to the list and opens another article, where the deleted
            // commenter must still appear. The card article must still report three comments, so
            // the deletion touched only the first article's data.
            Ui.Do(() => Host.Screen.Current.Navigation.PopAsync());
            Ui.Tap(Ui.Label("Cities plant forests the size of a tennis court"));
            Assert.Contains("Mei Chen", Ui.Texts);
            Ui.Open("Card article");
            Assert.Contains("3 Comments\nTom Walsh", Ui.Texts);
        }
    }
}
