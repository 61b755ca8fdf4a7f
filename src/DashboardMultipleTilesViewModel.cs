/*
 * Holds a fixed list of six home-screen tiles. Each NavigationItem is built with an icon glyph, a
 * name, a line of text and a count.
 */
using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// The tiles of a home screen: apps, and notifications from them.
    /// </summary>
    public class DashboardMultipleTilesViewModel
    {
        /// <summary>
        /// The two entries marked isNotification pass null where the others pass a hex colour text
        /// and an image file name.
        /// </summary>
        public IList<NavigationItem> Items { get; } = new List<NavigationItem>
        {
            new NavigationItem("\uE999", "Messages", "You have 3 unread messages.", 3, null, null, isNotification: true),
            new NavigationItem("\uE97D", "News", "Read today's top stories.", 12, "#F44336", "tile_news.jpg"),
            new NavigationItem("\uE988", "Shop", "Your order is on its way.", 1, "#2196F3", "tile_shop.jpg"),
            new NavigationItem("\uE9E6", "Calendar", "Team meeting at 10:00.", 1, null, null, isNotification: true),
            new NavigationItem("\uE978", "Movies", "New trailers this week.", 4, "#009688", "tile_movies.jpg"),
            new NavigationItem("\uE947", "Settings", "Account and privacy.", 0, "#FF9800", "tile_settings.jpg"),
        };
    }
}
