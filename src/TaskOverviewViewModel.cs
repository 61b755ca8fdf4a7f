using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// The tasks of the period: the urgent, maintenance and closed ones week by week, and each
    /// person's tasks closed and how that changed since the last period.
    /// </summary>
    public class TaskOverviewViewModel
    {
        const string ImageAddress = "https://s3-us-west-2.amazonaws.com/grial-images/v3.0/";

        static readonly string[] weeks = { "W1", "W2", "W3", "W4" };

        public string Period => "March 2020";

        public TaskSummary Urgent { get; } = new TaskSummary { Title = "Urgent", Total = 12, Evolution = new ChartData(weeks, 5, 3, 2, 2).Series };

        public TaskSummary Maintenance { get; } = new TaskSummary { Title = "Maintenance", Total = 27, Evolution = new ChartData(weeks, 4, 8, 6, 9).Series };

        public TaskSummary Closed { get; } = new TaskSummary { Title = "Closed", Total = 64, Evolution = new ChartData(weeks, 12, 15, 17, 20).Series };

        public IList<TaskPerson> People { get; } = new List<TaskPerson>
        {
            new TaskPerson { Avatar = ImageAddress + "friend_01.png", Name = "Anna Sorel", Division = "Design", Change = 12, Evolution = new ChartData(weeks, 3, 4, 4, 6).Series },
            new TaskPerson { Avatar = ImageAddress + "friend_02.png", Name = "Tom Kessler", Division = "Development", Change = -8, Evolution = new ChartData(weeks, 7, 6, 5, 4).Series },
            new TaskPerson { Avatar = ImageAddress + "friend_03.png", Name = "Mei Tanaka", Division = "Development", Change = 25, Evolution = new ChartData(weeks, 2, 5, 6, 8).Series },
            new TaskPerson { Avatar = ImageAddress + "friend_04.png", Name = "Lucas Moreau", Division = "Support", Change = 0, Evolution = new ChartData(weeks, 5, 4, 6, 5).Series },
            new TaskPerson { Avatar = ImageAddress + "friend_05.png", Name = "Sara Lindqvist", Division = "Marketing", Change = -3, Evolution = new ChartData(weeks, 4, 5, 3, 3).Series },
        };
    }

    /// <summary>
    /// A kind of task: how many there are, and how many there were week by week.
    /// </summary>
    public class TaskSummary
    {
        public string Title { get; set; }

        public int Total { get; set; }

        public IList<SeriesEntry> Evolution { get; set; }
    }

    /// <summary>
    /// A person's tasks closed week by week, and the change since the last period in percent.
    /// </summary>
    public class TaskPerson
    {
        public string Avatar { get; set; }

        public string Name { get; set; }

        public string Division { get; set; }

        public double Change { get; set; }

        public IList<SeriesEntry> Evolution { get; set; }
    }
}
