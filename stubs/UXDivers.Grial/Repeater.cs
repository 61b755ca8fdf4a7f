// Stand-in for the UI kit's Repeater: a scrolling row or column with one view per item of
// ItemsSource, made from ItemTemplate with the item as its binding context; ItemSize, when set,
// is each view's length along the row or column. With SelectionMode Single a tap selects an
// item, which then shows with SelectedItemTemplate; InitialSelection FirstItem selects the first
// item once there is none selected.
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class Repeater : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(Repeater), null,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var repeater = (Repeater)bindable;
                    var first = ((IEnumerable)newValue)?.Cast<object>().FirstOrDefault();
                    if (repeater.InitialSelection == RepeaterInitialSelection.FirstItem && repeater.SelectedItem == null && first != null)
                    {
                        repeater.SelectedItem = first;
                    }
                    BindableLayout.SetItemsSource(repeater.items, (IEnumerable)newValue);
                });

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(Repeater), null,
                propertyChanged: (bindable, oldValue, newValue) => ((Repeater)bindable).ShowItems());

        public static readonly BindableProperty SelectedItemTemplateProperty =
            BindableProperty.Create(nameof(SelectedItemTemplate), typeof(DataTemplate), typeof(Repeater), null,
                propertyChanged: (bindable, oldValue, newValue) => ((Repeater)bindable).ShowItems());

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(Repeater), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((Repeater)bindable).ShowItems());

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(RepeaterSelectionMode), typeof(Repeater), RepeaterSelectionMode.None);

        public static readonly BindableProperty InitialSelectionProperty =
            BindableProperty.Create(nameof(InitialSelection), typeof(RepeaterInitialSelection), typeof(Repeater), RepeaterInitialSelection.None);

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
                if (SelectionMode == RepeaterSelectionMode.Single)
                {
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += (view, args) => SelectedItem = ((View)view).BindingContext;
                    ((View)e.Element).GestureRecognizers.Add(tap);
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

        public DataTemplate SelectedItemTemplate
        {
            get => (DataTemplate)GetValue(SelectedItemTemplateProperty);
            set => SetValue(SelectedItemTemplateProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public RepeaterSelectionMode SelectionMode
        {
            get => (RepeaterSelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public RepeaterInitialSelection InitialSelection
        {
            get => (RepeaterInitialSelection)GetValue(InitialSelectionProperty);
            set => SetValue(InitialSelectionProperty, value);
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

        /// <summary>
        /// Makes the item views again, the selected item's from SelectedItemTemplate.
        /// </summary>
        void ShowItems()
        {
            if (SelectedItemTemplate == null)
            {
                BindableLayout.SetItemTemplate(items, ItemTemplate);
                return;
            }
            BindableLayout.SetItemTemplate(items, null);
            BindableLayout.SetItemTemplateSelector(items, new SelectionTemplateSelector(this));
        }

        class SelectionTemplateSelector : DataTemplateSelector
        {
            readonly Repeater repeater;

            public SelectionTemplateSelector(Repeater repeater)
            {
                this.repeater = repeater;
            }

            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                return Equals(item, repeater.SelectedItem) ? repeater.SelectedItemTemplate : repeater.ItemTemplate;
            }
        }
    }

    public enum RepeaterSelectionMode
    {
        None,
        Single
    }

    public enum RepeaterInitialSelection
    {
        None,
        FirstItem
    }

    public enum RepeaterOrientation
    {
        Horizontal,
        Vertical
    }
}
