/*
 * Plain data holder for the latest learning position: tutor, course, lecture and sub-lecture ids,
 * a time value and two video paths.
 */
using System;
namespace lantavik
{
    public class ELearnLasted
    {
        public Guid TutorID { get; set; }
        public Guid studentCourse { get; set; }
        public Guid LectureID { get; set; }
        public Guid SubLectureID { get; set; }
        public int Time { get; set; }
        public string web720Path { get; set; }
        public string web480Path { get; set; }
    }
}
