/*
 * Drives the video lecture screen as a user would: sign in, tap a course card and a lecture, then
 * move the UI thread's clock with UiThread.Advance so playback, time reporting and page closing
 * happen without real waiting. The static properties look up the first visible VideoPlayer again
 * on every read, so they follow whichever player is on the screen. Course reads a user's course
 * record through CourseService, which lets a test check the remaining time the app reported. Every
 * test begins with Ui.SignIn, directly or through Play, and that resets the server seed, so no
 * test sees another's server state.
 */
using System;
using System.Linq;
using FormsVideoLibrary;
using Host;
using lantavik.Main;
using lantavik.Services.Operation;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class VideoTests
    {
        /// <summary>
        /// First throws when no VideoPlayer is visible, so reading any of the properties below off
        /// the video screen fails the test.
        /// </summary>
        static VideoPlayer Player => Ui.Find<VideoPlayer>();

        static TimeSpan Position => Ui.On(() => Player.Position);

        static VideoStatus Status => Ui.On(() => Player.Status);

        /// <summary>
        /// The cast assumes the player's source is a UriVideoSource; any other source type throws.
        /// </summary>
        static string Source => Ui.On(() => ((UriVideoSource)Player.Source).Uri);

        /// <summary>
        /// Single throws if the user has no course of that name or more than one.
        /// </summary>
        static ECourse Course(string name, string user = Server.Somchai) =>
            new CourseService().GetCourse(new Guid(user)).Single(course => course.Course == name);

        /// <summary>
        /// Signs in, opens the course's lectures and plays the lecture.
        /// </summary>
        static App Play(string course, string lecture, string user = "somchai", string password = "lesson123")
        {
            // The order matters: each tap navigates, and the next Find searches the page that tap
            // opened.
            var app = Ui.SignIn(user, password);
            // Cards are matched by the ECourse bound to them, not by their text.
            Ui.Tap(Ui.Find<CourseItemTemplate>(card => ((ECourse)card.BindingContext).Course == course));
            Ui.Tap(Ui.Find<LectureItemTemplate>(item => ((ELecture)item.BindingContext).Name == lecture));
            // Checking the page here reports a failed navigation at its cause instead of in a
            // later player read.
            Assert.IsType<VideoPage>(Ui.Screen);
            return app;
        }

        /// <summary>
        /// Playback follows this clock, so 30 seconds here move Position by 30 seconds at normal
        /// speed.
        /// </summary>
        static void Seconds(int seconds) => UiThread.Advance(TimeSpan.FromSeconds(seconds));

        [Fact]
        public void ClosingSavesTheResumePointThatHomeOffers()
        {
            Play("Mathematics M.4", "Sets");
            Assert.Equal(VideoStatus.Playing, Status);

            Seconds(30);
            Assert.Equal(TimeSpan.FromSeconds(30), Position);
            // Leaving the video after 30 seconds stores the resume point, which the home screen's
            // recent card then shows as 00:00:30.
            Ui.Tap("&#xE945;");

            Assert.IsType<LecturePage>(Ui.Screen);
            Ui.Back();
            var recent = Ui.Find<RecentLectureItemTemplate>();
            Assert.Equal("Mathematics M.4", Ui.On(() => ((ECourse)recent.BindingContext).Course));
            Assert.Contains("00:00:30", Ui.All<Label>(recent).Select(label => label.Text));
        }

        [Fact]
        public void AVideoPageOpenedWithoutAFileCloses()
        {
            var app = Ui.SignIn();
            // The page is pushed modally on the main page with no lecture list beneath it, so
            // closing must land on MainPage.
            Ui.Do(() => app.MainPage.Navigation.PushModalAsync(new VideoPage(Guid.NewGuid(), Guid.NewGuid(), "Sets", "", TimeSpan.FromHours(1), 0, DateTime.Today.AddDays(1), "N")));

            Ui.Tap("&#xE945;");

            Assert.IsType<MainPage>(Ui.Screen);
        }

        [Fact]
        public void TheRecentCardOpensTheLecturesWithTheLastLectureAtItsSecond()
        {
            var app = Ui.SignIn();

            // The recent card pushes LecturePage onto the NavigationPage and puts the video
            // modally above it, so Screen and CurrentPage differ.
            Ui.Tap(Ui.Find<RecentLectureItemTemplate>());

            Assert.IsType<VideoPage>(Ui.Screen);
            Assert.IsType<LecturePage>(Ui.On(() => ((NavigationPage)app.MainPage).CurrentPage));
            Assert.Equal("http://media.courseportal.example/video/english-tenses.mp4", Source);
            Assert.Equal(TimeSpan.FromSeconds(60), Position);
        }

        [Fact]
        public void TheControlsShowPlayPauseSeekAndChangeTheSpeed()
        {
            Play("Mathematics M.4", "Sets");
            Assert.DoesNotContain("Speed", Ui.Text);

            // The controls stay hidden until the video area is tapped; the button indexes follow
            // visible order.
            Ui.Tap(Ui.Find<ContentView>());
            Assert.Contains("Speed", Ui.Text);
            var buttons = Ui.All<Button>(Ui.Screen);
            Ui.Tap(buttons[1]);
            Assert.Equal(VideoStatus.Paused, Status);
            Ui.Tap(buttons[1]);
            Assert.Equal(VideoStatus.Playing, Status);

            Ui.Tap(buttons[2]);
            // From 0, button 2 jumps forward 15 seconds, and button 0 then brings 15 back to 0.
            Assert.Equal(TimeSpan.FromSeconds(15), Position);
            Ui.Tap(buttons[0]);
            Assert.Equal(TimeSpan.Zero, Position);

            Ui.Tap("Speed");
            Ui.Tap("x2");
            Assert.Equal("x2", Ui.Label("x2").Text);
            // At x2, 10 seconds of clock move the position from 0 to 20 seconds.
            Seconds(10);
            Assert.Equal(TimeSpan.FromSeconds(20), Position);

            Ui.Tap(Ui.Find<ContentView>());
            Assert.DoesNotContain("Speed", Ui.Text);
        }

        [Fact]
        public void ACountedCourseReportsItsTimeAndClosesWhenTheTimeRunsOut()
        {
            Play("Biology M.4", "Cells");

            Seconds(60);
            Assert.IsType<VideoPage>(Ui.Screen);
            // One played minute lowers the remaining time to 30 seconds; the next minute uses it
            // up, closes the page and leaves zero rather than a negative value.
            Assert.Equal(TimeSpan.FromSeconds(30), Course("Biology M.4").RemainTime);

            Seconds(60);
            Assert.IsType<MainPage>(Ui.Screen);
            Assert.Equal(TimeSpan.Zero, Course("Biology M.4").RemainTime);
        }

        [Fact]
        public void AnUncountedCourseClosesOnlyWhenItHasExpired()
        {
            Play("English Grammar", "Tenses");
            Seconds(60);
            Assert.IsType<VideoPage>(Ui.Screen);
            // Here the page stays open, yet the reported time still drops by the 60 seconds played
            // from 6.5 hours.
            Assert.Equal(TimeSpan.FromHours(6.5) - TimeSpan.FromSeconds(60), Course("English Grammar").RemainTime);

            // Play signs in afresh as another user, whose copy of the course closes within a
            // minute.
            Play("Biology M.4", "Cells", "malee", "study456");
            Seconds(60);
            Assert.IsType<MainPage>(Ui.Screen);
        }

        [Fact]
        public void AtTheEndTheNextPlayableLectureFollowsUntilTheLastOne()
        {
            Play("Mathematics M.4", "Logic");
            Assert.Equal(TimeSpan.FromSeconds(125), Position);

            // Starting at 125 seconds, advancing Length minus 120 seconds runs 5 seconds past the
            // end, so the next lecture is playing and under 10 seconds in.
            UiThread.Advance(VideoPlayback.Length - TimeSpan.FromSeconds(120));
            Assert.Equal("http://media.courseportal.example/video/math-functions.mp4", Source);
            Assert.True(Position < TimeSpan.FromSeconds(10));
            Ui.Tap(Ui.Find<ContentView>());
            Assert.Contains("Functions", Ui.Text);

            // A whole further Length ends the last playable lecture, which pauses instead of
            // moving on.
            UiThread.Advance(VideoPlayback.Length);
            Assert.Equal(VideoStatus.Paused, Status);
            Assert.Equal("http://media.courseportal.example/video/math-functions.mp4", Source);
        }

        [Fact]
        public void SleepAndResumeReachTheVideoWhichGoesOnWhereItWas()
        {
            var app = Play("Mathematics M.4", "Sets");
            Seconds(40);

            Ui.Do(app.SendSleep);
            // While the app sleeps the player is NotReady, and the 30 seconds advanced then do not
            // move the position.
            Assert.Equal(VideoStatus.NotReady, Status);
            Seconds(30);
            Ui.Do(app.SendResume);

            Assert.Equal(VideoStatus.Playing, Status);
            Assert.Equal(TimeSpan.FromSeconds(40), Position);
            Seconds(5);
            Assert.Equal(TimeSpan.FromSeconds(45), Position);
        }
    }
}
