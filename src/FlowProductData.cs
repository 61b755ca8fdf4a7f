namespace lantavik
{
    /// <summary>
    /// A product as the shop screens show it.
    /// </summary>
    public class FlowProductData
    {
        public string Name { get; set; }
        public string Manufacturer { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public string Image { get; set; }
        public bool IsNew { get; set; }
    }
}
