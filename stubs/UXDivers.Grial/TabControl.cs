// Stand-in for the UI kit's TabControl and TabItem: a strip with one header per tab, above or
// below the content of the selected tab. Each header is its TabItem shown through the control's
// TabItemControlTemplate and styled by TabItemStyle; tapping the header of an enabled tab selects
// it. Nothing is drawn and no transition is animated.
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    [ContentProperty(nameof(Tabs))]
    public class TabControl : ContentView
    {
        public static readonly BindableProperty TabStripPlacementProperty = Create(nameof(TabStripPlacement), TabStripPlacement.Top);

        public static readonly BindableProperty TabStripBackgroundColorProperty = Create(nameof(TabStripBackgroundColor), Color.Default);

        public static readonly BindableProperty TabContentBackgroundColorProperty = Create(nameof(TabContentBackgroundColor), Color.Default);

        public static readonly BindableProperty TabItemStyleProperty = Create<Style>(nameof(TabItemStyle), null);

        public static readonly BindableProperty TabItemControlTemplateProperty = Create<ControlTemplate>(nameof(TabItemControlTemplate), null);

        public static readonly BindableProperty TabStripStyleProperty = Create<Style>(nameof(TabStripStyle), null);

        public static readonly BindableProperty TabStripHeightProperty = Create(nameof(TabStripHeight), -1d);

        public static readonly BindableProperty TabContentHeightProperty = Create(nameof(TabContentHeight), -1d);

        public static readonly BindableProperty AnimateTransitionProperty = Create(nameof(AnimateTransition), false);

        /// <summary>
        /// The header of a tab when no TabItemControlTemplate is given: its text.
        /// </summary>
        static readonly ControlTemplate PlainHeader = new ControlTemplate(() =>
        {
            var label = new Label { HorizontalTextAlignment = TextAlignment.Center, Margin = new Thickness(0, 14) };
            label.SetBinding(Label.TextProperty, new Binding(nameof(TabItem.Text), source: RelativeBindingSource.TemplatedParent));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TabItem.CurrentTextColor), source: RelativeBindingSource.TemplatedParent));
            return label;
        });

        readonly Grid layout = new Grid { RowSpacing = 0 };
        readonly Grid strip = new Grid { ColumnSpacing = 0 };
        readonly Grid content = new Grid();
        TabItem selected;

        public TabControl()
        {
            Tabs.CollectionChanged += (sender, e) => Build();
            layout.Children.Add(strip);
            layout.Children.Add(content);
            Content = layout;
            Arrange();
        }

        public ObservableCollection<TabItem> Tabs { get; } = new ObservableCollection<TabItem>();

        public TabStripPlacement TabStripPlacement
        {
            get => (TabStripPlacement)GetValue(TabStripPlacementProperty);
            set => SetValue(TabStripPlacementProperty, value);
        }

        public Color TabStripBackgroundColor
        {
            get => (Color)GetValue(TabStripBackgroundColorProperty);
            set => SetValue(TabStripBackgroundColorProperty, value);
        }

        public Color TabContentBackgroundColor
        {
            get => (Color)GetValue(TabContentBackgroundColorProperty);
            set => SetValue(TabContentBackgroundColorProperty, value);
        }

        public Style TabItemStyle
        {
            get => (Style)GetValue(TabItemStyleProperty);
            set => SetValue(TabItemStyleProperty, value);
        }

        public ControlTemplate TabItemControlTemplate
        {
            get => (ControlTemplate)GetValue(TabItemControlTemplateProperty);
            set => SetValue(TabItemControlTemplateProperty, value);
        }

        /// <summary>
        /// The style of the strip, a Grid.
        /// </summary>
        public Style TabStripStyle
        {
            get => (Style)GetValue(TabStripStyleProperty);
            set => SetValue(TabStripStyleProperty, value);
        }

        public double TabStripHeight
        {
            get => (double)GetValue(TabStripHeightProperty);
            set => SetValue(TabStripHeightProperty, value);
        }

        public double TabContentHeight
        {
            get => (double)GetValue(TabContentHeightProperty);
            set => SetValue(TabContentHeightProperty, value);
        }

        public bool AnimateTransition
        {
            get => (bool)GetValue(AnimateTransitionProperty);
            set => SetValue(AnimateTransitionProperty, value);
        }

        static BindableProperty Create<T>(string name, T defaultValue)
        {
            return BindableProperty.Create(name, typeof(T), typeof(TabControl), defaultValue,
                propertyChanged: (bindable, oldValue, newValue) => ((TabControl)bindable).Arrange());
        }

        /// <summary>
        /// Puts each tab's header in the strip and its content in the content area, then keeps
        /// the selected tab, or selects the first enabled one.
        /// </summary>
        internal void Build()
        {
            strip.Children.Clear();
            strip.ColumnDefinitions.Clear();
            content.Children.Clear();
            for (int i = 0; i < Tabs.Count; i++)
            {
                Tabs[i].Owner = this;
                strip.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                strip.Children.Add(Tabs[i], i, 0);
                if (Tabs[i].Content != null)
                {
                    content.Children.Add(Tabs[i].Content);
                }
            }
            Arrange();
            Select(Tabs.Contains(selected) ? selected : Tabs.FirstOrDefault(tab => tab.IsEnabled));
        }

        /// <summary>
        /// Shows the tab's content alone and marks its header as the selected one.
        /// </summary>
        internal void Select(TabItem tab)
        {
            selected = tab;
            foreach (var each in Tabs)
            {
                each.IsSelected = each == tab;
                if (each.Content != null)
                {
                    each.Content.IsVisible = each == tab;
                }
            }
        }

        void Arrange()
        {
            bool bottom = TabStripPlacement == TabStripPlacement.Bottom;
            layout.RowDefinitions.Clear();
            layout.RowDefinitions.Add(new RowDefinition { Height = bottom ? GridLength.Star : GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = bottom ? GridLength.Auto : GridLength.Star });
            Grid.SetRow(strip, bottom ? 1 : 0);
            Grid.SetRow(content, bottom ? 0 : 1);

            strip.Style = TabStripStyle;
            strip.BackgroundColor = TabStripBackgroundColor;
            strip.HeightRequest = TabStripHeight;
            content.BackgroundColor = TabContentBackgroundColor;
            content.HeightRequest = TabContentHeight;
            foreach (var tab in Tabs)
            {
                tab.Style = TabItemStyle;
                tab.ControlTemplate = TabItemControlTemplate ?? PlainHeader;
            }
        }
    }

    /// <summary>
    /// A tab: its header's text, icon and badge, and the content it shows when selected. The
    /// Current values are the ones for the tab's state, selected or not.
    /// </summary>
    [ContentProperty(nameof(Content))]
    public class TabItem : TemplatedView
    {
        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(TabItem), null,
                propertyChanged: (bindable, oldValue, newValue) => ((TabItem)bindable).Owner?.Build());

        public static readonly BindableProperty TextProperty = Create<string>(nameof(Text), null);

        public static readonly BindableProperty IconTextProperty = Create<string>(nameof(IconText), null);

        public static readonly BindableProperty BadgeTextProperty = Create<string>(nameof(BadgeText), null);

        public static readonly BindableProperty IconImageProperty = Create<ImageSource>(nameof(IconImage), null);

        public static readonly BindableProperty IconImageSelectedProperty = Create<ImageSource>(nameof(IconImageSelected), null);

        public static readonly BindableProperty FontSizeProperty = Create(nameof(FontSize), 14d);

        public static readonly BindableProperty TextColorProperty = Create(nameof(TextColor), Color.Default);

        public static readonly BindableProperty TextColorSelectedProperty = Create(nameof(TextColorSelected), Color.Default);

        public static readonly BindableProperty IconTextFontFamilyProperty = Create<string>(nameof(IconTextFontFamily), null);

        public static readonly BindableProperty IconTextFontSizeProperty = Create(nameof(IconTextFontSize), 14d);

        public static readonly BindableProperty IconTextColorProperty = Create(nameof(IconTextColor), Color.Default);

        public static readonly BindableProperty IconTextColorSelectedProperty = Create(nameof(IconTextColorSelected), Color.Default);

        public static readonly BindableProperty BadgeTextColorProperty = Create(nameof(BadgeTextColor), Color.Default);

        public static readonly BindableProperty BadgeBackgroundColorProperty = Create(nameof(BadgeBackgroundColor), Color.Default);

        static readonly BindablePropertyKey IsSelectedPropertyKey =
            BindableProperty.CreateReadOnly(nameof(IsSelected), typeof(bool), typeof(TabItem), false,
                propertyChanged: (bindable, oldValue, newValue) => ((TabItem)bindable).Update());

        static readonly BindablePropertyKey CurrentTextColorPropertyKey = CreateReadOnly(nameof(CurrentTextColor), Color.Default);

        static readonly BindablePropertyKey CurrentIconTextPropertyKey = CreateReadOnly<string>(nameof(CurrentIconText), null);

        static readonly BindablePropertyKey CurrentIconTextColorPropertyKey = CreateReadOnly(nameof(CurrentIconTextColor), Color.Default);

        static readonly BindablePropertyKey CurrentIconImagePropertyKey = CreateReadOnly<ImageSource>(nameof(CurrentIconImage), null);

        public static readonly BindableProperty IsSelectedProperty = IsSelectedPropertyKey.BindableProperty;

        public static readonly BindableProperty CurrentTextColorProperty = CurrentTextColorPropertyKey.BindableProperty;

        public static readonly BindableProperty CurrentIconTextProperty = CurrentIconTextPropertyKey.BindableProperty;

        public static readonly BindableProperty CurrentIconTextColorProperty = CurrentIconTextColorPropertyKey.BindableProperty;

        public static readonly BindableProperty CurrentIconImageProperty = CurrentIconImagePropertyKey.BindableProperty;

        public TabItem()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                if (IsEnabled)
                {
                    Owner?.Select(this);
                }
            };
            GestureRecognizers.Add(tap);
        }

        /// <summary>
        /// The control that shows this tab.
        /// </summary>
        internal TabControl Owner { get; set; }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string IconText
        {
            get => (string)GetValue(IconTextProperty);
            set => SetValue(IconTextProperty, value);
        }

        public string BadgeText
        {
            get => (string)GetValue(BadgeTextProperty);
            set => SetValue(BadgeTextProperty, value);
        }

        public ImageSource IconImage
        {
            get => (ImageSource)GetValue(IconImageProperty);
            set => SetValue(IconImageProperty, value);
        }

        public ImageSource IconImageSelected
        {
            get => (ImageSource)GetValue(IconImageSelectedProperty);
            set => SetValue(IconImageSelectedProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color TextColorSelected
        {
            get => (Color)GetValue(TextColorSelectedProperty);
            set => SetValue(TextColorSelectedProperty, value);
        }

        public string IconTextFontFamily
        {
            get => (string)GetValue(IconTextFontFamilyProperty);
            set => SetValue(IconTextFontFamilyProperty, value);
        }

        public double IconTextFontSize
        {
            get => (double)GetValue(IconTextFontSizeProperty);
            set => SetValue(IconTextFontSizeProperty, value);
        }

        public Color IconTextColor
        {
            get => (Color)GetValue(IconTextColorProperty);
            set => SetValue(IconTextColorProperty, value);
        }

        public Color IconTextColorSelected
        {
            get => (Color)GetValue(IconTextColorSelectedProperty);
            set => SetValue(IconTextColorSelectedProperty, value);
        }

        public Color BadgeTextColor
        {
            get => (Color)GetValue(BadgeTextColorProperty);
            set => SetValue(BadgeTextColorProperty, value);
        }

        public Color BadgeBackgroundColor
        {
            get => (Color)GetValue(BadgeBackgroundColorProperty);
            set => SetValue(BadgeBackgroundColorProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            internal set => SetValue(IsSelectedPropertyKey, value);
        }

        public Color CurrentTextColor => (Color)GetValue(CurrentTextColorProperty);

        public string CurrentIconText => (string)GetValue(CurrentIconTextProperty);

        public Color CurrentIconTextColor => (Color)GetValue(CurrentIconTextColorProperty);

        public ImageSource CurrentIconImage => (ImageSource)GetValue(CurrentIconImageProperty);

        static BindableProperty Create<T>(string name, T defaultValue)
        {
            return BindableProperty.Create(name, typeof(T), typeof(TabItem), defaultValue,
                propertyChanged: (bindable, oldValue, newValue) => ((TabItem)bindable).Update());
        }

        static BindablePropertyKey CreateReadOnly<T>(string name, T defaultValue)
        {
            return BindableProperty.CreateReadOnly(name, typeof(T), typeof(TabItem), defaultValue);
        }

        /// <summary>
        /// Takes the Current values for the tab's state.
        /// </summary>
        void Update()
        {
            SetValue(CurrentTextColorPropertyKey, IsSelected ? TextColorSelected : TextColor);
            SetValue(CurrentIconTextPropertyKey, IconText);
            SetValue(CurrentIconTextColorPropertyKey, IsSelected ? IconTextColorSelected : IconTextColor);
            SetValue(CurrentIconImagePropertyKey, IsSelected && IconImageSelected != null ? IconImageSelected : IconImage);
        }
    }

    public enum TabStripPlacement
    {
        Top,
        Bottom
    }
}
