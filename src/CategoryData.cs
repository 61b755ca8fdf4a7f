using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// A shop category: its name and the products in it.
    /// </summary>
    public class CategoryData
    {
        public string Name { get; set; }
        public List<FlowProductData> Content { get; set; }
    }
}
