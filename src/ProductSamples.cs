/*
 * Holds the fixed shop data: featured products and a separate catalog grid, categories carved out
 * of the products, reviews, colours, shipping options and shipments. Detail and catalog view
 * models read these lists directly rather than copying them, and RelatedTo filters Products to
 * find the other products.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// The sample products, reviews, shipping options and shipments that the shop screens show.
    /// </summary>
    public static class ProductSamples
    {
        /// <summary>
        /// RelatedTo searches only this list, and Categories is sliced from it.
        /// </summary>
        public static readonly List<FlowProductData> Products = new List<FlowProductData>
        {
            new FlowProductData { Name = "Weekend Bag", Manufacturer = "Harbor", Price = 129.9m, Image = "product_01.jpg", IsNew = true, Description = "Waxed canvas and leather, big enough for two nights away." },
            new FlowProductData { Name = "Canvas Sneakers", Manufacturer = "Lumen", Price = 59m, Image = "product_02.jpg", Description = "Light shoes with a rubber sole for every day." },
            new FlowProductData { Name = "Wool Beanie", Manufacturer = "North Loom", Price = 24.5m, Image = "product_03.jpg", IsNew = true, Description = "Soft merino, knitted in one piece." },
            new FlowProductData { Name = "Desk Lamp", Manufacturer = "Brightwork", Price = 74.99m, Image = "product_04.jpg", Description = "A steel arm that holds any angle, with a warm light." },
            new FlowProductData { Name = "Mug Set", Manufacturer = "Kiln House", Price = 32m, Image = "product_05.jpg", Description = "Four stoneware mugs, glazed by hand." }
        };

        /// <summary>
        /// A separate set of ProductData objects for the grid pages. They leave Description and
        /// IsNew unset, and ProductsCatalogViewModel hands out this same list.
        /// </summary>
        public static readonly List<ProductData> Catalog = new List<ProductData>
        {
            new ProductData { Name = "Linen Shirt", Manufacturer = "Fieldhouse", Price = 48m, Image = "product_06.jpg" },
            new ProductData { Name = "Denim Jacket", Manufacturer = "Fieldhouse", Price = 89.5m, Image = "product_07.jpg" },
            new ProductData { Name = "Rain Coat", Manufacturer = "Harbor", Price = 120m, Image = "product_08.jpg" },
            new ProductData { Name = "Leather Belt", Manufacturer = "Harbor", Price = 35m, Image = "product_09.jpg" },
            new ProductData { Name = "Cotton Scarf", Manufacturer = "North Loom", Price = 22m, Image = "product_10.jpg" },
            new ProductData { Name = "Sun Hat", Manufacturer = "Lumen", Price = 29.99m, Image = "product_11.jpg" }
        };

        /// <summary>
        /// Static field initializers run in declaration order, so Products must stay above this
        /// field or it would still be null here. "Travel" gets the first three products and "Home"
        /// the remaining two.
        /// </summary>
        public static readonly List<CategoryData> Categories = new List<CategoryData>
        {
            new CategoryData { Name = "Travel", Content = Products.Take(3).ToList() },
            new CategoryData { Name = "Home", Content = Products.Skip(3).ToList() }
        };

        /// <summary>
        /// Product details show the first two reviews at once and the other two on request. Moving
        /// an entry across that boundary changes which group it lands in.
        /// </summary>
        public static readonly List<ReviewData> Reviews = new List<ReviewData>
        {
            new ReviewData { Title = "Worth it", Reviewer = "Ana P.", RatingValue = 5, Date = "May 2", Comment = "Well made and it looks even better than in the pictures." },
            new ReviewData { Title = "Good, a bit small", Reviewer = "Tom W.", RatingValue = 3.5, Date = "Apr 21", Comment = "Nice finish, though I expected it to be larger." },
            new ReviewData { Title = "Fast delivery", Reviewer = "Mei C.", RatingValue = 4, Date = "Apr 9", Comment = "Arrived in two days, well packed." },
            new ReviewData { Title = "Second one bought", Reviewer = "Luis G.", RatingValue = 4.5, Date = "Mar 30", Comment = "I liked the first so much that I got one for my brother." }
        };

        /// <summary>
        /// Every product detail shares these three colours, whatever the product.
        /// </summary>
        public static readonly List<ProductColorData> Colors = new List<ProductColorData>
        {
            new ProductColorData { Color = Color.FromHex("#3F51B5") },
            new ProductColorData { Color = Color.FromHex("#795548") },
            new ProductColorData { Color = Color.FromHex("#212121") }
        };

        /// <summary>
        /// Description holds each option's amount as a decimal, 0, 15 and 25, not text.
        /// </summary>
        public static readonly List<ShippingOptionData> ShippingOptions = new List<ShippingOptionData>
        {
            new ShippingOptionData { Option = "Standard", Description = 0m },
            new ShippingOptionData { Option = "Express", Description = 15m },
            new ShippingOptionData { Option = "Next day", Description = 25m }
        };

        /// <summary>
        /// Progress values run from 0.1 to 1. Prices repeat some product prices by value only;
        /// nothing links a shipment to a product object.
        /// </summary>
        public static readonly List<ShipmentData> Shipments = new List<ShipmentData>
        {
            new ShipmentData { Id = "#10481", Progress = 1, Time = "2 d", Weight = 1.2, Price = 129.9m },
            new ShipmentData { Id = "#10482", Progress = 0.4, Time = "5 h", Weight = 0.3, Price = 24.5m },
            new ShipmentData { Id = "#10483", Progress = 1, Time = "3 d", Weight = 2.5, Price = 74.99m },
            new ShipmentData { Id = "#10484", Progress = 0.75, Time = "1 d", Weight = 0.8, Price = 59m },
            new ShipmentData { Id = "#10485", Progress = 0.1, Time = "1 h", Weight = 1.9, Price = 32m }
        };

        /// <summary>
        /// The products other than this one.
        /// </summary>
        public static List<FlowProductData> RelatedTo(FlowProductData product) => Products.Where(other => other != product).ToList();
    }
}
