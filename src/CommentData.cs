namespace lantavik
{
    /// <summary>
    /// A reader's comment on an article.
    /// </summary>
    public class CommentData
    {
        public UserData From { get; set; }
        public string When { get; set; }
        public string Body { get; set; }
    }
}
