/*
 * Backs the team performance dashboard. Three period names, their axis labels and their
 * closed-task charts sit in parallel static arrays matched by index. Setting SelectedPeriod looks
 * up its index among the names, picks the matching chart and raises change events for both
 * properties. The team list and the scorecards are fixed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace lantavik
{
    /// <summary>
    /// The team's performance dashboard: the tasks closed in the chosen period, the scorecards and
    /// the team members.
    /// </summary>
    public class PerformanceDashboardMainViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The periods to choose from, and the labels of each one's days or months.
        /// </summary>
        internal static readonly string[] PeriodNames = { "This week", "This month", "This year" };

        /// <summary>
        /// Each row pairs with PeriodNames at the same index. The month row always has 30 labels,
        /// from "1" to "30", whatever the calendar month.
        /// </summary>
        internal static readonly string[][] PeriodLabels =
        {
            new[] { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" },
            Enumerable.Range(1, 30).Select(day => day.ToString()).ToArray(),
            new[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" },
        };

        /// <summary>
        /// Static, so every dashboard instance shares this same list through TeamMembers.
        /// </summary>
        internal static readonly List<FlowEmployeeData> Team = new List<FlowEmployeeData>
        {
            new FlowEmployeeData("Maria Lopez", "Design", "employee_maria.jpg", EmployeeStatus.Available, 4, 21, 86),
            new FlowEmployeeData("Kenji Sato", "Development", "employee_kenji.jpg", EmployeeStatus.Busy, 7, 18, 72),
            new FlowEmployeeData("Amara Okafor", "Development", "employee_amara.jpg", EmployeeStatus.Away, 2, 25, 91),
            new FlowEmployeeData("Lukas Meyer", "Support", "employee_lukas.jpg", EmployeeStatus.Offline, 9, 12, 57),
            new FlowEmployeeData("Sofia Rossi", "Marketing", "employee_sofia.jpg", EmployeeStatus.Available, 5, 16, 76),
        };

        /// <summary>
        /// Each chart's value count matches its label row: 7 for the week, 30 for the month and 12
        /// for the year. Entries must stay in PeriodNames order.
        /// </summary>
        static readonly ChartData[] closedTasks =
        {
            new ChartData(PeriodLabels[0], 12, 18, 15, 21, 17, 4, 2),
            new ChartData(PeriodLabels[1], 14, 16, 11, 19, 22, 5, 3, 15, 18, 17, 20, 16, 6, 2, 13, 19, 21, 18, 23, 4, 3, 17, 14, 20, 22, 19, 5, 2, 16, 18),
            new ChartData(PeriodLabels[2], 310, 285, 342, 298, 356, 321, 260, 244, 330, 365, 348, 290),
        };

        string selectedPeriod;

        public PerformanceDashboardMainViewModel()
        {
            // Goes through the property setter, so SelectedPeriodData is filled from the start. No
            // handler can be attached yet, so the events go unheard.
            SelectedPeriod = PeriodNames[0];
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IList<string> Periods => PeriodNames;

        /// <summary>
        /// Choosing a period shows the tasks closed in it.
        /// </summary>
        public string SelectedPeriod
        {
            get => selectedPeriod;
            set
            {
                selectedPeriod = value;
                // The value must be one of PeriodNames. For example, "This month" gives index 1
                // and so the 30-day chart. Any other value, null included, gives index -1 and
                // throws after selectedPeriod has already been assigned.
                SelectedPeriodData = closedTasks[Array.IndexOf(PeriodNames, value)];
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedPeriod)));
                // Raised after SelectedPeriod so the chart rebinds with the new data in place.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedPeriodData)));
            }
        }

        public ChartData SelectedPeriodData { get; private set; }

        /// <summary>
        /// The third argument is the change since the last period; a negative number, as for
        /// "Overdue" at -2, means the figure fell.
        /// </summary>
        public IList<Metric> Metrics { get; } = new List<Metric>
        {
            new Metric("Open", 27, 3),
            new Metric("Closed", 92, 14),
            new Metric("Overdue", 6, -2),
            new Metric("Score", 76, -1),
        };

        public IList<FlowEmployeeData> TeamMembers => Team;
    }

    /// <summary>
    /// A scorecard: a figure and how much it went up or down since the last period.
    /// </summary>
    public class Metric
    {
        /// <summary>
        /// The value and its difference are stored as given, with no range check.
        /// </summary>
        public Metric(string name, int value, int valueDifference)
        {
            Name = name;
            Value = value;
            ValueDifference = valueDifference;
        }

        public string Name { get; }

        public int Value { get; }

        public int ValueDifference { get; }
    }
}
