/*
 * Supplies a fixed list of six story cards for a dashboard. Each DashboardCard is built from plain
 * strings and keeps them as read-only properties; only the colour text is turned into a Color.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// The cards of a dashboard: a story each, with its picture, author and section.
    /// </summary>
    public class DashboardCardsViewModel
    {
        /// <summary>
        /// This is an instance initializer, so each view model gets its own list, though the cards
        /// in it hold only read-only values.
        /// </summary>
        public IList<DashboardCard> Items { get; } = new List<DashboardCard>
        {
            new DashboardCard("#F44336", "card_city.jpg", "avatar_anna.jpg", "A night walk through the old city", "Anna Berg", "TRAVEL"),
            new DashboardCard("#3F51B5", "card_coffee.jpg", "avatar_tom.jpg", "Five ways to brew better coffee", "Tom Hale", "FOOD"),
            new DashboardCard("#009688", "card_trail.jpg", "avatar_nina.jpg", "The trail runner's first season", "Nina Park", "SPORTS"),
            new DashboardCard("#FF9800", "card_studio.jpg", "avatar_omar.jpg", "Inside a small design studio", "Omar Haddad", "DESIGN"),
            new DashboardCard("#9C27B0", "card_stage.jpg", "avatar_lea.jpg", "Jazz nights are back in town", "Lea Martin", "MUSIC"),
            new DashboardCard("#4CAF50", "card_garden.jpg", "avatar_ivan.jpg", "Growing herbs on a balcony", "Ivan Petrov", "HOME"),
        };
    }

    /// <summary>
    /// An immutable card: the constructor sets each value once, and the properties are get-only.
    /// </summary>
    public class DashboardCard
    {
        public DashboardCard(string backgroundColor, string backgroundImage, string avatar, string title, string author, string section)
        {
            // The colour is parsed once, here. FromHex reads #RRGGBB text, so a malformed string
            // surfaces when the card is built rather than when it is drawn.
            BackgroundColor = Color.FromHex(backgroundColor);
            BackgroundImage = backgroundImage;
            Avatar = avatar;
            Title = title;
            Author = author;
            Section = section;
        }

        public Color BackgroundColor { get; }

        public string BackgroundImage { get; }

        public string Avatar { get; }

        public string Title { get; }

        public string Author { get; }

        public string Section { get; }
    }
}
