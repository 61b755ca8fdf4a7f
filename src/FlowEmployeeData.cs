/*
 * Holds one team member's profile values, each set once by the constructor and read-only
 * afterwards. Status is one of four fixed states.
 */
namespace lantavik
{
    /// <summary>
    /// A team member and their tasks: open, closed, and their score out of 100.
    /// </summary>
    public class FlowEmployeeData
    {
        public FlowEmployeeData(string name, string team, string avatar, EmployeeStatus status, int open, int closed, double score)
        {
            Name = name;
            Team = team;
            Avatar = avatar;
            Status = status;
            Open = open;
            Closed = closed;
            Score = score;
        }

        public string Name { get; }

        public string Team { get; }

        public string Avatar { get; }

        public EmployeeStatus Status { get; }

        public int Open { get; }

        public int Closed { get; }

        public double Score { get; }

        /// <summary>
        /// Built from the double's default text in the current culture, with no rounding, so a
        /// score of 87.5 shows as "87.5%" and 90 as "90%".
        /// </summary>
        public string ScoreLabel => Score + "%";
    }

    public enum EmployeeStatus
    {
        Available,
        Busy,
        Away,
        Offline
    }
}
