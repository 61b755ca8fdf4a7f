using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// The articles of an article list page.
    /// </summary>
    public class ArticlesListViewModel
    {
        /// <summary>
        /// pageXaml is the XAML file of the page that shows the list, or null; every list page
        /// shows the same sample articles.
        /// </summary>
        public ArticlesListViewModel(string pageXaml)
        {
            List = ArticleSamples.Articles;
        }

        public List<ArticleData> List { get; }
    }
}
