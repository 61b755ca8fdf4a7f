using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// The featured articles of the articles browser, and those related to the first of them.
    /// </summary>
    public class ArticlesBrowserViewModel
    {
        public ArticlesBrowserViewModel()
        {
            Articles = ArticleSamples.Articles;
            Related = ArticleSamples.RelatedTo(Articles[0]);
        }

        public List<ArticleData> Articles { get; }

        public List<ArticleData> Related { get; }
    }
}
