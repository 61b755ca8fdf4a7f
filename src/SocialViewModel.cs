using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// The social side of the user of the app: friends and the pictures of a gallery.
    /// </summary>
    public class SocialViewModel
    {
        const string ImageAddress = "https://s3-us-west-2.amazonaws.com/grial-images/v3.0/";

        /// <summary>
        /// Every page, whichever XAML file it names, shows the same friends and pictures.
        /// </summary>
        public SocialViewModel(string pageXamlName = null)
        {
            Related = new SocialRelated
            {
                Friends = new List<Friend>
                {
                    new Friend { Name = "Anna Sorel", Avatar = ImageAddress + "friend_01.png", City = "Lisbon", LastSeen = "2 min ago" },
                    new Friend { Name = "Tom Kessler", Avatar = ImageAddress + "friend_02.png", City = "Hamburg", LastSeen = "1 hour ago" },
                    new Friend { Name = "Mei Tanaka", Avatar = ImageAddress + "friend_03.png", City = "Osaka", LastSeen = "Yesterday" },
                    new Friend { Name = "Lucas Moreau", Avatar = ImageAddress + "friend_04.png", City = "Lyon", LastSeen = "Yesterday" },
                    new Friend { Name = "Priya Nair", Avatar = ImageAddress + "friend_05.png", City = "Pune", LastSeen = "3 days ago" },
                },
                Images = new List<string>
                {
                    ImageAddress + "gallery_04.jpg",
                    ImageAddress + "article_01.jpg",
                    ImageAddress + "article_04.jpg",
                    ImageAddress + "category_01.jpg",
                    ImageAddress + "product_item_0.jpg",
                    ImageAddress + "walkthroughImage_1.jpg",
                    ImageAddress + "walkthroughImage_2.jpg",
                    ImageAddress + "walkthroughImage_3.jpg",
                    ImageAddress + "friend_06.png",
                },
            };
        }

        public SocialRelated Related { get; }
    }

    /// <summary>
    /// What a social page shows around the user: friends and pictures (image addresses).
    /// </summary>
    public class SocialRelated
    {
        public List<Friend> Friends { get; set; }

        public List<string> Images { get; set; }
    }

    public class Friend : UserData
    {
        public string City { get; set; }

        public string LastSeen { get; set; }
    }
}
