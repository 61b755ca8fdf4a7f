// Stand-in for the UI kit's GridView: a Grid holding one view per item of ItemsSource, made from
// ItemTemplate with the item as its binding context; item i sits in row i / ColumnCount, column
// i % ColumnCount, in at most RowCount rows when it is given; rows take the height of their
// items (ItemHeightAuto says so).
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class GridView : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(GridView), null,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var grid = (GridView)bindable;
                    if (oldValue is INotifyCollectionChanged oldItems)
                    {
                        oldItems.CollectionChanged -= grid.OnItemsChanged;
                    }
                    if (newValue is INotifyCollectionChanged newItems)
                    {
                        newItems.CollectionChanged += grid.OnItemsChanged;
                    }
                    grid.Build();
                });

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(GridView), null,
                propertyChanged: (bindable, oldValue, newValue) => ((GridView)bindable).Build());

        public static readonly BindableProperty ColumnCountProperty =
            BindableProperty.Create(nameof(ColumnCount), typeof(int), typeof(GridView), 1,
                propertyChanged: (bindable, oldValue, newValue) => ((GridView)bindable).Build());

        public static readonly BindableProperty RowCountProperty =
            BindableProperty.Create(nameof(RowCount), typeof(int), typeof(GridView), 0,
                propertyChanged: (bindable, oldValue, newValue) => ((GridView)bindable).Build());

        public static readonly BindableProperty ItemHeightAutoProperty =
            BindableProperty.Create(nameof(ItemHeightAuto), typeof(bool), typeof(GridView), true);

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

        public bool ItemHeightAuto
        {
            get => (bool)GetValue(ItemHeightAutoProperty);
            set => SetValue(ItemHeightAutoProperty, value);
        }

        public int ColumnCount
        {
            get => (int)GetValue(ColumnCountProperty);
            set => SetValue(ColumnCountProperty, value);
        }

        public int RowCount
        {
            get => (int)GetValue(RowCountProperty);
            set => SetValue(RowCountProperty, value);
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Build();
        }

        void Build()
        {
            Children.Clear();
            ColumnDefinitions.Clear();
            RowDefinitions.Clear();

            int columns = ColumnCount > 0 ? ColumnCount : 1;
            for (int column = 0; column < columns; column++)
            {
                ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            }

            if (ItemsSource == null || ItemTemplate == null)
            {
                return;
            }

            int index = 0;
            foreach (var item in ItemsSource)
            {
                if (RowCount > 0 && index == RowCount * columns)
                {
                    break;
                }

                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                var view = (View)template.CreateContent();
                view.BindingContext = item;

                if (index % columns == 0)
                {
                    RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }

                Children.Add(view, index % columns, index / columns);
                index++;
            }
        }
    }
}
