using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A product with its pictures, colours, reviews and related products.
    /// </summary>
    public class ProductDetailViewModel
    {
        public ProductDetailViewModel(FlowProductData product)
        {
            Product = product;
            Images = new List<ImageSource> { product.Image, "product_detail_01.jpg", "product_detail_02.jpg" };
            Colors = ProductSamples.Colors;
            Reviews = ProductSamples.Reviews.Take(2).ToList();
            MoreReviews = ProductSamples.Reviews.Skip(2).ToList();
            RelatedProducts = ProductSamples.RelatedTo(product);
        }

        public FlowProductData Product { get; }

        public List<ImageSource> Images { get; }

        public List<ProductColorData> Colors { get; }

        /// <summary>
        /// The reviews shown first; MoreReviews shows below them on request.
        /// </summary>
        public List<ReviewData> Reviews { get; }

        public List<ReviewData> MoreReviews { get; }

        public List<FlowProductData> RelatedProducts { get; }
    }
}
