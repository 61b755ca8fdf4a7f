using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace lantavik
{
    /// <summary>
    /// An article with its gallery, related articles, figures and readers' comments.
    /// </summary>
    public class ComplexArticleDetailViewModel
    {
        /// <summary>
        /// pageXaml is the XAML file of the page that shows the article; every article page shows
        /// the first sample article.
        /// </summary>
        public ComplexArticleDetailViewModel(string pageXaml) : this(ArticleSamples.Articles[0])
        {
        }

        public ComplexArticleDetailViewModel(ArticleData article)
        {
            Article = article;
            Gallery = ArticleSamples.Articles;
            Related = ArticleSamples.RelatedTo(article);
            Cards = ArticleSamples.Cards;
            Comments = new ObservableCollection<CommentData>(ArticleSamples.Comments);
        }

        public ArticleData Article { get; }

        public List<ArticleData> Gallery { get; }

        public List<ArticleData> Related { get; }

        public List<ArticleCardData> Cards { get; }

        /// <summary>
        /// This article's own comments: a comment deleted here stays on the other pages.
        /// </summary>
        public ObservableCollection<CommentData> Comments { get; }
    }
}
