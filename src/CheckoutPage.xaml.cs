/*
 * Builds the checkout page in code: cards staggered to fade in on Appearing, shipping options
 * bound two-way to the selected option, and a confirm button calling OnConfirm.
 */
using UXDivers.Grial;
using Xamanimation;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace lantavik
{
	public partial class CheckoutPage : ContentPage
	{
		private CardView detail;
		private CardView options;
		private Repeater ShippingOptionsRepeater;
		private CardView total;
		private CardView address;
		private CardView payment;
		private Button confirm;

		/// <summary>
		/// Each card starts at opacity 0, so it stays hidden until its fade-in, staggered from 100
		/// to 600 ms, runs.
		/// </summary>
		private void InitializeComponent()
		{
			BindingBase Translate(string key) => ((IMarkupExtension<Binding>)new TranslateExtension { Key = key }).ProvideValue(null);
			Style StaticStyle(string key) => (Style)Application.Current.Resources[key];

			detail = new CardView();
			options = new CardView();
			ShippingOptionsRepeater = new Repeater();
			total = new CardView();
			address = new CardView();
			payment = new CardView();
			confirm = new Button();

			INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
			NameScope.SetNameScope(this, nameScope);
			nameScope.RegisterName("detail", detail);
			nameScope.RegisterName("options", options);
			nameScope.RegisterName("ShippingOptionsRepeater", ShippingOptionsRepeater);
			nameScope.RegisterName("total", total);
			nameScope.RegisterName("address", address);
			nameScope.RegisterName("payment", payment);
			nameScope.RegisterName("confirm", confirm);

			// Page resources and the appearing animation
			var storyBoard = new StoryBoard();
			storyBoard.Animations.Add(new FadeInAnimation { Target = detail, Duration = "100" });
			storyBoard.Animations.Add(new FadeInAnimation { Target = options, Duration = "200" });
			storyBoard.Animations.Add(new FadeInAnimation { Target = total, Duration = "300" });
			storyBoard.Animations.Add(new FadeInAnimation { Target = address, Duration = "400" });
			storyBoard.Animations.Add(new FadeInAnimation { Target = payment, Duration = "500" });
			storyBoard.Animations.Add(new FadeInAnimation { Target = confirm, Duration = "600" });
			var resources = new ResourceDictionary();
			resources.Add("Anim", storyBoard);
			Resources = resources;

			SetBinding(TitleProperty, Translate("PageTitleCheckout"));

			var appearingTrigger = new EventTrigger { Event = "Appearing" };
			appearingTrigger.Actions.Add(new BeginAnimation { Animation = storyBoard });
			Triggers.Add(appearingTrigger);

			// Main grid
			var mainGrid = new Grid { RowSpacing = 0 };
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var navigationBar = new GrialNavigationBar();
			navigationBar.SetValue(GrialNavigationBar.UseNavigationPageBarBackgroundColorProperty, true);
			navigationBar.SetValue(GrialNavigationBar.UseNavigationPageBarBackgroundGradientProperty, true);
			mainGrid.Children.Add(navigationBar);

			// Content grid
			var contentGrid = new Grid { RowSpacing = 0 };
			Grid.SetRowSpan(contentGrid, 2);
			contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(95) });
			contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

			var curvedMask = new CurvedMask();
			curvedMask.SetDynamicResource(CurvedMask.MaskColorProperty, "MainWrapperBackgroundColor");
			contentGrid.Children.Add(curvedMask);

			var background = new BoxView();
			Grid.SetRow(background, 1);
			background.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainWrapperBackgroundColor");
			contentGrid.Children.Add(background);

			var scrollView = new ScrollView { Padding = new Thickness(0, 0, 0, 80) };
			Grid.SetRowSpan(scrollView, 2);

			var stackLayout = new StackLayout
			{
				Style = StaticStyle("ResponsiveLandscapeMarginStyle"),
				Padding = new Thickness(20),
				Spacing = 16
			};

			// Product detail
			detail.Opacity = 0;
			detail.Children.Add(new ProductPurchaseCardTemplate());
			stackLayout.Children.Add(detail);

			// Shipping options
			options.Opacity = 0;
			var repeater = ShippingOptionsRepeater;
			repeater.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");
			repeater.Margin = new Thickness(18, 20);
			repeater.SetValue(Repeater.ScrollPaddingProperty, new Thickness(0));
			repeater.SetBinding(Repeater.ItemsSourceProperty, new Binding("ShippingOptions"));
			repeater.SetValue(Repeater.ScrollBarVisibilityProperty, ScrollBarVisibility.Never);
			repeater.SetValue(Repeater.SpacingProperty, 0.0);
			repeater.SetValue(Repeater.SelectionModeProperty, RepeaterSelectionMode.Single);
			repeater.SetValue(Repeater.InitialSelectionProperty, RepeaterInitialSelection.FirstItem);
			repeater.SetValue(Repeater.OrientationProperty, RepeaterOrientation.Vertical);
			repeater.SetValue(Repeater.ItemSizeProperty, 36.0);
			repeater.SetBinding(Repeater.SelectedItemProperty, new Binding("OptionSelected", BindingMode.TwoWay));

			var itemTemplate = new DataTemplate();
			((IDataTemplate)itemTemplate).LoadTemplate = new ShippingOptionTemplate
			{
				parentValues = new object[] { itemTemplate, repeater, options, stackLayout, scrollView, contentGrid, mainGrid, this },
				root = this
			}.LoadDataTemplate;
			repeater.SetValue(Repeater.ItemTemplateProperty, itemTemplate);

			repeater.SetValue(Repeater.SelectedItemTemplateProperty, CreateOptionItemTemplate());

			options.Children.Add(repeater);
			stackLayout.Children.Add(options);

			// Total
			total.Opacity = 0;
			total.SetValue(CardView.PaddingProperty, new Thickness(24));

			var totalCaption = new Label
			{
				FontSize = 20,
				HorizontalOptions = LayoutOptions.Start
			};
			totalCaption.SetBinding(Label.TextProperty, Translate("StringTotal"));
			totalCaption.SetDynamicResource(Label.TextColorProperty, "AccentColor");
			total.Children.Add(totalCaption);

			var totalValue = new Label
			{
				HorizontalOptions = LayoutOptions.End,
				FontSize = 24,
				Style = StaticStyle("LabelBoldStyle")
			};
			totalValue.SetBinding(Label.TextProperty, new Binding("Total", stringFormat: "$ {0:0.##}"));
			totalValue.SetDynamicResource(Label.TextColorProperty, "AccentColor");
			total.Children.Add(totalValue);
			stackLayout.Children.Add(total);

			// Shipping address
			address.Opacity = 0;
			address.SetValue(CardView.PaddingProperty, new Thickness(24));
			address.SetValue(CardView.ColumnSpacingProperty, 12.0);
			address.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			address.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			address.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(70) });
			address.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
			address.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var addressIcon = new Label
			{
				Text = "\uEA18",
				FontSize = 24,
				Style = StaticStyle("FontIcon"),
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow(addressIcon, 0);
			Grid.SetColumn(addressIcon, 0);
			address.Children.Add(addressIcon);

			var addressTitle = new Label
			{
				Style = StaticStyle("LabelBoldStyle"),
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow(addressTitle, 0);
			Grid.SetColumn(addressTitle, 1);
			addressTitle.SetBinding(Label.TextProperty, Translate("ShippingAddress"));
			address.Children.Add(addressTitle);

			var addressEdit = new Button
			{
				BackgroundColor = Color.Transparent,
				VerticalOptions = LayoutOptions.Center,
				Padding = new Thickness(0)
			};
			Grid.SetRow(addressEdit, 0);
			Grid.SetColumn(addressEdit, 2);
			addressEdit.SetBinding(Button.TextProperty, Translate("StringEdit"));
			addressEdit.SetDynamicResource(Button.TextColorProperty, "ComplementColor");
			address.Children.Add(addressEdit);

			var addressValue = new Label();
			Grid.SetRow(addressValue, 1);
			Grid.SetColumn(addressValue, 0);
			Grid.SetColumnSpan(addressValue, 2);
			addressValue.SetBinding(Label.TextProperty, new Binding("ShippingAddress"));
			address.Children.Add(addressValue);
			stackLayout.Children.Add(address);

			// Payment method
			payment.Opacity = 0;
			payment.SetValue(CardView.PaddingProperty, new Thickness(24));
			payment.SetValue(CardView.ColumnSpacingProperty, 12.0);
			payment.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			payment.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			payment.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(70) });
			payment.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
			payment.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var paymentIcon = new Label
			{
				Text = "\uE935",
				FontSize = 24,
				Style = StaticStyle("FontIcon"),
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow(paymentIcon, 0);
			Grid.SetColumn(paymentIcon, 0);
			payment.Children.Add(paymentIcon);

			var paymentTitle = new Label
			{
				Style = StaticStyle("LabelBoldStyle"),
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow(paymentTitle, 0);
			Grid.SetColumn(paymentTitle, 1);
			paymentTitle.SetBinding(Label.TextProperty, Translate("PaymentMethod"));
			payment.Children.Add(paymentTitle);

			var paymentEdit = new Button
			{
				BackgroundColor = Color.Transparent,
				VerticalOptions = LayoutOptions.Center,
				Padding = new Thickness(0)
			};
			Grid.SetRow(paymentEdit, 0);
			Grid.SetColumn(paymentEdit, 2);
			paymentEdit.SetBinding(Button.TextProperty, Translate("StringEdit"));
			paymentEdit.SetDynamicResource(Button.TextColorProperty, "ComplementColor");
			payment.Children.Add(paymentEdit);

			var paymentValue = new Label();
			Grid.SetRow(paymentValue, 1);
			Grid.SetColumn(paymentValue, 0);
			Grid.SetColumnSpan(paymentValue, 2);
			paymentValue.SetBinding(Label.TextProperty, new Binding("PaymentMethod"));
			payment.Children.Add(paymentValue);
			stackLayout.Children.Add(payment);

			scrollView.Content = stackLayout;
			contentGrid.Children.Add(scrollView);
			mainGrid.Children.Add(contentGrid);

			// Footer with the confirm button
			var footerGrid = new Grid { Style = StaticStyle("ResponsiveLandscapeMarginStyle") };
			Grid.SetRow(footerGrid, 1);
			footerGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainWrapperBackgroundColor");

			var gradientMask = new BoxView { VerticalOptions = LayoutOptions.Start };
			gradientMask.SetDynamicResource(VisualElement.StyleProperty, "ScrollViewBottomGradientMaskStyle");
			footerGrid.Children.Add(gradientMask);

			confirm.Opacity = 0;
			confirm.Margin = new Thickness(20, 0, 20, 20);
			confirm.SetBinding(Button.TextProperty, Translate("ConfirmOrder"));
			confirm.Style = StaticStyle("PrimaryActionButtonStyle");
			confirm.Clicked += OnConfirm;
			footerGrid.Children.Add(confirm);

			mainGrid.Children.Add(footerGrid);

			Content = mainGrid;
		}
	}
}
