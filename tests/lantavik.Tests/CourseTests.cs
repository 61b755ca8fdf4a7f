/*
 * Exercises the course screens after Ui.SignIn: the course cards on MainPage, their LecturePage
 * lists, the status dialogs, unlocking, the PDF preview and the history page. Cards and lecture
 * rows are located through the Course or Name of their bound ECourse or ELecture. Dialog texts are
 * compared verbatim. One test goes past the UI to CourseService to check that a repeated expiry
 * update leaves the stored date unchanged, and the last test checks that quick double taps push
 * only one page.
 */
using System;
using System.Linq;
using Host;
using lantavik.Main;
using lantavik.Services.Operation;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class CourseTests
    {
        /// <summary>
        /// The same lapsed message is expected from a course card and from a lecture row, so both
        /// checks share it.
        /// </summary>
        const string RentalLapsed = "ผู้ขายคอร์สเรียนหมดอายุ";

        /// <summary>
        /// The cast throws if a CourseItemTemplate on screen is bound to something other than
        /// ECourse, which fails the test instead of skipping that card.
        /// </summary>
        static CourseItemTemplate Card(string course) =>
            Ui.Find<CourseItemTemplate>(card => ((ECourse)card.BindingContext).Course == course);

        static LectureItemTemplate Lecture(string name) =>
            Ui.Find<LectureItemTemplate>(item => ((ELecture)item.BindingContext).Name == name);

        [Fact]
        public void ACourseCardOpensItsLecturesWithTheLastWatchedOneMarked()
        {
            Ui.SignIn();

            Ui.Tap(Card("Mathematics M.4"));

            Assert.IsType<LecturePage>(Ui.Screen);
            Assert.Equal("Mathematics M.4", Ui.On(() => Ui.Screen.Title));
            // Ui.Text keeps the screen order, so comparing IndexOf positions checks that the
            // lectures are listed as Sets, then Logic, then Exercise sheet.
            string lectures = Ui.Text;
            Assert.True(lectures.IndexOf("Sets") < lectures.IndexOf("Logic") && lectures.IndexOf("Logic") < lectures.IndexOf("Exercise sheet"));
            // Each lecture row has one marker label with this text. The last watched lecture's
            // marker must be black and the others white.
            Color Marker(string name) => Ui.All<Label>(Lecture(name)).Single(label => label.Text == "\uE91B").TextColor;
            Assert.Equal(Color.Black, Marker("Logic"));
            Assert.Equal(Color.White, Marker("Sets"));
        }

        [Fact]
        public void LapsedPendingBrokenAndLockedItemsShowTheirDialogs()
        {
            Ui.SignIn();

            // Each of the three cards and three lecture rows ends in a dialog that OK closes.
            // After the card dialogs the screen must be MainPage again, and after the lecture ones
            // LecturePage, so no dialog navigates away on its own.
            Ui.Tap(Card("Chemistry M.6"));
            Assert.IsType<SimpleDialog>(Ui.Screen);
            Assert.Contains(RentalLapsed, Ui.Text);
            Ui.Tap("OK");

            Ui.Tap(Card("Physics M.5"));
            Assert.Contains("กรุณา Unlock ก่อนเริ่มเรียน", Ui.Text);
            Ui.Tap("OK");
            Assert.IsType<MainPage>(Ui.Screen);

            Ui.Tap(Card("Mathematics M.4"));
            Ui.Tap(Lecture("Numbers in chemistry"));
            Assert.Contains(RentalLapsed, Ui.Text);
            Ui.Tap("OK");
            Ui.Tap(Lecture("Real numbers"));
            Assert.Contains("รอไฟล์เรียนตามกำหนดเวลาที่แจ้ง", Ui.Text);
            Ui.Tap("OK");
            Ui.Tap(Lecture("Exponents"));
            Assert.Contains("ไฟล์เรียนมีปัญหา กรุณาติดต่อ Admin", Ui.Text);
            Ui.Tap("OK");
            Assert.IsType<LecturePage>(Ui.Screen);
        }

        [Fact]
        public void ACourseWithoutAnExpiryDateShowsWhyItDoesNotOpen()
        {
            Ui.SignIn();
            var card = Card("Mathematics M.4");
            // With ExpireDate cleared on the bound course, the card that otherwise opens its
            // lectures must show a dialog instead. OK then returns to MainPage.
            Ui.Do(() => ((ECourse)card.BindingContext).ExpireDate = null);

            Ui.Tap(card);

            Assert.IsType<SimpleDialog>(Ui.Screen);
            Ui.Tap("OK");
            Assert.IsType<MainPage>(Ui.Screen);
        }

        [Fact]
        public void UnlockingStartsTheExpiryOnceThenOpensTheLectures()
        {
            Ui.SignIn();

            // The card's only Switch unlocks it. Afterwards the same card opens LecturePage
            // instead of the unlock dialog seen in the previous test.
            Ui.Tap(Ui.All<Switch>(Card("Physics M.5")).Single());
            Ui.Tap(Card("Physics M.5"));
            Assert.IsType<LecturePage>(Ui.Screen);

            Ui.Back();
            // The expected expiry is 90 days from today, formatted day/month/year with the
            // invariant culture so the check does not depend on the machine's culture. Once the
            // card is unlocked, its Switch must be gone.
            string expiry = DateTime.Today.AddDays(90).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            Assert.Contains("Expire Date : " + expiry, string.Concat(Ui.All<Label>(Card("Physics M.5")).Select(label => label.Text)));
            Assert.Empty(Ui.All<Switch>(Card("Physics M.5")));

            // CourseService is called directly for the same student course id: read the stored
            // date, call UpdateExpireDate again, then read again. Both reads must match, so the
            // expiry is set only by the first unlock.
            var service = new CourseService();
            Guid studentCourse = Ui.On(() => ((ECourse)Card("Physics M.5").BindingContext).studentCourse);
            DateTime? unlocked = service.GetCourse(new Guid(Server.Somchai)).Single(c => c.studentCourse == studentCourse).ExpireDate;
            service.UpdateExpireDate(studentCourse.ToString(), Guid.Empty.ToString(), "Somchai Jaidee");
            Assert.Equal(unlocked, service.GetCourse(new Guid(Server.Somchai)).Single(c => c.studentCourse == studentCourse).ExpireDate);
        }

        [Fact]
        public void APdfItemOpensItsPreviewWhichDownloadsAndCloses()
        {
            Ui.SignIn();
            Ui.Tap(Card("Mathematics M.4"));

            Ui.Tap(Lecture("Exercise sheet"));

            Assert.IsType<WebViewer>(Ui.Screen);
            // The web view shows the preview address. Download must put the separate .pdf address
            // into PlatformServices.OpenedUris as its single entry.
            Assert.Equal("http://media.courseportal.example/pdf/preview/math-sheet", ((UrlWebViewSource)Ui.Find<WebView>().Source).Url);
            Ui.Tap("Download");
            Assert.Equal(new Uri("http://media.courseportal.example/pdf/math-sheet.pdf"), Assert.Single(PlatformServices.OpenedUris));
            // The close label returns to the lecture list, not to MainPage.
            Ui.Tap("&#xE945;");
            Assert.IsType<LecturePage>(Ui.Screen);
        }

        [Fact]
        public void HistoryShowsEachCourseWithItsTimesAndScore()
        {
            Ui.SignIn();

            Ui.Tap(Ui.Button("\uE922"));

            Assert.IsType<HistoryPage>(Ui.Screen);
            string history = Ui.Text;
            // Carriage returns are stripped before matching the course name with its line break,
            // so the check holds whether lines end in CR LF or LF.
            Assert.Contains("Mathematics M.4\n", history.Replace("\r", ""));
            Assert.Contains("02:00:00", history);
            Assert.Contains("10:00:00", history);
            Assert.Contains("20%", history);
            // The ring chart's value must agree with the 20% shown as text.
            Assert.Equal(20, Ui.All<RingChart>(Ui.Screen).First().Value);
            Ui.Tap("&#xE945;");
            Assert.IsType<MainPage>(Ui.Screen);
        }

        [Fact]
        public void ASecondTapOpensNoSecondCopy()
        {
            var app = Ui.SignIn();

            // Both taps run inside one Ui.Do, and the modal stack must still hold a single page.
            Ui.Do(() =>
            {
                Touch.Tap(Ui.Button("\uE922"));
                Touch.Tap(Ui.Button("\uE922"));
            });
            Assert.Single(Ui.On(() => app.MainPage.Navigation.ModalStack));
            Ui.Tap("&#xE945;");

            // Two different cards tapped in one Ui.Do must push only the first course's page,
            // which gives a navigation stack of two: MainPage plus one LecturePage.
            Ui.Do(() =>
            {
                Touch.Tap(Card("Mathematics M.4"));
                Touch.Tap(Card("English Grammar"));
            });
            Assert.Equal(2, Ui.On(() => app.MainPage.Navigation.NavigationStack.Count));
            Assert.Equal("Mathematics M.4", Ui.On(() => Ui.Screen.Title));
        }
    }
}
