// Stand-in for the UI kit's DataGridColumn: what a DataGrid column shows, and how. Its
// properties take values from styles, so it is a VisualElement.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class DataGridColumn : VisualElement
    {
        public static readonly BindableProperty BindingPathProperty = Create<string>(nameof(BindingPath), null);
        public static readonly BindableProperty StringFormatProperty = Create<string>(nameof(StringFormat), null);
        public static readonly BindableProperty HeaderTextProperty = Create<string>(nameof(HeaderText), null);
        public static readonly BindableProperty CellTemplateProperty = Create<DataTemplate>(nameof(CellTemplate), null);
        public static readonly BindableProperty ColumnWidthProperty = Create(nameof(ColumnWidth), GridLength.Star);
        public static readonly BindableProperty IsSortableProperty = Create(nameof(IsSortable), false);
        public static readonly BindableProperty SortIconsFontFamilyProperty = Create<string>(nameof(SortIconsFontFamily), null);
        public static readonly BindableProperty AscendingSortIconTextProperty = Create<string>(nameof(AscendingSortIconText), null);
        public static readonly BindableProperty DescendingSortIconTextProperty = Create<string>(nameof(DescendingSortIconText), null);
        public static readonly BindableProperty HeaderTextColorProperty = Create(nameof(HeaderTextColor), Color.Default);
        public static readonly BindableProperty HeaderTextAlignmentProperty = Create(nameof(HeaderTextAlignment), TextAlignment.Start);
        public static readonly BindableProperty HeaderFontSizeProperty = Create(nameof(HeaderFontSize), 14d);
        public static readonly BindableProperty HeaderFontFamilyProperty = Create<string>(nameof(HeaderFontFamily), null);
        public static readonly BindableProperty HeaderPaddingProperty = Create(nameof(HeaderPadding), default(Thickness));
        public static readonly BindableProperty CellTextColorProperty = Create(nameof(CellTextColor), Color.Default);
        public static readonly BindableProperty CellTextAlignmentProperty = Create(nameof(CellTextAlignment), TextAlignment.Start);
        public static readonly BindableProperty CellVerticalAlignmentProperty = Create(nameof(CellVerticalAlignment), TextAlignment.Center);
        public static readonly BindableProperty CellFontSizeProperty = Create(nameof(CellFontSize), 14d);
        public static readonly BindableProperty CellPaddingProperty = Create(nameof(CellPadding), default(Thickness));

        public string BindingPath { get => (string)GetValue(BindingPathProperty); set => SetValue(BindingPathProperty, value); }
        public string StringFormat { get => (string)GetValue(StringFormatProperty); set => SetValue(StringFormatProperty, value); }
        public string HeaderText { get => (string)GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }
        public DataTemplate CellTemplate { get => (DataTemplate)GetValue(CellTemplateProperty); set => SetValue(CellTemplateProperty, value); }
        public GridLength ColumnWidth { get => (GridLength)GetValue(ColumnWidthProperty); set => SetValue(ColumnWidthProperty, value); }
        public bool IsSortable { get => (bool)GetValue(IsSortableProperty); set => SetValue(IsSortableProperty, value); }
        public string SortIconsFontFamily { get => (string)GetValue(SortIconsFontFamilyProperty); set => SetValue(SortIconsFontFamilyProperty, value); }
        public string AscendingSortIconText { get => (string)GetValue(AscendingSortIconTextProperty); set => SetValue(AscendingSortIconTextProperty, value); }
        public string DescendingSortIconText { get => (string)GetValue(DescendingSortIconTextProperty); set => SetValue(DescendingSortIconTextProperty, value); }
        public Color HeaderTextColor { get => (Color)GetValue(HeaderTextColorProperty); set => SetValue(HeaderTextColorProperty, value); }
        public TextAlignment HeaderTextAlignment { get => (TextAlignment)GetValue(HeaderTextAlignmentProperty); set => SetValue(HeaderTextAlignmentProperty, value); }
        public double HeaderFontSize { get => (double)GetValue(HeaderFontSizeProperty); set => SetValue(HeaderFontSizeProperty, value); }
        public string HeaderFontFamily { get => (string)GetValue(HeaderFontFamilyProperty); set => SetValue(HeaderFontFamilyProperty, value); }
        public Thickness HeaderPadding { get => (Thickness)GetValue(HeaderPaddingProperty); set => SetValue(HeaderPaddingProperty, value); }
        public Color CellTextColor { get => (Color)GetValue(CellTextColorProperty); set => SetValue(CellTextColorProperty, value); }
        public TextAlignment CellTextAlignment { get => (TextAlignment)GetValue(CellTextAlignmentProperty); set => SetValue(CellTextAlignmentProperty, value); }
        public TextAlignment CellVerticalAlignment { get => (TextAlignment)GetValue(CellVerticalAlignmentProperty); set => SetValue(CellVerticalAlignmentProperty, value); }
        public double CellFontSize { get => (double)GetValue(CellFontSizeProperty); set => SetValue(CellFontSizeProperty, value); }
        public Thickness CellPadding { get => (Thickness)GetValue(CellPaddingProperty); set => SetValue(CellPaddingProperty, value); }

        /// <summary>
        /// The header is a plain label bound to the header properties. IsSortable,
        /// SortIconsFontFamily and the two sort icon texts are stored but never read, so no sort
        /// icon shows and tapping a header sorts nothing. The kit's grid shows these icons and
        /// sorts sortable columns.
        /// </summary>
        internal View CreateHeader()
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(nameof(HeaderText), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(HeaderTextColor), source: this));
            label.SetBinding(Label.HorizontalTextAlignmentProperty, new Binding(nameof(HeaderTextAlignment), source: this));
            label.SetBinding(Label.FontSizeProperty, new Binding(nameof(HeaderFontSize), source: this));
            label.SetBinding(Label.FontFamilyProperty, new Binding(nameof(HeaderFontFamily), source: this));
            label.SetBinding(Label.PaddingProperty, new Binding(nameof(HeaderPadding), source: this));
            return label;
        }

        internal View CreateCell(object item)
        {
            View cell;
            if (CellTemplate != null)
            {
                cell = (View)CellTemplate.CreateContent();
            }
            else
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, new Binding(BindingPath ?? ".", stringFormat: StringFormat));
                label.SetBinding(Label.TextColorProperty, new Binding(nameof(CellTextColor), source: this));
                label.SetBinding(Label.HorizontalTextAlignmentProperty, new Binding(nameof(CellTextAlignment), source: this));
                label.SetBinding(Label.VerticalTextAlignmentProperty, new Binding(nameof(CellVerticalAlignment), source: this));
                label.SetBinding(Label.FontSizeProperty, new Binding(nameof(CellFontSize), source: this));
                label.SetBinding(Label.PaddingProperty, new Binding(nameof(CellPadding), source: this));
                cell = label;
            }
            cell.BindingContext = item;
            return cell;
        }

        static BindableProperty Create<T>(string name, T defaultValue)
        {
            return BindableProperty.Create(name, typeof(T), typeof(DataGridColumn), defaultValue);
        }
    }
}
