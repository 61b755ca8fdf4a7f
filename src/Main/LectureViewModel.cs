using System;
using System.Collections.Generic;
using lantavik.Services.Operation;

namespace lantavik.Main
{
    /// <summary>
    /// A course's lectures and PDF items, in order, under the course's name.
    /// </summary>
    public class LectureViewModel
    {
        public LectureViewModel(Guid userStudentID, Guid userStudentCourseID, string courseName)
        {
            this.courseName = courseName;
            Lecture = new CourseService().GetLectureAndItem(userStudentID, userStudentCourseID);
        }

        public string courseName { get; }

        public List<ELecture> Lecture { get; }
    }
}
