namespace lantavik
{
    /// <summary>
    /// A product of the catalog that the product grids list; a tap opens it in the product
    /// detail page, as any other product.
    /// </summary>
    public class ProductData : FlowProductData
    {
    }
}
