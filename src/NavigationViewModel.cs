using System.Collections.Generic;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// The sample screens' categories that the navigation lists and the dashboards show, each
    /// with its icon, colour, picture and number of screens.
    /// </summary>
    public class NavigationViewModel
    {
        /// <summary>
        /// Every page, named by its XAML file, shows the same categories.
        /// </summary>
        public NavigationViewModel(string pageXaml)
        {
        }

        public NavigationItem Category { get; } = new NavigationItem("\uE9B0", "Sample screens", null, 0, null, null);

        public IList<NavigationItem> Items { get; } = new List<NavigationItem>
        {
            new NavigationItem("\uE97D", "Articles", "News lists, cards and article pages.", 7, "#F44336", "nav_articles.jpg"),
            new NavigationItem("\uE999", "Social", "Chats, friends and image galleries.", 4, "#E91E63", "nav_social.jpg"),
            new NavigationItem("\uE9AA", "Dashboards", "Cards, tiles and charts at a glance.", 6, "#9C27B0", "nav_dashboards.jpg"),
            new NavigationItem("\uE98D", "Navigation", "Lists and cards that lead to a section.", 5, "#3F51B5", "nav_navigation.jpg"),
            new NavigationItem("\uE988", "E-commerce", "Catalogs, products, cart and checkout.", 8, "#2196F3", "nav_ecommerce.jpg"),
            new NavigationItem("\uE978", "Movies", "Featured films, trailers and details.", 3, "#009688", "nav_movies.jpg"),
            new NavigationItem("\uE906", "Walkthroughs", "First steps shown one screen at a time.", 7, "#4CAF50", "nav_walkthroughs.jpg"),
            new NavigationItem("\uE947", "Forms", "Logins, sign-ups and settings.", 9, "#FF9800", "nav_forms.jpg"),
            new NavigationItem("\uE9E6", "Timelines", "Events and documents in time order.", 2, "#795548", "nav_timelines.jpg"),
        };

        /// <summary>
        /// The item the list shows as chosen.
        /// </summary>
        public NavigationItem SelectedItem { get; set; }
    }

    /// <summary>
    /// A tile or row of a navigation list or dashboard; a notification tile shows a message.
    /// </summary>
    public class NavigationItem
    {
        public NavigationItem(string icon, string name, string description, int itemCount, string backgroundColor, string backgroundImage, bool isNotification = false)
        {
            Icon = icon;
            Name = name;
            Description = description;
            ItemCount = itemCount;
            BackgroundColor = backgroundColor == null ? Color.Default : Color.FromHex(backgroundColor);
            BackgroundImage = backgroundImage;
            IsNotification = isNotification;
        }

        public string Icon { get; }

        public string Name { get; }

        public string Description { get; }

        public int ItemCount { get; }

        public Color BackgroundColor { get; }

        public string BackgroundImage { get; }

        public bool IsNotification { get; }
    }
}
