/*
 * Builds, once and in static fields, the shared sample articles, reader comments and figure cards
 * that the article view models read. Static fields initialize in text order, so the three sample
 * users come first and the article and comment lists can read them. Each article copies its
 * author's name and avatar into its own fields, while each comment keeps the user object itself.
 * RelatedTo filters the article list by reference.
 */
using System.Collections.Generic;
using System.Linq;

namespace lantavik
{
    /// <summary>
    /// The sample articles, comments and figures that the article screens show.
    /// </summary>
    public static class ArticleSamples
    {
        /// <summary>
        /// These users must stay above Articles and Comments. If they were moved below, they would
        /// still be null when those lists are built: ana.Name would throw, and each comment's From
        /// would silently be null.
        /// </summary>
        static readonly UserData ana = new UserData { Name = "Ana Pereira", Avatar = "user_01.png" };
        static readonly UserData tom = new UserData { Name = "Tom Walsh", Avatar = "user_02.png" };
        static readonly UserData mei = new UserData { Name = "Mei Chen", Avatar = "user_03.png" };

        /// <summary>
        /// This list is handed out as is, not copied. ArticlesBrowserViewModel,
        /// ArticlesListViewModel and ComplexArticleDetailViewModel's Gallery all hold this one
        /// instance, so adding or removing an article shows in every one of them. RelatedTo
        /// compares by reference, and ArticleData does not override equality.
        /// RelatedTo(Articles[0]) therefore returns the second, third and fourth articles in order,
        /// while null or an article that is not in this list returns all four.
        /// </summary>
        public static readonly List<ArticleData> Articles = new List<ArticleData>
        {
            new ArticleData
            {
                // Each entry sets every property of ArticleData. The author's name and avatar are
                // copied from the shared user, so a later change to that user does not reach the
                // article.
                Title = "The quiet return of the night train",
                Section = "Travel",
                When = "2 hours ago",
                Body = "Sleeper routes are back across the continent, and travellers are swapping airport queues for a bunk and a view.",
                BackgroundImage = "article_01.jpg",
                Author = ana.Name,
                Avatar = ana.Avatar,
                QuoteAuthor = "Ana Pereira, travel editor",
                Likes = 320,
                Followers = 58
            },
            new ArticleData
            {
                Title = "Cities plant forests the size of a tennis court",
                Section = "Environment",
                When = "5 hours ago",
                Body = "Tiny dense woods grow fast, cool the streets around them and bring back birds that had left years ago.",
                BackgroundImage = "article_02.jpg",
                Author = tom.Name,
                Avatar = tom.Avatar,
                QuoteAuthor = "Tom Walsh, science writer",
                Likes = 214,
                Followers = 31
            },
            new ArticleData
            {
                Title = "What a year of four-day weeks taught us",
                Section = "Work",
                When = "Yesterday",
                Body = "Teams that tried the shorter week kept their output, and most of them do not want to go back.",
                BackgroundImage = "article_03.jpg",
                Author = mei.Name,
                Avatar = mei.Avatar,
                QuoteAuthor = "Mei Chen, columnist",
                Likes = 498,
                Followers = 77
            },
            new ArticleData
            {
                Title = "The bakery that opens at midnight",
                Section = "Food",
                When = "2 days ago",
                Body = "Night-shift workers queue for fresh bread before dawn at a bakery that turned its hours upside down.",
                BackgroundImage = "article_04.jpg",
                Author = ana.Name,
                Avatar = ana.Avatar,
                QuoteAuthor = "Ana Pereira, travel editor",
                Likes = 127,
                Followers = 19
            }
        };

        /// <summary>
        /// ComplexArticleDetailViewModel copies these references into its own collection. Removing
        /// a comment there leaves this list whole, but editing a comment object changes it
        /// everywhere.
        /// </summary>
        public static readonly List<CommentData> Comments = new List<CommentData>
        {
            new CommentData { From = tom, When = "1 hour ago", Body = "Took the Vienna sleeper last spring, best trip I have made." },
            new CommentData { From = mei, When = "2 hours ago", Body = "Good read. I would like to know more about the prices." },
            new CommentData { From = ana, When = "3 hours ago", Body = "Thanks for all the replies, a follow-up is on its way." }
        };

        /// <summary>
        /// The values are fixed text, not derived from any article's Likes or Followers. The first
        /// card reads 1.2K whichever article is shown.
        /// </summary>
        public static readonly List<ArticleCardData> Cards = new List<ArticleCardData>
        {
            new ArticleCardData { Icon = "\uE97D", Value = "1.2K", Description = "Likes" },
            new ArticleCardData { Icon = "\uE9B0", Value = "340", Description = "Followers" },
            new ArticleCardData { Icon = "\uEA23", Value = "86", Description = "Shares" }
        };

        /// <summary>
        /// The articles other than this one.
        /// </summary>
        public static List<ArticleData> RelatedTo(ArticleData article) => Articles.Where(other => other != article).ToList();
    }
}
