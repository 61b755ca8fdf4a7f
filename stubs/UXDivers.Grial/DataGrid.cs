// Stand-in for the UI kit's DataGrid: a header row with one cell per column, then one row per
// item of ItemsSource. A cell is the column's CellTemplate with the item as its binding
// context, else a label showing the item's BindingPath member. With SelectionMode Single a tap
// selects the row, paints it SelectedBackgroundColor and raises ItemSelected.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class DataGrid : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid), null,
                propertyChanged: (bindable, oldValue, newValue) => ((DataGrid)bindable).Build());

        public static readonly BindableProperty RowHeightProperty =
            BindableProperty.Create(nameof(RowHeight), typeof(double), typeof(DataGrid), -1d,
                propertyChanged: (bindable, oldValue, newValue) => ((DataGrid)bindable).Build());

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(DataGrid), SelectionMode.None);

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(DataGrid), null, BindingMode.TwoWay);

        public static readonly BindableProperty SelectedBackgroundColorProperty =
            BindableProperty.Create(nameof(SelectedBackgroundColor), typeof(Color), typeof(DataGrid), Color.Default);

        public static readonly BindableProperty HeaderRowBackgroundColorProperty =
            BindableProperty.Create(nameof(HeaderRowBackgroundColor), typeof(Color), typeof(DataGrid), Color.Default);

        public static readonly BindableProperty GridSeparatorVisibilityProperty =
            BindableProperty.Create(nameof(GridSeparatorVisibility), typeof(SeparatorVisibility), typeof(DataGrid), SeparatorVisibility.Default);

        public static readonly BindableProperty HeaderSeparatorVisibilityProperty =
            BindableProperty.Create(nameof(HeaderSeparatorVisibility), typeof(SeparatorVisibility), typeof(DataGrid), SeparatorVisibility.Default);

        readonly Grid table = new Grid { RowSpacing = 0, ColumnSpacing = 0 };

        public DataGrid()
        {
            Content = table;
            ColumnDefinitions.CollectionChanged += OnColumnsChanged;
        }

        public event EventHandler ItemSelected;

        public ObservableCollection<DataGridColumn> ColumnDefinitions { get; } = new ObservableCollection<DataGridColumn>();

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public double RowHeight
        {
            get => (double)GetValue(RowHeightProperty);
            set => SetValue(RowHeightProperty, value);
        }

        public SelectionMode SelectionMode
        {
            get => (SelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public Color SelectedBackgroundColor
        {
            get => (Color)GetValue(SelectedBackgroundColorProperty);
            set => SetValue(SelectedBackgroundColorProperty, value);
        }

        public Color HeaderRowBackgroundColor
        {
            get => (Color)GetValue(HeaderRowBackgroundColorProperty);
            set => SetValue(HeaderRowBackgroundColorProperty, value);
        }

        public SeparatorVisibility GridSeparatorVisibility
        {
            get => (SeparatorVisibility)GetValue(GridSeparatorVisibilityProperty);
            set => SetValue(GridSeparatorVisibilityProperty, value);
        }

        public SeparatorVisibility HeaderSeparatorVisibility
        {
            get => (SeparatorVisibility)GetValue(HeaderSeparatorVisibilityProperty);
            set => SetValue(HeaderSeparatorVisibilityProperty, value);
        }

        void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (DataGridColumn column in e.NewItems)
                {
                    column.Parent = this;
                }
            }
            Build();
        }

        void Build()
        {
            // Build draws no separator lines, whatever GridSeparatorVisibility and
            // HeaderSeparatorVisibility hold. The kit's grid shows separators as those two
            // properties set.
            table.Children.Clear();
            table.ColumnDefinitions.Clear();
            table.RowDefinitions.Clear();

            table.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var header = new BoxView();
            header.SetBinding(BoxView.ColorProperty, new Binding(nameof(HeaderRowBackgroundColor), source: this));
            table.Children.Add(header, 0, Math.Max(1, ColumnDefinitions.Count), 0, 1);

            for (int column = 0; column < ColumnDefinitions.Count; column++)
            {
                var definition = new ColumnDefinition();
                definition.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(DataGridColumn.ColumnWidth), source: ColumnDefinitions[column]));
                table.ColumnDefinitions.Add(definition);
                table.Children.Add(ColumnDefinitions[column].CreateHeader(), column, 0);
            }

            if (ItemsSource == null)
            {
                return;
            }

            int row = 1;
            foreach (var item in ItemsSource)
            {
                table.RowDefinitions.Add(new RowDefinition { Height = RowHeight > 0 ? new GridLength(RowHeight) : GridLength.Auto });

                var background = new BoxView { BindingContext = item };
                table.Children.Add(background, 0, Math.Max(1, ColumnDefinitions.Count), row, row + 1);

                var tap = new TapGestureRecognizer();
                tap.Tapped += (sender, e) => Select(item, background);
                background.GestureRecognizers.Add(tap);

                for (int column = 0; column < ColumnDefinitions.Count; column++)
                {
                    var cell = ColumnDefinitions[column].CreateCell(item);
                    cell.GestureRecognizers.Add(tap);
                    table.Children.Add(cell, column, row);
                }
                row++;
            }
        }

        void Select(object item, BoxView background)
        {
            if (SelectionMode != SelectionMode.Single)
            {
                return;
            }

            foreach (var view in table.Children)
            {
                if (view is BoxView box && box.BindingContext != null)
                {
                    box.Color = Color.Default;
                }
            }
            background.Color = SelectedBackgroundColor;
            SelectedItem = item;
            ItemSelected?.Invoke(this, EventArgs.Empty);
        }
    }
}
