/*
 * Holds one enrolled course as bound to the UI: raw fields, plus read-only properties that derive
 * display text and visibility from them. The derived properties read IS_COUNT_TIME, ConExpireDate,
 * the two TimeSpans and Time, and format times through HelperUtil.
 */
using System;
using lantavik.Controls.Util;

namespace lantavik
{
    public class ECourse
    {
        public Guid studentCourse { get; set; }
        public Guid CourseId { get; set; }
        public string CourseImage { get; set; }
        public string Department { get; set; }
        public string Course { get; set; }
        public string Teacher { get; set; }
        public string TeacherImage { get; set; }
        public TimeSpan RemainTime { get; set; }
        public TimeSpan TotalTime { get; set; }
        public string RemainTimeText { get; set; }
        public string TotalTimeText { get; set; }
        public DateTime? ExpireDate { get; set; }
        public string ConExpireDate { get; set; }

        public string IS_COUNT_TIME { get; set; }

        public string IsComment { get; set; }

        public string TotalExpireDay { get; set; }

        public Guid TUTOR_ID { get; set; }
        public string LectureRecentImage { get; set; }
        public Guid LectureRecentId { get; set; }
        public string LectureRecentName { get; set; }
        public int Time { get; set; }
        public string web720Path { get; set; }

        public string isRentExpire { get; set; }

        public bool IsVisibleCourseTime
        {
            get
            {
                // Only the exact uppercase "Y" turns time counting on; null, "y" or any other
                // value hides the course time.
                if (IS_COUNT_TIME == "Y")
                {
                    return true;
                }

                return false;
            }
        }

        public string CourseTimeText
        {
            get
            {
                if (IS_COUNT_TIME == "Y")
                {
                    // Formats from the TimeSpans' total seconds, not from RemainTimeText or
                    // TotalTimeText.
                    return string.Format("Remain {0} : Total {1}", HelperUtil.ToHHmm(RemainTime.TotalSeconds)
                                                           , HelperUtil.ToHHmm(TotalTime.TotalSeconds));
                }
                else
                {
                    return string.Format("Remain {0} : Total {1}", "N/A"
                                                           , "N/A");
                }
            }
        }

        public string CourseExpireText
        {
            get
            {
                var result = string.Empty;

                // The same marker string drives IsVisibleUnlock, so the unlock control shows
                // exactly when the expire date reads N/A.
                if (ConExpireDate == "ไม่กำหนด")
                {
                    result = "Expire Date : N/A";
                }
                else
                {

                    // Requires ExpireDate to hold a value whenever ConExpireDate is not the marker
                    // string; the format is day/month/year with 24-hour time.
                    result = string.Format("Expire Date : {0}", ExpireDate.Value.ToString("dd/MM/yyyy HH:mm"));
                }


                return result;
            }
        }


        public bool IsVisibleUnlock
        {
            get
            {
                if (ConExpireDate == "ไม่กำหนด")
                {
                    return true;
                }

                return false;
            }
        }

        public string RecentTimeText
        {
            get
            {
                // Time is handed to HelperUtil directly as an int, while the course times above
                // pass TotalSeconds.
                return HelperUtil.ToHHmmSS(Time);
            }
        }
    }
}
