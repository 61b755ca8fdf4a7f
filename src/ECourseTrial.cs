/*
 * Plain data holder for a trial course: its department, title, teacher and teacher image,
 * description, tag and sheet path.
 */
using System;
namespace lantavik
{
    public class ECourseTrial
    {
        public Guid CourseId { get; set; }
        public string Department { get; set; }
        public string Course { get; set; }
        public string Teacher { get; set; }
        public string TeacherImage { get; set; }
        public string Description { get; set; }
        public string Tag { get; set; }
        public string SheetPath { get; set; }
    }
}
