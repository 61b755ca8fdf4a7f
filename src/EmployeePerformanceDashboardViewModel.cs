/*
 * Serves one employee's dashboard from a static table of three periods. It picks the entry whose
 * position matches the chosen name in PerformanceDashboardMainViewModel.PeriodNames. Setting
 * SelectedPeriod swaps in that period's EmployeePeriodData and raises change notices for it and
 * for the three chart properties that read through it. Rings and Hours build the fixed-colour
 * series that each period holds, and every instance shares this one table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace lantavik
{
    /// <summary>
    /// One team member's dashboard for the chosen period: their rates, the tasks they closed, the
    /// services they gave and how their hours were spent.
    /// </summary>
    public class EmployeePerformanceDashboardViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The position of each entry must line up with PeriodNames: entry 0 serves the first name,
        /// and so on. Each ChartData pairs values with the period's labels through Zip, which drops
        /// any extra on either side, and takes MaxValue from the values. The first Services series,
        /// for example, tops out at 18.
        /// </summary>
        static readonly EmployeePeriodData[] periods =
        {
            new EmployeePeriodData(
                Rings(82, 75, 68),
                new ChartData(PerformanceDashboardMainViewModel.PeriodLabels[0], 3, 5, 4, 6, 2, 0, 1),
                new ChartData(PerformanceDashboardMainViewModel.PeriodLabels[0], 12, 15, 9, 14, 18, 6, 4),
                Hours(24, 8, 6)),
            new EmployeePeriodData(
                Rings(78, 80, 71),
                new ChartData(PerformanceDashboardMainViewModel.PeriodLabels[1], 2, 4, 3, 5, 6, 1, 0, 3, 4, 5, 4, 3, 1, 0, 2, 5, 6, 4, 5, 1, 0, 4, 3, 5, 6, 4, 1, 0, 3, 4),
                new ChartData(PerformanceDashboardMainViewModel.PeriodLabels[1], 11, 14, 10, 15, 17, 5, 3, 12, 16, 13, 15, 14, 6, 2, 10, 15, 18, 14, 16, 5, 3, 13, 12, 16, 17, 15, 4, 2, 12, 14),
                Hours(98, 30, 26)),
            new EmployeePeriodData(
                Rings(81, 77, 73),
                new ChartData(PerformanceDashboardMainViewModel.PeriodLabels[2], 72, 65, 80, 70, 84, 76, 58, 55, 78, 88, 81, 69),
                new ChartData(PerformanceDashboardMainViewModel.PeriodLabels[2], 290, 270, 315, 300, 330, 305, 240, 225, 310, 340, 320, 280),
                Hours(1150, 360, 310)),
        };

        string selectedPeriod;

        /// <summary>
        /// Without an employee it shows the team's first member.
        /// </summary>
        public EmployeePerformanceDashboardViewModel(FlowEmployeeData employee)
        {
            // A null employee falls back to the team's first member.
            Employee = employee ?? PerformanceDashboardMainViewModel.Team[0];
            // This goes through the setter rather than the field, so SelectedPeriodData is filled
            // before any chart property is read. Without it, Performance, Services and WorkedHours
            // would throw NullReferenceException.
            SelectedPeriod = PerformanceDashboardMainViewModel.PeriodNames[0];
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public FlowEmployeeData Employee { get; }

        public IList<string> Periods => PerformanceDashboardMainViewModel.PeriodNames;

        /// <summary>
        /// Choosing a period shows that period's rates and charts.
        /// </summary>
        public string SelectedPeriod
        {
            get => selectedPeriod;
            set
            {
                selectedPeriod = value;
                // Array.IndexOf maps the name to its position in PeriodNames. A name that is not
                // found gives -1, and a position past the third gives an index beyond periods.
                // Either one throws IndexOutOfRangeException after the field has already been set.
                SelectedPeriodData = periods[Array.IndexOf(PerformanceDashboardMainViewModel.PeriodNames, value)];
                // Performance, Services and WorkedHours have no setters of their own. Their names
                // are raised here so that bindings reread them from the new period.
                foreach (var name in new[] { nameof(SelectedPeriod), nameof(SelectedPeriodData), nameof(Performance), nameof(Services), nameof(WorkedHours) })
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        public EmployeePeriodData SelectedPeriodData { get; private set; }

        public ChartData Performance => SelectedPeriodData.Performance;

        public ChartData Services => SelectedPeriodData.Services;

        public ChartData WorkedHours => SelectedPeriodData.WorkedHours;

        /// <summary>
        /// Keeps the percentage rings as a bare series rather than a ChartData, so no MaxValue is
        /// computed for them. Each label is the number followed by %, so 82 shows as 82%.
        /// </summary>
        static IList<SeriesEntry> Rings(float score, float closed, float onTime)
        {
            return new List<SeriesEntry>
            {
                new SeriesEntry("Score", score, "#22C064", score + "%"),
                new SeriesEntry("Closed", closed, "#1274D1", closed + "%"),
                new SeriesEntry("On time", onTime, "#FFC107", onTime + "%"),
            };
        }

        /// <summary>
        /// Wraps the three hour shares in a ChartData, so MaxValue is the largest of them: for
        /// Hours(24, 8, 6) it is 24.
        /// </summary>
        static ChartData Hours(float development, float meetings, float support)
        {
            return new ChartData(new List<SeriesEntry>
            {
                new SeriesEntry("Development", development, "#518DD8"),
                new SeriesEntry("Meetings", meetings, "#987AD2"),
                new SeriesEntry("Support", support, "#22C064"),
            });
        }
    }

    /// <summary>
    /// What an employee's dashboard shows for one period.
    /// </summary>
    public class EmployeePeriodData
    {
        public EmployeePeriodData(IList<SeriesEntry> ringSeries, ChartData performance, ChartData services, ChartData workedHours)
        {
            RingSeries = ringSeries;
            Performance = performance;
            Services = services;
            WorkedHours = workedHours;
        }

        public IList<SeriesEntry> RingSeries { get; }

        public ChartData Performance { get; }

        public ChartData Services { get; }

        public ChartData WorkedHours { get; }
    }
}
