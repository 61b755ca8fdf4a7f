using System.Collections.Generic;
using System.Linq;

namespace lantavik
{
    /// <summary>
    /// The shop's front page: the new products on top, a banner and the categories.
    /// </summary>
    public class EcommerceMainViewModel
    {
        public EcommerceMainViewModel()
        {
            HighlightedProducts = ProductSamples.Products.Where(product => product.IsNew).ToList();
            Banner = "Summer sale";
            Categories = ProductSamples.Categories;
        }

        public List<FlowProductData> HighlightedProducts { get; }

        public string Banner { get; }

        public List<CategoryData> Categories { get; }
    }
}
