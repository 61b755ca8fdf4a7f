namespace lantavik
{
    /// <summary>
    /// A figure on an article's cards: its icon, value and what it counts.
    /// </summary>
    public class ArticleCardData
    {
        public string Icon { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
}
