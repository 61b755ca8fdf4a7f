/*
 * Plain data holder tying a named sub-lecture and its path to its parent lecture.
 */
using System;

namespace lantavik
{
    public class ESubLecture
    {
        public Guid SubLectureID { get; set; }
        public Guid LectureID { get; set; }
        public string LectureName { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
