/*
 * A tappable course card: a tap reads the course passed as the tap parameter and either shows a
 * popup dialog or opens the lecture page. A popup blocks entry when the course's rent has expired,
 * or when the unlock switch is visible but not toggled. Otherwise a toggled switch first records
 * the unlock through the course service, then the lecture page is pushed onto the navigation
 * stack. Any exception is shown as a popup with its message.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;
using FFImageLoading.Transformations;
using FFImageLoading.Forms;
using lantavik.Services;
using lantavik.Controls.Util;

namespace lantavik{
    public partial class CourseItemTemplate : global::Xamarin.Forms.ContentView
    {
        public CourseItemTemplate()
        {            
            InitializeComponent();
        }

        /// <summary>
        /// The sender must be this template and args must be TappedEventArgs, or an exception
        /// reaches the catch below.
        /// </summary>
        void Course_ItemSelected(object sender, System.EventArgs args)
        {
            try {
                CourseItemTemplate t = sender as CourseItemTemplate;
                t.IsEnabled = true;
                var tapped = (TappedEventArgs)args;
                // A tap without a parameter does nothing.
                if (tapped.Parameter != null) {
                    var course = (ECourse)tapped.Parameter;
                    Main.LecturePage page;
                    // The rent check comes first, so an expired course is blocked even when it is
                    // unlocked.
                    if (course.isRentExpire == "Y")
                    {
                        SimpleDialog dialog = new SimpleDialog("ผู้ขายคอร์สเรียนหมดอายุ กรุณาติดต่อผู้ขายคอร์สเรียนเพื่อชำระเงินค่าเช่า ระบบจึงสามารถเปิดให้เรียนได้ปกติ");
                        Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(dialog);
                    }
                    else if (btnUnlock.IsVisible && !btnUnlock.IsToggled)
                    {
                        SimpleDialog dialog = new SimpleDialog("กรุณา Unlock ก่อนเริ่มเรียน (เมื่อ Unlock และเข้าเรียน ระบบจะเริ่มนับวันหมดอายุ)");
                        Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(dialog);
                    }
                    else
                    {
                        // The expiry date is updated only when the switch is visible and toggled;
                        // when the switch is hidden, the page opens without this call.
                        if (btnUnlock.IsVisible && btnUnlock.IsToggled)
                        {
                            Services.Operation.CourseService courseService = new Services.Operation.CourseService();
                            courseService.UpdateExpireDate(course.studentCourse.ToString(), course.CourseId.ToString(), UserProfile.FullName);
                        }
                        // ExpireDate must hold a value here, or the error is shown instead of the
                        // lesson page.
                        page = new Main.LecturePage(UserProfile.UserID, course.studentCourse, course.Course, course.RemainTime, course.ExpireDate.Value, course.IS_COUNT_TIME);
                        // The page is pushed only when HelperUtil.isNotOpen returns true for it.
                        if (HelperUtil.isNotOpen(false, page))
                        {
                            Navigation.PushAsync(page);
                        }
                        t.IsEnabled = true;
                    }
                }
            }
            catch (Exception ex) {
                // The exception message is shown as it is.
                Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new SimpleDialog(ex.Message));
            }
        }
	}
}
