// Stand-in for the UI kit's checkbox: a box (☐ or ☑) followed by its Content; a tap flips
// IsChecked.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    [ContentProperty(nameof(Content))]
    public class Checkbox : StackLayout
    {
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(Checkbox), false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((Checkbox)bindable).box.Text = (bool)newValue ? "☑" : "☐");

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(Checkbox), null,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var checkbox = (Checkbox)bindable;
                    if (oldValue != null)
                    {
                        checkbox.Children.Remove((View)oldValue);
                    }
                    if (newValue != null)
                    {
                        checkbox.Children.Add((View)newValue);
                    }
                });

        readonly Label box = new Label { Text = "☐", VerticalOptions = LayoutOptions.Center };

        public Checkbox()
        {
            Orientation = StackOrientation.Horizontal;
            Children.Add(box);
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => IsChecked = !IsChecked;
            GestureRecognizers.Add(tap);
        }

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
    }
}
