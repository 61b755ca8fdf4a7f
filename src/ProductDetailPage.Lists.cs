/*
 * Sets up the item templates for the page's picture, colour, review and related-product lists,
 * then binds the page to a view model built from the given product. Each picture item gets a tap
 * handler that opens that picture in a modal full-screen page. The colour list allows one
 * selection, starts on the first item and draws the selected swatch with its own template. Both
 * review lists share one template.
 */
using Xamarin.Forms;

namespace lantavik
{
	public partial class ProductDetailPage : ContentPage
	{
		public ProductDetailPage(FlowProductData product)
		{
			InitializeComponent();

			var imageTemplate = CreateProductImageTemplate();
			// Each created image gets its own tap recognizer, so the sender in OnImageTapped is
			// the tapped item's own view.
			images.ItemTemplate = new DataTemplate(() =>
			{
				var image = (View)imageTemplate.CreateContent();
				var tap = new TapGestureRecognizer();
				tap.Tapped += OnImageTapped;
				image.GestureRecognizers.Add(tap);
				return image;
			});

			// The chosen colour shows as a ring around its swatch.
			Colors.ItemTemplate = CreateColorOptionTemplate();
			Colors.SelectedItemTemplate = new DataTemplate(LoadColorTemplate);
			Colors.SelectionMode = UXDivers.Grial.RepeaterSelectionMode.Single;
			Colors.InitialSelection = UXDivers.Grial.RepeaterInitialSelection.FirstItem;

			reviews.ItemTemplate = new DataTemplate(LoadReviewTemplate);
			moreReviews.ItemTemplate = new DataTemplate(LoadReviewTemplate);
			related.ItemTemplate = new DataTemplate(LoadProductCardTemplate);

			BindingContext = new ProductDetailViewModel(product);
		}

		/// <summary>
		/// Opens the tapped picture on a full screen of its own.
		/// </summary>
		async void OnImageTapped(object sender, System.EventArgs e)
		{
			// The tapped view's binding context is cast to ImageSource, so items in the images
			// list must be ImageSource values or the cast throws.
			await Navigation.PushModalAsync(new ProductImageFullScreenPage((ImageSource)((View)sender).BindingContext));
		}

		private object LoadColorTemplate()
		{
			// The outer frame is the ring: padding 6, with its outline in the item's colour. The
			// inner 20x20 frame has corner radius 10, half its size, which makes it a filled
			// circle.
			var cardcolor = new Frame();
			var card = new Frame();
			card.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(6));
			card.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
			card.SetValue(Frame.CornerRadiusProperty, 16f);
			card.SetValue(Frame.HasShadowProperty, false);
			card.SetBinding(Frame.OutlineColorProperty, "Color");
			card.SetDynamicResource(VisualElement.BackgroundColorProperty, "TranslucidWhite");
			cardcolor.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
			cardcolor.SetValue(VisualElement.WidthRequestProperty, 20d);
			cardcolor.SetValue(VisualElement.HeightRequestProperty, 20d);
			cardcolor.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
			cardcolor.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
			cardcolor.SetValue(Frame.CornerRadiusProperty, 10f);
			cardcolor.SetValue(Frame.HasShadowProperty, false);
			cardcolor.SetBinding(Frame.OutlineColorProperty, "Color");
			cardcolor.SetBinding(VisualElement.BackgroundColorProperty, "Color");
			card.SetValue(ContentView.ContentProperty, cardcolor);
			return card;
		}

		private object LoadReviewTemplate()
		{
			// Each call wraps a new ReviewItemTemplate in a ViewCell, so both review lists get
			// separate cells.
			var reviewItemTemplate = new ReviewItemTemplate();
			var viewCell = new ViewCell();
			viewCell.View = reviewItemTemplate;
			return viewCell;
		}

		private object LoadProductCardTemplate()
		{
			return new ProductCardItemTemplate();
		}
	}
}
