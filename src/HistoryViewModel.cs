using System;
using System.Collections.Generic;
using lantavik.Services.Operation;

namespace lantavik
{
    /// <summary>
    /// The user's study history, a row per course.
    /// </summary>
    public class HistoryViewModel
    {
        public HistoryViewModel(Guid userID)
        {
            History = new CourseService().GetSumCourseHistory(userID);
        }

        public List<ESumCourseHistory> History { get; }
    }
}
