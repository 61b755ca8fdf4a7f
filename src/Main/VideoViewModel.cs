using System;
using System.Linq;
using lantavik.Services.Operation;

namespace lantavik.Main
{
    /// <summary>
    /// The lecture being watched: reports the viewing time, saves the resume point and moves on
    /// to the next lecture of the course.
    /// </summary>
    public class VideoViewModel
    {
        readonly Guid trxId;
        readonly Guid userStudentCourseId;
        readonly string fullName;

        public VideoViewModel(Guid trxId, Guid userStudentCourseId, Guid lectureId, string fullName)
        {
            this.trxId = trxId;
            this.userStudentCourseId = userStudentCourseId;
            this.lectureId = lectureId;
            this.fullName = fullName;
        }

        public Guid lectureId { get; private set; }

        public string lectureName { get; private set; }

        public string webFile720Path { get; private set; }

        /// <summary>
        /// Adds the seconds watched to the course's used time.
        /// </summary>
        public int ActionTime(int sec)
        {
            return new CourseService().ActionTime(trxId.ToString(), userStudentCourseId.ToString(), lectureId.ToString(), sec, fullName);
        }

        /// <summary>
        /// Negative when the course may no longer be watched.
        /// </summary>
        public int ExpiredTime(int sec)
        {
            return new CourseService().ExpiredTime(trxId.ToString(), userStudentCourseId.ToString(), lectureId.ToString(), sec, fullName);
        }

        /// <summary>
        /// Saves the resume point; a failure is left unreported, as the page is closing.
        /// </summary>
        public void InsertLearnLasted(int seconds)
        {
            try
            {
                new CourseService().InsertLearnLasted(trxId.ToString(), userStudentCourseId.ToString(), lectureId.ToString(), seconds, fullName);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves to the next video lecture of the course that can be played; false at the end.
        /// </summary>
        public bool next()
        {
            var lectures = new CourseService().GetLectureAndItem(UserProfile.UserID, userStudentCourseId);
            var following = lectures.SkipWhile(lecture => lecture.LectureID != lectureId).Skip(1);
            var lecture = following.FirstOrDefault(item => item.LectureType == "COURSE" && item.Status == 0 && item.isRentExpire != "Y" && !string.IsNullOrEmpty(item.FilePath));

            if (lecture == null)
            {
                return false;
            }

            lectureId = lecture.LectureID;
            lectureName = lecture.Name;
            webFile720Path = lecture.FilePath;
            return true;
        }
    }
}
