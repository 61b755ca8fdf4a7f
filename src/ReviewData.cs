namespace lantavik
{
    /// <summary>
    /// A customer's review of a product, rated out of five.
    /// </summary>
    public class ReviewData
    {
        public string Title { get; set; }
        public string Reviewer { get; set; }
        public double RatingValue { get; set; }
        public string Date { get; set; }
        public string Comment { get; set; }
    }
}
