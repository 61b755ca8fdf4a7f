/*
 * Checks the movie gallery screens. Each screen must open with its data, and a poster or featured
 * card must open the matching detail. The trailer must play full screen, locked to landscape until
 * the player closes. The highlights overlay colour must follow the carousel drag. Every test
 * starts a fresh phone on RootMasterDetailPage. Text checks pass each expected block to
 * Assert.Contains against Ui.Texts.
 */
using System;
using System.Linq;
using FFImageLoading.Forms;
using Host;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace lantavik.Tests
{
    public class MovieTests
    {
        public MovieTests()
        {
            Phone.Start(rootPage: typeof(RootMasterDetailPage));
        }

        /// <summary>
        /// The carousel is looked up again on each read, so it reflects the screen shown at that
        /// moment.
        /// </summary>
        static ExtendedCarouselViewControl Carousel => Ui.Find<ExtendedCarouselViewControl>();

        /// <summary>
        /// The params array lets the detail case check two separate text blocks while the other
        /// cases check one.
        /// </summary>
        [Theory]
        [InlineData("Movies", typeof(MoviesMainPage), "Now showing\nTop rated\nComing soon\nThe Lighthouse Keeper's Daughter\nInes Halvorsen\n&#xE93B;")]
        [InlineData("Movie detail", typeof(MovieDetailPage), "The Lighthouse Keeper's Daughter\nInes Halvorsen\n(Watch trailer)", "8.1\nDRAMA\nMYSTERY\nMaya Lindqvist\n:\nOren Baptiste\n:\nClara Idowu")]
        [InlineData("Video carousel highlights", typeof(VideoCarouselHighlightsPage), "&#xE9C4;\nWatch anywhere\nStart a film on your phone and finish it on the big screen.\n&#xE945;")]
        public void EachMovieScreenOpensFromTheGalleryWithItsData(string name, Type pageType, params string[] texts)
        {
            var page = Ui.Open(name);

            Assert.IsType(pageType, page);
            Assert.All(texts, text => Assert.Contains(text, Ui.Texts));
        }

        [Fact]
        public void TappingAPosterOpensThatMovie()
        {
            Ui.Open("Movies");
            // Index 1 is the second section, taken as top rated. Its first poster must open that
            // section's film, not the one featured at the top.
            var topRated = Ui.All<MoviesSectionTemplate>(Ui.Screen)[1];

            Ui.Tap(Ui.All<CachedImage>(topRated).First());

            Assert.IsType<MovieDetailPage>(Ui.Screen);
            Assert.Contains("Winter Orchard\nTomas Eriksen\n(Watch trailer)\nThree sisters come home", Ui.Texts);
            Assert.Contains("8.8\nDRAMA\nFAMILY\nAstrid Nyberg\n:\nLena Vogel", Ui.Texts);
        }

        [Fact]
        public void TheTrailerPlaysInFullScreenLockedInLandscapeUntilTheDetailShowsAgain()
        {
            Ui.Open("Movie detail");

            Ui.Tap(Ui.Button("Watch trailer"));

            var player = Ui.Find<UXDivers.Grial.VideoPlayer>();
            // The source, playing flag and full-screen flag are compared as one tuple, so a single
            // failure reports all three values.
            Assert.Equal(("movie_trailer_01.mp4", true, true), (player.Source, player.IsPlaying, player.IsFullScreen));
            Assert.Equal(OrientationLock.Landscape, OrientationLockService.Locked);
            Assert.Equal(DeviceOrientation.Landscape, Device.Info.CurrentOrientation);

            // Closing the player must release the lock to Unspecified and put the device back in
            // portrait on the same detail page.
            Ui.Tap("&#xE947;");

            Assert.IsType<MovieDetailPage>(Ui.Screen);
            Assert.Equal(OrientationLock.Unspecified, OrientationLockService.Locked);
            Assert.Equal(DeviceOrientation.Portrait, Device.Info.CurrentOrientation);
        }

        [Fact]
        public void TheFeaturedMoviesOpenAtTheMovieShownAndPlayTheirTrailers()
        {
            var main = Ui.Open("Movies");

            // The first BoxView on the movies screen opens FeaturedMoviesPage, hosted in a
            // MoviesNavigationPage.
            Ui.Tap(Ui.Find<BoxView>());

            Assert.IsType<FeaturedMoviesPage>(Ui.Screen);
            Assert.IsType<MoviesNavigationPage>(Ui.On(() => Ui.Screen.Parent));
            Assert.Contains("The Lighthouse Keeper's Daughter\nInes Halvorsen\n&#xE93B;", Ui.Texts);

            // A swipe of 1 moves one whole item, to the second featured film; the glyph tap after
            // it opens that film's detail.
            Ui.Swipe(1);
            Assert.Contains("Night Shift at the Orbit Diner\nSam Okafor\n&#xE93B;", Ui.Texts);

            Ui.Tap("&#xE93B;");
            Assert.Contains("(Watch trailer)\nOverview\nA roadside diner on a lunar highway", Ui.Texts);
            Assert.Contains("7.4\nCOMEDY\nSCI-FI\nCAST:\nLeo Marchetti\n:\nPriya Raman", Ui.Texts);

            Ui.Tap(Ui.Button("Watch trailer"));
            Assert.Equal("movie_trailer_02.mp4", Ui.Find<UXDivers.Grial.VideoPlayer>().Source);
            Assert.Equal(OrientationLock.Landscape, OrientationLockService.Locked);

            Ui.Tap("&#xE947;");
            Assert.IsType<FeaturedMoviesPage>(Ui.Screen);
            Assert.Equal(OrientationLock.Unspecified, OrientationLockService.Locked);

            // Going back returns the very same main page instance, now showing the film last
            // swiped to.
            Ui.Back();
            Assert.Same(main, Ui.Screen);
            Assert.Contains("Night Shift at the Orbit Diner\nSam Okafor", Ui.Texts);
        }

        [Fact]
        public void TheOverlayTakesTheColourOfTheHighlightShownAndBlendsTowardTheOneDragged()
        {
            Ui.Open("Video carousel highlights");
            var overlay = Ui.Find<BoxView>();
            // These are the overlay colours of the first and second highlights.
            Color watch = Color.FromHex("#3F51B5"), keep = Color.FromHex("#E91E63");

            Assert.Equal(watch, overlay.BackgroundColor);

            // A half drag blends the red channels halfway. 0x3F is 63/255 ≈ 0.247 and 0xE9 is
            // 233/255 ≈ 0.914, so the expected red is ≈ 0.580, checked to 3 decimals. The first
            // highlight's text is still shown.
            Ui.Swipe(0.5);
            Assert.Equal((watch.R + keep.R) / 2, overlay.BackgroundColor.R, 3);
            Assert.Contains("Watch anywhere", Ui.Texts);

            Ui.Swipe(1);
            Assert.Equal(keep, overlay.BackgroundColor);
            Assert.Contains("&#xE98F;\nKeep it for later\nSave films to your phone", Ui.Texts);

            // Dragging back half a step from the second item targets the first item as NextItem
            // and gives the same midpoint, so the blend works in both directions.
            Ui.Swipe(-0.5);
            Assert.Same(Carousel.ItemsSource.Cast<object>().First(), Carousel.NextItem);
            Assert.Equal((watch.R + keep.R) / 2, overlay.BackgroundColor.R, 3);
        }

        [Fact]
        public void TheCloseIconClosesTheVideoHighlights()
        {
            Ui.Open("Video carousel highlights");

            Ui.Tap("&#xE945;");

            // The close icon must empty MainPage's modal stack and return to MainMenuPage.
            Assert.Empty(Ui.On(() => Application.Current.MainPage.Navigation.ModalStack));
            Assert.IsType<MainMenuPage>(Ui.Screen);
        }
    }
}
