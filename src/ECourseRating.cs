/*
 * Data holder for a course's id, code and name with a summed decimal rating value.
 */
using System;

namespace lantavik
{

    public class ECourseRating
    {
        public Guid courseId { get; set; }
        public string CourseCode { get; set; }
        public string CourseName { get; set; }
        public decimal SumValue { get; set; }
    }
}
