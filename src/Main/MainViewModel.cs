using System;
using System.Collections.Generic;
using lantavik.Services.Operation;

namespace lantavik.Main
{
    /// <summary>
    /// The home page's lists: the courses with a saved resume point, newest first, and all of the
    /// user's courses. A list that can't be loaded stays empty.
    /// </summary>
    public class MainViewModel
    {
        public MainViewModel()
        {
        }

        public MainViewModel(Guid userID)
        {
            var service = new CourseService();

            try
            {
                Recent = service.GetRecent(userID);
                MyCourse = service.GetCourse(userID);
            }
            catch (Exception)
            {
            }
        }

        public List<ECourse> Recent { get; } = new List<ECourse>();

        public List<ECourse> MyCourse { get; } = new List<ECourse>();
    }
}
