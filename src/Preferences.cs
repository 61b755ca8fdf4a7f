using System;
using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// What the theme overview shows and edits: the theme (its "action" and its "date"), its
    /// players and dates, the user's role ("Athlete" or "Coach"), and what the overview hands
    /// back when it closes.
    /// </summary>
    public static class Preferences
    {
        public static Dictionary<string, string> Theme { get; set; } = new Dictionary<string, string>
        {
            ["action"] = "Edit",
            ["date"] = "4.3.2024"
        };

        public static ThemePlayers ThemePlayers { get; set; } = new ThemePlayers
        {
            Dates = new List<DateTime> { new DateTime(2024, 3, 4), new DateTime(2024, 3, 6), new DateTime(2024, 3, 11), new DateTime(2024, 3, 13) },
            Players = new List<string> { "Ana Silva", "Ben Carter", "Chloe Martin", "David Kim" },
            SelectedVotes = new List<string>()
        };

        public static int CurrentDateIndex { get; set; }

        public static string WhoIsWho { get; set; } = "Coach";

        public static string NewThemeDate { get; set; }

        public static List<string> NewThemeSelectedVotes { get; set; }

        public static string NewThemeVotesError { get; set; }
    }

    /// <summary>
    /// A theme's dates and players, and the votes picked for the current date.
    /// </summary>
    public class ThemePlayers
    {
        public List<DateTime> Dates { get; set; }

        public List<string> Players { get; set; }

        public List<string> SelectedVotes { get; set; }

        public string VotesError { get; set; }
    }

    /// <summary>
    /// A day of a theme as the date picker lists it, e.g. "Mon 4.3.2024".
    /// </summary>
    public class DateFormat
    {
        public DateFormat(Dictionary<string, string> theme, DateTime day)
        {
            Text = day.ToString("ddd d.M.yyyy");
        }

        public string Text { get; }
    }
}
