namespace lantavik {
    using Xamarin.Forms;
    
    
    public partial class ParallaxHeaderArticlePage : ContentPage {
        
        private DataTemplate CreateGalleryItemTemplate() {
            return new DataTemplate(() => new FullHeaderArticleGalleryItemTemplate());
        }
        
        private DataTemplate CreateCardItemTemplate() {
            return new DataTemplate(() => new FullHeaderArticleCardItemTemplate());
        }
        
        private DataTemplate CreateCommentItemTemplate() {
            return new DataTemplate(() => {
                ArticleCommentVariantItemTemplate comment = new ArticleCommentVariantItemTemplate();
                comment.Padding = FindThickness("MainWrapperPadding");
                ViewCell cell = new ViewCell();
                cell.View = comment;
                return cell;
            });
        }
        
        private Thickness FindThickness(string key) {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value)) {
                return (Thickness)value;
            }
            return (Thickness)Application.Current.Resources[key];
        }
    }
}
