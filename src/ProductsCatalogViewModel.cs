using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// The products of a product grid page.
    /// </summary>
    public class ProductsCatalogViewModel
    {
        /// <summary>
        /// pageXamlName is the XAML file of the page that shows the catalog; every grid page
        /// shows the same sample products.
        /// </summary>
        public ProductsCatalogViewModel(string pageXamlName)
        {
            List = ProductSamples.Catalog;
        }

        public List<ProductData> List { get; }
    }
}
