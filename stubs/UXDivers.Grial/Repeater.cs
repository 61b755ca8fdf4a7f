// Stand-in for the UI kit's Repeater: a scrolling row or column with one view per item of
// ItemsSource, made from ItemTemplate with the item as its binding context; ItemSize, when set,
// is each view's length along the row or column.
using System.Collections;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class Repeater : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(Repeater), null,
                propertyChanged: (bindable, oldValue, newValue) => BindableLayout.SetItemsSource(((Repeater)bindable).items, (IEnumerable)newValue));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(Repeater), null,
                propertyChanged: (bindable, oldValue, newValue) => BindableLayout.SetItemTemplate(((Repeater)bindable).items, (DataTemplate)newValue));

        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create(nameof(Spacing), typeof(double), typeof(Repeater), 0d,
                propertyChanged: (bindable, oldValue, newValue) => ((Repeater)bindable).items.Spacing = (double)newValue);

        public static readonly BindableProperty ScrollPaddingProperty =
            BindableProperty.Create(nameof(ScrollPadding), typeof(Thickness), typeof(Repeater), default(Thickness),
                propertyChanged: (bindable, oldValue, newValue) => ((Repeater)bindable).items.Padding = (Thickness)newValue);

        public static readonly BindableProperty ScrollBarVisibilityProperty =
            BindableProperty.Create(nameof(ScrollBarVisibility), typeof(ScrollBarVisibility), typeof(Repeater), ScrollBarVisibility.Default,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var repeater = (Repeater)bindable;
                    repeater.scroll.HorizontalScrollBarVisibility = repeater.scroll.VerticalScrollBarVisibility = (ScrollBarVisibility)newValue;
                });

        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(RepeaterOrientation), typeof(Repeater), RepeaterOrientation.Vertical,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var repeater = (Repeater)bindable;
                    bool horizontal = (RepeaterOrientation)newValue == RepeaterOrientation.Horizontal;
                    repeater.scroll.Orientation = horizontal ? ScrollOrientation.Horizontal : ScrollOrientation.Vertical;
                    repeater.items.Orientation = horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical;
                });

        public static readonly BindableProperty ItemSizeProperty =
            BindableProperty.Create(nameof(ItemSize), typeof(double), typeof(Repeater), -1d);

        readonly StackLayout items = new StackLayout { Spacing = 0 };

        readonly ScrollView scroll = new ScrollView();

        public Repeater()
        {
            scroll.Content = items;
            Content = scroll;
            items.ChildAdded += (sender, e) =>
            {
                if (ItemSize >= 0)
                {
                    e.Element.SetValue(Orientation == RepeaterOrientation.Horizontal ? WidthRequestProperty : HeightRequestProperty, ItemSize);
                }
            };
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public double Spacing
        {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }

        public Thickness ScrollPadding
        {
            get => (Thickness)GetValue(ScrollPaddingProperty);
            set => SetValue(ScrollPaddingProperty, value);
        }

        public ScrollBarVisibility ScrollBarVisibility
        {
            get => (ScrollBarVisibility)GetValue(ScrollBarVisibilityProperty);
            set => SetValue(ScrollBarVisibilityProperty, value);
        }

        public double ItemSize
        {
            get => (double)GetValue(ItemSizeProperty);
            set => SetValue(ItemSizeProperty, value);
        }

        public RepeaterOrientation Orientation
        {
            get => (RepeaterOrientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }
    }

    public enum RepeaterOrientation
    {
        Horizontal,
        Vertical
    }
}
