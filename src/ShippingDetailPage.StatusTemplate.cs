/*
 * Builds the row template for shipment status items: a two-column grid with two icon labels in the
 * first column and the item's Id in bold in the second. Each icon's visibility comes from the
 * item's Progress through its own converter, and styles, fonts and converters are looked up by key
 * through FindResource.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ShippingDetailPage : ContentPage
	{
		private DataTemplate CreateShipmentStatusTemplate()
		{
			// The factory runs once per created item, so every row gets its own controls and
			// repeats the resource lookups.
			return new DataTemplate(() =>
			{
				var grid = new Grid
				{
					ColumnSpacing = 10,
					RowSpacing = 0,
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = GridLength.Auto },
						new ColumnDefinition { Width = GridLength.Star }
					}
				};
				// These attached values only take effect if the grid is placed inside a parent
				// Grid.
				Grid.SetRow(grid, 0);
				Grid.SetColumn(grid, 0);

				var incompleteIcon = new Label
				{
					FontSize = 24,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					Text = "\uEA18",
					FontFamily = (string)FindResource("IconsFontFamily"),
					TextColor = Color.FromHex("#4A90E2")
				};
				// Both icons sit in the same cell, so which one shows depends only on what the two
				// converters return for Progress.
				incompleteIcon.SetBinding(VisualElement.IsVisibleProperty,
					new Binding("Progress", converter: (IValueConverter)FindResource("IncompleteConverter")));
				grid.Children.Add(incompleteIcon);

				var completeIcon = new Label
				{
					FontSize = 24,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					Text = "\uE938",
					FontFamily = (string)FindResource("IconsFontFamily"),
					TextColor = Color.FromHex("#7ED321")
				};
				completeIcon.SetBinding(VisualElement.IsVisibleProperty,
					new Binding("Progress", converter: (IValueConverter)FindResource("CompleteConverter")));
				grid.Children.Add(completeIcon);

				var idLabel = new Label
				{
					Style = (Style)FindResource("LabelBoldStyle"),
					VerticalOptions = LayoutOptions.Center
				};
				Grid.SetColumn(idLabel, 1);
				// The path is resolved against each row's BindingContext.
				idLabel.SetBinding(Label.TextProperty, "Id");
				grid.Children.Add(idLabel);

				return grid;
			});
		}

		private object FindResource(string key)
		{
			// Page-level resources take precedence. When the key is missing here, the application
			// dictionary's indexer throws if it lacks the key too.
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;
			return Application.Current.Resources[key];
		}
	}
}
