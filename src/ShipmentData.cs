namespace lantavik
{
    /// <summary>
    /// A shipped order: Progress runs from 0 to 1, where 1 is delivered.
    /// </summary>
    public class ShipmentData
    {
        public string Id { get; set; }
        public double Progress { get; set; }
        public string Time { get; set; }
        public double Weight { get; set; }
        public decimal Price { get; set; }
    }
}
