/*
 * Shows one course card in the recent-lecture list and opens that course when tapped. The tap
 * handler reads the ECourse passed as the gesture parameter. If the rent has expired it shows a
 * popup and stops. Otherwise it pushes a LecturePage onto the navigation stack and then a modal
 * VideoPage for the recent lecture, each only when HelperUtil.isNotOpen approves it.
 */
using FFImageLoading.Forms;
using lantavik.Controls.Util;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik {
    /// <summary>
    /// 'List View Recent lecture'Course Template
    /// 
    /// เป็น Template ของรายวิชา/คอร์สเรียนที่แสดงใน 'รายการเรียนย้อนหลัง' 
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecentLectureItemTemplate : ContentView {
        public RecentLectureItemTemplate() {
            InitializeComponent();
        }
        /// <summary>
        /// Tap handler for the card's TapGestureRecognizer. Any exception, such as ExpireDate
        /// having no value, is shown in a dialog.
        /// </summary>
        private void Course_ItemSelected(object sender, EventArgs args) {
            try {
                // The sender is cast back to this template so that its IsEnabled can be set to
                // true before and after navigation.
                RecentLectureItemTemplate view = sender as RecentLectureItemTemplate;
                view.IsEnabled = true;

                //ได้ค่า(Parameter) ex. ECourse
                TappedEventArgs tapped = args as TappedEventArgs;

                // A tap with no parameter does nothing.
                if (tapped.Parameter != null) {

                    // for model table Course
                    ECourse course = tapped.Parameter as ECourse;

                    //Check for expire rent
                    if (course.isRentExpire == "Y") {
                        // An isRentExpire of "Y" blocks both pages and only shows this message to
                        // the user.
                        SimpleDialog dialog = new SimpleDialog("ผู้ขายคอร์สเรียนหมดอายุ กรุณาติดต่อผู้ขายคอร์สเรียนเพื่อชำระเงินค่าเช่า ระบบจึงสามารถเปิดให้เรียนได้ปกติ");
                        // The popup push is not awaited, and the return ends the handler straight
                        // away.
                        _ = PopupNavigation.Instance.PushAsync(dialog, true);
                        return;
                    }

                    //For modal animation 'true' , non modal animation 'false'
                    //page
                    Main.LecturePage page = new Main.LecturePage(UserProfile.UserID
                                                            , course.studentCourse
                                                            , course.Course
                                                            , course.RemainTime
                                                            , course.ExpireDate.Value
                                                            , course.IS_COUNT_TIME);
                    // The first argument is false here and true for the video page below. This
                    // matches a normal push here and a modal push there.
                    if (HelperUtil.isNotOpen(false, page))
                        _ = Navigation.PushAsync(page);
                    // The video page opens on the lecture named by LectureRecentId and
                    // LectureRecentName. It also gets the same remaining time, expiry date and
                    // time-count flag as the lecture page.
                    Main.VideoPage videoPage = new Main.VideoPage(course.studentCourse
                                                            , course.LectureRecentId
                                                            , course.LectureRecentName
                                                            , course.web720Path
                                                            , course.RemainTime
                                                            , course.Time
                                                            , course.ExpireDate.Value
                                                            , course.IS_COUNT_TIME);
                    if (HelperUtil.isNotOpen(true, videoPage))
                        _ = Navigation.PushModalAsync(videoPage);


                    view.IsEnabled = true;
                }

            } catch (Exception ex) {
                // Any failure, including a cast that yields null, shows the exception message in a
                // popup instead of leaving the handler.
                _ = PopupNavigation.Instance.PushAsync(new SimpleDialog(ex.Message), true);
            }
        }
    }
}
