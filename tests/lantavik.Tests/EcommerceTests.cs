/*
 * Walks through the shop samples of the gallery: the product lists and grids, the product detail
 * with its comments, colours and full-screen picture, checkout, the shipping tabs, and
 * ListToGroupsConverter on its own. The constructor restarts the phone with RootMasterDetailPage
 * for each test. Expected strings are matched as newline-joined runs of Ui.Texts, so they encode
 * both content and order. Where a tap changes a scale or a visibility, the test waits with
 * Ui.Until on that value before asserting.
 */
using System;
using System.Collections;
using System.Linq;
using Host;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class EcommerceTests
    {
        public EcommerceTests()
        {
            Phone.Start(rootPage: typeof(RootMasterDetailPage));
        }

        /// <summary>
        /// Each row gives the gallery name, which must equal the page title, the page type and the
        /// text runs. The checkout row expects a total of 2 × 129.9 = 259.8 with standard shipping
        /// at 0.
        /// </summary>
        [Theory]
        [InlineData("Ecommerce main", typeof(EcommerceMainPage), "NEW\nSUMMER SALE\nTravel\nNEW\nBY Harbor\nWeekend Bag\n$ 129.9", "Home\nBY Brightwork\nDesk Lamp\n$ 74.99")]
        [InlineData("Products grid", typeof(ProductsGridPage), "25% OFF\nEnjoy it now\nBY Fieldhouse\nLinen Shirt\n48", "BY Lumen\nSun Hat\n29.99")]
        [InlineData("Products grid variant", typeof(ProductsGridVariantPage), "25% OFF\nEnjoy it now\nBY Fieldhouse\nLinen Shirt\n48", "BY Lumen\nSun Hat\n29.99")]
        [InlineData("Product order", typeof(ProductOrderPage), "[Card number]\n[CVC]\n[Expiration date]", "[Country]\n(Buy)")]
        [InlineData("Shipping detail", typeof(ShippingDetailPage), "All\nIn transit\nClosed\nOrder ID\nProgress\nTime\nWeight\nPrice\n#10481\n2 d\n1.2 lb\n$129.90\n#10482", "#10485\n1 h\n1.9 lb\n$32.00")]
        [InlineData("Checkout", typeof(CheckoutPage), "Weekend Bag\nBY Harbor\n$ 129.9\nQuantity: 2\n☑\nStandard  (0)\n☐\nExpress  (15)", "Total\n$ 259.8", "Shipping address\n(Edit)\n1200 Harbor Street, Apt 4, Portland, OR 97201", "Payment method\n(Edit)\nVisa ending in 4242\n(Confirm order)")]
        public void EachShopScreenOpensFromTheGalleryWithItsData(string name, Type pageType, params string[] texts)
        {
            var page = Ui.Open(name);

            Assert.IsType(pageType, page);
            Assert.Equal(name, page.Title);
            Assert.All(texts, text => Assert.Contains(text, Ui.Texts));
        }

        [Theory]
        [InlineData("Ecommerce main", typeof(ProductGalleryItemTemplate), "Weekend Bag")]
        [InlineData("Ecommerce main", typeof(ProductCardItemTemplate), "Desk Lamp")]
        [InlineData("Products grid", typeof(ProductGridItemTemplate), "Rain Coat")]
        [InlineData("Products grid variant", typeof(ProductGridItemTemplate), "Sun Hat")]
        public void TappingAProductOpensItsDetail(string list, Type template, string product)
        {
            Ui.Open(list);

            // The view must have exactly the template type and a bound FlowProductData with that
            // name, so a product shown in two templates on the main page is reached through the
            // intended one.
            Ui.Tap(Ui.Find<View>(view => view.GetType() == template && ((FlowProductData)view.BindingContext).Name == product));

            Assert.IsType<ProductDetailPage>(Ui.Screen);
            Assert.Equal(product, Ui.Screen.Title);
            // All four rows expect the same review on the detail page.
            Assert.Contains("Worth it\nAna P.\n★★★★★\nMay 2\nWell made and it looks even better than in the pictures.", Ui.Texts);
        }

        [Fact]
        public void SwipingTheHighlightsShowsTheNextProductToOpen()
        {
            Ui.Open("Ecommerce main");

            // One swipe moves the highlights to the next product, and tapping the gallery item
            // must open that product instead of the first.
            Ui.Swipe(1);
            Ui.Tap("ProductGalleryItemTemplate");

            Assert.IsType<ProductDetailPage>(Ui.Screen);
            Assert.Equal("Wool Beanie", Ui.Screen.Title);
        }

        [Fact]
        public void TheDetailShowsItsProductAndOpensARelatedOne()
        {
            Ui.Open("Ecommerce main");
            Ui.Tap(Ui.Label("Weekend Bag"));

            // Before See more comments is tapped only the first review is listed; after the tap
            // the second review appears with its rating.
            Assert.Contains("BY Harbor\nWeekend Bag\n$ 129.9\n☐\nWaxed canvas and leather, big enough for two nights away.", Ui.Texts);
            Assert.DoesNotContain("Fast delivery", Ui.Texts);
            Ui.Tap(Ui.Label("See more comments"));
            Assert.Contains("Fast delivery\nMei C.\n★★★★☆", Ui.Texts);

            Ui.Tap(Ui.Label("Mug Set"));

            // The related product's page must show its brand line before its name, and never the
            // name directly followed by the brand.
            Assert.Equal("Mug Set", Ui.Screen.Title);
            Assert.Contains("BY Kiln House\nMug Set\n$ 32", Ui.Texts);
            Assert.DoesNotContain("Mug Set\nBY Kiln House", Ui.Texts);
        }

        [Fact]
        public void TappingAColourChoosesIt()
        {
            Ui.Open("Ecommerce main");
            Ui.Tap(Ui.Label("Weekend Bag"));
            // The colour Repeater is the one whose first item is ProductColorData. The first
            // colour starts selected, and tapping the Frame bound to the third item must select
            // index 2.
            var colours = Ui.Find<UXDivers.Grial.Repeater>(repeater => repeater.ItemsSource is IList list && list[0] is ProductColorData);
            Assert.Equal(0, ((IList)colours.ItemsSource).IndexOf(colours.SelectedItem));

            Ui.Tap(Ui.Find<Frame>(frame => frame.BindingContext == ((IList)colours.ItemsSource)[2]));

            Assert.Equal(2, ((IList)colours.ItemsSource).IndexOf(colours.SelectedItem));
        }

        [Fact]
        public void TheProductsPictureOpensFullScreenZoomsAndCloses()
        {
            Ui.Open("Ecommerce main");
            Ui.Tap(Ui.Label("Canvas Sneakers"));
            var detail = Ui.Screen;

            // The detail's CachedImage opens the full-screen page. Each tap on the picture toggles
            // its scale between 1 and 2, and the close label must return to the same detail page
            // instance.
            Ui.Tap(Ui.Find<FFImageLoading.Forms.CachedImage>());

            var fullScreen = Assert.IsType<ProductImageFullScreenPage>(Ui.Screen);
            var image = Ui.Find<FFImageLoading.Forms.CachedImage>();
            Assert.Equal("product_02.jpg", ((FileImageSource)image.Source).File);
            Ui.Tap(image);
            Ui.Until(() => image.Scale == 2);
            Assert.Equal(2, image.Scale);
            Ui.Tap(image);
            Ui.Until(() => image.Scale == 1);
            Assert.Equal(1, image.Scale);

            Ui.Tap(Ui.Label("\uE945"));
            Assert.Same(detail, Ui.Screen);
        }

        [Theory]
        [InlineData("Products grid")]
        [InlineData("Products grid variant")]
        public void TappingTheBannerHidesIt(string name)
        {
            Ui.Open(name);

            // The banner is the parent of the discount label. After it is tapped and becomes
            // invisible, the discount text must be gone while the products stay listed.
            var banner = (View)Ui.Label("25% OFF").Parent;

            Ui.Tap(banner);

            Ui.Until(() => !banner.IsVisible);

            Assert.DoesNotContain("25% OFF", Ui.Texts);
            Assert.Contains("Linen Shirt", Ui.Texts);
        }

        [Fact]
        public void ChoosingAShippingOptionChecksItAndAddsItsCostToTheTotal()
        {
            Ui.Open("Checkout");

            // Choosing Express moves the check mark to it and adds its cost: 259.8 + 15 = 274.8.
            Ui.Tap("Express  (15)");

            Assert.Contains("☐\nStandard  (0)\n☑\nExpress  (15)\n☐\nNext day  (25)", Ui.Texts);
            Assert.Contains("Total\n$ 274.8", Ui.Texts);

            // The box lets the tap through to its row.
            Ui.Tap("☐");

            // The tap reached the standard row, so Standard is checked again and the total returns
            // to 259.8 + 0.
            Assert.Contains("☑\nStandard  (0)\n☐\nExpress  (15)", Ui.Texts);
            Assert.Contains("Total\n$ 259.8", Ui.Texts);
        }

        [Fact]
        public void ConfirmingTheOrderSaysSoInADialog()
        {
            Ui.Open("Checkout");

            // Confirming opens a SimpleDialog, and its OK must close it and leave CheckoutPage
            // showing.
            Ui.Tap(Ui.Button("Confirm order"));

            Assert.IsType<SimpleDialog>(Ui.Screen);
            Assert.Contains("Your order is confirmed.", Ui.Texts);
            Ui.Tap(Ui.Button("OK"));
            Assert.IsType<CheckoutPage>(Ui.Screen);
        }

        [Fact]
        public void TheShippingTabsShowTheShipmentsOnTheirWayAndThoseDelivered()
        {
            Ui.Open("Shipping detail");

            // Each tab filters the orders: In transit must list 10482, 10484 and 10485, and Closed
            // must list 10481 and 10483, in screen order.
            Ui.Tap(Ui.Find<UXDivers.Grial.TabItem>(tab => tab.Text == "In transit"));
            Assert.Equal(new[] { "#10482", "#10484", "#10485" }, Orders());

            Ui.Tap(Ui.Find<UXDivers.Grial.TabItem>(tab => tab.Text == "Closed"));
            Assert.Equal(new[] { "#10481", "#10483" }, Orders());
        }

        /// <summary>
        /// Keeps every Ui.Texts line that starts with #, which on this screen are the order ids, in
        /// screen order.
        /// </summary>
        static string[] Orders() => Ui.Texts.Split('\n').Where(line => line.StartsWith("#")).ToArray();

        [Fact]
        public void ListToGroupsConverterCutsAListIntoGroupsOfTheGivenSize()
        {
            var converter = new ListToGroupsConverter();
            var items = Enumerable.Range(1, 7).ToList();

            // Seven items with a size of "4" give groups of 4 and 3, with the last group short. A
            // size of "0" or no parameter returns the same list object instead of groups.
            var groups = ((IEnumerable)converter.Convert(items, null, "4", null)).Cast<Grouping<object[]>>().Select(group => group.List).ToList();

            Assert.Equal(new[] { new object[] { 1, 2, 3, 4 }, new object[] { 5, 6, 7 } }, groups);
            Assert.Same(items, converter.Convert(items, null, "0", null));
            Assert.Same(items, converter.Convert(items, null, null, null));
        }
    }
}
