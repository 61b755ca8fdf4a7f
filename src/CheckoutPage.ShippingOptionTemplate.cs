/*
 * The CheckoutPage partial loads its markup at runtime, then copies named elements from it into
 * fields. A nested template builds each shipping-option row in code: a checkbox beside a label
 * whose text comes from the bound item's Option and Description values. __InitComponentRuntime
 * must run before any of those fields, such as confirm, are used.
 */
namespace lantavik
{
    using global::Xamarin.Forms;
    using global::Xamarin.Forms.Xaml;

    public partial class CheckoutPage : global::Xamarin.Forms.ContentPage
    {
        private void __InitComponentRuntime()
        {
            // This must run before the lookups below, because FindByName searches the name scope
            // that loading the markup creates.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CheckoutPage));
            detail = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::UXDivers.Grial.CardView>(this, "detail");
            options = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::UXDivers.Grial.CardView>(this, "options");
            ShippingOptionsRepeater = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::UXDivers.Grial.Repeater>(this, "ShippingOptionsRepeater");
            total = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::UXDivers.Grial.CardView>(this, "total");
            address = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::UXDivers.Grial.CardView>(this, "address");
            payment = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::UXDivers.Grial.CardView>(this, "payment");
            confirm = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>(this, "confirm");
        }

        private sealed class ShippingOptionTemplate
        {
            internal object[] parentValues;
            internal CheckoutPage root;

            /// <summary>
            /// Each call builds a new grid with an auto-width column for the checkbox and a star
            /// column that gives the label all remaining width.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid { ColumnSpacing = 10.0 };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                var checkbox = new global::UXDivers.Grial.Checkbox();
                checkbox.SetValue(global::UXDivers.Grial.Checkbox.IsCheckedProperty, false);
                checkbox.HorizontalOptions = LayoutOptions.Start;
                // Taps pass through the checkbox, so touching it does not toggle it. It always
                // starts unchecked.
                checkbox.InputTransparent = true;
                grid.Children.Add(checkbox);

                var label = new Label { VerticalOptions = LayoutOptions.Center };
                // The label goes in column 1, and the checkbox stays in the default column 0.
                Grid.SetColumn(label, 1);

                var formattedText = new FormattedString();

                var optionSpan = new Span();
                optionSpan.SetBinding(Span.TextProperty, new Binding("Option"));
                optionSpan.SetDynamicResource(Span.StyleProperty, "SpanBoldStyle");
                formattedText.Spans.Add(optionSpan);

                var descriptionSpan = new Span();
                descriptionSpan.SetDynamicResource(Span.StyleProperty, "DefaultSpanStyle");
                // A numeric Description of 7.4 shows as "  (7)", while a string value appears
                // unchanged inside the parentheses.
                descriptionSpan.SetBinding(Span.TextProperty, new Binding("Description", stringFormat: "  ({0:F0})"));
                // This local value overrides any font size from the dynamic style.
                descriptionSpan.FontSize = 14;
                formattedText.Spans.Add(descriptionSpan);

                label.FormattedText = formattedText;
                grid.Children.Add(label);
                return grid;
            }
        }

        private sealed partial class NextItemTemplate
        {
            internal object[] parentValues;
            internal CheckoutPage root;
        }
    }
}
