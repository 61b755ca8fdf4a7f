/*
 * Holds an article as plain settable properties: its text, picture file names, the author shown
 * and two counts. Likes and Followers are numbers, while When is ready-made text.
 */
namespace lantavik
{
    /// <summary>
    /// An article as the article screens show it.
    /// </summary>
    public class ArticleData
    {
        public string Title { get; set; }
        public string Section { get; set; }
        public string When { get; set; }
        public string Body { get; set; }
        public string BackgroundImage { get; set; }
        public string Author { get; set; }
        public string Avatar { get; set; }
        public string QuoteAuthor { get; set; }
        public int Likes { get; set; }
        public int Followers { get; set; }
    }
}
