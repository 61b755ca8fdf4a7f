/*
 * Sets up a checkout screen bound to a new CheckoutViewModel and shows a popup with localized
 * confirmation text when the confirm handler runs. It also builds an item template: a checked
 * checkbox beside a bold option name and a bracketed description, with styles looked up on the
 * page first, then app-wide.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using PopupPages = Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using lantavik.Resx;
using UXDivers.Grial;

using Xamarin.Forms.Xaml;

namespace lantavik
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class CheckoutPage : ContentPage
	{
		public CheckoutPage()
		{
			InitializeComponent();

			BindingContext = new CheckoutViewModel();
		}

		/// <summary>
		/// Tells the user in a dialog that the order is confirmed.
		/// </summary>
		async void OnConfirm(object sender, EventArgs e)
		{
			await Navigation.PushPopupAsync(new SimpleDialog(AppResources.StringOrderConfirmed));
		}

		void Handle_Item1Tap(System.Object sender, System.EventArgs e)
		{

		}

		DataTemplate CreateOptionItemTemplate()
		{
			return new DataTemplate(() =>
			{
				var grid = new Grid
				{
					ColumnSpacing = 10
				};
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

				// InputTransparent lets taps pass through to the row, so the box cannot be
				// unchecked here.
				var checkbox = new Checkbox
				{
					IsChecked = true,
					HorizontalOptions = LayoutOptions.Start,
					InputTransparent = true
				};
				grid.Children.Add(checkbox);

				var optionSpan = new Span();
				optionSpan.SetBinding(Span.TextProperty, new Binding("Option"));
				// This is a one-time lookup that yields null when the key is missing, unlike the
				// dynamic resource below, which follows later changes.
				optionSpan.Style = FindStyle("SpanBoldStyle");

				var descriptionSpan = new Span();
				descriptionSpan.SetDynamicResource(Span.StyleProperty, "DefaultSpanStyle");
				// F0 rounds a numeric Description to no decimals, so 12.6 becomes "  (13)".
				descriptionSpan.SetBinding(Span.TextProperty, new Binding("Description", stringFormat: "  ({0:F0})"));
				descriptionSpan.FontSize = 14;

				var formattedText = new FormattedString();
				formattedText.Spans.Add(optionSpan);
				formattedText.Spans.Add(descriptionSpan);

				var label = new Label
				{
					VerticalOptions = LayoutOptions.Center,
					FormattedText = formattedText
				};
				Grid.SetColumn(label, 1);
				grid.Children.Add(label);

				return grid;
			});
		}

		Style FindStyle(string key)
		{
			object value;
			// Page resources win. A match that is not a Style returns null without checking the
			// application.
			if (Resources != null && Resources.TryGetValue(key, out value))
			{
				return value as Style;
			}
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value as Style;
			}
			return null;
		}
	}
}
