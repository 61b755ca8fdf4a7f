namespace lantavik
{
    /// <summary>
    /// A way to ship an order: its name, and its cost in dollars, shown in brackets after it.
    /// </summary>
    public class ShippingOptionData
    {
        public string Option { get; set; }
        public decimal Description { get; set; }
    }
}
