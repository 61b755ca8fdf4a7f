/*
 * Lists a course's lectures through a LectureViewModel set as the page's BindingContext, and opens
 * the lecture the user taps. The full constructor stores the student and course IDs, the course
 * name, and the timing and counting values. OnAppearing rebuilds the view model from those stored
 * fields. On a tap, the item is checked in order: the rent-expired flag, then Status 1, then
 * Status 2, each showing its own popup dialog. Any other item opens modally as a VideoPage for
 * COURSE lectures or as a WebViewer for PDF lectures.
 */
using lantavik.Controls.Util;
using lantavik.Main;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LecturePage : ContentPage
    {
        /// <summary>
        /// The two IDs and the course name are the only stored values passed to LectureViewModel.
        /// </summary>
        System.Guid userStudentID { get; set; }
        System.Guid userStudentCourseID { get; set; }
        string courseName { get; set; }

        /// <summary>
        /// The page itself does not use these three values; they are passed on to VideoPage when a
        /// COURSE lecture opens.
        /// </summary>
        System.TimeSpan remainTime { get; set; }
        System.DateTime expireTime { get; set; }
        string isCountTime { get; set; }

        /// <summary>
        /// This constructor leaves every stored field at its default and sets no BindingContext, so
        /// the first view model comes from OnAppearing.
        /// </summary>
        public LecturePage()
        {
            try
            {
                InitializeComponent();
            }
            catch (System.Exception ex)
            {
            
            }
        }

        public LecturePage(System.Guid userStudentID, System.Guid userStudentCourseID, string courseName, System.TimeSpan remainTime, System.DateTime expireTime, string isCountTime)
        {
            try
            {
                InitializeComponent();

                this.userStudentID = userStudentID;
                this.userStudentCourseID = userStudentCourseID;
                this.courseName = courseName;
                this.remainTime = remainTime;
                this.expireTime = expireTime;
                this.isCountTime = isCountTime;

                BindingContext = new LectureViewModel(this.userStudentID, this.userStudentCourseID, this.courseName);
            }
            catch (System.Exception ex)
            {

            }

        }

        protected override void OnAppearing()
        {
            try
            {
                base.OnAppearing();

                // Each appearance replaces the current view model with a new one built from the
                // same stored values, including on return from a modal video or PDF page.
                BindingContext = new LectureViewModel(userStudentID, userStudentCourseID, courseName);
            }
            catch (System.Exception ex)
            {

            }
        }


        private void OnLectureItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                var eLecture = e.Item as ELecture;
                var lectureListView = sender as ListView;
                lectureListView.IsEnabled = true;

                // The rent-expired flag is checked first, so an expired item shows that dialog
                // whatever its Status.
                if (eLecture.isRentExpire == "Y")
                {
                    SimpleDialog c = new SimpleDialog("ผู้ขายคอร์สเรียนหมดอายุ กรุณาติดต่อผู้ขายคอร์สเรียนเพื่อชำระเงินค่าเช่า ระบบจึงสามารถเปิดให้เรียนได้ปกรติ");
                    PopupNavigation.Instance.PushAsync(c, true);
                }
                else if (eLecture.Status == 1)
                {
                    SimpleDialog c = new SimpleDialog("รอไฟล์เรียนตามกำหนดเวลาที่แจ้ง");

                    PopupNavigation.Instance.PushAsync(c, true);
                }
                else if (eLecture.Status == 2)
                {
                    SimpleDialog c = new SimpleDialog("ไฟล์เรียนมีปัญหา กรุณาติดต่อ Admin");

                    PopupNavigation.Instance.PushAsync(c, true);
                }
                else
                {
                    // A lecture type other than COURSE or PDF opens nothing.
                    if (eLecture.LectureType == "COURSE")
                    {
                        // The lecture's own LASTED_TIME goes in alongside the page-wide
                        // remainTime, expireTime and isCountTime.
                        var videoView = new VideoPage(userStudentCourseID, eLecture.LectureID, eLecture.Name, eLecture.FilePath, remainTime, eLecture.LASTED_TIME, expireTime, isCountTime);
                        // The modal push happens only when HelperUtil.isNotOpen returns true for
                        // the new page.
                        if (HelperUtil.isNotOpen(true, videoView))
                            Navigation.PushModalAsync(videoView);

                    }
                    else if (eLecture.LectureType == "PDF")
                    {
                        var pdfView = new WebViewer(eLecture.ItemPreviewPath, eLecture.ItemPath);
                        if (HelperUtil.isNotOpen(true, pdfView))
                            Navigation.PushModalAsync(pdfView);
                    }
                }

                lectureListView.IsEnabled = true;
            }
            catch (System.Exception ex)
            {

            }


        }

    }
}
