/*
 * Holds a fixed sample agenda: a date and two lists of task groups, workspaces and projects. Each
 * group carries a completed count, a ready-made remaining-tasks text and a week's activity series.
 * The series comes from ChartData, given the day names and seven numbers.
 */
using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// The day's agenda: the workspaces and the projects, each with its tasks done this week.
    /// </summary>
    public class TaskBrowserViewModel
    {
        /// <summary>
        /// Shared by every group's ChartData; its seven names match the seven numbers each group
        /// passes.
        /// </summary>
        static readonly string[] days = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };

        /// <summary>
        /// A fixed string, not read from the clock.
        /// </summary>
        public string Date => "Monday, March 16";

        public IList<TaskGroup> Workspaces { get; } = new List<TaskGroup>
        {
            new TaskGroup { Name = "Design", Completed = 24, RemainingTasks = "6 tasks remaining", Activity = new ChartData(days, 3, 5, 2, 6, 4, 1, 3).Series },
            new TaskGroup { Name = "Development", Completed = 41, RemainingTasks = "12 tasks remaining", Activity = new ChartData(days, 7, 6, 8, 5, 9, 2, 4).Series },
            new TaskGroup { Name = "Marketing", Completed = 17, RemainingTasks = "3 tasks remaining", Activity = new ChartData(days, 2, 4, 3, 1, 5, 0, 2).Series },
        };

        /// <summary>
        /// Built the same way as Workspaces.
        /// </summary>
        public IList<TaskGroup> Projects { get; } = new List<TaskGroup>
        {
            new TaskGroup { Name = "Mobile app", Completed = 32, RemainingTasks = "9 tasks remaining", Activity = new ChartData(days, 5, 4, 6, 7, 5, 2, 3).Series },
            new TaskGroup { Name = "Website", Completed = 19, RemainingTasks = "4 tasks remaining", Activity = new ChartData(days, 2, 3, 4, 3, 5, 1, 1).Series },
            new TaskGroup { Name = "Office move", Completed = 8, RemainingTasks = "15 tasks remaining", Activity = new ChartData(days, 1, 0, 2, 1, 3, 0, 1).Series },
        };
    }

    /// <summary>
    /// A workspace or project: the tasks done, those left, and the tasks done each day.
    /// </summary>
    public class TaskGroup
    {
        public string Name { get; set; }

        public int Completed { get; set; }

        /// <summary>
        /// Whole display text, separate from Completed, so a changed count means editing this text
        /// too.
        /// </summary>
        public string RemainingTasks { get; set; }

        public IList<SeriesEntry> Activity { get; set; }
    }
}
