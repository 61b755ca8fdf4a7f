/*
 * Plain data classes, nested inside EControl, that carry course list rows, home banners, tutors,
 * full course details and course ratings. They hold no behaviour except CourseListView, whose two
 * read-only properties build display text from its stored fields. CenterView is the only type that
 * links to another, through its list of CourseRating entries.
 */
using System;
using System.Collections.Generic;
using lantavik.Controls.Util;

namespace lantavik.Services.Data
{
    /// <summary>
    /// EControl itself holds no state; code reaches its nested types as EControl.CourseListView,
    /// EControl.CenterView and so on.
    /// </summary>
    public class EControl
    {
        public EControl()
        {
        }

        /// <summary>
        /// One course as shown in a list. Every property has a public setter and no initializer, so
        /// unset reference and nullable fields stay null and numeric fields stay zero.
        /// </summary>
        public class CourseListView
        {
            public Guid COURSE_ID { get; set; }
            public string EXAPLE_URL { get; set; }
            public string COURSE_CODE { get; set; }
            public string COURSE_NAME { get; set; }
            public string COURSE_DESC { get; set; }
            public string COURSE_URL { get; set; }
            public decimal COURSE_AMOUNT { get; set; }
            public decimal COURSE_EMS { get; set; }
            public int COURSE_TIME { get; set; }
            public int COURSE_GAP { get; set; }
            public int COURSE_EXPIRED { get; set; }
            public int LECTURE_COUNT { get; set; }
            /// <summary>
            /// Nullable, so a course row can carry no grade at all; GRADE_DISPLAY and
            /// COURSE_PROMOTION_ID work the same way.
            /// </summary>
            public long? GRADE_ID { get; set; }
            public Guid TUTOR_ID { get; set; }
            public string TEACHER_NAME { get; set; }
            public string NOTE { get; set; }
            public DateTime? CREATE_DATE { get; set; }
            public Int32 TUTOR_DISPLAY { get; set; }
            public long? GRADE_DISPLAY { get; set; }
            public string IS_USED { get; set; }
            public long? COURSE_PROMOTION_ID { get; set; }
            /// <summary>
            /// Nullable, so a course with no discount holds null rather than zero.
            /// </summary>
            public int? COURSE_DISCOUNT { get; set; }
            public string GRADE_URL { get; set; }
            public string TEACHER_ATTIBUTE { get; set; }

            /// <summary>
            /// Computed on each read from COURSE_TIME, COURSE_GAP and COURSE_EXPIRED, so it always
            /// matches the current field values and is never stored.
            /// </summary>
            public string CourseTimeText
            {
                get
                {
                    // Three Thai segments joined by " / ": teaching time from COURSE_TIME, study
                    // time from COURSE_TIME plus COURSE_GAP (both converted by
                    // HelperUtil.GetHourFromSec before being shown as hours), and COURSE_EXPIRED
                    // shown as a count of days; with COURSE_EXPIRED = 30 the last segment reads
                    // "30 วัน".
                    return $"สอน {HelperUtil.GetHourFromSec(COURSE_TIME)} ช.ม. / เรียนได้ {HelperUtil.GetHourFromSec(COURSE_TIME + COURSE_GAP)} ช.ม. / {COURSE_EXPIRED} วัน";
                }
            }
            public string TeacherNameText
            {
                get
                {
                    // Joins the name and attribute with a single space; a null part is
                    // interpolated as empty, so TEACHER_NAME "Somchai" with a null
                    // TEACHER_ATTIBUTE gives "Somchai " with a trailing space.
                    return $"{TEACHER_NAME} {TEACHER_ATTIBUTE}";
                }
            }

        }
        /// <summary>
        /// One home-page entry: a title, an image and a web link, with DISPLAY as an integer value
        /// carried alongside them.
        /// </summary>
        public class HomeListView
        {
            public Int64 HOME_ID { get; set; }
            public string TITLE { get; set; }
            public string IMAGE_URL { get; set; }
            public Int32 DISPLAY { get; set; }
            public string WEB_URL { get; set; }
        }

        /// <summary>
        /// One tutor in a list, identified by TUTOR_ID, with its own DISPLAY integer.
        /// </summary>
        public class TutorListView
        {
            public Guid TUTOR_ID { get; set; }
            public string TUTOR_NAME { get; set; }
            public string TUTOR_CODE { get; set; }
            public string TUTOR_URL { get; set; }
            public Int32 DISPLAY { get; set; }

        }

        /// <summary>
        /// Full detail of one course, combining course, tutor, teacher and subject fields in one
        /// object.
        /// </summary>
        public class CenterView
        {
            /// <summary>
            /// Has no initializer, so it stays null until a caller assigns a list; code that reads
            /// it must handle null.
            /// </summary>
            public List<CourseRating> objRating { get; set; }
            public Int64? ORDER_ID { get; set; }
            public Guid COURSE_ID { get; set; }
            public Int64? PROMOTION_ID { get; set; }
            public string COURSE_CODE { get; set; }
            public string COURSE_NAME { get; set; }
            public string COURSE_DESC { get; set; }
            public string COURSE_BOOK { get; set; }
            public string COURSE_URL { get; set; }
            public decimal COURSE_AMOUNT { get; set; }
            public decimal COURSE_EMS { get; set; }
            public Int32 COURSE_TIME { get; set; }
            public Int32 COURSE_GAP { get; set; }
            public Int32 COURSE_EXPIRED { get; set; }
            public string EXAPLE_URL { get; set; }
            public long? GRADE_ID { get; set; }
            public Guid TUTOR_ID { get; set; }
            public string TUTOR_NAME { get; set; }
            public string TUTOR_CODE { get; set; }
            public string TUTOR_URL { get; set; }
            public string SUBJECT_NAME { get; set; }
            public Guid TEACHER_ID { get; set; }
            public string TEACHER_NAME { get; set; }
            public string TEACHER_ATTIBUTE { get; set; }
            public string TEACHER_DESC { get; set; }
            public string TEACHER_URL { get; set; }
            /// <summary>
            /// Nullable, so a course with no ratings can carry null instead of zero.
            /// </summary>
            public double? RATING_VALUE { get; set; }
            public DateTime? CREATE_DATE { get; set; }

            public DateTime? UPDATE_DATE { get; set; }
            public string UPDATE_BY { get; set; }


        }

        /// <summary>
        /// One rating entry inside CenterView.objRating: reviewer profile and name, score, comment
        /// and time.
        /// </summary>
        public class CourseRating
        {
            public string Profile { get; set; }
            public string FullName { get; set; }
            public Double Rating { get; set; }
            public string Comment { get; set; }
            public Guid TutorId { get; set; }
            public DateTime? CreatedDate { get; set; }
        }
    }
}
